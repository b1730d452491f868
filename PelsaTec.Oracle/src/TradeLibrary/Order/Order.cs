/*
 * Data classes that the broker's order JSON is read into; every order carries an id and a type
 * from OrderOrderType. Responses declare order lists as IOrder, and the families below are
 * abstract, so reading them needs a converter that picks the concrete class.
 */
namespace PelsaTec.Oracle.TradeLibrary.Order
{
    /// <summary>
    /// The broker's order kinds, read from the "type" string.
    /// </summary>
    public enum OrderOrderType
    {
        /// <summary>
        /// The member names must match the wire strings exactly as spelled. A type string not
        /// listed here makes the enum conversion fail, and the whole read throws.
        /// </summary>
        MARKET,
        LIMIT,
        STOP,
        MARKET_IF_TOUCHED,
        TAKE_PROFIT,
        STOP_LOSS,
        TRAILING_STOP_LOSS,
        FIXED_PRICE,
        GUARANTEED_STOP_LOSS
    }

    public interface IOrder
    {
        long id { get; set; }
        OrderOrderType type { get; set; }
    }

    public abstract class Order : IOrder
    {
        public long id { get; set; }
        public string createTime { get; set; }
        public string state { get; set; }
        public ClientExtensions clientExtensions { get; set; }
        public OrderOrderType type { get; set; }
    }

    /// <summary>
    /// An order attached to an open trade (take profit, stop loss, trailing stop).
    /// </summary>
    public abstract class ExitOrder : Order
    {
        public long tradeID { get; set; }
        public string timeInForce { get; set; }
        public string gtdTime { get; set; }
        /// <summary>
        /// Nullable, so an absent key reads as null rather than as order id 0.
        /// </summary>
        public long? replacesOrderID { get; set; }
    }

    /// <summary>
    /// An order that opens a position when the price reaches price (limit, stop, if-touched).
    /// </summary>
    public abstract class PriceEntryOrder : Order
    {
        /// <summary>
        /// These members are declared per family rather than on Order, so code must cast to
        /// PriceEntryOrder to reach them.
        /// </summary>
        public string instrument { get; set; }
        public decimal units { get; set; }
        public decimal price { get; set; }
        public string timeInForce { get; set; }
        public string gtdTime { get; set; }
        public TakeProfitDetails takeProfitOnFill { get; set; }
        public StopLossDetails stopLossOnFill { get; set; }
        public TrailingStopLossDetails trailingStopLossOnFill { get; set; }
        public long? replacesOrderID { get; set; }
    }

    public class LimitOrder : PriceEntryOrder
    {
    }

    public class MarketIfTouchedOrder : PriceEntryOrder
    {
        /// <summary>
        /// Null when the JSON has no bound, which keeps it apart from a bound of 0.
        /// </summary>
        public decimal? priceBound { get; set; }
    }

    public class MarketOrder : Order
    {
        public string instrument { get; set; }
        public decimal units { get; set; }
    }

    public class DynamicOrderState
    {
        public long id { get; set; }
        public decimal trailingStopValue { get; set; }
    }

    public class ClientExtensions
    {
        public string id { get; set; }
        public string tag { get; set; }
        public string comment { get; set; }
    }
}
