using System.Collections;
using UnityEngine;

namespace MW2.Managers
{
    /// <summary>
    /// Base of the scene's singleton managers; instance is set once Initialize has run.
    /// </summary>
    public abstract class BaseManager<T> : MonoBehaviour where T : BaseManager<T>
    {
        public static T instance;

        public virtual IEnumerator Initialize(System.Action callback)
        {
            BaseManager<T>.instance = this as T;
            if (callback != null) callback.Invoke();
            yield break;
        }
    }
}
