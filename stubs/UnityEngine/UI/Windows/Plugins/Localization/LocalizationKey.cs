// Stand-in for the UI Windows plug-in's localization key: the key of one localized text.
namespace UnityEngine.UI.Windows.Plugins.Localization
{
    [System.Serializable]
    public struct LocalizationKey
    {
        public string key;
    }
}
