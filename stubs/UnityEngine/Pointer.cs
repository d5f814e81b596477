// Stand-in for the engine's pointer ray: Camera.ScreenPointToRay (a ray from the camera through a
// screen point, over a 60 degree vertical view) and Physics.Raycast along a Ray, which, as every cast
// here, finds nothing: there is no physics world.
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
    }

    public static partial class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, distance);
        }
    }
}
