// Stand-in for the Unity engine's UnityEngine.Debug (the engine is not rebuilt): warnings go to the
// console.
namespace UnityEngine
{
    public static class Debug
    {
        public static void LogWarning(object message)
        {
            System.Console.WriteLine("Warning: " + message);
        }
    }
}
