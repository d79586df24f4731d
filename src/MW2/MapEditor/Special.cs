namespace MW2.MapEditor
{
    /// <summary>
    /// Declared for DatabaseMap.specialSource; the code that gives it members lies outside
    /// the database layer.
    /// </summary>
    public class Special
    {
    }
}
