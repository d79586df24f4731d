// Stand-in for the Unity engine's UnityEngine.Random (the engine is not rebuilt).
namespace UnityEngine
{
    public static class Random
    {
        /// <summary>
        /// Returns an integer from min up to max, with max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }
}
