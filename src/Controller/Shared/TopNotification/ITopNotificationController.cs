/*
 * Declares the top notification controller's type; it has no members.
 */
namespace Planet.Controller.Shared.TopNotification
{
    public interface ITopNotificationController
    {
    }
}
