/*
 * Tests the trading jobs of Operations against the server held by the shared fixture, checking the
 * results each call returns and what the broker holds afterwards. Each test makes its own account
 * with fx.NewAccountAsync, builds OrderDetail objects with Order, sends them through Run or Open,
 * and reads the broker back with BrokerTrades or BrokerPending. Those two readers clear the
 * account's local Orders list before syncing, so what they return is only what the sync put there.
 * The sync test instead seeds that list by hand to see how the sync merges with it. The last tests
 * cover the helper rules on order types, error handling, and batch runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelsaTec.Oracle.Framework.Factories;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Interop.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;
using Xunit;
using static PelsaTec.Oracle.Enum.OrderEnums;
using Activity = PelsaTec.Oracle.Enum.OrderActionEnums.Activity;

namespace PelsaTec.Tests
{
    // The trading jobs of Operations against the stand-in broker; what the broker then holds is read back
    // through the program's own syncs (open trades, pending orders) or the stand-in.
    [Collection("stand-in")]
    public class OperationsTests
    {
        /// <summary>
        /// Shared by every class in the collection; it hands out fresh accounts and exposes Server
        /// for setting prices, balances and maintenance mode.
        /// </summary>
        readonly StandInFixture fx;
        public OperationsTests(StandInFixture fx) { this.fx = fx; }

        /// <summary>
        /// Single throws unless exactly one entry of MyCurrencies.CurrencyList belongs to this
        /// account object under that display name, so a missing or doubled pair fails the test at
        /// once.
        /// </summary>
        static CurrencyPairInfo Pair(BrokerAccount a, string name) => MyCurrencies.CurrencyList.Single(c => c.BrokerAccount == a && c.displayName == name);

        // An order as the program builds it: the account's instrument, signed units, the action and its group.
        static OrderDetail Order(BrokerAccount a, string pair, OrderType type, decimal units, Activity activity, OrderTypeGroup group, decimal percent = 0) => new OrderDetail
        {
            BrokerAccountId = a.Id, Instrument = Pair(a, pair).instrument, OrderType = type, VolumeSize = units,
            OrderAction = new OrderAction { Activity = activity, OrderTypeGroup = group, PercentReduction = percent }
        };

        /// <summary>
        /// Returns the list of result orders; tests wrap it in Assert.Single where exactly one
        /// response is expected.
        /// </summary>
        static Task<List<OrderDetail>> Run(OrderDetail order) => Operations.ExecuteOmniActionAsync(order);

        /// <summary>
        /// The sign of units picks the side: 1000 gives a Long and -700 gives a Short, and the
        /// signed amount is sent as it is.
        /// </summary>
        static async Task<OrderDetail> Open(BrokerAccount a, string pair, decimal units)
        {
            // Assert.Single fails if the call returns no result or more than one.
            var filled = Assert.Single(await Run(Order(a, pair, units > 0 ? OrderType.Long : OrderType.Short, units, Activity.Create, OrderTypeGroup.MarketOrder)));
            // ORDER_FILL shows the market order was filled at once rather than left pending or
            // rejected.
            Assert.Equal("ORDER_FILL", filled.ResponseCode);
            // The returned object carries the trade's Id, and later reduce and close actions are
            // sent on this same object.
            return filled;
        }

        static async Task<List<OrderDetail>> BrokerTrades(BrokerAccount a)
        {
            // Clearing first means no stale local entry can survive or be refreshed by the sync,
            // so the list reflects only the broker's open trades.
            a.Orders.Clear();
            await Operations.ExecuteGetAccountTrades(a);
            return a.Orders.ToList();
        }

        static async Task<List<OrderDetail>> BrokerPending(BrokerAccount a)
        {
            // Cleared for the same reason as in BrokerTrades, so the result holds only the
            // broker's pending orders.
            a.Orders.Clear();
            await Operations.UpdateAccountPendingOrders(a);
            return a.Orders.ToList();
        }

        [Fact]
        public async Task MarketOrderOpensATradeWithTakeProfitStopLossAndTrailingStop()
        {
            var a = await fx.NewAccountAsync();
            var pair = Pair(a, "EUR/USD");
            // Prices are read before sending because the checks below expect a buy to fill at this
            // ask and the levels to sit 0.01 from these quotes.
            decimal bid = pair.price.bids[0].price, ask = pair.price.asks[0].price;
            var order = Order(a, "EUR/USD", OrderType.Long, 1000, Activity.Create, OrderTypeGroup.MarketOrder);
            // TP is 0.01 above the ask, SL 0.01 below the bid, and the trailing stop has a 0.005
            // distance; each leg carries the Create action so it is sent with the order.
            order.TakeProfitDetails = new TakeProfitDetails(pair.instrument) { price = ask + 0.01m, timeInForce = "GTC", action = UpdateStatus.Create };
            order.StopLossDetails = new StopLossDetails(pair.instrument) { price = bid - 0.01m, timeInForce = "GTC", action = UpdateStatus.Create };
            order.TrailingStopLossDetails = new TrailingStopLossDetails(pair.instrument) { distance = 0.005m, timeInForce = "GTC", action = UpdateStatus.Create };

            var filled = Assert.Single(await Run(order));
            // A long fills at the ask, so EntryPrice must equal the ask read earlier.
            Assert.Equal(("ORDER_FILL", OrderStatus.Executed, 1000m, ask), (filled.ResponseCode, filled.Status, filled.VolumeSize, filled.EntryPrice));
            var trade = Assert.Single(await BrokerTrades(a));
            Assert.Equal((filled.Id, OrderType.Long, 1000m), (trade.Id, trade.OrderType, trade.VolumeSize));
            // The levels are checked on the trade read back from the broker, not on the returned
            // fill.
            Assert.Equal((ask + 0.01m, bid - 0.01m, 0.005m), (trade.TakeProfitDetails.price, trade.StopLossDetails.price, trade.TrailingStopLossDetails.distance));
        }

        [Fact]
        public async Task LimitAndStopOrdersWaitAtTheBroker()
        {
            var a = await fx.NewAccountAsync();
            var limit = Order(a, "EUR/USD", OrderType.LimitBuy, 500, Activity.Create, OrderTypeGroup.PendingOrder);
            limit.EntryPrice = 1.07m;
            limit.TakeProfitDetails = new TakeProfitDetails(limit.Instrument) { price = 1.09m, timeInForce = "GTC", action = UpdateStatus.Create };
            var stop = Order(a, "EUR/USD", OrderType.StopSell, -300, Activity.Create, OrderTypeGroup.PendingOrder);
            stop.EntryPrice = 1.06m;

            // The response code tells the two kinds apart: LIMIT_ORDER for the limit buy and
            // STOP_ORDER for the stop sell.
            Assert.Equal("LIMIT_ORDER", Assert.Single(await Run(limit)).ResponseCode);
            Assert.Equal("STOP_ORDER", Assert.Single(await Run(stop)).ResponseCode);
            var pending = await BrokerPending(a);
            // Looking up by limit.Id relies on the call having written the broker's id back onto
            // the sent object.
            var l = Assert.Single(pending, o => o.Id == limit.Id);
            Assert.Equal((OrderType.LimitBuy, 1.07m, 500m, 1.09m), (l.OrderType, l.EntryPrice, l.VolumeSize, l.TakeProfitDetails.price));
            var s = Assert.Single(pending, o => o.Id == stop.Id);
            Assert.Equal((OrderType.StopSell, 1.06m, -300m), (s.OrderType, s.EntryPrice, s.VolumeSize));
            // Neither order has filled, so the account has no open trade.
            Assert.Empty(await BrokerTrades(a));
        }

        [Fact]
        public async Task TradeTakeProfitStopLossAndTrailingStopAreCreatedReplacedAndCancelled()
        {
            var a = await fx.NewAccountAsync();
            var trade = await Open(a, "EUR/USD", 1000);
            // The copy the trade window sends (details without an instrument, as FormMain UpdateTrade builds them).
            var change = new OrderDetail
            {
                Id = trade.Id, BrokerAccountId = a.Id, Instrument = trade.Instrument, OrderType = OrderType.Long, VolumeSize = 1000,
                OrderAction = new OrderAction { Activity = Activity.Modify, OrderTypeGroup = OrderTypeGroup.Trade },
                TakeProfitDetails = new TakeProfitDetails { price = 1.2m, timeInForce = "GTC", action = UpdateStatus.Modified },
                StopLossDetails = new StopLossDetails { price = 1.0m, timeInForce = "GTC", action = UpdateStatus.Modified },
                TrailingStopLossDetails = new TrailingStopLossDetails { distance = 0.005m, timeInForce = "GTC", action = UpdateStatus.Create }
            };
            // Sent with group Trade and Activity.Modify, so the legs are attached to the existing
            // trade and every result must carry no error code and Executed status.
            Assert.All(await Run(change), r => Assert.Equal(("", OrderStatus.Executed), (r.ErrorResponseCode, r.Status)));
            var t = Assert.Single(await BrokerTrades(a));
            Assert.Equal((1.2m, 1.0m, 0.005m), (t.TakeProfitDetails.price, t.StopLossDetails.price, t.TrailingStopLossDetails.distance));

            // Replaced moves the take profit to 1.3, and Cancel on the trailing leg needs no price
            // or distance.
            change.TakeProfitDetails = new TakeProfitDetails { price = 1.3m, timeInForce = "GTC", action = UpdateStatus.Replaced };
            change.StopLossDetails = null; // the window's way of leaving a leg unchanged
            change.TrailingStopLossDetails = new TrailingStopLossDetails { action = UpdateStatus.Cancel };
            Assert.NotEmpty(await Run(change));
            t = Assert.Single(await BrokerTrades(a));
            // SL still at 1.0 shows the null leg was left alone, and a trailing distance of 0
            // shows the cancel reached the broker.
            Assert.Equal((1.3m, 1.0m, 0m), (t.TakeProfitDetails.price, t.StopLossDetails.price, t.TrailingStopLossDetails.distance));

            // CanCelOrder on both legs removes them, which reads back as prices of 0.
            change.TakeProfitDetails = new TakeProfitDetails { action = UpdateStatus.CanCelOrder };
            change.StopLossDetails = new StopLossDetails { action = UpdateStatus.CanCelOrder };
            Assert.NotEmpty(await Run(change));
            t = Assert.Single(await BrokerTrades(a));
            Assert.Equal((0m, 0m), (t.TakeProfitDetails.price, t.StopLossDetails.price));
        }

        [Fact]
        public async Task TradeIsReducedThenClosed()
        {
            var a = await fx.NewAccountAsync();
            var trade = await Open(a, "GBP/USD", 1000);
            // VolumeReduction is in units: 1000 less 400 leaves 600.
            trade.OrderAction = new OrderAction { Activity = Activity.Reduce, OrderTypeGroup = OrderTypeGroup.Trade, VolumeReduction = 400 };
            var reduced = Assert.Single(await Run(trade));
            // The returned result already carries the remaining 600 units, matching what the
            // broker then lists.
            Assert.Equal(("ORDER_FILL", 600m), (reduced.ResponseCode, reduced.VolumeSize));
            Assert.Equal(600m, Assert.Single(await BrokerTrades(a)).VolumeSize);

            // PercentReduction 100 closes the whole trade, and the result's VolumeSize of 0 shows
            // nothing is left.
            trade.OrderAction = new OrderAction { Activity = Activity.Close, OrderTypeGroup = OrderTypeGroup.Trade, PercentReduction = 100 };
            Assert.Equal(0m, Assert.Single(await Run(trade)).VolumeSize);
            Assert.Empty(await BrokerTrades(a));
            // The check takes 100000 as the opening balance; buying at the ask and closing at the
            // bid leaves the account below it.
            Assert.True(fx.Server.GetBalance(a.Broker.Credentials.AccountId) < 100000m); // the spread was paid

            // A short moves toward zero too: -1000 less 400 units is -600, and closing the rest leaves 0.
            var shortTrade = await Open(a, "GBP/USD", -1000);
            shortTrade.OrderAction = new OrderAction { Activity = Activity.Reduce, OrderTypeGroup = OrderTypeGroup.Trade, VolumeReduction = 400 };
            // The reduction is taken toward zero rather than added to the signed size, so the
            // short ends at -600.
            Assert.Equal(-600m, Assert.Single(await Run(shortTrade)).VolumeSize);
            shortTrade.OrderAction = new OrderAction { Activity = Activity.Close, OrderTypeGroup = OrderTypeGroup.Trade, PercentReduction = 100 };
            Assert.Equal(0m, Assert.Single(await Run(shortTrade)).VolumeSize);
        }

        [Fact]
        public async Task LongAndShortPositionsAreClosed()
        {
            var a = await fx.NewAccountAsync();
            // Two EUR/USD longs of 1000 and 500 and one USD/JPY short of 700 make two positions of
            // three trades.
            await Open(a, "EUR/USD", 1000);
            await Open(a, "EUR/USD", 500);
            await Open(a, "USD/JPY", -700);
            Assert.Equal(3, (await BrokerTrades(a)).Count); // the account now lists the three trades

            // Units 0 with group Position and 100 percent closes every trade on that side of the
            // pair.
            var longs = Assert.Single(await Run(Order(a, "EUR/USD", OrderType.Long, 0, Activity.Close, OrderTypeGroup.Position, 100)));
            // The closing fill is opposite in sign to the position: the longs total 1500, so
            // -1500.
            Assert.Equal(("ORDER_FILL", -1500m), (longs.ResponseCode, longs.VolumeSize));
            // The closed trades are also gone from the account's local list without a new sync.
            Assert.DoesNotContain(a.Orders, o => o.Instrument.displayName == "EUR/USD");
            var shorts = Assert.Single(await Run(Order(a, "USD/JPY", OrderType.Short, 0, Activity.Close, OrderTypeGroup.Position, 100)));
            // Closing the short buys back, so the fill is +700.
            Assert.Equal(("ORDER_FILL", 700m), (shorts.ResponseCode, shorts.VolumeSize));
            Assert.Empty(await BrokerTrades(a));
        }

        [Fact]
        public async Task PendingOrderIsReplacedThenCancelled()
        {
            var a = await fx.NewAccountAsync();
            var order = Order(a, "EUR/USD", OrderType.LimitBuy, 1000, Activity.Create, OrderTypeGroup.PendingOrder);
            order.EntryPrice = 1.07m;
            await Run(order);
            // The id is kept because a modify does not edit the order in place.
            long first = order.Id;

            // Modify on a pending order moves the entry to 1.06 and adds a take profit at 1.1.
            order.OrderAction = new OrderAction { Activity = Activity.Modify, OrderTypeGroup = OrderTypeGroup.PendingOrder };
            order.EntryPrice = 1.06m;
            order.TakeProfitDetails = new TakeProfitDetails { price = 1.1m, timeInForce = "GTC", action = UpdateStatus.Create };
            var replaced = Assert.Single(await Run(order));
            // The broker replaces the order, so the result has a new id, and the lone pending
            // order listed is that replacement.
            Assert.NotEqual(first, replaced.Id);
            var p = Assert.Single(await BrokerPending(a));
            Assert.Equal((replaced.Id, 1.06m, 1000m, 1.1m), (p.Id, p.EntryPrice, p.VolumeSize, p.TakeProfitDetails.price));

            // Close at 100 percent on a pending order cancels it, answered with ORDER_CANCEL.
            order.OrderAction = new OrderAction { Activity = Activity.Close, OrderTypeGroup = OrderTypeGroup.PendingOrder, PercentReduction = 100 };
            Assert.Equal("ORDER_CANCEL", Assert.Single(await Run(order)).ResponseCode);
            Assert.Empty(await BrokerPending(a));

            // Reduced by units, a sell order keeps its side: -1000 less 400 units leaves -600.
            var sell = Order(a, "EUR/USD", OrderType.LimitSell, -1000, Activity.Create, OrderTypeGroup.PendingOrder);
            sell.EntryPrice = 1.1m;
            await Run(sell);
            // Reduce on a pending order takes 400 units from the -1000 sell.
            sell.OrderAction = new OrderAction { Activity = Activity.Reduce, OrderTypeGroup = OrderTypeGroup.PendingOrder, VolumeReduction = 400 };
            await Run(sell);
            // Unlike Modify, the reduce keeps the order's id; a.Orders[0] is the only entry
            // because BrokerPending cleared the list before syncing.
            Assert.Equal((sell.Id, -600m), (Assert.Single(await BrokerPending(a)).Id, a.Orders[0].VolumeSize));
        }

        [Fact]
        public async Task StagedSignalIsRemovedLocally()
        {
            // No account or id is set: a staged signal is handled without the broker. The nested
            // initializer sets displayName on the Instrument the OrderDetail already holds.
            var signal = new OrderDetail { OrderTypeGroup = OrderTypeGroup.StagedSignal, Instrument = { displayName = "EUR/USD" }, OrderAction = new OrderAction { Activity = Activity.Close } };
            var removed = Assert.Single(await Run(signal));
            // The result is marked Cancelled with the message as its response code.
            Assert.Equal((OrderStatus.Cancelled, "Cancellation Successful"), (removed.Status, removed.ResponseCode));
        }

        [Fact]
        public async Task AccountsOfATokenAreListed()
        {
            // Two accounts share one token; one gets an open trade and the other a 2500 balance,
            // so the listing can tell them apart.
            var busy = await fx.NewAccountAsync("team-token");
            await Open(busy, "EUR/USD", 1000);
            var idle = await fx.NewAccountAsync("team-token", 2500m);
            Assert.True(await Operations.TryGetAccountsAsync(busy.Broker.Credentials));

            // The login has only the token and environment and no account id, so GetAccounts must
            // find every account under the token.
            var login = new BrokerAccount { Broker = new Broker { Id = "standin", ProviderType = ProviderType.OANDA, Credentials = new Credentials { AccountToken = "team-token", Environment = EEnvironment.Paper } } };
            var found = await Operations.GetAccounts(login);
            // Both accounts come back; ids are sorted before comparing, so the listing's own order
            // does not matter.
            Assert.Equal(new[] { busy.Id, idle.Id }, found.Select(x => x.Id).OrderBy(x => x));
            var b = found.Single(x => x.Id == busy.Id);
            // The test expects the account with an open trade to come back enabled and favourite
            // with leverage 50 and a USD base, and the idle one disabled with its own balance and
            // the token copied in.
            Assert.Equal((true, true, 50, "USD", busy.Broker.Credentials.AccountId), (b.Enabled, b.Favorite, b.Leverage, b.BaseCurrency, b.Broker.Credentials.AccountId));
            var i = found.Single(x => x.Id == idle.Id);
            Assert.Equal((false, 2500m, "team-token"), (i.Enabled, i.Summary.balance, i.Broker.Credentials.AccountToken));
        }

        [Fact]
        public async Task SummaryComesOverRestAndOverTheMetaTraderPipe()
        {
            var a = await fx.NewAccountAsync(balance: 4321m);
            await Open(a, "EUR/USD", 1000);
            var rest = await Operations.GetAccountSummary(a);
            // With one open trade the summary counts one trade and one position, and the balance
            // matches what the server holds.
            Assert.Equal((fx.Server.GetBalance(a.Broker.Credentials.AccountId), "USD", 1, 1), (rest.balance, rest.currency, rest.openTradeCount, rest.openPositionCount));
            // A successful read leaves the credentials' Success flag set.
            Assert.True(a.Broker.Credentials.Success);

            // The Metatrader4 environment sends the summary over the MetaTrader pipe instead of
            // REST; the bridge account answers with fixed values.
            var meta = StandInFixture.Account(StandInFixture.Token, StandInFixture.BridgeAccount, EEnvironment.Metatrader4);
            var piped = await Operations.GetAccountSummary(meta);
            Assert.NotNull(piped);
            Assert.Equal((meta.Id, "Bridge", 12345.67m, "USD", 0), (piped.id, piped.alias, piped.balance, piped.currency, piped.openTradeCount));
        }

        [Fact]
        public async Task ChangesSinceATransactionShowTheNewTrade()
        {
            var a = await fx.NewAccountAsync();
            // The last transaction id is taken before opening, so the changes read later hold only
            // the new trade.
            long since = (await Operations.GetAccountSummary(a)).lastTransactionID;
            var trade = await Open(a, "EUR/USD", 1000);
            var changes = await Operations.GetAccountChanges(a, since);
            Assert.Equal(trade.Id, Assert.Single(changes.changes.tradesOpened).id);
            // The fill's transaction id equals the trade id, which is why the change feed can be
            // matched on trade.Id.
            Assert.Contains(changes.changes.transactions, t => t.id == trade.Id && t.type == "ORDER_FILL");
            Assert.Equal(trade.Id, Assert.Single(changes.state.trades).id);
            // The feed's last transaction id is at least that of the fill.
            Assert.True(changes.lastTransactionID >= trade.Id);
        }

        [Fact]
        public async Task SyncRefreshesKnownOrdersAddsNewOnesAndDropsGoneOnes()
        {
            var a = await fx.NewAccountAsync();
            var trade = await Open(a, "EUR/USD", 1000);
            var limit = Order(a, "EUR/USD", OrderType.LimitBuy, 200, Activity.Create, OrderTypeGroup.PendingOrder);
            limit.EntryPrice = 1.07m;
            await Run(limit);
            // A known trade with a stale size of 1, plus two entries with ids 1 and 2 that the
            // broker does not hold.
            var known = new OrderDetail { Id = trade.Id, BrokerAccountId = a.Id, Instrument = trade.Instrument, OrderType = OrderType.Long, VolumeSize = 1 };
            var goneTrade = new OrderDetail { Id = 1, BrokerAccountId = a.Id, OrderType = OrderType.Long };
            var goneOrder = new OrderDetail { Id = 2, BrokerAccountId = a.Id, OrderType = OrderType.LimitSell, OrderTypeGroup = OrderTypeGroup.PendingOrder };
            // The list is seeded rather than cleared, to see how the sync merges with what the
            // program already holds.
            a.Orders.Clear();
            a.Orders.AddRange(new[] { known, goneTrade, goneOrder });

            // The program's order: open trades first, then pending orders.
            await Operations.ExecuteGetAccountTrades(a);
            await Operations.UpdateAccountPendingOrders(a);
            // Only two entries remain: the two unknown ids are dropped.
            Assert.Equal(2, a.Orders.Count);
            // The known object itself is kept and updated in place, so its size becomes the
            // broker's 1000.
            Assert.Same(known, a.Orders[0]);
            Assert.Equal(1000m, known.VolumeSize);
            // The pending order the program did not know is added after the trade, as a Pending
            // LimitBuy.
            Assert.Equal((limit.Id, OrderType.LimitBuy, OrderStatus.Pending, "EUR/USD"), (a.Orders[1].Id, a.Orders[1].OrderType, a.Orders[1].Status, a.Orders[1].Instrument.displayName));
        }

        [Fact]
        public async Task InstrumentsComeOverRestAndFromThePriceList()
        {
            var a = await fx.NewAccountAsync();
            var rest = await Operations.GetAccountInstruments(a, null);
            // The REST list comes back sorted by display name, ignoring case.
            Assert.Equal(rest.Select(p => p.displayName).OrderBy(n => n, StringComparer.OrdinalIgnoreCase), rest.Select(p => p.displayName));
            var eur = rest.Single(p => p.displayName == "EUR/USD");
            // Precision follows the pair: 5 for EUR/USD and 3 for USD/JPY.
            Assert.Equal(("EUR_USD", 5, 3), (eur.instrument.name, eur.precision, rest.Single(p => p.displayName == "USD/JPY").precision));
            // Instruments read over REST come without prices.
            Assert.Null(eur.price);

            // The price is set first so the price-list provider has a quote to return with the
            // instrument.
            fx.Server.SetPrice("EUR_GBP", 0.85000m, 0.85020m);
            var feed = StandInFixture.Account(StandInFixture.Token, StandInFixture.BridgeAccount, EEnvironment.Paper, ProviderType.IBKR_SELRERIA);
            var listed = (await Operations.GetAccountInstruments(feed, null)).Single(p => p.displayName == "EUR/GBP");
            // Listed from the price list, the instrument carries its quote as tradeable and a
            // display precision of 5.
            Assert.Equal((true, 0.85000m, 0.85020m, 5), (listed.price.tradeable, listed.price.bids[0].price, listed.price.asks[0].price, listed.instrument.displayPrecision));
        }

        [Fact]
        public async Task PricesAreRead()
        {
            var a = await fx.NewAccountAsync();
            fx.Server.SetPrice("AUD_USD", 0.66000m, 0.66012m);
            // Names are given in the broker's form; the result's displayName is that same name.
            var p = Assert.Single(await Operations.GetCurrencyPrices(a, new List<string> { "AUD_USD" }));
            Assert.Equal(("AUD_USD", true, 0.66000m, 0.66012m), (p.displayName, p.price.tradeable, p.price.bids[0].price, p.price.asks[0].price));
        }

        [Fact]
        public async Task PriceStreamPricesThePair()
        {
            var a = await fx.NewAccountAsync();
            var pair = Pair(a, "USD/CAD");
            // Nulling the price lets the wait below see the first streamed price.
            pair.price = null;
            await Operations.GetCurrencyStream(a, new[] { pair });
            // Polls up to 100 times 100 ms, that is about ten seconds.
            for (int i = 0; i < 100 && pair.price == null; i++) await Task.Delay(100);
            await Operations.GetCurrencyStream(a, new CurrencyPairInfo[0]); // stops the account's stream
            // The null-conditional reads make a timeout fail as a mismatch rather than a
            // NullReferenceException.
            Assert.Equal(("USD_CAD", true), (pair.price?.instrument, pair.price?.tradeable == true));
            Assert.NotNull(pair.LastPriceRefresh);
        }

        // ---------- the rules the jobs rest on ----------

        [Fact]
        public void OrderTypeAliasesReachTheSellAndPendingChecks()
        {
            // SellMarket and the other aliases must count as sells just as Short does.
            foreach (var sell in new[] { OrderType.Short, OrderType.SellMarket, OrderType.StopSell, OrderType.LimitSell })
                Assert.True(OperationHelpers.IsSellOrder(sell), sell.ToString());
            Assert.False(OperationHelpers.IsSellOrder(OrderType.Long));
            foreach (var pending in new[] { OrderType.LimitBuy, OrderType.BuyLimit, OrderType.LimitSell, OrderType.StopBuy, OrderType.StopSell })
                Assert.True(OperationHelpers.isPendingOrder(pending), pending.ToString());
            // Short is a sell but a market order, so it is not pending.
            Assert.False(OperationHelpers.isPendingOrder(OrderType.Short));
        }

        [Fact]
        public async Task BrokerErrorBodiesReachTheCaller()
        {
            var a = await fx.NewAccountAsync();
            var bad = StandInFixture.Account("wrong-token", a.Broker.Credentials.AccountId, EEnvironment.Paper);
            // A wrong token makes the call throw; the exception message carries the broker's error
            // body, which ErrorResponseFactory.Create parses.
            var ex = await Assert.ThrowsAnyAsync<Exception>(() => Operations.TryGetAccountsAsync(bad.Broker.Credentials));
            Assert.Equal("Insufficient authorization to perform request.", ErrorResponseFactory.Create(ex.Message).errorMessage);
            // Success is set to true first, so the false read afterwards proves the failed summary
            // reset it.
            bad.Broker.Credentials.Success = true;
            // A failed summary returns null instead of throwing.
            Assert.Null(await Operations.GetAccountSummary(bad));
            Assert.False(bad.Broker.Credentials.Success);

            var missing = Order(a, "EUR/USD", OrderType.Long, 1000, Activity.Reduce, OrderTypeGroup.Trade);
            missing.Id = 42;
            missing.OrderAction.VolumeReduction = 100;
            // A trade id the broker lacks is reported in the result's ErrorResponseCode rather
            // than thrown.
            Assert.Equal("NO_SUCH_TRADE", Assert.Single(await Run(missing)).ErrorResponseCode);

            fx.Server.SetMaintenance(true);
            // The finally turns maintenance off again so later tests on the shared server are not
            // affected.
            try { Assert.Null(await Operations.GetAccountSummary(a)); }
            finally { fx.Server.SetMaintenance(false); }
            // During maintenance the account is marked halted and its status holds the broker's
            // message.
            Assert.Equal((true, "System under maintenance, please try again later."), (a.Halted, a.Status));
        }

        [Fact]
        public async Task BatchKeepsOneCloseForEachPositionAndRunsTheRest()
        {
            var a = await fx.NewAccountAsync();
            await Open(a, "EUR/USD", 1000);
            var other = await Open(a, "GBP/USD", 500);
            // Each call builds an identical close of the EUR/USD longs, told apart only by its
            // ExecutedDateTime minute.
            OrderDetail CloseLongs(int minute)
            {
                var o = Order(a, "EUR/USD", OrderType.Long, 0, Activity.Close, OrderTypeGroup.Position, 100);
                o.ExecutedDateTime = DateTime.Today.AddMinutes(minute);
                return o;
            }
            var first = CloseLongs(1);
            other.OrderAction = new OrderAction { Activity = Activity.Close, OrderTypeGroup = OrderTypeGroup.Trade, PercentReduction = 100 };

            // Two closes of the same position are sent together with a close of the GBP/USD trade.
            var results = await Operations.ExecuteOmniActionsAsync(new List<OrderDetail> { CloseLongs(2), other, first });
            // Of the two EUR/USD closes, the one stamped minute 1, last in the list, comes back
            // first; the other is not run, so there are two results.
            Assert.Same(first, results[0]);
            Assert.Equal(2, results.Count);
            // The fill's size is written onto the kept close object: -1000 for the 1000-unit long.
            Assert.Equal(-1000m, first.VolumeSize);
            // The batch leaves MyBrokers.SuspendUpdates false once it is done.
            Assert.False(MyBrokers.SuspendUpdates);
            Assert.Empty(await BrokerTrades(a));
        }
    }
}
