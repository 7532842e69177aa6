// Stand-in for the game engine's UnityEngine.AudioSource: no sound is output; it keeps the clip and whether it plays.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            isPlaying = true;
        }
    }
}
