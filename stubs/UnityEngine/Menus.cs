// Part of the engine stand-in, for what the menus call: Transform.Rotate in the world's or the
// object's own space (Space), as the menu camera turns.
namespace UnityEngine
{
    public enum Space
    {
        World,
        Self
    }

    public partial class Transform
    {
        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            if (relativeTo == Space.World)
            {
                rotation = Quaternion.Euler(eulerAngles) * rotation;
            }
            else
            {
                Rotate(eulerAngles);
            }
        }
    }
}
