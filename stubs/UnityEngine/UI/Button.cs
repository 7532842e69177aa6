// Stand-in for the game engine's UnityEngine.UI.Button: a UI button.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }
}
