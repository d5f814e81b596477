// Stand-in for the engine's pointer ray: Camera.ScreenPointToRay (a ray from the camera through a
// screen point, over a 60 degree vertical view), its inverse Camera.WorldToScreenPoint (the screen
// point a world point lies on, z its depth in front of the camera) and Physics.Raycast along a Ray,
// which, as every cast here, finds nothing: there is no physics world.
namespace UnityEngine
{
    public partial class Camera
    {
        public Ray ScreenPointToRay(Vector3 position)
        {
            float halfHeight = (float)System.Math.Tan(30f * Mathf.Deg2Rad);
            float x = (position.x / Screen.width * 2f - 1f) * halfHeight * Screen.width / Screen.height;
            float y = (position.y / Screen.height * 2f - 1f) * halfHeight;
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float halfHeight = (float)System.Math.Tan(30f * Mathf.Deg2Rad);
            Vector3 local = transform.InverseTransformPoint(position);
            float x = (local.x / local.z / (halfHeight * Screen.width / Screen.height) + 1f) / 2f * Screen.width;
            float y = (local.y / local.z / halfHeight + 1f) / 2f * Screen.height;
            return new Vector3(x, y, local.z);
        }
    }

    public static partial class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, distance);
        }
    }
}
