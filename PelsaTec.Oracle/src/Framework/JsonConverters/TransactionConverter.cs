/*
 * Turns a JSON value read for a property declared as the base Transaction type into the subclass
 * that its "type" string names. ReadJson buffers the value as a JToken and looks the string up in
 * a static table of factories. It then creates that instance, or a plain Transaction when the
 * string is absent or unknown, and fills it with serializer.Populate. Rest20 registers this
 * converter in its shared settings, so every response member typed Transaction, including list
 * elements, passes through here.
 */
using System;
using System.Collections.Generic;
using PelsaTec.Oracle.TradeLibrary.Transaction;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelsaTec.Oracle.Framework.JsonConverters
{
    /// <summary>
    /// Reads a field declared as Transaction into the concrete class named by its "type".
    /// </summary>
    public class TransactionConverter : JsonConverterBase
    {
        /// <summary>
        /// Keys are matched with the default ordinal, case-sensitive comparer, so "order_fill"
        /// misses and yields a base Transaction. Each factory returns a fresh instance per read.
        /// </summary>
        static readonly Dictionary<string, Func<Transaction>> types = new Dictionary<string, Func<Transaction>>
        {
            { "MARKET_ORDER", () => new MarketOrderTransaction() },
            { "MARKET_ORDER_REJECT", () => new MarketOrderRejectTransaction() },
            { "LIMIT_ORDER", () => new LimitOrderTransaction() },
            { "LIMIT_ORDER_REJECT", () => new LimitOrderRejectTransaction() },
            { "STOP_ORDER", () => new StopOrderTransaction() },
            { "STOP_ORDER_REJECT", () => new StopOrderRejectTransaction() },
            { "MARKET_IF_TOUCHED_ORDER", () => new MarketIfTouchedOrderTransaction() },
            { "MARKET_IF_TOUCHED_ORDER_REJECT", () => new MarketIfTouchedOrderRejectTransaction() },
            { "FIXED_PRICE_ORDER", () => new FixedPriceOrderTransaction() },
            { "ORDER_FILL", () => new OrderFillTransaction() },
            { "ORDER_CANCEL", () => new OrderCancelTransaction() },
            { "ORDER_CANCEL_REJECT", () => new OrderCancelRejectTransaction() },
            { "TAKE_PROFIT_ORDER", () => new TakeProfitOrderTransaction() },
            { "TAKE_PROFIT_ORDER_REJECT", () => new TakeProfitOrderRejectTransaction() },
            { "STOP_LOSS_ORDER", () => new StopLossOrderTransaction() },
            { "STOP_LOSS_ORDER_REJECT", () => new StopLossOrderRejectTransaction() },
            { "TRAILING_STOP_LOSS_ORDER", () => new TrailingStopLossOrderTransaction() },
            { "TRAILING_STOP_LOSS_ORDER_REJECT", () => new TrailingStopLossOrderRejectTransaction() },
            { "MARGIN_CALL_ENTER", () => new MarginCallEnterTransaction() },
            { "MARGIN_CALL_EXTEND", () => new MarginCallExtendTransaction() },
            { "MARGIN_CALL_EXIT", () => new MarginCallExitTransaction() },
            { "DELAYED_TRADE_CLOSURE", () => new DelayedTradeClosureTransaction() },
            { "REOPEN", () => new ReopenTransaction() },
            { "RESET_RESETTABLE_PL", () => new ResetResettablePLTransaction() },
        };

        public override bool CanConvert(Type objectType)
        {
            // Matches the exact type only. Members declared as a subclass, such as
            // OrderFillTransaction, are read by normal deserialization and never come here.
            return objectType == typeof(Transaction);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Loading the whole value first lets "type" be found wherever it sits among the
            // properties. It also moves the reader past the value, as ReadJson must.
            JToken token = JToken.Load(reader);
            if (token.Type == JTokenType.Null)
                return null;
            if (token.Type != JTokenType.Object)
                throw new ArgumentException(string.Format("Unexpected JTokenType ({0}) in reader.", token.Type));

            string type = token["type"]?.Value<string>();
            // Example: {"type":"ORDER_FILL"} builds an OrderFillTransaction, while a missing
            // "type" or one not in the table builds a plain Transaction that keeps only the base
            // fields.
            Transaction result = type != null && types.TryGetValue(type, out var create) ? create() : new Transaction();
            // Populate reads from a fresh reader over the buffered token and uses the caller's
            // serializer, so its settings and converters also apply to nested members.
            serializer.Populate(token.CreateReader(), result);
            return result;
        }
    }
}
