using System;
using PelsaTec.Oracle.TradeLibrary.Pricing;

namespace PelsaTec.Oracle.Models
{
    /// <summary>
    /// A tradeable pair of one account with its last price (null until priced).
    /// </summary>
    public class CurrencyPairInfo
    {
        public string displayName { get; set; }
        public BrokerAccount BrokerAccount { get; set; }
        public TradeLibrary.Instrument.Instrument instrument { get; set; }
        public int precision { get; set; }
        public Price price { get; set; }
        public DateTime? LastPriceRefresh { get; set; }
    }
}
