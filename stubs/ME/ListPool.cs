// Stand-in for the ME library's ME.ListPool<T>: a pool of lists that are handed out empty and taken
// back for reuse.
using System.Collections.Generic;

namespace ME
{
    public static class ListPool<T>
    {
        private static readonly Stack<List<T>> pool = new Stack<List<T>>();

        public static List<T> Get()
        {
            lock (ListPool<T>.pool)
            {
                return ListPool<T>.pool.Count > 0 ? ListPool<T>.pool.Pop() : new List<T>();
            }
        }

        public static void Release(List<T> list)
        {
            list.Clear();
            lock (ListPool<T>.pool)
            {
                ListPool<T>.pool.Push(list);
            }
        }
    }
}
