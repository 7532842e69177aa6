// Stand-in for the game engine's UnityEngine.SceneManagement.SceneManager: LoadScene takes effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}
