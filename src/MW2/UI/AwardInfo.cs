namespace MW2.UI
{
    /// <summary>
    /// Declared for DatabaseMap's players table; the code that gives it members lies outside the
    /// database layer.
    /// </summary>
    public class AwardInfo
    {
        public enum PlayersCount
        {
        }
    }
}
