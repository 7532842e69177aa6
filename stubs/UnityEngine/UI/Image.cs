// Stand-in for the game engine's UnityEngine.UI.Image: a UI image; fillAmount is kept within 0..1.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fillAmount_ = 1f;

        public Color color = Color.white;

        public float fillAmount
        {
            get { return fillAmount_; }
            set { fillAmount_ = System.Math.Clamp(value, 0f, 1f); }
        }
    }
}
