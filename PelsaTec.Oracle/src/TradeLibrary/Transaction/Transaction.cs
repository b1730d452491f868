/*
 * Classes that the broker's transaction records are read into. Transaction carries the fields
 * every record has. Abstract layers add entry-order fields with attached exit details, price
 * fields for price-triggered entries, and trade-bound exit fields; the reject variants add their
 * reason. TransactionConverter chooses the class from the "type" string, and the same JSON object
 * then fills every inherited member, so a field reads only if the chosen class declares it
 * somewhere in its chain.
 */
using System.Collections.Generic;
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec.Oracle.TradeLibrary.Transaction
{
    /// <summary>
    /// Base of every broker transaction; a "type" the converter does not know is read as this.
    /// </summary>
    public class Transaction
    {
        public long id { get; set; }
        public string time { get; set; }
        /// <summary>
        /// Besides choosing the class in TransactionConverter, type is also filled in here, so a
        /// base Transaction built for an unknown type still shows which type it was.
        /// </summary>
        public string type { get; set; }
        public string accountID { get; set; }
        public long batchID { get; set; }
        public string requestID { get; set; }
    }

    public abstract class EntryOrderTransaction : Transaction
    {
        public string instrument { get; set; }
        public decimal units { get; set; }
        public string timeInForce { get; set; }
        public string positionFill { get; set; }
        public string reason { get; set; }
        public ClientExtensions clientExtensions { get; set; }
        public TakeProfitDetails takeProfitOnFill { get; set; }
        public StopLossDetails stopLossOnFill { get; set; }
        public TrailingStopLossDetails trailingStopLossOnFill { get; set; }
    }

    public abstract class PriceEntryOrderTransaction : EntryOrderTransaction
    {
        public decimal price { get; set; }
        public string gtdTime { get; set; }
        /// <summary>
        /// Nullable, so absent ids read as null instead of 0.
        /// </summary>
        public long? replacesOrderID { get; set; }
        public long? cancellingTransactionID { get; set; }
    }

    /// <summary>
    /// Derives from EntryOrderRejectTransaction, not from PriceEntryOrderTransaction, so it has no
    /// replacesOrderID or cancellingTransactionID.
    /// </summary>
    public abstract class PriceEntryOrderRejectTransaction : EntryOrderRejectTransaction
    {
        public decimal price { get; set; }
        public string gtdTime { get; set; }
    }

    public abstract class ExitOrderTransaction : Transaction
    {
        public long tradeID { get; set; }
        public string timeInForce { get; set; }
        public string gtdTime { get; set; }
        public string reason { get; set; }
        public ClientExtensions clientExtensions { get; set; }
        public long? replacesOrderID { get; set; }
    }

    public abstract class ExitOrderRejectTransaction : ExitOrderTransaction
    {
        public string rejectReason { get; set; }
    }

    public class MarketOrderTransaction : EntryOrderTransaction
    {
        public decimal? priceBound { get; set; }
    }

    public class MarketOrderRejectTransaction : EntryOrderRejectTransaction
    {
    }

    public class StopLossOrderTransaction : ExitOrderTransaction
    {
        /// <summary>
        /// An absent price reads as 0, which cannot be told apart from a real 0. An absent distance
        /// reads as null.
        /// </summary>
        public decimal price { get; set; }
        public decimal? distance { get; set; }
    }

    public class TrailingStopLossOrderTransaction : ExitOrderTransaction
    {
        public decimal distance { get; set; }
    }

    public class OrderCancelTransaction : Transaction
    {
        public long orderID { get; set; }
        public long? replacedByOrderID { get; set; }
        public string reason { get; set; }
    }

    public class OrderFillTransaction : Transaction
    {
        public long orderID { get; set; }
        public string instrument { get; set; }
        public decimal units { get; set; }
        public decimal price { get; set; }
        public decimal pl { get; set; }
        public decimal financing { get; set; }
        public decimal commission { get; set; }
        public decimal accountBalance { get; set; }
        public string reason { get; set; }
        public TradeOpen tradeOpened { get; set; }
        /// <summary>
        /// Not initialised, so an absent key leaves this null, unlike the lists in AccountChanges.
        /// </summary>
        public List<TradeReduce> tradesClosed { get; set; }
        public TradeReduce tradeReduced { get; set; }
    }

    public class TradeOpen
    {
        public long tradeID { get; set; }
        public decimal units { get; set; }
        public decimal price { get; set; }
    }

    public class TradeReduce
    {
        public long tradeID { get; set; }
        public decimal units { get; set; }
        public decimal price { get; set; }
        public decimal realizedPL { get; set; }
    }
}
