/*
 * Fetches a provider's signals for one broker account and turns each one into an OrderDetail
 * staged for sending. RefreshSignals reads the account's broker credentials, sends an
 * authenticated GET, deserializes the JSON array into OrderSignal rows and maps them field by
 * field. OrderSignal is only the wire shape and is never returned. Nothing is cached, so every
 * call makes a fresh request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;

namespace PelsaTec.Signals
{
    /// <summary>
    /// Signals of a signal provider: staged orders that the user may send to a broker account.
    /// The provider serves them as OrderSignal rows under its REST address.
    /// </summary>
    public static class SignalManager
    {
        /// <summary>
        /// Newtonsoft matches these names to the JSON keys without regard to case; a nullable price
        /// or distance missing from the JSON stays null and is turned into zero by the mapping
        /// below.
        /// </summary>
        public class OrderSignal
        {
            public long Id { get; set; }
            public string Instrument { get; set; }
            public decimal? TakeProfitPrice { get; set; }
            public decimal? TakeProfitDistance { get; set; }
            public DateTime? TakeProfitGTD { get; set; }
            public DateTime? StopLossGTD { get; set; }
            public decimal? StopLossPrice { get; set; }
            public decimal? StopLossDistance { get; set; }
            public decimal? TrailingStopDistance { get; set; }
            public string OrderType { get; set; }
            public string OrderTypeGroup { get; set; }
            public DateTime CreatedOn { get; set; }
            public DateTime ExpiresOn { get; set; }
            public decimal VolumeSize { get; set; }
            public string ProviderId { get; set; }
            public string Note { get; set; }
            public decimal EntryPrice { get; set; }
            public string TradeNotes { get; set; }
        }

        /// <summary>
        /// Fetches the provider's current signals for the account and returns them as staged
        /// orders (status Ready, group StagedSignal).
        /// </summary>
        public static async Task<List<OrderDetail>> RefreshSignals(BrokerAccount brokerAccount)
        {
            Credentials credentials = brokerAccount.Broker.Credentials;
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", credentials.AccountToken);
                // The server address is joined without a separator, so it must end with a slash:
                // "base/" gives "base/accounts/42/signals". GetStringAsync throws
                // HttpRequestException on a non-success status, so a failed request reaches the
                // caller instead of producing an empty list.
                string json = await client.GetStringAsync(credentials.GetServer(Rest20Credentials.EServer.REST) + "accounts/" + credentials.AccountId + "/signals");
                // The nested initializer sets displayName on the Instrument the new OrderDetail
                // already holds, so OrderDetail must create that object. Enum.Parse ignores case,
                // so "limit" matches Limit, and an unknown type name throws and fails the whole
                // refresh. TradeNotes falls back to Note.
                return JsonConvert.DeserializeObject<List<OrderSignal>>(json).Select(s => new OrderDetail
                {
                    Id = s.Id,
                    BrokerAccountId = brokerAccount.Id,
                    Instrument = { displayName = s.Instrument },
                    OrderType = (OrderEnums.OrderType)Enum.Parse(typeof(OrderEnums.OrderType), s.OrderType, true),
                    OrderTypeGroup = OrderEnums.OrderTypeGroup.StagedSignal,
                    Status = OrderEnums.OrderStatus.Ready,
                    EntryPrice = s.EntryPrice,
                    VolumeSize = s.VolumeSize,
                    CreatedOn = s.CreatedOn,
                    ExpiresOn = s.ExpiresOn,
                    TradeNotes = s.TradeNotes ?? s.Note,
                    TakeProfitDetails = new TakeProfitDetails { price = s.TakeProfitPrice ?? 0 },
                    StopLossDetails = new StopLossDetails { price = s.StopLossPrice ?? 0 },
                    TrailingStopLossDetails = new TrailingStopLossDetails { distance = s.TrailingStopDistance ?? 0 },
                }).ToList();
            }
        }
    }
}
