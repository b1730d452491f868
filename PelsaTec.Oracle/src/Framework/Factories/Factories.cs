using System;
using PelsaTec.Oracle.TradeLibrary.Order;
using Newtonsoft.Json;

namespace PelsaTec.Oracle.Framework.Factories
{
    public static class OrderFactory
    {
        /// <summary>
        /// The order class for a broker order "type"; an unknown type throws.
        /// </summary>
        public static IOrder Create(string type)
        {
            switch (type)
            {
                case "MARKET": return new MarketOrder();
                case "LIMIT": return new LimitOrder();
                case "STOP": return new StopOrder();
                case "MARKET_IF_TOUCHED": return new MarketIfTouchedOrder();
                case "TAKE_PROFIT": return new TakeProfitOrder();
                case "STOP_LOSS": return new StopLossOrder();
                case "TRAILING_STOP_LOSS": return new TrailingStopLossOrder();
                default: throw new ArgumentException("Unknown order type: " + type);
            }
        }
    }

    public static class PriceObjectFactory
    {
        /// <summary>
        /// A fresh instance of the named IHasPrices class of this library (it needs a
        /// parameterless constructor).
        /// </summary>
        public static IHasPrices Create(string typeFullName)
        {
            Type type = typeof(PriceObjectFactory).Assembly.GetType(typeFullName, true);
            return (IHasPrices)Activator.CreateInstance(type);
        }
    }

    public interface IErrorResponse
    {
        string errorCode { get; set; }
        string errorMessage { get; set; }
    }

    public class ErrorResponse : IErrorResponse
    {
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public long lastTransactionID { get; set; }
    }

    public static class ErrorResponseFactory
    {
        /// <summary>
        /// Reads a broker error body; text that is not JSON throws, and callers catch that.
        /// </summary>
        public static IErrorResponse Create(string json)
        {
            return JsonConvert.DeserializeObject<ErrorResponse>(json);
        }
    }
}
