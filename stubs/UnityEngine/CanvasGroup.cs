// Stand-in for the game engine's UnityEngine.CanvasGroup: a UI group's alpha.
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }
}
