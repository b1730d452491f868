namespace PelsaTec.Oracle.TradeLibrary.Instrument
{
    /// <summary>
    /// name is the broker form ("EUR_USD"), displayName the shown form ("EUR/USD").
    /// </summary>
    public class Instrument
    {
        public string name { get; set; }
        public string type { get; set; }
        public string displayName { get; set; }
        public int displayPrecision { get; set; }
        public int tradeUnitsPrecision { get; set; }

        public override string ToString() => displayName;
    }
}
