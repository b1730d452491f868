/*
 * Checks whether a broker's stored credentials work by making a live call for its provider type:
 * an accounts request for MetaTrader and a signal refresh for TradingView. Every failure path
 * returns false, and an exception is also logged as a warning.
 */
using PelsaTec.Interop.Logging;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Signals;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelsaTec.Helpers.Providers
{
    internal class ProviderHelpers
    {
        /// <summary>
        /// Returns false for a null broker or null credentials, MetaTrader credentials of another
        /// type, any other provider type, or a thrown exception.
        /// </summary>
        public static async Task<bool> TestProviderAsync(Broker broker)
        {
            if (broker == null || broker.Credentials == null)
                return false;

            try
            {
                if (broker.ProviderType == ProviderType.MetaTrader)
                {
                    var metaCreds = broker.Credentials as PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials.Credentials;
                    if (metaCreds == null)
                        return false;

                    return await Operations.TryGetAccountsAsync(metaCreds);
                }
                else if (broker.ProviderType == ProviderType.TradingView)
                {
                    if (broker.Credentials == null)
                        return false;

                    // TradingView counts as working only when the refresh returns at least one
                    // order detail; the account wrapper, with only Broker set, is built just for
                    // this call.
                    List<OrderDetail> res = await SignalManager.RefreshSignals(new BrokerAccount { Broker = broker });

                    return res != null && res.Any();
                }
            }
            catch (Exception ex)
            {
                MyLogger.WriteLog(MyLogger.LogAction.Exchange, MyLogger.LogActionType.Warning,
                    $"Provider test failed for '{broker.Provider}': {ex.Message}");
            }

            return false;
        }
    }
}
