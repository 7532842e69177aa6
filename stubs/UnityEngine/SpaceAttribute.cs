// Stand-in for the game engine's UnityEngine.SpaceAttribute: inspector spacing.
namespace UnityEngine
{
    public class SpaceAttribute : System.Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }
}
