namespace MW2.Managers
{
    /// <summary>
    /// Declared for DatabaseMap.audio; the code that gives it members lies outside the database
    /// layer.
    /// </summary>
    public class AudioManager
    {
        public class Audio
        {
        }
    }
}
