using System;

namespace Planet.Service.Localization
{
    /// <summary>
    /// The game's language, English, whose texts LangResources reads.
    /// </summary>
    public class Localization : ILocalizationService
    {
        public event Action LocalizationChanged;
    }
}
