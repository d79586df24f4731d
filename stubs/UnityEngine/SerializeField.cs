// Stand-in for the Unity engine's UnityEngine.SerializeField (the engine is not rebuilt): marks a
// private field that the engine's loader fills.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }
}
