/*
 * Shapes for quote data. Price holds one instrument's bid and ask ladders as lists of PriceBucket,
 * plus closeout prices and conversion factors. InstrumentPrice is a flat bid/ask row.
 */
using System.Collections.Generic;

namespace PelsaTec.Oracle.TradeLibrary.Pricing
{
    public class Price
    {
        public string type { get; set; }
        public string instrument { get; set; }
        /// <summary>
        /// Stays the broker's string, because Rest20 turns off date parsing.
        /// </summary>
        public string time { get; set; }
        public bool tradeable { get; set; }
        /// <summary>
        /// Not initialised, so a payload without bids leaves this null; check it before indexing
        /// bids[0].
        /// </summary>
        public List<PriceBucket> bids { get; set; }
        public List<PriceBucket> asks { get; set; }
        public decimal closeoutBid { get; set; }
        public decimal closeoutAsk { get; set; }
        public QuoteHomeConversionFactors quoteHomeConversionFactors { get; set; }
    }

    public class PriceBucket
    {
        public decimal price { get; set; }
        public int liquidity { get; set; }
    }

    public class QuoteHomeConversionFactors
    {
        public decimal positiveUnits { get; set; }
        public decimal negativeUnits { get; set; }
    }

    /// <summary>
    /// One row of the price-list service.
    /// </summary>
    public class InstrumentPrice
    {
        public string displayName { get; set; }
        public int precision { get; set; }
        public string timestamp { get; set; }
        public string type { get; set; }
        public decimal ask { get; set; }
        public decimal bid { get; set; }
    }
}
