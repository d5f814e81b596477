// Stand-in for the engine's Ray: a half-line from an origin along a unit-length direction, as passed to ray casts.
namespace UnityEngine
{
    public partial struct Ray
    {
        private Vector3 rayOrigin;
        private Vector3 rayDirection;

        // The direction is stored normalized.
        public Ray(Vector3 origin, Vector3 direction)
        {
            rayOrigin = origin;
            rayDirection = direction.normalized;
        }

        public Vector3 origin
        {
            get { return rayOrigin; }
            set { rayOrigin = value; }
        }

        public Vector3 direction
        {
            get { return rayDirection; }
            set { rayDirection = value.normalized; }
        }
    }
}
