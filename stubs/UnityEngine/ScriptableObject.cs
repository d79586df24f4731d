// Stand-in for the Unity engine's UnityEngine.ScriptableObject (the engine is not rebuilt): an
// asset object that holds data.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
