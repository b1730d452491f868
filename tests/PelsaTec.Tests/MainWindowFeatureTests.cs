using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using go.ui.Forms;
using Newtonsoft.Json;
using PelsaTec.Interop.Strings;
using PelsaTec.Settings;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace PelsaTec.Tests
{
    // The main window's own menus, driven through its handlers against the stand-in.
    [Collection("stand-in")]
    public class MainWindowFeatureTests
    {
        readonly StandInFixture fx;
        public MainWindowFeatureTests(StandInFixture fx) { this.fx = fx; }

        static int count;
        static string Roaming(string file) => Path.Combine(AppStrings.roamingPathFXGP, file);

        // The main window on a fresh stand-in account with default settings; returns when the account row shows.
        FormMain Open(bool keepSettings = false, Setting settings = null)
        {
            string id = "101-001-" + (900 + ++count).ToString("0000000") + "-001";
            fx.Server.AddAccount("feature-token", id, 20000m, "Feature" + count);
            Directory.CreateDirectory(AppStrings.roamingPathFXGP);
            if (!keepSettings) File.Delete(Roaming(AppStrings.settingsFilename));
            if (settings != null) File.WriteAllText(Roaming(AppStrings.settingsFilename), JsonConvert.SerializeObject(settings));
            File.WriteAllText(Roaming(AppStrings.brokerFilename), JsonConvert.SerializeObject(new[]
            {
                new
                {
                    Id = "standin_" + id, Alias = "Feature" + count, BaseCurrency = "USD", Enabled = true, Favorite = true,
                    Broker = new { Id = "standin", Name = "Stand-in", Provider = "OANDA", ProviderType = "OANDA",
                        Credentials = new { AccountToken = "feature-token", AccountId = id, Environment = "Paper" } }
                }
            }));
            FormMain form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            var accounts = Ui.Field<BetterListView>(form, "listview_accounts");
            Ui.WaitFor(() => accounts.Items.Count > 0 && !FormMain.isLoading);
            return form;
        }

        static void Close(FormMain form)
        {
            DarkMessageBox.AutoAnswer = null;
            AppUpdates.CurrentUpdate = new PelsaTec.Updates.AppUpdate.VersionResponse(); // the session's update check
            Ui.Run(() => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Dispose(); form.Dispose(); });
            Ui.ForgetMainWindow();
        }

        // Calls a handler that opens a modal dialog: queued on the UI thread, so the test goes on while the dialog is open.
        static void Queue(Control on, object target, string method, params object[] args) =>
            Ui.Run(() => on.BeginInvoke(new Action(() => Ui.Call(target, method, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args))));

        static Setting Saved() => JsonConvert.DeserializeObject<Setting>(File.ReadAllText(Roaming(AppStrings.settingsFilename)));

        // The selector lists the files found in Assets/Languages; choosing one saves it and rebuilds the texts.
        // A file that is no pack of this version (it does not decrypt) leaves the English texts.
        [Fact]
        public void LanguageSelectorListsTheFilesFoundAndSavesTheChoice()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "Languages", "fxgp-lang.de.json");
            File.WriteAllText(file, "not a language pack");
            FormMain form = null;
            try
            {
                form = Open();
                var selector = Ui.Field<ToolStripDropDownButton>(form, "toolstrip_OrderMain_Language");
                var active = Ui.Field<ToolStripMenuItem>(form, "toolstrip_trades_FilterView_Active");
                Assert.Equal(new[] { "German (de - German)" }, Ui.Run(() => selector.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
                Ui.Run(() => { active.Text = "stale"; selector.DropDownItems[0].PerformClick(); });
                Assert.Equal("de", Saved().GeneralSettings.Language);
                Assert.Equal("Active Trades", Ui.Run(() => active.Text));

                // Hide the selector: saved, and the next start keeps it hidden.
                Ui.Run(() => Ui.Field<ToolStripMenuItem>(form, "toolstrip_OrderMain_hideLanguages").PerformClick());
                Assert.False(Ui.Run(() => selector.Visible));
                Assert.True(Saved().HomeSettings.hideLanguageSelect);
                Ui.Run(() => form.Close());
                form = Open(keepSettings: true);
                Assert.False(Ui.Run(() => Ui.Field<ToolStripDropDownButton>(form, "toolstrip_OrderMain_Language").Visible));

                // With no account selected it shows again and is saved.
                PelsaTec.Oracle.Helpers.MyBrokers.SelectedAccountId = null;
                Ui.Run(() => Ui.Field<ToolStripMenuItem>(form, "toolstrip_OrderMain_hideLanguages").PerformClick());
                Assert.False(Saved().HomeSettings.hideLanguageSelect);
            }
            finally
            {
                File.Delete(file);
                if (form != null) Close(form);
            }
        }

        // The help menu's Sign in item opens the sign-in dialog; its Retry ("Create an account") switches to
        // sign-up, whose Retry ("Sign-in to account") switches back; Abort (guest, cancel) leaves.
        [Fact]
        public void SignInItemOpensTheSignInDialogAndRetrySwitchesBetweenSignInAndSignUp()
        {
            var form = Open();
            try
            {
                Func<Form> dialog = () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f is dialog_signIn || f is dialog_signUp);
                Queue(form, form, "toolStripMenuItem4_Click");
                Ui.WaitFor(() => dialog() is dialog_signIn);
                Ui.Call(Ui.Run(dialog), "account_link_signUp_LinkClicked", null, null);
                Ui.WaitFor(() => dialog() is dialog_signUp);
                Ui.Call(Ui.Run(dialog), "account_link_signUp_LinkClicked", null, null);
                Ui.WaitFor(() => dialog() is dialog_signIn);
                Ui.Call(Ui.Run(dialog), "account_link_guest_LinkClicked", null, null);
                Ui.WaitFor(() => dialog() == null);
            }
            finally { Close(form); }
        }

        static string Page(Form browser) => Ui.Run(() => Ui.Field<Control>(browser, "webView2").Controls[0].Text);

        // A custom link of the research menu opens the browser window on the selected pair, docked beside the main
        // window and following it; the address bar goes to a typed search or address, and the page can be added to the
        // menu.
        [Fact]
        public void ResearchLinkOpensTheBrowserWindowDockedBesideTheMainWindow()
        {
            var form = Open();
            try
            {
                var menu = Ui.Field<ContextMenuStrip>(form, "menu_openWebWindow");
                string pair = Ui.Run(() => PelsaTec.Oracle.Helpers.MyCurrencies.SelectedCurrency?.displayName ?? "EUR/USD");
                Ui.Call(form, "menu_openWebWindow_Opening", menu, new System.ComponentModel.CancelEventArgs());
                Ui.Run(() => menu.Items.OfType<ToolStripMenuItem>().First(i => (i.Tag as CustomLink)?.url == "https://duckduckgo.com/?q={pairName}").PerformClick());
                var browser = Ui.Run(() => Application.OpenForms.OfType<FormWithBrowser>().Single());
                var address = Ui.Run(() => ((ToolStrip)browser.Controls["topNav_toolstripMain"]).Items["topNav_toolstripText_addressBar"]);
                Assert.Equal("https://duckduckgo.com/?q=" + pair, Ui.Run(() => address.Text));
                Assert.Equal("https://duckduckgo.com/?q=" + pair, Page(browser));
                Assert.Equal("Search DuckDuckGo for " + pair, Ui.Run(() => browser.Text));

                // Magnetic dock (the link's setting): follows a small move of the main window, not a far one.
                Assert.True(Ui.Run(() => browser.MagneticDockEnabled));
                Ui.Run(() => form.Location = new Point(form.Left + 30, form.Top + 20));
                Assert.Equal(Ui.Run(() => new[] { form.Right - (form.Width - form.ClientSize.Width) / 2, form.Top }), Ui.Run(() => new[] { browser.Left, browser.Top }));
                var before = Ui.Run(() => browser.Location);
                Ui.Run(() => form.Location = new Point(form.Left - 400, form.Top + 100));
                Assert.Equal(before, Ui.Run(() => browser.Location));
                // Tight dock: always follows.
                Ui.Call(browser, "topNav_toolstripButton_tightDock_Click", null, EventArgs.Empty);
                Ui.Run(() => form.Location = new Point(form.Left + 10, form.Top - 50));
                Assert.Equal(Ui.Run(() => new[] { form.Right - (form.Width - form.ClientSize.Width) / 2, form.Top }), Ui.Run(() => new[] { browser.Left, browser.Top }));

                // Address bar and Go: text that is no address is searched with the default search engine.
                Ui.Run(() => address.Text = "eur usd");
                Ui.Call(browser, "topNav_toolstripButton_addressGo_Click", null, EventArgs.Empty);
                Assert.Equal(MySettings.CurrentSettings.GeneralSettings.DefaultSearchEngine + "eur%20usd", Page(browser));

                // An address is opened as typed; "Open tab in browser" hands the same text to the system browser, without
                // a prompt (the test does not click it), and Add to menu saves it as a custom link the main menu lists.
                Ui.Run(() => address.Text = "https://www.example.com/fx");
                Ui.Call(browser, "topNav_toolstripButton_addressGo_Click", null, EventArgs.Empty);
                Assert.Equal("https://www.example.com/fx", Page(browser));
                Ui.Call(browser, "topNav_toolstripButton_addCustom_Click", null, EventArgs.Empty);
                Assert.Contains(Saved().GeneralSettings.CustomLinks, l => l.url == "https://www.example.com/fx" && l.title == "Search DuckDuckGo for " + pair);
                Assert.Contains(Ui.Run(() => menu.Items.OfType<ToolStripMenuItem>().Select(i => (i.Tag as CustomLink)?.url).ToArray()), u => u == "https://www.example.com/fx");
            }
            finally { Close(form); }
        }

        // The layout menu's Compact, Restore, Compact tower and Always on top; the size, position, splitter and
        // panel state are saved and come back at the next start.
        [Fact]
        public void WindowLayoutIsSavedAndRestoredAtTheNextStart()
        {
            var form = Open();
            try
            {
                Ui.Run(() => { form.Bounds = new Rectangle(200, 150, 1100, 700); });
                Ui.Call(form, "FormResizeEnd", form, EventArgs.Empty);
                // Compact (300 x 265, or the minimum width where the toolkit keeps to it) toggles back; Compact tower
                // fills the screen's height at its left edge, and Restore goes back.
                Ui.Call(form, "toolStripMenuItem3_Click_1", null, EventArgs.Empty);
                Assert.True(Ui.Run(() => form.Width <= 315 && form.Height == 265));
                Ui.Call(form, "toolStripMenuItem3_Click_1", null, EventArgs.Empty);
                Assert.Equal(new Rectangle(200, 150, 1100, 700), Ui.Run(() => form.Bounds));
                Ui.Call(form, "toolStripMenuItem5_Click_2", null, EventArgs.Empty);
                var area = Ui.Run(() => Screen.PrimaryScreen.WorkingArea);
                Assert.Equal(new[] { area.Left - 6, area.Top, area.Height + 5 }, Ui.Run(() => new[] { form.Left, form.Top, form.Height }));
                Ui.Call(form, "toolStripMenuItem8_Click", null, EventArgs.Empty);
                Assert.Equal(new Rectangle(200, 150, 1100, 700), Ui.Run(() => form.Bounds));

                Ui.Run(() => Ui.Field<ToolStripMenuItem>(form, "menuItem_resizeMenu_AlwaysOnTop").PerformClick());
                Assert.True(Ui.Run(() => form.TopMost));
                var accounts = Ui.Field<SplitContainer>(form, "split_accounts");
                Ui.Run(() => accounts.SplitterDistance = accounts.Height - 200);
                Ui.Call(form, "toolstrip_trades_FilterView_ShowPanelPairs_Click", null, EventArgs.Empty);
                Ui.Run(() => form.Close());

                var saved = Saved().HomeSettings;
                Assert.Equal(new Point(200, 150), saved.Display.XY);
                Assert.Equal(200, saved.PanelDisplay.AccountSplitterDistance);
                form = Open(keepSettings: true);
                Assert.Equal(new Rectangle(200, 150, 1100, 700), Ui.Run(() => form.Bounds));
                Assert.True(Ui.Run(() => form.TopMost));
                accounts = Ui.Field<SplitContainer>(form, "split_accounts");
                Assert.Equal(200, Ui.Run(() => accounts.Height - accounts.SplitterDistance));
                Assert.True(Ui.Run(() => Ui.Field<SplitContainer>(form, "split_pairs").Panel2Collapsed));
            }
            finally { Close(form); }
        }

        // The tray icon shows per the setting (always, or only while minimised); a double-click on the icon
        // minimises the window; Generate password copies a password; Exit closes and saves.
        [Fact]
        public void TrayIconFollowsTheSettingAndItsMenuWorks()
        {
            var form = Open();
            try
            {
                var tray = Ui.Field<NotifyIcon>(form, "tray_mainTrayIcon");
                var hideShow = Ui.Field<ToolStripMenuItem>(form, "menuItem_systemTray_HideShow");
                Assert.True(Ui.Run(() => tray.Visible)); // the default: always
                Ui.Run(() => MySettings.CurrentSettings.HomeSettings.displaySystemTray = 1);
                Ui.Call(form, "FormResize", form, EventArgs.Empty);
                Assert.False(Ui.Run(() => tray.Visible));
                // Hide/Show and the icon's double-click minimise the window (which the bare X server of the tests leaves
                // as it is: it has no window manager) and offer to show it again.
                Ui.Call(form, "tray_mainTrayIcon_MouseDoubleClick", tray, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal("Show window", Ui.Run(() => hideShow.Text));

                Ui.Run(() => Ui.Field<ToolStripMenuItem>(form, "menuItem_systemTray_passwordSuper12").PerformClick());
                string password = Ui.Run(() => Clipboard.GetText());
                Assert.Equal(12, password.Length);
                Assert.True(password.Any(char.IsUpper) && password.Any(char.IsDigit) && password.Count(c => "!@#$%^&*()-_=+[]{}<>?/".Contains(c)) >= 3);
                Assert.Equal("Copied to clipboard", Ui.Run(() => tray.Text));

                Ui.Run(() => form.Location = new Point(240, 160));
                Ui.Run(() => Ui.Field<ToolStripMenuItem>(form, "menuItem_systemTray_exit").PerformClick());
                Assert.True(Ui.Run(() => form.IsDisposed));
                Assert.Equal(new Point(240, 160), Saved().HomeSettings.Display.XY);
            }
            finally { Close(form); }
        }

        // The update feed of a channel at the stand-in (AppStrings reads PELSATEC_URL_* when used); Restore unsets it.
        static Action FeedAt(string field, string url)
        {
            string name = "PELSATEC_URL_" + field.ToUpperInvariant();
            Environment.SetEnvironmentVariable(name, url);
            return () => Environment.SetEnvironmentVariable(name, null);
        }

        // The About page's notes of an open settings dialog (null while none is open).
        static string AboutNotes() => Application.OpenForms.OfType<DialogSettings>().Select(d =>
            (Ui.Field<TableLayoutPanel>(d, "panel_aboutFXGP").GetControlFromPosition(0, 1)?.Controls[0].Text) ?? "").FirstOrDefault();

        static void CloseSettings() => Ui.Run(() => { foreach (var d in Application.OpenForms.OfType<DialogSettings>().ToList()) d.DialogResult = DialogResult.Cancel; });

        // Help > Check for updates finds a newer release on the chosen channel (the stand-in's beta, 1.1.0, is newer
        // than the program's 1.0.0.0): the toolbar shows it, and the About page opens with its release notes; the
        // toolbar label opens them again.
        [Fact]
        public void MenuUpdateCheckShowsTheNewerReleaseAndItsNotes()
        {
            var restore = FeedAt("urlUpdateBeta", fx.Server.BaseUrl + "/updates/beta");
            var form = Open();
            try
            {
                Ui.WaitFor(() => !Ui.Field<Timer>(form, "timer_updater").Enabled); // the check at start chose its feed
                Ui.Run(() => MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild = (int)saved_enumBuildReleaseType.BETA);
                string said = null;
                DarkMessageBox.AutoAnswer = text => { said = text; return DialogResult.OK; };
                Ui.Call(form, "toolstrip_OrderMain_HelpCheckUpdates_Click", null, EventArgs.Empty);
                Ui.WaitFor(() => (AboutNotes() ?? "").Contains("Trade list grouping."));
                Assert.Equal("New version available", said);
                var label = Ui.Field<ToolStripLabel>(form, "toolstrip_OrderMain_NewVersion");
                Assert.Equal("New version available: 1.1.0", Ui.Run(() => label.Text));
                CloseSettings();
                Ui.WaitFor(() => AboutNotes() == null);

                Queue(form, form, "toolstrip_OrderMain_NewVersion_Click_1");
                Ui.WaitFor(() => (AboutNotes() ?? "").Contains("Trade list grouping."));
                CloseSettings();
                Ui.WaitFor(() => AboutNotes() == null);
            }
            finally
            {
                restore();
                Close(form);
            }
        }

        // With no newer release on the feed the menu check says so and records when it checked.
        [Fact]
        public void MenuUpdateCheckWithoutANewerReleaseSaysSoAndRecordsTheCheck()
        {
            var form = Open();
            Action restore = () => { };
            try
            {
                Ui.WaitFor(() => !Ui.Field<Timer>(form, "timer_updater").Enabled); // the check at start chose its feed
                restore = FeedAt("urlUpdate", fx.Server.BaseUrl + "/updates/stable");
                string said = null;
                DarkMessageBox.AutoAnswer = text => { said = text; return DialogResult.OK; };
                Ui.Call(form, "toolstrip_OrderMain_HelpCheckUpdates_Click", null, EventArgs.Empty);
                Ui.WaitFor(() => said != null);
                Assert.Equal("No updates available", said);
                Assert.True(DateTime.Now - Saved().GeneralSettings.UpdaterSettings.CheckUpdatesLast < TimeSpan.FromMinutes(1));
                Assert.False(Ui.Run(() => Ui.Field<ToolStripLabel>(form, "toolstrip_OrderMain_NewVersion").Visible));
            }
            finally
            {
                restore();
                Close(form);
            }
        }

        // The check at start follows the schedule (here every 12 hours, the last 13 hours ago) and opens the
        // About page on the notes of a newer release (the stand-in's alpha, 1.2.0).
        [Fact]
        public void ScheduledCheckAtStartOpensTheNotesOfANewerRelease()
        {
            var restore = FeedAt("urlUpdateAlpha", fx.Server.BaseUrl + "/updates/alpha");
            var settings = new Setting();
            settings.GeneralSettings.UpdaterSettings.CheckUpdates = 1;
            settings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild = (int)saved_enumBuildReleaseType.ALPHA;
            settings.GeneralSettings.UpdaterSettings.CheckUpdatesLast = DateTime.Now.AddHours(-13);
            FormMain form = null;
            try
            {
                form = Open(settings: settings);
                Ui.WaitFor(() => (AboutNotes() ?? "").Contains("AI toolkit window."));
                CloseSettings();
                Ui.WaitFor(() => AboutNotes() == null);
            }
            finally
            {
                restore();
                if (form != null) Close(form);
            }
        }

        // Help > Documentation opens the guide's page in the documentation window and Contact support the support
        // page; Homepage asks before it opens the system browser (answered Cancel here); the About page's Terms of use
        // link shows the legal dialog on the terms shipped in Assets/Prompts.
        [Fact]
        public void HelpMenuOpensTheGuideTheContactPageAndTheLegalDialog()
        {
            var form = Open();
            try
            {
                Ui.Call(form, "toolstrip_OrderMain_HelpDocumentation_Click", null, EventArgs.Empty);
                var help = Ui.Run(() => Application.OpenForms.OfType<BriveBex.Forms.main.FormHelp>().Single());
                Assert.EndsWith(Path.Combine("Assets", "Documentation", "en", "Guide/Main/Home/index.html"), Page(help));
                Assert.Equal("PelsaTec - Documentation", Ui.Run(() => help.Text));
                Ui.Run(() => help.Close());
                Ui.Call(form, "toolstrip_OrderMain_HelpContact_Click_1", null, EventArgs.Empty);
                help = Ui.Run(() => Application.OpenForms.OfType<BriveBex.Forms.main.FormHelp>().Single());
                Assert.Equal("https://www.example.com/support?lang=en", Page(help));
                Ui.Run(() => help.Close());

                string said = null;
                DarkMessageBox.AutoAnswer = text => { said = text; return DialogResult.Cancel; };
                Ui.Call(form, "toolStripMenuItem2_Click_1", null, EventArgs.Empty);
                Assert.Equal("Click OK to open the page in your default browser.", said);

                Queue(form, form, "toolstrip_OrderMain_HelpAbout_Click");
                Ui.WaitFor(() => Application.OpenForms.OfType<DialogSettings>().Any());
                var settings = Ui.Run(() => Application.OpenForms.OfType<DialogSettings>().Single());
                Queue(settings, settings, "darkLink4_LinkClicked", null, null);
                Func<string> legal = () => Application.OpenForms.OfType<go.win.forms.DialogLegal>()
                    .Select(d => Ui.Field<Panel>(d, "main_panel_download").Controls.Cast<Control>().Select(v => v.Controls[0].Text).FirstOrDefault() ?? "").FirstOrDefault();
                Ui.WaitFor(() => (legal() ?? "").Contains("Placeholder: the terms of use are not part of this copy"));
                Ui.Call(Ui.Run(() => Application.OpenForms.OfType<go.win.forms.DialogLegal>().Single()), "header_button_exit_Click", null, EventArgs.Empty);
                Ui.WaitFor(() => legal() == null);
                CloseSettings();
                Ui.WaitFor(() => AboutNotes() == null);
            }
            finally { Close(form); }
        }
    }
}
