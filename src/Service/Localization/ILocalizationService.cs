using System;

namespace Planet.Service.Localization
{
    /// <summary>
    /// Tells the views when the language, and so every text, changes.
    /// </summary>
    public interface ILocalizationService
    {
        event Action LocalizationChanged;
    }
}
