using UnityEngine;
using MW2.Database;

namespace MW2.Starter
{
    /// <summary>
    /// The assets that the start scene links for the managers.
    /// </summary>
    public class StartLinks : MonoBehaviour
    {
        public static StartLinks instance;

        public DatabaseMap databaseMap;
    }
}
