/*
 * Plain data types for transaction records, each adding public auto-properties to a transaction
 * base class with no logic of its own, so no value is validated and unset properties keep their
 * defaults.
 */
using System.Collections.Generic;

namespace PelsaTec.Oracle.TradeLibrary.Transaction
{
    /// <summary>
    /// Stands alone as a units and price pair; unlike every other type here it derives from no
    /// transaction base.
    /// </summary>
    public class VWAPReceipt
    {
        public decimal units { get; set; }
        public decimal price { get; set; }
    }

    public class DelayedTradeClosureTransaction : Transaction
    {
        public string reason { get; set; }
        /// <summary>
        /// Has no initializer, so the list is null until assigned.
        /// </summary>
        public List<long> tradeIDs { get; set; }
    }

    /// <summary>
    /// Abstract, so only subclasses are created; this rejectReason is separate from the one on
    /// RejectTransaction.
    /// </summary>
    public abstract class EntryOrderRejectTransaction : EntryOrderTransaction
    {
        public string rejectReason { get; set; }
    }

    public class FixedPriceOrderTransaction : EntryOrderTransaction
    {
        public decimal price { get; set; }
        /// <summary>
        /// A free-form string, not limited to any fixed set of states.
        /// </summary>
        public string tradeState { get; set; }
    }

    /// <summary>
    /// Adds no members; the class itself tells a limit reject apart from other price entry rejects.
    /// </summary>
    public class LimitOrderRejectTransaction : PriceEntryOrderRejectTransaction
    {
    }

    public class LimitOrderTransaction : PriceEntryOrderTransaction
    {
    }

    public class MarginCallEnterTransaction : Transaction
    {
    }

    public class MarginCallExitTransaction : Transaction
    {
    }

    public class MarginCallExtendTransaction : Transaction
    {
        /// <summary>
        /// Reads 0 when never set.
        /// </summary>
        public int extensionNumber { get; set; }
    }

    public class MarketIfTouchedOrderRejectTransaction : PriceEntryOrderRejectTransaction
    {
        /// <summary>
        /// Nullable, so a missing bound stays null rather than reading as 0.
        /// </summary>
        public decimal? priceBound { get; set; }
    }

    public class MarketIfTouchedOrderTransaction : PriceEntryOrderTransaction
    {
        public decimal? priceBound { get; set; }
    }

    public class OrderCancelRejectTransaction : RejectTransaction
    {
        /// <summary>
        /// A long that reads 0 when unset, while clientOrderID reads null.
        /// </summary>
        public long orderID { get; set; }
        public string clientOrderID { get; set; }
    }

    public abstract class RejectTransaction : Transaction
    {
        public string rejectReason { get; set; }
    }

    public class ReopenTransaction : Transaction
    {
    }

    public class ResetResettablePLTransaction : Transaction
    {
    }

    public class StopLossOrderRejectTransaction : ExitOrderRejectTransaction
    {
        public decimal price { get; set; }
    }

    public class StopOrderRejectTransaction : PriceEntryOrderRejectTransaction
    {
        public decimal? priceBound { get; set; }
    }

    public class StopOrderTransaction : PriceEntryOrderTransaction
    {
        public decimal? priceBound { get; set; }
    }

    public class TakeProfitOrderRejectTransaction : ExitOrderRejectTransaction
    {
        public decimal price { get; set; }
    }

    public  class TakeProfitOrderTransaction : ExitOrderTransaction
    {
        public decimal price { get; set; }
    }

    public class TrailingStopLossOrderRejectTransaction : ExitOrderRejectTransaction
    {
        /// <summary>
        /// Carries a distance instead of the price its sibling stop loss and take profit reject
        /// types carry.
        /// </summary>
        public decimal distance { get; set; }
    }
}
