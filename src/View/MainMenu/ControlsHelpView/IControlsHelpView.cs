/*
 * Offsettable controls-help view with background toggles and item setup that depends on whether it
 * is shown in game.
 */
namespace Planet.View.MainMenu.ControlsHelpView
{
	public interface IControlsHelpView : IOffsettableView
	{
		void DisableBackground();
		void EnableBackground();
		void InitializeControlsHelpItem(bool inGame);
	}
}
