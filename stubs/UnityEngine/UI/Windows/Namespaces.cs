// Stand-in for the UI Windows plug-in's namespaces that the code imports and takes nothing from.
namespace UnityEngine.UI.Windows.Extensions
{
}

namespace UnityEngine.UI.Windows.Plugins.FlowNavigatorEditor.Examples
{
}

namespace UnityEngine.UI.Windows.Plugins.Flow.ModulesDefaults.Data
{
}

namespace UnityEngine.UI.Windows.Types
{
}

namespace UnityEngine.UI.Extensions
{
}
