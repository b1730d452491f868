using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using go.ui.Controls;
using go.ui.Forms;
using Newtonsoft.Json;
using PelsaTec.Helpers.Forms;
using PelsaTec.Interop.Strings;
using PelsaTec.Models;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Settings;
using Xunit;
using static PelsaTec.Oracle.Enum.OrderEnums;

namespace PelsaTec.Tests
{
    // The Gameplan manager as the main window's buttons open it, driven through its own handlers; the outcome is
    // read from the settings and brokers files the program keeps.
    [Collection("stand-in")]
    public class GameplanTests
    {
        readonly StandInFixture fx;
        public GameplanTests(StandInFixture fx) { this.fx = fx; }

        static string SettingsFile => Path.Combine(AppStrings.roamingPathFXGP, AppStrings.settingsFilename);
        static Setting Saved() => JsonConvert.DeserializeObject<Setting>(File.ReadAllText(SettingsFile));
        static string BrokersFile => Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename);
        static BrokerAccount SavedAccount(string id) => JsonConvert.DeserializeObject<BrokerAccount[]>(File.ReadAllText(BrokersFile)).Single(b => b.Id == id);

        static OrderDetail Event(long id, OrderType type, int sequence) => new OrderDetail
        { Id = id, Sequence = sequence, OrderType = type, OrderTypeGroup = OrderTypeGroup.ENTRY, EntryPrice = 1.1m, Instrument = { displayName = "EUR/USD" } };

        static Gameplan Plan(string name, int minutesAgo, params OrderDetail[] events) =>
            new Gameplan { Name = name, CreatedOn = DateTime.UtcNow.AddMinutes(-minutesAgo), Events = events.ToList() };

        // Opens the manager as the main window's trade toolbar and position calculator do, on these plans and the
        // main window's selected account.
        static FormSignalMgr Open(BrokerAccount selected, params Gameplan[] plans)
        {
            Directory.CreateDirectory(AppStrings.roamingPathFXGP);
            MyBrokers.SelectedAccountId = selected?.Id;
            MySettings.CurrentSettings = new Setting();
            MySettings.CurrentSettings.GameplanSettings.Gameplans.AddRange(plans);
            return Launch();
        }

        static FormSignalMgr Launch() => Ui.Run(() => { WindowLauncher.LaunchSignalManagerWindow(); return Application.OpenForms.OfType<FormSignalMgr>().Single(); });

        static void Close(FormSignalMgr form)
        {
            DarkMessageBox.AutoAnswer = null;
            Ui.Run(() => form.Close());
        }

        static string[] Plans(FormSignalMgr form) =>
            Ui.Run(() => Ui.Field<DarkCheckedImageListBox>(form, "listChecked_planner_gameplanList").Items.Cast<object>().Select(i => i.ToString()).ToArray());

        static string[][] Rows(FormSignalMgr form) => Ui.Run(() => Ui.Field<BetterListView>(form, "listview_events").Items.Cast<BetterListViewItem>()
            .Select(i => Enumerable.Range(0, i.SubItems.Count).Select(n => i.SubItems[n].Text).ToArray()).ToArray());

        static void Select(FormSignalMgr form, string plan) => Ui.Run(() =>
        {
            var list = Ui.Field<DarkCheckedImageListBox>(form, "listChecked_planner_gameplanList");
            list.SelectedIndex = list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(plan);
        });

        [Fact]
        public void ListsThePlansNewestFirstOnTheLastUsedWithItsEvents()
        {
            var old = Plan("Old plan", 60, Event(1, OrderType.MARKET, 1), Event(2, OrderType.LIMIT, 2), Event(3, OrderType.MARKET, 3));
            old.Events[2].Instrument.displayName = "GBP/USD";
            var form = Open(null, Plan("Newest plan", 1), old, Plan("Middle plan", 30));
            try
            {
                Assert.Equal(new[] { "Newest plan", "Middle plan", "Old plan" }, Plans(form));
                Assert.Equal("0 events", Ui.Run(() => Ui.Field<StatusStrip>(form, "statusbar_logsMain").Items[0].Text));

                MySettings.CurrentSettings.GameplanSettings.LastGameplan = old.Id;
                Close(form);
                form = Launch();
                Assert.Equal(2, Ui.Run(() => Ui.Field<DarkCheckedImageListBox>(form, "listChecked_planner_gameplanList").SelectedIndex));
                var rows = Rows(form);
                Assert.Equal(new[] { "1", "Market", "EUR/USD" }, rows[0].Take(3));
                Assert.Equal(new[] { "2", "Limit", "EUR/USD" }, rows[1].Take(3));

                // Selected events already at the top (or bottom) stay together in their order; the others move past them.
                string[] Moved(string button, params int[] rows_)
                {
                    Ui.Run(() => { var events = Ui.Field<BetterListView>(form, "listview_events"); for (int n = 0; n < events.Items.Count; n++) events.Items[n].Selected = rows_.Contains(n); });
                    Ui.Call(form, button, null, EventArgs.Empty);
                    return Rows(form).Select(r => r[1] + " " + r[2]).ToArray();
                }
                Assert.Equal(new[] { "Market EUR/USD", "Limit EUR/USD", "Market GBP/USD" }, Moved("toolButton_subHeader_moveEventUp_Click", 0, 1));
                Assert.Equal(new[] { "Market EUR/USD", "Limit EUR/USD", "Market GBP/USD" }, Moved("toolButton_subHeader_moveEventDown_Click", 1, 2));
                Assert.Equal(new[] { "Market GBP/USD", "Market EUR/USD", "Limit EUR/USD" }, Moved("toolButton_subHeader_moveEventDown_Click", 0, 1));
            }
            finally { Close(form); }
        }

