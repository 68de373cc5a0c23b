namespace Planet.Controller.Game.Survival
{
    /// <summary>
    /// The blur shown over the screen while a pumpkin is worn.
    /// </summary>
    public interface IPumpkinBlurController : IViewController
    {
    }
}
