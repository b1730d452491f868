/*
 * Holds helper methods of the settings dialog for the broker page and a few shared chores. The
 * broker account currently shown is cached in toolSplit_brokers_selectProvider.Tag, which
 * ShowBrokerPanels and ReturnSelectedBrokerAccount both write. ReturnSelectedBrokerAccount falls
 * back to that cache when the list has no selection. PopulateAccountsList rebuilds
 * listview_brokerList and its columns for a provider type, while ChangeIcon and
 * ListviewRefreshSelectedRow keep row icons in step with account flags. The remaining methods
 * format hotkeys, set up the two default-volume fields, save status-bar templates, refresh the
 * main form and show the registration state.
 */
namespace PelsaTec
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ComponentOwl.BetterListView;
    using PelsaTec.Extensions;
    using PelsaTec.Helpers;
    using PelsaTec.Interop.Helpers;
    using PelsaTec.Languages;
    using PelsaTec.Models;
    using PelsaTec.Oracle;
    using PelsaTec.Oracle.Helpers;
    using PelsaTec.Oracle.Models;
    using go.ui.Forms;
    using Microsoft.Web.WebView2.WinForms;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public partial class DialogSettings : go.ui.Forms.DarkForm
    {
        /// <summary>
        /// Returns the first selected row's account and caches it in the split button's Tag. With
        /// no selection it returns the last cached account, which is null if none was ever cached.
        /// </summary>
        BrokerAccount ReturnSelectedBrokerAccount()
        {
            if (this.listview_brokerList.SelectedItems.Count > 0)
            {
                BrokerAccount account = (BrokerAccount)this.listview_brokerList.SelectedItems[0].Tag;
                this.toolSplit_brokers_selectProvider.Tag = account;
                return account;
            }
            else
            {
                return (BrokerAccount)this.toolSplit_brokers_selectProvider.Tag;
            }
        }

        /// <summary>
        /// Inserts the clicked menu item's text at the caret of _variableTargetControl when that
        /// control is a text box. It then saves both status-bar templates, whichever box was
        /// edited.
        /// </summary>
        void VariableClick(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null) return;
            string varType = menuItem.Text;

            if (_variableTargetControl != null)
            {
                TextBoxBase textBox = _variableTargetControl as TextBoxBase;

                if (textBox != null)
                {
                    // Reassigning Text moves the caret, so the insert position is kept and the
                    // caret is put back after the token. For example, text "PL: " with caret 4
                    // plus "{nav}" gives "PL: {nav}" with caret 9.
                    int insertPos = textBox.SelectionStart;
                    textBox.Text = textBox.Text.Insert(insertPos, varType);
                    textBox.SelectionStart = insertPos + varType.Length;
                }
            }

            // Saved even when no text box was the target, and before the header update so the
            // Saved time follows the write.
            MySettings.CurrentSettings.HomeSettings.LongStatus = this.main_textbox_statusbarTemplate.Text;
            MySettings.CurrentSettings.HomeSettings.ShortStatus = this.main_textbox_statusbarShortTemplate.Text;
            MySettingsHelpers.Save();
            UpdateUISavedSettingHeader("");
        }

        /// <summary>
        /// Shows the given text, or the localized Saved text when it is empty, followed by the
        /// current friendly time. A null argument counts as non-empty, which leaves just a space
        /// and the time.
        /// </summary>
        void UpdateUISavedSettingHeader(string optionalText = "")
        {
            if (optionalText != string.Empty)
            {
                this.label_status.Text = optionalText + " " + DateTime.Now.FriendlyTime();
            }
            else
            {
                this.label_status.Text = MyLanguage.CurrentLanguage.WindowHome.Saved + " " + DateTime.Now.FriendlyTime();
            }
        }

        /// <summary>
        /// Builds the display text for a hotkey: the modifiers in the fixed order Ctrl, Alt, Shift,
        /// then the key, all joined with " + ".
        /// </summary>
        string getKeyCombination(object sender, KeyEventArgs e)
        {
            List<string> keyList = new List<string>();
            WindowHome lang = MyLanguage.CurrentLanguage.WindowHome;
            if (e.Control)
            {
                keyList.Add(lang.KEY_CTRL);
            }
            if (e.Alt)
            {
                keyList.Add(lang.KEY_ALT);
            }
            if (e.Shift)
            {
                keyList.Add(lang.KEY_SHIFT);
            }

            // ControlKey, ShiftKey and Menu (Alt) are the modifier keys themselves, so pressing
            // Ctrl alone yields only KEY_CTRL. For example, Ctrl+Shift+F5 gives KEY_CTRL +
            // KEY_SHIFT + F5, and Return is shown as KEY_ENTER.
            if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Menu)
            {
                keyList.Add(e.KeyCode == Keys.Return ? lang.KEY_ENTER : e.KeyCode.ToString());
            }

            return string.Join(" + ", keyList);
        }

        /// <summary>
        /// Sets up the restart default-volume field for the display unit in
        /// HomeSettings.displayTradeSizeAs, then loads loadValue, a unit count, into it. Negative
        /// values become 0 first.
        /// </summary>
        void InitialLoadOrderVolumeField(decimal loadValue)
        {
            if (loadValue < 0)
            {
                loadValue = 0;
            }

            switch (MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs)
            {
                // Units mode shows the raw unit count in steps of 1000 and returns before the lot
                // conversion. A value above Maximum leaves the field's current value as it was.
                case 0:
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.DecimalPlaces = 0;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.Increment = 1000;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Units;
                    if (loadValue <= this.numeric_otherSettings_DefaultSelectedSizeValueRestart.Maximum) this.numeric_otherSettings_DefaultSelectedSizeValueRestart.Value = loadValue;
                    return;
                case 1:
                    this.label_otherSettings_DefaultSelectedSizeValueHeader.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Lots;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.DecimalPlaces = 0;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.Increment = 1.0M;
                    break;

                case 2:
                    this.label_otherSettings_DefaultSelectedSizeValueHeader.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Minilots;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.DecimalPlaces = 1;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.Increment = 0.1M;
                    break;

                case 3:
                    this.label_otherSettings_DefaultSelectedSizeValueHeader.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Microlots;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.DecimalPlaces = 2;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.Increment = 0.01M;
                    break;

                case 4:
                    this.label_otherSettings_DefaultSelectedSizeValueHeader.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Nanolots;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.DecimalPlaces = 3;
                    this.numeric_otherSettings_DefaultSelectedSizeValueRestart.Increment = 0.001M;
                    break;
            }

            // Lot modes convert the unit count using the DecimalPlaces chosen above, so the switch
            // must run first. For example, mode 3 sets 2 decimals and 0.01 steps before
            // converting. A mode outside 0 to 4 keeps the previous DecimalPlaces and Increment.
            this.numeric_otherSettings_DefaultSelectedSizeValueRestart.Value = CalculationHelper.GetOrderLotsFromUnits(loadValue, this.numeric_otherSettings_DefaultSelectedSizeValueRestart.DecimalPlaces);
        }

        /// <summary>
        /// Mirrors InitialLoadOrderVolumeField for the swap default-volume field, writing the unit
        /// name into the swap header label in units mode.
        /// </summary>
        void InitialLoadOrderVolumeField2(decimal loadValue)
        {
            if (loadValue < 0)
            {
                loadValue = 0;
            }

            switch (MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs)
            {
                case 0:
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.DecimalPlaces = 0;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.Increment = 1000;
                    this.label_otherSettings_DefaultSelectedSizeValueSwapHeader.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Units;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.Value = loadValue;
                    return;
                case 1:
                    this.label_otherSettings_DefaultSelectedSizeValueSwapHeader.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Lots;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.DecimalPlaces = 0;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.Increment = 1.0M;
                    break;

                case 2:
                    this.label_otherSettings_DefaultSelectedSizeValueSwapHeader.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Minilots;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.DecimalPlaces = 1;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.Increment = 0.1M;
                    break;

                case 3:
                    this.label_otherSettings_DefaultSelectedSizeValueSwapHeader.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Microlots;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.DecimalPlaces = 2;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.Increment = 0.01M;
                    break;

                case 4:
                    this.label_otherSettings_DefaultSelectedSizeValueSwapHeader.Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Nanolots;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.DecimalPlaces = 3;
                    this.numeric_otherSettings_DefaultSelectedSizeValueSwap.Increment = 0.001M;
                    break;
            }

            this.numeric_otherSettings_DefaultSelectedSizeValueSwap.Value = CalculationHelper.GetOrderLotsFromUnits(loadValue, this.numeric_otherSettings_DefaultSelectedSizeValueSwap.DecimalPlaces);
        }

        /// <summary>
        /// Column order must match the sub-items PopulateAccountsList adds for MT4 rows: alias, id,
        /// balance, MT4 name, currency, leverage. BeginUpdate and EndUpdate batch the repaint.
        /// </summary>
        void PopulateBrokerListviewColumns()
        {
            this.listview_brokerList.BeginUpdate();
            this.listview_brokerList.Columns.Clear();
            this.listview_brokerList.Columns.Add(new BetterListViewColumnHeader() { Name = "alias", Text = MyLanguage.CurrentLanguage.WindowHome.Alias, Width = 200 });
            this.listview_brokerList.Columns.Add(new BetterListViewColumnHeader() { Name = "id", Text = MyLanguage.CurrentLanguage.WindowHome.Id, Width = 185 });
            this.listview_brokerList.Columns.Add(new BetterListViewColumnHeader() { Name = "balance", Text = MyLanguage.CurrentLanguage.WindowHome.Balance, Width = 93 });
            this.listview_brokerList.Columns.Add(new BetterListViewColumnHeader() { Name = "mt4", Text = "MT4" + MyLanguage.CurrentLanguage.WindowHome.Id, Width = 100 });
            this.listview_brokerList.Columns.Add(new BetterListViewColumnHeader() { Name = "currency", Text = MyLanguage.CurrentLanguage.WindowHome.Currency, Width = 65 });
            this.listview_brokerList.Columns.Add(new BetterListViewColumnHeader() { Name = "leverage", Text = MyLanguage.CurrentLanguage.GeneralMarketLabels.Leverage, Width = 65 });
            this.listview_brokerList.EndUpdate();
        }

        /// <summary>
        /// Three columns for signal providers. FXGP rows fill them with the alias, the provider and
        /// the token state, so the token state sits under the last-update header.
        /// </summary>
        void PopulateSignalListviewColumns()
        {
            this.listview_brokerList.BeginUpdate();
            this.listview_brokerList.Columns.Clear();
            this.listview_brokerList.Columns.Add(new BetterListViewColumnHeader() { Name = "name", Text = MyLanguage.CurrentLanguage.WindowHome.Name, Width = 200 });
            this.listview_brokerList.Columns.Add(new BetterListViewColumnHeader() { Name = "provider", Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Provider, Width = 200 });
            this.listview_brokerList.Columns.Add(new BetterListViewColumnHeader() { Name = "updated", Text = MyLanguage.CurrentLanguage.GeneralAppLabels.LastUpdate, Width = 144 });
            this.listview_brokerList.EndUpdate();
        }

        /// <summary>
        /// Rebuilds listView for the provider type of brokerAccount. Null shows empty signal
        /// columns, and MT4 or FXGP lists every temp account of that type. Any other type leaves
        /// the columns as they were and adds no rows.
        /// </summary>
        void PopulateAccountsList(BetterListView listView, BrokerAccount brokerAccount)
        {
            listView.BeginUpdate();
            listView.Items.Clear();
            List<BrokerAccount> brokers = new List<BrokerAccount>();

            if (brokerAccount == null)
            {
                PopulateSignalListviewColumns();
            }
            else if (brokerAccount.Broker.ProviderType == ProviderType.MT4)
            {
                PopulateBrokerListviewColumns();
                // Sort order puts the selected temp account first, then favorites, then Summary.id
                // descending. MyBrokers.SelectedTempAccount must be non-null because its Id is
                // read for every account.
                brokers = MyBrokers.TempBrokers.Where(acc => acc.Broker.ProviderType == ProviderType.MT4).OrderByDescending(acc => acc.Id == MyBrokers.SelectedTempAccount.Id).ThenByDescending(acc => acc.Favorite).ThenByDescending(acc => acc.Summary.id).ToList();
            }
            else if (brokerAccount.Broker.ProviderType == ProviderType.FXGP)
            {
                brokers = MyBrokers.TempBrokers.Where(acc => acc.Broker.ProviderType == ProviderType.FXGP).OrderByDescending(acc => acc.Id == MyBrokers.SelectedTempAccount.Id).ThenByDescending(acc => acc.Favorite).ThenByDescending(acc => acc.Summary.id).ToList();
                PopulateSignalListviewColumns();
                // FXGP also reloads the signal instruments list after switching the columns.
                ReloadInstrumentsSignalList();
            }

            foreach (BrokerAccount account in brokers)
            {
                BetterListViewItem newItem = new BetterListViewItem(account.Alias ?? string.Empty) { Tag = account };

                // A disabled account gets the remove overlay even if it is a favorite. Enabled
                // favorites get the sync overlay, and all others show the plain stored image.
                if (!account.Enabled)
                {
                    newItem.Image = ImageHelper.MergeImagesWithFullUnderlay(ImageHelper.ByteArrayToImage(account.Image), renlavik.Icons.Action.Action16.fxgp_res_remove_16, 45d, 16, 16);
                }
                else if (account.Favorite)
                {
                    newItem.Image = ImageHelper.MergeImagesWithFullUnderlay(ImageHelper.ByteArrayToImage(account.Image), renlavik.Icons.Action.Action16.fxgp_res_sync_blue, 45d, 16, 16);
                }
                else
                {
                    newItem.Image = ImageHelper.ByteArrayToImage(account.Image);
                }

                if (account.Broker.ProviderType == ProviderType.MT4)
                {
                    // Only the selected temp account's id cell carries the favorite icon.
                    if (account.Id == MyBrokers.SelectedTempAccount.Id)
                    {
                        newItem.SubItems.Add(renlavik.Icons.Action.Action16.fxgp_favorite_16, account.Summary.id);
                    }
                    else
                    {
                        newItem.SubItems.Add(account.Summary.id);
                    }

                    newItem.SubItems.Add(account.Summary.balance.FormatAsCurrency(account.BaseCurrency));
                    newItem.SubItems.Add(account.Mt4Name);
                    newItem.SubItems.Add(account.BaseCurrency);
                    newItem.SubItems.Add(account.Leverage);
                }
                else if (account.Broker.ProviderType == ProviderType.FXGP)
                {
                    newItem.SubItems.Add(account.Broker.Provider);
                    // The second sub-item reports whether the provider's credentials succeeded.
                    if (!account.Broker.Credentials.Success)
                    {
                        newItem.SubItems.Add(MyLanguage.CurrentLanguage.GeneralAppLabels.TokenNotRegistered);
                    }
                    else
                    {
                        newItem.SubItems.Add(MyLanguage.CurrentLanguage.GeneralAppLabels.TokenRegistered);
                    }
                }

                listView.Items.Add(newItem);
            }

            listView.EndUpdate();

            // Selection is cleared first so only the first row ends up selected; because of the
            // sort, that row is the selected temp account when it is listed.
            if (listView.Items.Count > 0)
            {
                listView.SelectedItems.Clear();
                listView.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Caches brokerAccount the same way ReturnSelectedBrokerAccount does. It shows the
        /// sub-accounts panel for MT4 and the signal panel for any other type, so brokerAccount
        /// must be non-null.
        /// </summary>
        void ShowBrokerPanels(BrokerAccount brokerAccount)
        {
            this.toolSplit_brokers_selectProvider.Tag = brokerAccount;
            // Both panels are re-added if they were removed, then docked to fill the same area, so
            // the Visible flags below decide which one is seen.
            if (!splitContainer_providers.Panel2.Controls.Contains(panel_subAccounts))
            {
                splitContainer_providers.Panel2.Controls.Add(panel_subAccounts);
            }
            if (!splitContainer_providers.Panel2.Controls.Contains(panel_signalAccounts))
            {
                splitContainer_providers.Panel2.Controls.Add(panel_signalAccounts);
            }
            this.panel_subAccounts.Dock = DockStyle.Fill;
            this.panel_signalAccounts.Dock = DockStyle.Fill;

            if (brokerAccount.Broker.ProviderType == ProviderType.MT4)
            {
                this.panel_subAccounts.Visible = true;
                this.panel_signalAccounts.Visible = false;
            }
            else
            {
                this.panel_subAccounts.Visible = false;
                this.panel_signalAccounts.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the main form's broker menu and account list view first, then awaits the
        /// optional initial sync. Only after that are the account and trade lists redrawn, so they
        /// show the synced data. Because the method is async void, callers cannot await it, and
        /// control returns to them at the first await.
        /// </summary>
        async void RefreshMainFormBrokerChanges(bool andSync = true)
        {
            _mainForm.ReloadMainBrokerMenu();
            _mainForm.ResetAccountListview();
            if (andSync)
            {
                await _mainForm.LoadInitialBrokerAccountSync();
            }
            _mainForm.uiUpdateAccountList(true);
            _mainForm.uiUpdateTradeList();
        }

        async void ReloadFXGPAboutBrowser(string markdown)
        {
            // Row 1 of panel_aboutFXGP holds the browser. The old one is removed and disposed
            // before a new one is built, so the cell never holds two.
            Control oldBrowser = this.panel_aboutFXGP.GetControlFromPosition(0, 1);
            if (oldBrowser != null)
            {
                this.panel_aboutFXGP.Controls.Remove(oldBrowser);
                oldBrowser.Dispose();
            }

            // The markdown is converted to HTML and prefixed with the dark CSS. CoreWebView2 is
            // used right after, so CreateNewWebView2Async must return an initialized control.
            WebView2 webView = await CreateNewWebView2Async(MarkdownHelper.BaseMarkdownCSSDark() + MarkdownHelper.ConvertMarkdownToHTML(markdown));

            webView.CoreWebView2.Settings.IsStatusBarEnabled = false;
            webView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            this.panel_aboutFXGP.Controls.Add(webView, 0, 1);
        }

        /// <summary>
        /// Lets the user pick a PNG or JPEG of at most 32 by 32 pixels as brokerAccount's icon. The
        /// image is stored as PNG bytes, and both the preview and the list row are updated.
        /// </summary>
        void ChangeIcon(BrokerAccount brokerAccount)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = MyLanguage.CurrentLanguage.GeneralAppLabels.PNGFilterImageFiles;
                openFileDialog.Title = MyLanguage.CurrentLanguage.GeneralAppLabels.SelectJpgPng;
                openFileDialog.InitialDirectory = System.IO.Path.Combine(Application.StartupPath, "Assets\\Icons");
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The extension is compared in lower case, so .PNG and .JPG pass as well.
                    string extension = Path.GetExtension(openFileDialog.FileName).ToLowerInvariant();

                    if (extension != ".png" && extension != ".jpg" && extension != ".jpeg")
                    {
                        DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.GeneralAppLabels.SelectJpgPng, MyLanguage.CurrentLanguage.GeneralAppLabels.InvalidSelection);
                        return;
                    }

                    using (Image image = Image.FromFile(openFileDialog.FileName))
                    {
                        // Either side above 32 rejects the image: 32x32 is accepted, but 33x16 is
                        // not.
                        if (image.Width > 32 || image.Height > 32)
                        {
                            DarkMessageBox.ShowWarning(this, MyLanguage.CurrentLanguage.Settings.TheImageDimensionsMustBe, MyLanguage.CurrentLanguage.GeneralAppLabels.InvalidSelection);
                            return;
                        }
                        else
                        {
                            // Cloned because the loaded image is disposed when the using block
                            // ends, and Image.FromFile keeps the file locked until then.
                            this.pictureBox4.BackgroundImage = (Image)image.Clone();
                            this.pictureBox4.BackgroundImageLayout = ImageLayout.Center;
                            // Re-encoded as PNG whatever the source format was.
                            brokerAccount.Image = ImageHelper.ImageToByteArray(image, System.Drawing.Imaging.ImageFormat.Png);
                            ListviewRefreshSelectedRow(brokerAccount);
                        }
                    }

                    // Reached only when an image is accepted; a cancelled file dialog or a
                    // rejected file leaves resultAction untouched.
                    this.resultAction = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Redraws only the icon of the selected row, or of the only row when nothing is selected,
        /// using the same overlay rules as PopulateAccountsList. With several rows and no selection
        /// it does nothing.
        /// </summary>
        void ListviewRefreshSelectedRow(BrokerAccount brokerAccount)
        {
            BetterListViewItem item = this.listview_brokerList.SelectedItems.Count > 0 ? this.listview_brokerList.SelectedItems[0] : this.listview_brokerList.Items.Count == 1 ? this.listview_brokerList.Items[0] : null;

            if (item == null) return;

            Image imgImage = ImageHelper.ByteArrayToImage(brokerAccount.Image);
            if (!brokerAccount.Enabled)
            {
                item.Image = ImageHelper.MergeImagesWithFullUnderlay(imgImage, renlavik.Icons.Action.Action16.fxgp_res_remove_16, 45d, 16, 16);
            }
            else
            {
                if (brokerAccount.Favorite)
                {
                    item.Image = ImageHelper.MergeImagesWithFullUnderlay(imgImage, renlavik.Icons.Action.Action16.fxgp_res_sync_blue, 45d, 16, 16);
                }
                else
                {
                    item.Image = imgImage;
                }
            }
        }

        /// <summary>
        /// Shows the activation dialog modally. After OK or Cancel the registration label is
        /// checked again; any other result skips that check.
        /// </summary>
        void ShowRegister()
        {
            using (DialogActivate form_activate = new DialogActivate())
            {
                DialogResult res = form_activate.ShowDialog();
                if (res == DialogResult.OK || res == DialogResult.Cancel)
                {
                    CreateLogNotifyCheck();
                }
            }
        }

        /// <summary>
        /// Returns true only when the decrypted register value equals the key generated from the
        /// decrypted, lowercased email. On a match it shows the email in place of the activation
        /// button. No register value, a mismatch, or any exception returns false and leaves the UI
        /// as it was.
        /// </summary>
        bool CreateLogNotifyCheck()
        {
            if (MySettings.CurrentSettings.GeneralSettings.register != null)
            {
                try
                {
                    // Get hashed email address
                    var hash = PelsaTec.Helpers.MyAppMethods.KeyGenerator.GenerateKey(CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.registerEmail, "password").ToLower());
                    if (CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.register, "password") == hash)
                    {
                        this.label_registeredTo.Visible = true;
                        this.label_registeredTo.Text = CryptographyHelpers.Decrypt(MySettings.CurrentSettings.GeneralSettings.registerEmail, "password");
                        this.label_registeredTo.IsLink = false;
                        this.label_registeredTo.Font = new Font(this.label_registeredTo.Font, this.label_registeredTo.Font.Style | FontStyle.Italic);
                        this.navLeft_button_reg.Visible = false;
                        return true;
                    }
                }
                catch { }
            }

            return false;
        }
    }
}
