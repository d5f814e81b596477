// Stand-in for the engine parts the scripted missions call: the project's layer settings
// (LayerMask.NameToLayer, with the Actor layer the mission units use), Graphics.DrawTexture (logged
// as a GUI texture draw), GameObject.rigidbody and Rigidbody.AddForce (a force changes the velocity
// over one physics step; there is no physics world, so a ray finds nothing).
namespace UnityEngine
{
    public partial struct LayerMask
    {
        private static readonly string[] Names =
        {
            "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null,
            "Helicopter", "Vehicle", "BonusObject", "Barrel", "Explosion", "NotReflectInWater", "Actor"
        };

        public int value;

        public static int NameToLayer(string layerName)
        {
            return System.Array.IndexOf(Names, layerName);
        }

        public static implicit operator LayerMask(int intVal)
        {
            return new LayerMask { value = intVal };
        }

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }
    }

    public static partial class Graphics
    {
        public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder)
        {
            GUI.DrawTexture(screenRect, texture);
        }
    }

    public static partial class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public partial class GameObject
    {
        public Rigidbody rigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }
    }

    public partial class Rigidbody
    {
        public void AddForce(float x, float y, float z)
        {
            velocity += new Vector3(x, y, z) * (Time.fixedDeltaTime / mass);
        }
    }
}
