// Stand-in for the engine's Screen: a fixed-size window that the host may resize.
namespace UnityEngine
{
    public static partial class Screen
    {
        public static int width { get; set; } = 1024;

        public static int height { get; set; } = 768;

    }
}
