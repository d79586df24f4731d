// Stand-in for the Unity engine's UnityEngine.Sprite (the engine is not rebuilt): a 2D image; it
// holds no pixels here.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
