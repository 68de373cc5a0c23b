using System.Collections.Generic;
using System.Globalization;

namespace Planet.Tools
{
    public static class Tools
    {
        /// <summary>
        /// The player's language code, such as "en", that prefixes chat messages.
        /// </summary>
        public static string GetLocalePrefix()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }

        public static T GetRandomItem<T>(IList<T> items)
        {
            return items[UnityEngine.Random.Range(0, items.Count)];
        }
    }
}
