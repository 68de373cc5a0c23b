/*
 * Exchange kinds run from 1 to 5, plus RentChunk at int.MaxValue. The value 0 names no member.
 */
namespace Planet.Enums.Store
{
    public enum ClientExchangeType
    {
        RemoveAds = 1,
        SkinPack = 2,
        Skin = 3,
        Item = 4,
        ItemPack = 5,
        RentChunk = int.MaxValue
    }
}
