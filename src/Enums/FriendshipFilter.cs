/*
 * Friendship list filters as bit flags. ViewFilters is 1 | 4 | 8 | 16 = 29, which leaves out both
 * search flags.
 */
using System;

namespace Planet.Enums
{
    [Flags]
    public enum FriendshipFilter
    {
        None = 0,
        Default = 1,
        Search = 2,
        Friends = 4,
        Pending = 8,
        Online = 16,
        LocalSearch = 32,

        ViewFilters = Default | Friends | Pending | Online,
        
    }
}
