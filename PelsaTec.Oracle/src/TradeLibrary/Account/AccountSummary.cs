namespace PelsaTec.Oracle.TradeLibrary.Account
{
    /// <summary>
    /// The "account" object of the summary call. unRealizedPL reads the wire's unrealizedPL
    /// (Newtonsoft matches names without regard to case).
    /// </summary>
    public class AccountSummary
    {
        public string id { get; set; }
        public string alias { get; set; }
        public string currency { get; set; }
        public decimal balance { get; set; }
        public decimal pl { get; set; }
        public decimal unRealizedPL { get; set; }
        public decimal marginUsed { get; set; }
        public decimal marginAvailable { get; set; }
        public decimal? marginRate { get; set; }
        public int openTradeCount { get; set; }
        public int openPositionCount { get; set; }
        public int pendingOrderCount { get; set; }
        public long lastTransactionID { get; set; }
    }

    public class CalculatedAccountState
    {
        public decimal unRealizedPL { get; set; }
        public decimal marginUsed { get; set; }
        public decimal marginAvailable { get; set; }
    }
}
