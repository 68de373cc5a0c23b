namespace Planet.Controller
{
    /// <summary>
    /// A modal window's controller: shown over the screens, which it leaves on the view stack.
    /// </summary>
    public interface IModalBaseViewController : IInteractableViewController
    {
    }
}
