// Stand-in for the game engine's UnityEngine.AudioClip: a sound; only its name.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
