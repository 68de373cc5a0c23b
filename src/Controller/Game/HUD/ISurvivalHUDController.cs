using System;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD
{
    /// <summary>
    /// The HUD of a survival game: shown once the world is built, closed when the game is left;
    /// QuitMenuItemPressed asks to leave.
    /// </summary>
    public interface ISurvivalHUDController : IReleasable
    {
        event Action QuitMenuItemPressed;

        void Show();

        void Close();
    }
}
