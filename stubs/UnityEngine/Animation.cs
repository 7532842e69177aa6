// Stand-in for the game engine's UnityEngine.Animation: keeps the clip that was last played.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        string playing;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }
}
