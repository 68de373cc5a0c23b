using System;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// The player's input in a game: escape, and whether the player's own input moves it.
    /// </summary>
    public interface IUserInputService
    {
        event Action EscapePressed;

        void Disable();
    }
}
