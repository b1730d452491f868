/*
 * Holds broker login details, starting as an empty Credentials object.
 */
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;

namespace PelsaTec.Oracle.Models
{
    public class BrokerCredentials
    {
        public Credentials oandaCredentials { get; set; } = new Credentials();
    }
}
