/*
 * Switches the settings dialog between its pages and fills each page's controls from the stored
 * settings and broker data. A Dock method called with true loads its page, shows its panel, marks
 * its left navigation button and calls the other Dock methods with false. Called with false, it
 * only hides its panel, so these calls never recurse. Each Setup method runs once while its Loaded
 * flag is false, and keeps isLoading raised while it writes to controls. The broker and main pages
 * share MyBrokers.TempBrokers, which holds deep copies of the current brokers and is made by
 * whichever of the two pages is shown first.
 */
using System;
using System.Windows.Forms;
using PelsaTec.Languages;
using PelsaTec.Models;
using go.ui.Forms;
using renlavik.Icons.Prompts;
using System.Collections.Generic;
using PelsaTec.Interop.Helpers;
using System.Net.Http;
using System.Linq;
using go.ui.Controls;
using PelsaTec.Helpers;
using PelsaTec.Settings;
using System.Linq.Expressions;
using PelsaTec.Interop;
using System.Drawing;
using PelsaTec.Oracle.Models;
using System.Timers;
using System.Runtime.CompilerServices;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Themes;
using System.Security.Policy;

namespace PelsaTec
{
    public partial class DialogSettings : DarkForm
    {
        #region Dock Buttons

        private void DockMain(bool fill)
        {
            // With true, the page is filled before its panel is shown. The Normal style marks this
            // page's navigation button as the selected one.
            if (fill)
            {
                SetupMainSettingsTab();

                label_status.Text = "";

                navLeft_button_Advanced.ButtonStyle = DarkButtonStyle.Normal;

                panel_mainSettings.Location = new System.Drawing.Point(6, 1);
                // Docked to Fill at its home position, the panel covers the whole content area.
                panel_mainSettings.Dock = DockStyle.Fill;
                panel_mainSettings.Visible = true;

                label_SubHeader.Text = MyLanguage.CurrentLanguage.WindowHome.SettingHeaderMain;

                // Hiding every other page leaves this panel as the only one on show.
                DockDisplay(false);
                DockSupport(false);
                DockBroker(false);
                DockSafeguard(false);
                DockNotifications(false);
                DockAbout(false);
                DockFifo(false);
            }
            else
            {
                // The hidden panel is undocked, moved far outside the visible area and made
                // invisible, so it takes no part in the layout. Its navigation button goes back to
                // the unselected style.
                panel_mainSettings.Dock = DockStyle.None;
                panel_mainSettings.Location = new System.Drawing.Point(5000, 5000);
                panel_mainSettings.Visible = false;

                navLeft_button_Advanced.ButtonStyle = DarkButtonStyle.RaisedCompactIconLeftPadded;
            }
        }

        private void DockAbout(bool fill)
        {
            if (fill)
            {
                // The page is filled first. The version text is then rebuilt on each show from the
                // localized label and the application version.
                SetupAboutSettingsTab();

                label_status.Text = "";
                button_aboutFXGP_Version.Text = MyLanguage.CurrentLanguage.WindowHome.ReadAbout + " " + AppHelpers.ReturnAppVersion();

                navLeft_button_About.ButtonStyle = DarkButtonStyle.Normal;

                panel_aboutFXGP.Location = new System.Drawing.Point(6, 1);
                panel_aboutFXGP.Dock = DockStyle.Fill;
                panel_aboutFXGP.Visible = true;

                label_SubHeader.Text = MyLanguage.CurrentLanguage.WindowHome.SettingHeaderAbout;

                DockDisplay(false);
                DockSupport(false);
                DockBroker(false);
                DockSafeguard(false);
                DockNotifications(false);
                DockMain(false);
                DockFifo(false);
            }
            else
            {
                // Hidden in the same way as the main panel. The About navigation button goes back
                // to the unselected style.
                panel_aboutFXGP.Dock = DockStyle.None;
                panel_aboutFXGP.Location = new System.Drawing.Point(5000, 5000);
                panel_aboutFXGP.Visible = false;

                navLeft_button_About.ButtonStyle = DarkButtonStyle.RaisedCompactIconLeftPadded;
            }
        }

