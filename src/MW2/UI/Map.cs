namespace MW2.UI
{
    /// <summary>
    /// Declared for DatabaseMap's modes table; the code that gives it members lies outside the
    /// database layer.
    /// </summary>
    public class Map
    {
        public enum Mode
        {
        }
    }
}
