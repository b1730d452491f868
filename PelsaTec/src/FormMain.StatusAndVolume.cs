/*
 * Builds the status-bar summary for the trades selected in the trade list, and also holds smaller
 * form helpers for account loading, order-panel locking, update checks, the daily-deal title and
 * the custom-links menu. The summary totals unrealized P/L and the P/L at each trade's take-profit
 * and stop-loss in USD. An amount from an account in another currency is converted with a pair
 * that the same broker account quotes. Account NAV and free margin are then added up once per
 * distinct account. Those totals fill a long status template, and the short template replaces it
 * when the long text is wider than the status strip. Several helpers read and write the shared
 * settings object and persist it straight away through MySettingsHelpers.Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using go.ui.Forms;
using ComponentOwl.BetterListView;
using renlavik.Icons;
using PelsaTec.Extensions;
using PelsaTec.Interop.Helpers;
using PelsaTec.Interop.Logging;
using PelsaTec.Interop.Strings;
using PelsaTec.Interop.Templates;
using PelsaTec.Languages;
using PelsaTec.Oracle;
using PelsaTec.Oracle.Enum;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Interop.Helpers;
using PelsaTec.Oracle.Interop.MarketHours;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Account;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Oracle.TradeLibrary.Pricing;
using PelsaTec.Oracle.TradeLibrary.REST;
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;
using PelsaTec.Oracle.TradeLibrary.Trade;
using PelsaTec.Settings;
using PelsaTec.Themes;
using PelsaTec.Updates;
using go.ui.Forms;

using NLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelsaTec
{
    public partial class FormMain : DarkForm
    {


        /// <summary>
        /// Recomputes the status text whenever the selection or prices change, reading
        /// SelectedTradeListItems, broker summaries and the currency price list without modifying
        /// them.
        /// </summary>
        private void updateStatus()
        {
            // Gather information
            var selectedItems = SelectedTradeListItems;
            // With nothing selected the method returns before touching statusTemplate, so the
            // label keeps whatever summary it showed last.
            if (selectedItems.Count == 0)
            {
                return;
            }

            // Calculate total volume
            decimal totalVolumeLocked = selectedItems.Sum(o => o.VolumeSize);
            
            // Every total below is accumulated in this currency. Orders from accounts in another
            // currency need a pair quoted as either ACC_USD or USD_ACC on the same broker account.
            string baseCurrency = "USD"; // Assuming USD as the base currency
            decimal totalUnrealizedPLInBase = 0;
            decimal totalTotalProfit = 0;
            decimal totalTotalLose = 0;

            // First pass, unrealized P/L only. An order is left out of the total, not added
            // unconverted, when its broker is not loaded, the broker has no base currency, or no
            // matching pair with asks is found.
            foreach (var order in selectedItems)
            {
                var broker = MyBrokers.CurrentBrokers.FirstOrDefault(x=> x.Id == order.BrokerAccountId);
                if (broker == null) continue;
                
                var orderCurrency = broker.BaseCurrency; // This is the account currency of the order

                if (string.IsNullOrEmpty(orderCurrency))
                    continue;

                if (orderCurrency == baseCurrency)
                {
                    totalUnrealizedPLInBase += order.UnrealizedPL;
                }
                else
                {
                    // Find the conversion rate for the order's currency to the base currency
                    var conversionPair = MyCurrencies.CurrencyList.FirstOrDefault(x =>
                        (x.instrument.name == (orderCurrency + "_" + baseCurrency) && x.BrokerAccount.Id == broker.Id) ||
                        (x.instrument.name == (baseCurrency + "_" + orderCurrency) && x.BrokerAccount.Id == broker.Id)
                    );

                    if (conversionPair != null && conversionPair.price?.asks != null)
                    {
                        // A name that starts with the account currency is a direct quote and
                        // multiplies by the bid; otherwise the amount is divided by the ask.
                        // Example: a EUR account with EUR_USD bid 1.08 turns 100 into 108, and a
                        // JPY account with USD_JPY ask 150 turns 15000 into 100.
                        decimal conversionRate = conversionPair.instrument.name.StartsWith(orderCurrency + "_") 
                            ? conversionPair.price.bids.First().price  // Direct rate (o_b)
                            : 1/conversionPair.price.asks.First().price;  // Inverse rate (b_o)

                        // Convert P/L to base currency
                        totalUnrealizedPLInBase += order.UnrealizedPL * conversionRate;
                    }
                }
            }

            // Second pass, P/L at the take-profit and stop-loss levels. It uses the same broker
            // lookup and conversion rule as the first pass, but here only a non-null price is
            // required before reading bids or asks.
            foreach (var order in selectedItems)
            {
                var broker = MyBrokers.CurrentBrokers.FirstOrDefault(x=> x.Id == order.BrokerAccountId);
                if (broker == null) continue;
                
                var orderCurrency = broker.BaseCurrency; // This is the account currency of the order
                if (string.IsNullOrEmpty(orderCurrency))
                    continue;

                // A missing take-profit, or a price of 0, skips this order's contribution to the
                // take-profit total.
                decimal orderTakeProfitPrice = order.TakeProfitDetails?.price ?? 0;
                if (orderTakeProfitPrice > 0)
                {
                    // Example: a buy of 10000 units at 1.1000 with take-profit 1.1050 gives 10000
                    // × 0.0050 = 50. That amount is added as is when the account is in USD.
                    decimal takeProfitPrice = CalculatePL(order.VolumeSize,order.EntryPrice,orderTakeProfitPrice,order.OrderType);
                    
                    if (orderCurrency == baseCurrency)
                    {
                        totalTotalProfit += takeProfitPrice;
                    }
                    else
                    {
                        // Find the conversion rate for the order's currency to the base currency
                        var conversionPair = MyCurrencies.CurrencyList.FirstOrDefault(x =>
                            (x.instrument.name == (orderCurrency + "_" + baseCurrency) && x.BrokerAccount.Id == broker.Id) ||
                            (x.instrument.name == (baseCurrency + "_" + orderCurrency) && x.BrokerAccount.Id == broker.Id)
                        );

                        if (conversionPair?.price != null)
                        {
                            decimal conversionRate = conversionPair.instrument.name.StartsWith(orderCurrency + "_") 
                                ? conversionPair.price.bids.First().price  // Direct rate (o_b)
                                : 1/conversionPair.price.asks.First().price;  // Inverse rate (b_o)

                            // Convert P/L to base currency
                            totalTotalProfit += takeProfitPrice * conversionRate;
                        }
                    }
                    
                    
                }
                
                
                // The stop-loss is handled the same way as the take-profit: no stop-loss detail,
                // or a price of 0, adds nothing.
                decimal orderStopLossPrice = order.StopLossDetails?.price ?? 0;
                if (orderStopLossPrice > 0)
                {
                    // For a buy the stop-loss sits below entry, so this is negative. Example: a
                    // buy of 10000 at 1.1000 with stop 1.0950 gives −50, which makes
                    // totalTotalLose a signed sum.
                    decimal stopLossPrice = CalculatePL(order.VolumeSize,order.EntryPrice,orderStopLossPrice,order.OrderType);
                    if (orderCurrency == baseCurrency)
                    {
                        totalTotalLose += stopLossPrice;
                    }
                    else
                    {
                        // Find the conversion rate for the order's currency to the base currency
                        var conversionPair = MyCurrencies.CurrencyList.FirstOrDefault(x =>
                            (x.instrument.name == (orderCurrency + "_" + baseCurrency) && x.BrokerAccount.Id == broker.Id) ||
                            (x.instrument.name == (baseCurrency + "_" + orderCurrency) && x.BrokerAccount.Id == broker.Id)
                        );

                        if (conversionPair?.price != null)
                        {
                            decimal conversionRate = conversionPair.instrument.name.StartsWith(orderCurrency + "_") 
                                ? conversionPair.price.bids.First().price  // Direct rate (o_b)
                                : 1/conversionPair.price.asks.First().price;  // Inverse rate (b_o)

                            // Convert P/L to base currency
                            totalTotalLose += stopLossPrice * conversionRate;
                        }
                    }

                }
            }
            
            // Fetch Account Summaries
            var brokerIds = new HashSet<string>(selectedItems.Select(o => o.BrokerAccountId));
            // The HashSet of broker ids means an account with several selected trades adds its
            // balance and margin only once. Accounts without a loaded Summary are skipped.
            var summaries = MyBrokers.CurrentBrokers
                .Where(x => brokerIds.Contains(x.Id) && x.Summary != null)
                .ToList();

            decimal totalNAV = 0, totalMarginAvailable = 0, totalMarginUsed = 0;
            foreach (var account in summaries)
            {
                // NAV is the balance plus the unrealized P/L of the account summary.
                totalNAV += account.Summary.balance + account.Summary.unRealizedPL;
                // Free margin is summed across every distinct account behind the selection.
                totalMarginAvailable += account.Summary.marginAvailable;
            }

            NumberFormatInfo customFormat = (NumberFormatInfo)System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat.Clone();
            customFormat.CurrencyNegativePattern = 1; // Controls negative sign placement


            // Idea of a status bar template algorithm is to use the abbreviated text if there is not enough space on the window.
            // What this means is that, it will take the full template, and if the status strip is not wide enough
            // then it will replace it with the abbreviated one.


            String status = String.Empty; // result

            // First approach, use the verbose template
            String statusVerbose = MyTemplateMethods.FormatTemplate(MySettings.CurrentSettings.HomeSettings.LongStatus,
                new Dictionary<string, Object>()
                {
                    {"volume", (totalVolumeLocked / 100000).ToString("F")},
                    {"unRealizedPL", totalUnrealizedPLInBase.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency)},
                    {"takeProfit", totalTotalProfit.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency)},
                    {"stopLoss", totalTotalLose.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency)},
                    {"nav", totalNAV.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency)},
                    {"freeMargin", totalMarginAvailable.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency)},
                    {"selected", selectedItems.Count},
                    {"usedMargin", totalMarginUsed.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency)},
                }
            );
            // The long text is measured in the label's font so its pixel width can be compared
            // with the space the status strip has.
            Size sizes = TextRenderer.MeasureText(statusVerbose, statusTemplate.Font);
            // Check to see if statusTemplate Label has enough space on the window
            try
            {
                // If the label is not yet hosted in a strip, the text is not updated at all. Any
                // exception from formatting or assignment is swallowed further down, which also
                // leaves the old text.
                if (statusTemplate.Owner != null)
                {
                    // The short template gets the same values; only the template string changes.
                    // Example: a 900 px long text in a 700 px strip shows the short form instead.
                    if (sizes.Width > statusTemplate.Owner.DisplayRectangle.Width)
                    {
                        status = MyTemplateMethods.FormatTemplate(MySettings.CurrentSettings.HomeSettings.ShortStatus,
                            new Dictionary<string, Object>()
                            {
                                { "volume",(totalVolumeLocked / 100000).ToString("F")},
                                { "unRealizedPL", totalUnrealizedPLInBase.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency) },
                                { "takeProfit", totalTotalProfit.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency) },
                                { "stopLoss", totalTotalLose.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency) },
                                { "nav", totalNAV.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency) },
                                { "freeMargin", totalMarginAvailable.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency) },
                                { "selected", selectedItems.Count },
                                { "usedMargin", totalMarginUsed.FormatAsCurrency(MySettings.CurrentSettings.GeneralSettings.LocalCurrency) },
                            }
                        );
                    }
                    else
                    {
                        status = statusVerbose;
                    }

                    statusTemplate.Text = status;
                }
            }
            catch
            {
                // ignored
            }
        }


        /// <summary>
        /// Converts a price move into the account's currency. It returns 0 when closePrice is 0,
        /// when the instrument name has no underscore, or when no conversion pair is found in
        /// prices.
        /// </summary>
        private decimal calcProfitLoss(string instrument_name, string base_currency, List<CurrencyPairInfo> prices, decimal units, decimal EntryPrice, decimal closePrice,
            bool isProfit = true)
        {
            if (closePrice == 0)
                return 0;

            // The multiplier is 1000 for yen-style prices and 10 otherwise. With 10000 units, a
            // non-yen pair scales the spread by 10000 × 10 × 0.00001 = 1, and a yen pair scales it
            // by 100.
            int subFirst = CalculationHelper.isPriceYen(EntryPrice) ? 1000 : 10;
            decimal PIP = CalculationHelper.CalculatePipSpread(EntryPrice, closePrice) * units * subFirst * (decimal)0.00001;
            string[]
                split = instrument_name.Split('_'
                ); // we need to determine which is the quote currency because we need to display the profit or lost in the account's base currency
            decimal theprofit = 0;
            // Instrument names are split on the underscore, so "EUR_USD" gives the quote currency
            // "USD".
            if (split.Length > 1)
            {
                string quoteCurrency = split[1];

                // When the quote currency differs from the account currency, the first pair whose
                // display name contains both codes supplies the rate, whatever their order in the
                // name.
                if (quoteCurrency != base_currency)
                {
                    // so now we know it is in foreign currency...
                    CurrencyPairInfo
                        res = prices.Find(v =>
                            v.displayName.Contains(quoteCurrency) &&
                            v.displayName.Contains(base_currency)); // we need to find the price of this quoted currency based on the base currency of the account 
                    if (res != null)
                    {
                        // If the display name starts with the quote currency, the result is
                        // multiplied by the ask; otherwise it is divided by the ask. Example: GBP
                        // quote, USD account, GBP/USD ask 1.25 turns 40 into 50.
                        if (res.displayName.StartsWith(quoteCurrency))
                            theprofit = PIP * res.price.asks[0].price;
                        else
                            theprofit = PIP / res.price.asks[0].price;
                    }
                }
                else
                {
                    theprofit = PIP;
                }
            }

            return theprofit;
        }
        
        
        /// <summary>
        /// Returns the signed P/L in quote-currency units. It returns 0 when the entry price, exit
        /// price or units are 0. Units may be signed (negative for a short); the order type gives the side.
        /// </summary>
        public static decimal CalculatePL(
            decimal units,
            decimal EntryPrice,
            decimal exitPrice,
            OrderEnums.OrderType orderType)
        {
            if (EntryPrice == 0 || exitPrice == 0 || units == 0)
                return 0;
            
            // Example: a sell with units −10000, entry 1.1000 and exit 1.0950 gives a difference
            // of −0.0050. Negated, that is 0.0050, and |−10000| × 0.0050 = 50 profit.
            decimal priceDifference = exitPrice - EntryPrice;
            if (OperationHelpers.IsSellOrder(orderType))
                priceDifference = -priceDifference;
     
            return Math.Abs(units) * priceDifference;
        }
        /// <summary>
        /// Loads an account into the UI first. When initialize is true it then awaits account
        /// setup, and only after that does it record and persist the account id as the last used
        /// one.
        /// </summary>
        private async void loadBrokerAccount(BrokerAccount brokerAccount, bool initialize = false)
        {
            if (brokerAccount != null)
            {
                ApplyBrokerAccountToUI(brokerAccount);

                
                if (initialize)
                {
                    // kill the current pricing stream
                    if (_pricingStreamCts != null)
                    {
                        // The running pricing stream is cancelled and a fresh token source is
                        // created before Initialize_SelectedAccount starts, so the new account's
                        // stream does not use a cancelled token.
                        _pricingStreamCts.Cancel();
                        _pricingStreamCts.Dispose();
                        _pricingStreamCts = new CancellationTokenSource();
                    }
                    await Initialize_SelectedAccount(brokerAccount);
                }

                

                // Saved straight away so the chosen account survives a restart.
                MySettings.CurrentSettings.HomeSettings.lastAccount = (string)brokerAccount.Id;
                MySettingsHelpers.Save();
            }
        }
        
        /// <summary>
        /// Recursively builds new JObject and JArray containers and puts "+" in front of every
        /// string value while keeping property names. Example: {"a":"x","b":[1,"y"]} becomes
        /// {"a":"+x","b":[1,"+y"]}.
        /// </summary>
        private JToken AddPlusToStrings(JToken token)
        {
            if (token.Type == JTokenType.Object)
            {
                JObject newObject = new JObject();
                foreach (JProperty prop in ((JObject)token).Properties())
                {
                    newObject[prop.Name] = AddPlusToStrings(prop.Value);
                }
                return newObject;
            }
            else if (token.Type == JTokenType.Array)
            {
                JArray newArray = new JArray();
                foreach (var item in (JArray)token)
                {
                    newArray.Add(AddPlusToStrings(item));
                }
                return newArray;
            }
            else if (token.Type == JTokenType.String)
            {
                return "+" + token.ToString();
            }
            // Numbers, booleans, nulls and other non-string leaves are returned unchanged.
            return token;
        }
        
        /// <summary>
        /// Opens the take-profit/stop-loss dialog for the current trade selection with a fresh
        /// OrderAction, and does nothing when no trade is selected.
        /// </summary>
        private void ShowCustomManageTPWindow()
        {
            var _orderAction = new OrderAction();
            if (SelectedTradeListItems.Count == 0) return;
            ShowTPSLDialog(SelectedTradeListItems, _orderAction, true, false, false);
        }
        
        private void SaveOrderVolumeField()
        {
            // A display setting of 0 means the numeric field already holds units. Any other value
            // treats the field as lots and converts it to units through CalculationHelper.
            if (MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs == 0)
                currentVolumeUnits = numeric_orders_Volume.Value;
            else
                currentVolumeUnits = (Decimal)CalculationHelper.GetOrderUnitsFromLots(numeric_orders_Volume.Value);
            // Settings are written and a change log entry made only when the value differs. A null
            // lastVolume never equals a decimal, so the first save always happens.
            if (MySettings.CurrentSettings.HomeSettings.lastVolume == currentVolumeUnits)
                return;
            MySettings.CurrentSettings.HomeSettings.lastVolume = new Decimal?(currentVolumeUnits);
            MyLogger.CreateLogChange("lastVolume", (object)MySettings.CurrentSettings.HomeSettings.lastVolume);
            MySettingsHelpers.Save();
        }
        private void RefreshProfitTargetFields()
        {
            try
            {
                decimal num = numeric_orders_TPPricePips.Value;
                // The take-profit price is the pair price moved up by the pip count. Setting a
                // NumericUpDown value outside its range throws, and that exception is swallowed,
                // leaving the old value in place.
                numeric_orders_TPPrice.Value = CalculationHelper.AdjustPrice(numeric_orders_PairPrice.Value, (int)num);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Enables or disables the trade, account and pair lists and every order-panel control
        /// together, and shows the wait cursor while locked.
        /// </summary>
        private void LockUI(bool isLocked = true)
        {
            this.  UseWaitCursor = isLocked;

            listview_trades.Enabled = !isLocked;
            listview_accounts.Enabled = !isLocked;
            listview_pairs.Enabled = !isLocked;
            
            panel_Orders.Enabled = !isLocked;
            toolstrip_OrderMain_AccountList.Enabled = !isLocked;
            combobox_orders_QuickPair.Enabled = !isLocked;
            link_orders_AskPrice.Enabled = !isLocked;
            link_orders_BidPrice.Enabled = !isLocked;
            numeric_orders_Volume.Enabled = !isLocked;
            picture_orderPanel_instantLock.Enabled = !isLocked;
            checkbox_orders_TPPrice.Enabled = !isLocked;
            numeric_orders_TPPrice.Enabled = !isLocked;
            checkbox_orders_TPPricePips.Enabled = !isLocked;
            numeric_orders_TPPricePips.Enabled = !isLocked;
            checkbox_orders_PairPrice.Enabled = !isLocked;
            checkbox_orders_PairPricePips.Enabled = !isLocked;
            numeric_orders_PairPricePips.Enabled = !isLocked;
            
            checkbox_orders_TPPrice.Enabled = !isLocked;
            numeric_orders_TPPrice.Enabled = !isLocked;
            checkbox_orders_TPPricePips.Enabled = !isLocked;
            numeric_orders_TPPricePips.Enabled = !isLocked;
 
            button_orders_update.Enabled = !isLocked;
            button_orders_cancel.Enabled = !isLocked;
            picture_orderPanel_createLock.Enabled = !isLocked;
            
            // On unlock, the exit, edit and reduce buttons follow whether any trade is selected.
            // On lock they are left as they were, while the trade list itself is disabled.
            if (!isLocked)
            {
                // restore everything
                if (listview_trades.SelectedItems.Count > 0)
                {
                    toolstrip_trades_MainExitTrade.Enabled = true;
                    toolstrip_trades_MainEdit.Enabled = true;
                    toolstrip_trades_MainReduce.Enabled = true;
                }
                else
                {
                    toolstrip_trades_MainExitTrade.Enabled = false;
                    toolstrip_trades_MainEdit.Enabled = false;
                    toolstrip_trades_MainReduce.Enabled = false;
                }
            }
            
        }
        
        
        /// <summary>
        /// Checks the update feed for the configured build channel. With announce true, the result
        /// is also reported in a message box as well as the log and toolbar.
        /// </summary>
        async Task CheckForLatestVersion(bool announce = false)
        {
            MyLogger.CreateLogNotify("Checking for updates");

            string versionUrl = string.Empty;
            // The channel setting is compared with the enum values as integers. Any other value
            // leaves versionUrl empty.
            switch (MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild)
            {
                case (int)saved_enumBuildReleaseType.NORMAL:
                    versionUrl = AppStrings.urlUpdate;
                    break;
                case (int)saved_enumBuildReleaseType.BETA:
                    versionUrl = AppStrings.urlUpdateBeta;
                    break;
                case (int)saved_enumBuildReleaseType.ALPHA:
                    versionUrl = AppStrings.urlUpdateAlpha;
                    break;
            }

            // The client version comes from the main executable file and is sent to the update
            // manager for comparison.
            var clientVersion = FileHelpers.GetVersion(AppStrings.mainFilename, true);


            // Check Latest Version: if a newer one is available, show it on the toolbar
            var result = await UpdateManager.GetNewVersionAndMarkdown(versionUrl, clientVersion);
            // A null result is treated as a failed check; it is logged and, if announce is set,
            // shown as an error.
            if (result != null)
            {
                AppUpdates.CurrentUpdate = new AppUpdate.VersionResponse();
                AppUpdates.CurrentUpdate = result;
                AppUpdates.CurrentUpdate.CheckedDate = DateTime.Now;
                AppUpdates.CurrentUpdate.ClientVersion = clientVersion;

                if (AppUpdates.CurrentUpdate.Newer)
                {
                    string newversion = MyLanguage.CurrentLanguage.GeneralAppLabels.NewVersionAvailable;
                    toolstrip_OrderMain_NewVersion.Text = newversion + ": " + AppUpdates.CurrentUpdate.Latest;
                    toolstrip_OrderMain_NewVersion.Visible = true;
                    MyLogger.CreateLogNotify("New version available: " + AppUpdates.CurrentUpdate.Latest + " on " + AppUpdates.CurrentUpdate.ReleasedDate.ToString());
                    if (announce)
                    {
                        DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.GeneralAppLabels.NewVersionAvailable, AppStrings.AppName);
                    }

                    // When a newer version exists, the settings dialog is also opened with the
                    // boolean flags that select what it shows.
                    ShowSettingsDialog(null, false, false, false, true, false, false, false);
                }
                else
                {
                    MyLogger.CreateLogNotify("No updates available");
                    if (announce)
                    {
                        DarkMessageBox.ShowInformation(this, MyLanguage.CurrentLanguage.UpdaterApp.NoUpdatesAvailable, AppStrings.AppName);
                    }

                    // The last-check time is saved only on the no-update path, so a check that
                    // finds a new version does not update CheckUpdatesLast.
                    MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesLast = AppUpdates.CurrentUpdate.CheckedDate;
                    MySettingsHelpers.Save();
                    MyLogger.CreateLogChange("checkUpdatesLast", AppUpdates.CurrentUpdate.CheckedDate.ToString());
                }
            }
            else
            {
                MyLogger.CreateLogError("problem checking for updates");
                if (announce)
                {
                    DarkMessageBox.ShowError(this, MyLanguage.CurrentLanguage.UpdaterApp.UpdateCheckFailed, MyLanguage.CurrentLanguage.GeneralAppLabels.Failure);
                }
            }
        }
        
        /// <summary>
        /// Gate for instant orders: the local market-hours check runs first, then the instant-order
        /// lock. Each refusal sets the status text, shows an error and logs before returning false.
        /// </summary>
        private bool PlaceInstantOrderCheck()
        {
            if (!MarketState.ForexMarketCheckLocal())
            {
                statusstrip_statusList.Text = "Cannot create order";
                DarkMessageBox.ShowError(this, "The market is closed", "Cannot create order");
                MyLogger.CreateLogError("Instant order denied because market is closed");

                return false;
            }

            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder == true)
            {
                statusstrip_statusList.Text = "You must disable instant order lock";
                DarkMessageBox.ShowError(this, "You have lock protection on", "Did not create order");
                // Opening the settings split button's drop-down puts the lock options in front of
                // the user.
                toolstrip_OrderMain_SettingsSplit.ShowDropDown();
                MyLogger.CreateLogError("Instant order blocked by lock protection");

                return false;
            }

            return true;
        }
        
        void uncheck_volume_menus()
        {
            // The chained assignment clears all five volume-display menu checks in one statement.
            menu_volume_DisplayUnits.Checked =
                menu_volume_DisplayLots.Checked =
                    menu_volume_DisplayMicro.Checked =
                        menu_volume_DisplayMini.Checked =
                            menu_volume_DisplayNano.Checked = false;
        }
        
        /// <summary>
        /// Sets the window title to show the unregistered label, plus the daily deal's short
        /// description when one is active. Any exception, including an unmatched broker, leaves the
        /// title unchanged.
        /// </summary>
        private async void SetupDailyDeal()
        {
            try
            {
                BrokerAccount broker = MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Broker.Name == MyEnvConfig.Current.Name);
                // The matched account's credentials are switched to PRODUCTION before the REST
                // server address is read, so the deal request uses the production server plus that
                // account id.
                broker.Broker.Credentials.Environment = EEnvironment.PRODUCTION;
                
                await MyDailyDeal.RefreshAsync(broker.Broker.Credentials.GetServer(Rest20Credentials.EServer.REST) + broker.Broker.Credentials.AccountId);
                // A deal counts only if Active is true and ExpiresUtc is either null, meaning no
                // expiry, or still in the future in UTC.
                var daily = MyDailyDeal.Today;

                // Check both flags and expiration
                if (daily?.Active == true && (daily.ExpiresUtc == null || daily.ExpiresUtc > DateTime.UtcNow))
                {
                    // Deal is active and not expired
                    this.Text = AppStrings.AppName + " - " + MyLanguage.CurrentLanguage.GeneralAppLabels.Unregistered + " - " + daily.ShortDescription;
                    return;
                }
                // Expired or no deal
                this.Text = AppStrings.AppName +  " - " + MyLanguage.CurrentLanguage.GeneralAppLabels.Unregistered;
            }
            catch
            {
                // ignored
            }
        }
        
        /// <summary>
        /// Rebuilds the web-links menu from the CustomLinks settings. A title of "-" becomes a
        /// separator, and a final separator is always appended.
        /// </summary>
        public void LoadCustomLinksIntoMenu()
        {
            menu_openWebWindow.Items.Clear();

            foreach (var menu in MySettings.CurrentSettings.GeneralSettings.CustomLinks)
            {
                if (menu.title == "-")
                {
                    menu_openWebWindow.Items.Add(new ToolStripSeparator());
                }
                else
                {
                    // With no selected currency the links use "EUR/USD". The slash is then
                    // removed, so {pairName} becomes "EURUSD". The substitution is fixed until the
                    // menu is rebuilt.
                    string pairName = "EUR/USD";
                    if (MyCurrencies.SelectedCurrency != null)
                    {
                        pairName = MyCurrencies.SelectedCurrency.displayName;
                    }

                    string menutitle = menu.title.Replace("{pairName}", pairName.Replace("/", ""));
                    string menuUrl = menu.url.Replace("{pairName}", pairName.Replace("/", ""));

                    // Create a new menu item
                    var newMenu = new ToolStripMenuItem(menutitle);
                    newMenu.Tag = menu;
                    newMenu.Font = MyAppTheme.Fonts.SegoeUI975;

                    // Absolute path to the icon (make sure path escaping is correct)
                    string menuImagePath = menu.image_path?.Replace("\\\\", "\\").Replace("\\", Path.DirectorySeparatorChar.ToString());

                    // Handle empty image_path -> load from embedded resources
                    if (string.IsNullOrEmpty(menuImagePath))
                    {
                        // Load the image from the embedded resource collection
                        try
                        {
                            // With no image path the menu shows the selected pair's 16-pixel
                            // currency image. Load failures leave the item without an icon.
                            newMenu.Image = CurrencyImageHelper.GetCurrencyImage(pairName, 16);
                        }
                        catch
                        {
                            // ignore
                        }
                    }
                    else if (File.Exists(menuImagePath))
                    {
                        try
                        {
                            // Paths are first normalised by collapsing doubled backslashes and
                            // then swapping backslashes for the platform separator.
                            newMenu.Image = Image.FromFile(menuImagePath);
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                    else
                    {
                        // Fallback to the default icon if the custom path doesn't exist
                        var defaultIconPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "Icons", menu.image_path).Replace("\\\\", "\\").Replace("\\", Path.DirectorySeparatorChar.ToString());
                        // A path that does not exist as given is retried relative to Assets/Icons
                        // under the application's base directory.
                        menuImagePath = defaultIconPath;
                        if (File.Exists(menuImagePath))
                        {
                            try
                            {
                                newMenu.Image = Image.FromFile(menuImagePath);
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                    }

                    // Set the click event to open the window
                    newMenu.Click += (s, e) =>
                    {
                        // Retrieve the Tag from the clicked ToolStripMenuItem
                        var clickedMenu = s as ToolStripMenuItem;
                        // The Tag holds the CustomLink from settings, so the activated flag is
                        // changed on the settings object itself.
                        CustomLink selectedMenu = clickedMenu.Tag as CustomLink;
                        
                        ToolStripMenuItem button = (ToolStripMenuItem)s;

                        // The first click marks the link active, swaps the icon and opens the web
                        // window. The next click detaches the form's move and resize handlers,
                        // clears their fields and marks the link inactive.
                        if (selectedMenu.activated == false)
                        {
                            selectedMenu.activated = true;
                            button.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_unavailable;

                            // Open the selected window
                            OpenWebWindow(selectedMenu);
                        }
                        else
                        {
                            LocationChanged -= _myLocHandler;
                            Resize -= _myResHandler;
                            _myLocHandler = null;
                            _myResHandler = null;

                            selectedMenu.activated = false;
                        }
                    };

                    // Add the new menu item to the collection
                    menu_openWebWindow.Items.Add(newMenu);
                }
            }
            menu_openWebWindow.Items.Add(new ToolStripSeparator());
        }

        
    }
}
