// Stand-in for the ME library's ME.ReadOnlyAttribute: shows a serialized field as read-only in the
// inspector, which is not here.
namespace ME
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class ReadOnlyAttribute : System.Attribute
    {
    }
}
