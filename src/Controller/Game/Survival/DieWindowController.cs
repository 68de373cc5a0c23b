/*
 * Shows the death dialog: Show puts the death message and the chunk's X and Z coordinates into the
 * view with Respawn and Quit to Title labels. Button handling comes from DialogWindowController.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using Uniject.Interface;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Game.Survival;
using Planet.View.Shared.Windows.DialogWindow;


namespace Planet.Controller.Game.Survival
{
    class DieWindowController : DialogWindowController, IDieWindowController
    {
        private readonly IDieWindowView _view;

        public DieWindowController(IDieWindowView view, IViewStack viewStack, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController) : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
        }

        public void Show(string deathMessage, Vector2i chunkPosition)
        {
            // Example: "You died" at chunk (4, -2) gives "You died\r\n[4, -2]"; the second
            // parameter is passed as null.
            _view.SetParameters(string.Format("{0}\r\n[{1}, {2}]", deathMessage,
                chunkPosition.X, chunkPosition.Z),
                null, LangResources.Common.Respawn, LangResources.Common.QuitToTitle);

            ShowView();
        }
    }
}
