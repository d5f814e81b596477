// Part of the engine stand-in, for what the round's pieces (the bonus objects a round spreads) call:
// Transform.Rotate about an axis, in the object's own space, as the engine does by default.
namespace UnityEngine
{
    public partial class Transform
    {
        public void Rotate(Vector3 axis, float angle)
        {
            localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
        }
    }
}
