namespace PelsaTec.Oracle.Enum
{
    /// <summary>
    /// The order enums carry names from several versions of the code; names that mean the same
    /// thing are aliases of one value, so every caller's name reaches the code that handles it.
    /// </summary>
    public class OrderEnums
    {
        public enum OrderType
        {
            // Market buy / sell (Market and JideMarketReverse are the two opposing market sides
            // of the FIFO check).
            Long = 0, Buy = Long, BuyMarket = Long, BUY_MARKET = Long, Buy_Market = Long, MarketOrderBuy = Long, Market = Long,
            Short = 1, sell = Short, Sell = Short, SellMarket = Short, SELL_MARKET = Short, Sell_Market = Short, MarketOrderSell = Short, JideMarketReverse = Short,
            LimitBuy = 2, buylimit = LimitBuy, BuyLimit = LimitBuy, BUY_LIMIT = LimitBuy, Buy_Limit = LimitBuy, LimitOrderBuy = LimitBuy,
            LimitSell = 3, selllimit = LimitSell, SellLimit = LimitSell, SELL_LIMIT = LimitSell, Sell_Limit = LimitSell, LimitOrderSell = LimitSell,
            StopBuy = 4, buystop = StopBuy, BuyStop = StopBuy, BUY_STOP = StopBuy, Buy_Stop = StopBuy, EntryOrderBuy = StopBuy,
            StopSell = 5, sellstop = StopSell, SellStop = StopSell, SELL_STOP = StopSell, Sell_Stop = StopSell, EntryOrderSell = StopSell,
            TakeProfit = 6, TAKE_PROFIT = TakeProfit, takeProfit = TakeProfit,
            StopLoss = 7, STOP_LOSS = StopLoss,
            TRAILING_STOP_LOSS = 8, trailingStop = TRAILING_STOP_LOSS,
            // Broker order kinds without a side (gameplan order types).
            MARKET = 9, market = MARKET,
            LIMIT = 10, limit = LIMIT,
            STOP = 11, stop = STOP,
            MARKET_IF_TOUCHED = 12, marketIfTouched = MARKET_IF_TOUCHED,
            ORDER_BOOK = 13,
            // Gameplan execution events.
            marketClose = 14,
            marketClosePosition = 15,
            marketModify = 16,
            marketModifyTPSL = 17,
            Unknown = 18
        }

        public enum OrderStatus
        {
            Pending,
            Open,
            Executed,
            Cancelled, cancelled = Cancelled,
            Ready,
            filled,
            triggered
        }

        public enum OrderTypeGroup
        {
            // 0: the syncs leave the group unset, so their trades count as trades.
            Trade = 0, Trades = Trade, OpenTrades = Trade, Stops = Trade, MARKET = Trade, MarketOrder = Trade,
            PendingOrder = 1, Orders = PendingOrder, PENDING = PendingOrder, pending = PendingOrder, ENTRY = PendingOrder,
            Position = 2, All = Position,
            StagedSignal = 3, Staged = StagedSignal, Signal = StagedSignal, group5 = StagedSignal,
            StagedSignalOrphaned = 4, XDIntent = StagedSignalOrphaned, Conditional = StagedSignalOrphaned,
            Intent = 5, Primary = Intent,
            Execution = 6, Secondary = Execution
        }
    }
}
