// Stand-in for the game engine's UnityEngine.Material: a skybox material; only its name.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
