using Newtonsoft.Json;
using PelsaTec.Oracle.Framework;

namespace PelsaTec.Oracle.TradeLibrary.Order
{
    /// <summary>
    /// How a take profit, stop loss or trailing stop changes on the next modify.
    /// Names from several versions are aliases: ADD/Modified = Create, REPLACE/Replaced = Replace,
    /// CANCEL/CanCelOrder = Cancel, UNKNOWN = None.
    /// </summary>
    public enum UpdateStatus
    {
        None = 0, UNKNOWN = None,
        Create = 1, ADD = Create, Modified = Create,
        Replace = 2, REPLACE = Replace, Replaced = Replace,
        Cancel = 3, CANCEL = Cancel, CanCelOrder = Cancel
    }

    /// <summary>
    /// Fields shared by the on-fill / trade exit details. action and priceInformation are local
    /// and never sent to the broker.
    /// </summary>
    public abstract class ExitDetails : IHasPrices
    {
        protected ExitDetails(Instrument.Instrument instrument, params string[] priceProperties)
        {
            if (instrument != null)
                priceInformation = new PriceInformation
                {
                    instrument = instrument,
                    priceProperties = new System.Collections.Generic.List<string>(priceProperties)
                };
        }

        public string timeInForce { get; set; }
        public string gtdTime { get; set; }
        public ClientExtensions clientExtensions { get; set; }

        [JsonIgnore]
        public UpdateStatus action { get; set; }

        [JsonIgnore]
        public PriceInformation priceInformation { get; set; }
    }

    public class TakeProfitDetails : ExitDetails
    {
        public TakeProfitDetails() : base(null) { }
        public TakeProfitDetails(Instrument.Instrument instrument) : base(instrument, "price") { }

        public decimal price { get; set; }
        [JsonIgnore]
        public decimal distance { get; set; }
    }

    public class StopLossDetails : ExitDetails
    {
        public StopLossDetails() : base(null) { }
        public StopLossDetails(Instrument.Instrument instrument) : base(instrument, "price") { }

        public decimal price { get; set; }
        [JsonIgnore]
        public decimal distance { get; set; }
    }

    public class TrailingStopLossDetails : ExitDetails
    {
        public TrailingStopLossDetails() : base(null) { }
        public TrailingStopLossDetails(Instrument.Instrument instrument) : base(instrument, "distance") { }

        public decimal distance { get; set; }
        [JsonIgnore]
        public long id { get; set; }
        [JsonIgnore]
        public decimal trailingStopValue { get; set; }
    }
}
