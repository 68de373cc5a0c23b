using Planet.Controller;

namespace Planet.View
{
    /// <summary>
    /// The modal windows shown over the screens; the top screen is told when they come and go.
    /// </summary>
    public interface IModalViewStack
    {
        void PushModal(InteractableViewController window);

        void RemoveModal(InteractableViewController window);
    }
}
