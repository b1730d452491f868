/*
 * Event handlers for the main trading window. Timers refresh prices and broker synchronization,
 * terminal buttons create, duplicate or update orders, and toolbar menus open settings and help
 * windows or toggle panels, locks and display options. The handlers share form state such as
 * OrderEditMode, MyBrokers.SelectedAccount and MyCurrencies.SelectedCurrency, and the order
 * terminal reads these when it builds an order. Most toggles write their new state into
 * MySettings.CurrentSettings and then call MySettingsHelpers.Save. Some then call a layout refresh
 * such as ForexMarketUIChangeHandsLock, so the screen matches the saved value.
 */
using ComponentOwl.BetterListView;
using PelsaTec.Helpers;
using PelsaTec.Helpers.Brokers;
using PelsaTec.Helpers.Forms;
using PelsaTec.Languages;
using PelsaTec.Models;
using PelsaTec.Oracle;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Interop.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Themes;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PelsaTec
{
    public partial class FormMain : go.ui.Forms.DarkForm
    {
        #region Timers


        #region UI Timers

        /// <summary>
        /// Does nothing while the window is minimized. The terminal price refreshes run only when
        /// OrderEditMode is false, so they do not run while a trade is loaded into the terminal for
        /// editing.
        /// </summary>
        private void timer_currencies_Tick(object sender, EventArgs e)
        {
            // Check if the form is started and restored
            if (WindowState != FormWindowState.Minimized)
            {

                //  MAIN GUAGE
                if (MyBrokers.SelectedAccount != null)
                {
                    uiUpdateCurrencyListView(false);
                }

                // on form updating screen reset
                if (OrderEditMode == false)
                {                 
                    // on form updating screen reset
                    RefreshTerminalMarketPrices();
                    // The local price refresh comes after RefreshTerminalMarketPrices, and the
                    // TP/SL refresh comes last of the three.
                    RefreshTerminalPriceLocal();
                    RefreshTerminalTPSLPrice();
                }

            }

        }

        /// <summary>
        /// Runs as async void, so the timer can tick again while the awaited sync is still pending.
        /// Synchronization is stopped in both branches, and an account sync runs first only when
        /// the local forex-market check reports the market as open.
        /// </summary>
        private async void timer_MarketUpdateUI_Tick(object sender, EventArgs e)
        {
            // The explicit comparison with true means only a true result takes the sync branch.
            if (Oracle.Interop.MarketHours.MarketState.ForexMarketCheckLocal() == true)
            {
                await LoadInitialBrokerAccountSync();
                BrokerSynchronizationStartStop(false);
            }
            else
            {
                BrokerSynchronizationStartStop(false);
            }

            // update gauge
            ForexMarketUIChange();
        }


        /// <summary>
        /// The timer disables itself before the first await, so this handler runs once and cannot
        /// re-enter while the update check is pending.
        /// </summary>
        private async void timer_updater_Tick(object sender, EventArgs e)
        {
            timer_updater.Enabled = false;

            await StartupCheckForUpdatesFull();

            // Stays empty unless a registration email is stored.
            string _registerKeyGenerate = "";

            // With a stored email, the key generated from the decrypted, lower-cased email must
            // equal the decrypted stored registration value. A mismatch, or no stored email at
            // all, leads to SetupDailyDeal.
            if (MySettings.CurrentSettings.GeneralSettings.registerEmail != string.Empty)
            {
                _registerKeyGenerate = MyAppMethods.KeyGenerator.GenerateKey(Interop.Helpers.CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.registerEmail, "password").ToLower());

                if (Interop.Helpers.CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.register, "password") != _registerKeyGenerate)
                {
                    SetupDailyDeal();
                }
            }
            else
            {                
                SetupDailyDeal();
            }

        }

        #endregion

        #endregion


        #region Buttons

        /// <summary>
        /// Toggles the language dropdown. The saved hideLanguageSelect flag is always the opposite
        /// of the dropdown's new visibility, so showing the dropdown stores false.
        /// </summary>
        private void toolstrip_OrderMain_hideLanguages_Click(object sender, EventArgs e)
        {
            // toggle languages
            if (toolstrip_OrderMain_Language.Visible == true)
            {
                toolstrip_OrderMain_Language.Visible = false;
                MySettings.CurrentSettings.HomeSettings.hideLanguageSelect = true;
            }
            else
            {
                toolstrip_OrderMain_Language.Visible = true;
                MySettings.CurrentSettings.HomeSettings.hideLanguageSelect = false;
            }

           
            // The alias is truncated again only when an account is selected, and this runs after
            // the visibility change so it sees the new toolstrip layout.
            if (MyBrokers.SelectedAccount != null)
                SetTruncatedAccountAlias(MyBrokers.SelectedAccount.Alias);

            MySettingsHelpers.Save();
        }


        /// <summary>
        /// Copies the first selected trade into the order terminal as a new order. The account id
        /// is set before the account and currency are loaded, so the terminal works on the trade's
        /// own account. At least one trade must be selected, or the index throws.
        /// </summary>
        private void contextmenu_MainTrade_Duplicate_Click(object sender, EventArgs e)
        {
            OrderDetail _order = this.SelectedTradeListItems[0];

            // pair an broker results

            // currency pair, on the trade's account
            MyBrokers.SelectedAccountId = _order.BrokerAccountId;
            SetTerminalMarketCurrency(_order);
            // The account found for the trade's account id is loaded into the terminal.
            loadBrokerAccount(MyBrokerHelper.FindBrokerAccounts(_order.BrokerAccountId));


            SetTerminalOrderType(_order.OrderType);

            // volume size (short trades carry negative units)
            if (numeric_orders_Volume.DecimalPlaces == 0)
            {
                // Zero decimal places means the field shows units. For example, a short trade of
                // -10000 units fills in 10000.
                numeric_orders_Volume.Value = Math.Abs(_order.VolumeSize);
            }
            else
            {
                // With decimal places, the field shows lots, so the absolute unit count is
                // converted at the field's precision.
                numeric_orders_Volume.Value = CalculationHelper.GetOrderLotsFromUnits(Math.Abs(_order.VolumeSize), numeric_orders_Volume.DecimalPlaces);
            }


            // assign take profit price
            if (_order.TakeProfitDetails.price > 0m)
            {
                // The range is widened before Value is set, because NumericUpDown throws
                // ArgumentOutOfRangeException for a value outside Minimum..Maximum.
                numeric_orders_TPPrice.Minimum = 0;
                numeric_orders_TPPrice.Maximum = int.MaxValue;
                numeric_orders_TPPrice.Value = _order.TakeProfitDetails.price;

                // Only a positive price enables the take-profit checkbox. A zero price leaves the
                // checkbox cleared.
                checkbox_orders_TPPrice.Checked = true;
            }
            else
            {
                checkbox_orders_TPPrice.Checked = false;
            }


            // assign stop loss price
            if (_order.StopLossDetails.price > 0m)
            {
                // The range is widened here for the same reason as the take-profit field.
                numeric_orders_SLPrice.Minimum = 0;
                numeric_orders_SLPrice.Maximum = int.MaxValue;
                numeric_orders_SLPrice.Value = _order.StopLossDetails.price;

                checkbox_orders_SLPrice.Checked = true;
            }
            else
            {
                checkbox_orders_SLPrice.Checked = false;
            }


            // if the source is a pending order, we should at least start with the entry price of the source pending position
            if (OperationHelpers.isPendingOrder(_order.OrderType))
            {
                // Market orders keep the entry price the terminal already shows. Only a pending
                // source copies its own entry price.
                numeric_orders_PairPrice.Value = _order.EntryPrice;
            }

        }

        private void headerNav_toolstripButton_modifyTerminal_Click(object sender, EventArgs e)
        {
            // Loads the selected trade into the terminal before it switches to edit mode.
            contextmenu_MainTrade_modifyInTerminal_Click(sender, e);
        }


        /// <summary>
        /// Without a selected account, the broker settings page opens instead (sixth flag) and no
        /// order is sent.
        /// </summary>
        private void button_orders_update_Click(object sender, EventArgs e)
        {
            if (MyBrokers.SelectedAccount == null)
            {
                ShowSettingsDialog(null, false, false, false, false, true);
                return;
            }

            // Create or update is decided by the button caption, which holds the localized
            // CreateOrderShort label in create mode, so the comparison follows the current
            // language.
            bool create = button_orders_update.Text.Contains(MyLanguage.CurrentLanguage.GeneralAppLabels.CreateOrderShort);
            // The create lock (Settings > Lock order create, or the lock picture) refuses new orders
            // as the instant lock refuses instant ones (PlaceInstantOrderCheck).
            if (create && MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate == true)
            {
                go.ui.Forms.DarkMessageBox.ShowError(this, "You have lock protection on", "Did not create order");
                PelsaTec.Interop.Logging.MyLogger.CreateLogError("Order creation blocked by lock protection");
                return;
            }

            // The UI stays locked for the whole create or update and for the trade-list refresh,
            // and is unlocked only after both.
            this.UiLockedDown(true);
            if (create)
            {
                // create new order then.
                this.CreateOrder(MyCurrencies.SelectedCurrency.instrument, MyBrokers.SelectedAccount, this.GetCheckedOrderTypeLocal());
            }
            else
            {
                // Update mode acts on the first selected order only.
                this.UpdateTrade(this.ReturnSelectedOrders()[0]);                
            }
            uiUpdateTradeList(false);
            this.UiLockedDown(false);
        }

        private void button_orders_cancel_Click(object sender, EventArgs e)
        {

            // Cancel leaves edit mode through the same call the Cancel-labelled edit button uses.
            SetTerminalEditMode();

        }



        private void toolstrip_trades_MainEdit_ButtonClick(object sender, EventArgs e)
        {
            // While the terminal edits a trade this button reads Cancel (SetTerminalEditState).
            if (OrderEditMode)
            {
                SetTerminalEditMode();
                return;
            }
            ShowCustomManageTPWindow();
        }

        private void headerNav_toolstripButton_modifySelected_Click(object sender, EventArgs e)
        {
            ShowCustomManageTPWindow();
        }


        private void toolstrip_OrderMain_ActivityWindow_Click_1(object sender, EventArgs e)
        {
            WindowLauncher.LaunchActivityWindow();
        }

        private void toolstrip_trades_aiSummary_Click(object sender, EventArgs e)
        {
            WindowLauncher.LaunchAIManagerWindow(SelectedTradeListItems);
        }

        private void toolstrip_trades_signalManager_Click(object sender, EventArgs e)
        {
            WindowLauncher.LaunchSignalManagerWindow();
        }





        #endregion


        #region Toolstrip Menus

        private void toolstrip_OrderMain_SetingsSplit_ButtonClick(object sender, EventArgs e)
        {
            // Each settings menu item differs only in which boolean flag passed to
            // ShowSettingsDialog is true. The first flag is used here and for MainSettings, the
            // second for Safeguards, the fifth for About and NewVersion, the sixth for broker
            // management, the seventh for FIFO and the eighth for display.
            ShowSettingsDialog(null, true, false, false, false);
        }


        private void toolstrip_OrderMain_ManageBroker_Click(object sender, EventArgs e)
        {
            ShowSettingsDialog(null, false, false, false, false, true);
        }


        private void toolstrip_OrderMain_MainSettings_Click(object sender, EventArgs e)
        {
            ShowSettingsDialog(null, true, false, false, false);
        }


        private void toolstrip_OrderMain_DisplaySettings_Click_1(object sender, EventArgs e)
        {
            ShowSettingsDialog(null, false, false, false, false, false, false, true);
        }


        private void toolstrip_OrderMain_FifoSettings_Click(object sender, EventArgs e)
        {
            ShowSettingsDialog(null, false, false, false, false, false, true);
        }

        private void toolstrip_OrderMain_Safeguards_Click(object sender, EventArgs e)
        {
            ShowSettingsDialog(null, false, true);
        }


        private void toolstrip_OrderMain_HelpContact_Click_1(object sender, EventArgs e)
        {
            // The current language setting is appended as a lang query parameter, and the window
            // title is the localized label.
            Helpers.MyDocumentationHelper.OpenContactWindow(PelsaTec.Interop.Strings.AppStrings.supportLink + "?lang=" + MySettings.CurrentSettings.GeneralSettings.Language, MyLanguage.CurrentLanguage.WindowHome.ContactSupport);
        }


        private void toolstrip_OrderMain_productFeedback_Click_1(object sender, EventArgs e)
        {
            Helpers.MyDocumentationHelper.OpenContactWindow(PelsaTec.Interop.Strings.AppStrings.feedbackLink + "?lang=" + MySettings.CurrentSettings.GeneralSettings.Language, MyLanguage.CurrentLanguage.WindowHome.SubmitProductFeedback);
        }

        private void toolstrip_OrderMain_translationErrors_Click(object sender, EventArgs e)
        {
            Helpers.MyDocumentationHelper.OpenContactWindow(PelsaTec.Interop.Strings.AppStrings.translationsLink + "?lang=" + MySettings.CurrentSettings.GeneralSettings.Language, MyLanguage.CurrentLanguage.WindowHome.SubmitTranslationIssues);
        }


        private void toolstrip_OrderMain_HelpDocumentation_Click(object sender, EventArgs e)
        {
            Helpers.MyDocumentationHelper.ShowDocumentationDialog(this, "Guide/Main/Home/index.html");
        }


        private void toolstrip_OrderMain_UnlockInstantOrdering_Click(object sender, EventArgs e)
        {
            // The saved lock takes the menu item's Checked state, so a checked item means the lock
            // is on. The layout refresh afterwards shows the new lock state.
            MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder = toolstrip_OrderMain_UnlockInstantOrdering.Checked;
            MySettingsHelpers.Save();
            ForexMarketUIChangeHandsLock();
        }

        private void toolstrip_OrderMain_UnlockOrdering_Click(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate = toolstrip_OrderMain_UnlockOrdering.Checked;
            MySettingsHelpers.Save();
            ForexMarketUIChangeHandsLock();
        }


        private void toolstrip_PairMain_SearchTextClear_Click(object sender, EventArgs e)
        {

            // If the box holds the placeholder text or is empty, it is cleared and focused.
            // Otherwise the typed search is discarded and the shaded italic placeholder is
            // restored. In all three cases the clear button is hidden and the pair list refreshes.
            if (textbox_PairMain_SearchText.Text == MyLanguage.CurrentLanguage.WindowHome.FindPair)
            {
                textbox_PairMain_SearchText.Text = "";
                textbox_PairMain_SearchText.Focus();
                toolstrip_PairMain_SearchTextClear.Visible = false;
            }
            else if (textbox_PairMain_SearchText.Text == "")
            {
                textbox_PairMain_SearchText.Text = "";
                textbox_PairMain_SearchText.Focus();
                toolstrip_PairMain_SearchTextClear.Visible = false;
            }
            else
            {
                textbox_PairMain_SearchText.Text = MyLanguage.CurrentLanguage.WindowHome.FindPair;
                textbox_PairMain_SearchText.ForeColor = Color.DarkGray;

                textbox_PairMain_SearchText.ForeColor = MyAppTheme.Text.Shaded;
                textbox_PairMain_SearchText.Font = MyAppTheme.Fonts.SegoeUI975Italic;
                toolstrip_PairMain_SearchTextClear.Visible = false;
            }

            uiUpdateCurrencyListView(false);

        }




        /// <summary>
        /// Toggles the pair panel and keeps both menu checks, the dropdown style, the search box
        /// and the saved PairPanelCollapsed flag in step with the panel state.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // toggle pair panel
            if (split_pairs.Panel2Collapsed == true)
            {
                split_pairs.Panel2Collapsed = false;

                // With the panel open the dropdown shows its text, and with the panel collapsed it
                // shows only its image.
                this.toolstrip_PairMain_PairDropdown.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                toolstrip_PairMain_ShowPairsPanel.Checked = true;

                toolstrip_trades_FilterView_ShowPanelPairs.Checked = true;
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairPanelCollapsed = false;
                textbox_PairMain_SearchText.Visible = true;

            }
            else
            {
                split_pairs.Panel2Collapsed = true;

                this.toolstrip_PairMain_PairDropdown.DisplayStyle = ToolStripItemDisplayStyle.Image;
                toolstrip_PairMain_ShowPairsPanel.Checked = false;

                toolstrip_trades_FilterView_ShowPanelPairs.Checked = false;
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairPanelCollapsed = true;
                textbox_PairMain_SearchText.Visible = false;
            }

            MySettingsHelpers.Save();
        }


        private void toolstrip_trades_FilterView_ShowPanelPairs_Click(object sender, EventArgs e)
        {
            // This menu item shares the toggle above, so both entry points keep the same state.
            toolStripMenuItem5_Click(sender, e);
        }

        /// <summary>
        /// Toggles the accounts panel and mirrors the state into the menu check and
        /// BrokerPanelCollapsed.
        /// </summary>
        private void toolstrip_trades_FilterView_ShowPaneAccounts_Click(object sender, EventArgs e)
        {
            // toggle accounts panel
            if (split_accounts.Panel2Collapsed == true)
            {
                split_accounts.Panel2Collapsed = false;

                toolstrip_trades_FilterView_ShowPaneAccounts.Checked = true;
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.BrokerPanelCollapsed = false;
            }
            else
            {
                split_accounts.Panel2Collapsed = true;

                toolstrip_trades_FilterView_ShowPaneAccounts.Checked = false;
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.BrokerPanelCollapsed = true;
            }
        }



        private void toolstrip_PairMain_AddFavorite_Click(object sender, EventArgs e)
        {
            if (listview_pairs.SelectedItems.Count > 0)
            {

                // The pair comes from the selected row's Tag, and a null Tag skips everything,
                // including the save.
                CurrencyPairInfo _pair = (CurrencyPairInfo)listview_pairs.SelectedItems[0].Tag;

                if (_pair != null)
                {
                    // Remove or add is decided by comparing the button text with the localized
                    // RemoveasFavorite label with {pairName} filled in.
                    if (toolstrip_PairMain_AddFavorite.Text == MyLanguage.CurrentLanguage.WindowHome.RemoveasFavorite.Replace("{pairName}", _pair.instrument.displayName))
                    {
                        MySettings.CurrentSettings.GeneralSettings.FavoritePairs.Remove(_pair.displayName);

                        // A pair among the enabled instruments stays in the Watching group whether
                        // it is added or removed. Otherwise a removed pair moves to Other and an
                        // added pair moves to Favorite.
                        if(OperationHelpers.GetUniqueEnabledInstruments().Contains(_pair.displayName))
                        { listview_pairs.SelectedItems[0].Group = listview_pairs.Groups["listview_pairs_GroupWatching"]; }
                        else
                        { listview_pairs.SelectedItems[0].Group = listview_pairs.Groups["listview_pairs_GroupOther"]; }


                    }
                    else
                    {
                        MySettings.CurrentSettings.GeneralSettings.FavoritePairs.Add(_pair.displayName);

                        if (PelsaTec.Oracle.Interop.Helpers.OperationHelpers.GetUniqueEnabledInstruments().Contains(_pair.displayName))
                        { listview_pairs.SelectedItems[0].Group = listview_pairs.Groups["listview_pairs_GroupWatching"]; }
                        else
                        { listview_pairs.SelectedItems[0].Group = listview_pairs.Groups["listview_pairs_GroupFavorite"]; }
                    }

                    MySettingsHelpers.Save();
                }
            }
        }

        private void toolstrip_PairMain_AllPairs_Click(object sender, EventArgs e)
        {
            // ユーザーの選択した項目を優先して保存。デフォルトは表示も。
            MySettings.CurrentSettings.HomeSettings.showOtherPairs = toolstrip_PairMain_AllPairs.Checked;
            MySettingsHelpers.Save();

            uiUpdateCurrencyListView(true);
        }



        #region Trade Filters


        private void toolstrip_trades_FilterView_Active_Click(object sender, EventArgs e)
        {
            // The trade list is emptied before uiUpdateTradeList rebuilds it under the new filter.
            // The same pattern is used for the pending, positions and grouping filters.
            listview_trades.Items.Clear();
            MySettings.CurrentSettings.HomeSettings.ListViews.ShowTrades = toolstrip_trades_FilterView_Active.Checked;
            MySettingsHelpers.Save();
            uiUpdateTradeList(false);
        }

        private void toolstrip_trades_FilterView_Pending_Click(object sender, EventArgs e)
        {
            listview_trades.Items.Clear();
            MySettings.CurrentSettings.HomeSettings.ListViews.ShowPending = toolstrip_trades_FilterView_Pending.Checked;
            MySettingsHelpers.Save();
            uiUpdateTradeList(false);
        }

        private void toolstrip_trades_FilterView_Positions_Click(object sender, EventArgs e)
        {
            listview_trades.Items.Clear();
            MySettings.CurrentSettings.HomeSettings.ListViews.ShowPositions = toolstrip_trades_FilterView_Positions.Checked;
            MySettingsHelpers.Save();
            uiUpdateTradeList(false);
        }


        private void toolstrip_trades_FilterView_Mixed_Click(object sender, EventArgs e)
        {
            listview_trades.Items.Clear();
            MySettings.CurrentSettings.HomeSettings.ListViews.ShowAccountGroups = toolstrip_trades_FilterView_Mixed.Checked;
            MySettingsHelpers.Save();

            // ShowAccountGroups is nullable here, and GetValueOrDefault turns a null setting into
            // false, which means no groups.
            listview_trades.ShowGroups = MySettings.CurrentSettings.HomeSettings.ListViews.ShowAccountGroups.GetValueOrDefault();
            uiUpdateTradeList(false);
        }

        #endregion

        #endregion

        private void label_orders_AskLabel_Click(object sender, EventArgs e)
        {
        }



        #region ContextMenu
        private void menu_trailing_customPips_Click(object sender, EventArgs e)
        {
            // The TP menu is tagged with trailingStop before the custom window used by the TP
            // buttons opens.
            menu_tps.Tag = "trailingStop";
            ShowCustomManageTPWindow();
        }

        private void menu_tps_clearTrailing_Click(object sender, EventArgs e)
        {
            List<OrderDetail> _orders = this.ReturnSelectedOrders().ToList();

            foreach (OrderDetail _order in _orders)
            {
                var _trailCheck = _order.TrailingStopLossDetails;
            }

        }

        private void menu_mainTrade_aiSummary_Click(object sender, EventArgs e)
        {
            WindowLauncher.LaunchAIManagerWindow(SelectedTradeListItems);
        }

        #endregion


        #region Debug Layout
        private void toolstrip_OrderMain_Resize_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem2_Click_2(object sender, EventArgs e)
        {
            // The order panel's visibility follows the menu check, and the accounts split width is
            // set in each branch.
            if (toolstrip_trades_FilterView_showOrderTerminal.Checked == true)
            {
                panel_Orders.Visible = true;
                split_accounts.Width = (base.Width - 5);
                return;
            }
            panel_Orders.Visible = false;
            split_accounts.Width = base.Width - panel_Orders.Width - 5;
        }
        #endregion



        #region Truncateff

        private async void  toolstrip_OrderMain_HelpCheckUpdates_Click(object sender, EventArgs e)
        {
            await CheckForLatestVersion(true);
        }


        private void toolstrip_OrderMain_HelpAbout_Click(object sender, EventArgs e)
        {
            ShowSettingsDialog(null, false, false, false, true);
        }



        private void statusstrip_statusList_ButtonClick(object sender, EventArgs e)

        {

            // When the status text is the localized no-broker-feed message, the button opens
            // broker management. Any other status opens the activity window.
            if (statusstrip_statusList.Text == MyLanguage.CurrentLanguage.WindowHome.NoBrokerFeed)
            {
                ShowSettingsDialog(null, false, false, false, false, true);
                return;
            }

            WindowLauncher.LaunchActivityWindow();
            
        }



        private void picture_orderPanel_instantLock_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the lock picture inverts the menu's current check and writes the
            // result back to the menu. For example, an unchecked menu becomes a lock of true and
            // the menu becomes checked, which matches the menu handler's checked-means-locked
            // rule.
            MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder = !toolstrip_OrderMain_UnlockInstantOrdering.Checked;
            toolstrip_OrderMain_UnlockInstantOrdering.Checked = (bool)MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder;

            MySettingsHelpers.Save();

            // update layout
            ForexMarketUIChangeHandsLock();
        }

        private void picture_orderPanel_createLock_DoubleClick(object sender, EventArgs e)
        {
            // Same inversion as the instant lock, applied to the create lock.
            MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate = !toolstrip_OrderMain_UnlockOrdering.Checked;
            toolstrip_OrderMain_UnlockOrdering.Checked = (bool)MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate;

            MySettingsHelpers.Save();

            // update layout
            ForexMarketUIChangeHandsLock();
        }

        private void menu_volume_DisplayUnits_Click(object sender, EventArgs e)
        {
            // All volume menus are cleared first, so only the chosen one stays checked.
            uncheck_volume_menus();

            menu_volume_DisplayUnits.Checked = true;
            // displayTradeSizeAs codes as set by these handlers: 0 units, 1 lots, 2 mini, 3 micro,
            // 4 nano.
            MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = 0;

            // The volume field is reconfigured with the current unit count, so the field's display
            // changes to the chosen size.
            ConfigureOrderVolumeField(currentVolumeUnits, false);

            // log change
            PelsaTec.Interop.Logging.MyLogger.CreateLogChange("displayTradeSizeAs", MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs);

            MySettingsHelpers.Save();
        }

        private void menu_volume_DisplayLots_Click(object sender, EventArgs e)
        {
            uncheck_volume_menus();

            menu_volume_DisplayLots.Checked = true;
            MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = 1;
            ConfigureOrderVolumeField(currentVolumeUnits, false);
            // log change
            PelsaTec.Interop.Logging.MyLogger.CreateLogChange("displayTradeSizeAs", MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs);
            MySettingsHelpers.Save();
        }

        private void menu_volume_DisplayMicro_Click(object sender, EventArgs e)
        {
            uncheck_volume_menus();

            menu_volume_DisplayMicro.Checked = true;
            MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = 3;

            ConfigureOrderVolumeField(currentVolumeUnits, false);

            // log change
            PelsaTec.Interop.Logging.MyLogger.CreateLogChange("displayTradeSizeAs", MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs);

            MySettingsHelpers.Save();
        }

        private void menu_volume_DisplayMini_Click(object sender, EventArgs e)
        {
            uncheck_volume_menus();

            menu_volume_DisplayMini.Checked = true;
            MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = 2;
            ConfigureOrderVolumeField(currentVolumeUnits, false);
            // log change
            PelsaTec.Interop.Logging.MyLogger.CreateLogChange("displayTradeSizeAs", MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs);
            MySettingsHelpers.Save();
        }

        private void menu_volume_DisplayNano_Click(object sender, EventArgs e)
        {
            uncheck_volume_menus();

            menu_volume_DisplayNano.Checked = true;
            MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = 4;

            ConfigureOrderVolumeField(currentVolumeUnits, false);

            // log change
            PelsaTec.Interop.Logging.MyLogger.CreateLogChange("displayTradeSizeAs", MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs);

            MySettingsHelpers.Save();
        }



        private void toolstrip_OrderMain_NewVersion_Click_1(object sender, EventArgs e)
        {
            ShowSettingsDialog(null, false, false, false, true);
        }

        private void toolstrip_OrderMain_AlwaysOnTop_Click_1(object sender, EventArgs e)
        {
            // The form is set on top immediately, and the same Checked value is saved for the next
            // start.
            Helpers.Forms.FormHelpers.SetFormOnTop(this, menuItem_resizeMenu_AlwaysOnTop.Checked);
            MySettings.CurrentSettings.HomeSettings.Display.TopMost = menuItem_resizeMenu_AlwaysOnTop.Checked;
            MySettingsHelpers.Save();
        }




        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // Only _previousSize is tested, so _previousLoc must hold a value whenever
            // _previousSize does, or reading .Value throws InvalidOperationException.
            if (this._previousSize != null)
            {
                base.Size = this._previousSize.Value;
                base.Location = this._previousLoc.Value;
            }
        }

        private void toolStripMenuItem5_Click_2(object sender, EventArgs e)
        {
            ShrinkMainTradeWindowTower();
        }


        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            ShrinkMainTradeWindowCompact();
        }


        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            // The UI stays locked while the settings dialog is open and is unlocked after it
            // closes.
            this.LockUI(true);
            this.ShowSettingsDialog(null, true, false, false, false);
            this.LockUI(false);
        }




        private void menuItem_systemTray_HideShow_Click(object sender, EventArgs e)
        {
            ToggleWindow();
        }


        private void tray_mainTrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ToggleWindow();
        }




        private void toolStripButton4_Click_1(object sender, EventArgs e)
        {
            // The current language object is serialized as indented JSON with properties in
            // alphabetical order, and the result is put on the clipboard.
            var settings = new Newtonsoft.Json.JsonSerializerSettings
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                ContractResolver = new AlphabeticalContractResolver()
            };

            Clipboard.SetText(Newtonsoft.Json.JsonConvert.SerializeObject(MyLanguage.CurrentLanguage, settings));
            // The modal message box holds the first clipboard content until the user clicks OK,
            // and only then is the clipboard overwritten.
            go.ui.Forms.DarkMessageBox.ShowWarning((IWin32Window)this, "The clipboard currently contains the entire English translation to paste into the class.\n\nWhen ready, click OK to get the Custom.", "wait gate", go.ui.Forms.DarkDialogButton.Ok);
            Newtonsoft.Json.Linq.JToken _locLangToken = Newtonsoft.Json.Linq.JToken.FromObject(PelsaTec.Languages.MyLanguage.CurrentLanguage);

            // The language object is turned into a token and passed through AddPlusToStrings, and
            // the result is serialized with the same settings as the first copy.
            Newtonsoft.Json.Linq.JToken _updatedToken = AddPlusToStrings(_locLangToken);
            var settingsNew = new Newtonsoft.Json.JsonSerializerSettings
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                ContractResolver = new AlphabeticalContractResolver()
            };


            Clipboard.SetText(Newtonsoft.Json.JsonConvert.SerializeObject(_updatedToken, settingsNew));


        }







        private void menuItem_systemTray_exit_Click(object sender, EventArgs e)
        {
            Close();
        }




        #endregion

        private void label_orders_BidLabel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the Bid label shows toolStripButton4 and the language menu item
            // whose text is exactly Custom. The loop stops at the first match.
            toolStripButton4.Visible = true;
            foreach (ToolStripItem item in toolstrip_OrderMain_Language.DropDownItems)
            {
                if (item.Text == "Custom")
                {
                    item.Visible = true;
                    return;
                }
            }
        }

        private void ShowRegister()
        {

            using (DialogActivate _dialog = new DialogActivate())
            {
                var result = _dialog.ShowDialog();
                // The notify log entry is written for OK or Cancel, and any other dialog result
                // skips it.
                if (result == DialogResult.OK || result == DialogResult.Cancel)
                {
                    this.CreateLogNotify();
                }
            }
        }

        // Sign in: the dialogs answer Retry to switch between sign-in and sign-up, and Abort to leave.
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Form dialog = new dialog_signIn();
            while (true)
            {
                DialogResult result;
                // Each dialog is disposed as soon as it closes. A disposed form cannot be shown
                // again, so each Retry builds a fresh dialog of the other kind.
                using (dialog)
                {
                    result = dialog.ShowDialog(this);
                }
                if (result != DialogResult.Retry)
                {
                    return;
                }
                dialog = dialog is dialog_signIn ? new dialog_signUp() : new dialog_signIn();
            }
        }

        private void toolStripMenuItem2_Click_1(object sender, EventArgs e)
        {
            PelsaTec.Helpers.Forms.FormHelpers.LaunchUrlWithPrompt(this, "", "homepage-menu", "");
        }

        private void toolStripMenuItem3_Click_2(object sender, EventArgs e)
        {
            ShowRegister();
        }


        private void label_orders_AskLabel_DoubleClick(object sender, EventArgs e)
        {
            // Both handlers are detached, so later moves and resizes no longer reach _myLocHandler
            // or _myResHandler.
            LocationChanged -= _myLocHandler;
            Resize -= _myResHandler;

        }

        // Wired to the Ask button ("Buy at Ask"): buys. The Bid button ("Sell at Bid") sells.
        private async void link_orders_SellPrice_Click(object sender, EventArgs e)
        {
            if (MyBrokers.SelectedAccount == null)
            {
                ShowSettingsDialog(null, false, false, false, false, true);
                return;
            }

            // The order is placed only when PlaceInstantOrderCheck returns true. Nothing is
            // awaited, so CreateOrder runs synchronously on the UI thread.
            if (this.PlaceInstantOrderCheck() == true)
            {
                this.CreateOrder(MyCurrencies.SelectedCurrency.instrument, MyBrokers.SelectedAccount, OrderEnums.OrderType.Buy);
            }
        }

        private async void link_orders_BidPrice_Click(object sender, EventArgs e)
        {
            if (MyBrokers.SelectedAccount == null)
            {
                ShowSettingsDialog(null, false, false, false, false, true);
                return;
            }

            if (this.PlaceInstantOrderCheck() == true)
            {
                // Same gate as the buy handler, but the order type is Sell.
                this.CreateOrder(MyCurrencies.SelectedCurrency.instrument, MyBrokers.SelectedAccount, OrderEnums.OrderType.Sell);
            }
        }

        private void label_GameplanBalance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label's Tag must hold a boxed decimal, because unboxing any other type throws
            // InvalidCastException. The value must also lie within the field's Minimum..Maximum
            // range.
            numeric_GameplanApplyCapital.Value = (decimal)(label_GameplanBalance.Tag);
        }

        private void label_GameplanEquity_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            numeric_GameplanApplyCapital.Value = (decimal)(label_GameplanEquity.Tag);
        }

        private void link_GameplanMaxUnitsHeader_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The max-units and free-units headers share ClickVolumeLink, so both links act the
            // same way.
            ClickVolumeLink();
        }

        private void link_GameplanFreeUnitsHeader_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ClickVolumeLink();
        }

        private void darkLink1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The volume field takes the free-unit count as it stands, with no unit-to-lot
            // conversion.
            numeric_orders_Volume.Value = numeric_GameplanFreeUnits.Value;
        }
    }
}
