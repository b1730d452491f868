/*
 * Turns a short language key into a display label made of the current language's localized name
 * plus a code in brackets, and falls back to English for unknown keys. Each label comes from a
 * lambda, so MyLanguage.CurrentLanguage is read at call time. After a language switch, later calls
 * return the new names without rebuilding the map.
 */
using PelsaTec.Languages;
using System;
using System.Collections.Generic;

namespace PelsaTec.Helpers
{
    internal class LanguageHelpers
    {
        /// <summary>
        /// Return country from 2 digit largest code I have in my app.
        /// </summary>
        /// <param name="countryCode">ISO-2 digit code.</param>
        /// <returns>Returns a country code in the right language.</returns>
        public static string ReturnCountryFrom2DigitCode(string countryCode)
        {
            // The lookup uses the default case-sensitive comparer, so "ES" misses and falls back
            // to English, and a null key throws ArgumentNullException. For example, "zh" finds its
            // entry and returns the ChineseSimplified name followed by " (zh-CN)".
            if (CountryCodeMap.TryGetValue(countryCode, out var func)) return func();

            // Reached for any key not in the map, including an empty string, so callers always get
            // a non-empty label.
            return MyLanguage.CurrentLanguage.LanguagesSupported.English + " (en)";
        }

        /// <summary>
        /// Static field initializers run before the first static method call, so this map is ready
        /// even though it is declared below the method that uses it. "custom" returns a fixed,
        /// unlocalized "Custom". The "hk" and "tw" keys give labels whose bracketed suffix differs
        /// from the key itself.
        /// </summary>
        private static readonly Dictionary<string, Func<string>> CountryCodeMap = new Dictionary<string, Func<string>>
        {
            { "custom", () => "Custom" },
            { "es", () => MyLanguage.CurrentLanguage.LanguagesSupported.Spanish + " (es)" },
            { "de", () => MyLanguage.CurrentLanguage.LanguagesSupported.German + " (de)" },
            { "fr", () => MyLanguage.CurrentLanguage.LanguagesSupported.French + " (fr)" },
            { "it", () => MyLanguage.CurrentLanguage.LanguagesSupported.Italian + " (it)" },
            { "pt", () => MyLanguage.CurrentLanguage.LanguagesSupported.Portuguese + " (pt)" },
            { "nl", () => MyLanguage.CurrentLanguage.LanguagesSupported.Dutch + " (nl)" },
            { "sv", () => MyLanguage.CurrentLanguage.LanguagesSupported.Swedish + " (sv)" },
            { "fi", () => MyLanguage.CurrentLanguage.LanguagesSupported.Finnish + " (fi)" },
            { "no", () => MyLanguage.CurrentLanguage.LanguagesSupported.Norwegian + " (no)" },
            { "da", () => MyLanguage.CurrentLanguage.LanguagesSupported.Danish + " (da)" },
            { "tr", () => MyLanguage.CurrentLanguage.LanguagesSupported.Turkish + " (tr)" },
            { "pl", () => MyLanguage.CurrentLanguage.LanguagesSupported.Polish + " (pl)" },
            { "cs", () => MyLanguage.CurrentLanguage.LanguagesSupported.Czech + " (cs)" },
            { "hu", () => MyLanguage.CurrentLanguage.LanguagesSupported.Hungarian + " (hu)" },
            { "ro", () => MyLanguage.CurrentLanguage.LanguagesSupported.Romanian + " (ro)" },
            { "bg", () => MyLanguage.CurrentLanguage.LanguagesSupported.Bulgarian + " (bg)" },
            { "ru", () => MyLanguage.CurrentLanguage.LanguagesSupported.Russian + " (ru)" },
            { "zh", () => MyLanguage.CurrentLanguage.LanguagesSupported.ChineseSimplified + " (zh-CN)" },
            { "hk", () => MyLanguage.CurrentLanguage.LanguagesSupported.ChineseTraditional + " (zh-HK)" },
            { "tw", () => MyLanguage.CurrentLanguage.LanguagesSupported.Taiwanese + " (zh-TW)" },
            { "ko", () => MyLanguage.CurrentLanguage.LanguagesSupported.Korean + " (ko)" },
            { "uk", () => MyLanguage.CurrentLanguage.LanguagesSupported.Ukrainian + " (uk)" },
            { "vi", () => MyLanguage.CurrentLanguage.LanguagesSupported.Vietnamese + " (vi)" },
            { "ar", () => MyLanguage.CurrentLanguage.LanguagesSupported.Arabic + " (ar)" },
            { "ja", () => MyLanguage.CurrentLanguage.LanguagesSupported.Japanese + " (ja)" },
            { "el", () => MyLanguage.CurrentLanguage.LanguagesSupported.Greek + " (el)" },
            { "hi", () => MyLanguage.CurrentLanguage.LanguagesSupported.Hindi + " (hi)" }
        };
    }
}
