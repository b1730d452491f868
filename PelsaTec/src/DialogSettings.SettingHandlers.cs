/*
 * Runs the settings dialog's update check and handles the change events of its general, display,
 * default-trade and warning controls. Most control handlers first set which dependent controls are
 * visible. Then, unless the shared isLoading flag is set, they write the new value into
 * MySettings.CurrentSettings, save it through MySettingsHelpers.Save, log the change and often
 * refresh the saved-setting header with UpdateUISavedSettingHeader. Code that fills controls
 * itself must set isLoading first, as ClickBrokerListview does, or those fills are saved as user
 * edits. CheckForLatestVersion fetches and caches the update result in AppUpdates.CurrentUpdate,
 * and UpdateCheck later reads that cache to redraw the About panel without another request.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PelsaTec.Interop.Strings;
using PelsaTec.Languages;
using PelsaTec.Themes;
using Markdig;

using go.ui.Forms;
using PelsaTec.Updates;
using PelsaTec.Interop.Helpers;
using Newtonsoft.Json;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Interop.Logging;
using System.IO;
using Microsoft.Web.WebView2.Core;

namespace PelsaTec
{
    public partial class DialogSettings : go.ui.Forms.DarkForm
    {
        /// <summary>
        /// Fetches update info for the build channel chosen in settings and caches it in
        /// AppUpdates.CurrentUpdate with the check time and local version. It then updates the
        /// About panel buttons. When announce is true the outcome is also shown in a message box;
        /// otherwise it only goes to the log.
        /// </summary>
        private async Task CheckForLatestVersion(bool announce = false)
        {
            // Check for new version
            MyLogger.CreateLogNotify("Checking for updates", 0);
            string url = string.Empty;
            // The CheckUpdatesBuild index picks the feed: 0 uses urlUpdate, 1 urlUpdateBeta and 2
            // urlUpdateAlpha, matching the combo in
            // combo_otherSettings_checkUpdatesBuild_SelectedIndexChanged. Any other value leaves
            // url empty.
            switch (MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild)
            {
                case 0:
                    url = AppStrings.urlUpdate;
                    break;
                case 1:
                    url = AppStrings.urlUpdateBeta;
                    break;
                case 2:
                    url = AppStrings.urlUpdateAlpha;
                    break;
            }

            // The local version, read from the main executable file, is passed with the feed URL,
            // and the returned response carries the Newer flag that this method branches on.
            string clientVersion = FileHelpers.GetVersion(AppStrings.mainFilename, true);
            AppUpdate.VersionResponse response = await PelsaTec.Updates.UpdateManager.GetNewVersionAndMarkdown(url, clientVersion);

            // A null response means the check failed. Nothing is cached, the last-check date stays
            // as it was and only an error is logged.
            if (response != null)
            {
                AppUpdates.CurrentUpdate = new AppUpdate.VersionResponse();
                AppUpdates.CurrentUpdate = response;
                // The check time and client version are stamped on the cached response, and
                // UpdateCheck shows this cached result later instead of fetching again.
                AppUpdates.CurrentUpdate.CheckedDate = DateTime.Now;
                AppUpdates.CurrentUpdate.ClientVersion = clientVersion;

                // A newer version shows the release notes and an install button labelled with the
                // latest version, and hides the last-check label. Because of the early return
                // below, CheckUpdatesLast is saved only when no newer version is found.
                if (AppUpdates.CurrentUpdate.Newer)
                {
                    string message = MyLanguage.CurrentLanguage.GeneralAppLabels.NewVersionAvailable;


                    //// Show update in program
                    ReloadFXGPAboutBrowser(AppUpdates.CurrentUpdate.AboutMarkdown);

                    button_aboutFXGP_InstallUpdate.Text = MyLanguage.CurrentLanguage.Settings.ClicktoInstall + " " + AppUpdates.CurrentUpdate.Latest;
                    button_aboutFXGP_InstallUpdate.Visible = true;
                    aboutPanel_label_lastUpdateCheck.Visible = false;
                    button_aboutFXGP_CheckUpdate.Visible = true;
                    button_aboutFXGP_CheckUpdate.Text = MyLanguage.CurrentLanguage.WindowHome.ReadUpdates;

                    MyLogger.CreateLogNotify("New version available: " + AppUpdates.CurrentUpdate.Latest + " on " + AppUpdates.CurrentUpdate.ReleasedDate.ToString(), 0);

                    if (announce)
                    {
                        DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.GeneralAppLabels.NewVersionAvailable, AppStrings.AppName, DarkDialogButton.Ok);
                    }
                    return;
                }
                else
                {
                    MyLogger.CreateLogNotify("No updates available", 0);
                    if (announce)
                    {
                        DarkMessageBox.ShowInformation(this, MyLanguage.CurrentLanguage.UpdaterApp.NoUpdatesAvailable, AppStrings.AppName);
                    }
                }

                // Reached only when the response was not newer: the check date is persisted as
                // CheckUpdatesLast and logged.
                MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesLast = AppUpdates.CurrentUpdate.CheckedDate;
                MySettingsHelpers.Save();
                MyLogger.CreateLogChange("checkUpdatesLast", AppUpdates.CurrentUpdate.CheckedDate.ToString());

            }
            else
            {
                MyLogger.CreateLogError("problem checking for updates", 0);
            }
        }

        /// <summary>
        /// Redraws the About panel for the update state. If a result is already cached, meaning its
        /// CheckedDate year is anything but 1950, that result is shown with no request. Otherwise a
        /// request is made only when forceCheck is true; with neither, the local readme.md is
        /// shown.
        /// </summary>
        private async void UpdateCheck(bool forceCheck = false)
        {
            if (AppUpdates.CurrentUpdate.CheckedDate.Year != 1950)
            {
                if (AppUpdates.CurrentUpdate.Newer)
                {
                    //// Show update in program
                    ReloadFXGPAboutBrowser(AppUpdates.CurrentUpdate.AboutMarkdown);

                    button_aboutFXGP_InstallUpdate.Text = MyLanguage.CurrentLanguage.Settings.ClicktoInstall + " " + AppUpdates.CurrentUpdate.Latest;
                    button_aboutFXGP_InstallUpdate.Visible = true;
                    aboutPanel_label_lastUpdateCheck.Visible = false;
                    button_aboutFXGP_CheckUpdate.Visible = true;
                    button_aboutFXGP_CheckUpdate.Text = MyLanguage.CurrentLanguage.WindowHome.ReadUpdates;
                }
                else
                {

                    // No newer version, so the check button briefly reads "no updates available".
                    // The one-shot timer fires after 55,500 ms (55.5 s), restores the normal
                    // caption and theme colour, then stops and disposes itself so it cannot fire
                    // again.
                    button_aboutFXGP_CheckUpdate.Text = MyLanguage.CurrentLanguage.UpdaterApp.NoUpdatesAvailable;
                    System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                    t.Interval = 55500;
                    t.Tick += (s, args) =>
                    {
                        button_aboutFXGP_CheckUpdate.Text = MyLanguage.CurrentLanguage.Settings.CheckForUpdates;
                        button_aboutFXGP_CheckUpdate.ForeColor = MyAppTheme.Text.Normal;
                        t.Stop();
                        t.Dispose();
                    };
                    t.Start();

                    // The About browser falls back to readme.md from the application folder, and
                    // File.ReadAllText throws if that file is missing.
                    ReloadFXGPAboutBrowser(File.ReadAllText(Path.Combine(Application.StartupPath, "readme.md")));
                }
            }
            else if (forceCheck)
            {
                // After the fresh check, a one-shot timer of 155,500 ms (about 2.6 minutes) resets
                // the button caption and disposes itself. This also overwrites the read-updates
                // caption that CheckForLatestVersion sets when a newer version exists.
                await CheckForLatestVersion();
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                t.Interval = 155500;
                t.Tick += (s, args) =>
                {
                    button_aboutFXGP_CheckUpdate.Text = MyLanguage.CurrentLanguage.Settings.CheckForUpdates;
                    t.Stop();
                    t.Dispose();

                };
                t.Start();
            }
            else
            {
                button_aboutFXGP_CheckUpdate.Text = MyLanguage.CurrentLanguage.Settings.CheckForUpdates;
                ReloadFXGPAboutBrowser(File.ReadAllText(Path.Combine(Application.StartupPath, "readme.md")));

            }
        }

        /// <summary>
        /// Shows the selected broker account in the account panel and stores it in the provider
        /// split button's Tag, which is set even when nothing is selected. isLoading is raised
        /// around PopulateBrokerAccountPanel so that handlers here that check the flag ignore
        /// control changes made while the panel is filled.
        /// </summary>
        private void ClickBrokerListview()
        {
            isLoading = true;

            BrokerAccount j = ReturnSelectedBrokerAccount();
            toolSplit_brokers_selectProvider.Tag = j;
            if (j != null)
            {
                PopulateBrokerAccountPanel(j, false);
            }

            isLoading = false;
        }

        #region "Main Tabs"
        #region "Main_Tabs_Status_Option"

        /// <summary>
        /// Saves the long status-bar template when the text box loses focus. It saves only when the
        /// text differs from the stored value, so tabbing through without editing writes nothing.
        /// </summary>
        private void main_textbox_statusbarTemplate_Leave(object sender, EventArgs e)
        {
            if (MySettings.CurrentSettings.HomeSettings.LongStatus != main_textbox_statusbarTemplate.Text)
            {
                MySettings.CurrentSettings.HomeSettings.LongStatus = main_textbox_statusbarTemplate.Text;
                MySettingsHelpers.Save();
                UpdateUISavedSettingHeader();
            }
        }

        /// <summary>
        /// Same as the long template, but for the short status-bar template.
        /// </summary>
        private void main_textbox_statusbarShortTemplate_Leave(object sender, EventArgs e)
        {
            if (MySettings.CurrentSettings.HomeSettings.ShortStatus != main_textbox_statusbarShortTemplate.Text)
            {
                MySettings.CurrentSettings.HomeSettings.ShortStatus = main_textbox_statusbarShortTemplate.Text;
                MySettingsHelpers.Save();
                UpdateUISavedSettingHeader();
            }
        }

        #endregion
        #region "Main_Tabs_Size_Option"

        /// <summary>
        /// Stores the default restart size, read from the Restart numeric control. When
        /// displayTradeSizeAs is 0 the control holds units and is cast to int, dropping any
        /// fraction (1500.7 becomes 1500). Otherwise it holds lots, which
        /// CalculationHelper.GetOrderUnitsFromLots converts to units before the cast. The stored
        /// value is therefore in units whatever the display mode.
        /// </summary>
        private void numeric_otherSettings_DefaultSelectedSizeValue_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            if (MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs == 0)
            {
                MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestartValue = (int)numeric_otherSettings_DefaultSelectedSizeValueRestart.Value;
            }
            else
            {
                MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestartValue = (int)CalculationHelper.GetOrderUnitsFromLots(numeric_otherSettings_DefaultSelectedSizeValueRestart.Value);
            }


            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("DefaultUnitsRestartValue", MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestartValue);

            UpdateUISavedSettingHeader();
        }

        /// <summary>
        /// Same conversion as the restart size, for the swap default size: the value is stored in
        /// units and converted from lots when displayTradeSizeAs is not 0.
        /// </summary>
        private void numeric_otherSettings_DefaultSelectedSizeValueSwap_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs == 0)
            {
                MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwapValue = (int)numeric_otherSettings_DefaultSelectedSizeValueSwap.Value;
            }
            else
            {
                MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwapValue = (int)CalculationHelper.GetOrderUnitsFromLots(numeric_otherSettings_DefaultSelectedSizeValueSwap.Value);
            }
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("DefaultUnitsSwapValue", MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwapValue);

            UpdateUISavedSettingHeader();
        }

        #endregion
        #region "Display_Settings"

        /// <summary>
        /// Stores the selected base currency's text as LocalCurrency. Unlike most handlers here, it
        /// saves even during loading and does not refresh the header.
        /// </summary>
        private void combo_displaySettings_baseCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.GeneralSettings.LocalCurrency = combo_displaySettings_baseCurrency.SelectedItem.ToString();

            MySettingsHelpers.Save();
        }
        #endregion
        #region "Other_Settings"

        /// <summary>
        /// Index 1 shows the account list so a specific default account can be chosen; any other
        /// index hides it. Visibility is set before the isLoading check so the layout is also right
        /// when settings are loaded.
        /// </summary>
        private void combo_otherSettings_DefaultSelectedAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_otherSettings_DefaultSelectedAccount.SelectedIndex == 1)
            {
                label_otherSettings_DefaultAccountSub.Visible = true;
                combo_otherSettings_DefaultSelectedAccountList.Visible = true;
                combo_otherSettings_DefaultSelectedAccountList.Update();
                combo_otherSettings_DefaultSelectedAccountList.Refresh();
            }
            else
            {
                combo_otherSettings_DefaultSelectedAccountList.Visible = false;
                label_otherSettings_DefaultAccountSub.Visible = false;
            }

            if (isLoading)
                return;

            MyLogger.CreateLogChange("applyDefaultAccount", combo_otherSettings_DefaultSelectedAccount.SelectedIndex);

            // The combo index itself is stored as DefaultAccount. The chosen account's Id is
            // stored separately, as DefaultAccountValue, by the list handler.
            MySettings.CurrentSettings.HomeSettings.DefaultAccount = combo_otherSettings_DefaultSelectedAccount.SelectedIndex;
            MySettingsHelpers.Save();
            // The account the list shows is the one recalled, also when the user keeps it.
            if (combo_otherSettings_DefaultSelectedAccount.SelectedIndex == 1)
                combo_otherSettings_DefaultSelectedAccountList_SelectedIndexChanged(sender, e);

            UpdateUISavedSettingHeader();
        }

        /// <summary>
        /// Index 1 shows the instrument list and moves it to its first entry if it has any. If that
        /// changes the list's index, the list's own handler runs at once and, outside loading,
        /// saves that entry's text as DefaultPairInstrument.
        /// </summary>
        private void combo_otherSettings_DefaultSelectedCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_otherSettings_DefaultSelectedCurrency.SelectedIndex == 1)
            {
                label_otherSettings_DefaultSelectedCurrencySub.Visible = true;
                combo_otherSettings_DefaultSelectedCurrencyList.Visible = true;
                if (combo_otherSettings_DefaultSelectedCurrencyList.Items.Count > 0)
                {
                    combo_otherSettings_DefaultSelectedCurrencyList.SelectedIndex = 0;
                }


            }
            else
            {
                combo_otherSettings_DefaultSelectedCurrencyList.Visible = false;
                label_otherSettings_DefaultSelectedCurrencySub.Visible = false;
            }

            if (isLoading)
                return;

            MyLogger.CreateLogChange("applyDefaultPair", combo_otherSettings_DefaultSelectedCurrency.SelectedIndex);

            MySettings.CurrentSettings.HomeSettings.DefaultPair = combo_otherSettings_DefaultSelectedCurrency.SelectedIndex;
            MySettingsHelpers.Save();

            UpdateUISavedSettingHeader();
        }

        /// <summary>
        /// Index 1 of the restart-size combo shows the numeric field for a custom size. The combo
        /// index is what gets stored as DefaultUnitsRestart.
        /// </summary>
        private void combo_otherSettings_DefaultSelectedSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_otherSettings_DefaultSelectedSizeRestart.SelectedIndex == 1)
            {
                numeric_otherSettings_DefaultSelectedSizeValueRestart.Visible = true;
                label_otherSettings_DefaultSelectedSizeValueHeader.Visible = true;
            }
            else
            {
                numeric_otherSettings_DefaultSelectedSizeValueRestart.Visible = false;
                label_otherSettings_DefaultSelectedSizeValueHeader.Visible = false;
            }

            if (isLoading)
                return;

            MyLogger.CreateLogChange("applyDefaultSizeRestart", combo_otherSettings_DefaultSelectedSizeRestart.SelectedIndex);

            MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestart = combo_otherSettings_DefaultSelectedSizeRestart.SelectedIndex;
            MySettingsHelpers.Save();

            UpdateUISavedSettingHeader();
        }

        /// <summary>
        /// Same pattern as the restart size, for the swap-size combo and its numeric field.
        /// </summary>
        private void combo_otherSettings_DefaultSelectedSizeSwap_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_otherSettings_DefaultSelectedSizeSwap.SelectedIndex == 1)
            {
                numeric_otherSettings_DefaultSelectedSizeValueSwap.Visible = true;
                label_otherSettings_DefaultSelectedSizeValueSwapHeader.Visible = true;
            }
            else
            {
                numeric_otherSettings_DefaultSelectedSizeValueSwap.Visible = false;
                label_otherSettings_DefaultSelectedSizeValueSwapHeader.Visible = false;
            }

            if (isLoading)
                return;

            MyLogger.CreateLogChange("applyDefaultSizeSwap", combo_otherSettings_DefaultSelectedSizeSwap.SelectedIndex);


            MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwap = combo_otherSettings_DefaultSelectedSizeSwap.SelectedIndex;
            MySettingsHelpers.Save();

            UpdateUISavedSettingHeader();
        }

        /// <summary>
        /// Any non-zero channel selects the beta or alpha feed in CheckForLatestVersion and needs a
        /// Yes in the warning box. On any other answer the combo is set back to 0. That assignment
        /// re-enters this handler with index 0, which saves 0 if it differs from the stored
        /// channel, and then the outer call returns.
        /// </summary>
        private void combo_otherSettings_checkUpdatesBuild_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            if (combo_otherSettings_checkUpdatesBuild.SelectedIndex > 0)
            {
                if (DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.WindowHome.GlobalProductionReleaseWarning, MyLanguage.CurrentLanguage.WindowHome.Warning, DarkDialogButton.YesNo) != DialogResult.Yes)
                {
                    combo_otherSettings_checkUpdatesBuild.SelectedIndex = 0;
                    return;
                }
            }

            // Saves only when the index differs from the stored channel, so the re-entry above or
            // a repeated selection does not write again.
            if (combo_otherSettings_checkUpdatesBuild.SelectedIndex != MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild)
            {
                MyLogger.CreateLogChange("checkUpdatesBuild", combo_otherSettings_checkUpdatesBuild.SelectedIndex);
                MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild = combo_otherSettings_checkUpdatesBuild.SelectedIndex;
                MySettingsHelpers.Save();

                UpdateUISavedSettingHeader();
            }
        }

        /// <summary>
        /// Index 0 hides the tray icon, 1 shows it only while the main window is minimized, and 2
        /// always shows it. The new visibility is applied to _mainForm right away.
        /// </summary>
        private void combo_otherSettings_systemTray_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            MyLogger.CreateLogChange("systemTrayDisplay", combo_displaySettings_systemTray.SelectedIndex);
            MySettings.CurrentSettings.HomeSettings.displaySystemTray = combo_displaySettings_systemTray.SelectedIndex;

            bool systrayEnabled = combo_displaySettings_systemTray.SelectedIndex == 2;
            bool systrayHideMin = combo_displaySettings_systemTray.SelectedIndex == 1;

            // The main window's tray icon, also when the gameplan manager opened this dialog.
            bool sysTrayIconVisiblity = systrayEnabled || (systrayHideMin && _mainForm.WindowState == FormWindowState.Minimized);
            _mainForm.SetTrayIconVisible(sysTrayIconVisiblity);

            // With the tray off, hiding from the taskbar is not offered: the checkbox is disabled
            // and cleared and displayTaskbar is forced to 0, so this choice cannot be saved
            // together with a hidden taskbar entry.
            if (combo_displaySettings_systemTray.SelectedIndex == 0)
            {
                checkbox_displaySettings_hideTaskbar.Enabled = false;
                checkbox_displaySettings_hideTaskbar.Checked = false;
                MySettings.CurrentSettings.HomeSettings.displayTaskbar = 0;
            }
            else
            {
                checkbox_displaySettings_hideTaskbar.Enabled = true;
            }


            MySettingsHelpers.Save();

            UpdateUISavedSettingHeader();
        }


        /// <summary>
        /// Index 2 of the create-trade warning combo shows the hotkey field. These warning handlers
        /// save and log but do not refresh the saved-setting header.
        /// </summary>
        private void combo_warning_createTradeWarnIf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_warning_createTradeWarnIf.SelectedIndex == 2)
            {
                text_warning_CreateHotkey.Visible = true;
                label_warning_ConfigureCreateHotkey.Visible = true;
            }
            else
            {
                text_warning_CreateHotkey.Visible = false;
                label_warning_ConfigureCreateHotkey.Visible = false;
            }

            if (isLoading)
                return;

            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreate = combo_warning_createTradeWarnIf.SelectedIndex;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("warnOnTradeCreate", combo_warning_createTradeWarnIf.SelectedIndex);


        }

        /// <summary>
        /// The reduce-trade warning shows its hotkey field at index 3 rather than 2.
        /// </summary>
        private void combo_warning_reduceTradeWarnIf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_warning_reduceTradeWarnIf.SelectedIndex == 3)
            {
                text_warning_ReduceHotkey.Visible = true;
                label_warning_ConfigureReduceHotkey.Visible = true;
            }
            else
            {
                text_warning_ReduceHotkey.Visible = false;
                label_warning_ConfigureReduceHotkey.Visible = false;
            }

            if (isLoading)
                return;

            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduce = combo_warning_reduceTradeWarnIf.SelectedIndex;
            MySettingsHelpers.Save();


            MyLogger.CreateLogChange("warnOnTradeReduce", combo_warning_reduceTradeWarnIf.SelectedIndex);

        }

        /// <summary>
        /// Modify-trade warning: the hotkey field is shown at index 2, and the index is stored as
        /// WarnOnTradeModify.
        /// </summary>
        private void combo_warning_reduceTradeModify_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_warning_reduceTradeModify.SelectedIndex == 2)
            {
                text_warning_ModifyHotkey.Visible = true;
                label_warning_ConfigureModifyHotkey.Visible = true;
            }
            else
            {
                text_warning_ModifyHotkey.Visible = false;
                label_warning_ConfigureModifyHotkey.Visible = false;
            }

            if (isLoading)
                return;

            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModify = combo_warning_reduceTradeModify.SelectedIndex;
            MySettingsHelpers.Save();


            MyLogger.CreateLogChange("warnOnTradeModify", combo_warning_reduceTradeModify.SelectedIndex);

        }

        /// <summary>
        /// FIFO opposing-trade warning: the hotkey field is shown at index 3.
        /// </summary>
        private void combo_fifo_OpposingTrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_fifo_OpposingTrade.SelectedIndex == 3)
            {
                textbox_fifo_OpposingTradeHotkey.Visible = true;
                label_fifo_OpposingTradeHotkey.Visible = true;
            }
            else
            {
                textbox_fifo_OpposingTradeHotkey.Visible = false;
                label_fifo_OpposingTradeHotkey.Visible = false;
            }

            if (isLoading)
                return;

            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposing = combo_fifo_OpposingTrade.SelectedIndex;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("warnOnFifoOpposing", combo_fifo_OpposingTrade.SelectedIndex);

        }

        /// <summary>
        /// FIFO similar-trade warning: the hotkey field is shown at index 4, the highest trigger
        /// index among these warning combos.
        /// </summary>
        private void combo_fifo_SimilarTrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_fifo_SimilarTrade.SelectedIndex == 4)
            {
                textbox_fifo_SimilarTradeHotkey.Visible = true;
                label_fifo_SimilarTradeHotkey.Visible = true;
            }
            else
            {
                textbox_fifo_SimilarTradeHotkey.Visible = false;
                label_fifo_SimilarTradeHotkey.Visible = false;
            }

            if (isLoading)
                return;

            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoSimilar = combo_fifo_SimilarTrade.SelectedIndex;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("warnOnFifoSimilar", combo_fifo_SimilarTrade.SelectedIndex);

        }

        /// <summary>
        /// FIFO force-close warning: the hotkey field is shown at index 3, and the index is stored
        /// as WarnOnFifoForceClose.
        /// </summary>
        private void combo_fifo_ForceReduce_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_fifo_ForceReduce.SelectedIndex == 3)
            {
                textbox_fifo_ForceCloseTradeHotkey.Visible = true;
                label_fifo_ForceCloseTradeHotkey.Visible = true;
            }
            else
            {
                textbox_fifo_ForceCloseTradeHotkey.Visible = false;
                label_fifo_ForceCloseTradeHotkey.Visible = false;
            }

            if (isLoading)
                return;

            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoForceClose = combo_fifo_ForceReduce.SelectedIndex;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("warnOnFifoForceClose", combo_fifo_ForceReduce.SelectedIndex);
        }

        /// <summary>
        /// Stores the update-check index as CheckUpdates; nothing here runs a check.
        /// </summary>
        private void combo_otherSettings_checkUpdates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            MyLogger.CreateLogChange("checkUpdates", combo_otherSettings_checkUpdates.SelectedIndex);
            MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdates = combo_otherSettings_checkUpdates.SelectedIndex;

            MySettingsHelpers.Save();

            UpdateUISavedSettingHeader();
        }

        /// <summary>
        /// Stores the list's visible text, not its index, as DefaultPairInstrument.
        /// </summary>
        private void combo_otherSettings_DefaultSelectedCurrencyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            MySettings.CurrentSettings.HomeSettings.DefaultPairInstrument = combo_otherSettings_DefaultSelectedCurrencyList.Text;
            MySettingsHelpers.Save();

            UpdateUISavedSettingHeader();
        }

        /// <summary>
        /// Maps the selected alias to a broker in MyBrokers.TempBrokers and stores that broker's
        /// Id. Find returns the first match, so duplicate aliases resolve to the earliest account.
        /// If no broker matches, nothing is saved.
        /// </summary>
        private void combo_otherSettings_DefaultSelectedAccountList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            BrokerAccount j = MyBrokers.TempBrokers.Find(x => x.Alias == combo_otherSettings_DefaultSelectedAccountList.SelectedItem.ToString());
            if (j == null)
                return;

            MySettings.CurrentSettings.HomeSettings.DefaultAccountValue = j.Id;
            MySettingsHelpers.Save();

            UpdateUISavedSettingHeader();
        }

        /// <summary>
        /// Writes the same index to both displayTradeSizeAsToggle and displayTradeSizeAs.
        /// </summary>
        private void combo_otherSettings_DisplayTradeSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            MyLogger.CreateLogChange("displayTradeSizeAsToggle", combo_displaySettings_DisplayTradeSize.SelectedIndex);
            MySettings.CurrentSettings.HomeSettings.displayTradeSizeAsToggle = combo_displaySettings_DisplayTradeSize.SelectedIndex;

            MyLogger.CreateLogChange("displayTradeSizeAs", combo_displaySettings_DisplayTradeSize.SelectedIndex);
            MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = combo_displaySettings_DisplayTradeSize.SelectedIndex;

            MySettingsHelpers.Save();

            UpdateUISavedSettingHeader();

            // The volume fields are reloaded only after the mode is saved, using the stored unit
            // counts or 0 when unset, so the reload sees the new displayTradeSizeAs. The
            // size-value handlers above also read displayTradeSizeAs to decide whether their
            // control holds units or lots.
            InitialLoadOrderVolumeField(MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestartValue.GetValueOrDefault());
            InitialLoadOrderVolumeField2(MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwapValue.GetValueOrDefault());


        }

        /// <summary>
        /// The time zone is stored as the selected item's text, while the log records its index.
        /// </summary>
        private void combo_otherSettings_Timezone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            MyLogger.CreateLogChange("timeZone", combo_displaySettings_Timezone.SelectedIndex);
            MySettings.CurrentSettings.GeneralSettings.TimeZone = combo_displaySettings_Timezone.SelectedItem.ToString();

            MySettingsHelpers.Save();

            UpdateUISavedSettingHeader();
        }

        /// <summary>
        /// Tests the typed date format by formatting the current time with it. DateTime.ToString
        /// throws FormatException on a malformed pattern, and the catch swallows it, so an invalid
        /// format is never saved and the last valid one stays stored. Every keystroke that forms a
        /// valid pattern is saved. Because the test runs before the isLoading check, loading an
        /// invalid format does not throw either.
        /// </summary>
        private void text_otherSettings_DateFormat_TextChanged(object sender, EventArgs e)
        {
            string dateFormatTest = text_displaySettings_DateFormat.Text;
            try
            {
                string example = "ex. " + DateTime.Now.ToString(dateFormatTest);

                if (isLoading)
                {
                    return;
                }
                MyLogger.CreateLogChange("dateFormat", dateFormatTest);
                MySettings.CurrentSettings.GeneralSettings.DateFormat = dateFormatTest;
                MySettingsHelpers.Save();

                UpdateUISavedSettingHeader();

            }
            catch (System.FormatException) { } // Do nothing
        }


        #endregion

        #endregion
    }
}
