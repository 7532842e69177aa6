// Stand-in for the game engine's UnityEngine.Coroutine: the handle StartCoroutine returns.
namespace UnityEngine
{
    public class Coroutine
    {
    }
}
