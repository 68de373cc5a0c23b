// Stand-in for Unity's Random: one shared generator, seeded once.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random _generator = new System.Random();

        /// <summary>A whole number from min up to, not including, max (min when max is not above it).</summary>
        public static int Range(int min, int max)
        {
            return max > min ? _generator.Next(min, max) : min;
        }
    }
}
