namespace MW2.Database
{
    /// <summary>
    /// One version bound of an item; it applies only when enabled.
    /// </summary>
    [System.Serializable]
    public struct VersionCheck
    {
        public bool enabled;
        public Version version;
    }
}
