/*
 * Runs the event handlers behind the settings dialog's links, toolstrip buttons and left-hand
 * navigation. It fills the broker account panel from a BrokerAccount, opens legal texts and help
 * pages, edits the custom menu list and AI settings in MySettings.CurrentSettings and saves them,
 * and steps the update button through its states using AppUpdates.CurrentUpdate. The Dock methods
 * switch pages: DockX(true) fills and shows its panel, marks its nav button Default and calls the
 * others with false. DockX(false) moves a panel to (5000, 5000), hides it and marks its button
 * FlatInverted. The help button later reads those button styles to find the open page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PelsaTec.Models;
using PelsaTec.Interop.Strings;
using PelsaTec.Languages;
using PelsaTec.Oracle.Helpers;
using go.ui.Forms;
using PelsaTec.Helpers;
using PelsaTec.Oracle.Models;
using go.ui.Controls;
using PelsaTec.Interop.Helpers;
using PelsaTec.Interop.Logging;
using PelsaTec.Helpers.Forms;
using PelsaTec.Oracle.TradeLibrary.Account;

namespace PelsaTec
{
    public partial class DialogSettings : DarkForm
    {
        /// <summary>
        /// Shows one broker account in the sub-account panel, or clears the editable fields when
        /// resetReturn is true. The reset path returns before the null check, so a null account is
        /// fine there. A null account without reset leaves the panel as it was.
        /// </summary>
        private void PopulateBrokerAccountPanel(BrokerAccount brokerAccount, bool resetReturn = false)
        {
            // The currency list is built only while it is empty, so repeated calls don't add
            // duplicates. The localized None entry is always item 0, followed by one "key value"
            // entry per currency symbol pair.
            if (combobox_subAccountCurrency.Items.Count == 0)
            {
                combobox_subAccountCurrency.Items.Add(MyLanguage.CurrentLanguage.WindowHome.None);
                foreach (var cat in CurrencyHelpers.CurrencySymbols)
                {
                    var displayNameText = cat.Key + " " + cat.Value;
                    combobox_subAccountCurrency.Items.Add(displayNameText);
                }
            }

            // Reset only clears the enabled and favorite boxes, the leverage text and the currency
            // selection. Balance, image and alias keep whatever the last account set.
            if (resetReturn)
            {
                checkbox_provider_subAccountEnabled.Checked = false;
                checkbox_provider_subAccountFavorite.Checked = false;
                textbox_subAccountLeverage.Text = "";
                combobox_subAccountCurrency.SelectedItem = MyLanguage.CurrentLanguage.WindowHome.None;
                return;
            }

            if (brokerAccount is null)
                return;

            darkLabel5.Text = brokerAccount.Alias;
            this.numeric_accountBalance.Value = brokerAccount.Summary.balance;
            // Equity is shown as balance plus unrealized P/L, and margin as available plus used;
            // for example 1000 available and 250 used shows 1250.
            this.numeric_accountEquity.Value = brokerAccount.Summary.balance + brokerAccount.Summary.unRealizedPL;
            this.numeric_accountMargin.Value = (brokerAccount.Summary.marginAvailable + brokerAccount.Summary.marginUsed);
            // Free margin shows the available amount alone, without the used part that the margin
            // field adds.
            this.numeric_accountFreeMargin.Value = (brokerAccount.Summary.marginAvailable);

            pictureBox4.BackgroundImage = PelsaTec.Helpers.ImageHelper.ByteArrayToImage(brokerAccount.Image);
            pictureBox4.BackgroundImageLayout = ImageLayout.Center;
            // Each of the two flags drives two checkboxes: Enabled sets the sub-account and
            // signal-provider boxes, and Favorite sets the favorite and refresh boxes.
            checkbox_provider_subAccountEnabled.Checked = brokerAccount.Enabled;
            checkbox_provider_enableSignalProvider.Checked = brokerAccount.Enabled;
            checkbox_provider_refreshSignalProvider.Checked = brokerAccount.Favorite;
            checkbox_provider_subAccountFavorite.Checked = brokerAccount.Favorite;
            // The captions are set from the checked state just assigned, so they say what
            // unticking or ticking will do next.
            checkbox_provider_subAccountEnabled.Text = checkbox_provider_subAccountEnabled.Checked ? MyLanguage.CurrentLanguage.Settings.UnCheckToDisable : MyLanguage.CurrentLanguage.Settings.CheckToEnable;
            checkbox_provider_subAccountFavorite.Text = checkbox_provider_subAccountFavorite.Checked ? "Uncheck to stop syncing" : "Check to sync this account";

            // The status icon shows a warning whenever the broker's credentials report no success,
            // and a green check otherwise.
            if (!brokerAccount.Broker.Credentials.Success)
            {
                pictureBox6.BackgroundImage = renlavik.Icons.Prompts.Prompts16.fxgp_warning_16;
            }
            else
            {
                pictureBox6.BackgroundImage = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
            }

            textbox_subAccountLeverage.Text = brokerAccount.Leverage.ToString() ?? "";
            // Matching is by prefix. For example, a BaseCurrency of "EUR" selects the first item
            // whose text starts with "EUR", such as the one built from key "EUR". With no match it
            // falls back to None. An empty BaseCurrency leaves the current selection alone.
            if (!String.IsNullOrEmpty(brokerAccount.BaseCurrency))
            {
                var selectedItem = combobox_subAccountCurrency.Items.Cast<string>().FirstOrDefault(item => item.StartsWith(brokerAccount.BaseCurrency));
                combobox_subAccountCurrency.SelectedItem = selectedItem ?? MyLanguage.CurrentLanguage.WindowHome.None;
            }
            // The panel's Tag keeps the shown account, so later handlers can find which account
            // the panel belongs to.
            layout_subAccounts.Tag = brokerAccount;
        }

        private void darkLink1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the "attribution" markdown text in the legal dialog with only a Close button.
            // The result check returns either way, so nothing follows the dialog.
            var dlg = MarkdownHelper.ShowLegalDialog(@"attribution", MyLanguage.CurrentLanguage.WindowHome.AttributionHeader,
                false, MyLanguage.CurrentLanguage.GeneralAppLabels.Close);
            if (dlg != DialogResult.OK)
            {
                return;
            }
        }

        private void link_subAccountPickIcon_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The icon link and the icon click both pass the account returned by
            // ReturnSelectedBrokerAccount to ChangeIcon.
            ChangeIcon(ReturnSelectedBrokerAccount());
        }

        private void darkLink1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormHelpers.LaunchUrlWithPrompt(this, "", "about-header", "");
        }

        private void darkLink4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var dlg = MarkdownHelper.ShowLegalDialog(@"terms", MyLanguage.CurrentLanguage.Settings.TermsOfUse,
                false, MyLanguage.CurrentLanguage.GeneralAppLabels.Close);
            if (dlg != DialogResult.OK)
            {
                return;
            }
        }

        private void link_main_Privacy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var dlg = MarkdownHelper.ShowLegalDialog(@"privacy", MyLanguage.CurrentLanguage.WindowHome.PrivacyPolicy,
                false, MyLanguage.CurrentLanguage.GeneralAppLabels.Close);
            if (dlg != DialogResult.OK)
            {
                return;
            }
        }

        private void link_supportWhatsNew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DockAbout(true);
        }

        private void link_supportHelpAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DockAbout(true);
        }

        private void darkLink2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Fills the date format box with the current culture's short date pattern, for example
            // "M/d/yyyy" under en-US.
            text_displaySettings_DateFormat.Text = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        private void brokers_link_credentialLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormHelpers.LaunchUrlWithPrompt(this, "https://hub.oanda.com/tpa/personal_token");
        }

        private void about_link_forexRisk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MarkdownHelper.ShowLegalDialog(@"forex", MyLanguage.CurrentLanguage.WindowHome.TradingForexResultsHeader,
                false, MyLanguage.CurrentLanguage.GeneralAppLabels.Close);
        }

        private void about_link_getSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The contact page URL gets the current UI language as a lang query value, so support
            // opens in that language.
            MyDocumentationHelper.OpenContactWindow(AppStrings.supportLink + "?lang=" + MySettings.CurrentSettings.GeneralSettings.Language, MyLanguage.CurrentLanguage.WindowHome.ContactSupport);
        }

        private void label_noBrokerAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void label_seekBrokerAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void darkButton1_Click_2(object sender, EventArgs e)
        {
            ShowRegister();
        }

        private void headerNav_toolstripButton_help_Click(object sender, EventArgs e)
        {
            // The open page is the nav button in Default style, because each DockX(true) sets its
            // own button to Default and the others to FlatInverted. The checks run in order and
            // the first Default match wins. If none match, the main guide opens.
            if (navLeft_label_brokers.ButtonStyle == DarkButtonStyle.Default)
            {
                MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Settings\ManageBrokers\index.html", "");
            }
            else if (navLeft_button_Advanced.ButtonStyle == DarkButtonStyle.Default)
            {
                MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Settings\Main\index.html", "");
            }
            else if (navLeft_button_DisplaySettings.ButtonStyle == DarkButtonStyle.Default)
            {
                MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Settings\Display\index.html", "");
            }
            else if (navLeft_button_Advanced.ButtonStyle == DarkButtonStyle.Default)
            {
                MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Settings\Main\index.html", "");
            }
            else if (navLeft_label_regulatory.ButtonStyle == DarkButtonStyle.Default)
            {
                MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Settings\Regulatory\index.html", "");
            }
            else if (navLeft_button_Warnings.ButtonStyle == DarkButtonStyle.Default)
            {
                MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Settings\Safeguards\index.html", "");
            }
            else
            {
                MyDocumentationHelper.ShowDocumentationDialog(this, @"Guide\Settings\Main\index.html", "");
            }
        }

        private void headerNav_toolstripButton_icon_DoubleClick(object sender, EventArgs e)
        {
            // Closes the dialog with Abort as its result, so whatever opened it can tell this
            // apart from OK or Cancel.
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void mainSettings_toolstripbutton_deleteMenu_Click(object sender, EventArgs e)
        {
            // Nothing is removed unless the user answers Yes.
            if (DarkMessageBox.ShowQuestion(this,
                    "Are you sure you want to remove this custom menu?", "Delete?", DarkDialogButton.YesNo) !=
                DialogResult.Yes)
            {
                return;
            }

            foreach (var link in MySettings.CurrentSettings.GeneralSettings.CustomLinks)
            {
                // Titles are compared after trimming and lower-casing, so "  News " in the combo
                // box matches a link titled "news".
                if (link.title.Trim().ToLower() == combo_otherSettings_CustomMenu.Text.Trim().ToLower())
                {
                    combo_otherSettings_CustomMenu.Items.Remove(link.title);
                    MySettings.CurrentSettings.GeneralSettings.CustomLinks.Remove(link);
                    // The removal is saved at once and does not wait for the dialog's own save.
                    MySettingsHelpers.Save();
                    //reset to Pre-loaded options
                    combo_otherSettings_CustomMenu.SelectedIndex = combo_otherSettings_CustomMenu.Items.Count > 0 ? 0 : -1;
                    // The loop stops right after removing from the collection it is iterating, so
                    // enumeration never continues over the changed collection.
                    break;
                }
            }
        }

        private void mainSettings_toolstripbutton_addMenu_Click(object sender, EventArgs e)
        {
            using (var dlg = new DialogConfigMenu())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                var customLink = dlg.theLink;
                // A dialog that returns OK with no link adds nothing.
                if (customLink == null)
                    return;

                // Only the title goes into the combo box, and it becomes the selected entry.
                combo_otherSettings_CustomMenu.Items.Add(customLink.title);
                combo_otherSettings_CustomMenu.SelectedItem = customLink.title;
            }
        }

        private void mainSettings_toolstripbutton_editMenu_Click(object sender, EventArgs e)
        {
            var selectedTitle = combo_otherSettings_CustomMenu.SelectedItem as string;

            // With no selection, or a non-string item, there is nothing to edit.
            if (string.IsNullOrEmpty(selectedTitle))
            {
                return;
            }

            // The lookup is an exact, case-sensitive title match, and the first hit is used.
            var link = MySettings.CurrentSettings.GeneralSettings.CustomLinks.FirstOrDefault(customLink => customLink.title == selectedTitle);
            if (link == null)
            {
                return;
            }

            using (var dlg = new DialogConfigMenu(link))
            {
				// The same link object is passed to the constructor and assigned to theLink, so
				// the dialog works on the stored instance.
				dlg.theLink = link;
					
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                // The combo box is rebuilt from the stored links instead of renaming one item.
                // link.title is read after the dialog, so the selection follows any title change
                // made to that object.
                combo_otherSettings_CustomMenu.Items.Clear();
                foreach (var theLink in MySettings.CurrentSettings.GeneralSettings.CustomLinks)
                {
					combo_otherSettings_CustomMenu.Items.Add(theLink.title);
                }
				
                combo_otherSettings_CustomMenu.SelectedItem = link.title;
            }
        }

        /// <summary>
        /// Tests whether the configured AI endpoint can be reached and shows the result as the
        /// status button's icon and text.
        /// </summary>
        private async void main_toolstripButton_status_Click(object sender, EventArgs e)
        {
            bool isConnected = false;
            UseWaitCursor = true;

            // The button stays disabled while the call is awaited, so a second click can't start
            // another test.
            main_toolstripButton_status.Enabled = false;

            try
            {
                // The stored token is decrypted before the call, and the endpoint and its type are
                // passed as stored.
                isConnected = await AppAi.TestOpenAIConnectivityAsync(
                    CryptographyHelpers.Decrypt(MySettings.CurrentSettings.AISettings.JwtToken, "password"),
                    MySettings.CurrentSettings.AISettings.Endpoint, 
                    MySettings.CurrentSettings.AISettings.EndpointType);
            }
            catch (Exception exception)
            {
                // Any exception shows an error box and leaves isConnected false, so the failure
                // icon and text are shown afterwards.
                DarkMessageBox.ShowError(this,
                    MyLanguage.CurrentLanguage.WindowAIContext.UnableToConnect,
                    MyLanguage.CurrentLanguage.GeneralAppLabels.Failed);
            }

            if (isConnected)
            {
                main_toolstripButton_status.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;
                main_toolstripButton_status.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Success;
            }
            else
            {
                main_toolstripButton_status.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_unavailable;
                main_toolstripButton_status.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Failure;
            }

            // The wait cursor and the button are restored on both the success and the failure
            // path.
            UseWaitCursor = false;
            main_toolstripButton_status.Enabled = true;
        }

        private void main_toolstripButton_clear_Click(object sender, EventArgs e)
        {
            // Clearing runs only after the user confirms with OK.
            if (DarkMessageBox.ShowQuestion(this, MyLanguage.CurrentLanguage.WindowAIContext.ClearAISettings,
                    MyLanguage.CurrentLanguage.GeneralAppLabels.Confirm, DarkDialogButton.OkCancel) != DialogResult.OK)
                return;

            // Clear, status and the model list stay disabled until setup returns OK and turns them
            // back on.
            main_toolstripButton_clear.Enabled = false;
            main_toolstripButton_status.Enabled = false;
            combo_otherSettings_aiModels.Enabled = false;
            // The model list is left with the single NotConfigured entry, selected.
            combo_otherSettings_aiModels.Items.Clear();

            combo_otherSettings_aiModels.Items.Add(MyLanguage.CurrentLanguage.GeneralAppLabels.NotConfigured);
            combo_otherSettings_aiModels.SelectedIndex = 0;

			MySettings.CurrentSettings.AISettings.JwtToken = "";
            MySettings.CurrentSettings.AISettings.Endpoint = "";
            MySettings.CurrentSettings.AISettings.DefaultModel.Name = "";
	        MySettings.CurrentSettings.AISettings.DefaultModel.Id = "";
            MySettings.CurrentSettings.AISettings.JsonBundle = "";
			// Temperature goes back to 0.2 rather than to zero, while the token, endpoint, model
			// name and id, and JSON bundle are emptied.
			MySettings.CurrentSettings.AISettings.Temperature = 0.2M;
            MySettingsHelpers.Save();
        }

        private void main_toolstripButton_setup_Click(object sender, EventArgs e)
        {
            using (var dlg = new DialogConfigOpenAi())
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The AI controls come back on and the page is filled again from the new
                    // endpoint, as the broker page is after the provider dialog.
                    main_toolstripButton_clear.Enabled = main_toolstripButton_status.Enabled = combo_otherSettings_aiModels.Enabled = true;
                    // LoadedMain is cleared before SetupMainSettingsTab is called.
                    LoadedMain = false;
                    SetupMainSettingsTab();
                }
        }

        private void link_subAccountIcon_Click(object sender, EventArgs e)
        {
            ChangeIcon(ReturnSelectedBrokerAccount());
        }

        /// <summary>
        /// Drives the update button as a small state machine keyed on its localized caption. "No
        /// updates" does nothing. "Update available" forwards to the install button. "Read updates"
        /// shows the release notes. Otherwise, a visible install button switches to the "update
        /// available" state, and if it is hidden a fresh update check runs.
        /// </summary>
        private void darkButton1_Click_1(object sender, EventArgs e)
        {
            if (button_aboutFXGP_CheckUpdate.Text == MyLanguage.CurrentLanguage.UpdaterApp.NoUpdatesAvailable)
                return;

            if (button_aboutFXGP_CheckUpdate.Text == MyLanguage.CurrentLanguage.GeneralAppLabels.UpdateAvailable)
            {
                // PerformClick runs the install handler, including its confirmation prompt.
                button_aboutFXGP_InstallUpdate.PerformClick();
                return;
            }

            if (button_aboutFXGP_CheckUpdate.Text == MyLanguage.CurrentLanguage.WindowHome.ReadUpdates)
            {
                ReloadFXGPAboutBrowser(AppUpdates.CurrentUpdate.AboutMarkdown);
                return;
            }

            // A visible install button means an update is already known, so the notes are shown
            // instead of checking again.
            if (button_aboutFXGP_InstallUpdate.Visible)
            {
                button_aboutFXGP_CheckUpdate.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.UpdateAvailable;
                button_aboutFXGP_CheckUpdate.ForeColor = AppStrings.ControlTextHotAction;
                ReloadFXGPAboutBrowser(AppUpdates.CurrentUpdate.AboutMarkdown);

                // This is a Windows Forms timer, so Tick runs on the UI thread and can change the
                // button directly. After 2.5 seconds the caption changes from "update available"
                // to "read updates". A click inside that window installs, and a click after it
                // rereads the notes. The timer stops and disposes itself after its one tick.
                var t = new Timer();
                t.Interval = 2500; // it will Tick in 2.5 sec
                t.Tick += (s, args) =>
                {
                    button_aboutFXGP_CheckUpdate.Text = MyLanguage.CurrentLanguage.WindowHome.ReadUpdates;
                    button_aboutFXGP_CheckUpdate.Enabled = true;
                    button_aboutFXGP_CheckUpdate.ForeColor = AppStrings.ControlTextLabels;
                    t.Stop();
                    t.Dispose();
                };
                t.Start();
                return;
            }

            UpdateCheck(true);
        }

        private void main_button_About_Click(object sender, EventArgs e)
        {
            DockAbout(true);
        }

        private void button_aboutFXGP_Version_Click(object sender, EventArgs e)
        {
            // Shows the readme.md from the application's startup folder in the about browser.
            ReloadFXGPAboutBrowser(System.IO.File.ReadAllText(Path.Combine(Application.StartupPath, "readme.md")));
        }

        private void button_aboutFXGP_InstallUpdate_Click(object sender, EventArgs e)
        {
            // An update is launched only when CurrentUpdate exists, is marked Newer and the user
            // confirms with OK. A non-newer update does nothing, and a null one only logs an
            // error.
            if (AppUpdates.CurrentUpdate != null)
            {
                if (AppUpdates.CurrentUpdate.Newer)
                {

                    if (DarkMessageBox.ShowQuestion(this, MyLanguage.CurrentLanguage.WindowHome.UpdaterConfirmationMessage,
                        MyLanguage.CurrentLanguage.GeneralAppLabels.Update + " to " + AppUpdates.CurrentUpdate.Latest,
                        DarkDialogButton.OkCancel) == DialogResult.OK)
                    {
                        UseWaitCursor = true;
                        MyLogger.CreateLogNotify("User manually approved update");
                        
                        MyLogger.CreateLogNotify("Starting 'FXGPUpdate.exe'");
                        // The updater executable is started from the current app path, with no
                        // arguments.
                        FileHelpers.Launch(Path.Combine(MyCommonPaths.CurrentAppPath(), "FXGPUpdate.exe"), "");

                        MyLogger.CreateLogNotify("Waiting for 'FXGPUpdate.exe'");
                        // Blocks the UI thread for 550 ms before exiting, giving the launched
                        // updater that long to start first.
                        System.Threading.Thread.Sleep(550);
                        
                        MyLogger.CreateLogNotify($"Shutting down to install update '{AppUpdates.CurrentUpdate.Latest}'");
                        UseWaitCursor = false;
                        // Application.Exit closes the whole application, not just this dialog.
                        Application.Exit();
                    }
                }
            }
            else
            {
                MyLogger.CreateLogError("updatedVersionAvailable was null?");
            }
        }

        private void header_button_exit_Click(object sender, EventArgs e)
        {
            CloseDialog();
        }

        private void darkLabel11_Click(object sender, EventArgs e)
        {
            // Clicking the label moves focus to the reduce-hotkey textbox next to it.
            text_warning_ReduceHotkey.Focus();
        }

        private void button_navigate_DisplaySettings_Click(object sender, EventArgs e)
        {
            DockDisplay(true);
        }

        private void main_button_brokers_Click(object sender, EventArgs e)
        {
            DockBroker(true);
        }

        private void main_button_FIFO_Click(object sender, EventArgs e)
        {
            DockFifo(true);
        }

        private void main_button_Warnings_Click(object sender, EventArgs e)
        {
            DockSafeguard(true);
        }

        private void main_button_Advanced_Click(object sender, EventArgs e)
        {
            DockMain(true);
        }

        private void menu_variables_volume_Click(object sender, EventArgs e)
        {
            // Each variable menu item runs the same VariableClick handler, which receives the
            // clicked item as sender.
            VariableClick(sender, e);
        }

        private void toolStripDropDownButton1_Click(object sender, EventArgs e)
        {
            // The target textbox is recorded before the shared variables menu opens, so the chosen
            // variable goes into the template box the menu was opened from. The menu opens just
            // below that box, at x 0 and y equal to its height.
            _variableTargetControl = main_textbox_statusbarTemplate;
            menu_variables.Show(main_textbox_statusbarTemplate, new Point(0, main_textbox_statusbarTemplate.Height));
        }

        private void menu_variables_unrealizedPl_Click(object sender, EventArgs e)
        {
            VariableClick(sender, e);
        }

        private void menu_variables_takeProfitPL_Click(object sender, EventArgs e)
        {
            VariableClick(sender, e);
        }

        private void menu_variables_stopLossPL_Click(object sender, EventArgs e)
        {
            VariableClick(sender, e);
        }

        private void menu_variables_freeMargin_Click(object sender, EventArgs e)
        {
            VariableClick(sender, e);
        }

        private void menu_variables_nav_Click(object sender, EventArgs e)
        {
            VariableClick(sender, e);
        }

        private void display_toolstripButton_shortVariables_Click(object sender, EventArgs e)
        {
            // Same as the long template button, but aimed at the short status bar template.
            _variableTargetControl = main_textbox_statusbarShortTemplate;
            menu_variables.Show(main_textbox_statusbarShortTemplate, new Point(0, main_textbox_statusbarShortTemplate.Height));
        }


        private void brokers_toolstripButton_brokerWarning_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a WebView2 showing the given HTML at a fixed position and size. The caller must
        /// add it to a form's controls to display it.
        /// </summary>
        private async Task<Microsoft.Web.WebView2.WinForms.WebView2> CreateNewWebView2Async(string htmlContent)
        {
            var webView = new Microsoft.Web.WebView2.WinForms.WebView2();
            webView.Location = new System.Drawing.Point(13, 221);
            webView.Size = new System.Drawing.Size(569, 446);
            webView.AllowExternalDrop = false;
            webView.CoreWebView2InitializationCompleted += (s, e) =>
            {
            };
            // CoreWebView2 can be used only after initialization completes, so settings and
            // navigation wait for this await. The shared environment is used for initialization.
            await webView.EnsureCoreWebView2Async(WebView2Helpers.SharedEnvironment);
            // The status bar and default context menus are switched off before the content loads.
            webView.CoreWebView2.Settings.IsStatusBarEnabled = false;
            webView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            webView.CoreWebView2.NavigateToString(htmlContent);
            return webView;
        }

        /// <summary>
        /// The false path never calls another Dock method, so each DockX(true) goes only one level
        /// deep and does not loop.
        /// </summary>
        private void DockFifo(bool fill)
        {
            if (fill)
            {
                // The regulatory tab is set up before its panel is shown.
                SetupRegulatorySettingsTab();
                label_status.Text = "";
                navLeft_label_regulatory.ButtonStyle = DarkButtonStyle.Default;
                panel_fifo.Location = new Point(6, 1);
                panel_fifo.Dock = DockStyle.Fill;
                panel_fifo.Visible = true;
                label_SubHeader.Text = MyLanguage.CurrentLanguage.WindowHome.SettingHeaderRegulatory;
                DockMain(false);
                DockDisplay(false);
                DockBroker(false);
                DockSupport(false);
                DockSafeguard(false);
                DockNotifications(false);
                DockAbout(false);
            }
            else
            {
                panel_fifo.Dock = DockStyle.None;
                panel_fifo.Location = new Point(5000, 5000);
                panel_fifo.Visible = false;
                navLeft_label_regulatory.ButtonStyle = DarkButtonStyle.FlatInverted;
            }
        }

        /// <summary>
        /// Unlike the regulatory page, the broker panel is moved and shown but its Dock is not
        /// changed when it is filled. Hiding it also makes the registered-to label visible.
        /// </summary>
        private void DockBroker(bool fill)
        {
            if (fill)
            {
                SetupBrokerSettingsTab();
                label_status.Text = "";
                navLeft_label_brokers.ButtonStyle = DarkButtonStyle.Default;
                panel_brokerManage.Location = new Point(6, 1);
                panel_brokerManage.Visible = true;
                // The status label is hidden while the broker page is open.
                label_status.Visible = false;
                label_SubHeader.Text = MyLanguage.CurrentLanguage.WindowHome.SettingHeaderManageBroker;
                DockMain(false);
                DockDisplay(false);
                DockSupport(false);
                DockSafeguard(false);
                DockAbout(false);
                DockFifo(false);
            }
            else
            {
                panel_brokerManage.Dock = DockStyle.None;
                panel_brokerManage.Location = new Point(5000, 5000);
                panel_brokerManage.Visible = false;
                label_registeredTo.Visible = true;
                navLeft_label_brokers.ButtonStyle = DarkButtonStyle.FlatInverted;
            }
        }

        /// <summary>
        /// The safeguard tab is set up on both show and hide. Because every other page's
        /// DockX(true) calls DockSafeguard(false), opening any of those pages also runs this setup.
        /// </summary>
        private void DockSafeguard(bool fill)
        {
            SetupSafeguardSettingsTab();
            panel_warnings.Visible = fill;
            panel_warnings.Dock = fill ? DockStyle.Fill : DockStyle.None;
            panel_warnings.Location = fill ? new Point(6, 1) : new Point(5000, 5000);
            navLeft_button_Warnings.ButtonStyle = fill ? DarkButtonStyle.Default : DarkButtonStyle.FlatInverted;
            if (fill)
            {
                label_status.Text = "";
                label_SubHeader.Text = MyLanguage.CurrentLanguage.WindowHome.SettingHeaderSafeguards;
                DockMain(false);
                DockDisplay(false);
                DockSupport(false);
                DockBroker(false);
                DockNotifications(false);
                DockAbout(false);
                DockFifo(false);
            }
        }

        private void DockNotifications(bool fill)
        {
            if (fill)
            {
                label_status.Text = "";
                panel_notifications.Location = new Point(6, 1);
                panel_notifications.Dock = DockStyle.Fill;
                panel_notifications.Visible = true;
                // The sub-header shows a fixed English note instead of a localized heading.
                label_SubHeader.Text = "this is no longer a used panel and retained to repurpose.\n" +
                                       " notification settings are now a part of events";
                DockMain(false);
                DockSupport(false);
                DockBroker(false);
                DockSafeguard(false);
                DockAbout(false);
                DockFifo(false);
            }
            else
            {
                panel_notifications.Dock = DockStyle.None;
                panel_notifications.Location = new Point(5000, 5000);
                panel_notifications.Visible = false;
            }
        }

        /// <summary>
        /// Visibility, docking, position and button style are all set from fill first. The display
        /// tab is set up only when the page is being shown.
        /// </summary>
        private void DockDisplay(bool fill)
        {
            panel_displaySettings.Visible = fill;
            panel_displaySettings.Dock = fill ? DockStyle.Fill : DockStyle.None;
            panel_displaySettings.Location = fill ? new Point(6, 1) : new Point(5000, 5000);
            navLeft_button_DisplaySettings.ButtonStyle = fill ? DarkButtonStyle.Default : DarkButtonStyle.FlatInverted;
            if (fill)
            {
                SetupDisplaySettingTab();
                label_status.Text = "";
                label_SubHeader.Text = MyLanguage.CurrentLanguage.WindowHome.SettingHeaderDisplay;
                DockMain(false);
                DockSupport(false);
                DockBroker(false);
                DockSafeguard(false);
                DockNotifications(false);
                DockAbout(false);
                DockFifo(false);
            }
        }
    }
}
