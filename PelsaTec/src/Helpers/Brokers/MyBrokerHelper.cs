/*
 * Keeps the in-memory broker account list in MyBrokers.CurrentBrokers and stores it as indented
 * JSON in the roaming folder, in the file named by AppStrings.brokerFilename. LoadBrokerAccounts
 * fills that list through BrokerManager.LoadBrokers and fills in missing images and summaries, so
 * it must run before the lookup methods. The lookup methods search the current list and return
 * null when nothing matches. SaveBrokerAccounts writes whatever list it is given back to the same
 * path.
 */
using PelsaTec.Interop.Strings;
using PelsaTec.Interop.Logging;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Account;
using PelsaTec.Languages;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Drawing;
using renlavik.Icons.Toolbar;

namespace PelsaTec.Helpers.Brokers
{
    internal class MyBrokerHelper
    {
        /// <summary>
        /// Matches either the account's own Id or the id inside its Summary; the null-conditional
        /// skips accounts without a Summary, and the first match in list order wins.
        /// </summary>
        public static BrokerAccount BrokerAccountFromID(string id)
        {
            return MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Id == id || x.Summary?.id == id);
        }

        public static BrokerAccount BrokerAccountFromName(string alias)
        {
            return MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Alias == alias || x.Alias == alias);
        }

        /// <summary>
        /// Matches on Id only, unlike BrokerAccountFromID, so an id that is present only in a
        /// Summary finds nothing here.
        /// </summary>
        public static BrokerAccount FindBrokerAccounts(string id)
        {
            var match = MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Id == id);

            if (match == null)
                return null;

            return match;
        }

        /// <summary>
        /// Replaces the whole current list, so in-memory changes that were not saved are dropped; a
        /// missing file gives an empty list and the loop below then does nothing.
        /// </summary>
        public static void LoadBrokerAccounts()
        {
            // Load from Roaming
            MyBrokers.CurrentBrokers = BrokerManager.LoadBrokers(Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename));

            // The default picture is encoded as PNG once, and that one byte array is assigned to
            // every broker that has no image.
            byte[] defaultprofile = ImageHelper.ImageToByteArray(Toolbar16.fxgp_default_user_16, ImageFormat.Png);
            foreach (var broker in MyBrokers.CurrentBrokers)
            {
                if (broker.Image == null)
                    broker.Image = defaultprofile;

                // Brokers without a summary get one carrying their alias, so later code reading
                // Summary finds an object instead of null.
                if (broker.Summary == null)
                    broker.Summary = new AccountSummary { alias = broker.Alias };
            }
        }

        public static void SaveBrokerAccounts(List<BrokerAccount> brokers)
        {
            BrokerManager.SaveBrokers(brokers, Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename));
        }

        /// <summary>
        /// Handles storage of Brokers in the current users roamingPathFXGP folder
        /// </summary>
        public static class BrokerManager
        {
            /// <summary>
            /// Load Brokers from a JSON file
            /// </summary>
            public static List<BrokerAccount> LoadBrokers(string filePath)
            {
                if (!File.Exists(filePath))
                    return new List<BrokerAccount>();

                string json = File.ReadAllText(filePath);
                // A file holding the JSON literal null deserializes to null, which is turned into
                // an empty list here.
                return JsonConvert.DeserializeObject<List<BrokerAccount>>(json) ?? new List<BrokerAccount>();
            }

            /// <summary>
            /// Save Brokers to a JSON file
            /// </summary>
            public static void SaveBrokers(List<BrokerAccount> brokers, string filePath)
            {
                string json = JsonConvert.SerializeObject(brokers, Formatting.Indented);
                // The file is overwritten in full on each save.
                File.WriteAllText(filePath, json);
            }
        }
    }
}
