/*
 * An integer X and Z pair with value equality: ==, !=, both Equals overloads and GetHashCode all
 * use the two fields, so equal positions act as one dictionary or set key.
 */
using System;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Integer position on the horizontal plane, used for chunk positions.
    /// </summary>
    public struct Vector2i : IEquatable<Vector2i>
    {
        public static readonly Vector2i Zero = new Vector2i(0, 0);

        public int X;
        public int Z;

        public Vector2i(int x, int z)
        {
            X = x;
            Z = z;
        }

        public static bool operator ==(Vector2i a, Vector2i b)
        {
            return a.X == b.X && a.Z == b.Z;
        }

        public static bool operator !=(Vector2i a, Vector2i b)
        {
            return !(a == b);
        }

        public bool Equals(Vector2i other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            // Returns false for null or for any other type, without attempting the cast.
            return obj is Vector2i && this == (Vector2i)obj;
        }

        public override int GetHashCode()
        {
            // Each field is multiplied by a fixed constant and the products are XORed: (1, 0)
            // hashes to 73856093 and (0, 1) to 83492791.
            return X * 73856093 ^ Z * 83492791;
        }

        public override string ToString()
        {
            return string.Format("({0}, {1})", X, Z);
        }
    }
}
