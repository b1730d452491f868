using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using go.ui.Controls;
using go.ui.Forms;
using PelsaTec.Helpers.Brokers;
using PelsaTec.Interop.Logging;
using PelsaTec.Languages;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;

namespace PelsaTec
{
    // The handlers the designer parts wire; the work is done by the other FormMain parts.
    public partial class FormMain : DarkForm
    {
        #region Main pair

        /// <summary>
        /// Makes the pair the terminal's pair. A pair row may hold a placeholder without an
        /// account, so the selected account is used then. Nothing changes while a trade is edited.
        /// </summary>
        private void SetMainCurrencyPair(CurrencyPairInfo pair)
        {
            if (pair == null || OrderEditMode) return;

            MyCurrencies.SetSelected(pair.displayName, pair.BrokerAccount?.Id ?? MyBrokers.SelectedAccount?.Id);
            if (MySettings.CurrentSettings.HomeSettings.lastInstrument != pair.displayName)
            {
                MySettings.CurrentSettings.HomeSettings.lastInstrument = pair.displayName;
                MyLogger.CreateLogChange("lastInstrument", pair.displayName);
                MySettingsHelpers.Save();
            }

            SetTerminalMarketCurrency();
            RefreshTerminalMarketPrices();
            RefreshTerminalPriceLocal();
            RefreshTerminalTPSLPrice(null, true);
        }

        #endregion

        #region Trade list

        /// <summary>
        /// The selection feeds SelectedTradeListItems, which every trade action reads. The split
        /// buttons get their actions here, so they never run with an empty Tag (the Close menu is
        /// filled when it opens).
        /// </summary>
        private void listview_trades_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SelectedTradeListItems.Clear();
            foreach (BetterListViewItem item in listview_trades.SelectedItems)
            {
                if (item.Tag is OrderDetail order) SelectedTradeListItems.Add(order);
            }

            toolstrip_trades_MainReduce.Tag = new OrderAction { Activity = OrderActionEnums.Activity.Reduce, Gatekeep = OrderActionEnums.Gatekeep.Dialog };
            toolstrip_trades_MainExitTrade.Tag = new OrderAction { Activity = OrderActionEnums.Activity.Close, Gatekeep = OrderActionEnums.Gatekeep.Dialog, PercentReduction = 100 };
            UpdateMainTradeMenu();
            // The totals label is hidden until there is a selection to total (it then keeps the last totals).
            if (SelectedTradeListItems.Count > 0) statusTemplate.Visible = true;
            updateStatus();
        }

        /// <summary>
        /// Instant close: with the trade check boxes on (AllowInstantClose), unchecking a trade
        /// closes it after the reduce warning. Checks made by code, and re-checks, do nothing.
        /// </summary>
        private void listview_trades_ItemChecked(object sender, BetterListViewItemCheckedEventArgs eventArgs)
        {
            BetterListViewItem item = eventArgs.Item;
            if (isLoading || item == null || item.Checked || !listview_trades.Focused
                || listview_trades.CheckBoxes == BetterListViewCheckBoxes.Hide || !(item.Tag is OrderDetail order))
                return;

            listview_trades.SelectedItems.Clear();
            item.Selected = true;
            SelectedTradeListItems.Clear();
            SelectedTradeListItems.Add(order);
            order.OrderAction = new OrderAction
            {
                Activity = OrderActionEnums.Activity.Close,
                TargetGroup = OrderActionEnums.TargetGroup.All,
                Gatekeep = OrderActionEnums.Gatekeep.None,
                PercentReduction = 100
            };
            NewItem_Click(item, EventArgs.Empty);
        }

