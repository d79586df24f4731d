// Stand-in for the Unity engine's UnityEngine.HeaderAttribute (the engine is not rebuilt): a
// caption
// that the inspector shows above a serialized field.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
