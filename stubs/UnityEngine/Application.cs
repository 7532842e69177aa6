// Stand-in for the game engine's UnityEngine.Application: this machine's platform; OpenURL logs the address.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate = -1;

        public static RuntimePlatform platform
        {
            get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }
    }
}
