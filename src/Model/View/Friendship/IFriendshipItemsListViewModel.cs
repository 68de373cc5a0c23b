/*
 * A list window view model for users, filled from a dictionary of users keyed by id and a starting
 * filter. It can then be narrowed by filter and search text, and refreshed one user at a time.
 */
namespace Planet.Model.View.Friendship
{
    using System.Collections.Generic;

    using Enums;

    using Planet.Model.View.Game.Windows.ListWindows;

    using protocol;

    public interface IFriendshipItemsListViewModel : IListWindowViewModel
    {
        FriendshipFilter Filter { get; set; }

        string SearchText { get; set; }

        UserInfo SelectedUser { get; set; }

        void Initialize(IDictionary<long, UserInfo> dictionary, FriendshipFilter filter);

        /// <summary>
        /// Takes a protocol pUserInfo, not the UserInfo held in the dictionary, together with that
        /// user's online state.
        /// </summary>
        void Update(pUserInfo info, bool isOnline);
    }
}
