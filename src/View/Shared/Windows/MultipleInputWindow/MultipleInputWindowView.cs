namespace Planet.View.Shared.Windows.MultipleInputWindow
{
    /// <summary>
    /// Declaration: the multiple input window, named by its interface for its configuration.
    /// </summary>
    public class MultipleInputWindowView
    {
        public class Configuration
        {
        }
    }
}
