/*
 * Wraps the broker's account, order, trade, position and pricing endpoints as static async
 * methods. Each public method builds a path under "accounts/{id}" and passes it to CallAsync.
 * CallAsync sends it through SendAsync to the REST server, reads the whole body, optionally picks
 * one top-level field and converts it with the shared Serializer. The price stream instead returns
 * the still-open response from SendAsync on the STREAM server. Request bodies and responses both
 * go through the same Settings, so the converters and null handling apply in both directions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelsaTec.Oracle.Framework;
using PelsaTec.Oracle.Framework.JsonConverters;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Account;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.Pricing;
using PelsaTec.Oracle.TradeLibrary.REST.OrderRequests;
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;
using PelsaTec.Oracle.TradeLibrary.Trade;
using PelsaTec.Oracle.TradeLibrary.Transaction;

namespace PelsaTec.Oracle.TradeLibrary.REST
{
    /// <summary>
    /// Client of the broker's v20-style REST API. Every call sends "Authorization: Bearer
    /// &lt;AccountToken&gt;"; a non-2xx answer throws an Exception whose Message is the JSON error body.
    /// </summary>
    public static class Rest20
    {
        /// <summary>
        /// Shared by request serialization and response parsing. NullValueHandling.Ignore drops
        /// null properties of serialized objects, such as an unset TradeCloseParameters.units. A
        /// JObject, however, is written as it stands, which is what lets TradeOrdersParameters send
        /// explicit nulls.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            // Times stay the broker's strings instead of being reformatted as DateTime.
            DateParseHandling = DateParseHandling.None,
            Converters = { new OrderConverter(), new PriceObjectConverter(), new TransactionConverter() }
        };
        /// <summary>
        /// Passed to ToObject and FromObject so those conversions use the same converters and null
        /// handling; the overloads without a serializer would not.
        /// </summary>
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(Settings);

        /// <summary>
        /// Runs once, before Rest20 is first used. Math.Max raises the process-wide per-host limit
        /// to at least 100 and never lowers a higher setting.
        /// </summary>
        static Rest20()
        {
            // net48 allows two connections per host, and each price stream holds one open.
            ServicePointManager.DefaultConnectionLimit = Math.Max(ServicePointManager.DefaultConnectionLimit, 100);
        }

        #region Parameters
        /// <summary>
        /// Appended to the path as a query value, not sent as a body.
        /// </summary>
        public class AccountChangesParameters { public long sinceTransactionID { get; set; } }

        /// <summary>
        /// Sent as the JSON body of a trade close; when left null, the key is omitted.
        /// </summary>
        public class TradeCloseParameters { public string units { get; set; } }

        /// <summary>
        /// A side left unset is sent as "NONE": a missing side means ALL to the broker.
        /// </summary>
        public class PositionCloseParameters
        {
            public string longUnits { get; set; } = "NONE";
            public string shortUnits { get; set; } = "NONE";
        }

        public class PricingParameters { public List<string> instruments { get; set; } }

        public class PricingStreamParameters
        {
            public List<string> instruments { get; set; }
            public bool snapshot { get; set; }
        }

        /// <summary>
        /// A key never set is left out (unchanged); "CANCEL" sends it as null; "CREATE" and
        /// "REPLACE" send the details.
        /// </summary>
        public class TradeOrdersParameters
        {
            /// <summary>
            /// Sent verbatim as the request body of PutTradeOrdersAsyncToken. Each Set overwrites
            /// its key, so the last call for a key wins.
            /// </summary>
            internal JObject body = new JObject();

            public void SetTakeProfit(string op, TakeProfitDetails details) { Set("takeProfit", op, details); }
            public void SetStopLoss(string op, StopLossDetails details) { Set("stopLoss", op, details); }
            public void SetTrailingStopLoss(string op, TrailingStopLossDetails details) { Set("trailingStopLoss", op, details); }

            private void Set(string key, string op, object details)
            {
                // Null details also send null, whatever op is. Example: SetStopLoss("CANCEL", d)
                // stores {"stopLoss": null}, while SetTakeProfit("REPLACE", d) stores d serialized
                // with the shared settings.
                body[key] = op == "CANCEL" || details == null ? JValue.CreateNull() : JToken.FromObject(details, Serializer);
            }
        }
        #endregion

        #region Accounts
        public static Task<List<AccountProperties>> GetAccountsAsync(Credentials credentials)
        {
            // The "accounts" argument picks that field from the answer; if the field is missing,
            // the result is null.
            return CallAsync<List<AccountProperties>>(credentials, "GET", "accounts", null, "accounts");
        }

        public static Task<AccountSummary> GetAccountSummaryAsync(Credentials credentials)
        {
            return CallAsync<AccountSummary>(credentials, "GET", Account(credentials) + "/summary", null, "account");
        }

        public static Task<AccountChangesResponse> GetAccountChangesAsync(Credentials credentials, AccountChangesParameters parameters)
        {
            // No field name is given, so the whole answer maps onto AccountChangesResponse.
            return CallAsync<AccountChangesResponse>(credentials, "GET", Account(credentials) + "/changes?sinceTransactionID=" + parameters.sinceTransactionID);
        }

        public static Task<List<Instrument.Instrument>> GetAccountInstrumentsAsync(Credentials credentials)
        {
            return CallAsync<List<Instrument.Instrument>>(credentials, "GET", Account(credentials) + "/instruments", null, "instruments");
        }
        #endregion

        #region Trades and orders
        public static Task<List<Trade.Trade>> GetOpenTradesAsync(Credentials credentials)
        {
            return CallAsync<List<Trade.Trade>>(credentials, "GET", Account(credentials) + "/openTrades", null, "trades");
        }

        public static Task<List<IOrder>> GetPendingOrdersAsync(Credentials credentials)
        {
            // The list is typed IOrder, so each element depends on a registered converter to
            // choose its class.
            return CallAsync<List<IOrder>>(credentials, "GET", Account(credentials) + "/pendingOrders", null, "orders");
        }

        public static Task<PostOrderResponse> PostOrderAsyncToken(Credentials credentials, IOrderRequest request)
        {
            // The request is wrapped as {"order": request} and serialized by its runtime members
            // with Settings.
            return CallAsync<PostOrderResponse>(credentials, "POST", Account(credentials) + "/orders", new { order = request });
        }

        public static Task<PostOrderResponse> PutOrderReplaceAsync(BrokerAccount brokerAccount, long orderId, IOrderRequest request)
        {
            // Unlike the methods around it, this one takes the account and reads the credentials
            // from its broker.
            var credentials = brokerAccount.Broker.Credentials;
            return CallAsync<PostOrderResponse>(credentials, "PUT", Account(credentials) + "/orders/" + orderId, new { order = request });
        }

        public static Task<PostOrderResponse> PutOrderCancelAsync(Credentials credentials, long orderId)
        {
            // No body is given, but the method is not GET, so SendAsync still writes an empty body
            // with ContentLength 0.
            return CallAsync<PostOrderResponse>(credentials, "PUT", Account(credentials) + "/orders/" + orderId + "/cancel");
        }

        public static Task<TradeOrdersResponse> PutTradeOrdersAsyncToken(Credentials credentials, long tradeId, TradeOrdersParameters parameters)
        {
            // Only the keys set on the parameters are sent; an untouched TradeOrdersParameters
            // sends {}.
            return CallAsync<TradeOrdersResponse>(credentials, "PUT", Account(credentials) + "/trades/" + tradeId + "/orders", parameters.body);
        }

        public static Task<PostOrderResponse> PutTradeCloseAsync(long tradeId, Credentials credentials, TradeCloseParameters parameters)
        {
            return CallAsync<PostOrderResponse>(credentials, "PUT", Account(credentials) + "/trades/" + tradeId + "/close", parameters);
        }

        public static Task<PositionCloseResponse> PutPositionCloseAsync(string instrument, Credentials credentials, PositionCloseParameters parameters)
        {
            // Name turns "EUR/USD" into "EUR_USD" before escaping it.
            return CallAsync<PositionCloseResponse>(credentials, "PUT", Account(credentials) + "/positions/" + Name(instrument) + "/close", parameters);
        }
        #endregion

        #region Pricing
        public static Task<List<Price>> GetPricingAsync(Credentials credentials, PricingParameters parameters)
        {
            return CallAsync<List<Price>>(credentials, "GET", Account(credentials) + "/pricing?instruments=" + Names(parameters.instruments), null, "prices");
        }

        /// <summary>
        /// Opens the price stream (STREAM server) and returns the open response; the caller reads
        /// its lines and disposes it.
        /// </summary>
        public static Task<WebResponse> GetPricingStreamToken(Credentials credentials, PricingStreamParameters parameters)
        {
            // The value is spelled out because bool.ToString would give "True". The response comes
            // back unread and undisposed.
            return SendAsync(credentials, Rest20Credentials.Rest20Credentials.EServer.STREAM, "GET",
                Account(credentials) + "/pricing/stream?instruments=" + Names(parameters.instruments) + "&snapshot=" + (parameters.snapshot ? "true" : "false"), null);
        }
        #endregion

        /// <summary>
        /// Escaping keeps an id that contains "/" or "?" inside one path segment. A null AccountId
        /// yields "accounts/".
        /// </summary>
        private static string Account(Credentials credentials) { return "accounts/" + Uri.EscapeDataString(credentials.AccountId ?? ""); }

        private static string Name(string instrument) { return Uri.EscapeDataString((instrument ?? "").Replace("/", "_")); }

        /// <summary>
        /// Example: ["EUR/USD", "USD/JPY"] becomes "EUR_USD,USD_JPY"; a null or empty list gives an
        /// empty query value.
        /// </summary>
        private static string Names(List<string> instruments) { return string.Join(",", (instruments ?? new List<string>()).Select(Name)); }

        /// <summary>
        /// Reads the whole body to a string and disposes the response before parsing. When field is
        /// given, only that top-level member is converted. A missing field leaves token null, so
        /// the result is default(T), which is null for the list and class types used here.
        /// </summary>
        private static async Task<T> CallAsync<T>(Credentials credentials, string method, string path, object body = null, string field = null)
        {
            string json;
            using (var response = await SendAsync(credentials, Rest20Credentials.Rest20Credentials.EServer.REST, method, path, body))
            using (var reader = new StreamReader(response.GetResponseStream()))
                json = await reader.ReadToEndAsync();
            // Parsed with Settings rather than JToken.Parse so that DateParseHandling.None keeps
            // time strings as written. Otherwise they would become dates and be reformatted on the
            // way into string properties.
            var token = JsonConvert.DeserializeObject<JToken>(json, Settings);
            if (field != null)
                token = token?[field];
            // Converting with Serializer applies the converters; for example, Transaction members
            // are split by their "type".
            return token == null ? default(T) : token.ToObject<T>(Serializer);
        }

        private static async Task<WebResponse> SendAsync(Credentials credentials, Rest20Credentials.Rest20Credentials.EServer server, string method, string path, object body)
        {
            // TrimEnd avoids a double slash, so a base URL that ends in "/" still joins the path
            // with a single separator.
            var request = (HttpWebRequest)WebRequest.Create(credentials.GetServer(server).TrimEnd('/') + "/" + path);
            request.Method = method;
            request.Accept = "application/json";
            request.Headers[HttpRequestHeader.Authorization] = "Bearer " + credentials.AccountToken;
            try
            {
                if (method != "GET")
                {
                    var bytes = Encoding.UTF8.GetBytes(body == null ? "" : JsonConvert.SerializeObject(body, Settings));
                    request.ContentType = "application/json";
                    request.ContentLength = bytes.Length;
                    using (var stream = await request.GetRequestStreamAsync())
                        await stream.WriteAsync(bytes, 0, bytes.Length);
                }
                // HttpWebRequest throws WebException for non-2xx statuses. On success, the caller
                // owns the response and must dispose it.
                return await request.GetResponseAsync();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // Only WebExceptions that carry a response reach here through the filter.
                // Connection failures without a response propagate as the original WebException.
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                    throw new Exception(reader.ReadToEnd());
            }
        }
    }

    #region Responses
    public class AccountChangesResponse
    {
        public AccountChanges changes { get; set; }
        public AccountChangesState state { get; set; }
        public long lastTransactionID { get; set; }
    }

    public class AccountChanges
    {
        /// <summary>
        /// The lists start empty. Newtonsoft adds into an existing list, and a missing key or one
        /// that is null under NullValueHandling.Ignore leaves it empty, so callers can enumerate
        /// without null checks.
        /// </summary>
        public List<IOrder> ordersCreated { get; set; } = new List<IOrder>();
        public List<IOrder> ordersCancelled { get; set; } = new List<IOrder>();
        public List<IOrder> ordersFilled { get; set; } = new List<IOrder>();
        public List<IOrder> ordersTriggered { get; set; } = new List<IOrder>();
        public List<TradeSummary> tradesOpened { get; set; } = new List<TradeSummary>();
        public List<TradeSummary> tradesReduced { get; set; } = new List<TradeSummary>();
        public List<TradeSummary> tradesClosed { get; set; } = new List<TradeSummary>();
        public List<Transaction.Transaction> transactions { get; set; } = new List<Transaction.Transaction>();
    }

    /// <summary>
    /// Answer of order create, replace and cancel, and of trade close.
    /// </summary>
    public class PostOrderResponse
    {
        /// <summary>
        /// Typed as the base Transaction, so TransactionConverter picks its concrete class from
        /// "type". The two members below are typed concretely and bypass the converter.
        /// </summary>
        public Transaction.Transaction orderCreateTransaction { get; set; }
        public OrderFillTransaction orderFillTransaction { get; set; }
        public OrderCancelTransaction orderCancelTransaction { get; set; }
        public long lastTransactionID { get; set; }
    }

    public class TradeOrdersResponse
    {
        public TakeProfitOrderTransaction takeProfitOrderTransaction { get; set; }
        public OrderCancelTransaction takeProfitOrderCancelTransaction { get; set; }
        public TrailingStopLossOrderTransaction trailingStopLossOrderTransaction { get; set; }
        public OrderCancelTransaction trailingStopLossOrderCancelTransaction { get; set; }
    }

    public class PositionCloseResponse
    {
        public OrderFillTransaction longOrderFillTransaction { get; set; }
        public OrderCancelTransaction longOrderCancelTransaction { get; set; }
        public OrderFillTransaction shortOrderFillTransaction { get; set; }
        public OrderCancelTransaction shortOrderCancelTransaction { get; set; }
    }
    #endregion
}
