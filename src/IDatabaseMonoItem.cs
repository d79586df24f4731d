namespace MW2.Database
{
    /// <summary>
    /// Marks a MonoBehaviour-backed database item.
    /// </summary>
    public interface IDatabaseMonoItem
    {
    }
}
