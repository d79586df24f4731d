// Stand-in for the ME library's namespaces that the code imports and takes nothing from.
namespace ME.BSG
{
}

namespace ME.iOS
{
}

namespace BSG
{
}