        private void listview_trades_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            SelectItemAt(listview_trades, e);
            menu_mainTrade.Show(listview_trades, e.Location);
        }

        private void listview_trades_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) ShowCustomManageTPWindow();
        }

        // The designer makes these headers non-clickable (no sorting), so this never runs.
        private void listview_trades_ColumnClicked(object sender, BetterListViewColumnClickedEventArgs eventArgs)
        {
        }

        // Rows are written by column name, so after a reorder the list is rebuilt from the saved layout.
        private void listview_trades_ColumnReordered(object sender, BetterListViewColumnReorderedEventArgs eventArgs)
        {
            SaveTradeColumnSettings();
            ResetTradeListview();
        }

        private void listview_trades_ColumnWidthChanged(object sender, BetterListViewColumnWidthChangedEventArgs eventArgs)
        {
            if (!isLoading) SaveTradeColumnSettings();
        }

        // Right-clicking an unselected row selects only that row, so the menu acts on it.
        private static void SelectItemAt(BetterListView listView, MouseEventArgs e)
        {
            ListViewItem item = listView.GetItemAt(e.X, e.Y);
            if (item == null || item.Selected) return;
            listView.SelectedItems.Clear();
            item.Selected = true;
        }

        #endregion

        #region Trade menus

        /// <summary>
        /// Reduce offers the percentages for the selected trades, Reduce Position the same for
        /// their whole positions.
        /// </summary>
        private void contextmenu_MainTrade_Opening(object sender, CancelEventArgs e)
        {
            UpdateMainTradeMenu();
            contextmenu_MainTrade_ReduceTrade.DropDownItems.Clear();
            contextmenu_MainTrade_ReduceTrade.DropDownItems.AddRange(PopulatePercentagesToMenu(new OrderAction
            {
                Activity = OrderActionEnums.Activity.Reduce,
                TargetGroup = OrderActionEnums.TargetGroup.All
            }));
            contextmenu_MainTrade_ReducePosition.DropDownItems.Clear();
            contextmenu_MainTrade_ReducePosition.DropDownItems.AddRange(PopulatePercentagesToMenu(new OrderAction
            {
                Activity = OrderActionEnums.Activity.Reduce,
                OrderTypeGroup = OrderEnums.OrderTypeGroup.All,
                TargetGroup = OrderActionEnums.TargetGroup.All
            }));
            int count = SelectedTradeListItems.Count;
            contextmenu_MainTrade_Duplicate.Enabled = count == 1;
            contextmenu_MainTrade_modifyInTerminal.Enabled = count == 1 && !OrderEditMode;
            contextmenu_MainTrade_Close.Enabled = count > 0;
            contextmenu_MainTrade_ReduceTrade.Enabled = contextmenu_MainTrade_ReducePosition.Enabled = count > 0;
            menu_mainTrade_aiSummary.Enabled = count > 0;
        }

        private void contextmenu_MainTrade_Modify_Click(object sender, EventArgs e)
        {
            ShowCustomManageTPWindow();
        }

        /// <summary>
        /// Copies the trade into the terminal and switches it to edit mode; the TP and SL fields
        /// get the trade's own levels, which CREATE (now UPDATE) sends.
        /// </summary>
        private void contextmenu_MainTrade_modifyInTerminal_Click(object sender, EventArgs e)
        {
            if (SelectedTradeListItems.Count != 1 || OrderEditMode) return;
            OrderDetail order = SelectedTradeListItems[0];

            contextmenu_MainTrade_Duplicate_Click(sender, e);
            SetTerminalEditMode();
            if ((order.TakeProfitDetails?.price ?? 0m) > 0m) numeric_orders_TPPrice.Value = order.TakeProfitDetails.price;
            if ((order.StopLossDetails?.price ?? 0m) > 0m) numeric_orders_SLPrice.Value = order.StopLossDetails.price;
        }

        private void contextmenu_Close_Opening(object sender, CancelEventArgs e)
        {
            PopulateCloseMenu();
        }

        private void contextmenu_ReduceSmall_Opening(object sender, CancelEventArgs e)
        {
            if (SelectedTradeListItems.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            menu_ReduceSmall.Items.Clear();
            menu_ReduceSmall.Items.AddRange(PopulatePercentagesToMenu(new OrderAction
            {
                Activity = OrderActionEnums.Activity.Reduce,
                TargetGroup = OrderActionEnums.TargetGroup.All
            }));
        }

        // Mono opens a split button's drop-down, and raises its Opening, only when it already has items.
        private void toolstrip_trades_MainReduce_DropDownOpening(object sender, EventArgs e)
        {
            contextmenu_ReduceSmall_Opening(sender, new CancelEventArgs());
        }

        // menu_tps serves both the take-profit and the stop-loss item; its Tag tells the Custom
        // item which one opened it (menu_trailing_customPips sets "trailingStop").
        private void menu_mainTrade_takeProfit_DropDownOpening(object sender, EventArgs e)
        {
            menu_tps.Tag = "takeProfit";
        }

        private void menu_mainTrade_stopLoss_DropDownOpening(object sender, EventArgs e)
        {
            menu_tps.Tag = "stopLoss";
        }

        private void menu_tps_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = SelectedTradeListItems.Count == 0;
            menu_tps_clearTrailing.Enabled = SelectedTradeListItems.Any(o => (o.TrailingStopLossDetails?.trailingStopValue ?? 0m) != 0m);
        }

        private void menu_tps_custom_Click(object sender, EventArgs e)
        {
            if (SelectedTradeListItems.Count == 0) return;
            string target = menu_tps.Tag as string;
            ShowTPSLDialog(SelectedTradeListItems, new OrderAction(),
                target != "stopLoss" && target != "trailingStop", target == "stopLoss", target == "trailingStop");
        }

        #endregion

        #region Order terminal

        private void checkbox_order_BuyMarket_Click(object sender, EventArgs e) => SelectTerminalOrderType(OrderEnums.OrderType.MarketOrderBuy);
        private void checkbox_order_BuyLimit_Click(object sender, EventArgs e) => SelectTerminalOrderType(OrderEnums.OrderType.LimitOrderBuy);
        private void checkbox_order_BuyStop_Click(object sender, EventArgs e) => SelectTerminalOrderType(OrderEnums.OrderType.EntryOrderBuy);
        private void checkbox_order_SellMarket_Click(object sender, EventArgs e) => SelectTerminalOrderType(OrderEnums.OrderType.MarketOrderSell);
        private void checkbox_order_SellLimit_Click(object sender, EventArgs e) => SelectTerminalOrderType(OrderEnums.OrderType.LimitOrderSell);
        private void checkbox_order_SellStop_Click(object sender, EventArgs e) => SelectTerminalOrderType(OrderEnums.OrderType.EntryOrderSell);

        /// <summary>
        /// Checks the one order type box, puts TP above SL for buys (below for sells) and
        /// recalculates the entry, TP and SL prices for the new side.
        /// </summary>
        private void SelectTerminalOrderType(OrderEnums.OrderType orderType)
        {
            SetTerminalOrderType(orderType);
            SetOrderPanelTPSLPositions(new OrderDetail { OrderType = orderType });
            RefreshTerminalPriceLocal();
            RefreshTerminalTPSLPrice(null, true);
        }

        // Price and pips modes are exclusive, as in dialog_TPS: checking one unchecks the other,
        // whose own handler then runs. Only the checking side acts, so the pair does not loop.
        private void checkbox_orders_TPPrice_CheckChanged(object sender, EventArgs e)
        {
            if (checkbox_orders_TPPrice.Checked) checkbox_orders_TPPricePips.Checked = false;
            TerminalCheckColorDeterminator();
        }

        private void checkbox_orders_TPPricePips_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkbox_orders_TPPricePips.Checked) checkbox_orders_TPPrice.Checked = false;
            RefreshTerminalFromEdit(false);
        }

        private void checkbox_orders_SLPrice_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkbox_orders_SLPrice.Checked) checkbox_orders_SLPricePips.Checked = false;
            TerminalCheckColorDeterminator();
        }

        private void checkbox_orders_SLPricePips_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkbox_orders_SLPricePips.Checked) checkbox_orders_SLPrice.Checked = false;
            RefreshTerminalFromEdit(false);
        }

        /// <summary>
        /// Also run by SetTerminalOrderType with the pips box as sender after a market type
        /// switched pips mode off, so the entry price follows the plain price mode.
        /// </summary>
        private void checkbox_orders_PairPrice_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkbox_orders_PairPrice.Checked) checkbox_orders_PairPricePips.Checked = false;
            RefreshTerminalFromEdit(true);
        }

        private void checkbox_orders_PairPricePips_CheckedChanged_2(object sender, EventArgs e)
        {
            if (checkbox_orders_PairPricePips.Checked) checkbox_orders_PairPrice.Checked = false;
            RefreshTerminalFromEdit(true);
        }

        // A value the user types or spins checks its mode box; values written by the refresh
        // leave the boxes alone. Pip counts are kept in the settings.
        private void numeric_orders_TPPrice_ValueChanged(object sender, EventArgs e)
        {
            if (IsUserChange(sender)) checkbox_orders_TPPrice.Checked = true;
        }

        private void numeric_orders_SLPrice_ValueChanged(object sender, EventArgs e)
        {
            if (IsUserChange(sender)) checkbox_orders_SLPrice.Checked = true;
        }

        private void numeric_orders_TPPricePips_ValueChanged(object sender, EventArgs e)
        {
            if (!IsUserChange(sender)) return;
            checkbox_orders_TPPricePips.Checked = true;
            MySettings.CurrentSettings.HomeSettings.OrderTerminal.takeProfitPips = numeric_orders_TPPricePips.Value;
            MySettingsHelpers.Save();
            RefreshTerminalFromEdit(false);
        }

        private void numeric_orders_SLPricePips_ValueChanged(object sender, EventArgs e)
        {
            if (!IsUserChange(sender)) return;
            checkbox_orders_SLPricePips.Checked = true;
            MySettings.CurrentSettings.HomeSettings.OrderTerminal.stopLossPips = numeric_orders_SLPricePips.Value;
            MySettingsHelpers.Save();
            RefreshTerminalFromEdit(false);
        }

        private void numeric_orders_PairPrice_ValueChanged(object sender, EventArgs e)
        {
            if (!IsUserChange(sender)) return;
            checkbox_orders_PairPrice.Checked = true;
            RefreshTerminalFromEdit(false);
        }

        private void numeric_orders_PairPricePips_ValueChanged(object sender, EventArgs e)
        {
            if (!IsUserChange(sender)) return;
            checkbox_orders_PairPricePips.Checked = true;
            MySettings.CurrentSettings.HomeSettings.OrderTerminal.pendingPips = numeric_orders_PairPricePips.Value;
            MySettingsHelpers.Save();
            RefreshTerminalFromEdit(true);
        }

        private static bool IsUserChange(object sender)
        {
            return sender is DarkNumericUpDown numeric && (numeric.UserChangedWithMouse || numeric.ContainsFocus);
        }

        /// <summary>
        /// Recolours the mode boxes and recalculates the terminal prices; the entry price only
        /// when it depends on the change. Skipped while the form is being built, and in edit mode,
        /// where the fields hold the edited trade.
        /// </summary>
        private void RefreshTerminalFromEdit(bool entryPrice)
        {
            TerminalCheckColorDeterminator();
            if (!IsHandleCreated || OrderEditMode) return;
            if (entryPrice) RefreshTerminalPriceLocal();
            RefreshTerminalTPSLPrice();
        }

        private void numeric_orders_Volume_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Return) return;
            e.Handled = true;
            SaveOrderVolumeField();
        }

        private void numeric_orders_Volume_Leave(object sender, EventArgs e)
        {
            SaveOrderVolumeField();
        }

        private void numeric_orders_Volume_Validating(object sender, CancelEventArgs e)
        {
            SaveOrderVolumeField();
        }

        /// <summary>
        /// "Create-as Gameplan" opens the gameplan manager and the box goes back to plain orders.
        /// </summary>
        private void combobox_orders_Gameplan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combobox_orders_Gameplan.SelectedIndex != 1) return;
            WindowLauncher.LaunchSignalManagerWindow();
            combobox_orders_Gameplan.SelectedIndex = 0;
        }

        /// <summary>
        /// Left click (Click) opens the position calculator; right click offers the volume
        /// display menu of the field beside it.
        /// </summary>
        private void orderPanel_toolstripButton_calculateVolume_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) menu_volume.Show(Cursor.Position);
        }

        #endregion

        #region Pair list and search

        private void listview_pairs_ItemSelectionChanged(object sender, BetterListViewItemSelectionChangedEventArgs eventArgs)
        {
            if (eventArgs.Item != null && eventArgs.Item.Selected) SetMainCurrencyPair(eventArgs.Item.Tag as CurrencyPairInfo);
        }

        private void listview_pairs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!(listview_pairs.GetItemAt(e.X, e.Y)?.Tag is CurrencyPairInfo pair)) return;
            SetMainCurrencyPair(pair);
            numeric_orders_Volume.Focus();
        }

        private void listview_pairs_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            SelectItemAt(listview_pairs, e);
            menu_PairView.Show(listview_pairs, e.Location);
        }

        // The designer makes these headers non-clickable (no sorting), so this never runs.
        private void listview_pairs_ColumnClicked(object sender, BetterListViewColumnClickedEventArgs eventArgs)
        {
        }

        private void listview_pairs_ColumnReordered(object sender, BetterListViewColumnReorderedEventArgs eventArgs)
        {
            SaveCurrencyColumnSettings();
            ResetInstrumentListview();
            uiUpdateCurrencyListView(true);
        }

        private void listview_pairs_ColumnWidthChanged(object sender, BetterListViewColumnWidthChangedEventArgs eventArgs)
        {
            if (!isLoading) SaveCurrencyColumnSettings();
        }

        // The favourite item names the selected pair; its click handler compares this text.
        private void contextmenu_PairView_Opening(object sender, CancelEventArgs e)
        {
            var pair = listview_pairs.SelectedItems.Count > 0 ? listview_pairs.SelectedItems[0].Tag as CurrencyPairInfo : null;
            toolstrip_PairMain_AddFavorite.Enabled = pair?.instrument != null;
            if (pair?.instrument != null)
            {
                string text = MySettings.CurrentSettings.GeneralSettings.FavoritePairs.Contains(pair.displayName)
                    ? MyLanguage.CurrentLanguage.WindowHome.RemoveasFavorite : MyLanguage.CurrentLanguage.WindowHome.AddasFavorite;
                toolstrip_PairMain_AddFavorite.Text = text.Replace("{pairName}", pair.instrument.displayName);
            }
            toolstrip_PairMain_AllPairs.Checked = MySettings.CurrentSettings.HomeSettings.showOtherPairs ?? true;
            toolstrip_PairMain_ShowPairsPanel.Checked = !split_pairs.Panel2Collapsed;
        }

        private void toolstrip_PairMain_PairDropdown_MouseEnter_1(object sender, EventArgs e)
        {
            if (toolstrip_PairMain_PairDropdown.DropDown != menu_PairView) toolstrip_PairMain_PairDropdown.DropDown = menu_PairView;
            toolstrip_PairMain_PairDropdown.ShowDropDown();
        }

        /// <summary>
        /// The search box shows the "Find pair" hint as its text while empty (see SetupLanguage).
        /// </summary>
        private void textbox_PairMain_SearchText_Enter(object sender, EventArgs e)
        {
            if (textbox_PairMain_SearchText.Text != MyLanguage.CurrentLanguage.WindowHome.FindPair) return;
            textbox_PairMain_SearchText.Text = "";
            textbox_PairMain_SearchText.ForeColor = MyAppTheme.Text.Normal;
            textbox_PairMain_SearchText.Font = MyAppTheme.Fonts.SegoeUI975;
        }

        private void textbox_PairMain_SearchText_Leave(object sender, EventArgs e)
        {
            if (textbox_PairMain_SearchText.Text != "") return;
            textbox_PairMain_SearchText.Text = MyLanguage.CurrentLanguage.WindowHome.FindPair;
            textbox_PairMain_SearchText.ForeColor = MyAppTheme.Text.Shaded;
            textbox_PairMain_SearchText.Font = MyAppTheme.Fonts.SegoeUI975Italic;
            toolstrip_PairMain_SearchTextClear.Visible = false;
        }

        /// <summary>
        /// Enter picks the first pair the search left in the list; Escape clears the search.
        /// </summary>
        private void textbox_PairMain_SearchText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                if (listview_pairs.Items.Count > 0) SetMainCurrencyPair(listview_pairs.Items[0].Tag as CurrencyPairInfo);
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                e.Handled = true;
                textbox_PairMain_SearchText.Text = "";
                toolstrip_PairMain_SearchTextClear_Click(sender, e);
            }
        }

        // Only typing filters: text set by code (the hint, the clear button) is handled there.
        private void textbox_PairMain_SearchText_TextChanged(object sender, EventArgs e)
        {
            if (!textbox_PairMain_SearchText.Focused) return;
            toolstrip_PairMain_SearchTextClear.Visible = textbox_PairMain_SearchText.Text != "";
            uiUpdateCurrencyListView(true);
        }

        #endregion

        #region Account list

        private BrokerAccount SelectedListAccount()
        {
            return listview_accounts.SelectedItems.Count > 0 ? listview_accounts.SelectedItems[0].Tag as BrokerAccount : null;
        }

        /// <summary>
        /// A row's check box is the account's favourite (synchronized) flag, as in the account menu.
        /// </summary>
        private void listview_accounts_ItemChecked(object sender, BetterListViewItemCheckedEventArgs eventArgs)
        {
            if (isLoading || !(eventArgs.Item?.Tag is BrokerAccount account) || account.Favorite == eventArgs.Item.Checked) return;
            BrokerAccountMenuSelect(new ToolStripMenuItem { Tag = account, Checked = eventArgs.Item.Checked }, EventArgs.Empty);
            ReloadMainBrokerMenu();
        }

        private void listview_accounts_ItemSelectionChanged(object sender, BetterListViewItemSelectionChangedEventArgs eventArgs)
        {
            BrokerAccount account = SelectedListAccount();
            menu_accounts_synchronize.Tag = account;
            menu_accounts_synchronize.Checked = account?.Favorite ?? false;
        }

        private void listview_accounts_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && listview_accounts.GetItemAt(e.X, e.Y) != null) menu_accounts_activateTerminal_Click(sender, e);
        }

        private void listview_accounts_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            SelectItemAt(listview_accounts, e);
            menu_accounts.Show(listview_accounts, e.Location);
        }

        // The designer makes these headers non-clickable (no sorting), so this never runs.
        private void listview_accounts_ColumnClicked(object sender, BetterListViewColumnClickedEventArgs eventArgs)
        {
        }

        private void listview_accounts_ColumnReordered(object sender, BetterListViewColumnReorderedEventArgs eventArgs)
        {
            SaveAccountColumnSettings();
            ResetAccountListview();
        }

        private void listview_accounts_ColumnWidthChanged(object sender, BetterListViewColumnWidthChangedEventArgs eventArgs)
        {
            if (!isLoading) SaveAccountColumnSettings();
        }

        private void menu_accounts_Opening(object sender, CancelEventArgs e)
        {
            BrokerAccount account = SelectedListAccount();
            if (account == null)
            {
                e.Cancel = true;
                return;
            }
            menu_accounts_synchronize.Tag = account;
            menu_accounts_synchronize.Checked = account.Favorite;
        }

        /// <summary>
        /// "Copy details to terminal": the account becomes the terminal's account and is synced.
        /// </summary>
        private void menu_accounts_activateTerminal_Click(object sender, EventArgs e)
        {
            BrokerAccount account = SelectedListAccount();
            if (account == null || OrderEditMode) return;
            MyBrokers.SelectedAccountId = account.Id;
            loadBrokerAccount(account, true);
        }

        // CheckOnClick has already flipped the item, whose Tag the Opening handler set.
        private void menu_accounts_synchronize_Click(object sender, EventArgs e)
        {
            if (!(menu_accounts_synchronize.Tag is BrokerAccount account)) return;
            BrokerAccountMenuSelect(menu_accounts_synchronize, e);
            BetterListViewItem item = returnBrokerItem(account);
            if (item != null) item.Checked = account.Favorite;
            ReloadMainBrokerMenu();
        }

        private void menu_accounts_changeIcon_Click(object sender, EventArgs e)
        {
            ChangeIcon();
            ReloadMainBrokerMenu();
        }

        /// <summary>
        /// "Disable and hide": the account is switched off in the brokers file and leaves the
        /// lists and menus; the settings dialog can enable it again.
        /// </summary>
        private void menu_accounts_disableEnable_Click(object sender, EventArgs e)
        {
            BrokerAccount account = SelectedListAccount();
            if (account == null) return;
            account.Enabled = false;
            MyLogger.CreateLogChange("Enabled", account.Alias + ": false");
            MyBrokerHelper.SaveBrokerAccounts(MyBrokers.CurrentBrokers);
            ResetAccountListview();
            ResetTradeListview();
            ReloadMainBrokerMenu();
        }

        #endregion

        #region Window layout

        /// <summary>
        /// The custom links carry the selected pair in their titles and urls, so the menu is
        /// rebuilt on each opening. Items of open browser windows are kept at the end.
        /// </summary>
        private void menu_openWebWindow_Opening(object sender, CancelEventArgs e)
        {
            var openWindows = menu_openWebWindow.Items.OfType<ToolStripMenuItem>()
                .Where(i => i.Tag is FormWithBrowser form && !form.IsDisposed).ToList();
            LoadCustomLinksIntoMenu();
            foreach (ToolStripMenuItem item in openWindows) menu_openWebWindow.Items.Add(item);
        }

        /// <summary>
        /// Left click toggles the compact window ("Toggle window"); right click opens the layout menu.
        /// </summary>
        private void toolstrip_OrderMain_Resize_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) menu_resizeWindow.Show(Cursor.Position);
            else if (e.Button == MouseButtons.Left) ShrinkMainTradeWindowCompact();
        }

        private void menu_resizeWindow_Opening(object sender, CancelEventArgs e)
        {
            menuItem_resizeMenu_Restore.Enabled = _previousSize != null;
            menuItem_resizeMenu_AlwaysOnTop.Checked = TopMost;
        }

        // The splitters store their panel's size from the bottom (accounts) or right (pairs)
        // edge, as SetupPreferences reads it. Dragging a splitter onto that edge hides the panel.
        private void split_accounts_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            if (e.SplitY < split_accounts.Height - 20) return;
            e.Cancel = true;
            toolstrip_trades_FilterView_ShowPaneAccounts_Click(sender, e);
            MySettingsHelpers.Save();
        }

        private void split_accounts_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int distance = split_accounts.Height - split_accounts.SplitterDistance;
            if (isLoading || MySettings.CurrentSettings.HomeSettings.PanelDisplay.AccountSplitterDistance == distance) return;
            MySettings.CurrentSettings.HomeSettings.PanelDisplay.AccountSplitterDistance = distance;
            MySettingsHelpers.Save();
        }

        private void split_pairs_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            if (e.SplitX < split_pairs.Width - 20) return;
            e.Cancel = true;
            toolStripMenuItem5_Click(sender, e);
        }

        private void split_pairs_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int distance = split_pairs.Width - split_pairs.SplitterDistance;
            if (isLoading || MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairSplitterDistance == distance) return;
            MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairSplitterDistance = distance;
            MySettingsHelpers.Save();
        }

        #endregion
    }
}
