/*
 * The front for friendship and chat: searching users by nickname, sending and answering friend
 * requests, cancelling friendships and sending chat messages. These commands return nothing, and
 * outcomes arrive through events. FindUserSucceeded carries a dictionary of users keyed by id, and
 * ActionFailed carries the FriendshipAction that failed. For callers it holds all known users, the
 * selected and last chatted user ids, unread message flags, chat history, a battle flag, and the
 * maximum lengths for messages and player names.
 */
namespace Planet.Service.Friendship
{
    using System;
    using System.Collections.Generic;

    using Planet.Enums;
    using Planet.Model.View.Friendship;

    using protocol;

    public interface IFriendshipService
    {
        event Action<FriendshipAction> ActionFailed;

        event Action<long, string, bool> Chatted;

        event Action<Dictionary<long, UserInfo>> FindUserSucceeded;

        event Action FriendListUpdated;

        event Action<pUserInfo> FriendshipCancelled;

        event Action<pUserInfo, bool> FriendshipReplied;

        event Action<pUserInfo> FriendshipRequested;

        event Action<pUserInfo, bool, bool> FriendUpdated;

        Dictionary<long, UserInfo> AllUsers { get; }

        bool HasAnyUnreadMessages { get; }

        bool HistoryExists { get; }

        bool IsInBattle { get; set; }

        long LastChattedUser { get; }

        int MaxMessageLength { get; }

        int MaxPlayerNameLength { get; }

        long SelectedUserId { get; set; }

        void CancelFriendship(long userId);

        void DeleteHistory();

        void FriendChat(long userId, string message);

        void FriendshipReply(long userId, bool isAccepted);

        void FriendshipRequest(long userId);

        /// <summary>
        /// markAsRead defaults to false, so a call with only the user id leaves it off.
        /// </summary>
        List<ChatMessage> GetChatHistory(long userId, bool markAsRead = false);

        FriendshipStatus GetFriendshipStatus(long userId);

        bool HasUnreadMessages(long userId);

        void SearchFriend(string nickname);
    }
}
