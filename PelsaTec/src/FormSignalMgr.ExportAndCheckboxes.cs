/*
 * Turns the selected order events (or all of them when none are selected) into CSV text for the
 * clipboard or a file, and keeps the order form's paired price checkboxes exclusive and coloured
 * to match the order type. ExportEventsWithFeedback wraps ExportEventsTo and shows a temporary
 * status on the export toolbar button. The pair, take-profit and stop-loss handlers set each
 * other's Checked state, so each handler runs again inside the others until the values settle. The
 * colouring code reads combobox_orders_orderType.SelectedItem, so the order-type combo must have a
 * selection before these handlers fire.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using PelsaTec.Helpers.Brokers;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using PelsaTec.Themes;
using ComponentOwl.BetterListView;
using PelsaTec.Oracle.Enum;
using System.IO;
using System.Reflection;
using System.Linq;
using PelsaTec.Helpers.Strings;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Signals;
using PelsaTec.Oracle;
using System.ComponentModel;
using PelsaTec.Models;
using static PelsaTec.Oracle.Enum.OrderEnums;

namespace PelsaTec
{
    public partial class FormSignalMgr
    {
        /// <summary>
        /// Contains no await, so it runs to completion on the caller's thread: the clipboard write
        /// or save dialog finishes before the caller goes on. Rows whose Tag is not an OrderDetail,
        /// or whose Id has no match in SelectedGameplan.Events, are skipped without notice.
        /// </summary>
        private async void ExportEventsTo(bool clipboard)
        {
            // With no selection the whole list is exported, so the export is never empty just
            // because nothing was clicked.
            var events = listview_events.SelectedItems.Count > 0 ?
            listview_events.SelectedItems.Cast<BetterListViewItem>() :
            listview_events.Items.Cast<BetterListViewItem>();
            var _retVal = new List<SignalManager.OrderSignal>();
            foreach (BetterListViewItem ev in events)
            {
                var _tag = ev.Tag;
                // The list item only carries the order's Id; the full record comes from
                // SelectedGameplan.Events, and the first match is used if an Id appears twice.
                if (_tag is Oracle.TradeLibrary.Order.OrderDetail _order)
                {
                    var o = SelectedGameplan.Events.FirstOrDefault(x => x.Id == _order.Id);
                    if (o != null)
                    {
                        // GTD times are parsed with the current culture; a null or unparsable
                        // string yields null rather than an error. ProviderId is the alias of the
                        // matching broker account, or null when the lookup returns null. Note and
                        // TradeNotes both take o.TradeNotes.
                        _retVal.Add(new SignalManager.OrderSignal()
                        {
                            Id = o.Id,
                            Instrument = o.Instrument.displayName?.ToString(),
                            TakeProfitPrice = o.TakeProfitDetails?.price,
                            TakeProfitDistance = o.TakeProfitDetails?.distance,
                            TakeProfitGTD = DateTime.TryParse(o.TakeProfitDetails?.gtdTime, out var _takeProfitGTD) ? _takeProfitGTD : (DateTime?)null,
                            StopLossGTD = DateTime.TryParse(o.StopLossDetails?.gtdTime, out var _stopLossGTD) ? _stopLossGTD : (DateTime?)null,
                            StopLossPrice = o.StopLossDetails?.price,
                            StopLossDistance = o.StopLossDetails?.distance,
                            TrailingStopDistance = o.TrailingStopLossDetails?.distance,
                            OrderType = o.OrderType.ToString(),
                            OrderTypeGroup = o.OrderTypeGroup.ToString(),
                            CreatedOn = o.CreatedOn,
                            ExpiresOn = o.ExpiresOn,
                            VolumeSize = o.VolumeSize,
                            ProviderId = MyBrokerHelper.FindBrokerAccounts(o.BrokerAccountId)?.Alias,
                            Note = o.TradeNotes,
                            EntryPrice = o.EntryPrice,
                            TradeNotes = o.TradeNotes
                        });
                    }
                }
            }

            // When nothing matched, no text is built, and neither the clipboard nor any file is
            // touched.
            if (_retVal.Any() == true)
            {
                var sb = new StringBuilder();
                // The header and every row use this same properties array, so each value lands
                // under the column named after its property.
                var properties = typeof(SignalManager.OrderSignal).GetProperties();
                sb.AppendLine(string.Join(",",
                    properties.Select(p => p.Name)
                ));

                foreach (var signal in _retVal)
                {
                    var values = properties.Select(p =>
                    {
                        var value = p.GetValue(signal);
                        // A null value gives an empty field, so "a,,b" means the middle property
                        // had no value.
                        if (value == null) return "";
                        // A nullable DateTime that has a value is boxed as a plain DateTime and
                        // matches here; "o" gives a round-trip ISO 8601 string independent of
                        // culture.
                        if (value is DateTime dt) return dt.ToString("o");
                        // Numbers use the invariant culture so decimals always print with a dot
                        // (1.2345, never 1,2345). Any comma in the text becomes a space so it
                        // cannot split a column: a note "buy, hold" becomes "buy  hold".
                        return (value is IFormattable f ? f.ToString(null, System.Globalization.CultureInfo.InvariantCulture) : value.ToString()).Replace(",", " ");
                    });
                    sb.AppendLine(string.Join(",", values));
                }

                if (clipboard == true)
                {
                    Clipboard.SetText(sb.ToString());
                }
                else
                {
                    using (var sf = new SaveFileDialog())
                    {
                        sf.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                        // The default file name is the gameplan name after MakeFileNameSafe, plus
                        // ".csv"; nothing is written if the dialog is cancelled.
                        sf.FileName = SelectedGameplan.Name.MakeFileNameSafe() + ".csv";
                        if (sf.ShowDialog() == DialogResult.OK)
                        {
                            File.WriteAllText(sf.FileName, sb.ToString(), Encoding.UTF8);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the success icon and text first, runs the export, then waits five seconds before
        /// restoring the default icon and the "Manage Events" label. The await on Task.Delay frees
        /// the UI thread during the wait and resumes on it afterwards, so the button can be updated
        /// safely. A second click within the five seconds starts its own delay, and the first one's
        /// restore happens on its own schedule.
        /// </summary>
        private async Task ExportEventsWithFeedback(bool toClipboard, string successMessage)
        {
            toolstripbutton_logsMain_exportEvents.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
            toolstripbutton_logsMain_exportEvents.Text = successMessage;

            // Because ExportEventsTo has no await inside, the clipboard write or save dialog is
            // finished before the five-second delay starts.
            ExportEventsTo(toClipboard);
            await Task.Delay(5000);

            toolstripbutton_logsMain_exportEvents.Image = renlavik.Icons.Action.Action16.fxgp_res_push_16;
            toolstripbutton_logsMain_exportEvents.Text = "Manage Events";
        }

        //********************************************* Operator Events ********************************************//
        private async void menuItem_export_toClipboard_Click(object sender, EventArgs e)
        {
            // Clipboard export; the message is what the toolbar button shows for five seconds.
            await ExportEventsWithFeedback(true, "Exported Events to Clipboard");
        }

        private async void menuItem_export_toCSV_Click(object sender, EventArgs e)
        {
            // CSV file export through the save dialog, with the same five-second feedback.
            await ExportEventsWithFeedback(false, "Exported Events to CSV");
        }
        /// <summary>
        /// Records in menu_export.Tag the name of the menu item that opened this drop-down. When
        /// the strip has no owning menu item, Tag keeps its previous value.
        /// </summary>
        private void menu_export_Opening(object sender, CancelEventArgs e)
        {
            var contextMenu = sender as ContextMenuStrip;
            if (contextMenu != null)
            {
                var menuItem = contextMenu.OwnerItem as ToolStripMenuItem;
                if (menuItem != null)
                {
                    menu_export.Tag = menuItem.Name;
                }
            }
        }
        /// <summary>
        /// Keeps the pair price and pair pips boxes exclusive in both directions: checking pips
        /// unchecks price, and unchecking pips checks price. Setting PairPrice.Checked starts its
        /// handler, which sets Pips to the value it already has, so no further change event fires
        /// and the loop stops.
        /// </summary>
        private void checkbox_orders_PairPricePips_CheckedChanged(object sender, EventArgs e)
        {
            if (checkbox_orders_PairPricePips.Checked == true)
            {
                checkbox_orders_PairPrice.Checked = false;
            }
            else
            {
                checkbox_orders_PairPrice.Checked = true;
            }
        }

        /// <summary>
        /// Recolours all the price checkboxes from their current state without changing any Checked
        /// value, so it can be called after the order type changes.
        /// </summary>
        private void UpdateCheckboxBackColors()
        {
            var _bgDark = MyAppTheme.UI.BackgroundDark;
            // Starts as the default Color; an order type outside both case groups leaves it that
            // way, and the pair boxes get that colour.
            var _accent = new Color();
            // Throws if the combo has no selected item. MARKET, LIMIT and ORDER_BOOK take the Buy
            // accent; MARKET_IF_TOUCHED, TRAILING_STOP_LOSS and STOP take the Sell accent.
            switch (OrderHelper.StringToOrderType(combobox_orders_orderType.SelectedItem.ToString()))
            {
                case OrderType.MARKET:
                case OrderType.LIMIT:
                case OrderType.ORDER_BOOK:
                    {
                        _accent = MyAppTheme.Actions.Buy;
                        break;
                    }
                case OrderType.MARKET_IF_TOUCHED:
                case OrderType.TRAILING_STOP_LOSS:
                case OrderType.STOP:
                    {
                        _accent = MyAppTheme.Actions.Sell;
                        break;
                    }
            }
            // While the pips box is visible, the accent goes to whichever of the pair is checked.
            // While it is hidden, the price box always gets the accent, whatever its state.
            if (checkbox_orders_PairPricePips.Visible == true)
            {
                if (checkbox_orders_PairPrice.Checked == true)
                {
                    checkbox_orders_PairPrice.BackColor = _accent;
                    checkbox_orders_PairPricePips.BackColor = _bgDark;
                }
                else
                {
                    checkbox_orders_PairPrice.BackColor = _bgDark;
                    checkbox_orders_PairPricePips.BackColor = _accent;
                }
            }
            else
            {
                checkbox_orders_PairPrice.BackColor = _accent;
                checkbox_orders_PairPricePips.BackColor = _bgDark;
            }

            if (checkbox_orders_TPPrice.Checked == true)
            {
                // Unlike the pair switch above, any type outside the Buy group falls to default
                // here, so unlisted types get the Sell colour.
                switch (OrderHelper.StringToOrderType(combobox_orders_orderType.SelectedItem.ToString()))
                {
                    case OrderType.MARKET:
                    case OrderType.LIMIT:
                    case OrderType.ORDER_BOOK:
                        {
                            checkbox_orders_TPPrice.BackColor = MyAppTheme.Actions.Buy;
                            break;
                        }
                    default:
                        {
                            checkbox_orders_TPPrice.BackColor = MyAppTheme.Actions.Sell;
                            break;
                        }
                }
            }
            else
            {
                checkbox_orders_TPPrice.BackColor = MyAppTheme.UI.BackgroundDark;
            }

            // Only the price boxes are recoloured here; the TP and SL pips boxes keep whatever
            // colour their own handlers last set.
            if (checkbox_orders_SLPrice.Checked == true)
            {
                switch (OrderHelper.StringToOrderType(combobox_orders_orderType.SelectedItem.ToString()))
                {
                    case OrderType.MARKET:
                    case OrderType.LIMIT:
                    case OrderType.ORDER_BOOK:
                        {
                            checkbox_orders_SLPrice.BackColor = MyAppTheme.Actions.Buy;
                            break;
                        }
                    default:
                        {
                            checkbox_orders_SLPrice.BackColor = MyAppTheme.Actions.Sell;
                            break;
                        }
                }
            }
            else
            {
                checkbox_orders_SLPrice.BackColor = MyAppTheme.UI.BackgroundDark;
            }
        }

        /// <summary>
        /// Mirror of the pips handler. With pips visible, it sets pips to the opposite of price and
        /// swaps the accent between them. With pips hidden, price cannot be left unchecked.
        /// </summary>
        private void checkbox_orders_PairPrice_CheckedChanged(object sender, EventArgs e)
        {
            var _bgDark = MyAppTheme.UI.BackgroundDark;
            var _accent = new Color();
            switch (OrderHelper.StringToOrderType(combobox_orders_orderType.SelectedItem.ToString()))
            {
                case OrderType.MARKET:
                case OrderType.LIMIT:
                case OrderType.ORDER_BOOK:
                    {
                        _accent = MyAppTheme.Actions.Buy;
                        break;
                    }
                case OrderType.MARKET_IF_TOUCHED:
                case OrderType.TRAILING_STOP_LOSS:
                case OrderType.STOP:
                    {
                        _accent = MyAppTheme.Actions.Sell;
                        break;
                    }
            }
            if (checkbox_orders_PairPricePips.Visible == true)
            {
                if (checkbox_orders_PairPrice.Checked == true)
                {
                    checkbox_orders_PairPricePips.BackColor = _bgDark; // Make Pips Pair Color UI darker
                    // Unchecking pips starts the pips handler, which sets price to false; price is
                    // already false, so nothing fires again.
                    checkbox_orders_PairPricePips.Checked = false;
                    checkbox_orders_PairPrice.BackColor = _accent;
                }
                else
                {
                    checkbox_orders_PairPricePips.BackColor = _accent;
                    checkbox_orders_PairPricePips.Checked = true;
                    checkbox_orders_PairPrice.BackColor = _bgDark;
                }
            }
            else
            {
                // With pips hidden, an uncheck is undone at once. The re-check starts this handler
                // again with Checked true, and that pass changes nothing in the hidden branch.
                if (checkbox_orders_PairPrice.Checked == false)
                {
                    checkbox_orders_PairPrice.Checked = true;
                    checkbox_orders_PairPricePips.BackColor = _accent;
                }
            }
        }
        /// <summary>
        /// Checking pips unchecks the price box and takes the Buy or Sell colour for the order
        /// type. Unchecking it does not check the price box, so both can end up off.
        /// </summary>
        private void checkbox_orders_TPPricePips_CheckedChanged(object sender, EventArgs e)
        {
            if (checkbox_orders_TPPricePips.Checked == true)
            {
                // This starts the price box's handler, which only darkens it because it is now
                // unchecked.
                checkbox_orders_TPPrice.Checked = false;
                switch (OrderHelper.StringToOrderType(combobox_orders_orderType.SelectedItem.ToString()))
                {
                    case OrderType.MARKET:
                    case OrderType.LIMIT:
                    case OrderType.ORDER_BOOK:
                        {
                            checkbox_orders_TPPricePips.BackColor = MyAppTheme.Actions.Buy;
                            break;
                        }
                    default:
                        {
                            checkbox_orders_TPPricePips.BackColor = MyAppTheme.Actions.Sell;
                            break;
                        }
                }
            }
            else
            {
                checkbox_orders_TPPricePips.BackColor = MyAppTheme.UI.BackgroundDark;
            }
        }
        /// <summary>
        /// Same rule for the take-profit price box: checking it clears the pips box, whose handler
        /// then darkens that box.
        /// </summary>
        private void checkbox_orders_TPPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (checkbox_orders_TPPrice.Checked == true)
            {
                checkbox_orders_TPPricePips.Checked = false;
                switch (OrderHelper.StringToOrderType(combobox_orders_orderType.SelectedItem.ToString()))
                {
                    case OrderType.MARKET:
                    case OrderType.LIMIT:
                    case OrderType.ORDER_BOOK:
                        {
                            checkbox_orders_TPPrice.BackColor = MyAppTheme.Actions.Buy;
                            break;
                        }
                    default:
                        {
                            checkbox_orders_TPPrice.BackColor = MyAppTheme.Actions.Sell;
                            break;
                        }
                }
            }
            else
            {
                checkbox_orders_TPPrice.BackColor = MyAppTheme.UI.BackgroundDark;
            }
        }
        /// <summary>
        /// Stop-loss version of the take-profit pips rule: checking clears the price box, and
        /// unchecking leaves both off.
        /// </summary>
        private void checkbox_orders_SLPricePips_CheckedChanged(object sender, EventArgs e)
        {
            if (checkbox_orders_SLPricePips.Checked == true)
            {
                checkbox_orders_SLPrice.Checked = false;
                switch (OrderHelper.StringToOrderType(combobox_orders_orderType.SelectedItem.ToString()))
                {
                    case OrderType.MARKET:
                    case OrderType.LIMIT:
                    case OrderType.ORDER_BOOK:
                        {
                            checkbox_orders_SLPricePips.BackColor = MyAppTheme.Actions.Buy;
                            break;
                        }
                    default:
                        {
                            checkbox_orders_SLPricePips.BackColor = MyAppTheme.Actions.Sell;
                            break;
                        }
                }
            }
            else
            {
                checkbox_orders_SLPricePips.BackColor = MyAppTheme.UI.BackgroundDark;
            }
        }

        /// <summary>
        /// Checking the stop-loss price box clears the pips box; the colour depends on whether the
        /// order type is in the Buy group.
        /// </summary>
        private void checkbox_orders_SLPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (checkbox_orders_SLPrice.Checked == true)
            {
                checkbox_orders_SLPricePips.Checked = false;
                switch (OrderHelper.StringToOrderType(combobox_orders_orderType.SelectedItem.ToString()))
                {
                    case OrderType.MARKET:
                    case OrderType.LIMIT:
                    case OrderType.ORDER_BOOK:
                        {
                            checkbox_orders_SLPrice.BackColor = MyAppTheme.Actions.Buy;
                            break;
                        }
                    default:
                        {
                            checkbox_orders_SLPrice.BackColor = MyAppTheme.Actions.Sell;
                            break;
                        }
                }
            }
            else
            {
                checkbox_orders_SLPrice.BackColor = MyAppTheme.UI.BackgroundDark;
            }
        }

        private void link_signal_EntryPrice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies the displayed entry price (the link part of "Current: x") into the order
            // price field if it parses as a decimal in the current culture. Setting Value outside
            // the numeric control's range throws.
            if (Decimal.TryParse(link_signal_EntryPrice.Text.Substring(link_signal_EntryPrice.Text.IndexOf(':') + 1), out decimal _value))
            {
                numeric_orders_PairPrice.Value = _value;
            }
        }

        /// <summary>
        /// The relative-time panel is shown only while the expiration checkbox is checked.
        /// </summary>
        private void darkCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            panel_relativeTime.Visible = (checkbox_planner_expiration.Checked == true);
        }

        private void numeric_planner_expiration_ValueChanged(object sender, EventArgs e)
        {
            // Only a value of exactly 1 gives the singular: 1 shows "hour", while 0, 2 or 1.5 show
            // "hours".
            numeric_planner_expiration.SuffixSymbol = numeric_planner_expiration.Value == 1 ? "hour" : "hours";
        }

        private void numeric_planner_trailing_ValueChanged(object sender, EventArgs e)
        {
            // Same rule as the expiration suffix: exactly 1 gives "pip", any other value gives
            // "pips".
            numeric_planner_trailing.SuffixSymbol = numeric_planner_trailing.Value == 1 ? "pip" : "pips";
        }

        private void checkbox_planner_trailingStop_CheckedChanged(object sender, EventArgs e)
        {
            // The trailing distance input is visible only while the trailing-stop checkbox is
            // checked.
            numeric_planner_trailing.Visible = checkbox_planner_trailingStop.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not from a
            // finalizer, because other managed objects may already be finalized by then.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base form releases its own resources whichever branch was
            // taken.
            base.Dispose(disposing);
        }
    }
}
