namespace Planet.Controller.Shared.Spinner
{
    /// <summary>
    /// The waiting spinner.
    /// </summary>
    public interface ISpinnerController
    {
    }
}
