using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using go.ui.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelsaTec.Interop.Strings;
using PelsaTec.Languages;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Interop.MarketHours;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;
using Xunit;
using static PelsaTec.Oracle.Enum.OrderEnums;
using Activity = PelsaTec.Oracle.Enum.OrderActionEnums.Activity;

namespace PelsaTec.Tests
{
    // The trading jobs of the main window, run through the window's own handlers against the stand-in
    // broker; each test checks what the broker then holds. Message boxes are answered through DarkMessageBox.AutoAnswer,
    // which also records their texts.
    [Collection("stand-in")]
    public class TradingWindowTests
    {
        readonly StandInFixture fx;
        public TradingWindowTests(StandInFixture fx) { this.fx = fx; }

        static int count;
        readonly List<string> prompts = new List<string>();

        static BetterListView List(FormMain f, string name) => Ui.Field<BetterListView>(f, name);
        static T Get<T>(FormMain f, string name) => Ui.Run(() => Ui.Field<T>(f, name));
        static JArray BrokersFile() => JArray.Parse(File.ReadAllText(Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename)));
        static JObject SettingsFile() => JObject.Parse(File.ReadAllText(Path.Combine(AppStrings.roamingPathFXGP, AppStrings.settingsFilename)));

        void Answer(DialogResult answer) => DarkMessageBox.AutoAnswer = text => { lock (prompts) prompts.Add(text); return answer; };

