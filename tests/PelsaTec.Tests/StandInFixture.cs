using System;
using System.Linq;
using System.Threading.Tasks;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;

namespace PelsaTec.Tests
{
    // One stand-in broker on 127.0.0.1 with still prices; the program's servers point at it through the
    // PELSATEC_SERVER_* variables, and its MetaTrader bridge answers on the program's fixed pipe name.
    [Xunit.CollectionDefinition("stand-in")]
    public class StandInCollection : Xunit.ICollectionFixture<StandInFixture> { }

    public class StandInFixture : IDisposable
    {
        public const string Token = "ops-token", BridgeAccount = "101-001-0000000-001";
        /// <summary>
        /// Matched by index with the values array in the constructor; the last entry gets a bare
        /// host and port, while the others get URLs.
        /// </summary>
        static readonly string[] Servers = { "REST", "STREAM", "INSTRUMENTLISTSERVICE", "LIQUIDITYWEBSOCKETSERVER" };
        public readonly StandIn.StandInServer Server = StandIn.StandInServer.Start(0);
        /// <summary>
        /// Counts accounts made by NewAccountAsync; the first call makes number 0000001, so none
        /// clashes with BridgeAccount's 0000000.
        /// </summary>
        int count;

        public StandInFixture()
        {
            Server.MovePrices = false;
            Server.AddAccount(Token, BridgeAccount, 12345.67m, "Bridge"); // the bridge reports the first account
            Server.StartPipeBridge();
            string b = Server.BaseUrl;
            var values = new[] { b + "/v3/", b + "/v3/", b + "/pricelist", "127.0.0.1:" + Server.Port };
            for (int i = 0; i < Servers.Length; i++) Environment.SetEnvironmentVariable("PELSATEC_SERVER_" + Servers[i], values[i]);
        }

        public void Dispose()
        {
            // A null value deletes each variable, so later code no longer reads the stopped
            // server's addresses.
            foreach (var s in Servers) Environment.SetEnvironmentVariable("PELSATEC_SERVER_" + s, null);
            Server.Stop();
        }

        public static BrokerAccount Account(string token, string id, EEnvironment environment, ProviderType provider = ProviderType.OANDA) => new BrokerAccount
        {
            Id = "standin_" + id, Alias = id,
            Broker = new Broker { Id = "standin", Name = "Stand-in", ProviderType = provider, Credentials = new Credentials { AccountToken = token, AccountId = id, Environment = environment } }
        };

        // A fresh broker account set up as the program does: listed in MyBrokers, its instruments with prices in MyCurrencies.
        public async Task<BrokerAccount> NewAccountAsync(string token = Token, decimal balance = 100000m)
        {
            // For example, the third call gives "101-001-0000003-001".
            string id = "101-001-" + (++count).ToString("0000000") + "-001";
            Server.AddAccount(token, id, balance, "Acct" + count);
            var account = Account(token, id, EEnvironment.Paper);
            MyBrokers.CurrentBrokers.Add(account);
            var pairs = await Operations.GetAccountInstruments(account, null);
            var prices = await Operations.GetCurrencyPrices(account, pairs.Select(p => p.instrument.name).ToList());
            foreach (var p in pairs)
            {
                // Single throws unless exactly one price has this instrument's name.
                p.price = prices.Single(x => x.displayName == p.instrument.name).price;
                p.LastPriceRefresh = DateTime.UtcNow;
            }
            MyCurrencies.CurrencyList.AddRange(pairs);
            return account;
        }
    }
}
