namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// The project's text field, as NGUI's.
    /// </summary>
    public class UIInputAdvanced : UIInput
    {
    }
}