        // Fresh accounts at the stand-in, written to the brokers file (enabled favourites), and the main window started on
        // them with default settings; returns once it has loaded and the accounts list shows their balances.
        (FormMain form, BrokerAccount[] accounts) Open(params decimal[] balances)
        {
            if (balances.Length == 0) balances = new[] { 50000m };
            var ids = balances.Select(b => "101-001-" + (500 + ++count).ToString("0000000") + "-001").ToArray();
            for (int i = 0; i < ids.Length; i++) fx.Server.AddAccount("trade-token", ids[i], balances[i]);
            Directory.CreateDirectory(AppStrings.roamingPathFXGP);
            File.Delete(Path.Combine(AppStrings.roamingPathFXGP, AppStrings.settingsFilename));
            File.WriteAllText(Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename), JsonConvert.SerializeObject(ids.Select(id => new
            {
                Id = "standin_" + id, Alias = "Acct " + id.Substring(11, 4), BaseCurrency = "USD", Enabled = true, Favorite = true,
                Broker = new { Id = "standin", Name = "Stand-in", Provider = "OANDA", ProviderType = "OANDA",
                    Credentials = new { AccountToken = "trade-token", AccountId = id, Environment = "Paper" } }
            })));
            Answer(DialogResult.Yes);
            FormMain form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            var list = List(form, "listview_accounts");
            try { Ui.WaitFor(() => !FormMain.isLoading && balances.All(b => list.Items.Cast<BetterListViewItem>().Any(i => Ui.Texts(i).Contains(b.ToString("$#,##0.00"))))); }
            catch { Close(form); throw; } // a window left open at exit crashes the process's shutdown
            return (form, ids.Select(id => MyBrokers.CurrentBrokers.Single(b => b.Broker.Credentials.AccountId == id)).ToArray());
        }

        // Waits first until the window has finished its last order action: that ends by saving the brokers file, which
        // would overwrite the one the next test writes.
        static void Close(FormMain form)
        {
            Ui.WaitFor(() => !form.UseWaitCursor);
            DarkMessageBox.AutoAnswer = null;
            Ui.Run(() => form.Dispose());
            // The window listens to the log for its lifetime, which in the program is the process's.
            Ui.ForgetMainWindow();
        }

        static CurrencyPairInfo Pair(BrokerAccount a, string name) => MyCurrencies.CurrencyList.Single(c => c.BrokerAccount == a && c.displayName == name);

        // An order sent straight to the broker, as another terminal would, with a take profit and stop loss where given.
        static async Task<long> Send(BrokerAccount a, string pair, OrderType type, decimal units, decimal entry = 0, decimal tp = 0, decimal sl = 0)
        {
            var instrument = Pair(a, pair).instrument;
            var order = new OrderDetail
            {
                BrokerAccountId = a.Id, Instrument = instrument, OrderType = type, VolumeSize = units, EntryPrice = entry,
                OrderAction = new OrderAction { Activity = Activity.Create, OrderTypeGroup = entry == 0 ? OrderTypeGroup.MarketOrder : OrderTypeGroup.PendingOrder }
            };
            if (tp != 0) order.TakeProfitDetails = new TakeProfitDetails(instrument) { price = tp, timeInForce = "GTC", action = UpdateStatus.Create };
            if (sl != 0) order.StopLossDetails = new StopLossDetails(instrument) { price = sl, timeInForce = "GTC", action = UpdateStatus.Create };
            var result = Assert.Single(await Operations.ExecuteOmniActionAsync(order));
            Assert.Equal("", result.ErrorResponseCode);
            return result.Id;
        }

        // What the broker holds (trades and pending orders), read through a second account object.
        static async Task<List<OrderDetail>> Broker(BrokerAccount a)
        {
            var b = StandInFixture.Account(a.Broker.Credentials.AccountToken, a.Broker.Credentials.AccountId, EEnvironment.Paper);
            await Operations.ExecuteGetAccountTrades(b);
            await Operations.UpdateAccountPendingOrders(b);
            return b.Orders.Where(o => o.OrderType < OrderType.TakeProfit).OrderBy(o => o.Id).ToList();
        }

        static async Task<List<OrderDetail>> Until(BrokerAccount a, Func<List<OrderDetail>, bool> done)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(20);
            while (true)
            {
                var orders = await Broker(a);
                if (done(orders)) return orders;
                if (DateTime.UtcNow > end) throw new TimeoutException("The broker holds: " + string.Join("; ", orders.Select(o => $"{o.Id} {o.OrderType} {o.Instrument.displayName} {o.VolumeSize}")));
                await Task.Delay(100);
            }
        }

        static Dictionary<long, string[]> TradeRows(FormMain f) => Ui.Run(() =>
            List(f, "listview_trades").Items.Cast<BetterListViewItem>().ToDictionary(i => ((OrderDetail)i.Tag).Id, Ui.Texts));

        // Waits until the trade list (kept by the window's background refresh) shows exactly these orders.
        static void WaitRows(FormMain f, params long[] ids) =>
            Ui.WaitFor(() => List(f, "listview_trades").Items.Cast<BetterListViewItem>().Select(i => ((OrderDetail)i.Tag).Id).OrderBy(x => x).SequenceEqual(ids.OrderBy(x => x)));

        // Waits until the window has finished its order action (it shows the wait cursor meanwhile) and lists the trade
        // at this size in lots, so the next action starts from what the broker holds.
        static void Shows(FormMain f, long id, string lots) => Ui.WaitFor(() => !f.UseWaitCursor && TradeRows(f).TryGetValue(id, out var row) && row[2] == lots);

        // Selects trade-list rows as a click does.
        static void Select(FormMain f, params long[] ids) => Ui.Run(() =>
        {
            var list = List(f, "listview_trades");
            list.SelectedItems.Clear();
            foreach (BetterListViewItem item in list.Items) item.Selected = ids.Contains(((OrderDetail)item.Tag).Id);
            Ui.Call(f, "listview_trades_SelectedIndexChanged_1", list, EventArgs.Empty);
        });

        static void Click(FormMain f, string handler, object sender = null) => Ui.Call(f, handler, sender, EventArgs.Empty);

        static ToolStripMenuItem Item(ToolStripItemCollection items, string text) => items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);

        // A handler that opens a modal dialog runs on the UI thread while the test drives the dialog through it.
        static async Task Modal<T>(Action open, Action<T> drive) where T : Form
        {
            var running = Task.Run(() => Ui.Run(open));
            T dialog = null;
            Ui.WaitFor(() => running.IsFaulted || (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible)) != null);
            if (running.IsFaulted) await running;
            Ui.Run(() => drive(dialog));
            await running;
        }

        static void Press(Control button) => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });

        // Chooses an amount in DialogReduce (a percent label such as "50%", or a number of units) and presses Reduce.
        static Action<DialogReduce> Reduce(string percent = null, decimal units = 0) => d =>
        {
            var controls = d.Controls.Cast<Control>().ToList();
            if (percent != null) controls.OfType<RadioButton>().Single(r => r.Text == percent).Checked = true;
            else controls.OfType<NumericUpDown>().Single().Value = units;
            Press(controls.OfType<Button>().Single(b => b.Text == MyLanguage.CurrentLanguage.GeneralMarketLabels.Reduce));
        };

        // The terminal's volume, shown in units.
        static void Units(FormMain f, decimal units) => Ui.Run(() =>
        {
            Ui.Call(f, "menu_volume_DisplayUnits_Click", null, EventArgs.Empty);
            Ui.Field<NumericUpDown>(f, "numeric_orders_Volume").Value = units;
            Ui.Call(f, "numeric_orders_Volume_Leave", null, EventArgs.Empty);
        });

        [Fact]
        public async Task AccountsPanelShowsTheBrokersFiguresAndSelectsFavoursSynchronizesAndHidesAccounts()
        {
            var (form, accounts) = Open(50000m, 20000m);
            var (a, b) = (accounts[0], accounts[1]);
            try
            {
                var list = List(form, "listview_accounts");
                Func<BrokerAccount, string[]> row = x => Ui.Run(() => Ui.Texts(list.Items.Cast<BetterListViewItem>().Single(i => i.Tag == x)));
                Func<BrokerAccount, BetterListViewItem> item = x => list.Items.Cast<BetterListViewItem>().Single(i => i.Tag == x);

                // Balance, free margin, P/L and the trade and pending counts follow the broker.
                long trade = await Send(a, "EUR/USD", OrderType.Long, 10000);
                await Send(a, "EUR/USD", OrderType.LimitBuy, 1000, 1.05m);
                Ui.WaitFor(() => Ui.Texts(item(a)).Skip(5).SequenceEqual(new[] { "1", "1" }));
                var figures = row(a);
                Assert.Equal(("Acct " + a.Broker.Credentials.AccountId.Substring(11, 4), "Stand-in", "$50,000.00"), (figures[0], figures[1], figures[2]));
                Assert.Equal(a.Summary.marginAvailable.ToString("$#,##0.00"), figures[3]);
                Assert.True(a.Summary.marginAvailable < 50000m && a.Summary.unRealizedPL < 0);
                Assert.StartsWith("-$", figures[4]);

                // The top selector makes B the terminal's account.
                var selector = Get<ToolStripDropDownItem>(form, "toolstrip_OrderMain_AccountList");
                Click(form, "BrokerAccountMenuSelect2", Ui.Run(() => selector.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Tag == b)));
                Assert.Equal(b, MyBrokers.SelectedAccount);
                Ui.WaitFor(() => (string)SettingsFile()["HomeSettings"]["lastAccount"] == b.Id);

                // Unticking A's row takes it out of synchronisation (its trades leave the list); the menu's Synchronize
                // puts it back. Both are saved to the brokers file.
                WaitRows(form, trade, a.Orders.Single(o => o.OrderType == OrderType.LimitBuy).Id);
                Ui.Run(() => item(a).Checked = false);
                Assert.False(a.Favorite);
                Assert.False((bool)BrokersFile().Single(x => (string)x["Id"] == a.Id)["Favorite"]);
                WaitRows(form);
                Ui.Run(() => { list.SelectedItems.Clear(); item(a).Selected = true; });
                var synchronize = Get<ToolStripMenuItem>(form, "menu_accounts_synchronize");
                Ui.Run(() =>
                {
                    Ui.Call(form, "menu_accounts_Opening", null, new CancelEventArgs());
                    Assert.False(synchronize.Checked);
                    synchronize.Checked = true; // CheckOnClick
                    Ui.Call(form, "menu_accounts_synchronize_Click", synchronize, EventArgs.Empty);
                });
                Ui.WaitFor(() => TradeRows(form).ContainsKey(trade) && item(a).Checked);
                Assert.True((bool)BrokersFile().Single(x => (string)x["Id"] == a.Id)["Favorite"]);

                // Copy details to terminal: A becomes the terminal's account again.
                Click(form, "menu_accounts_activateTerminal_Click");
                Assert.Equal(a, MyBrokers.SelectedAccount);

                // Edit opens the Settings dialog on its broker page.
                Ui.Run(() => { list.SelectedItems.Clear(); item(b).Selected = true; });
                await Modal<DialogSettings>(() => Click(form, "menu_accounts_editBroker_Click"), d => { Assert.True(DialogSettings.loadBroker); d.Close(); });

                // Disable and hide: B leaves the accounts list and the selector, and the brokers file keeps it disabled.
                Click(form, "menu_accounts_disableEnable_Click");
                Assert.False((bool)BrokersFile().Single(x => (string)x["Id"] == b.Id)["Enabled"]);
                Ui.Run(() =>
                {
                    Assert.Contains(list.Items.Cast<BetterListViewItem>(), i => i.Tag == a);
                    Assert.DoesNotContain(list.Items.Cast<BetterListViewItem>(), i => i.Tag == b);
                    Assert.DoesNotContain(selector.DropDownItems.OfType<ToolStripMenuItem>(), i => i.Tag == b);
                });
            }
            finally { Close(form); }
        }

        [Fact]
        public async Task PairsPanelKeepsPricesLiveGroupsSearchesAndPicksTheTerminalsPair()
        {
            var (form, accounts) = Open();
            var a = accounts[0];
            var pairs = List(form, "listview_pairs");
            Func<string, BetterListViewItem> row = name => pairs.Items.Cast<BetterListViewItem>().SingleOrDefault(i => i.Text == name);
            Func<string, string> group = name => row(name)?.Group?.Header;
            try
            {
                // Bid, ask and spread follow the price stream.
                fx.Server.SetPrice("USD_CAD", 1.36000m, 1.36020m);
                Ui.WaitFor(() => row("USD/CAD") != null && Ui.Texts(row("USD/CAD")).SequenceEqual(new[] { "USD/CAD", "2.0", "1.36000", "1.36020" }));

                // A pair with a trade is watched; the others listed are the favourites.
                await Send(a, "GBP/USD", OrderType.Short, -1000);
                Ui.WaitFor(() => group("GBP/USD") == MyLanguage.CurrentLanguage.WindowHome.Watching);
                Assert.Equal(MyLanguage.CurrentLanguage.WindowHome.Favorites, Ui.Run(() => group("EUR/GBP")));

                // Removing a favourite (menu) drops the pair while Other pairs are hidden; showing them lists it there; adding
                // it back makes it a favourite again. The favourites are saved.
                Func<string> favourite = () => Ui.Run(() =>
                {
                    pairs.SelectedItems.Clear();
                    row("EUR/GBP").Selected = true;
                    Ui.Call(form, "contextmenu_PairView_Opening", null, new CancelEventArgs());
                    string text = Ui.Field<ToolStripMenuItem>(form, "toolstrip_PairMain_AddFavorite").Text;
                    Ui.Call(form, "toolstrip_PairMain_AddFavorite_Click", null, EventArgs.Empty);
                    return text;
                });
                Assert.Equal("Remove EUR/GBP as Favorite", favourite());
                Assert.DoesNotContain("EUR/GBP", SettingsFile()["GeneralSettings"]["FavoritePairs"].ToObject<string[]>());
                Ui.WaitFor(() => row("EUR/GBP") == null);
                Ui.Run(() => { Ui.Field<ToolStripMenuItem>(form, "toolstrip_PairMain_AllPairs").Checked = true; Ui.Call(form, "toolstrip_PairMain_AllPairs_Click", null, EventArgs.Empty); });
                Assert.Equal(MyLanguage.CurrentLanguage.WindowHome.Others, Ui.Run(() => group("EUR/GBP")));
                Assert.Equal("Add EUR/GBP as Favorite", favourite());
                Assert.Equal(MyLanguage.CurrentLanguage.WindowHome.Favorites, Ui.Run(() => group("EUR/GBP")));
                Assert.Contains("EUR/GBP", SettingsFile()["GeneralSettings"]["FavoritePairs"].ToObject<string[]>());

                // The search box filters as one types (watched pairs stay listed); Enter picks the first pair found for the
                // terminal; Escape clears it.
                var search = Get<ToolStripTextBox>(form, "textbox_PairMain_SearchText");
                Ui.Run(() => { form.Activate(); search.Focus(); search.Text = "jpy"; });
                Assert.Equal(new[] { "USD/JPY", "GBP/USD" }, Ui.Run(() => pairs.Items.Cast<BetterListViewItem>().Select(i => i.Text).ToArray()));
                Ui.Call(form, "textbox_PairMain_SearchText_KeyPress", search, new KeyPressEventArgs((char)Keys.Return));
                Assert.Equal(("USD/JPY", a), (MyCurrencies.SelectedCurrency.displayName, MyCurrencies.SelectedCurrency.BrokerAccount));
                Assert.Equal("151.200", Ui.Run(() => Ui.Field<Control>(form, "link_orders_BidPrice").Text));
                Ui.Call(form, "textbox_PairMain_SearchText_KeyPress", search, new KeyPressEventArgs((char)Keys.Escape));
                Assert.Equal(7, Ui.Run(() => pairs.Items.Count));

                // The quick-pair box sets the terminal's pair, which is remembered.
                var quick = Get<ComboBox>(form, "combobox_orders_QuickPair");
                Assert.Equal("USD/JPY", Ui.Run(() => quick.SelectedItem.ToString()));
                Ui.Run(() => quick.SelectedItem = quick.Items.Cast<object>().Single(i => i.ToString() == "GBP/USD"));
                Assert.Equal("GBP/USD", MyCurrencies.SelectedCurrency.displayName);
                Assert.Equal("1.27000", Ui.Run(() => Ui.Field<Control>(form, "link_orders_BidPrice").Text));
                Assert.Equal("GBP/USD", (string)SettingsFile()["HomeSettings"]["lastInstrument"]);
            }
            finally
            {
                fx.Server.SetPrice("USD_CAD", 1.35600m, 1.35616m);
                Close(form);
            }
        }

        [Fact]
        public async Task BidAndAskButtonsSendInstantMarketOrdersThroughTheOrderWarnings()
        {
            var (form, accounts) = Open();
            var a = accounts[0];
            try
            {
                Units(form, 3000);
                if (!MarketState.ForexMarketCheckLocal())
                {
                    // Weekend: instant orders are refused.
                    Click(form, "link_orders_SellPrice_Click");
                    Assert.Contains("The market is closed", prompts);
                    Assert.Empty(await Broker(a));
                    return;
                }

                // "Buy at Ask" buys the terminal's pair after the create warning.
                Click(form, "link_orders_SellPrice_Click");
                var buy = Assert.Single(await Until(a, o => o.Count == 1));
                Assert.Equal((OrderType.Long, "EUR/USD", 3000m, 1.08512m), (buy.OrderType, buy.Instrument.displayName, buy.VolumeSize, buy.EntryPrice));
                Assert.Equal(new[] { MyLanguage.CurrentLanguage.WindowHome.CreateThisOrder }, prompts);

                // "Sell at Bid" on the same pair meets the FIFO safeguard (block by default); on GBP/USD it sells.
                WaitRows(form, buy.Id);
                Click(form, "link_orders_BidPrice_Click");
                Assert.Equal(MyLanguage.CurrentLanguage.WindowHome.CannotCreateThisOrder, prompts.Last());
                Ui.Call(form, "SetMainCurrencyPair", Pair(a, "GBP/USD"));
                Click(form, "link_orders_BidPrice_Click");
                var sell = (await Until(a, o => o.Count == 2))[1];
                Assert.Equal((OrderType.Short, "GBP/USD", -3000m, 1.27000m), (sell.OrderType, sell.Instrument.displayName, sell.VolumeSize, sell.EntryPrice));

                // Declining the warning sends nothing, and so does the instant-order lock.
                Answer(DialogResult.No);
                Click(form, "link_orders_SellPrice_Click");
                Ui.Run(() => { Ui.Field<ToolStripMenuItem>(form, "toolstrip_OrderMain_UnlockInstantOrdering").Checked = true; Ui.Call(form, "toolstrip_OrderMain_UnlockInstantOrdering_Click", null, EventArgs.Empty); });
                Assert.True(MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder);
                Click(form, "link_orders_BidPrice_Click");
                Assert.Equal("You have lock protection on", prompts.Last());
                Ui.Run(() => Ui.Field<ToolStripSplitButton>(form, "toolstrip_OrderMain_SettingsSplit").HideDropDown()); // it opens to show the lock
                await Task.Delay(500);
                Assert.Equal(2, (await Broker(a)).Count);
            }
            finally { Close(form); }
        }

        [Fact]
        public async Task OrderTerminalCreatesMarketLimitAndStopOrdersAndUpdatesTheSelectedTrade()
        {
            var (form, accounts) = Open();
            var a = accounts[0];
            NumericUpDown Numeric(string name) => Ui.Field<NumericUpDown>(form, "numeric_orders_" + name);
            CheckBox Box(string name) => Ui.Field<CheckBox>(form, "checkbox_orders_" + name);
            try
            {
                // Buy market, 2000 units, TP 20 pips (plus the 3-pip minimum) from the ask, SL as a price.
                Units(form, 2000);
                decimal tp = Ui.Run(() =>
                {
                    Ui.Call(form, "checkbox_order_BuyMarket_Click", null, EventArgs.Empty);
                    Numeric("TPPricePips").Value = 20;
                    Box("TPPricePips").Checked = true;
                    Box("SLPrice").Checked = true;
                    Numeric("SLPrice").Value = 1.08112m;
                    return Numeric("TPPrice").Value;
                });
                Assert.Equal(1.08512m + 0.0023m, tp);
                Click(form, "button_orders_update_Click");
                var buy = Assert.Single(await Until(a, o => o.Count == 1));
                Assert.Equal((OrderType.Long, "EUR/USD", 2000m, tp, 1.08112m), (buy.OrderType, buy.Instrument.displayName, buy.VolumeSize, buy.TakeProfitDetails.price, buy.StopLossDetails.price));

                // Sell limit, 0.05 lots, entry 30 pips above the bid, TP 20 and SL 15 pips (plus the minimums) from the entry.
                Ui.Run(() =>
                {
                    Ui.Call(form, "menu_volume_DisplayLots_Click", null, EventArgs.Empty);
                    Numeric("Volume").Value = 0.05m;
                    Ui.Call(form, "checkbox_order_SellLimit_Click", null, EventArgs.Empty);
                    Numeric("PairPricePips").Value = 30;
                    Box("PairPricePips").Checked = true;
                    Numeric("SLPricePips").Value = 15;
                    Box("SLPricePips").Checked = true;
                });
                Click(form, "button_orders_update_Click");
                var limit = (await Until(a, o => o.Count == 2))[1];
                Assert.Equal((OrderType.LimitSell, -5000m, 1.08800m, 1.08800m - 0.0023m, 1.08800m + 0.0017m),
                    (limit.OrderType, limit.VolumeSize, limit.EntryPrice, limit.TakeProfitDetails.price, limit.StopLossDetails.price));

                // A sell stop set 10 pips below the bid leaves its entry free to be typed lower.
                var (pipEntry, typed) = Ui.Run(() =>
                {
                    Ui.Call(form, "checkbox_order_SellStop_Click", null, EventArgs.Empty);
                    Numeric("PairPricePips").Value = 10;
                    var set = Numeric("PairPrice").Value;
                    Box("PairPrice").Checked = true;
                    Numeric("PairPrice").Value = set - 0.001m;
                    return (set, Numeric("PairPrice").Value);
                });
                Assert.Equal(pipEntry - 0.001m, typed);

                // Buy stop, 1000 units, entry as a price, no TP or SL.
                Units(form, 1000);
                Ui.Run(() =>
                {
                    Ui.Call(form, "checkbox_order_BuyStop_Click", null, EventArgs.Empty);
                    Box("PairPrice").Checked = true;
                    Numeric("PairPrice").Value = 1.09012m;
                    Box("TPPricePips").Checked = false;
                    Box("SLPricePips").Checked = false;
                });
                Click(form, "button_orders_update_Click");
                var stop = (await Until(a, o => o.Count == 3))[2];
                Assert.Equal((OrderType.StopBuy, 1000m, 1.09012m, 0m, 0m), (stop.OrderType, stop.VolumeSize, stop.EntryPrice, stop.TakeProfitDetails?.price ?? 0, stop.StopLossDetails?.price ?? 0));

                // A market sell after the buy stop enters at the bid, below the floor the stop set.
                var (bid, entry) = Ui.Run(() => { Ui.Call(form, "checkbox_order_SellMarket_Click", null, EventArgs.Empty); return (Pair(a, "EUR/USD").price.bids[0].price, Numeric("PairPrice").Value); });
                Assert.Equal(bid, entry);

                // The create lock refuses new orders.
                Click(form, "picture_orderPanel_createLock_DoubleClick");
                Click(form, "button_orders_update_Click");
                Assert.Equal("You have lock protection on", prompts.Last());
                Click(form, "picture_orderPanel_createLock_DoubleClick");

                // Modify in terminal: the buy trade's levels come into the terminal, a new TP goes to the broker.
                WaitRows(form, buy.Id, limit.Id, stop.Id);
                Select(form, buy.Id);
                Click(form, "headerNav_toolstripButton_modifyTerminal_Click");
                Assert.True(Ui.Field<bool>(form, "OrderEditMode"));
                Assert.Equal((tp, 1.08112m, 2000m), Ui.Run(() => (Numeric("TPPrice").Value, Numeric("SLPrice").Value, Numeric("Volume").Value)));
                Ui.Run(() => Numeric("TPPrice").Value = 1.09000m);
                Click(form, "button_orders_update_Click");
                await Until(a, o => o[0].TakeProfitDetails.price == 1.09000m);
                Assert.Equal(1.08112m, (await Broker(a))[0].StopLossDetails.price);
                Click(form, "toolstrip_trades_MainEdit_ButtonClick");
                Assert.False(Ui.Field<bool>(form, "OrderEditMode"));
                Assert.Equal(3, (await Broker(a)).Count);
            }
            finally { Close(form); }
        }

        [Fact]
        public async Task TradeListShowsTheAccountsTradesAndOrdersByViewWithSavedColumnsStatusTotalsAndBackgroundRefresh()
        {
            var (form, accounts) = Open();
            var a = accounts[0];
            var list = List(form, "listview_trades");
            try
            {
                // Orders placed elsewhere reach the list through the background refresh of account changes.
                long trade = await Send(a, "EUR/USD", OrderType.Long, 2000);
                long pending = await Send(a, "EUR/USD", OrderType.LimitBuy, 1000, 1.05m);
                WaitRows(form, trade, pending);
                var rows = TradeRows(form);
                Assert.Equal(new[] { "Buy", "EUR/USD", "0.02" }, rows[trade].Take(3));
                Assert.Equal(new[] { "Buy Limit", "EUR/USD", "0.01", "", "1.05000" }, rows[pending].Take(5));
                Assert.Equal(a.Alias, Ui.Run(() => list.Items.Cast<BetterListViewItem>().First().Group.Header));

                // The View menu: active trades, pending orders, grouping by account; each choice is saved.
                void View(string item, bool on) => Ui.Run(() => { Ui.Field<ToolStripMenuItem>(form, item).Checked = on; Ui.Call(form, item + "_Click", null, EventArgs.Empty); });
                View("toolstrip_trades_FilterView_Active", false);
                WaitRows(form, pending);
                View("toolstrip_trades_FilterView_Active", true);
                View("toolstrip_trades_FilterView_Pending", false);
                WaitRows(form, trade);
                View("toolstrip_trades_FilterView_Pending", true);
                View("toolstrip_trades_FilterView_Mixed", false);
                WaitRows(form, trade, pending);
                Assert.False(Ui.Run(() => list.ShowGroups));
                var views = SettingsFile()["HomeSettings"]["ListViews"];
                Assert.Equal((true, true, false), ((bool)views["ShowTrades"], (bool)views["ShowPending"], (bool)views["ShowAccountGroups"]));

                // A column's new width and a dragged column's place are saved; the rows follow the new order.
                Ui.Run(() => list.Columns[2].Width = 90);
                Assert.Equal(90, (int)SettingsFile()["HomeSettings"]["Lists"]["TradeColumn"][2]["Width"]);
                Ui.Run(() => { list.Columns[1].DisplayIndex = 0; Ui.Call(form, "listview_trades_ColumnReordered", list, null); });
                var columns = SettingsFile()["HomeSettings"]["Lists"]["TradeColumn"].Select(c => (string)c["Name"]).ToArray();
                Assert.Equal(new[] { "listview_trades_columnPair", "listview_trades_columnType", "listview_trades_columnSize" }, columns.Take(3));
                Ui.WaitFor(() => list.Items.Count == 2 && list.Items.Cast<BetterListViewItem>().All(i => Ui.Texts(i)[0] == "EUR/USD"));

                // The status bar totals the selection from the LongStatus template.
                Select(form, trade, pending);
                var totals = Get<ToolStripItem>(form, "statusTemplate");
                Assert.True(Ui.Run(() => totals.Visible));
                string status = Ui.Run(() => totals.Text);
                Assert.StartsWith("size=0.03 pnl=-$", status);
                Assert.Contains(" nav=$" + (a.Summary.balance + a.Summary.unRealizedPL).ToString("#,##0.00"), status);

                // A short trade gains at its take profit and loses at its stop loss.
                long sell = await Send(a, "GBP/USD", OrderType.Short, -10000, tp: 1.26500m, sl: 1.27500m);
                WaitRows(form, trade, pending, sell);
                Select(form, sell);
                Assert.Contains(" tp=$50.00 sl=-$50.00 ", Ui.Run(() => totals.Text));

                // An account in another currency whose conversion pair has no price yet adds nothing.
                var jpy = Pair(a, "USD/JPY");
                var jpyPrice = jpy.price;
                Assert.Contains(" tp=$0.00 sl=$0.00 ", Ui.Run(() =>
                {
                    (a.BaseCurrency, jpy.price) = ("JPY", null);
                    try { Select(form, sell); return totals.Text; }
                    finally { (a.BaseCurrency, jpy.price) = ("USD", jpyPrice); }
                }));

                // Prices older than two minutes are fetched again by the refresh (here the price stream is stopped).
                await Operations.GetCurrencyStream(a, new CurrencyPairInfo[0]);
                var eur = Pair(a, "EUR/USD");
                eur.price = new PelsaTec.Oracle.TradeLibrary.Pricing.Price { bids = new List<PelsaTec.Oracle.TradeLibrary.Pricing.PriceBucket> { new PelsaTec.Oracle.TradeLibrary.Pricing.PriceBucket { price = 1m } }, asks = new List<PelsaTec.Oracle.TradeLibrary.Pricing.PriceBucket> { new PelsaTec.Oracle.TradeLibrary.Pricing.PriceBucket { price = 1m } } };
                eur.LastPriceRefresh = DateTime.UtcNow.AddMinutes(-3);
                Ui.WaitFor(() => eur.price.bids[0].price == 1.08500m && eur.LastPriceRefresh > DateTime.UtcNow.AddMinutes(-1));
            }
            finally { Close(form); }
        }

        [Fact]
        public async Task PositionsViewListsOneRowPerPositionWithItsSummedSizeAndClosesIt()
        {
            var (form, accounts) = Open();
            var a = accounts[0];
            try
            {
                long eur1 = await Send(a, "EUR/USD", OrderType.Long, 1000);
                long eur2 = await Send(a, "EUR/USD", OrderType.Long, 2000);
                long gbp = await Send(a, "GBP/USD", OrderType.Short, -500);
                WaitRows(form, eur1, eur2, gbp);

                // Positions on, active trades off: one row per position, sized by the sum of its trades.
                void View(string item, bool on) => Ui.Run(() => { Ui.Field<ToolStripMenuItem>(form, item).Checked = on; Ui.Call(form, item + "_Click", null, EventArgs.Empty); });
                Assert.True(Get<ToolStripMenuItem>(form, "toolstrip_trades_FilterView_Positions").Available);
                View("toolstrip_trades_FilterView_Positions", true);
                View("toolstrip_trades_FilterView_Active", false);
                Ui.WaitFor(() => TradeRows(form).Keys.Count(id => id < 0) == 2 && TradeRows(form).Count == 2);
                var rows = TradeRows(form).OrderBy(r => r.Value[1]).ToList();
                Assert.Equal(new[] { "Buy", "EUR/USD", "0.03" }, rows[0].Value.Take(3));
                Assert.Equal(new[] { "Sell", "GBP/USD", "0.005" }, rows[1].Value.Take(3));
                Assert.True((bool)SettingsFile()["HomeSettings"]["ListViews"]["ShowPositions"]);

                // Closing the selected EUR/USD position closes both its trades, and its row leaves the list.
                Select(form, rows[0].Key);
                Ui.Call(form, "contextmenu_Close_Opening", null, new CancelEventArgs());
                Click(form, "NewItem_Click", Get<ToolStripMenuItem>(form, "contextmenu_Close_Selected"));
                Assert.Equal(gbp, Assert.Single(await Until(a, o => o.Count == 1)).Id);
                WaitRows(form, rows[1].Key);
            }
            finally { Close(form); }
        }

        [Fact]
        public async Task CloseMenuClosesSelectedTradesPendingOrdersPositionsAndThroughTheDialog()
        {
            var (form, accounts) = Open();
            var a = accounts[0];
            try
            {
                long eur1 = await Send(a, "EUR/USD", OrderType.Long, 1000);
                long eur2 = await Send(a, "EUR/USD", OrderType.Long, 2000);
                long gbp = await Send(a, "GBP/USD", OrderType.Short, -500);
                long pending = await Send(a, "EUR/USD", OrderType.LimitBuy, 700, 1.05m);
                long chf = await Send(a, "USD/CHF", OrderType.Long, 1000);
                WaitRows(form, eur1, eur2, gbp, pending, chf);
                var close = Get<ToolStripMenuItem>(form, "contextmenu_Close_Selected");
                var position = Get<ToolStripMenuItem>(form, "contextmenu_Close_Position");
                void Open_() => Ui.Call(form, "contextmenu_Close_Opening", null, new CancelEventArgs());

                // The position submenu has one item per pair and direction; the USD/CHF one closes that position.
                Select(form, chf);
                Open_();
                Assert.Equal(new[] { "Long Position EUR/USD", "Long Position USD/CHF", "Short Position GBP/USD" },
                    Ui.Run(() => position.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text.Replace(" (" + a.Alias + ")", "")).OrderBy(t => t).ToArray()));
                Click(form, "NewItem_Click", Ui.Run(() => Item(position.DropDownItems, "Long Position USD/CHF (" + a.Alias + ")")));
                await Until(a, o => o.Count == 4 && o.All(x => x.Id != chf));

                // Close selected: a declined warning keeps the trade, a confirmed one closes it.
                Select(form, gbp);
                Open_();
                Assert.Equal("Close Sell", Ui.Run(() => close.Text));
                Answer(DialogResult.No);
                Click(form, "NewItem_Click", close);
                Assert.Equal(MyLanguage.CurrentLanguage.WindowHome.ReduceSelectedOrder, prompts.Last());
                Answer(DialogResult.Yes);
                Click(form, "NewItem_Click", close);
                await Until(a, o => o.Count == 3 && o.All(x => x.Id != gbp));

                // A selected pending order is cancelled.
                Select(form, pending);
                Open_();
                Click(form, "NewItem_Click", close);
                await Until(a, o => o.Count == 2 && o.All(x => x.Id != pending));

                // The entire EUR/USD long position, from the position submenu.
                WaitRows(form, eur1, eur2);
                Select(form, eur1);
                Open_();
                var item = Ui.Run(() => Item(position.DropDownItems, "Long Position EUR/USD (" + a.Alias + ")"));
                Click(form, "NewItem_Click", item);
                await Until(a, o => o.Count == 0);

                // The toolbar's Close button asks through the reduce dialog (100% closes).
                long usd = await Send(a, "USD/JPY", OrderType.Long, 3000);
                WaitRows(form, usd);
                Select(form, usd);
                await Modal<DialogReduce>(() => Click(form, "NewItem_Click", Ui.Field<ToolStripItem>(form, "toolstrip_trades_MainExitTrade")), Reduce("100%"));
                await Until(a, o => o.Count == 0);

                // Instant close (Safeguards: the list shows check boxes): unticking a trade closes it after the warning.
                long cad = await Send(a, "USD/CAD", OrderType.Short, -1000);
                WaitRows(form, cad);
                var list = List(form, "listview_trades");
                Ui.Run(() =>
                {
                    list.CheckBoxes = BetterListViewCheckBoxes.TwoState;
                    list.Focus();
                    list.Items.Cast<BetterListViewItem>().Single().Checked = false;
                });
                await Until(a, o => o.Count == 0);
            }
            finally { Close(form); }
        }

        [Fact]
        public async Task ReduceMenusAndDialogReduceTradesAndPositionsByPercentOrUnits()
        {
            var (form, accounts) = Open();
            var a = accounts[0];
            try
            {
                long t1 = await Send(a, "EUR/USD", OrderType.Long, 4000);
                long t2 = await Send(a, "EUR/USD", OrderType.Long, 2000);
                WaitRows(form, t1, t2);
                Func<List<OrderDetail>, decimal> units = o => o.Sum(x => x.VolumeSize);

                // The Reduce split button's arrow opens its menu: by 25%.
                Select(form, t1);
                var small = Get<ContextMenuStrip>(form, "menu_ReduceSmall");
                Ui.Run(() => Ui.Field<ToolStripSplitButton>(form, "toolstrip_trades_MainReduce").ShowDropDown());
                Assert.True(Ui.Run(() => { bool shown = small.Visible; small.Close(); return shown; }));
                Click(form, "NewItem_Click", Ui.Run(() => Item(small.Items, "By 25%")));
                await Until(a, o => o.Single(x => x.Id == t1).VolumeSize == 3000);
                Shows(form, t1, "0.03");

                // The trade menu's Reduce: by 50%; Reduce Position: 50% of the whole EUR/USD long position.
                var reduce = Get<ToolStripMenuItem>(form, "contextmenu_MainTrade_ReduceTrade");
                var reducePosition = Get<ToolStripMenuItem>(form, "contextmenu_MainTrade_ReducePosition");
                Ui.Call(form, "contextmenu_MainTrade_Opening", null, new CancelEventArgs());
                Click(form, "NewItem_Click", Ui.Run(() => Item(reduce.DropDownItems, "By 50%")));
                await Until(a, o => o.Single(x => x.Id == t1).VolumeSize == 1500);
                Shows(form, t1, "0.015");
                Ui.Call(form, "contextmenu_MainTrade_Opening", null, new CancelEventArgs());
                Click(form, "NewItem_Click", Ui.Run(() => Item(reducePosition.DropDownItems, "By 50%")));
                await Until(a, o => units(o) == 1750);

                // Other amount: DialogReduce by units, then by percent.
                WaitRows(form, (await Broker(a)).Select(o => o.Id).ToArray());
                long t = TradeRows(form).Keys.Max();
                Shows(form, t, "0.0175");
                Select(form, t);
                Ui.Call(form, "contextmenu_MainTrade_Opening", null, new CancelEventArgs());
                await Modal<DialogReduce>(() => Click(form, "NewItem_Click", Item(reduce.DropDownItems, "Other Amount")), Reduce(units: 500));
                await Until(a, o => units(o) == 1250);
                Shows(form, t, "0.0125");
                Ui.Call(form, "contextmenu_MainTrade_Opening", null, new CancelEventArgs());
                await Modal<DialogReduce>(() => Click(form, "NewItem_Click", Item(reducePosition.DropDownItems, "Other Amount")), Reduce("100%"));
                await Until(a, o => o.Count == 0);
            }
            finally { Close(form); }
        }

        [Fact]
        public async Task CopyTradeFillsTheTerminalWhichSendsTheSameOrder()
        {
            var (form, accounts) = Open();
            var a = accounts[0];
            try
            {
                Units(form, 1000);
                long id = await Send(a, "GBP/USD", OrderType.Short, -2500, tp: 1.26000m, sl: 1.28000m);
                WaitRows(form, id);
                Select(form, id);
                Click(form, "contextmenu_MainTrade_Duplicate_Click");
                Assert.Equal(("GBP/USD", "GBP/USD", true, 2500m, true, true),
                    Ui.Run(() => (MyCurrencies.SelectedCurrency.displayName, Ui.Field<ComboBox>(form, "combobox_orders_QuickPair").SelectedItem.ToString(),
                        Ui.Field<CheckBox>(form, "checkbox_order_SellMarket").Checked, Ui.Field<NumericUpDown>(form, "numeric_orders_Volume").Value,
                        Ui.Field<CheckBox>(form, "checkbox_orders_TPPrice").Checked, Ui.Field<CheckBox>(form, "checkbox_orders_SLPrice").Checked)));

                // The terminal shows the trade's own take profit and stop loss; CREATE sends the copy: a second GBP/USD
                // short of 2500 with both.
                await Task.Delay(500);
                Assert.Equal((1.26000m, 1.28000m), Ui.Run(() => (Ui.Field<NumericUpDown>(form, "numeric_orders_TPPrice").Value, Ui.Field<NumericUpDown>(form, "numeric_orders_SLPrice").Value)));
                Click(form, "button_orders_update_Click");
                var copy = (await Until(a, o => o.Count == 2))[1];
                Assert.Equal((OrderType.Short, "GBP/USD", -2500m, 1.26000m, 1.28000m), (copy.OrderType, copy.Instrument.displayName, copy.VolumeSize, copy.TakeProfitDetails.price, copy.StopLossDetails.price));
            }
            finally { Close(form); }
        }

        [Fact]
        public async Task APendingOrderReplacedAtTheBrokerKeepsItsNewIdThroughTheBackgroundRefresh()
        {
            var (form, accounts) = Open();
            var a = accounts[0];
            try
            {
                long id = await Send(a, "EUR/USD", OrderType.LimitBuy, 1000, 1.05m);
                WaitRows(form, id);
                // A take profit added to the listed order (as the TP/SL dialog does) replaces it at the broker; the window's
                // polling waits meanwhile.
                var timer = Get<System.Windows.Forms.Timer>(form, "timer_accounts");
                Ui.Run(() => timer.Stop());
                Ui.WaitFor(() => !Ui.Field<bool>(form, "isPolling"));
                var listed = a.Orders.Single(o => o.Id == id);
                listed.TakeProfitDetails = new TakeProfitDetails(listed.Instrument) { price = 1.06m, timeInForce = "GTC", action = UpdateStatus.Create };
                listed.OrderAction = new OrderAction { Activity = Activity.Modify, OrderTypeGroup = OrderTypeGroup.PendingOrder };
                await Operations.ExecuteOmniActionsAsync(new List<OrderDetail> { listed });
                Ui.Run(() => timer.Start());
                long replacement = Assert.Single(await Broker(a)).Id;
                Assert.NotEqual(id, replacement);

                // The refresh reads the created order: the object a selection holds keeps the live id (edits go there).
                WaitRows(form, replacement);
                await Task.Delay(4000);
                Assert.Equal(replacement, listed.Id);
                Assert.Equal(1.06m, listed.TakeProfitDetails.price);
            }
            finally { Close(form); }
        }

        // Hotkey mode lets a held combination skip the create warning; where the key state cannot be read (mono
        // outside Windows) nothing counts as held and the warning asks.
        [Fact]
        public void HotkeyCreateWarningAsksWhenTheCombinationIsNotHeld()
        {
            var saved = MySettings.CurrentSettings;
            try
            {
                MySettings.CurrentSettings = new PelsaTec.Settings.Setting();
                var warnings = MySettings.CurrentSettings.MarketActivityWarnings;
                warnings.WarnOnTradeCreate = 2;
                warnings.WarnOnTradeCreateHotkey = "CTRL + S";
                Answer(DialogResult.No);
                Assert.False(BriveBex.OrderWarnings.OrderWarnings.OrderCreateUserWarning(null, out _));
                Answer(DialogResult.Yes);
                Assert.True(BriveBex.OrderWarnings.OrderWarnings.OrderCreateUserWarning(null, out _));
                Assert.Equal(new[] { MyLanguage.CurrentLanguage.WindowHome.CreateThisOrder, MyLanguage.CurrentLanguage.WindowHome.CreateThisOrder }, prompts);
                // Without a configured combination the order is refused outright.
                warnings.WarnOnTradeCreateHotkey = "";
                Assert.False(BriveBex.OrderWarnings.OrderWarnings.OrderCreateUserWarning(null, out string reason));
                Assert.Equal(MyLanguage.CurrentLanguage.WindowHome.ActionCancelledByUser, reason);
                Assert.Equal(2, prompts.Count);
            }
            finally
            {
                DarkMessageBox.AutoAnswer = null;
                MySettings.CurrentSettings = saved;
            }
        }
    }
}

