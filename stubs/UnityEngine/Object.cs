// Stand-in for the Unity engine's UnityEngine.Object (the engine is not rebuilt): the base of every
// engine object, with an instance id that is unique per object.
namespace UnityEngine
{
    public class Object
    {
        private static int lastInstanceId;

        private readonly int instanceId = System.Threading.Interlocked.Increment(ref Object.lastInstanceId);

        public int GetInstanceID()
        {
            return this.instanceId;
        }
    }
}
