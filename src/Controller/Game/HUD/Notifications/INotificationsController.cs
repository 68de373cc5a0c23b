/*
 * Declares a view controller contract that is initialized with an AnchorAdvanced and can show
 * either a goal-complete notice or a top label message.
 */
namespace Planet.Controller.Game.HUD.Notifications
{
    using Planet.Tools.NGUIExtensions;

    public interface INotificationsController : IViewController
    {
        void Initialize(AnchorAdvanced anchorAdvanced);

        void ShowGoalComplete();

        /// <summary>
        /// fade and sound both default to true, so a caller that passes only a message gets both.
        /// </summary>
        void ShowTopLabelMessage(string message, bool fade = true, bool sound = true);
    }
}
