// Part of the engine stand-in, for what the mission objects call (ships, turrets, artillery shells,
// decals, barrels, parachutes, Bezier handles): Collision (what a contact reports; the physics makes
// none, so only a test hands one over), the box and mesh colliders, Mesh and MeshFilter, Projector,
// the particle emitters (ParticleEmitter, ParticleSystem: a flag and a play state, nothing drawn),
// the component shortcuts rigidbody and particleSystem, Physics.gravity, Rigidbody.AddForce with a
// ForceMode (it changes the velocity; no physics step moves the body), a ray cast on layers (it hits
// nothing; a hit would carry the surface's normal), Vector3.Cross, the old
// Transform.RotateAround(axis, angle), Gizmos (editor drawing: nothing).
namespace UnityEngine
{
    public partial class Collision
    {
        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; private set; }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
    }

    public partial class MeshCollider : Collider
    {
        public bool convex { get; set; }
    }

    public partial class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
    }

    public partial class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public partial class Projector : Behaviour
    {
    }

    public partial class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
    }

    public partial class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public partial class Component
    {
        public Rigidbody rigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }

        public ParticleSystem particleSystem
        {
            get { return GetComponent<ParticleSystem>(); }
        }
    }

    public enum ForceMode
    {
        Force,
        Acceleration,
        Impulse,
        VelocityChange
    }

    public partial class Rigidbody
    {
        public void AddForce(Vector3 force)
        {
            AddForce(force, ForceMode.Force);
        }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Force:
                    velocity += force * (Time.fixedDeltaTime / mass);
                    break;
                case ForceMode.Acceleration:
                    velocity += force * Time.fixedDeltaTime;
                    break;
                case ForceMode.Impulse:
                    velocity += force * (1f / mass);
                    break;
                default:
                    velocity += force;
                    break;
            }
        }
    }

    public static partial class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public partial struct RaycastHit
    {
        public Vector3 normal { get; set; }
    }

    public partial struct Vector3
    {
        public static Vector3 Cross(Vector3 lhs, Vector3 rhs)
        {
            return new Vector3(lhs.y * rhs.z - lhs.z * rhs.y, lhs.z * rhs.x - lhs.x * rhs.z, lhs.x * rhs.y - lhs.y * rhs.x);
        }
    }

    public partial class Transform
    {
        /// <summary>
        /// The engine's old form: a turn about an axis through the object's own position, the
        /// angle in radians.
        /// </summary>
        public void RotateAround(Vector3 axis, float angle)
        {
            RotateAround(position, axis, angle * Mathf.Rad2Deg);
        }
    }

    public static partial class Gizmos
    {
        public static void DrawIcon(Vector3 center, string name)
        {
        }
    }
}
