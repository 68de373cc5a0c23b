namespace Planet.View.Shared.Windows.MultipleInputWindow
{
    /// <summary>
    /// The multiple input window and the configuration of its fields.
    /// </summary>
    public class MultipleInputWindowView
    {
        public class Configuration
        {
        }
    }
}
