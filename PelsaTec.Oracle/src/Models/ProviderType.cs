namespace PelsaTec.Oracle.Models
{
    /// <summary>
    /// Two kinds of provider under the names of several versions: a broker with the v20 REST API,
    /// and a signal/price-list provider. (Every caller imports PelsaTec.Oracle.Models, none only
    /// PelsaTec.Oracle.Enum, so the enum lives here.)
    /// </summary>
    public enum ProviderType
    {
        OANDA = 0, OandaV20 = OANDA, Oanda = OANDA, oanda = OANDA, Forex = OANDA, Broker = OANDA, MT4 = OANDA, MetaTrader = OANDA,
        IBKR_SELRERIA = 1, IBKR = IBKR_SELRERIA, Signal = IBKR_SELRERIA, Broadcast = IBKR_SELRERIA, FXGP = IBKR_SELRERIA,
        TradingView = IBKR_SELRERIA, Csv = IBKR_SELRERIA, simulator = IBKR_SELRERIA
    }
}
