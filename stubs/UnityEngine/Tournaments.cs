// Stand-in for the engine members the tournament screens use: Object.DestroyObject (the older name
// of Destroy) and Texture.mipMapBias (kept; nothing is rendered).
namespace UnityEngine
{
    public partial class Object
    {
        public static void DestroyObject(Object obj)
        {
            Destroy(obj);
        }
    }

    public partial class Texture
    {
        public float mipMapBias { get; set; }
    }
}
