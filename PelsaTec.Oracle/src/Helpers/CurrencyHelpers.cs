/*
 * Offers two currency lookups: a static code-to-symbol table and a code-to-culture mapping that
 * returns a CultureInfo for formatting. The symbol table is matched by exact key. The culture map
 * is rebuilt on every call, matched ignoring case, and falls back to InvariantCulture for codes it
 * does not list.
 */
using System.Collections.Generic;
using System.Globalization;

namespace PelsaTec.Oracle.Helpers
{
    public class CurrencyHelpers
    {
        /// <summary>
        /// Keys are case-sensitive codes, and several entries share "$", "¥" or "kr", so a symbol
        /// alone does not identify its currency.
        /// </summary>
        public static readonly Dictionary<string, string> CurrencySymbols = new Dictionary<string, string>
        {
            { "USD", "$" },   // US Dollar
            { "EUR", "€" },   // Euro
            { "JPY", "¥" },   // Japanese Yen
            { "GBP", "£" },   // British Pound
            { "CHF", "CHF" }, // Swiss Franc
            { "AUD", "$" },   // Australian Dollar
            { "CAD", "$" },   // Canadian Dollar
            { "NZD", "$" },   // New Zealand Dollar
            { "CNY", "¥" },   // Chinese Yuan
            { "HKD", "$" },   // Hong Kong Dollar
            { "SEK", "kr" },  // Swedish Krona
            { "NOK", "kr" },  // Norwegian Krone
            { "DKK", "kr" },  // Danish Krone
            { "SGD", "$" },   // Singapore Dollar
            { "ZAR", "R" }    // South African Rand
        };

        public static CultureInfo GetCultureInfoForCurrency(string currencyCode)
        {
            // OrdinalIgnoreCase means "usd" and "USD" both map to en-US.
            var currencyCultureMap = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
            {
                ["USD"] = "en-US",
                ["EUR"] = "fr-FR",
                ["GBP"] = "en-GB",
                ["JPY"] = "ja-JP",
                ["AUD"] = "en-AU",
                ["CAD"] = "en-CA",
                ["CHF"] = "de-CH",
                ["ESP"] = "es-ES",
                ["RUB"] = "ru-RU",
                ["BGN"] = "bg-BG",
                ["NOK"] = "nb-NO",
                ["DKK"] = "da-DK",
                ["CNY"] = "zh-CN",
                ["FI"] = "fi-FI",
                ["CZK"] = "cs-CZ",
                ["HUF"] = "hu-HU",
                ["IT"] = "it-IT",
                ["FR"] = "fr-FR",
                ["NL"] = "nl-NL",
                ["DE"] = "de-DE",
                ["PLN"] = "pl-PL",
                ["PT"] = "pt-PT",
                ["SEK"] = "sv-SE",
                ["TRY"] = "tr-TR",
                ["RON"] = "ro-RO"
            };

            // currencyCode must not be null, because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if (currencyCultureMap.TryGetValue(currencyCode, out var cultureName))
                return new CultureInfo(cultureName);

            // Unlisted codes such as "XYZ" get InvariantCulture instead of an error.
            return CultureInfo.InvariantCulture;
        }
    }
}
