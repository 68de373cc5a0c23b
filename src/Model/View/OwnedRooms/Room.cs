/*
 * Wraps a protocol room, passing its fields through as read-only properties and fixing at
 * construction whether the room may be joined or edited.
 */
using Planet.Enums;
using Planet.Tools.Extensions;
using protocol;

namespace Planet.Model.View.OwnedRooms
{
    public class Room
    {
        public Room(pRoom pRoom, pMapPrivilege filter, bool isOwn)
        {
            PRoom = pRoom;
            // Join access is computed once here, so a later change to the filter does not update
            // it.
            JoinAccess = CheckPrivilege(pRoom.join_privilege, filter);
            // Edit access depends only on ownership, not on either privilege value.
            EditAccess = isOwn;
        }

        public int DaysTillExpiration => PRoom.days_till_expiration;
        public bool EditAccess { get; private set; }
        public GameType GameType => PRoom.game_mode.ToGameType();
        public bool JoinAccess { get; private set; }
        public long Likes => PRoom.likes;
        public string Name => PRoom.name;
        public int Online => PRoom.online;
        public pRoom PRoom { get; private set; }
        public int TemplateId => PRoom.template_id;
        public long Visits => PRoom.visits;

        private static bool CheckPrivilege(pMapPrivilege roomPrivilege, pMapPrivilege filter)
        {
            // This compares the enum values by their underlying order, so a room privilege equal
            // to the filter also grants access.
            return roomPrivilege >= filter;
        }
    }
}
