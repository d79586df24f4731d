/*
 * Size argument of the items' GetIcon; a size with no icon set yields the normal icon.
 */
namespace MW2.Database
{
    public enum IconSize
    {
        Small,
        Normal,
        Large,
    }
}
