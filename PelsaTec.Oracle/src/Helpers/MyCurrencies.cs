/*
 * Keeps the app-wide currency pair list and remembers the selection only as a display name plus
 * broker account Id. The selected pair is resolved from CurrencyList on each read, so a replaced
 * list is picked up automatically.
 */
using System.Collections.Generic;
using System.Linq;
using PelsaTec.Oracle.Models;

namespace PelsaTec.Oracle.Helpers
{
    public static class MyCurrencies
    {
        public static bool SuspendUpdates { get; set; } = false;
        public static List<CurrencyPairInfo> CurrencyList { get; set; } = new List<CurrencyPairInfo>();
        // Do NOT store full object unless you're certain its reference won't become stale
        private static string _selectedDisplayName = null;
        private static string _selectedBrokerAccountId = null;

        /// <summary>
        /// Both parts are set together because SelectedCurrency needs both the display name and the
        /// account Id to match.
        /// </summary>
        public static void SetSelected(string displayName, string brokerAccountId)
        {
            _selectedDisplayName = displayName;
            _selectedBrokerAccountId = brokerAccountId;
        }

        public static CurrencyPairInfo SelectedCurrency
        {
            get
            {
                return CurrencyList.FirstOrDefault(x =>
                    x.displayName == _selectedDisplayName &&
                    x.BrokerAccount.Id == _selectedBrokerAccountId);
            }
        }
    }
}
