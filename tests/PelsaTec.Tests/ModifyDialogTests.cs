using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using go.ui.Controls;
using go.ui.Forms;
using PelsaTec.Helpers.Forms;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;
using Xunit;
using static PelsaTec.Oracle.Enum.OrderEnums;
using Activity = PelsaTec.Oracle.Enum.OrderActionEnums.Activity;

namespace PelsaTec.Tests
{
    // dialog_TPS opened on trade-list items as FormMain ShowTPSLDialog does; its changes go through Operations to the stand-in broker.
    [Collection("stand-in")]
    public class ModifyDialogTests
    {
        readonly StandInFixture fx;
        public ModifyDialogTests(StandInFixture fx) { this.fx = fx; }

        static async Task Send(BrokerAccount a, string pair, OrderType type, decimal units, OrderTypeGroup group, decimal entry = 0)
        {
            var order = new OrderDetail
            {
                BrokerAccountId = a.Id, Instrument = MyCurrencies.CurrencyList.Single(c => c.BrokerAccount == a && c.displayName == pair).instrument,
                OrderType = type, VolumeSize = units, EntryPrice = entry, OrderAction = new OrderAction { Activity = Activity.Create, OrderTypeGroup = group }
            };
            Assert.Equal("", Assert.Single(await Operations.ExecuteOmniActionAsync(order)).ErrorResponseCode);
        }

        // The account's trades and pending orders as the program's syncs list them (the broker's TP/SL orders left out).
        static async Task<List<OrderDetail>> Synced(BrokerAccount a)
        {
            await Operations.ExecuteGetAccountTrades(a);
            await Operations.UpdateAccountPendingOrders(a);
            return a.Orders.Where(o => o.OrderType < OrderType.TakeProfit).OrderBy(o => o.Id).ToList();
        }

        // What the broker holds, read through a second account object so the trade list's objects stay the program's.
        static Task<List<OrderDetail>> Broker(BrokerAccount a) => Synced(StandInFixture.Account(a.Broker.Credentials.AccountToken, a.Broker.Credentials.AccountId, EEnvironment.Paper));

        static string Levels(IEnumerable<OrderDetail> orders) => string.Join(" ", orders.OrderBy(o => o.Id).Select(o =>
            $"{o.Id}:{o.TakeProfitDetails.price:0.#####}/{o.StopLossDetails.price:0.#####}/{o.TrailingStopLossDetails.distance:0.#####}"));

        // Opens the dialog on the selection, fills its controls (name → value; a bool for a check box), presses a button
        // through its handler, answers the modify warning and waits until the dialog is idle or has closed itself.
        static dialog_TPS Modify(IEnumerable<OrderDetail> selected, string button, DialogResult answer = DialogResult.Yes, params (string name, object value)[] fill)
        {
            DarkMessageBox.AutoAnswer = _ => answer;
            var d = Ui.Run(() => { var f = new dialog_TPS(new ObservableCollection<OrderDetail>(selected), new OrderAction()) { takeProfit = true }; f.Show(); return f; });
            Ui.Run(() =>
            {
                foreach (var (name, value) in fill)
                    if (value is bool on) Ui.Field<DarkCheckBox>(d, name).Checked = on; else Ui.Field<DarkNumericUpDown>(d, name).Value = (decimal)value;
            });
            Ui.Call(d, button, null, EventArgs.Empty);
            Ui.WaitFor(() => d.IsDisposed || Ui.Field<Control>(d, "button_Apply").Enabled);
            DarkMessageBox.AutoAnswer = null;
            Ui.Run(() => { if (!d.IsDisposed) d.Close(); });
            return d;
        }

