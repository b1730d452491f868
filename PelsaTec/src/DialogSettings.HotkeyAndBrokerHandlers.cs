/*
 * Handles events on the settings dialog: it writes each edited value into the shared
 * MySettings.CurrentSettings object, saves it at once and usually logs the change. Hotkey boxes
 * turn a key press into a combination string through getKeyCombination. Broker-account checkboxes,
 * the instrument checklist and the provider buttons act on the account from
 * ReturnSelectedBrokerAccount or the broker named by the provider split button. Many handlers
 * return early while isLoading is set, so filling the controls from settings does not write back
 * or log. Any account change sets resultAction to OK, which CloseDialog passes on as the dialog's
 * result.
 */
using PelsaTec.Helpers;
using PelsaTec.Helpers.Forms;
using PelsaTec.Interop.Logging;
using PelsaTec.Interop.Strings;
using PelsaTec.Languages;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Themes;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PelsaTec
{
    public partial class DialogSettings : go.ui.Forms.DarkForm
    {
        private void text_otherSettings_TimeFormat_TextChanged(object sender, EventArgs e)
        {
            // The pattern is run against the current time before anything is stored, so the
            // formatting call doubles as a check. A pattern such as "HH:mm" gives something like
            // "14:05", while a pattern that .NET rejects throws FormatException and skips the
            // save.
            string timeFormat = text_displaySettings_TimeFormat.Text;
            try
            {
                string result = "ex. " + DateTime.Now.ToString(timeFormat);
                // The load check comes after the trial format, so while the form is loading a
                // pattern is only tested, never saved or logged.
                if (isLoading == true) { return; }
                MyLogger.CreateLogChange("timeFormat", timeFormat);
                MySettings.CurrentSettings.GeneralSettings.TimeFormat = timeFormat;
                MySettingsHelpers.Save();
                UpdateUISavedSettingHeader("");
            }
            catch (FormatException) { }
        }

        private void text_warning_CreateHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key press replaces the box text with the combination from getKeyCombination, so
            // the box only ever shows the latest combination.
            var result = getKeyCombination(sender, e);
            ((TextBox)sender).Text = result;
            // Settings are saved on every key press, so the stored hotkey always matches what the
            // box shows.
            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreateHotkey = result;
            MySettingsHelpers.Save();
            MyLogger.CreateLogChange("warnOnTradeCreateHotkey", result);
            // Marking the event handled tells WinForms the key has been dealt with here, so the
            // control does no default key processing of its own.
            e.Handled = true;
            return;
        }

        private void text_warning_ReduceHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            // Works like the create-hotkey handler, but refreshes the saved-settings header
            // instead of writing a change log entry.
            var result = getKeyCombination(sender, e);
            ((TextBox)sender).Text = result;
            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduceHotkey = result;
            MySettingsHelpers.Save();
            UpdateUISavedSettingHeader("");
            e.Handled = true;
            return;
        }

        private void text_warning_ModifyHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            // Same flow as the other hotkey boxes: read the combination, show it, store it in
            // MarketActivityWarnings and save.
            var result = getKeyCombination(sender, e);
            ((TextBox)sender).Text = result;
            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModifyHotkey = result;
            MySettingsHelpers.Save();
            MyLogger.CreateLogChange("warnOnTradeModifyHotkey", result);
            e.Handled = true;
            return;
        }


        private void textbox_fifo_OpposingTradeHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            // Stores the combination for the FIFO opposing-trade warning, following the same show,
            // store, save and log steps.
            var result = getKeyCombination(sender, e);
            ((TextBox)sender).Text = result;
            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposingHotkey = result;
            MySettingsHelpers.Save();
            MyLogger.CreateLogChange("warnOnFifoOpposingHotkey", result);
            e.Handled = true;
            return;
        }

        private void textbox_fifo_SimilarTradeHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            // Stores the combination for the FIFO similar-trade warning, using the same steps as
            // the other hotkey boxes.
            var result = getKeyCombination(sender, e);
            ((TextBox)sender).Text = result;
            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoSimilarHotkey = result;
            MySettingsHelpers.Save();
            MyLogger.CreateLogChange("warnOnFifoSimilarHotkey", result);
            e.Handled = true;
            return;
        }

        private void textbox_fifo_ForceCloseTradeHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            // Stores the combination for the FIFO force-close warning, again showing, storing,
            // saving and logging it.
            var result = getKeyCombination(sender, e);
            ((TextBox)sender).Text = result;
            MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoForceCloseHotkey = result;
            MySettingsHelpers.Save();
            MyLogger.CreateLogChange("warnOnFifoForceCloseHotkey", result);
            e.Handled = true;
            return;
        }

        /// <summary>
        /// Setting IsInputKey makes the control treat the key as an input key, so the form does not
        /// use it for dialog navigation. This only happens while Ctrl, Shift or Alt is held, which
        /// lets combinations such as Ctrl+Tab reach the KeyDown handler.
        /// </summary>
        private void text_warning_ModifyHotkey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control == true || e.Shift == true || e.Alt == true)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Same modifier rule as the modify-hotkey box, applied to the FIFO similar-trade box.
        /// </summary>
        private void textbox_fifo_SimilarTradeHotkey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control == true || e.Shift == true || e.Alt == true)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Same modifier rule, applied to the FIFO opposing-trade box.
        /// </summary>
        private void textbox_fifo_OpposingTradeHotkey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control == true || e.Shift == true || e.Alt == true)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Same modifier rule, applied to the FIFO force-close box.
        /// </summary>
        private void textbox_fifo_ForceCloseTradeHotkey_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control == true || e.Shift == true || e.Alt == true)
            {
                e.IsInputKey = true;
            }
        }

        private void checkbox_instantClose_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is saved first, and then the main window's trades list shows or hides
            // its checkbox column to match.
            MySettings.CurrentSettings.MarketActivityWarnings.AllowInstantClose = checkbox_instantClose.Checked;
            MySettingsHelpers.Save();
            if (checkbox_instantClose.Checked == true)
            {
                _mainForm.listview_trades.CheckBoxes = ComponentOwl.BetterListView.BetterListViewCheckBoxes.CheckBox;
            }
            else
            {
                _mainForm.listview_trades.CheckBoxes = ComponentOwl.BetterListView.BetterListViewCheckBoxes.Hide;
            }
        }


        private void checkbox_subAccountFavorite_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableBrokerAccount();
        }
        /// <summary>
        /// Shared by the favorite checkbox and the signal-provider refresh checkbox. It updates the
        /// selected account's Favorite flag and refreshes that account's list row.
        /// </summary>
        void FavoriteBrokerAccount()

        {
            if (isLoading == true) { return; }
            
            // The checkbox caption is flipped before the account lookup, so it changes even when
            // no account is selected.
            checkbox_provider_subAccountFavorite.Text = (checkbox_provider_subAccountFavorite.Checked == true) ? "Uncheck to stop syncing" : "Check to sync this sub-account";
            var theAccount = ReturnSelectedBrokerAccount();
            if (theAccount != null)
            {
                // Broker accounts read the sub-account favorite checkbox. Every other provider
                // type reads the signal-provider refresh checkbox instead, so one method can serve
                // both panels.
                if (theAccount.Broker.ProviderType == ProviderType.Broker)
                {
                    theAccount.Favorite = checkbox_provider_subAccountFavorite.Checked;
                }
                else
                {
                    theAccount.Favorite = checkbox_provider_refreshSignalProvider.Checked;
                }
               
                MyLogger.CreateLogChange(theAccount.Summary.id, string.Format("favorite-change '{0}'", theAccount.Favorite));
                ListviewRefreshSelectedRow(theAccount);
                // Marks the dialog as having changes, so CloseDialog returns OK to whoever opened
                // it.
                resultAction = DialogResult.OK;
            }
        }

        /// <summary>
        /// Mirrors FavoriteBrokerAccount for the Enabled flag. Broker accounts read the sub-account
        /// enabled checkbox, and other provider types read the signal-provider enable checkbox.
        /// </summary>
        void EnableDisableBrokerAccount()
        {
            if (isLoading == true) { return; }
            string logDone1 = "state";
            // The caption uses localized strings from MyLanguage, so it follows the current UI
            // language.
            checkbox_provider_subAccountEnabled.Text = (checkbox_provider_subAccountEnabled.Checked == true) ? MyLanguage.CurrentLanguage.Settings.UnCheckToDisable : MyLanguage.CurrentLanguage.Settings.CheckToEnable;
            // handle enabled setting
            var theAccount = ReturnSelectedBrokerAccount();
            if (theAccount != null)
            {
                if (theAccount.Broker.ProviderType == ProviderType.Broker)
                {
                    theAccount.Enabled = checkbox_provider_subAccountEnabled.Checked;
                }
                else
                {
                    theAccount.Enabled = checkbox_provider_enableSignalProvider.Checked;
                }
                ListviewRefreshSelectedRow(theAccount);
                // The log entry is keyed by the account's summary id and reads, for example,
                // "state 'True'" after an account has been enabled.
                MyLogger.CreateLogChange(theAccount.Summary.id, string.Format("{0} '{1}'", logDone1, theAccount.Enabled));
                resultAction = DialogResult.OK;
            }
        }
        private void checkbox_otherSettings_showTaskbar_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading == true) { return; }
            MyLogger.CreateLogChange("displayTaskbar", checkbox_displaySettings_hideTaskbar.CheckState.ToString());

            // The stored value is the CheckState cast to int, which WinForms defines as 0 for
            // Unchecked, 1 for Checked and 2 for Indeterminate.
            MySettings.CurrentSettings.HomeSettings.displayTaskbar = (int)checkbox_displaySettings_hideTaskbar.CheckState;

            bool TaskVis = checkbox_displaySettings_hideTaskbar.Checked;
            bool WindowMini = _mainForm.WindowState == FormWindowState.Minimized;
            // The taskbar entry is hidden only when the box is checked and the main window is
            // minimized at the same time. For example, checked with the window normal gives true
            // (visible), and checked with the window minimized gives false (hidden). Checked is
            // also true for the Indeterminate state.
            bool TaskCurrently = (TaskVis & WindowMini) ? false : true;

            _mainForm.SetTaskbarVisible(TaskCurrently);


            MySettingsHelpers.Save();
            UpdateUISavedSettingHeader("");
        }

        private void timer_about_Tick(object sender, EventArgs e)
        {

        }

        private void combo_otherSettings_aiModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the first available model whose Name matches the selected combo text, then
            // copies its name and id into the default model. If no name matches, nothing is saved.
            foreach (var item in PelsaTec.Models.AppAi.availableModels)
            {
                if (item.Name == combo_otherSettings_aiModels.SelectedItem.ToString())
                {
                    MySettings.CurrentSettings.AISettings.DefaultModel.Name = item.Name;
                    MySettings.CurrentSettings.AISettings.DefaultModel.Id = item.Id;
                    MySettingsHelpers.Save();
                    break;
                }
            }
             

        }


        private void menu_providers_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void listview_brokerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClickBrokerListview();

        }



        /// <summary>
        /// Opens the provider dialog modally, and the using block disposes it once it has closed.
        /// </summary>
        void ShowProviderDialog(Broker broker, string action = "")
        {
            using (var dialog = new DialogProvider(broker, action))
            {
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Only an OK result counts as a change, and it causes the broker tab to be
                    // rebuilt.
                    resultAction = DialogResult.OK;
                    // LoadedBroker is cleared before SetupBrokerSettingsTab runs, so that call
                    // sees the broker tab as not yet loaded.
                    LoadedBroker = false;
                    SetupBrokerSettingsTab();
                }
            }
        }



        private void toolSplit_brokers_selectProvider_ButtonClick(object sender, EventArgs e)

        {
            // Looks up the broker whose name matches the split button text. The null-conditional
            // passes null to the dialog when no broker matches.
            Broker theBroker = MyBrokers.TempBrokers.FirstOrDefault(x => x.Broker.Name == toolSplit_brokers_selectProvider.Text)?.Broker;
            ShowProviderDialog(theBroker, "");
        }

        private void menu_providers_AddBroker_Click(object sender, EventArgs e)
        {
            Broker theBroker = MyBrokers.TempBrokers.FirstOrDefault(x => x.Broker.Name == toolSplit_brokers_selectProvider.Text)?.Broker;
            ShowProviderDialog(theBroker, "");
        }

        private void toolButton_provider_newBroker_Click(object sender, EventArgs e)
        {
            Broker theBroker = MyBrokers.TempBrokers.FirstOrDefault(x => x.Broker.Name == toolSplit_brokers_selectProvider.Text)?.Broker;
            // The action string "Broker" is passed through to DialogProvider, while the plain
            // buttons pass an empty string.
            ShowProviderDialog(theBroker, "Broker");
        }

        private void toolButton_provider_newSignalProvider_Click(object sender, EventArgs e)
        {
            Broker theBroker = MyBrokers.TempBrokers.FirstOrDefault(x => x.Broker.Name == toolSplit_brokers_selectProvider.Text)?.Broker;
            // Passes "Signal Provider" as the action to DialogProvider.
            ShowProviderDialog(theBroker, "Signal Provider");
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CheckAllInstruments();
        }
        /// <summary>
        /// Each SetItemChecked call raises ItemCheck, so every item also goes through
        /// listbox_providerInstruments_ItemCheck and is added to the account's instrument list.
        /// BeginUpdate and EndUpdate stop the list from redrawing after each item.
        /// </summary>
        void CheckAllInstruments()
        {
            UseWaitCursor = true;
            listbox_providerInstruments.BeginUpdate();
            for (int i = 0; i < listbox_providerInstruments.Items.Count; i++)
            {
                listbox_providerInstruments.SetItemChecked(i, true);
            }
            listbox_providerInstruments.EndUpdate();
            UseWaitCursor = false;
        }

        void UncheckAllInstruments()
        {
            UseWaitCursor = true;
            for (int i = 0; i < listbox_providerInstruments.Items.Count; i++)
            {
                listbox_providerInstruments.SetItemChecked(i, false);
            }
            UseWaitCursor = false;
        }

        private void menu_volume_copyClipboard_Click(object sender, EventArgs e)
        {
            // Clears every instrument check. Each change raises ItemCheck, which removes that
            // instrument from the selected account.
            UncheckAllInstruments();
        }

        private void darkLink3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Broker theBroker = MyBrokers.TempBrokers.FirstOrDefault(x => x.Broker.Name == toolSplit_brokers_selectProvider.Text)?.Broker;
            ShowProviderDialog(theBroker, "");
        }

        private void checkbox_provider_enableSignalProvider_CheckedChanged(object sender, EventArgs e)
        {
            FavoriteBrokerAccount();
        }
        /// <summary>
        /// ItemCheck fires before the check state changes, so the code reads e.NewValue rather than
        /// the item's current state. For example, with 3 of 10 instruments selected, checking one
        /// more makes the label read "4/10 Selected Instruments".
        /// </summary>
        private void listbox_providerInstruments_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var activeBroker = ReturnSelectedBrokerAccount();
            // With no account selected the check is still shown in the list, but nothing is
            // recorded.
            if (activeBroker == null) { return; }
            if (isLoading == true) { return; }
            var theValue = listbox_providerInstruments.Items[e.Index].ToString();
            if (e.NewValue == CheckState.Checked)
            {
                // The Contains test keeps an instrument from being added twice, for example when
                // Check All runs over items that are already stored.
                if (activeBroker.GameplanInstruments.Contains(theValue) == false)
                {
                    activeBroker.GameplanInstruments.Add(theValue);
                }
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                activeBroker.GameplanInstruments.Remove(theValue);
            }

            label_provider_selectedInstrumentCount.Text = string.Format("{0}/{1} Selected Instruments", activeBroker.GameplanInstruments.Count, listbox_providerInstruments.Items.Count);
            resultAction = DialogResult.OK;
        }

        private void toolstrip_PairMain_SearchTextClear_Click(object sender, EventArgs e)
        {
            // The box uses the localized FindPair text as placeholder text. The first two branches
            // leave the box empty and focused. The last branch puts back the placeholder with the
            // theme's shaded color and italic font.
            if (textbox_searchInstruments.Text == MyLanguage.CurrentLanguage.WindowHome.FindPair)
            {
                textbox_searchInstruments.Text = "";
                textbox_searchInstruments.Focus();
                toolstrip_PairMain_SearchTextClear.Visible = false;
            }
            else if (textbox_searchInstruments.Text == "")
            {
                textbox_searchInstruments.Text = "";
                textbox_searchInstruments.Focus();
                toolstrip_PairMain_SearchTextClear.Visible = false;
            }
            else
            {
                textbox_searchInstruments.Text = MyLanguage.CurrentLanguage.WindowHome.FindPair;
                textbox_searchInstruments.ForeColor = MyAppTheme.Text.Shaded;
                textbox_searchInstruments.Font = MyAppTheme.Fonts.SegoeUI975Italic;
                toolstrip_PairMain_SearchTextClear.Visible = false;
            }
            // Reloads the list from the box's trimmed text, whichever branch ran above.
            ReloadInstrumentsSignalList(ReturnSelectedBrokerAccount(), textbox_searchInstruments.Text.Trim());

        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {
            // The contact URL carries the current UI language as a lang query parameter.
            MyDocumentationHelper.OpenContactWindow($"{AppStrings.brokerfeedbackLink}?lang={MySettings.CurrentSettings.GeneralSettings.Language}", MyLanguage.CurrentLanguage.WindowHome.SubmiBrokerFeedback);
        }

        private void main_toolstripButton_instantClose_Click(object sender, EventArgs e)
        {

        }


        private void link_provider_providerHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the matching broker's Lander address through a prompt owned by this dialog.
            Broker theBroker = MyBrokers.TempBrokers.FirstOrDefault(x => x.Broker.Name == toolSplit_brokers_selectProvider.Text).Broker;
            FormHelpers.LaunchUrlWithPrompt(this, theBroker.Lander, "");
        }

        private void link_provider_providerHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Broker theBroker = MyBrokers.TempBrokers.FirstOrDefault(x => x.Broker.Name == toolSplit_brokers_selectProvider.Text).Broker;
            // Same lookup, but opens the broker's Site address.
            FormHelpers.LaunchUrlWithPrompt(this, theBroker.Site, "");
        }


        private void checkbox_provider_subAccountFavorite_CheckedChanged(object sender, EventArgs e)
        {
            FavoriteBrokerAccount();
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            // Passes the currently selected broker account to ChangeIcon.
            ChangeIcon(ReturnSelectedBrokerAccount());
      
        }

        private void textbox_searchInstruments_TextChanged_1(object sender, EventArgs e)
        {

        }

        private void textbox_searchInstruments_KeyPress_1(object sender, KeyPressEventArgs e)
        {

        }
        void CloseDialog()
        {
            // Opened from the gameplan manager, the dialog commits its broker edits itself, as the
            // main window does after it closes, and the main window's lists follow.
            if (_signalForm != null && resultAction == DialogResult.OK)
            {
                FormMain.CommitTempBrokers();
                _mainForm?.ApplyNewBrokerAccountsUI();
                PelsaTec.Helpers.Brokers.MyBrokerHelper.SaveBrokerAccounts(MyBrokers.CurrentBrokers);
            }
            // DialogResult is set before Close, so the caller's ShowDialog returns resultAction.
            DialogResult = resultAction;
            Close();
        }
        private void button_closeWindow_Click(object sender, EventArgs e)
        {
            CloseDialog();
        }

        private void checkbox_provider_enableSignalProvider_CheckedChanged_1(object sender, EventArgs e)
        {
            EnableDisableBrokerAccount();
        }

        private void checkbox_provider_refreshSignalProvider_CheckedChanged(object sender, EventArgs e)
        {
            FavoriteBrokerAccount();
        }

        private void checkbox_provider_enableSignalProvider_CheckedChanged_2(object sender, EventArgs e)
        {
            EnableDisableBrokerAccount();
        }

        private void textbox_searchInstruments_Enter(object sender, EventArgs e)
        {
            // Entering the box clears the placeholder text and switches to white regular text for
            // typing. A new Font is built from the current one with the style changed.
            if (textbox_searchInstruments.Text == MyLanguage.CurrentLanguage.WindowHome.FindPair)
            {
                toolstrip_PairMain_SearchTextClear.Visible = false;
                textbox_searchInstruments.Text = "";
                textbox_searchInstruments.ForeColor = System.Drawing.Color.White;
                System.Drawing.Font f2 = new System.Drawing.Font(textbox_searchInstruments.Font, System.Drawing.FontStyle.Regular);
                textbox_searchInstruments.Font = f2;
            }
        }

        private void textbox_searchInstruments_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box puts back the placeholder in dark gray italics. Text the user
            // typed is kept.
            if (textbox_searchInstruments.Text == "")
            {
                toolstrip_PairMain_SearchTextClear.Visible = false;
                textbox_searchInstruments.Text = MyLanguage.CurrentLanguage.WindowHome.FindPair;
                textbox_searchInstruments.ForeColor = System.Drawing.Color.DarkGray;
                System.Drawing.Font f2 = new System.Drawing.Font(textbox_searchInstruments.Font, System.Drawing.FontStyle.Italic);
                textbox_searchInstruments.Font = f2;
            }
        }

        private void textbox_searchInstruments_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handling the carriage return keeps the Enter key's character out of the search box.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }
        private void textbox_searchInstruments_TextChanged(object sender, EventArgs e)
        {
            // Filtering runs only while the box has focus, so placeholder text set by Enter, Leave
            // or the clear button while unfocused does not reload the list. The clear button
            // reloads the list itself.
            if (textbox_searchInstruments.Focused)
            {
                if (isLoading == true) { return; }
                toolstrip_PairMain_SearchTextClear.Visible = true;
                ReloadInstrumentsSignalList(ReturnSelectedBrokerAccount(), textbox_searchInstruments.Text.Trim());
            }
        }

        private void textbox_subAccountLeverage_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Only digits and control characters such as Backspace get through. For example, '5'
            // is accepted, while '.' and '-' are blocked.
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void DialogSettings_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        private void label_registeredTo_Click(object sender, EventArgs e)
        {
            ShowRegister();
        }

        /// <summary>
        /// Standard designer disposal: the components container is disposed only on an explicit
        /// Dispose call, and then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
