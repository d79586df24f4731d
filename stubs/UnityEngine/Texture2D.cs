// Stand-in for the Unity engine's UnityEngine.Texture2D (the engine is not rebuilt): a texture;
// it holds no pixels here.
namespace UnityEngine
{
    public class Texture2D : Object
    {
    }
}
