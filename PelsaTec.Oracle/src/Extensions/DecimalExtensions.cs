using System.Globalization;
using PelsaTec.Oracle.Helpers;

namespace PelsaTec.Extensions
{
    public static class DecimalExtensions
    {
        /// <summary>
        /// The amount with two decimals and the currency's symbol ("$1,234.50"); an unknown or
        /// missing code puts the code after the number ("1,234.50 XYZ").
        /// </summary>
        public static string FormatAsCurrency(this decimal value, string currencyCode)
        {
            var number = value.ToString("N2", CultureInfo.InvariantCulture);
            if (currencyCode != null && CurrencyHelpers.CurrencySymbols.TryGetValue(currencyCode, out var symbol))
                return value < 0 ? "-" + symbol + number.TrimStart('-') : symbol + number;
            return string.IsNullOrEmpty(currencyCode) ? number : number + " " + currencyCode;
        }
    }
}
