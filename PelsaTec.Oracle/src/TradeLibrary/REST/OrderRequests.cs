using System.Collections.Generic;
using Newtonsoft.Json;
using PelsaTec.Oracle.Framework;
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec.Oracle.TradeLibrary.REST.OrderRequests
{
    public interface IOrderRequest
    {
        string type { get; }
        string instrument { get; }
    }

    /// <summary>
    /// Sent as {"order": request} through PriceObjectConverter: units go out at the instrument's
    /// tradeUnitsPrecision and prices at its displayPrecision, both as strings.
    /// </summary>
    public abstract class OrderRequest : IOrderRequest, IHasPrices
    {
        protected OrderRequest(Instrument.Instrument instrument, string type, params string[] priceProperties)
        {
            this.type = type;
            // Pairs known only by display name ("EUR/USD") get the broker form "EUR_USD".
            this.instrument = instrument?.name ?? instrument?.displayName?.Replace("/", "_");
            priceInformation = new PriceInformation
            {
                instrument = instrument,
                priceProperties = new List<string>(priceProperties),
                unitsProperties = new List<string> { "units" }
            };
        }

        public string type { get; }
        public string instrument { get; set; }
        public decimal units { get; set; }
        public TakeProfitDetails takeProfitOnFill { get; set; }
        public StopLossDetails stopLossOnFill { get; set; }

        [JsonIgnore]
        public PriceInformation priceInformation { get; set; }
    }

    public class MarketOrderRequest : OrderRequest
    {
        public MarketOrderRequest(Instrument.Instrument instrument) : base(instrument, "MARKET") { }

        public TrailingStopLossDetails trailingStopLossOnFill { get; set; }
    }

    public class LimitOrderRequest : OrderRequest
    {
        public LimitOrderRequest(Instrument.Instrument instrument) : base(instrument, "LIMIT", "price") { }

        public string timeInForce { get; set; }
        public decimal price { get; set; }

        /// <summary>
        /// Kept for callers only: limit orders take no price bound on the wire.
        /// </summary>
        [JsonIgnore]
        public decimal? priceBound { get; set; }
    }

    public class StopOrderRequest : OrderRequest
    {
        public StopOrderRequest(Instrument.Instrument instrument) : base(instrument, "STOP", "price", "priceBound") { }

        public string timeInForce { get; set; }
        public decimal price { get; set; }
        public decimal? priceBound { get; set; }
    }
}
