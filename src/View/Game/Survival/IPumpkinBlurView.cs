/*
 * Adds no members to the view interface it extends.
 */
namespace Planet.View.Game.Survival
{
    public interface IPumpkinBlurView : IView
    {
    }
}
