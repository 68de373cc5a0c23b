using System;

namespace Planet
{
    /// <summary>
    /// Rounding of floats to whole numbers.
    /// </summary>
    public static class MathU
    {
        public static int CeilToInt(float value)
        {
            return (int)Math.Ceiling(value);
        }

        public static int FloorToInt(float value)
        {
            return (int)Math.Floor(value);
        }
    }
}
