// Stand-in for the UI Windows plug-in's UnityEngine.UI.Windows.WindowLayoutPreferences: the layout
// settings of one UI size; none are read here.
namespace UnityEngine.UI.Windows
{
    public class WindowLayoutPreferences
    {
    }
}
