/*
 * A list window view model for rented chunks. It exposes their total daily rent, can rebuild its
 * item list, takes a map reference point and holds a flag for sharing chunks with friends.
 */
namespace Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow
{
    using Tools.Map;

    public interface IRentedChunksListWindowViewModel : IListWindowViewModel
    {
        long TotalDailyRentPrice { get; }

        void UpdateItemList();

        void SetReferencePoint(Vector2i referencePoint);

        bool IsSharingChunksWithFriends { get; set; }
    }
}
