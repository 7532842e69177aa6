// Stand-in for the game engine's UnityEngine.WaitForSeconds: a coroutine resumes after that much game time.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
