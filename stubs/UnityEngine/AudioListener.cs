// Stand-in for the game engine's UnityEngine.AudioListener: pause silences all game audio.
namespace UnityEngine
{
    public static class AudioListener
    {
        public static bool pause;
    }
}
