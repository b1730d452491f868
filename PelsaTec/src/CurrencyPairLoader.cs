/*
 * Loads the list of currency pair descriptions from a JSON file under the application's Assets
 * folder, deserializing it with Json.NET.
 */
using PelsaTec.Interop.Helpers;
using PelsaTec.Oracle.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace PelsaTec
{
    public static class CurrencyPairLoader
    {
        public static List<CurrencyPairInfo> LoadCurrencyPairs()
        {
            var _ = new CurrencyPairInfo();
            var appPath = MyCommonPaths.CurrentAppPath();
            appPath = Path.Combine(appPath, "Assets\\Market\\Pairs\\currency_pairs.json");
            // A missing file gives null rather than an empty list, so callers must check for null
            // before iterating.
            if (!File.Exists(appPath))
            {
                return null;
            }

            // The whole file is read and deserialized in one step; malformed JSON makes
            // JsonConvert throw instead of returning null.
            return JsonConvert.DeserializeObject<List<CurrencyPairInfo>>(File.ReadAllText(appPath));
        }

        public class CurrencyPair
        {
            public string symbol { get; set; }
            public decimal price { get; set; }
        }

        public class CurrencyPairsRoot
        {
            public List<CurrencyPair> currencyPairs { get; set; }
        }

        public class CurrencyPairs
        {
            public string[] currencyPairs { get; set; }
        }
    }
}
