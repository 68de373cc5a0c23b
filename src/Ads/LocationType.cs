/*
 * Location kinds under Ads; None is zero, the default of any unassigned value.
 */
namespace Planet.Ads
{
    public enum LocationType
    {
        None = 0,
        MainMenu,
        Teleport,
        Loading
    }
}