        private void DockSupport(bool fill)
        {
            if (fill)
            {
                // No Setup method and no navigation button style are set for this page. It only
                // shows its panel and hides the others.
                label_status.Text = "";

                panel_support.Location = new System.Drawing.Point(6, 1);
                panel_support.Dock = DockStyle.Fill;
                panel_support.Visible = true;

                label_SubHeader.Text = "this is no longer used for this purpose but retaining it to repurpose later";

                DockDisplay(false);
                DockAbout(false);
                DockBroker(false);
                DockSafeguard(false);
                DockNotifications(false);
                DockMain(false);
                DockFifo(false);
            }
            else
            {
                // Hidden the same way as the other panels. No navigation button style is changed
                // here.
                panel_support.Dock = DockStyle.None;
                panel_support.Location = new System.Drawing.Point(5000, 5000);
                panel_support.Visible = false;
            }
        }

        #endregion

        /* Broker Settings */

        private void ReloadBrokerProviderDropdown()
        {
            // Clear existing dynamic items before repopulating
            for (int i = menu_providers.Items.Count - 1; i >= 0; i--)
            {
                // The loop runs from the end, so RemoveAt never shifts an item the loop has yet to
                // visit. Only the Edit entry and the first separator stay.
                var item = menu_providers.Items[i];
                if (item != menu_providers_EditBroker && item != menu_providers_separator01)
                {
                    menu_providers.Items.RemoveAt(i);
                }
            }

            // Group brokers by unique identifier
            var groupedBrokers = MyBrokers.TempBrokers.GroupBy(b => b.Broker.Id).Select(g => g.First().Broker);

            // Brokers come from the grouping above, one per broker Id, in the order that Id first
            // appears. For example, accounts A and B on broker 1 and C on broker 2 give two menu
            // items.
            foreach (var broker in groupedBrokers)
            {
                var brokerItem = new ToolStripMenuItem(broker.Name)
                {
                    DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                    AutoSize = true,
                    BackColor = Color.FromArgb(60, 63, 65),
                    ForeColor = Color.FromArgb(220, 220, 220),
                    ImageTransparentColor = System.Drawing.Color.Magenta,
                    Font = MyAppTheme.Fonts.SegoeUI975,
                    Tag = broker // Tie the Broker object
                };

                // The image comes from the first temp account with this broker Id. That is the
                // same account the grouping took its broker from.
                brokerItem.Image = ImageHelper.ByteArrayToImage(MyBrokers.TempBrokers.FirstOrDefault(acc => acc.Broker.Id == broker.Id).Broker.Image);

                // The handler captures brokerItem and reads the Broker back from its Tag. It then
                // shows the first temp account of that broker in the menu header, the account list
                // and the panels.
                brokerItem.Click += (s, e) =>
                {
                    // isLoading stays raised while the three calls below rewrite the broker
                    // controls.
                    isLoading = true;
                    var selectedBroker = (Oracle.Models.Broker)brokerItem.Tag;

                    // Find the temp broker account for the selected broker
                    var tempAccount = MyBrokers.TempBrokers.FirstOrDefault(acc => acc.Broker.Id == selectedBroker.Id);

                    // Update UI with the selected TempBroker's account details
                    SetupBrokerMenu(tempAccount);
                    PopulateAccountsList(listview_brokerList, tempAccount);
                    ShowBrokerPanels(tempAccount);
                    isLoading = false;
                };

                menu_providers.Items.Add(brokerItem);
            }
        }

        /// <summary>
        /// Returns at once after the first run. LoadedBroker is set before any work, so a nested
        /// call during filling also returns.
        /// </summary>
        private void SetupBrokerSettingsTab()
        {
            if (LoadedBroker)
            {
                return;
            }

            isLoading = true;

            LoadedBroker = true;

            // initialize temp objects
            if (MyBrokers.TempBrokers.Count == 0)
            {
                // Edits on this page go to deep copies of the current brokers. The copies are made
                // only when none exist yet, so copies made by the main page are reused. The
                // selected account Id is copied with them.
                MyBrokers.TempBrokers = MyBrokers.CurrentBrokers.Select(b => ObjectHelper.DeepClone(b)).ToList();
                MyBrokers.SelectedTempAccountId = MyBrokers.SelectedAccountId;
            }

            // The warning image sits at index 0 and the green check at index 1, in that order.
            imageList2.Images.Clear();
            imageList2.Images.Add(Prompts32.fxgp_warning_32);
            imageList2.Images.Add(Prompts32.fxgp_res_check_square_green_32);

            // Reload the dropdown menu
            ReloadBrokerProviderDropdown();
            
            // An account with a Broker already in _brokerAccount takes priority. Otherwise the
            // selected temp account is shown. With neither, the broker controls keep their current
            // content.
            if (_brokerAccount?.Broker != null)
            {
                SetupBrokerMenu(_brokerAccount);
                PopulateAccountsList(listview_brokerList, _brokerAccount);
                ShowBrokerPanels(_brokerAccount);
            }
            else if (MyBrokers.SelectedTempAccount != null)
            {
                // Ensure menu is set up with the selected BrokerAccount
                SetupBrokerMenu(MyBrokers.SelectedTempAccount);
                PopulateAccountsList(listview_brokerList, MyBrokers.SelectedTempAccount);
                ShowBrokerPanels(MyBrokers.SelectedTempAccount);
            }
            isLoading = false;
        }

