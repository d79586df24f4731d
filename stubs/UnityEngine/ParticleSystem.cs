// Stand-in for the Unity engine's UnityEngine.ParticleSystem (the engine is not rebuilt): a
// particle effect; nothing is played here.
namespace UnityEngine
{
    public class ParticleSystem : Object
    {
    }
}
