/*
 * Turns a two-letter language code into a display label that pairs the language's name in the
 * current UI language with its code and English name; for example "es" gives the current
 * translation of Spanish followed by "(es - Spanish)". Codes not in the map fall back to the
 * English label.
 */
using PelsaTec.Languages;
using System;
using System.Collections.Generic;

namespace PelsaTec.Helpers.Language
{
    internal class LanguageHelpers
    {
        /// <summary>
        /// Each value is a delegate rather than a string, so the label is built when it is asked
        /// for and reads MyLanguage.CurrentLanguage at that moment; a language switch after startup
        /// therefore shows without rebuilding the map. The dictionary uses the default comparer, so
        /// keys are case-sensitive: "ES" finds nothing and falls to the English default. The
        /// "custom" entry returns a fixed word that is never translated.
        /// </summary>
        private static readonly Dictionary<string, Func<string>> CountryCodeMap = new Dictionary<string, Func<string>>
        {
                    { "custom", () => "Custom" },
                    { "es", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Spanish} (es - Spanish)" },
                    { "de", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.German} (de - German)" },
                    { "fr", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.French} (fr - French)" },
                    { "it", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Italian} (it - Italian)" },
                    { "pt", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Portuguese} (pt - Portuguese)" },
                    { "nl", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Dutch} (nl - Dutch)" },
                    { "sv", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Swedish} (sv - Swedish)" },
                    { "fi", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Finnish} (fi - Finnish)" },
                    { "no", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Norwegian} (no - Norwegian)" },
                    { "da", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Danish} (da - Danish)" },
                    { "tr", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Turkish} (tr - Turkish)" },
                    { "pl", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Polish} (pl - Polish)" },
                    { "cs", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Czech} (cs - Czech)" },
                    { "hu", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Hungarian} (hu - Hungarian)" },
                    { "ro", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Romanian} (ro - Romanian)" },
                    { "bg", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Bulgarian} (bg - Bulgarian)" },
                    { "ru", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Russian} (ru - Russian)" },
                    { "zh", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.ChineseSimplified} (zh-CN - Simplified Chinese)"},
                    { "hk", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.ChineseTraditional} (zh-HK - Traditional Chinese)" },
                    { "tw", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Taiwanese} (zh-TW - Taiwanese)" },
                    { "ko", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Korean} (ko - Korean)" },
                    { "uk", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Ukrainian} (uk - Ukrainian)" },
                    { "vi", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Vietnamese} (vi - Vietnamese)" },
                    { "ar", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Arabic} (ar - Arabic)" },
                    { "ja", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Japanese} (ja - Japanese)" },
                    { "el", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Greek} (el - Greek)" },
                    { "hi", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.Hindi} (hi - Hindi)" },
                    { "en", () => $"{MyLanguage.CurrentLanguage.LanguagesSupported.English} (en - English)" },
        };

        /// <summary>
        /// A null code makes TryGetValue throw ArgumentNullException instead of falling back to
        /// English.
        /// </summary>
        public static string ReturnCountryFrom2DigitCode(string countryCode)
        {
            if (CountryCodeMap.TryGetValue(countryCode, out var getCountry))
                return getCountry();

            // Same text as the "en" entry, so an unknown code and "en" give identical output.
            return $"{MyLanguage.CurrentLanguage.LanguagesSupported.English} (en - English)"; // Default to English
        }
    }
}
