using System.Collections;
using UnityEngine;
using MW2.Database.Managers;

namespace MW2.Starter
{
    /// <summary>
    /// The first component of the start scene: it publishes its links and initializes the
    /// database.
    /// </summary>
    public class Starter : MonoBehaviour
    {
        public StartLinks startLinks;
        public DatabaseManager databaseManager;

        public IEnumerator Start()
        {
            StartLinks.instance = this.startLinks;
            yield return this.databaseManager.Initialize(null);
        }
    }
}
