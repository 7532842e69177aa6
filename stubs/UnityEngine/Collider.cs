// Stand-in for the game engine's UnityEngine.Collider: the bike's trigger collider; only a type here.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
