/*
 * Drives the order-entry terminal of the main form and the dialogs opened from it. It reads and
 * writes the shared static state in MyCurrencies, MyBrokers and MySettings. For the selected
 * currency, or the one matching a given order, it sets the price precision, flag images, bid/ask
 * and spread labels, and the TP/SL values. The chosen order type is shown in six checkboxes, in
 * button images and colours, and saved to settings. The TP/SL and reduce dialogs can hand off to
 * each other, and each returns a list of orders. The settings dialog edits temporary broker
 * copies, which are committed and reloaded into the UI only when it returns OK.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using ComponentOwl.BetterListView;
using go.ui.Controls;
using go.ui.Forms;

using BriveBex.Properties;

using PelsaTec.Helpers;
using PelsaTec.Helpers.Brokers;
using PelsaTec.Helpers.Forms;
using PelsaTec.Languages;
using PelsaTec.Themes;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.Interop.Helpers;


using Newtonsoft.Json;



namespace PelsaTec
{
    public partial class FormMain : DarkForm
    {
        #region Window Events

        /// <summary>
        /// Picks the currency from MyCurrencies.SelectedCurrency when no order is given. Otherwise
        /// it takes the first CurrencyList entry whose display name and broker account id both
        /// match the order. It then updates the flag image, quick-pair selection and price-field
        /// precision. If no currency is found, every control is left unchanged.
        /// </summary>
        private void SetTerminalMarketCurrency(OrderDetail order = null)
        {
            // Get the correct currency info object.
            var CurrentCurrency = order == null ?
                MyCurrencies.SelectedCurrency :
                MyCurrencies.CurrencyList.Find(x =>
                    x.displayName == order.Instrument.displayName &&
                    x.BrokerAccount.Id == order.BrokerAccountId);

            // A missing currency (no selection, or no match for the order) skips all UI updates.
            if(CurrentCurrency != null)
            {
                // CurrencyImageHelper gets the correct currency pair images.
                System.Drawing.Image CurrentFirstCurrencyImage = null;
                System.Drawing.Image CurrentSecondCurrencyImage = null;
                // The first image of the pair is returned and the second comes back through the
                // out parameter, both at 48 pixels.
                CurrentFirstCurrencyImage = CurrencyImageHelper.GetCurrencyPairImages(CurrentCurrency.displayName, out CurrentSecondCurrencyImage, 48);

                // Attatch the images.
                this.picturebox__ordersFirstFlag48.Image = PelsaTec.Helpers.ImageHelper.MergeImagesWithFullUnderlay(CurrentFirstCurrencyImage, CurrentSecondCurrencyImage, 33, 48, 48);

                // Set the quick pairs combobox to the current currency quickPairs represent the one you need in trading
                // (its items are ComboBoxItemWithImage, found by their text).
                var quickPairItem = this.combobox_orders_QuickPair.Items.Cast<object>().FirstOrDefault(i => i.ToString() == CurrentCurrency.displayName);
                // If the combobox has no item with this display name, the current selection stays
                // as it is.
                if (quickPairItem != null)
                    this.combobox_orders_QuickPair.SelectedItem = quickPairItem;

                //Don't allow too small or too high values
                int precision = Math.Max(0, Math.Min(CurrentCurrency.precision, 28));

                // Convert the number to decimal places
                // and also get what's the increment you need for it
                decimal increment = (decimal) Math.Pow(10, -precision);
                // Worked example: precision 5 gives increment 10^-5 = 0.00001, so the arrows step
                // the last shown digit. The clamp to 0..28 keeps precision inside the range that
                // decimal.Round accepts. The pair price only gets its format and step here; its
                // value is not re-rounded.
                numeric_orders_PairPrice.DecimalPlaces = precision;
                numeric_orders_PairPrice.Increment = increment;
                numeric_orders_TPPrice.DecimalPlaces = precision;
                numeric_orders_TPPrice.Increment = increment;
                //Don't allow too high or small values
                numeric_orders_TPPrice.Value = Math.Min(numeric_orders_TPPrice.Maximum,Math.Max(numeric_orders_TPPrice.Minimum, decimal.Round(numeric_orders_TPPrice.Value, precision)));
                // For TP and SL, the value is first rounded to the new precision and then clamped
                // between Minimum and Maximum. NumericUpDown rejects a Value outside that range.
                // Example at precision 3: 1.23456 becomes 1.235.
                numeric_orders_SLPrice.DecimalPlaces = precision;
                numeric_orders_SLPrice.Increment = increment;
                //Don't allow too high or small values
                numeric_orders_SLPrice.Value = Math.Min(numeric_orders_SLPrice.Maximum, Math.Max(numeric_orders_SLPrice.Minimum, decimal.Round(numeric_orders_SLPrice.Value, precision)));
            }

        }

        /// <summary>
        /// Makes orderType the only checked one of the six order-type checkboxes. It sets the type
        /// label and update-button image, and enables the price field only for limit and stop
        /// types. It then recolours the TP/SL toggles and saves the type as LastOrderType. With
        /// andDisable, all six boxes are greyed and disabled; nothing in this method enables them
        /// again.
        /// </summary>
        private void SetTerminalOrderType(OrderEnums.OrderType orderType, bool andDisable = false)
        {
            if(andDisable)
            {
                this.checkbox_order_BuyMarket.Enabled = false;
                this.checkbox_order_BuyMarket.BackColor = Color.DarkGray;

                this.checkbox_order_SellMarket.Enabled = false;
                this.checkbox_order_SellMarket.BackColor = Color.DarkGray;

                this.checkbox_order_BuyLimit.Enabled = false;
                this.checkbox_order_BuyLimit.BackColor = Color.DarkGray;

                this.checkbox_order_BuyStop.Enabled = false;
                this.checkbox_order_BuyStop.BackColor = Color.DarkGray;

                this.checkbox_order_SellLimit.Enabled = false;
                this.checkbox_order_SellLimit.BackColor = Color.DarkGray;

                this.checkbox_order_SellStop.Enabled = false;
                this.checkbox_order_SellStop.BackColor = Color.DarkGray;
            }

            // All boxes are cleared first so that, after the switch, at most one of them is
            // checked.
            this.checkbox_order_BuyMarket.Checked = false;
            this.checkbox_order_SellMarket.Checked = false;
            this.checkbox_order_BuyLimit.Checked = false;
            this.checkbox_order_BuyStop.Checked = false;
            this.checkbox_order_SellLimit.Checked = false;
            this.checkbox_order_SellStop.Checked = false;

            Color CurrentTerminalOrderLabelColor = MyAppTheme.Text.Black;
            Color CurrentTerminalOrderTypeColor = MyAppTheme.Text.Normal;

            System.Drawing.Image CurrentUpdateButtonImage = null;
            // Stays false for market types and for any value the switch does not match, which
            // triggers the pips reset below.
            bool CurrentPairAllowed = false;

            this.terminal_label_orderType.Text = " " + OrderHelper.OrderTypeToString(orderType);
            // Defaults to true, so only the two market cases disable the price field and hide the
            // pips controls.
            bool CurrentPairPriceLabelEnabled = true;

            CheckBox CurrentTerminalOrderType = null;
            switch (orderType)
            {
                case OrderEnums.OrderType.MarketOrderBuy:
                    CurrentTerminalOrderType = this.checkbox_order_BuyMarket;
                    CurrentUpdateButtonImage = renlavik.Icons.Orders.orderTypes.fxgp_res_buy_16;
                    CurrentPairPriceLabelEnabled = false;
                    break;
                case OrderEnums.OrderType.MarketOrderSell:
                    CurrentTerminalOrderType = this.checkbox_order_SellMarket;
                    CurrentUpdateButtonImage = renlavik.Icons.Orders.orderTypes.fxgp_res_sell_16;
                    CurrentPairPriceLabelEnabled = false;
                    break;
                case OrderEnums.OrderType.LimitOrderBuy:
                    CurrentTerminalOrderType = this.checkbox_order_BuyLimit;
                    CurrentUpdateButtonImage = renlavik.Icons.Orders.orderTypes.fxgp_res_buy_limit_16;
                    CurrentPairAllowed = true;
                    break;
                case OrderEnums.OrderType.LimitOrderSell:
                    CurrentTerminalOrderType = this.checkbox_order_SellLimit;
                    CurrentUpdateButtonImage = renlavik.Icons.Orders.orderTypes.fxgp_res_sell_limit_16;
                    CurrentPairAllowed = true;
                    break;
                case OrderEnums.OrderType.EntryOrderBuy:
                    CurrentTerminalOrderType = this.checkbox_order_BuyStop;
                    CurrentUpdateButtonImage = renlavik.Icons.Orders.orderTypes.fxgp_res_buy_stop_16;
                    CurrentPairAllowed = true;
                    break;
                case OrderEnums.OrderType.EntryOrderSell:
                    CurrentTerminalOrderType = this.checkbox_order_SellStop;
                    CurrentUpdateButtonImage = renlavik.Icons.Orders.orderTypes.fxgp_res_sell_stop_16;
                    CurrentPairAllowed = true;
                    break;
            }

            // Pair options/fields
            numeric_orders_PairPrice.Enabled = CurrentPairPriceLabelEnabled;
            // Market types disable the price field and hide the pips checkbox and field; limit and
            // stop types show and enable them.
            checkbox_orders_PairPricePips.Visible = CurrentPairPriceLabelEnabled;
            numeric_orders_PairPricePips.Visible = CurrentPairPriceLabelEnabled;

            // Null only when orderType matched no case, which leaves all six boxes unchecked.
            if (CurrentTerminalOrderType != null)
            {
                CurrentTerminalOrderType.Checked = true;
            }

            // For market types, or a type the switch did not match, a checked pips box is cleared.
            // Its CheckedChanged handler is then called directly with the pips box as sender.
            if (!CurrentPairAllowed)
            {
                if (this.checkbox_orders_PairPricePips.Checked)
                {
                    this.checkbox_orders_PairPricePips.Checked = false;
                    checkbox_orders_PairPrice_CheckedChanged_1(this.checkbox_orders_PairPricePips, EventArgs.Empty);
                }
            }
            //Update clours
            TerminalCheckColorDeterminator();

            // Update button color
            this.button_orders_update.Image = CurrentUpdateButtonImage;

            // Update settings
            MySettings.CurrentSettings.HomeSettings.OrderTerminal.LastOrderType = orderType;
            // Persists the settings right away, so the last order type is restored even if the
            // form closes without another save.
            MySettingsHelpers.Save();
        }

        /// <summary>
        /// Reads the order type back from the checkboxes, so it must run after the right box is
        /// checked, as SetTerminalOrderType does. Sell types get the theme's sell colour and
        /// everything else gets the buy colour. Each of the six TP/SL/price toggles takes that
        /// colour while checked and the dark background while unchecked.
        /// </summary>
        private void TerminalCheckColorDeterminator()
        {
            //Set the color to buy or sell of order type
            Color newColor = MyAppTheme.Actions.Buy;
            if (OperationHelpers.IsSellOrder(FormOrderHelpers.GetCheckedOrderType(checkbox_order_BuyMarket, checkbox_order_BuyLimit, checkbox_order_BuyStop, checkbox_order_SellMarket, checkbox_order_SellLimit, checkbox_order_SellStop)))
                newColor = MyAppTheme.Actions.Sell;

            //Update the colors
            checkbox_orders_TPPricePips.BackColor = checkbox_orders_TPPricePips.Checked ? newColor : MyAppTheme.UI.BackgroundDark;
            checkbox_orders_TPPrice.BackColor = checkbox_orders_TPPrice.Checked ? newColor : MyAppTheme.UI.BackgroundDark;
            checkbox_orders_SLPrice.BackColor = checkbox_orders_SLPrice.Checked ? newColor : MyAppTheme.UI.BackgroundDark;
            checkbox_orders_SLPricePips.BackColor = checkbox_orders_SLPricePips.Checked ? newColor : MyAppTheme.UI.BackgroundDark;
            checkbox_orders_PairPricePips.BackColor = checkbox_orders_PairPricePips.Checked ? newColor : MyAppTheme.UI.BackgroundDark;
            checkbox_orders_PairPrice.BackColor = checkbox_orders_PairPrice.Checked ? newColor : MyAppTheme.UI.BackgroundDark;
        }

        /// <summary>
        /// Uses the same currency lookup as SetTerminalMarketCurrency: the selected currency when
        /// no order is given, otherwise the first match by display name and broker account. Only
        /// the first bid and the first ask are shown.
        /// </summary>
        private void RefreshTerminalMarketPrices(OrderDetail order = null)
        {
            // Get the correct currency info object.
            var CurrentCurrency = order == null ?
                MyCurrencies.SelectedCurrency :
                MyCurrencies.CurrencyList.Find(x =>
                    x.displayName == order.Instrument.displayName &&
                    x.BrokerAccount.Id == order.BrokerAccountId);

            // Get the asking price and bidding price.
            var CurrentBids = CurrentCurrency?.price?.bids;
            var CurrentAsks = CurrentCurrency?.price?.asks;

            // When the currency, its price or either side list is null, the bid, ask and spread
            // labels keep their old text.
            if (CurrentBids != null &&
                CurrentAsks != null)
            {
                this.link_orders_BidPrice.Text = CurrentBids[0].price.ToString();
                this.link_orders_AskPrice.Text = CurrentAsks[0].price.ToString();

                // The pip spread between the first bid and first ask is formatted with one decimal
                // place, for example "1.2".
                this.label_orders_PairSpread.Text = Oracle.Helpers.CalculationHelper.CalculatePipSpread(CurrentBids[0].price, CurrentAsks[0].price).ToString("0.0");
            }
        }

        /// <summary>
        /// Recomputes TP and SL from the checked order type and the current pair price. It does
        /// this only when no order is given or force is set. With an order and force false, none of
        /// the TP/SL fields change.
        /// </summary>
        private void RefreshTerminalTPSLPrice(OrderDetail order = null, bool force = false)
        {
            //Get the current selected order type
            OrderEnums.OrderType currentOrderType = FormOrderHelpers.GetCheckedOrderType(checkbox_order_BuyMarket, checkbox_order_BuyLimit,
                                    checkbox_order_BuyStop, checkbox_order_SellMarket, checkbox_order_SellLimit, checkbox_order_SellStop);

            // Get TP percentage if there is none.
            if (order == null || force)
            {
                // Refresh TP Prices
                FormOrderHelpers.RefreshTPPrices(currentOrderType, force, numeric_orders_TPPrice,
                    numeric_orders_TPPricePips, numeric_orders_PairPrice, checkbox_orders_TPPricePips);

                // Refresh SL Prices
                FormOrderHelpers.RefreshSLPrices(currentOrderType, force, numeric_orders_SLPrice,
                    numeric_orders_SLPricePips, numeric_orders_PairPrice, checkbox_orders_SLPricePips);
            }
            else
            {
                currentOrderType = order.OrderType;
            }
        }

        /// <summary>
        /// Buy types put the TP panel on top at y=1 and SL below at y=71; sell types swap them. Any
        /// other order type leaves both panels where they are.
        /// </summary>
        private void SetOrderPanelTPSLPositions(OrderDetail order)
        {
            switch (order.OrderType)
            {
                case OrderEnums.OrderType.MarketOrderBuy: // Fall Through
                case OrderEnums.OrderType.LimitOrderBuy: // Fall Through
                case OrderEnums.OrderType.EntryOrderBuy:
                    this.panel_orders_TP.Location = new Point(1, 1);
                    this.panel_orders_SL.Location = new Point(1, 71);
                    break;
                case OrderEnums.OrderType.MarketOrderSell: // Fall Through
                case OrderEnums.OrderType.LimitOrderSell: // Fall Through
                case OrderEnums.OrderType.EntryOrderSell:
                    this.panel_orders_TP.Location = new Point(1, 71);
                    this.panel_orders_SL.Location = new Point(1, 1);

                    break;
            }
        }

        /// <summary>
        /// A null account returns at once. The alias label and the star are based on
        /// MyBrokers.SelectedAccount, while the toolstrip image and the checked menu entry come
        /// from the brokerAccount argument. Each list item's Tag must hold a BrokerAccount for the
        /// cast to succeed. A menu entry is checked only when its text equals the account alias.
        /// </summary>
        private void ApplyBrokerAccountToUI(BrokerAccount brokerAccount)
        {
            if (brokerAccount == null)
                return;

            SetTruncatedAccountAlias(MyBrokers.SelectedAccount.Alias);
            this.toolstrip_OrderMain_AccountList.Image = ImageHelper.ByteArrayToImage(brokerAccount.Image);

            // An item counts as the selected account when sub-item 0 equals the selected alias and
            // sub-item 1 equals its broker name.
            foreach (BetterListViewItem item in this.listview_accounts.Items)
            {
                //Get the broker for this item
                BrokerAccount x = (BrokerAccount)item.Tag;

                // The account image is loaded for every item so it can be used bare or merged with
                // the star icon.
                var userImage = ImageHelper.ByteArrayToImage(x.Image);

                // Check if the current account is the selected
                if(item.SubItems[0].Text == MyBrokers.SelectedAccount.Alias
                    && item.SubItems[1].Text == MyBrokers.SelectedAccount.Broker.Name)
                {
                    // Add a star icon if it's the logged in account
                    item.Image = ImageHelper.MergeImagesWithFullUnderlay(userImage, renlavik.Icons.Action.Action16.fxgp_favorite_16, 33, 16, 16);
                }
                else
                {
                    // Non-selected accounts show their plain image, which also clears a star left
                    // over from an earlier selection.
                    item.Image = userImage;
                }
            }

            // Change checked status for the attatched broker account
            foreach (ToolStripMenuItem mainMenuItem in this.toolstrip_OrderMain_AccountList.DropDownItems.OfType<ToolStripMenuItem>())
                mainMenuItem.Checked = mainMenuItem.Text == brokerAccount.Alias ? true : false;
        }

        /// <summary>
        /// Maps displayTradeSizeAs to a suffix, decimal places, step and menu check: 0 units (0
        /// decimals, step 1000), 1 lots (2, step 1), 2 mini (1, step 0.1), 3 micro (2, step 0.01),
        /// 4 nano (3, step 0.001). Any other value, including null, leaves the field and menus
        /// untouched. Each case only sets its own menu item to checked.
        /// </summary>
        private void ConfigureVolumeFieldLabels()
        {
            switch (MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs)
            {
                case 0:
                    this.numeric_orders_Volume.SuffixSymbol = MyLanguage.CurrentLanguage.GeneralMarketLabels.Units; //"Units";

                    // For order increment small Digit input (based on OANDA)
                    this.numeric_orders_Volume.DecimalPlaces = 0;
                    // Units are whole numbers stepped by 1000.
                    this.numeric_orders_Volume.Increment = 1000;

                    this.menu_volume_DisplayUnits.Checked = true;
                    break;
                case 1:
                    this.numeric_orders_Volume.SuffixSymbol = MyLanguage.CurrentLanguage.GeneralMarketLabels.Lots; //"Lots";

                    // For order increment small Digit input (based on OANDA)
                    this.numeric_orders_Volume.DecimalPlaces = 2;
                    // Lots keep two decimals, but the arrows step a whole lot.
                    this.numeric_orders_Volume.Increment = 1M;

                    this.menu_volume_DisplayLots.Checked = true;
                    break;
                case 2:
                    this.numeric_orders_Volume.SuffixSymbol = MyLanguage.CurrentLanguage.GeneralMarketLabels.Minilots; //"Mini Lots";

                    // For order increment small Digit input (based on OANDA)
                    this.numeric_orders_Volume.DecimalPlaces = 1;
                    this.numeric_orders_Volume.Increment = 0.1M;

                    this.menu_volume_DisplayMini.Checked = true;
                    break;
                case 3:
                    this.numeric_orders_Volume.SuffixSymbol = MyLanguage.CurrentLanguage.GeneralMarketLabels.Microlots; //"Micro Lots";

                    // For order increment small Digit input (based on OANDA)
                    this.numeric_orders_Volume.DecimalPlaces = 2;
                    this.numeric_orders_Volume.Increment = 0.01M;

                    this.menu_volume_DisplayMicro.Checked = true;
                    break;
                case 4:
                    this.numeric_orders_Volume.SuffixSymbol = MyLanguage.CurrentLanguage.GeneralMarketLabels.Nanolots; //"Nano Lots";

                    // For order increment small Digit input (based on OANDA)
                    this.numeric_orders_Volume.DecimalPlaces = 3;
                    this.numeric_orders_Volume.Increment = 0.001M;

                    this.menu_volume_DisplayNano.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Negative volumes are raised to 0, then the labels are refreshed. The display branch is
        /// chosen by the first checked menu item, in the order units, lots, micro, mini, nano. The
        /// save and isloadValueUnits parameters are not read here.
        /// </summary>
        private void ConfigureOrderVolumeField(decimal loadValue, bool save, bool isloadValueUnits = false)
        {
            // Don't allow negative volumes.
            if (loadValue < 0)
                loadValue = 0;

            //Update the texts of labels
            ConfigureVolumeFieldLabels();

            // Determine what value to load.
            if (menu_volume_DisplayUnits.Checked) // Unit
            {
                // In unit mode the value is shown without conversion.
                this.numeric_orders_Volume.Value = loadValue;
            }
            else if (menu_volume_DisplayLots.Checked) // Lots
            {
                // The second argument, 2, equals the DecimalPlaces set for lots.
                this.numeric_orders_Volume.Value = Oracle.Helpers.CalculationHelper.GetOrderLotsFromUnits(loadValue, 2);
            }
            else if (menu_volume_DisplayMicro.Checked) // Microlots
            {
                // Setting 3 gives 3 - 1 = 2, which equals the two decimal places used for micro
                // lots. A null setting defaults to 1 and gives 0.
                int microlot = MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs.GetValueOrDefault(1) - 1;
                this.numeric_orders_Volume.Value = Oracle.Helpers.CalculationHelper.GetOrderLotsFromUnits(loadValue, microlot);
            }
            else if (menu_volume_DisplayMini.Checked) // Mini lot
            {
                // Setting 2 gives 2 - 1 = 1, which equals the one decimal place used for mini
                // lots.
                int minilot = MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs.GetValueOrDefault(1) - 1;
                this.numeric_orders_Volume.Value = Oracle.Helpers.CalculationHelper.GetOrderLotsFromUnits(loadValue, minilot);
            }
            else if (menu_volume_DisplayNano.Checked) // Nanolots
            {
                // Setting 4 gives 4 - 1 = 3, which equals the three decimal places used for nano
                // lots.
                int nanolot = MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs.GetValueOrDefault(1) - 1;
                this.numeric_orders_Volume.Value = Oracle.Helpers.CalculationHelper.GetOrderLotsFromUnits(loadValue, nanolot);
            }
        }

        #endregion Window Events

        #region TPS/L Dialog

        /// <summary>
        /// The dialog is built from SelectedTradeListItems, not from the orders argument. OK
        /// returns a copy of orders, and SwitchToReduce returns whatever the reduce dialog returns.
        /// Each switch between the two dialogs nests another call while the previous dialog is
        /// still undisposed inside its using block.
        /// </summary>
        private List<OrderDetail> ShowTPSLDialog(ObservableCollection<OrderDetail> orders, OrderAction orderAction, bool takeProfit = false, bool stopLoss = false, bool trailingStop = false)
        {
            using (dialog_TPS settings = new dialog_TPS(this.SelectedTradeListItems, orderAction))
            {
                settings.UpdateAction = orderAction;
                settings.takeProfit = takeProfit;
                settings.stopLoss = stopLoss;
                settings.trailingStop = trailingStop;

                // Shown without an owner argument, unlike the reduce dialog.
                settings.ShowDialog();

                switch (settings.Intent)
                {
                    case DialogResultIntent.SwitchToReduce:
                        // The result of the reduce dialog, including any further switch back,
                        // becomes this method's result.
                        return this.ShowReduceDialog(this.SelectedTradeListItems, orderAction);                        
                    case DialogResultIntent.Ok:
                        // Get our orders.
                        return orders.ToList();
                }
            }

            // Any intent other than OK or a switch, such as a cancel, yields an empty list.
            return new List<OrderDetail>();
        }

        /// <summary>
        /// Mirrors ShowTPSLDialog. OK returns a copy of orders, a switch opens the TP/SL dialog,
        /// and any other intent gives an empty list.
        /// </summary>
        private List<OrderDetail> ShowReduceDialog(ObservableCollection<OrderDetail> orders, OrderAction orderAction)
        {
            using (DialogReduce settings = new DialogReduce(this.SelectedTradeListItems, orderAction))
            {
                settings.ReduceAction = orderAction;

                settings.ShowDialog(this);

                switch (settings.Intent)
                {
                    case DialogResultIntent.SwitchToTPSL:
                        // Switching back opens the TP/SL dialog with only take-profit preselected.
                        return this.ShowTPSLDialog(SelectedTradeListItems, orderAction, true, false, false);                        
                    case DialogResultIntent.Ok:
                        // Get our orders.
                        return orders.ToList();
                }
            }

            return new List<OrderDetail>();
        }
        #endregion TPS/L Dialog

        #region Settings Dialog

        /// <summary>
        /// This method is async void, so callers continue as soon as it reaches the await.
        /// ShowDialogSettings therefore saves broker accounts before the sync finishes. The
        /// progress bar, sync label and wait cursor stay on until the rest of the method has run
        /// after the sync.
        /// </summary>
        internal async void ApplyNewBrokerAccountsUI()
        {
            //Get NEW broker account
            loadBrokerAccount(MyBrokers.SelectedAccount, true);
            toolStripProgressBar1.Visible = true;
            statusSync.Visible = true;

            //Activate wait icon
            this.UseWaitCursor = true;
            //Reload the account(s) info (balance etc.)
            //So we can also refresh the UI
            // The sync ends by toggling polling; stopped first, polling runs again afterwards.
            timer_accounts.Stop();
            // While the sync is awaited, the UI thread stays free. The rest of the method resumes
            // on the WinForms context, so the control updates below run on the UI thread.
            await LoadInitialBrokerAccountSync();
            // The account list, broker menu and custom links are rebuilt only after the sync, so
            // they reflect the freshly loaded account data.
            ResetAccountListview();
            ReloadMainBrokerMenu();
            LoadCustomLinksIntoMenu();

            // Update the account list and the trade list.
            uiUpdateAccountList(true);
            uiUpdateTradeList(false);
            // The wait cursor and progress indicators are cleared only after both list updates are
            // done.
            this.UseWaitCursor = false;
            toolStripProgressBar1.Visible = false;
            statusSync.Visible = false;
        }

        /// <summary>
        /// Before the dialog opens, it clears the temporary broker list and copies the selected
        /// account id into the temporary id. On OK the temps are committed, the UI is reloaded and
        /// the accounts are saved. Settings are saved, logging is set up and the volume field is
        /// reconfigured after the dialog closes, whatever its result.
        /// </summary>
        private void ShowDialogSettings(BrokerAccount brokerAccount = null)
        {
            // Clear temps before opening preferences.
            MyBrokers.SelectedTempAccountId = null;
            // This starts empty, and CommitTempBrokers returns early when it is empty. If nothing
            // fills it during the dialog, OK keeps the current brokers and selection.
            MyBrokers.TempBrokers = new List<BrokerAccount>();

            // Copy current brokers and selected to temp, in case they change and discard.
            MyBrokers.SelectedTempAccountId = MyBrokers.SelectedAccountId;

            // brokerChanges is static, so it is cleared here before each new dialog.
            DialogSettings.brokerChanges = false; // Reset from before

            // Create the settings dialog.
            using (DialogSettings settings = new DialogSettings(this, brokerAccount))
            {
                // Owner is set before ShowDialog so the modal dialog stays tied to the main form.
                settings.Owner = this;
                var result = settings.ShowDialog();

                // If our result is setup to modal implication.
                if (result == DialogResult.OK)
                {
                    // If we succeeded, lock in brokers.
                    CommitTempBrokers();

                    // Apply the new brokers and refresh.
                    this.ApplyNewBrokerAccountsUI();

                    //Save broker accounts
                    MyBrokerHelper.SaveBrokerAccounts(MyBrokers.CurrentBrokers);
                }

                // Also runs on cancel. The volume is reloaded from lastVolume, which defaults to 0
                // when unset.
                MySettingsHelpers.Save();
                CreateLogNotify();
                // Reconfigure field labels
                ConfigureOrderVolumeField(MySettings.CurrentSettings.HomeSettings.lastVolume.GetValueOrDefault(), false);
            }
        }

        //Changes the temps the the real once
        public static void CommitTempBrokers()
        {
            // A null or empty temporary list leaves both CurrentBrokers and SelectedAccountId
            // unchanged.
            if (MyBrokers.TempBrokers == null ||
                !MyBrokers.TempBrokers.Any())
                return;

            // BrokerUpdates: Copy our temp copies.
            // Each lambda will represent each broker since we can't clone the whole list, 
            // it will throw an error if we want to make changes on them.
            MyBrokers.CurrentBrokers = MyBrokers.TempBrokers.Select(b => b.DeepClone()).ToList();
            // The id is taken from the temporary selection only after the broker list is replaced.
            // Clearing the temps afterwards makes a second call without new temps return early.
            MyBrokers.SelectedAccountId = MyBrokers.SelectedTempAccountId;

            // Reset temp.
            MyBrokers.TempBrokers.Clear();
        }

        //Select tab and open
        private void ShowSettingsDialog(BrokerAccount brokerAccount = null, bool loadAdvanced = false,
                                        bool loadWarnings = false, bool loadNotifications = false,
                                        bool loadAbout = false, bool loadBroker = false,
                                        bool loadFifo = false, bool loadDisplay = false)
        {
            // For tab selectors.
            DialogSettings.loadDisplay = loadDisplay;
            // These tab flags are static and are set before ShowDialogSettings creates the dialog.
            // loadNotifications is not forwarded.
            DialogSettings.loadFifo = loadFifo;
            DialogSettings.loadAdvanced = loadAdvanced;
            DialogSettings.loadWarnings = loadWarnings;
            DialogSettings.loadAbout = loadAbout;
            DialogSettings.loadBroker = loadBroker;

            // The broker account is passed on so the dialog can open with that account.
            ShowDialogSettings(brokerAccount);
        }

        #endregion Settings Dialog

    }


}