        [Fact]
        public void CreatesRenamesAndDeletesAPlan()
        {
            var form = Open(null, Plan("Existing", 5, Event(1, OrderType.MARKET, 1)));
            try
            {
                var name = Ui.Field<DarkTextBox>(form, "textbox_searchInstruments");
                var asked = new System.Collections.Generic.List<string>();
                DarkMessageBox.AutoAnswer = t => { asked.Add(t); return DialogResult.Yes; };
                Ui.Call(form, "toolButton_planner_addGameplan_Click", null, EventArgs.Empty);
                Ui.Run(() => name.Text = "EXISTING");
                Ui.Call(form, "toolButton_planner_saveGameplan_Click_1", null, EventArgs.Empty);
                Assert.Equal("A Gameplan with that name already exists.", Assert.Single(asked));

                // Made while the existing plan's event is listed: Yes takes a copy of it along, under a new id.
                Ui.Run(() => name.Text = "Breakout");
                Ui.Call(form, "toolButton_planner_saveGameplan_Click_1", null, EventArgs.Empty);
                Assert.StartsWith("You have 1 existing events.", asked[1]);
                Assert.Equal(new[] { "Breakout", "Existing" }, Plans(form));
                var made = Saved().GameplanSettings.Gameplans.Single(g => g.Name == "Breakout");
                Assert.Equal((GameplanSource.Manual, made.Id, OrderType.MARKET), (made.Source, Saved().GameplanSettings.LastGameplan.Value, Assert.Single(made.Events).OrderType));
                Assert.NotEqual(1, made.Events[0].Id);

                Ui.Call(form, "toolstrip_PairMain_SearchTextClear_Click", null, EventArgs.Empty);
                Ui.Run(() => name.Text = "Breakout London");
                Ui.Call(form, "toolButton_planner_saveGameplan_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "Breakout London", "Existing" }, Plans(form));
                Assert.Equal(made.Id, Saved().GameplanSettings.Gameplans.Single(g => g.Name == "Breakout London").Id);

                Ui.Call(form, "toolButton_planner_removeGameplan_Click", null, EventArgs.Empty);
                Assert.Contains("Breakout London", asked.Last());
                Assert.Equal(new[] { "Existing" }, Plans(form));
                Assert.Equal(new[] { "Existing" }, Saved().GameplanSettings.Gameplans.Select(g => g.Name));
            }
            finally { Close(form); }
        }

        [Fact]
        public void ImportsABroadcastAccountsTradesOnEachOpenAndKeepsOnlyACapturedOne()
        {
            var signals = StandInFixture.Account("signals-token", "201-001-0000001-001", Oracle.TradeLibrary.REST.Rest20Credentials.EEnvironment.Paper, ProviderType.Broadcast);
            signals.Enabled = true;
            signals.Orders.Add(new OrderDetail { Id = 77, OrderType = OrderType.MARKET, OrderTypeGroup = OrderTypeGroup.Trade, EntryPrice = 1.2m, Instrument = { displayName = "GBP/USD" } });
            signals.Orders.Add(new OrderDetail { Id = 78, OrderType = OrderType.LIMIT, OrderTypeGroup = OrderTypeGroup.StagedSignal, Instrument = { displayName = "EUR/USD" } });
            MyBrokers.CurrentBrokers.Add(signals);
            var form = Open(null, Plan("Mine", 5));
            try
            {
                string imported = Plans(form)[0];
                Assert.StartsWith(signals.Alias + " ", imported);
                Assert.Equal(new[] { imported, "Mine" }, Plans(form));
                Assert.Equal(new[] { "1", "Market", "GBP/USD" }, Assert.Single(Rows(form)).Take(3));
                Close(form);
                Assert.Equal(new[] { "Mine" }, Saved().GameplanSettings.Gameplans.Select(g => g.Name));

                // The next open builds the plan again, without the copy of the last open.
                form = Launch();
                Assert.Equal(2, Plans(form).Length);
                Select(form, Plans(form)[0]);
                Assert.True(Ui.Run(() => Ui.Field<ToolStripButton>(form, "toolButton_gameplanSidebar_captureSignal").Enabled));
                Ui.Call(form, "toolButton_gameplanSidebar_captureSignal_Click", null, EventArgs.Empty);
                Close(form);
                var kept = Saved().GameplanSettings.Gameplans.Single(g => g.Name != "Mine");
                Assert.Equal((GameplanSource.Manual, 77L), (kept.Source, Assert.Single(kept.Events).Id));
            }
            finally { MyBrokers.CurrentBrokers.Remove(signals); Close(form); }
        }

        // A stand-in account as the main window holds it: listed, enabled, its summary and priced pairs loaded.
        async Task<BrokerAccount> AccountAsync()
        {
            var account = await fx.NewAccountAsync();
            account.Enabled = true;
            account.Summary = await Operations.GetAccountSummary(account);
            return account;
        }

        [Fact]
        public async Task AddsAnEventFromTheFieldsAndMovesAndRemovesEvents()
        {
            var account = await AccountAsync();
            var form = Open(account, Plan("Plan", 5, Event(1, OrderType.MARKET, 1)));
            try
            {
                var pair = Ui.Field<ComboBox>(form, "combobox_orders_QuickPair2");
                Ui.WaitFor(() => pair.Enabled && pair.Items.Count > 1);
                Ui.Run(() =>
                {
                    Ui.Field<ComboBox>(form, "combobox_orders_orderType").SelectedItem = "LIMIT";
                    pair.SelectedIndex = pair.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("EUR/USD");
                    Ui.Field<NumericUpDown>(form, "numeric_orders_PairPrice").Value = 1.05m;
                    Ui.Field<DarkTextBox>(form, "textbox_header_notes").Text = " buy the dip ";
                });
                Ui.Call(form, "toolStripSplitButton1_ButtonClick", null, EventArgs.Empty);

                var added = Saved().GameplanSettings.Gameplans.Single().Events[1];
                Assert.Equal((OrderType.LIMIT, OrderTypeGroup.ENTRY, 1.05m, "EUR/USD", "buy the dip", account.Id, 2),
                    (added.OrderType, added.OrderTypeGroup, added.EntryPrice, added.Instrument.displayName, added.TradeNotes, added.BrokerAccountId, added.Sequence));
                Assert.Equal(new[] { "2", "Limit", "EUR/USD" }, Rows(form)[1].Take(3));

                // The new event is selected: up puts it first, remove (confirmed) takes it out again.
                Ui.Call(form, "toolButton_subHeader_moveEventUp_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { (added.Id, 1), (1L, 2) }, Saved().GameplanSettings.Gameplans.Single().Events.Select(e => (e.Id, e.Sequence)));
                DarkMessageBox.AutoAnswer = t => DialogResult.Yes;
                Ui.Call(form, "toolButton_subHeader_removeEvent_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { (1L, 1) }, Saved().GameplanSettings.Gameplans.Single().Events.Select(e => (e.Id, e.Sequence)));
                Assert.Equal(new[] { "1", "Market" }, Assert.Single(Rows(form)).Take(2));
            }
            finally { MyBrokers.SelectedAccountId = null; Close(form); }
        }

        [Fact]
        public async Task StagesAPlansEventsToAChosenAccount()
        {
            var account = await AccountAsync();
            account.Summary.unRealizedPL = -12.5m;
            var plan = Plan("Plan", 5, Event(1, OrderType.MARKET, 1), Event(2, OrderType.LIMIT, 2));
            var form = Open(account, plan);
            try
            {
                // The target account's equity is its balance plus its open P/L.
                Assert.Equal(account.Summary.balance - 12.5m, Ui.Run(() => Ui.Field<NumericUpDown>(form, "numeric_accountEquity").Value));
                Ui.Run(() =>
                {
                    Ui.Field<BetterListView>(form, "listview_events").Items[1].Selected = true;
                    Ui.Field<ToolStripMenuItem>(form, "menuItem_push_selectedStage").ShowDropDown();
                    Ui.Field<ContextMenuStrip>(form, "menu_sendEvents").Items.Cast<ToolStripItem>().Single(i => i.Text == "To " + account.Alias).PerformClick();
                    Ui.Field<ToolStripMenuItem>(form, "menuItem_push_selectedStage").HideDropDown();
                });
                var staged = SavedAccount(account.Id).Orders.Single();
                Assert.Equal((OrderType.LIMIT, OrderTypeGroup.StagedSignal, account.Id, "EUR/USD"), (staged.OrderType, staged.OrderTypeGroup, staged.BrokerAccountId, staged.Instrument.displayName));
                Assert.NotEqual(2, staged.Id);
                Assert.Equal(OrderTypeGroup.ENTRY, plan.Events[1].OrderTypeGroup);
            }
            finally { MyBrokers.SelectedAccountId = null; account.Orders.Clear(); Close(form); }
        }

        [Fact]
        public void TheVolumeCalculatorSwitchesItsInputsBetweenPercentAndDollars()
        {
            var form = Open(null);
            try
            {
                var volume = Ui.Field<DarkNumericUpDown>(form, "numeric_planner_VolumeSize");
                var risk = Ui.Field<DarkNumericUpDown>(form, "numeric_signals_riskPercentage");
                (bool, string, string) Shown(DarkNumericUpDown n) => Ui.Run(() => (n.Visible, n.PrefixSymbol, n.SuffixSymbol));
                Assert.False(Shown(volume).Item1);
                Ui.Run(() => Ui.Field<ComboBox>(form, "combobox_orders_volumeSelect").SelectedIndex = 2);
                Assert.Equal((true, "", "%"), Shown(volume));
                Ui.Run(() => Ui.Field<ComboBox>(form, "combobox_orders_volumeSelect").SelectedIndex = 4);
                Assert.Equal((true, "$", ""), Shown(volume));
                Ui.Run(() => Ui.Field<ComboBox>(form, "combobox_orders_strategyLoss").SelectedIndex = 1);
                Assert.Equal((true, "", "%"), Shown(risk));
                Assert.Equal("$", Ui.Run(() => Ui.Field<DarkLabel>(form, "label_signal_dollarLoss").Text));

                Ui.Call(form, "menu_volume_copyClipboard_Click", null, EventArgs.Empty);
                Assert.Equal((Ui.Run(() => Ui.Field<DarkNumericUpDown>(form, "numeric_planner_entrySize").Value.ToString()), "Copied"),
                    Ui.Run(() => (Clipboard.GetText(), Ui.Field<ToolStripDropDownButton>(form, "toolDrop_planner_volumeSizer").Text)));

                // Reset Fields puts the calculator back to the default size.
                Ui.Call(form, "main_toolstripButton_resetFields_Click_1", null, EventArgs.Empty);
                Assert.False(Shown(volume).Item1);
            }
            finally { Close(form); }
        }

        [Fact]
        public async Task TheTargetLinkOpensTheBrokerSettings()
        {
            var form = Open(null);
            try
            {
                var link = Ui.Field<ToolStripLabel>(form, "toolStripLabel1");
                var opening = Task.Run(() => Ui.Run(() => link.PerformClick()));
                DialogSettings dialog = null;
                Ui.WaitFor(() => (dialog = Application.OpenForms.OfType<DialogSettings>().FirstOrDefault(d => d.Visible)) != null);
                Assert.True(Ui.Run(() => dialog.Owner == form && Ui.Field<Panel>(dialog, "panel_brokerManage").Visible));
                Ui.Run(() => dialog.Close());
                await opening;
            }
            finally { Close(form); }
        }

        [Fact]
        public void TheMainWindowListsStagedSignalsAndRemovesThem()
        {
            const string id = "101-001-0000777-001";
            fx.Server.AddAccount("gameplan-token", id, 30000m, "Staging");
            Directory.CreateDirectory(AppStrings.roamingPathFXGP);
            File.WriteAllText(BrokersFile, JsonConvert.SerializeObject(new[]
            {
                new
                {
                    Id = "standin_" + id, Alias = "Staging", BaseCurrency = "USD", Enabled = true, Favorite = true,
                    Broker = new { Id = "standin", Name = "Stand-in", Provider = "OANDA", ProviderType = "OANDA",
                        Credentials = new { AccountToken = "gameplan-token", AccountId = id, Environment = "Paper" } }
                }
            }));
            MySettings.CurrentSettings = new Setting();
            MySettings.CurrentSettings.GameplanSettings.Gameplans.Add(Plan("Plan", 5, Event(1, OrderType.MARKET, 1)));
            MySettingsHelpers.Save();
            FormMain form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            var trades = Ui.Field<BetterListView>(form, "listview_trades");
            string[] Row() => trades.Items.Cast<BetterListViewItem>().Where(i => ((OrderDetail)i.Tag).OrderTypeGroup == OrderTypeGroup.StagedSignal)
                .Select(i => Enumerable.Range(0, i.SubItems.Count).Select(n => i.SubItems[n].Text).ToArray()).SingleOrDefault();
            try
            {
                Ui.WaitFor(() => !FormMain.isLoading && MyBrokers.CurrentBrokers.Any(b => b.Id == "standin_" + id && b.Summary?.balance == 30000m));
                Ui.Call(form, "toolstrip_trades_signalManager_Click", null, EventArgs.Empty);
                var manager = Ui.Run(() => Application.OpenForms.OfType<FormSignalMgr>().Single());
                Ui.Run(() =>
                {
                    Ui.Field<ToolStripMenuItem>(manager, "menuItem_push_allStage").ShowDropDown();
                    Ui.Field<ContextMenuStrip>(manager, "menu_sendEvents").Items.Cast<ToolStripItem>().Single(i => i.Text == "To Staging").PerformClick();
                    Ui.Field<ToolStripMenuItem>(manager, "menuItem_push_allStage").HideDropDown();
                });
                Close(manager);

                Ui.WaitFor(() => Row() != null);
                Assert.Contains("Market (Staged)", Ui.Run(Row));
                Ui.Run(() =>
                {
                    foreach (BetterListViewItem item in trades.Items) item.Selected = ((OrderDetail)item.Tag).OrderTypeGroup == OrderTypeGroup.StagedSignal;
                    Ui.Call(form, "listview_trades_SelectedIndexChanged_1", trades, EventArgs.Empty);
                    Ui.Call(form, "PopulateCloseMenu");
                });
                string asked = null;
                DarkMessageBox.AutoAnswer = t => { asked = t; return DialogResult.Yes; };
                Ui.Call(form, "NewItem_Click", Ui.Field<ToolStripMenuItem>(form, "contextmenu_Close_Selected"), EventArgs.Empty);
                Assert.NotNull(asked);
                // Removed locally: the list leaves it out and the brokers file keeps it as cancelled.
                Ui.WaitFor(() => Row() == null && SavedAccount("standin_" + id).Orders.Single().Status == OrderStatus.Cancelled);
            }
            finally
            {
                DarkMessageBox.AutoAnswer = null;
                Ui.Run(() => form.Dispose());
                Ui.ForgetMainWindow();
            }
        }

        // The start's sync of a price-list account brings its provider's signals, listed as that account's staged signals.
        [Fact]
        public void APriceListAccountsSyncListsItsProvidersSignals()
        {
            const string id = "101-001-0000778-001";
            fx.Server.AddAccount("pricelist-token", id, 0m, "Provider");
            File.WriteAllText(BrokersFile, JsonConvert.SerializeObject(new[]
            {
                new
                {
                    Id = "pricelist_" + id, Alias = "Price list", BaseCurrency = "USD", Enabled = true, Favorite = true,
                    Broker = new { Id = "pricelist", Name = "Price list", Provider = "Price list", ProviderType = "IBKR_SELRERIA",
                        Credentials = new { AccountToken = "pricelist-token", AccountId = id, Environment = "Paper" } }
                }
            }));
            MySettings.CurrentSettings = new Setting();
            MySettingsHelpers.Save();
            FormMain form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            var trades = Ui.Field<BetterListView>(form, "listview_trades");
            try
            {
                Ui.WaitFor(() => trades.Items.Count == 3);
                var staged = Ui.Run(() => trades.Items.Cast<BetterListViewItem>().Select(i => (OrderDetail)i.Tag).ToList());
                Assert.All(staged, o => Assert.Equal(("pricelist_" + id, OrderTypeGroup.StagedSignal, OrderStatus.Ready), (o.BrokerAccountId, o.OrderTypeGroup, o.Status)));
                Assert.Equal(new[] { ("EUR/USD", OrderType.LimitBuy), ("GBP/USD", OrderType.LimitSell), ("USD/JPY", OrderType.StopBuy) },
                    staged.Select(o => (o.Instrument.displayName, o.OrderType)).OrderBy(o => o.displayName));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
                Ui.ForgetMainWindow();
                MyBrokers.CurrentBrokers.RemoveAll(b => b.Id == "pricelist_" + id); // the manager would list its signals as a plan
            }
        }
    }
}
