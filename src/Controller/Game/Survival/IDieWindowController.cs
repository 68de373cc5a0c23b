using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Tools.Map;

namespace Planet.Controller.Game.Survival
{
    /// <summary>
    /// The death dialog; Closed reports Positive for respawn and Negative for quit.
    /// </summary>
    public interface IDieWindowController : IDialogWindowController
    {
        void Show(string deathMessage, Vector2i chunkPosition);
    }
}
