// Stand-in for the UI Windows plug-in's UnityEngine.UI.Windows.ResourceAuto: a reference to a
// resource that is loaded on demand; nothing is loaded here.
namespace UnityEngine.UI.Windows
{
    public class ResourceAuto
    {
    }
}
