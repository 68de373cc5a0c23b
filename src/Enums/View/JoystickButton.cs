/*
 * Internal joystick buttons. Center is 0 and so is the default.
 */
namespace Planet.Enums.View
{
    internal enum JoystickButton
    {
        Center = 0,
        Forward = 1,
        Backward = 2,
        Left = 3,
        Right = 4
    }
}
