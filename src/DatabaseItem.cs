namespace MW2.Database
{
    /// <summary>
    /// Typed scriptable database entry; T identifies the concrete asset type for lookups.
    /// </summary>
    public class DatabaseItem<T> : MW2.Database.DatabaseItemBase where T : UnityEngine.ScriptableObject
    {
    }
}
