// Stand-in for the Spine runtime's CustomSpine namespace, which the code imports and takes nothing
// from.
namespace CustomSpine
{
}
