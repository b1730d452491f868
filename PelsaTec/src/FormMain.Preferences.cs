/*
 * Applies the saved preferences to the main form at start-up and finishes the window once syncing
 * ends. SetupPreferences reads MySettings.CurrentSettings to choose the selected account in
 * MyBrokers, then restores the panel layout, order-terminal values, log retention, pair selection
 * and list filters; it needs the accounts loaded first. SetTruncatedAccountAlias fits the chosen
 * account's alias into the order toolstrip. SetupFinally hides the sync progress, shows and
 * refreshes the order terminal, and starts the accounts timer.
 */
using PelsaTec.Helpers;
using PelsaTec.Helpers.Forms;
using PelsaTec.Oracle.Framework.Logger;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Settings;
using Markdig;
using Newtonsoft.Json;
using NLog;
using NLog.Config;
using System;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace PelsaTec
{
    public partial class FormMain : go.ui.Forms.DarkForm
    {
        public void SetupPreferences()
        {
            // The saved default-account mode applies only when at least one enabled favorite
            // account exists; otherwise the selection is left to the fallback further down.
            if (Enumerable.Count(MyBrokers.CurrentBrokers, x => x.Enabled && x.Favorite) > 0)
            {
                var setting = MySettings.CurrentSettings.HomeSettings.DefaultAccount;
                if (setting.HasValue)
                {
                    // Mode values other than the two handled cases leave the selection unchanged.
                    switch (setting)
                    {
                        // Reuses the last account while it is still enabled; otherwise it takes
                        // the first enabled favorite and saves it as the new last account, so the
                        // next start picks it directly.
                        case (int)TraderAccountSetLoad.Account:
                            {
                                var lastAccountId = MySettings.CurrentSettings.HomeSettings.lastAccount;
                                if (MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Id == lastAccountId && x.Enabled) != null)
                                {
                                    MyBrokers.SelectedAccountId = lastAccountId;
                                }
                                else
                                {
                                    var defaultAccount = MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Enabled && x.Favorite);
                                    if (defaultAccount == null)
                                    {
                                        // The outer count check means such an account should
                                        // exist; if none is found the selection stays unset.
                                        break;
                                    }

                                    MyBrokers.SelectedAccountId = defaultAccount.Id;
                                    MySettings.CurrentSettings.HomeSettings.lastAccount = defaultAccount.Id;
                                    MySettingsHelpers.Save();
                                }
                                break;
                            }
                        // Selects the stored default account by id without checking Enabled; an
                        // unknown id leaves the selection unchanged.
                        case (int)TraderAccountSetLoad.BrokerFavorite:
                            {
                                var defaultId = MySettings.CurrentSettings.HomeSettings.DefaultAccountValue;
                                var acc = MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Id == defaultId);
                                if (acc != null)
                                {
                                    MyBrokers.SelectedAccountId = acc.Id;
                                }
                                break;
                            }
                    }
                }
            }
            SetTerminalOrderType(MySettings.CurrentSettings.HomeSettings.OrderTerminal.LastOrderType, false);
            if (MyBrokers.SelectedAccount != null)
            {
                // The alias is shortened to fit the toolbar and the account's image bytes become
                // the button icon.
                SetTruncatedAccountAlias(MyBrokers.SelectedAccount.Alias);
                toolstrip_OrderMain_AccountList.Image = ImageHelper.ByteArrayToImage(MyBrokers.SelectedAccount.Image);
            }
            else
            {
                // No account was chosen above, so this picks the first account whose broker name
                // matches the current environment; FirstOrDefault returns null when none matches,
                // and the selection is then left unset.
                var fallbackAccount = MyBrokers.CurrentBrokers.FirstOrDefault(x => x.Broker.Name == MyEnvConfig.Current.Name);
                if (fallbackAccount != null)
                {
                    MyBrokers.SelectedAccountId = fallbackAccount.Id;
                    SetTruncatedAccountAlias(MyBrokers.SelectedAccount.Alias);
                    toolstrip_OrderMain_AccountList.Image = ImageHelper.ByteArrayToImage(MyBrokers.SelectedAccount.Image);
                }
            }
            CreateLogNotify();
            // The bridge gets its own logger and takes its level from the activity settings.
            OandaLogBridge.Log = Interop.Logging.MyLogger.CreateLogNotify();
            OandaLogBridge.LogLevel = MySettings.CurrentSettings.ActivitySettings.Settings.LogLevel;
            listview_trades.ShowGroups = MySettings.CurrentSettings.HomeSettings.ListViews.ShowAccountGroups ?? true;
            if (MySettings.CurrentSettings.HomeSettings.displaySystemTray == (int)TrayActions.Always)
            {
                tray_mainTrayIcon.Visible = true;
            }

            // Because ! applies before ??, the selector is visible only when hideLanguageSelect is
            // explicitly false; an unset value hides it, while the menu check below shows it as
            // unchecked.
            toolstrip_OrderMain_Language.Visible = !MySettings.CurrentSettings.HomeSettings.hideLanguageSelect ?? false;
            toolstrip_OrderMain_Language.Image = CurrencyImageHelper.ReturnFlagFromCountryCode(MySettings.CurrentSettings.GeneralSettings.Language);
            toolstrip_OrderMain_hideLanguages.Checked = MySettings.CurrentSettings.HomeSettings.hideLanguageSelect ?? false;
            SetStartupFormXYandSize();
            // Same precedence: the account panel is shown only when BrokerPanelCollapsed is
            // explicitly false; an unset value collapses it.
            if (!MySettings.CurrentSettings.HomeSettings.PanelDisplay.BrokerPanelCollapsed ?? false)
            {
                try
                {
                    // The stored distance is measured up from the bottom, e.g. height 400 and
                    // stored 120 gives SplitterDistance 280. A stored value at or above the height
                    // falls back to height minus 55.
                    var width = (MySettings.CurrentSettings.HomeSettings.PanelDisplay.AccountSplitterDistance ?? 0);
                    if (width >= split_accounts.Height && split_accounts.Height > 0)
                    {
                        this.split_accounts.SplitterDistance = split_accounts.Height - 55;
                    }
                    else
                    {
                        // With a zero height this gives a negative distance, which SplitContainer
                        // rejects with an exception; the empty catch then keeps the designer's
                        // layout.
                        this.split_accounts.SplitterDistance = split_accounts.Height - width;
                    }
                }
                catch
                {
                }

                this.toolstrip_trades_FilterView_ShowPaneAccounts.Checked = true;
            }
            else
            {
                this.split_accounts.Panel2Collapsed = true;
                this.toolstrip_trades_FilterView_ShowPaneAccounts.Checked = false;
            }
            if (!MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairPanelCollapsed ?? false)
            {
                try
                {
                    // Mirrors the account splitter but measures from the right edge, falling back
                    // to width minus 155 when the stored value does not fit.
                    var width = (MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairSplitterDistance ?? 0);
                    if (width >= split_pairs.Width && split_pairs.Width > 0)
                    {
                        this.split_pairs.SplitterDistance = split_pairs.Width - 155;
                    }
                    else
                    {
                        this.split_pairs.SplitterDistance = split_pairs.Width - width;
                    }
                }
                catch
                {
                }

                this.toolstrip_PairMain_ShowPairsPanel.Checked = true;
                this.toolstrip_trades_FilterView_ShowPanelPairs.Checked = true;
            }
            else
            {
                this.split_pairs.Panel2Collapsed = true;
                // With the pair panel hidden, the dropdown shows only its icon and the search box
                // and its clear button are hidden too.
                this.toolstrip_PairMain_PairDropdown.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolstrip_PairMain_ShowPairsPanel.Checked = false;
                this.toolstrip_trades_FilterView_ShowPanelPairs.Checked = false;
                this.textbox_PairMain_SearchText.Visible = false;
                this.toolstrip_PairMain_SearchTextClear.Visible = false;
            }
            currentVolumeUnits = MySettings.CurrentSettings.HomeSettings.lastVolume ?? 0;
            // None restores the last used volume, Per_a_number uses the configured restart value,
            // and any other mode starts at 0.
            if (MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestart == (int)DefaultUnitsRestartValues.None)
            {
                ConfigureOrderVolumeField(currentVolumeUnits, false, false);
            }
            else
            if (MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestart == (int)DefaultUnitsRestartValues.Per_a_number)
            {
                ConfigureOrderVolumeField(MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestartValue ?? 0, false, true);
            }
            else
            {
                ConfigureOrderVolumeField(0, false, true);
            }
            this.toolstrip_PairMain_AllPairs.Checked = MySettings.CurrentSettings.HomeSettings.showOtherPairs ?? true;
            // An unset setting gives 5 pips. NumericUpDown throws if a stored value lies outside
            // the control's Minimum and Maximum.
            numeric_orders_SLPricePips.Value = MySettings.CurrentSettings.HomeSettings.OrderTerminal.stopLossPips ?? 5M;
            numeric_orders_TPPricePips.Value = MySettings.CurrentSettings.HomeSettings.OrderTerminal.takeProfitPips ?? 5M;
            numeric_orders_PairPricePips.Value = MySettings.CurrentSettings.HomeSettings.OrderTerminal.pendingPips ?? 5M;
            this.toolstrip_OrderMain_UnlockInstantOrdering.Checked = MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder ?? false;
            this.toolstrip_OrderMain_UnlockOrdering.Checked = MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate ?? false;
            // Unset retention keeps 365 days of logs.
            var preserveLogs = MySettings.CurrentSettings.ActivitySettings.Settings.LogPastDays ?? 365;
            var logDirectory = MySettings.CurrentSettings.ActivitySettings.Settings.LogDirectory;
            var nlogSettings = LogManager.Configuration;
            // Only an NLog file target named "logfile" is adjusted; if the configuration has none,
            // retention is left as configured.
            var nlogConfig = nlogSettings.FindTargetByName<NLog.Targets.FileTarget>("logfile");

            if (nlogConfig != null)
            {
                // Daily archiving with MaxArchiveFiles equal to the day count keeps roughly that
                // many days of archives.
                nlogConfig.ArchiveEvery = NLog.Targets.FileArchivePeriod.Day;
                nlogConfig.MaxArchiveFiles = preserveLogs;
                // Assigning the configuration back makes NLog re-apply the changed target.
                LogManager.Configuration = nlogSettings;
            }
            // PickOne loads the configured instrument and any other mode loads the last one; with
            // no selected account the empty string is passed as the account id.
            MyCurrencies.SetSelected(MySettings.CurrentSettings.HomeSettings.DefaultPair == (int)DefaultPairLoad.PickOne ?
                MySettings.CurrentSettings.HomeSettings.DefaultPairInstrument : MySettings.CurrentSettings.HomeSettings.lastInstrument, MyBrokers.SelectedAccount?.Id ?? string.Empty);
            FormHelpers.SetFormOnTop(this, MySettings.CurrentSettings.HomeSettings.Display.TopMost);
            // Keeps the menu check in step with the topmost state just applied.
            menuItem_resizeMenu_AlwaysOnTop.Checked = MySettings.CurrentSettings.HomeSettings.Display.TopMost;
            if (MySettings.CurrentSettings.MarketActivityWarnings.AllowInstantClose ?? false)
            {
                // Row checkboxes are enabled only when instant close is allowed; otherwise the
                // list keeps its designer setting.
                listview_trades.CheckBoxes = ComponentOwl.BetterListView.BetterListViewCheckBoxes.TwoState;
            }

            toolstrip_trades_FilterView_Active.Checked = MySettings.CurrentSettings.HomeSettings.ListViews.ShowTrades ?? true;
            toolstrip_trades_FilterView_Pending.Checked = MySettings.CurrentSettings.HomeSettings.ListViews.ShowPending ?? true;
            toolstrip_trades_FilterView_Positions.Checked = MySettings.CurrentSettings.HomeSettings.ListViews.ShowPositions ?? false;
            // Mixed uses the same setting as the list's ShowGroups above, so both default to
            // grouped.
            toolstrip_trades_FilterView_Mixed.Checked = MySettings.CurrentSettings.HomeSettings.ListViews.ShowAccountGroups ?? true;
            LoadCustomLinksIntoMenu();
        }
        /// <summary>
        /// Sums the widths and horizontal margins of the other visible toolstrip items and
        /// subtracts them, the account button's margin and a 50 px reserve from the client width.
        /// For example, 300 px client, 220 px of other items and a 6 px margin leave 24 px. Text
        /// that fits is shown whole. Otherwise characters are dropped from the end until the prefix
        /// plus "..." fits, which can take one measurement per character.
        /// </summary>
        private void SetTruncatedAccountAlias(string text)
        {
            var w = 0;
            foreach (System.Windows.Forms.ToolStripItem item in toolstrip_OrderMain.Items)
            {
                if (item != toolstrip_OrderMain_AccountList && item.Visible)
                {
                    w += item.Width + item.Margin.Horizontal;
                }
            }
            var availableWidth =
                toolstrip_OrderMain.ClientSize.Width - w -
                toolstrip_OrderMain_AccountList.Margin.Horizontal - 50;

            // The Graphics object is used only for measuring, and the using block disposes it.
            using (Graphics g = toolstrip_OrderMain.CreateGraphics())
            {
                string ellipsis = "...";
                if (g.MeasureString(text, toolstrip_OrderMain.Font).Width <= availableWidth)
                {
                    toolstrip_OrderMain_AccountList.Text = text;
                    return;
                }
                for (int i = text.Length; i > 0; i--)
                {
                    string candidate = text.Substring(0, i) + ellipsis;
                    if (g.MeasureString(candidate, toolstrip_OrderMain.Font).Width <= availableWidth)
                    {
                        toolstrip_OrderMain_AccountList.Text = candidate;
                        return;
                    }
                }
                // Reached when even one character plus the ellipsis is too wide, so only the
                // ellipsis is shown.
                toolstrip_OrderMain_AccountList.Text = ellipsis;
            }
        }
        private void SetupFinally()
        {
            // Sets the bar to 95 just before hiding it together with the sync label.
            toolStripProgressBar1.Value = 95;
            statusSync.Visible = false;
            toolStripProgressBar1.Visible = false;
            // Activates the form, puts it in the taskbar and raises it, so it appears once loading
            // is done.
            this.Activate();
            this.ShowInTaskbar = true;
            this.BringToFront();
            {
                ForexMarketUIChange();
            }

            // Passing null lets the terminal refresh against the current selection; the accounts
            // timer is started only after these refreshes.
            SetTerminalMarketCurrency(null);
            RefreshTerminalMarketPrices(null);
            RefreshTerminalPriceLocal();
            RefreshTerminalTPSLPrice(null, false);
            // The start-up sync may end after the window was closed.
            if (!IsDisposed) timer_accounts.Start();
        }
        /// <summary>
        /// Passes the checkbox and numeric pairs for take-profit, stop-loss and pending price, with
        /// the checked order type and the selected currency, to the shared helper, which
        /// recalculates the terminal's price fields.
        /// </summary>
        private void RefreshTerminalPriceLocal()
        {
            FormOrderHelpers.RefreshTerminalPrice(
                checkbox_orders_TPPrice, checkbox_orders_TPPricePips,
                checkbox_orders_SLPrice, checkbox_orders_SLPricePips,
                checkbox_orders_PairPrice, checkbox_orders_PairPricePips,
                numeric_orders_TPPrice, numeric_orders_TPPricePips,
                numeric_orders_SLPrice, numeric_orders_SLPricePips,
                numeric_orders_PairPrice, numeric_orders_PairPricePips,
                GetCheckedOrderTypeLocal(), MyCurrencies.SelectedCurrency, null);
        }
    }
}
