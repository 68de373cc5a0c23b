/*
 * A list window view model for a chat with a friend. It is filled from a chat message history and
 * the selected user's friendship status, which may be null.
 */
namespace Planet.Model.View.Friendship
{
    using System.Collections.Generic;

    using Enums;

    using Planet.Model.View.Game.Windows.ListWindows;

    public interface IFriendshipChatListViewModel : IListWindowViewModel
    {
        FriendshipStatus? SelectedUserStatus { get; }

        void Initialize(List<ChatMessage> chatHistory, FriendshipStatus? friendshipStatus);
    }
}
