namespace MW2.UI
{
    /// <summary>
    /// Declared for DatabaseMap's info popups; the code that gives it members lies outside
    /// the database layer.
    /// </summary>
    public class InfoPopupSourceInfo
    {
    }
}
