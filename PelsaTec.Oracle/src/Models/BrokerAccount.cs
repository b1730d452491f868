using System.Collections.Generic;
using Newtonsoft.Json;
using PelsaTec.Oracle.TradeLibrary.Account;
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec.Oracle.Models
{
    /// <summary>
    /// One account of a broker with its summary, state and the orders the app tracks.
    /// Id is "&lt;Broker.Id&gt;_&lt;broker account id&gt;".
    /// </summary>
    public class BrokerAccount
    {
        public string Id { get; set; }
        public string Alias { get; set; }
        public string BaseCurrency { get; set; }
        public string Status { get; set; }
        public byte[] Image { get; set; }
        public int Mt4Name { get; set; }
        public int Leverage { get; set; }
        public bool Favorite { get; set; }
        public bool Enabled { get; set; }
        public bool Halted { get; set; }
        public Broker Broker { get; set; }
        public AccountSummary Summary { get; set; }
        public AccountChangesState State { get; set; }
        public List<OrderDetail> Orders { get; set; } = new List<OrderDetail>();
        public List<string> GameplanInstruments { get; set; } = new List<string>();

        /// <summary>
        /// A copy through JSON (members marked [JsonIgnore] are not copied).
        /// </summary>
        public BrokerAccount DeepClone()
        {
            return JsonConvert.DeserializeObject<BrokerAccount>(JsonConvert.SerializeObject(this));
        }
    }
}
