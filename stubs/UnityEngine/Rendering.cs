// Part of the engine stand-in: a Renderer, which draws an object's mesh. Nothing is rendered here,
// so no camera ever sees it: isVisible stays false.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public bool isVisible
        {
            get { return false; }
        }
    }
}
