using System.Collections.Generic;
using UnityEngine;

namespace MW2.Database
{
    /// <summary>
    /// One entry of the database map: it holds one item, a ScriptableObject or, with isMono set, a
    /// MonoBehaviour.
    /// </summary>
    [System.Serializable]
    public class DatabaseHeader
    {
        public bool isMono;
        public Object item;

        public T Load<T>() where T : Object
        {
            return this.item as T;
        }

        /// <summary>
        /// Returns the type ids the item can be looked up by: those of its own type and of each base
        /// type below ScriptableObject or MonoBehaviour.
        /// </summary>
        public long[] GetObjectTypeIds()
        {
            var ids = new List<long>();
            for (var type = this.item.GetType(); type != typeof(ScriptableObject) && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                ids.Add(DatabaseMap.GetJavaHash(type.FullName));
            }

            return ids.ToArray();
        }
    }
}
