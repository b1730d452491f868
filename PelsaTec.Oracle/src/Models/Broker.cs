/*
 * Holds one broker the user added: its identity, provider, image, site links and a Credentials
 * object.
 */
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;

namespace PelsaTec.Oracle.Models
{
    /// <summary>
    /// A provider the user added; its accounts (BrokerAccount) share it.
    /// </summary>
    public class Broker
    {
        /// <summary>
        /// Forms the part before the underscore in each of its BrokerAccount Ids.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public string Provider { get; set; }
        public ProviderType ProviderType { get; set; }
        public byte[] Image { get; set; }
        public string Lander { get; set; }
        public string Site { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Starts as a new empty instance, so a freshly made Broker never has null Credentials.
        /// </summary>
        public Credentials Credentials { get; set; } = new Credentials();
    }
}
