/*
 * Each value is its face bit inverted within a byte; for example, Front is 254. ANDing a face mask
 * with one of these values clears that face's bit.
 */
using System;

namespace Planet.Enums
{
    [Flags]
    public enum CubeFaceXorMask
    {
        Front = (int)~(CubeFaceMask.Front),

        Back = (int)~(CubeFaceMask.Back),

        Right = (int)~(CubeFaceMask.Right),

        Left = (int)~(CubeFaceMask.Left),

        Top = (int)~(CubeFaceMask.Top),

        Bottom = (int)~(CubeFaceMask.Bottom),
    }
}
