/*
 * Player view modes, with None last at 2 rather than at 0.
 */
namespace Planet.Enums.View
{
    public enum PlayerViewMode
    {
        FirstPersonMode, 
        ThirdPersonMode, 
        None 
    }
}
