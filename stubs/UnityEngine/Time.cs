// Stand-in for the game engine's UnityEngine.Time: the time scale and the length of the current step.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime = Engine.Step;
    }
}
