// Stand-in for the outside libraries whose namespaces the code imports and takes nothing from:
// Rewired input, Photon networking, anti-cheat types, and other plug-ins.
namespace Rewired.Components
{
}

namespace Rewired.Data.Mapping
{
}

namespace Rewired.Demos
{
}

namespace Rewired.Integration.UnityUI
{
}

namespace Rewired.UI
{
}

namespace Rewired.Utils.Classes.Data
{
}

namespace Rewired.Utils.Interfaces
{
}

namespace Photon
{
}

namespace CodeStage.AntiCheat.ObscuredTypes
{
}

namespace AtomosZ.UncompleteBugFix
{
}

namespace cpm
{
}

namespace cpmStatic
{
}

namespace EasyModding
{
}

namespace ReplayParser.Replays
{
}
