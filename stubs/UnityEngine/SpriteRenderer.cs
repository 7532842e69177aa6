// Stand-in for the game engine's UnityEngine.SpriteRenderer: a sprite's colour.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }
}
