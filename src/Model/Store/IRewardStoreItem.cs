/*
 * A store item of a reward type that links to a URL and has an image URL that callers may replace.
 */
namespace Planet.Model.Store
{
    using Enums.Store;

    public interface IRewardStoreItem : IStoreItem
    {
        RewardStoreItemType RewardStoreItemType { get; }

        string ImageUrl { get; set; }

        string Url { get; }
    }
}
