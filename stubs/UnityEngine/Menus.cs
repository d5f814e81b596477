// Part of the engine stand-in, for what the menus call: Transform.Rotate in the world's or the
// object's own space (Space), as the menu camera turns; the game pads connected (none).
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

namespace UnityEngine
{
    public static partial class Input
    {
        /// <summary>The game pads connected: none on this machine.</summary>
        public static string[] GetJoystickNames()
        {
            return new string[0];
        }
    }
}
