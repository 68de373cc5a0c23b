/*
 * Ad kinds are combinable bit flags. All is 1 | 2 | 4 = 7.
 */
using System;

namespace Planet.Enums
{
    [Flags]
    public enum AdsType
    {
        None = 0,
        Banner = 1,
        Fullscreen = 2,
        Rewarded = 4,
        All = Banner | Fullscreen | Rewarded
    }
}
