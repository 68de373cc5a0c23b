using Planet.View.Shared.Windows.DialogWindow;

namespace Planet.View.Game.Survival
{
    /// <summary>
    /// The death dialog: the cause and place of death, respawn and quit buttons.
    /// </summary>
    public interface IDieWindowView : IDialogWindowView
    {
    }
}
