// Stand-in for the Unity engine's UnityEngine.UnityException (the engine is not rebuilt).
namespace UnityEngine
{
    public class UnityException : System.Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}