        private void ReloadInstrumentsSignalList()
        {
            // Uses the selected broker account and an empty filter, which lists every currency
            // pair.
            ReloadInstrumentsSignalList(ReturnSelectedBrokerAccount(), "");
        }

        private void ReloadInstrumentsSignalList(BrokerAccount brokerAccount, string instrumentString)
        {
            // An empty or whitespace filter keeps the full list. Otherwise a pair is kept when its
            // display name contains the text, ignoring case: "usd" keeps both "EUR/USD" and
            // "USD/JPY".
            DialogSettings dialogSettings = this;
            dialogSettings.listbox_providerInstruments.Items.Clear();
            
            var filtered = !string.IsNullOrWhiteSpace(instrumentString)
                ? MyCurrencies.CurrencyList.Where(i => i.displayName.IndexOf(instrumentString, StringComparison.OrdinalIgnoreCase) >= 0)
                : MyCurrencies.CurrencyList;

            // Remove duplicates
            filtered = filtered
                .GroupBy(i => i.displayName)
                .Select(g => g.First())
                .OrderBy(i => i.displayName)
                .ToList();

            // Only the first entry of each display name is kept, sorted by name. ToList fixes the
            // result, so the loop and the count below reuse it without running the query again.
            dialogSettings.listbox_providerInstruments.BeginUpdate();
            foreach (var item in filtered)
            {
                Image dialogSettingsInstImage = null;
                Image image = null;
                // Two images are returned for the pair, one as the result and one through the out
                // value. They are merged into the single 16x16 icon shown in the list.
                dialogSettingsInstImage = CurrencyImageHelper.GetCurrencyPairImages(item.displayName, out image, 16);

                var listBoxItems = new DarkCheckedImageListBox.ListBoxItemWithImage(item.displayName, ImageHelper.MergeImagesWithFullUnderlay(dialogSettingsInstImage, image, 33.0, 16, 16));
                dialogSettings.listbox_providerInstruments.Items.Add(listBoxItems);

                // Each item is checked right after it is added, so the last index is its own. An
                // item is checked when the account's gameplan instruments contain its text.
                if (brokerAccount != null && brokerAccount.GameplanInstruments?.Contains(listBoxItems.Text) == true)
                {
                    int lastIndex = dialogSettings.listbox_providerInstruments.Items.Count - 1;
                    dialogSettings.listbox_providerInstruments.SetItemChecked(lastIndex, true);
                }
            }
            dialogSettings.listbox_providerInstruments.EndUpdate();

            // Counts only the gameplan instruments that appear in the filtered list. With gameplan
            // instruments EUR/USD and GBP/USD and a filter of "eur" over 3 matches, the label
            // reads "1/3 Selected Instruments". A null account or list gives 0.
            int instrumentCount = brokerAccount?.GameplanInstruments?
                .Count(i => filtered.Any(f => f.displayName == i)) ?? 0;

            label_provider_selectedInstrumentCount.Text = $"{instrumentCount}/{listbox_providerInstruments.Items.Count} Selected Instruments";
        }

        private void SetupBrokerMenu(BrokerAccount brokerAccount)
        {
            // A null account leaves the menu as it is. Otherwise the split button keeps the
            // account in its Tag and shows the broker's name and image. The Edit entry is renamed
            // after that broker.
            if (brokerAccount != null)
            {
                toolSplit_brokers_selectProvider.Tag = brokerAccount;
                toolSplit_brokers_selectProvider.Text = brokerAccount.Broker.Name;
                menu_providers_EditBroker.Text = "Edit " + brokerAccount.Broker.Name;
                toolSplit_brokers_selectProvider.Image = ImageHelper.ByteArrayToImage(brokerAccount.Broker.Image);
            }
        }

