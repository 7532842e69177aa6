// Stand-in for the game engine's UnityEngine.RenderSettings: the skybox and ambient light set by the sky modes.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight = Color.white;
    }
}
