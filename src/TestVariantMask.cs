namespace MW2.Database
{
    /// <summary>
    /// The test variants an item is shown in; the profile's variant n is bit n-1.
    /// </summary>
    [System.Flags]
    public enum TestVariantMask
    {
    }
}
