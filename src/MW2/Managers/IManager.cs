namespace MW2.Managers
{
    /// <summary>
    /// A manager that the starter initializes as a coroutine.
    /// </summary>
    public interface IManager
    {
        System.Collections.IEnumerator Initialize(System.Action callback);
    }
}
