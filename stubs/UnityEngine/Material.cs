// Stand-in for the Unity engine's UnityEngine.Material (the engine is not rebuilt): a render
// material; nothing is rendered here.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
