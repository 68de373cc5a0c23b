// Stand-in for Unity's Random: one shared generator, seeded once.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random _generator = new System.Random();

        public static float value
        {
            get { return (float)_generator.NextDouble(); }
        }

        public static void InitState(int seed)
        {
            _generator = new System.Random(seed);
        }

        /// <summary>A whole number from min up to, not including, max (min when max is not above it).</summary>
        public static int Range(int min, int max)
        {
            return max > min ? _generator.Next(min, max) : min;
        }

        /// <summary>A number from min to max, both included.</summary>
        public static float Range(float min, float max)
        {
            return min + (float)_generator.NextDouble() * (max - min);
        }
    }
}
