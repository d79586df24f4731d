// Stand-in for the ME library's ME.BitMaskAttribute: edits a field as a mask of the given [Flags]
// enum in the inspector, which is not here.
namespace ME
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class BitMaskAttribute : System.Attribute
    {
        public BitMaskAttribute(System.Type type)
        {
        }
    }
}
