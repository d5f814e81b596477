// Part of the engine stand-in, for what the game and scene flow (PlayerFactory) calls: a Renderer,
// which draws an object's mesh, and Physics' sphere cast. Nothing is rendered and there is no
// physics world here, so no camera sees a renderer (isVisible stays false) and a cast hits nothing.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public bool isVisible
        {
            get { return false; }
        }
    }

    public static partial class Physics
    {
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }
}
