/*
 * An integer X, Y, Z triple with value equality through ==, !=, Equals and GetHashCode, plus
 * component-wise addition and an explicit conversion to a Unity float vector.
 */
using System;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Integer position in the world or in a chunk, used for blocks and chunklets.
    /// </summary>
    public struct Vector3i : IEquatable<Vector3i>
    {
        public static readonly Vector3i Zero = new Vector3i(0, 0, 0);

        public int X;
        public int Y;
        public int Z;

        public Vector3i(int x, int y, int z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Adds component by component: (1, 2, 3) + (4, 5, 6) gives (5, 7, 9).
        /// </summary>
        public static Vector3i operator +(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        /// <summary>
        /// This conversion is explicit because each int becomes a float, which holds integers
        /// exactly only up to 16777216 in magnitude.
        /// </summary>
        public static explicit operator UnityEngine.Vector3(Vector3i v)
        {
            return new UnityEngine.Vector3(v.X, v.Y, v.Z);
        }

        public static bool operator ==(Vector3i a, Vector3i b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        public static bool operator !=(Vector3i a, Vector3i b)
        {
            return !(a == b);
        }

        public bool Equals(Vector3i other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Vector3i && this == (Vector3i)obj;
        }

        public override int GetHashCode()
        {
            // Uses the same scheme as Vector2i, with a third constant for Y: (0, 1, 0) hashes to
            // 19349663.
            return (X * 73856093) ^ (Y * 19349663) ^ (Z * 83492791);
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", X, Y, Z);
        }
    }
}
