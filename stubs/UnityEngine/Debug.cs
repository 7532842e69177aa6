// Stand-in for the game engine's UnityEngine.Debug: log lines go to Engine.Logs and its Logged event.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log(message?.ToString());
        }
    }
}
