// Stand-in for the engine's physics: colliders and bodies are plain components; there is no physics
// world, so a ray or sphere cast finds nothing.
namespace UnityEngine
{
    public partial class Collider : Component
    {
        public bool isTrigger { get; set; }
    }

    public partial class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        public float mass { get; set; } = 1f;

    }
}
