namespace MW2.Database
{
    /// <summary>
    /// Marks any database item, scriptable or mono.
    /// </summary>
    public interface IDatabaseItemBase
    {
    }
}
