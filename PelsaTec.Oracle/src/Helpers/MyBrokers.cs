/*
 * Holds app-wide static broker account state: a current list, a temporary list, and a selected Id
 * for each. The selected accounts are looked up by Id on every read, so they follow list
 * replacements. They return null when no account in the matching list has that Id.
 */
using System.Collections.Generic;
using System.Linq;
using PelsaTec.Oracle.Models;

namespace PelsaTec.Oracle.Helpers
{
    public static class MyBrokers
    {
        public static bool SuspendUpdates { get; set; } = false;
        public static List<BrokerAccount> CurrentBrokers { get; set; } = new List<BrokerAccount>();
        public static List<BrokerAccount> TempBrokers { get; set; } = new List<BrokerAccount>();

        private static string _selectedAccountId = null;
        private static string _selectedTempAccountId = null;

        public static string SelectedAccountId
        {
            get { return _selectedAccountId; }
            set { _selectedAccountId = value; }
        }

        public static string SelectedTempAccountId
        {
            get { return _selectedTempAccountId; }
            set { _selectedTempAccountId = value; }
        }

        public static BrokerAccount SelectedAccount
        {
            get { return CurrentBrokers.FirstOrDefault(x => x.Id == _selectedAccountId); }
        }

        public static BrokerAccount SelectedTempAccount
        {
            get { return TempBrokers.FirstOrDefault(x => x.Id == _selectedTempAccountId); }
        }



    }
}
