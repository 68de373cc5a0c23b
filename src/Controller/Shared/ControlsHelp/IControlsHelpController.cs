/*
 * Declares a view controller contract that is shown in game or out of it and raises Closed.
 */
namespace Planet.Controller.Shared.ControlsHelp
{
    using System;

    public interface IControlsHelpController : IViewController
    {
        event Action Closed;

        void Show(bool inGame);
    }
}
