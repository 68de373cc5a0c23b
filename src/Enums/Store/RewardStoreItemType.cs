/*
 * Reward task kinds are implicitly numbered from None at 0. Inserting a member shifts the number
 * of every member after it.
 */
namespace Planet.Enums.Store
{
    public enum RewardStoreItemType
    {
        None, 
        RewardedVideo,
        TwitterPost,
        TwitterFollow,
        FacebookPost,
        FacebookLike,
        YoutubeSubscribe,
        CommunitySiteVisit,
        GooglePlusFollow,
        UnknownPayableTask1,
        UnknownPayableTask2,
        UnknownPayableTask3,
    }
}
