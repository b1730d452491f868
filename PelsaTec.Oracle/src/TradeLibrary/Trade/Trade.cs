/*
 * Trade records as the broker reports them. TradeSummary holds the price, units and profit
 * figures, Trade adds the exit orders attached to it, and CalculatedTradeState pairs a trade id
 * with an unrealized figure.
 */
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec.Oracle.TradeLibrary.Trade
{
    public class TradeSummary
    {
        public long id { get; set; }
        public string instrument { get; set; }
        public decimal price { get; set; }
        /// <summary>
        /// Kept as the broker's string, because Rest20 turns off date parsing.
        /// </summary>
        public string openTime { get; set; }
        public string state { get; set; }
        public decimal initialUnits { get; set; }
        public decimal currentUnits { get; set; }
        public decimal realizedPL { get; set; }
        /// <summary>
        /// The wire name is unrealizedPL; Newtonsoft matches it without regard to case.
        /// </summary>
        public decimal unRealizedPL { get; set; }
    }

    public class Trade : TradeSummary
    {
        public TakeProfitOrder takeProfitOrder { get; set; }
        public StopLossOrder stopLossOrder { get; set; }
        public TrailingStopLossOrder trailingStopLossOrder { get; set; }
    }

    public class CalculatedTradeState
    {
        public long id { get; set; }
        public decimal unRealizedPL { get; set; }
    }
}