        [Fact]
        public async Task TakeProfitStopLossAndTrailingStopAreSetAndClearedAtTheBroker()
        {
            var a = await fx.NewAccountAsync();
            await Send(a, "EUR/USD", OrderType.Long, 1000, OrderTypeGroup.MarketOrder);
            await Send(a, "GBP/USD", OrderType.Short, -500, OrderTypeGroup.MarketOrder);
            await Send(a, "EUR/USD", OrderType.LimitBuy, 300, OrderTypeGroup.PendingOrder, 1.07m);
            var list = await Synced(a);
            var (eur, gbp, limit) = (list[0], list[1], list[2]);
            decimal Price(OrderDetail o, bool ask) { var p = MyCurrencies.CurrencyList.Single(c => c.BrokerAccount == a && c.displayName == o.Instrument.displayName).price; return ask ? p.asks[0].price : p.bids[0].price; }

            // One trade: a trailing stop, then TP in price and SL in pips with "apply all", which keeps the trailing stop.
            Modify(new[] { eur }, "tp_toolstripButton_applyTrailing_Click", DialogResult.Yes, ("check_trailingStop", true), ("numeric_trailingStop", 20m));
            Modify(new[] { eur }, "button_saveWindow_Click", DialogResult.Yes, ("checkbox_orders_TPPrice", true), ("numeric_orders_TPPrice", 1.2m), ("checkbox_orders_SLPricePips", true), ("numeric_orders_SLPricePips", 30m));
            Assert.Equal((1.2m, Price(eur, true) - 0.003m, 0.002m), (eur.TakeProfitDetails.price, eur.StopLossDetails.price, eur.TrailingStopLossDetails.distance));
            Assert.Equal(Levels(list), Levels(await Broker(a)));
            foreach (var clear in new[] { "tp_toolstripButton_clearTrailing_Click", "tp_toolstripButton_clearTP_Click", "tp_toolstripButton_clearSL_Click" })
                Modify(new[] { eur }, clear);
            Assert.Equal(Levels(list), Levels(await Broker(a)));
            Assert.Equal((0m, 0m, 0m), (eur.TakeProfitDetails.price, eur.StopLossDetails.price, eur.TrailingStopLossDetails.distance));

            // Two trades and a pending order: TP and SL in pips from each one's own price; the pending order is replaced.
            long pendingId = limit.Id;
            Modify(list, "button_saveWindow_Click", DialogResult.Yes, ("checkbox_orders_TPPricePips", true), ("numeric_orders_TPPricePips", 50m), ("checkbox_orders_SLPricePips", true), ("numeric_orders_SLPricePips", 25m));
            Assert.Equal((Price(gbp, false) - 0.005m, Price(gbp, false) + 0.0025m), (gbp.TakeProfitDetails.price, gbp.StopLossDetails.price));
            Assert.Equal((Price(limit, true) + 0.005m, Price(limit, true) - 0.0025m), (limit.TakeProfitDetails.price, limit.StopLossDetails.price));
            Assert.NotEqual(pendingId, limit.Id);
            Assert.Equal(Levels(list), Levels(await Broker(a)));
            Modify(list, "tp_toolstripButton_clearTP_Click");
            Modify(list, "tp_toolstripButton_clearSL_Click");
            Assert.Equal(Levels(list), Levels(await Broker(a)));
            Assert.All(list, o => Assert.Equal((0m, 0m), (o.TakeProfitDetails.price, o.StopLossDetails.price)));
        }

        [Fact]
        public async Task DeclinedWarningSendsNoOrder()
        {
            var a = await fx.NewAccountAsync();
            await Send(a, "EUR/USD", OrderType.Long, 1000, OrderTypeGroup.MarketOrder);
            await Send(a, "EUR/USD", OrderType.LimitBuy, 300, OrderTypeGroup.PendingOrder, 1.07m);
            var list = await Synced(a);
            Modify(list, "tp_toolstripButton_applyTP_Click", DialogResult.Yes, ("checkbox_orders_TPPricePips", true), ("numeric_orders_TPPricePips", 40m));
            long last = (await Operations.GetAccountSummary(a)).lastTransactionID;
            string levels = Levels(list);

            // The orders now carry the last change's actions: a declined warning must not send them, nor the other legs.
            foreach (var button in new[] { "button_saveWindow_Click", "tp_toolstripButton_applyTP_Click", "tp_toolstripButton_applySL_Click", "tp_toolstripButton_applyTrailing_Click", "tp_toolstripButton_clearTP_Click" })
                Modify(list, button, DialogResult.No, ("checkbox_orders_SLPricePips", true), ("numeric_orders_SLPricePips", 20m), ("check_trailingStop", true));
            Assert.Equal(last, (await Operations.GetAccountSummary(a)).lastTransactionID);
            Assert.Equal(levels, Levels(await Broker(a)));
        }
    }
}
