// Stand-in for the engine's Time: the game clock that the frame loop advances by a fixed step.
namespace UnityEngine
{
    public static partial class Time
    {
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static int frameCount { get; private set; }

        internal static void Advance(float step)
        {
            deltaTime = step;
            time += deltaTime;
            frameCount++;
        }

        internal static void Reset()
        {
            time = 0f;
            deltaTime = 0f;
            frameCount = 0;
        }
    }
}
