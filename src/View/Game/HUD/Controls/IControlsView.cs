namespace Planet.View.Game.HUD.Controls
{
    /// <summary>
    /// Declares no members of its own.
    /// </summary>
    public interface IControlsView
    {
    }
}
