// Stand-in for the game engine's UnityEngine.HideInInspector: marks a field the inspector does not show.
namespace UnityEngine
{
    public class HideInInspector : System.Attribute
    {
    }
}
