namespace Planet.View
{
    /// <summary>
    /// A window shown over the other views, taking escape before them.
    /// </summary>
    public interface IModalView : IInteractableView
    {
    }
}
