// Stand-in for the Unity engine's namespaces that the code imports and takes nothing from (the
// engine is not rebuilt).
namespace UnityEngine.EventSystems
{
}

namespace UnityEngine.SceneManagement
{
}