        /* General Setup of Items */

        private async void SetupMainSettingsTab()
        {
            // The method is async void. LoadedMain is set before the first await, so a second call
            // made while the model list is awaited returns here. The code after the await runs
            // later on the UI thread.
            if (LoadedMain)
            {
                return;
            }

            isLoading = true;

            LoadedMain = true;

            // The default-account list offers the temp copies, made here as on the broker page
            // when this page is the first one shown.
            if (MyBrokers.TempBrokers.Count == 0)
            {
                MyBrokers.TempBrokers = MyBrokers.CurrentBrokers.Select(b => ObjectHelper.DeepClone(b)).ToList();
                MyBrokers.SelectedTempAccountId = MyBrokers.SelectedAccountId;
            }

            // Models are fetched only when both the endpoint and the token are non-empty. The
            // stored token is decrypted before the call, and the result is sorted by model name.
            if (MySettings.CurrentSettings.AISettings.Endpoint != string.Empty && MySettings.CurrentSettings.AISettings.JwtToken != string.Empty)
            {
                try
                {
                    AppAi.availableModels.Clear();
                    AppAi.availableModels = (await AppAi.ListModelsAsync(CryptographyHelpers.Decrypt(MySettings.CurrentSettings.AISettings.JwtToken, "password"), MySettings.CurrentSettings.AISettings.Endpoint, MySettings.CurrentSettings.AISettings.EndpointType)).OrderBy(x => x.Name).ToList();

                    // The combo is cleared and refilled only when at least one model came back. An
                    // empty result leaves its earlier items. The stored default model is selected
                    // by name when one is set.
                    if (AppAi.availableModels.Count > 0)
                    {
                        combo_otherSettings_aiModels.Items.Clear();
                        foreach (AppAi.ModelInfo item in AppAi.availableModels)
                        {
                            combo_otherSettings_aiModels.Items.Add(item.Name);
                        }

                        if (MySettings.CurrentSettings.AISettings.DefaultModel.Name != string.Empty)
                        {
                            combo_otherSettings_aiModels.SelectedItem = MySettings.CurrentSettings.AISettings.DefaultModel.Name;
                        }
                    }
                }
                catch (Exception)
                {
                    UseWaitCursor = false;
                    // On failure, a warning is shown and the rest of the page is still filled.
                    DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.WindowAIContext.InvalidEntry, MyLanguage.CurrentLanguage.GeneralAppLabels.InvalidSelection, DarkDialogButton.Ok);
                }
            }
            else
            {
                // With no AI configuration, the two toolstrip buttons and the model combo are
                // disabled. The combo shows a single "not configured" entry.
                main_toolstripButton_clear.Enabled = false;
                main_toolstripButton_status.Enabled = false;

                combo_otherSettings_aiModels.Enabled = false;
                combo_otherSettings_aiModels.Items.Clear();
                combo_otherSettings_aiModels.Items.Add(MyLanguage.CurrentLanguage.GeneralAppLabels.NotConfigured);
                combo_otherSettings_aiModels.SelectedIndex = 0;
            }
            // Raised again: the dialog's load has lowered it while the model list was awaited.
            isLoading = true;

