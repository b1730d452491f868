namespace PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials
{
    /// <summary>
    /// PRODUCTION is the older name of Live.
    /// </summary>
    public enum EEnvironment { Paper, Live, Metatrader4, PRODUCTION = Live }

    public class Rest20Credentials
    {
        public enum EServer { REST, STREAM, LiquidityWebSocketServer, InstrumentListService }
    }

    public class Credentials
    {
        public bool Success { get; set; }
        public string AccountToken { get; set; }
        public string AccountId { get; set; }
        public string WriteToken { get; set; }
        public EEnvironment Environment { get; set; }

        /// <summary>
        /// The address comes from the environment variable PELSATEC_SERVER_&lt;SERVER&gt;
        /// (e.g. PELSATEC_SERVER_REST = "http://127.0.0.1:5123/v3/"). Without it the REST and
        /// stream bases are on the reserved .invalid domain, so nothing is called until a server
        /// is set, and the other servers have no default.
        /// </summary>
        public string GetServer(Rest20Credentials.EServer server)
        {
            var setting = System.Environment.GetEnvironmentVariable("PELSATEC_SERVER_" + server.ToString().ToUpperInvariant());
            if (!string.IsNullOrEmpty(setting))
                return setting;
            string side = Environment == EEnvironment.Live ? "live" : "practice";
            switch (server)
            {
                case Rest20Credentials.EServer.REST:
                    return "https://" + side + ".broker.invalid/v3/";
                case Rest20Credentials.EServer.STREAM:
                    return "https://stream-" + side + ".broker.invalid/v3/";
                default:
                    return null;
            }
        }
    }
}
