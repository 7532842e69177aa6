// Stand-in for the game engine's UnityEngine.UI.Text: a UI label.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = Color.white;
    }
}
