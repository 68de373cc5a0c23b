/*
 * One bit per face at 1 << its CubeFace value. All six faces together make 63.
 */
using System;

namespace Planet.Enums
{
    [Flags]
    public enum CubeFaceMask: byte
    {
        Front = 1 << 0,

        Back = 1 << 1,

        Right = 1 << 2,

        Left = 1 << 3,

        Top = 1 << 4,

        Bottom = 1 << 5,
    }
}
