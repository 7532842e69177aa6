// Stand-in for the game engine's UnityEngine.RectTransform: a UI object's anchored position.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
