/*
 * Gets a view controller of any type T that implements IViewController.
 */
namespace Planet.Controller
{
    public interface IViewControllerFactory
    {
        T Get<T>() where T : IViewController;
    }
}
