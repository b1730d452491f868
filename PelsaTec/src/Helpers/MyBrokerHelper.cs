/*
 * Keeps the broker account list in MyBrokers.CurrentBrokers, loading it from and saving it to one
 * JSON file under the roaming path. LoadBrokerAccounts must run before FindBrokerAccounts, because
 * the lookup only searches that shared list. A missing file gives an empty list, and accounts
 * without an image get a default picture.
 */
using PelsaTec.Interop.Strings;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace PelsaTec.Helpers
{
    internal class MyBrokerHelper
    {
        public static BrokerAccount FindBrokerAccounts(string id)
        {
            // With duplicate ids only the first match is returned, and null is returned when
            // nothing matches.
            var b =  MyBrokers.CurrentBrokers.FirstOrDefault(x => x.id == id);
            if (b == null) return null;
            return b;
        }

        public static void LoadBrokerAccounts()
        {
            MyBrokers.CurrentBrokers = BrokerManager.LoadBrokers(Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename));

            // Give brokers without a picture the default user image
            byte[] defaultImage = ImageManipulator.ImageToByteArray(renlavik.Properties.Resources.fxgp_res_defaultUser, ImageFormat.Png);
            foreach (var broker in MyBrokers.CurrentBrokers)
            {
                // One byte array is created and assigned to every broker missing an image, so all
                // of them share the same instance.
                if (broker.image == null)
                    broker.image = defaultImage;
            }
        }

        public static void SaveBrokerAccounts(List<BrokerAccount> brokers)
        {
            BrokerManager.SaveBrokers(brokers, Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename));
        }

        public static class BrokerManager
        {
            // Load brokers from JSON file
            public static List<BrokerAccount> LoadBrokers(string filePath)
            {
                if (!File.Exists(filePath))
                    return new List<BrokerAccount>();

                string json = File.ReadAllText(filePath);
                // A file containing JSON "null" deserializes to null, which is replaced by an
                // empty list so callers never see null.
                return JsonConvert.DeserializeObject<List<BrokerAccount>>(json) ?? new List<BrokerAccount>();
            }

            // Save brokers to JSON file
            public static void SaveBrokers(List<BrokerAccount> brokers, string filePath)
            {
                string json = JsonConvert.SerializeObject(brokers, Formatting.Indented);
                // Replaces any existing file completely with the serialized list.
                File.WriteAllText(filePath, json);
            }
        }
    }
}
