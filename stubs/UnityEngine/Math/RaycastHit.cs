// Stand-in for the engine's RaycastHit: what a ray or sphere cast hit (where, how far along the ray, and which collider and transform).
namespace UnityEngine
{
    public partial struct RaycastHit
    {
        // Point in world space where the cast touched the collider.
        public Vector3 point { get; set; }

        // Distance along the cast from its origin to point.
        public float distance { get; set; }

        public Collider collider { get; set; }

        // Transform of the object that was hit.
        public Transform transform { get; set; }
    }
}
