/*
 * Miscellaneous stats flags: None is 0 and BattleMode is 1.
 */
using System;

namespace Planet.Enums.View
{
    [Flags]
    public enum MiscStatsType
    {
        None = 0,
        BattleMode = 1 << 0,
    }
}
