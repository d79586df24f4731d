namespace MW2.Gameplay.Scene
{
    /// <summary>
    /// Declared for the Animation alias of the database files; the code that gives it
    /// members lies outside the database layer.
    /// </summary>
    public class Animation
    {
    }
}
