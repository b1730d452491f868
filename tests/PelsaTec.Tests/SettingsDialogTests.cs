/*
 * Drives the Settings dialog and its sub-dialogs through their own event handlers on the UI
 * thread, then checks what each page saved by reloading the settings or brokers file. The
 * constructor keeps the text of both files, and Dispose puts them back, reloads
 * MySettings.CurrentSettings and deletes the temporary images. Main writes the brokers file before
 * opening FormMain and waits until it stops showing the wait cursor. Modal starts a handler that
 * blocks in a dialog on a pool task and returns the new dialog together with that task. Finish
 * then waits for the handler to return after the dialog closes, and Dispose cancels and waits for
 * any dialog a failed test left open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using go.ui.Controls;
using go.ui.Forms;
using Newtonsoft.Json.Linq;
using PelsaTec.Interop.Strings;
using PelsaTec.Oracle.Helpers;
using Xunit;

namespace PelsaTec.Tests
{
    // The Settings dialog as the main window opens it, each page driven through its own handlers; what a page
    // changes is read back from the settings (or brokers) file the next start loads.
    [Collection("stand-in")]
    public class SettingsDialogTests : IDisposable
    {
        readonly StandInFixture fx;
        /// <summary>
        /// Both paths sit in the roaming folder the program itself loads from.
        /// </summary>
        static readonly string SettingsFile = Path.Combine(AppStrings.roamingPathFXGP, AppStrings.settingsFilename);
        static readonly string BrokersFile = Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename);
        /// <summary>
        /// The text of each file before the test; null means the file did not exist, and Dispose
        /// then deletes it rather than writing it.
        /// </summary>
        readonly string settingsBefore, brokersBefore;
        /// <summary>
        /// Set by Main and disposed in Dispose; null when a test never opened the main window.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Tasks of handlers still blocked in dialogs, which Dispose waits on.
        /// </summary>
        readonly List<Task> modals = new List<Task>();
        /// <summary>
        /// Temporary image files made by Png, deleted in Dispose.
        /// </summary>
        readonly List<string> files = new List<string>();

        public SettingsDialogTests(StandInFixture fx)
        {
            this.fx = fx;
            // The folder is created first so reading and restoring the files work even on a fresh
            // profile.
            Directory.CreateDirectory(AppStrings.roamingPathFXGP);
            settingsBefore = File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : null;
            brokersBefore = File.Exists(BrokersFile) ? File.ReadAllText(BrokersFile) : null;
        }

        // Other tests start from the files as they were.
        public void Dispose()
        {
            // Cleared so message boxes in the next test are not answered by this test's lambda.
            DarkMessageBox.AutoAnswer = null;
            // Dialogs a failed test left open are cancelled, newest first, so the next test starts without them.
            Ui.Run(() => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToList()) f.DialogResult = DialogResult.Cancel; });
            // Waits at most 20 seconds for all handler tasks.
            try { Task.WaitAll(modals.ToArray(), 20000); } catch (AggregateException) { } // a failed handler fails its test
            if (main != null)
            {
                // Waits for the main window's syncs to end before disposing it; the finally
                // disposes it even if the wait fails.
                try { Ui.WaitFor(() => !main.UseWaitCursor); } // its syncs have ended
                finally { Ui.Run(() => main.Dispose()); }
                // Drops the main window the Ui helpers keep, so the next test starts without one.
                Ui.ForgetMainWindow();
            }
            // Restores each file: deleted when it did not exist before, otherwise rewritten with
            // its old text.
            foreach (var (file, text) in new[] { (SettingsFile, settingsBefore), (BrokersFile, brokersBefore) })
                if (text == null) File.Delete(file); else File.WriteAllText(file, text);
            // Reloaded so the in-memory settings match the restored file, since several tests
            // change CurrentSettings directly.
            MySettings.CurrentSettings = MySettingsHelpers.Load();
            files.ForEach(File.Delete);
        }

        // The main window, started with the brokers file given.
        FormMain Main(string brokersJson = "[]")
        {
            // Written before FormMain is built, because the window loads its accounts from this
            // file.
            File.WriteAllText(BrokersFile, brokersJson);
            // Created and shown on the UI thread; the returned form is kept for Dispose.
            main = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            Ui.WaitFor(() => !main.UseWaitCursor); // loaded and synced
            return main;
        }

        // Runs a handler that shows a modal dialog; returns the dialog once it shows and the task that ends when the handler returns.
        (T dialog, Task done) Modal<T>(object window, string handler) where T : Form
        {
            // Forms of T already open are noted first; with T as Form every open window matches,
            // so only a form absent from this list counts as the new dialog.
            var before = Ui.Run(() => Application.OpenForms.OfType<T>().ToList());
            // The handler runs on a pool task because it does not return until its dialog closes,
            // which leaves the test free to drive the dialog.
            var done = Task.Run(() => Ui.Call(window, handler, null, EventArgs.Empty));
            modals.Add(done);
            T dialog = null;
            // Waits until the handler fails or a new visible form of T appears; the assignment
            // inside the condition keeps that form.
            Ui.WaitFor(() => done.IsFaulted || (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !before.Contains(f))) != null);
            // Rethrows the handler's exception on the test thread, so the test fails with its real
            // cause.
            if (done.IsFaulted) done.GetAwaiter().GetResult();
            return (dialog, done);
        }

        /// <summary>
        /// Twenty seconds for the handler to return after the dialog was closed.
        /// </summary>
        static void Finish(Task done) => Assert.True(done.Wait(20000), "The dialog did not close.");

        // The brokers file of one stand-in account.
        string OneAccount(string token, string id, decimal balance, string alias, bool enabled = true)
        {
            // The account is added on the server, and the brokers file gets the matching entry,
            // whose Id is "standin_" plus the broker account id; Favorite follows enabled.
            fx.Server.AddAccount(token, id, balance, alias);
            return new JArray(new JObject
            {
                ["Id"] = "standin_" + id, ["Alias"] = alias, ["BaseCurrency"] = "USD", ["Enabled"] = enabled, ["Favorite"] = enabled,
                ["Broker"] = new JObject { ["Id"] = "standin", ["Name"] = "Stand-in", ["Provider"] = "OANDA", ["ProviderType"] = "OANDA",
                    ["Credentials"] = new JObject { ["AccountToken"] = token, ["AccountId"] = id, ["Environment"] = "Paper" } }
            }).ToString();
        }

        // Picks a file in the file dialog a handler opens, as a user types its name and presses Open.
        void PickFile(Form window, string handler, string file)
        {
            var (picker, picked) = Modal<Form>(window, handler);
            Ui.Run(() =>
            {
                // The file-name box is found as the only empty ComboBox and the button by its Open
                // caption, so this depends on the dialog's layout and caption text.
                picker.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = file;
                picker.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            });
            Finish(picked);
        }

        /// <summary>
        /// A square PNG of the given size whose top-left pixel is red, so a saved icon can be
        /// recognised later.
        /// </summary>
        string Png(int size)
        {
            // A unique name in the temp folder, recorded for deletion in Dispose.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            files.Add(file);
            using (var bitmap = new System.Drawing.Bitmap(size, size))
            {
                bitmap.SetPixel(0, 0, System.Drawing.Color.Red);
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void BrokerAddedWithItsTokenListsItsAccountsAndOkCommitsThemToTheBrokersFileAndMainWindow()
        {
            // Two accounts under one token exist on the server before the broker is added.
            fx.Server.AddAccount("settings-token", "101-001-0000201-001", 5000m, "Settings One");
            fx.Server.AddAccount("settings-token", "101-001-0000202-001", 7000m, "Settings Two");
            var form = Main();
            var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_ManageBroker_Click");

            // The new-broker button of the settings dialog opens the provider dialog.
            var (provider, added) = Modal<DialogProvider>(settings, "toolButton_provider_newBroker_Click");
            Ui.Run(() =>
            {
                Ui.Field<DarkTextBox>(provider, "text_name").Text = "Stand-in";
                Ui.Field<DarkTextBox>(provider, "text_token").Text = "settings-token";
            });
            Ui.Call(provider, "button_ok_Click", null, EventArgs.Empty);
            Finish(added);

            var list = Ui.Field<BetterListView>(settings, "listview_brokerList");
            // The list fills after the token is checked, so the test waits for both accounts.
            Ui.WaitFor(() => list.Items.Count == 2);
            Assert.Equal(new[] { "Settings One", "Settings Two" }, Ui.Run(() => list.Items.Cast<BetterListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray()));
            Ui.Run(() =>
            {
                // Selecting Settings Two loads its page: the balance shows 7000, and it is enabled
                // and made favourite.
                var two = list.Items.Cast<BetterListViewItem>().Single(i => i.Text == "Settings Two");
                list.SelectedItems.Clear();
                two.Selected = true;
                Assert.Equal(7000m, Ui.Field<DarkNumericUpDown>(settings, "numeric_accountBalance").Value);
                Ui.Field<DarkCheckBox>(settings, "checkbox_provider_subAccountEnabled").Checked = true;
                Ui.Field<DarkCheckBox>(settings, "checkbox_provider_subAccountFavorite").Checked = true;
            });
            // Closing the window commits the edits to the brokers file.
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);

            // Beside the built-in gameplan provider, the broker's two accounts; only the one enabled is synced.
            var saved = JArray.Parse(File.ReadAllText(BrokersFile)).Where(a => (string)a["Broker"]["Name"] == "Stand-in").ToArray();
            Assert.Equal(new[] { "Settings One:False:False", "Settings Two:True:True" },
                saved.Select(a => $"{a["Alias"]}:{a["Enabled"]}:{a["Favorite"]}").OrderBy(t => t));
            Assert.All(saved, a => Assert.Equal("settings-token", (string)a["Broker"]["Credentials"]["AccountToken"]));
            var accounts = Ui.Field<BetterListView>(form, "listview_accounts");
            // Only the enabled account syncs into the main window's accounts list with its
            // balance.
            Ui.WaitFor(() => accounts.Items.Cast<BetterListViewItem>().Any(i => Ui.Texts(i).Any(t => t.Contains("Settings Two")) && Ui.Texts(i).Any(t => t.Contains("7,000.00"))));
        }

        [Fact]
        public void AccountListEditOpensThatAccountWhoseIconIsChosenFromAFile()
        {
            var form = Main(OneAccount("edit-token", "101-001-0000211-001", 3300m, "Edited"));
            var accounts = Ui.Field<BetterListView>(form, "listview_accounts");
            // Waits for the account row with its synced balance before selecting it.
            Ui.WaitFor(() => accounts.Items.Cast<BetterListViewItem>().Any(i => i.Text == "Edited" && Ui.Texts(i).Any(t => t.Contains("3,300.00"))));
            Ui.Run(() => { accounts.SelectedItems.Clear(); accounts.Items.Cast<BetterListViewItem>().Single(i => i.Text == "Edited").Selected = true; });

            // The timer state is read before editing, so it can be compared once the dialog
            // closes.
            bool polling = Ui.Run(() => Ui.Field<Timer>(form, "timer_accounts").Enabled); // while the market is open

            var (settings, closed) = Modal<DialogSettings>(form, "menu_accounts_editBroker_Click");
            // The dialog opens on the selected account, which shows once its balance reaches 3300.
            Ui.WaitFor(() => Ui.Field<DarkNumericUpDown>(settings, "numeric_accountBalance").Value == 3300m);
            Assert.True(Ui.Run(() => Ui.Field<Panel>(settings, "panel_brokerManage").Visible && Ui.Field<DarkCheckBox>(settings, "checkbox_provider_subAccountEnabled").Checked));

            // Icons larger than 32 pixels are refused; a 16-pixel one becomes the account's icon.
            string warned = null;
            // The warning is answered OK and its text kept to compare with the language string.
            DarkMessageBox.AutoAnswer = text => { warned = text; return DialogResult.OK; };
            // A 40-pixel image is refused with the image-dimension message.
            PickFile(settings, "pictureBox4_Click", Png(40));
            Assert.Equal(PelsaTec.Languages.MyLanguage.CurrentLanguage.Settings.TheImageDimensionsMustBe, warned);
            PickFile(settings, "pictureBox4_Click", Png(16));
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);

            // The main window syncs the accounts again and keeps polling the broker as before.
            Ui.WaitFor(() => !form.UseWaitCursor);
            Assert.Equal(polling, Ui.Run(() => Ui.Field<Timer>(form, "timer_accounts").Enabled));
            var saved = JArray.Parse(File.ReadAllText(BrokersFile)).Single(a => (string)a["Alias"] == "Edited");
            // The icon is saved in the brokers file as base64 PNG; a width of 16 and a red first
            // pixel show it is the file picked.
            using (var icon = new System.Drawing.Bitmap(new MemoryStream(Convert.FromBase64String((string)saved["Image"]))))
                Assert.Equal((16, System.Drawing.Color.Red.ToArgb()), (icon.Width, icon.GetPixel(0, 0).ToArgb()));
        }

        [Fact]
        public void SignalInstrumentsCheckedForTheGameplanProviderAreCommitted()
        {
            var form = Main(OneAccount("signal-token", "101-001-0000212-001", 1000m, "Signals"));
            // Waits until the instruments are loaded, so GBP/USD is among the gameplan instruments
            // to check.
            Ui.WaitFor(() => MyCurrencies.CurrencyList.Any(c => c.displayName == "GBP/USD"));
            var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_ManageBroker_Click");
            var instruments = Ui.Field<DarkCheckedImageListBox>(settings, "listbox_providerInstruments");
            Ui.Run(() =>
            {
                // The provider menu lists each broker once; the built-in gameplan provider lists instruments to check.
                Ui.Field<DarkContextMenu>(settings, "menu_providers").Items.Cast<ToolStripItem>().Single(i => i.Text == "Gameplans").PerformClick();
                Assert.True(Ui.Field<Panel>(settings, "panel_signalAccounts").Visible);
                foreach (var pair in new[] { "EUR/USD", "GBP/USD" })
                    instruments.SetItemChecked(instruments.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(pair), true);
                // The count label reads checked over total, so two checked instruments start it
                // with "2/".
                Assert.StartsWith("2/", Ui.Field<DarkLabel>(settings, "label_provider_selectedInstrumentCount").Text);
            });
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);

            // The gameplan provider's entry in the brokers file holds the checked instruments.
            var gameplans = JArray.Parse(File.ReadAllText(BrokersFile)).Single(a => (string)a["Alias"] == "Gameplans");
            Assert.Equal(new[] { "EUR/USD", "GBP/USD" }, gameplans["GameplanInstruments"].Select(i => (string)i).OrderBy(i => i));
        }

        [Fact]
        public void MainPageSavesTheDefaultAccountPairVolumeAndUpdateChoices()
        {
            var form = Main(OneAccount("main-token", "101-001-0000213-001", 1000m, "Default one"));
            // Waits for the account's GBP/USD, so the default pair list can offer it.
            Ui.WaitFor(() => MyCurrencies.CurrencyList.Any(c => c.BrokerAccount?.Alias == "Default one" && c.displayName == "GBP/USD"));
            var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_MainSettings_Click");
            DarkMessageBox.AutoAnswer = _ => DialogResult.Yes; // pre-release builds are confirmed
            Ui.Run(() =>
            {
                // Controls are set by index; the assertions below read the same indexes back from
                // the settings file.
                Ui.Field<DarkCombobox>(settings, "combo_otherSettings_checkUpdates").SelectedIndex = 2;
                Ui.Field<DarkCombobox>(settings, "combo_otherSettings_checkUpdatesBuild").SelectedIndex = 1;
                Ui.Field<DarkCombobox>(settings, "combo_otherSettings_DefaultSelectedAccount").SelectedIndex = 1;
                Assert.Equal("Default one", Ui.Field<DarkCombobox>(settings, "combo_otherSettings_DefaultSelectedAccountList").Text); // the list's only enabled account, kept
                Ui.Field<DarkCombobox>(settings, "combo_otherSettings_DefaultSelectedCurrency").SelectedIndex = 1;
                // A pair is chosen by its text.
                Ui.Field<DarkCombobox>(settings, "combo_otherSettings_DefaultSelectedCurrencyList").SelectedItem = "GBP/USD";
                Ui.Field<DarkCombobox>(settings, "combo_otherSettings_DefaultSelectedSizeRestart").SelectedIndex = 1;
                Ui.Field<DarkNumericUpDown>(settings, "numeric_otherSettings_DefaultSelectedSizeValueRestart").Value = 2500;
            });
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);

            var read = MySettingsHelpers.Load();
            Assert.Equal((2, 1), (read.GeneralSettings.UpdaterSettings.CheckUpdates, read.GeneralSettings.UpdaterSettings.CheckUpdatesBuild));
            // The default account is stored by its Id, "standin_" plus the broker account id.
            Assert.Equal((1, "standin_101-001-0000213-001"), (read.HomeSettings.DefaultAccount, read.HomeSettings.DefaultAccountValue));
            Assert.Equal((1, "GBP/USD"), (read.HomeSettings.DefaultPair, read.HomeSettings.DefaultPairInstrument));
            Assert.Equal((1, 2500), (read.HomeSettings.DefaultUnitsRestart, read.HomeSettings.DefaultUnitsRestartValue));
        }

        [Fact]
        public void MainPageInstantCloseAndCustomMenusReachTheMainWindow()
        {
            var form = Main();
            // A 16-pixel image used as the custom menu's icon path.
            string icon = Png(16);
            // Emptied so the menu added below is the only link saved.
            MySettings.CurrentSettings.GeneralSettings.CustomLinks.Clear();
            var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_MainSettings_Click");

            Ui.Run(() => Ui.Field<DarkCheckBox>(settings, "checkbox_instantClose").Checked = true);
            // Checking instant close switches the main window's trades list to checkboxes at once,
            // before the dialog closes.
            Assert.Equal(BetterListViewCheckBoxes.CheckBox, Ui.Run(() => Ui.Field<BetterListView>(form, "listview_trades").CheckBoxes));

            var (menu, added) = Modal<DialogConfigMenu>(settings, "mainSettings_toolstripbutton_addMenu_Click");
            Ui.Run(() =>
            {
                // The title is entered with angle brackets; it is saved as "Chart {pairName}",
                // with the brackets stripped.
                Ui.Field<TextBox>(menu, "customMenu_text_title").Text = "Chart <{pairName}>";
                Ui.Field<TextBox>(menu, "customMenu_text_url").Text = "http://127.0.0.1/chart/{pairName}";
                Ui.Field<TextBox>(menu, "customMenu_text_path").Text = icon;
            });
            Ui.Call(menu, "button_saveWindow_Click", null, EventArgs.Empty);
            Finish(added);
            var links = Ui.Field<DarkCombobox>(settings, "combo_otherSettings_CustomMenu");
            Assert.Equal("Chart {pairName}", Ui.Run(() => links.Text));

            // Edit opens the chosen link with its values; saving changes it in place.
            var (edit, edited) = Modal<DialogConfigMenu>(settings, "mainSettings_toolstripbutton_editMenu_Click");
            Ui.Run(() =>
            {
                Assert.Equal(icon, Ui.Field<TextBox>(edit, "customMenu_text_path").Text);
                Ui.Field<TextBox>(edit, "customMenu_text_url").Text = "http://127.0.0.1/chart?pair={pairName.Trim}";
                // The undock choice is saved as dock 2, with width 800.
                Ui.Field<RadioButton>(edit, "customMenu_radio_undock").Checked = true;
            });
            Ui.Call(edit, "button_saveWindow_Click", null, EventArgs.Empty);
            Finish(edited);

            // The research menu of the main window is rebuilt from the links each time it opens.
            Ui.Call(form, "menu_openWebWindow_Opening", null, new System.ComponentModel.CancelEventArgs());
            Assert.Contains(Ui.Run(() => Ui.Field<ContextMenuStrip>(form, "menu_openWebWindow").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray()), t => t.StartsWith("Chart "));
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);

            var read = MySettingsHelpers.Load();
            Assert.True(read.MarketActivityWarnings.AllowInstantClose);
            var link = Assert.Single(read.GeneralSettings.CustomLinks);
            Assert.Equal(("Chart {pairName}", "http://127.0.0.1/chart?pair={pairName.Trim}", icon, 800, 2), (link.title, link.url, link.image_path, link.size.Value.Width, link.dock));
        }

        [Fact]
        public void RemovingTheLastCustomMenuLeavesAnEmptyList()
        {
            var form = Main();
            // Keeps only the first custom link, so deleting one leaves none.
            MySettings.CurrentSettings.GeneralSettings.CustomLinks.RemoveRange(1, MySettings.CurrentSettings.GeneralSettings.CustomLinks.Count - 1);
            var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_MainSettings_Click");
            DarkMessageBox.AutoAnswer = _ => DialogResult.Yes;
            // The delete is confirmed with Yes and saved at once, since the file is read before
            // the dialog closes.
            Ui.Call(settings, "mainSettings_toolstripbutton_deleteMenu_Click", null, EventArgs.Empty);
            Assert.Equal(0, Ui.Run(() => Ui.Field<DarkCombobox>(settings, "combo_otherSettings_CustomMenu").Items.Count));
            Assert.Empty(MySettingsHelpers.Load().GeneralSettings.CustomLinks);
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);
        }

        [Fact]
        public void MainPageSetsUpTestsAndClearsTheAiEndpoint()
        {
            // The server accepts this key for its model endpoint.
            fx.Server.AddAiKey("settings-ai-key");
            var form = Main();
            var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_MainSettings_Click");
            var (setup, done) = Modal<DialogConfigOpenAi>(settings, "main_toolstripButton_setup_Click");
            Ui.Run(() =>
            {
                // The endpoint is the fixture server's base address.
                Ui.Field<DarkTextBox>(setup, "text_endpoint").Text = fx.Server.BaseUrl;
                Ui.Field<DarkTextBox>(setup, "text_token").Text = "settings-ai-key";
            });
            Ui.Call(setup, "button_ok_Click", null, EventArgs.Empty);
            Finish(done);

            // The page lists the endpoint's models; the one chosen becomes the default, and the test button connects.
            var models = Ui.Field<DarkCombobox>(settings, "combo_otherSettings_aiModels");
            // The model list is filled from the endpoint and then enabled.
            Ui.WaitFor(() => models.Enabled && models.Items.Contains("Stand-in model"));
            Ui.Run(() => models.SelectedItem = "Stand-in model");
            var test = Ui.Field<ToolStripButton>(settings, "main_toolstripButton_status");
            // The test button reports its outcome in its own text and is enabled again when done.
            Ui.Call(settings, "main_toolstripButton_status_Click", null, EventArgs.Empty);
            Ui.WaitFor(() => test.Enabled && test.Text == PelsaTec.Languages.MyLanguage.CurrentLanguage.GeneralAppLabels.Success);
            var ai = MySettingsHelpers.Load().AISettings;
            // These are saved before the dialog closes; the model is stored by its id, not the
            // name shown.
            Assert.Equal((fx.Server.BaseUrl, "OpenAI", "standin-model"), (ai.Endpoint, ai.EndpointType, ai.DefaultModel.Id));
            // The token is stored encrypted and decrypts back to the key typed.
            Assert.Equal("settings-ai-key", PelsaTec.Interop.Helpers.CryptographyHelpers.Decrypt(ai.JwtToken, "password"));

            DarkMessageBox.AutoAnswer = _ => DialogResult.OK;
            // Clearing, confirmed with OK, empties endpoint, token and model name, and disables
            // the test button and the model list.
            Ui.Call(settings, "main_toolstripButton_clear_Click", null, EventArgs.Empty);
            ai = MySettingsHelpers.Load().AISettings;
            Assert.Equal(("", "", ""), (ai.Endpoint, ai.JwtToken, ai.DefaultModel.Name));
            Assert.False(Ui.Run(() => test.Enabled || models.Enabled));
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);
        }

        [Fact]
        public void DisplayPageSavesZoneFormatsSizeTrayCurrencyAndStatusTemplates()
        {
            var form = Main();
            // Both size fields are set to 2 before opening, so the page must show the stored
            // value.
            MySettings.CurrentSettings.HomeSettings.displayTradeSizeAsToggle = MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = 2;
            var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_DisplaySettings_Click_1");
            string zone = null;
            Ui.Run(() =>
            {
                T Get<T>(string name) => Ui.Field<T>(settings, name);
                var size = Get<DarkCombobox>("combo_displaySettings_DisplayTradeSize");
                Assert.Equal(2, size.SelectedIndex); // the stored size shows with Display as the first page
                size.SelectedIndex = 1;
                var zones = Get<DarkCombobox>("combo_displaySettings_Timezone");
                // The last time zone is chosen, and its text kept to compare with what is saved.
                zones.SelectedIndex = zones.Items.Count - 1;
                zone = zones.Text;
                Get<DarkTextBox>("text_displaySettings_DateFormat").Text = "yyyy-MM-dd";
                Get<DarkTextBox>("text_displaySettings_TimeFormat").Text = "HH:mm";
                Get<DarkTextBox>("text_displaySettings_TimeFormat").Text = "%"; // no pattern: kept out of the settings
                var tray = Get<DarkCombobox>("combo_displaySettings_systemTray");
                var taskbar = Get<DarkCheckBox>("checkbox_displaySettings_hideTaskbar");
                // Index 0 hides the tray icon and disables the hide-taskbar box at once; index 1
                // enables it again.
                tray.SelectedIndex = 0;
                Assert.False(Ui.Field<NotifyIcon>(form, "tray_mainTrayIcon").Visible || taskbar.Enabled);
                tray.SelectedIndex = 1;
                taskbar.Checked = true;
                Get<DarkCombobox>("combo_displaySettings_baseCurrency").SelectedItem = "EUR";

                Get<DarkTextBox>("main_textbox_statusbarTemplate").Text = "nav={nav}";
                // The long template is committed by its Leave handler, as leaving the box does.
                Ui.Call(settings, "main_textbox_statusbarTemplate_Leave", null, EventArgs.Empty);
                var shortBox = Get<DarkTextBox>("main_textbox_statusbarShortTemplate");
                shortBox.Text = "pl ";
                // The caret sits after "pl ", where the chosen variable is inserted, giving "pl
                // {freeMargin}".
                shortBox.SelectionStart = 3;
                Ui.Call(settings, "display_toolstripButton_shortVariables_Click", null, EventArgs.Empty);
                Ui.Call(settings, "menu_variables_freeMargin_Click", Get<ToolStripMenuItem>("menu_variables_freeMargin"), EventArgs.Empty);
                // Closes the variables menu that the short-variables button opened.
                Get<DarkContextMenu>("menu_variables").Close();
            });
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);

            var read = MySettingsHelpers.Load();
            Assert.Equal((1, 1, 1, 1), (read.HomeSettings.displayTradeSizeAs, read.HomeSettings.displayTradeSizeAsToggle, read.HomeSettings.displaySystemTray, read.HomeSettings.displayTaskbar));
            Assert.Equal((zone, "yyyy-MM-dd", "HH:mm", "EUR"), (read.GeneralSettings.TimeZone, read.GeneralSettings.DateFormat, read.GeneralSettings.TimeFormat, read.GeneralSettings.LocalCurrency));
            Assert.Equal(("nav={nav}", "pl {freeMargin}"), (read.HomeSettings.LongStatus, read.HomeSettings.ShortStatus));
        }

        [Fact]
        public void RegulatoryPageSavesTheFifoModesAndTheirHotkeys()
        {
            var form = Main();
            var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_FifoSettings_Click");
            Ui.Run(() =>
            {
                // Index 3 shows the hotkey box; the key press is stored as text such as "CTRL +
                // SHIFT + O".
                Ui.Field<DarkCombobox>(settings, "combo_fifo_OpposingTrade").SelectedIndex = 3;
                var box = Ui.Field<DarkTextBox>(settings, "textbox_fifo_OpposingTradeHotkey");
                Assert.True(box.Visible);
                Ui.Call(settings, "textbox_fifo_OpposingTradeHotkey_KeyDown", box, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.O));
                Ui.Field<DarkCombobox>(settings, "combo_fifo_SimilarTrade").SelectedIndex = 4;
                // Return with Alt is stored as "ALT + ENTER".
                Ui.Call(settings, "textbox_fifo_SimilarTradeHotkey_KeyDown", Ui.Field<DarkTextBox>(settings, "textbox_fifo_SimilarTradeHotkey"), new KeyEventArgs(Keys.Alt | Keys.Return));
                Ui.Field<DarkCombobox>(settings, "combo_fifo_ForceReduce").SelectedIndex = 0;
            });
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);

            var w = MySettingsHelpers.Load().MarketActivityWarnings;
            Assert.Equal((3, "CTRL + SHIFT + O"), (w.WarnOnFifoOpposing, w.WarnOnFifoOpposingHotkey));
            Assert.Equal((4, "ALT + ENTER"), (w.WarnOnFifoSimilar, w.WarnOnFifoSimilarHotkey));
            Assert.Equal(0, w.WarnOnFifoForceClose);
        }

        [Fact]
        public void SafeguardsPageSetsTheWarningModesOrderWarningsReads()
        {
            var form = Main();
            var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_Safeguards_Click");
            Ui.Run(() =>
            {
                Ui.Field<DarkCombobox>(settings, "combo_warning_createTradeWarnIf").SelectedIndex = 1;
                Ui.Field<DarkCombobox>(settings, "combo_warning_reduceTradeWarnIf").SelectedIndex = 2;
                Ui.Field<DarkCombobox>(settings, "combo_warning_reduceTradeModify").SelectedIndex = 2;
                var box = Ui.Field<DarkTextBox>(settings, "text_warning_ModifyHotkey");
                Assert.True(box.Visible);
                // Index 2 of the modify warning shows its hotkey box, which records Ctrl+M.
                Ui.Call(settings, "text_warning_ModifyHotkey_KeyDown", box, new KeyEventArgs(Keys.Control | Keys.M));
            });
            Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
            Finish(closed);

            var w = MySettingsHelpers.Load().MarketActivityWarnings;
            Assert.Equal((1, 2, 2, "CTRL + M"), (w.WarnOnTradeCreate, w.WarnOnTradeReduce, w.WarnOnTradeModify, w.WarnOnTradeModifyHotkey));
            // Creating goes ahead unasked; reducing asks only when it realizes a loss; modifying asks unless the hotkey is held.
            int asked = 0;
            // Every question asked is counted and answered No, so a warning that asks returns
            // false.
            DarkMessageBox.AutoAnswer = _ => { asked++; return DialogResult.No; };
            // Creating is set to go ahead without asking.
            Assert.True(Ui.Run(() => BriveBex.OrderWarnings.OrderWarnings.OrderCreateUserWarning(form, out _)));
            // A reduce showing a profit goes ahead without a question.
            Assert.True(Ui.Run(() => BriveBex.OrderWarnings.OrderWarnings.OrderReduceUserWarning(form, new[] { new Oracle.TradeLibrary.Order.OrderDetail { UnrealizedPL = 5 } }.ToList(), out _)));
            Assert.Equal(0, asked);
            // A reduce that realizes a loss asks, and the No stops it.
            Assert.False(Ui.Run(() => BriveBex.OrderWarnings.OrderWarnings.OrderReduceUserWarning(form, new[] { new Oracle.TradeLibrary.Order.OrderDetail { UnrealizedPL = -5 } }.ToList(), out _)));
            Assert.Equal(1, asked);
            // A modify asks while the hotkey is not held.
            Assert.False(Ui.Run(() => BriveBex.OrderWarnings.OrderWarnings.OrderUpdateUserWarning(form, out _)));
            Assert.Equal(2, asked);
            // The saved hotkey text matches the one just recorded.
            Assert.True(BriveBex.OrderWarnings.OrderWarnings.IsHotkeyMatch("CTRL + M"));
        }

        [Fact]
        public void AboutPageChecksTheUpdateFeedAndShowsTheNewReleasesNotes()
        {
            var form = Main();
            // The beta feed of the stand-in, whose address the program reads from its environment.
            Environment.SetEnvironmentVariable("PELSATEC_URL_URLUPDATEBETA", fx.Server.BaseUrl + "/updates/beta");
            // The finally clears the variable, so other tests read the normal feed address.
            try
            {
                // Sets the beta build channel, so the beta feed is the one checked.
                MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild = 1;
                AppUpdates.CurrentUpdate = new PelsaTec.Updates.AppUpdate.VersionResponse(); // nothing checked yet this session
                var (settings, closed) = Modal<DialogSettings>(form, "toolstrip_OrderMain_HelpAbout_Click");
                // darkButton1_Click_1 starts the update check on the About page.
                Ui.Call(settings, "darkButton1_Click_1", null, EventArgs.Empty);
                var install = Ui.Field<GoButton>(settings, "button_aboutFXGP_InstallUpdate");
                var page = Ui.Field<TableLayoutPanel>(settings, "panel_aboutFXGP");
                // The install button shows once the feed offers a newer release, named by its
                // version.
                Ui.WaitFor(() => install.Visible && install.Text.EndsWith(" 1.1.0"));
                // The release notes show at column 0, row 1 of the About page, in a WebView2 whose
                // first child holds the notes text.
                Ui.WaitFor(() => page.GetControlFromPosition(0, 1) is Microsoft.Web.WebView2.WinForms.WebView2 notes && notes.Controls[0].Text.Contains("Trade list grouping"));
                Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
                Finish(closed);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PELSATEC_URL_URLUPDATEBETA", null);
            }
        }

        [Fact]
        public void GameplanManagerTargetLinkCommitsTheBrokerEditsItMakes()
        {
            // The account starts disabled, so enabling it in the dialog can be seen in the file.
            var form = Main(OneAccount("target-token", "101-001-0000214-001", 4400m, "Target", enabled: false));
            // Launched on the UI thread, and the one manager window found among the open forms.
            var manager = Ui.Run(() => { PelsaTec.Helpers.Forms.WindowLauncher.LaunchSignalManagerWindow(); return Application.OpenForms.OfType<FormSignalMgr>().Single(); });
            try
            {
                // The target-account button opens the settings dialog straight on the broker page.
                var (settings, closed) = Modal<DialogSettings>(manager, "toolbutton_targetAccount_Click");
                var list = Ui.Field<BetterListView>(settings, "listview_brokerList");
                Ui.Run(() =>
                {
                    Assert.True(Ui.Field<Panel>(settings, "panel_brokerManage").Visible);
                    // Picking the broker in the provider menu lists its accounts.
                    Ui.Field<DarkContextMenu>(settings, "menu_providers").Items.Cast<ToolStripItem>().Single(i => i.Text == "Stand-in").PerformClick();
                    list.SelectedItems.Clear();
                    list.Items.Cast<BetterListViewItem>().Single(i => i.Text == "Target").Selected = true;
                    Ui.Field<DarkCheckBox>(settings, "checkbox_provider_subAccountEnabled").Checked = true;
                });
                Ui.Call(settings, "button_closeWindow_Click", null, EventArgs.Empty);
                Finish(closed);

                Assert.True((bool)JArray.Parse(File.ReadAllText(BrokersFile)).Single(a => (string)a["Alias"] == "Target")["Enabled"]);
                // The manager's accounts menu now offers the enabled account.
                Assert.Contains("Use Target", Ui.Run(() => Ui.Field<DarkContextMenu>(manager, "menu_accounts").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
                var accounts = Ui.Field<BetterListView>(form, "listview_accounts");
                Ui.WaitFor(() => accounts.Items.Cast<BetterListViewItem>().Any(i => i.Text == "Target" && Ui.Texts(i).Any(t => t.Contains("4,400.00"))));
            }
            finally
            {
                // Closed in the finally so the next test does not find the manager window open.
                Ui.Run(() => manager.Close());
            }
        }
    }
}
