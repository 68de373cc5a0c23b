using Planet.Controller;

namespace Planet.View
{
    /// <summary>
    /// The screens shown one over another: only the top one is visible, and closing it shows the
    /// one below again.
    /// </summary>
    public interface IViewStack
    {
        void Push(InteractableViewController controller, bool nonStackable);

        void Remove(InteractableViewController controller);
    }
}
