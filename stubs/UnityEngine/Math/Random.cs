// Stand-in for the engine's Random: static pseudo-random numbers for game logic (ranges, 0..1 values, points in the unit sphere).
namespace UnityEngine
{
    public static partial class Random
    {
        // 2^24: the number of evenly spaced float steps in 0..1 that a float holds exactly.
        private const int FloatSteps = 1 << 24;

        private static readonly System.Random Generator = new System.Random();

        // Random float in 0..1, both ends included.
        public static float value
        {
            get { return Generator.Next(FloatSteps + 1) / (float)FloatSteps; }
        }

        // Random point inside or on a sphere of radius 1 centred at the origin, evenly spread
        // over its volume.
        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 point = new Vector3(
                        (float)(Generator.NextDouble() * 2.0 - 1.0),
                        (float)(Generator.NextDouble() * 2.0 - 1.0),
                        (float)(Generator.NextDouble() * 2.0 - 1.0));
                    if (point.sqrMagnitude <= 1f)
                    {
                        return point;
                    }
                }
            }
        }

        // Random int from min included to max excluded: Range(0, 10) gives 0..9. When min equals
        // max, min is returned; when min is above max, the result is from max excluded to min
        // included.
        public static int Range(int min, int max)
        {
            if (min < max)
            {
                return Generator.Next(min, max);
            }
            if (min > max)
            {
                return (int)(min - Generator.NextInt64((long)min - max));
            }
            return min;
        }

        // Random float from min to max, both included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }
    }
}
