namespace MW2.Database
{
    public static class ProductInfo
    {
        /// <summary>
        /// The version of this build; the items' version bounds are checked against it.
        /// </summary>
        public static readonly Version VERSION = new Version(1, 0, 0);
    }
}