            // Nullable settings fall back to 0 through GetValueOrDefault, so unset values select
            // the first entry.
            InitialLoadOrderVolumeField((decimal)MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestartValue.GetValueOrDefault());
            InitialLoadOrderVolumeField2((decimal)MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwapValue.GetValueOrDefault());
            combo_displaySettings_DisplayTradeSize.SelectedIndex = MySettings.CurrentSettings.HomeSettings.displayTradeSizeAsToggle.GetValueOrDefault();
            combo_otherSettings_DefaultSelectedAccount.SelectedIndex = MySettings.CurrentSettings.HomeSettings.DefaultAccount.GetValueOrDefault();
            // The default account is looked up by Id among the temp copies. The selection made
            // here is lost when the list is cleared below, and is made again only when that
            // account is enabled.
            BrokerAccount brokerAccount = MyBrokers.TempBrokers.Find((BrokerAccount x) => x.Id == MySettings.CurrentSettings.HomeSettings.DefaultAccountValue);
            if (brokerAccount != null)
            {
                combo_otherSettings_DefaultSelectedAccountList.SelectedItem = brokerAccount.Alias;
            }
            combo_otherSettings_DefaultSelectedCurrency.SelectedIndex = MySettings.CurrentSettings.HomeSettings.DefaultPair.GetValueOrDefault();
            combo_otherSettings_checkUpdates.SelectedIndex = MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdates.GetValueOrDefault();
            combo_otherSettings_checkUpdatesBuild.SelectedIndex = MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild.GetValueOrDefault();
            checkbox_instantClose.Checked = MySettings.CurrentSettings.MarketActivityWarnings.AllowInstantClose.GetValueOrDefault();
            // Only enabled accounts are offered. The first one is selected unless the stored
            // default is among them. For example, if the default account is disabled, the first
            // enabled alias is selected.
            List<BrokerAccount> list = MyBrokers.TempBrokers.Where((BrokerAccount x) => x.Enabled).ToList();
            combo_otherSettings_DefaultSelectedAccountList.Items.Clear();
            if (list.Count > 0)
            {
                combo_otherSettings_DefaultSelectedAccountList.Enabled = true;
                foreach (BrokerAccount item2 in list)
                {
                    combo_otherSettings_DefaultSelectedAccountList.Items.Add(item2.Alias);
                }
                combo_otherSettings_DefaultSelectedAccountList.SelectedIndex = 0;
                if (brokerAccount != null && list.Contains(brokerAccount))
                {
                    combo_otherSettings_DefaultSelectedAccountList.SelectedItem = brokerAccount.Alias;
                }
            }
            else
            {
                combo_otherSettings_DefaultSelectedAccountList.Enabled = false;
                // With no enabled account, a disabled combo shows one placeholder entry at index
                // 0.
                combo_otherSettings_DefaultSelectedAccountList.Items.Add("No enabled accounts");
                combo_otherSettings_DefaultSelectedAccountList.SelectedIndex = 0;
            }
            combo_otherSettings_DefaultSelectedSizeRestart.SelectedIndex = MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestart.GetValueOrDefault();
            combo_otherSettings_DefaultSelectedSizeSwap.SelectedIndex = MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwap.GetValueOrDefault();
            combo_otherSettings_DefaultSelectedCurrencyList.Items.Clear();
            if (MyCurrencies.CurrencyList.Count > 0)
            {
                // Blank display names are skipped and duplicate names are listed once. The stored
                // instrument is then selected by its text.
                combo_otherSettings_DefaultSelectedCurrencyList.Items.AddRange(MyCurrencies.CurrencyList.Where((CurrencyPairInfo x) => !string.IsNullOrWhiteSpace(x.displayName)).Select((CurrencyPairInfo x) => x.displayName).Distinct().ToArray());
                combo_otherSettings_DefaultSelectedCurrencyList.SelectedItem = MySettings.CurrentSettings.HomeSettings.DefaultPairInstrument;
            }
            combo_otherSettings_CustomMenu.Items.Clear();
            foreach (CustomLink customLink in MySettings.CurrentSettings.GeneralSettings.CustomLinks)
            {
                combo_otherSettings_CustomMenu.Items.Add(customLink.title);
            }
            // The first custom link is selected only when at least one exists, so an empty list
            // keeps no selection.
            if (combo_otherSettings_CustomMenu.Items.Count > 0)
            {
                combo_otherSettings_CustomMenu.SelectedIndex = 0;
            }
            isLoading = false;
        }

