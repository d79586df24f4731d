// Stand-in for the Unity engine's UnityEngine.MonoBehaviour (the engine is not rebuilt): a
// component that a scene object holds.
namespace UnityEngine
{
    public class MonoBehaviour : Object
    {
    }
}
