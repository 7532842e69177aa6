// Stand-in for the game engine's UnityEngine.RuntimePlatform.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        IPhonePlayer,
        LinuxPlayer
    }
}