        /// <summary>
        /// Runs once while LoadedDisplay is false. The timezone combo is filled before the stored
        /// zone is selected by its text.
        /// </summary>
        private void SetupDisplaySettingTab()
        {
            if (LoadedDisplay)
            {
                return;
            }

            isLoading = true;

            LoadedDisplay = true;
            
            List<string> allTimeZones = TimeZoneHelper.GetAllTimeZones();
            combo_displaySettings_Timezone.Items.Clear();
            combo_displaySettings_Timezone.Items.AddRange(allTimeZones.ToArray());
            combo_displaySettings_Timezone.SelectedItem = MySettings.CurrentSettings.GeneralSettings.TimeZone;
            main_textbox_statusbarTemplate.Text = MySettings.CurrentSettings.HomeSettings.LongStatus;
            main_textbox_statusbarShortTemplate.Text = MySettings.CurrentSettings.HomeSettings.ShortStatus;
            text_displaySettings_DateFormat.Text = MySettings.CurrentSettings.GeneralSettings.DateFormat;
            text_displaySettings_TimeFormat.Text = MySettings.CurrentSettings.GeneralSettings.TimeFormat;
            combo_displaySettings_DisplayTradeSize.SelectedIndex = MySettings.CurrentSettings.HomeSettings.displayTradeSizeAsToggle.GetValueOrDefault();
            // An unset system tray value selects index 2.
            combo_displaySettings_systemTray.SelectedIndex = MySettings.CurrentSettings.HomeSettings.displaySystemTray.GetValueOrDefault(2);
            // Index 0 disables and unchecks the hide-taskbar box, and writes 0 back into the
            // current settings. Other indices cast the stored taskbar value to a CheckState: 0 is
            // Unchecked, 1 Checked, 2 Indeterminate.
            if (combo_displaySettings_systemTray.SelectedIndex == 0)
            {
                checkbox_displaySettings_hideTaskbar.Enabled = false;
                checkbox_displaySettings_hideTaskbar.CheckState = CheckState.Unchecked;
                MySettings.CurrentSettings.HomeSettings.displayTaskbar = 0;
            }
            else
            {
                checkbox_displaySettings_hideTaskbar.Enabled = true;
                checkbox_displaySettings_hideTaskbar.CheckState = (CheckState)MySettings.CurrentSettings.HomeSettings.displayTaskbar.Value;
            }
            combo_displaySettings_baseCurrency.Items.Clear();
            // Base currency codes are the keys of the currency symbol table, sorted
            // alphabetically, and the stored local currency is selected by its text.
            combo_displaySettings_baseCurrency.Items.AddRange((from k in CurrencyHelpers.CurrencySymbols.Keys
                                                               orderby k
                                                               select k).ToArray());

            combo_displaySettings_baseCurrency.SelectedItem = MySettings.CurrentSettings.GeneralSettings.LocalCurrency;

            isLoading = false;
        }

        private void SetupRegulatorySettingsTab()
        {
            if (LoadedRegulatory)
            {
                return;
            }

            isLoading = true;
            

            LoadedRegulatory = true;
            // Unset values for the opposing and similar FIFO warnings select index 1. An unset
            // force-close value selects index 0. The hotkey boxes show the stored text.
            combo_fifo_OpposingTrade.SelectedIndex = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposing.GetValueOrDefault(1);
            textbox_fifo_OpposingTradeHotkey.Text = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposingHotkey;
            combo_fifo_SimilarTrade.SelectedIndex = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoSimilar.GetValueOrDefault(1);
            textbox_fifo_SimilarTradeHotkey.Text = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoSimilarHotkey;
            combo_fifo_ForceReduce.SelectedIndex = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoForceClose.GetValueOrDefault();
            textbox_fifo_ForceCloseTradeHotkey.Text = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoForceCloseHotkey;

            isLoading = false;
        }

        private void SetupSafeguardSettingsTab()
        {
            if (LoadedSafeguards)
            {
                return;
            }

            isLoading = true;

            LoadedSafeguards = true;
            // Unset warning values select index 0 in each combo.
            combo_warning_reduceTradeWarnIf.SelectedIndex = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduce.GetValueOrDefault();
            text_warning_ReduceHotkey.Text = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduceHotkey;
            combo_warning_createTradeWarnIf.SelectedIndex = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreate.GetValueOrDefault();
            text_warning_CreateHotkey.Text = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreateHotkey;
            combo_warning_reduceTradeModify.SelectedIndex = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModify.GetValueOrDefault();
            text_warning_ModifyHotkey.Text = MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModifyHotkey;
            // Refresh invalidates the combo and Update paints it at once, rather than waiting for
            // the next paint message.
            combo_warning_reduceTradeWarnIf.Refresh();
            combo_warning_reduceTradeWarnIf.Update();

            isLoading = false;
        }

        private void SetupAboutSettingsTab()
        {
            if (LoadedAbout)
            {
                return;
            }

            isLoading = true;


            LoadedAbout = true;

            // The last-check time is formatted with the user's date format and time format joined
            // by a space. It is shown after the localized "last check" label.
            UpdateCheck(false);
            string str = MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesLast.ToString(MySettings.CurrentSettings.GeneralSettings.DateFormat + " " + MySettings.CurrentSettings.GeneralSettings.TimeFormat);
            aboutPanel_label_lastUpdateCheck.Text = MyLanguage.CurrentLanguage.WindowHome.LastCheck + ": " + str;

            isLoading = false;
        }
    }
}
