/*
 * Checks the enum helpers: the per-enum HasFlag extensions, which are true when the two values
 * share any bit, the single-player test on game types, and the table from tool item ids to weapon
 * kinds.
 */
using Planet.Enums;
using Planet.Enums.View;
using Xunit;

namespace Planet.Tests
{
    public class EnumHelpersTests
    {
        // The extensions are called by name: on an enum value, value.HasFlag(flag) binds to
        // System.Enum.HasFlag, which needs all bits instead of any.
        [Fact]
        public void HasFlagIsTrueForAnySharedBitAndFalseOtherwise()
        {
            // ViewFilters shares the Online bit, so true; it shares no bit with Search or
            // LocalSearch, so false even though two flags are asked for.
            Assert.True(FriendshipFilterExtensions.HasFlag(FriendshipFilter.ViewFilters, FriendshipFilter.Online));
            Assert.False(FriendshipFilterExtensions.HasFlag(FriendshipFilter.ViewFilters, FriendshipFilter.Search | FriendshipFilter.LocalSearch));
            // Quit is in both values, so one shared bit is enough even though Map is not in the
            // first.
            Assert.True(GameMenuButtonTypeExtensions.HasFlag(GameMenuButtonType.Back | GameMenuButtonType.Quit, GameMenuButtonType.Quit | GameMenuButtonType.Map));
            Assert.False(GameMenuButtonTypeExtensions.HasFlag(GameMenuButtonType.RentChunk, GameMenuButtonType.ChunkList));
            Assert.False(MiscStatsTypeExtensions.HasFlag(MiscStatsType.BattleMode, MiscStatsType.None));
        }

        [Fact]
        public void SinglePlayerModesAreTheSingleplayerOnesAndTutorial()
        {
            // Both the single-player creative mode and the tutorial count as single player; owned
            // rooms do not.
            Assert.True(GameType.SingleplayerCreative.IsSinglePlayer());
            Assert.True(GameType.Tutorial.IsSinglePlayer());
            Assert.False(GameType.OwnedRooms.IsSinglePlayer());
        }

        [Fact]
        public void WeaponTableMapsEachToolItemToItsKind()
        {
            Assert.Equal(WeaponType.Sword, WeaponCollection.WeaponTypes[267]);
            Assert.Equal(WeaponType.PickAxe, WeaponCollection.WeaponTypes[270]);
            Assert.Equal(WeaponType.Shovel, WeaponCollection.WeaponTypes[277]);
            Assert.Equal(WeaponType.Axe, WeaponCollection.WeaponTypes[286]);
            Assert.Equal(WeaponType.Arrow, WeaponCollection.WeaponTypes[262]);
            Assert.Equal(WeaponType.Hoe, WeaponCollection.WeaponTypes[294]);
            // An id outside the table, such as 259, has no entry at all rather than a default
            // kind.
            Assert.False(WeaponCollection.WeaponTypes.ContainsKey(259));
        }
    }
}
