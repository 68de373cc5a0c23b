/*
 * Game menu buttons as bit flags from 1 to 128. No member is 0, so an empty set has no name.
 */
using System;

namespace Planet.Enums.View
{
    [Flags]
    public enum GameMenuButtonType
    {
        Back = 1 << 0,
        Map = 1 << 1,
        PlayerList = 1 << 2,
        Options = 1 << 3,
        Quit = 1 << 4,
        Respawn = 1 << 5,
        RentChunk = 1 << 6,
        ChunkList = 1 << 7,
    }
}
