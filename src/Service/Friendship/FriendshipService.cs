/*
 * Keeps friendship and chat state in memory and reports results through events rather than return
 * values. AllUsers holds the known users and their statuses. The request, reply and cancel methods
 * all go through SetStatus, which either changes a known user's status and raises
 * FriendListUpdated, or raises ActionFailed with the action that was tried. Chat histories are
 * kept per user id, and the unread checks read those same lists. The search filters AllUsers by
 * name and reports the matches through FindUserSucceeded.
 */
namespace Planet.Service.Friendship
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Planet.Enums;
    using Planet.Model.View.Friendship;

    using protocol;

    /// <summary>
    /// Keeps the known users, their friendship status and the chat histories of this session.
    /// </summary>
    public class FriendshipService : IFriendshipService
    {
        /// <summary>
        /// Chat messages by user id. A user's list is created with the first message to that user,
        /// and only DeleteHistory removes lists.
        /// </summary>
        private readonly Dictionary<long, List<ChatMessage>> _history = new Dictionary<long, List<ChatMessage>>();

        public FriendshipService()
        {
            AllUsers = new Dictionary<long, UserInfo>();
            // Fixed limits exposed to callers; nothing in this class changes them after
            // construction.
            MaxMessageLength = 256;
            MaxPlayerNameLength = 32;
        }

        public event Action<FriendshipAction> ActionFailed;

        public event Action<long, string, bool> Chatted;

        public event Action<Dictionary<long, UserInfo>> FindUserSucceeded;

        public event Action FriendListUpdated;

        public event Action<pUserInfo> FriendshipCancelled;

        public event Action<pUserInfo, bool> FriendshipReplied;

        public event Action<pUserInfo> FriendshipRequested;

        public event Action<pUserInfo, bool, bool> FriendUpdated;

        public Dictionary<long, UserInfo> AllUsers { get; private set; }

        public bool HasAnyUnreadMessages
        {
            // True if any user's history holds a message whose IsRead is false; with no histories
            // at all it is false.
            get { return _history.Keys.Any(HasUnreadMessages); }
        }

        public bool HistoryExists
        {
            get { return _history.Count > 0; }
        }

        public bool IsInBattle { get; set; }

        public long LastChattedUser { get; private set; }

        public int MaxMessageLength { get; private set; }

        public int MaxPlayerNameLength { get; private set; }

        public long SelectedUserId { get; set; }

        public void CancelFriendship(long userId)
        {
            SetStatus(userId, FriendshipStatus.None, FriendshipAction.CancelFriendship);
        }

        public void DeleteHistory()
        {
            _history.Clear();
        }

        public void FriendChat(long userId, string message)
        {
            // The first message to a user creates that user's list.
            if (!_history.ContainsKey(userId))
                _history.Add(userId, new List<ChatMessage>());
            // Only a read flag is stored, so the player's own messages never count as unread. The
            // text itself goes out only through Chatted, with true as the last argument.
            _history[userId].Add(new ChatMessage { IsRead = true });
            LastChattedUser = userId;
            var handler = Chatted;
            if (handler != null)
                handler(userId, message, true);
        }

        public void FriendshipReply(long userId, bool isAccepted)
        {
            // Accepting sets Approved. Refusing sets None, the same status that cancelling gives,
            // but for an unknown user it reports DenyFriendship.
            SetStatus(userId, isAccepted ? FriendshipStatus.Approved : FriendshipStatus.None,
                isAccepted ? FriendshipAction.ApproveFriendship : FriendshipAction.DenyFriendship);
        }

        public void FriendshipRequest(long userId)
        {
            SetStatus(userId, FriendshipStatus.Pending, FriendshipAction.FriendshipRequest);
        }

        public List<ChatMessage> GetChatHistory(long userId, bool markAsRead = false)
        {
            List<ChatMessage> history;
            // For an unknown user a new empty list is returned and nothing is stored, so changes
            // to it are lost. For a known user the stored list itself is returned.
            if (!_history.TryGetValue(userId, out history))
                return new List<ChatMessage>();
            if (markAsRead)
                history.ForEach(m => m.IsRead = true);
            return history;
        }

        public FriendshipStatus GetFriendshipStatus(long userId)
        {
            UserInfo user;
            // Users not in AllUsers count as None.
            return AllUsers.TryGetValue(userId, out user) ? user.Status : FriendshipStatus.None;
        }

        public bool HasUnreadMessages(long userId)
        {
            // Reads without markAsRead, so checking never clears the unread state.
            return GetChatHistory(userId).Any(m => !m.IsRead);
        }

        public void SearchFriend(string nickname)
        {
            var handler = FindUserSucceeded;
            // Matches names that contain the nickname anywhere, ignoring case, and skips users
            // with no name; for example, "ob" matches "Bob" and "Robin". When no handler is
            // attached, no search is made.
            if (handler != null)
                handler(AllUsers.Where(u => u.Value.Name != null && u.Value.Name.IndexOf(nickname, StringComparison.OrdinalIgnoreCase) >= 0)
                    .ToDictionary(u => u.Key, u => u.Value));
        }

        /// <summary>
        /// Only a known user's status changes; for another user the action fails.
        /// </summary>
        private void SetStatus(long userId, FriendshipStatus status, FriendshipAction action)
        {
            UserInfo user;
            // For an unknown user, the attempted action is reported and nothing changes.
            if (!AllUsers.TryGetValue(userId, out user))
            {
                var failed = ActionFailed;
                if (failed != null)
                    failed(action);
                return;
            }
            // The UserInfo object in AllUsers is changed in place, so anyone holding that object
            // sees the new status.
            user.Status = status;
            var handler = FriendListUpdated;
            if (handler != null)
                handler();
        }
    }
}
