// Stand-in for the Spine runtime's Spine.Animation, which the code names in an alias and does not
// use.
namespace Spine
{
    public class Animation
    {
    }
}
