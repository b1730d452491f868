using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using go.ui.Controls;
using go.ui.Forms;
using Newtonsoft.Json;
using PelsaTec.Interop.Helpers;
using PelsaTec.Interop.Strings;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using Xunit;
using static PelsaTec.Oracle.Enum.OrderEnums;
using Activity = PelsaTec.Oracle.Enum.OrderActionEnums.Activity;

namespace PelsaTec.Tests
{
    // The AI toolkit against the stand-in's chat API (the AI settings page: SettingsDialogTests); the unregistered state.
    [Collection("stand-in")]
    public class AiAndRegistrationTests
    {
        const string AiKey = "ai-test-key";
        readonly StandInFixture fx;
        /// <summary>
        /// Runs for every test; the server keeps keys in a HashSet, so adding AiKey again changes
        /// nothing.
        /// </summary>
        public AiAndRegistrationTests(StandInFixture fx) { this.fx = fx; fx.Server.AddAiKey(AiKey); }

        // The AI setup dialog saves only an endpoint and key the chat service accepts (its models list answers).
        [Fact]
        public void AKeyTheChatServiceRefusesIsNotSaved()
        {
            MySettings.CurrentSettings = new PelsaTec.Settings.Setting();
            string warning = null;
            // Records the warning text and answers OK, so the message box does not block the UI
            // thread.
            DarkMessageBox.AutoAnswer = t => { warning = t; return DialogResult.OK; };
            var setup = Ui.Run(() => { var f = new DialogConfigOpenAi(); f.Show(); return f; });
            try
            {
                // "not-a-key" was never added to the server, so its models request is answered
                // with 401.
                Ui.Run(() => { Ui.Field<DarkTextBox>(setup, "text_endpoint").Text = fx.Server.BaseUrl; Ui.Field<DarkTextBox>(setup, "text_token").Text = "not-a-key"; });
                Ui.Call(setup, "button_ok_Click", null, EventArgs.Empty);
                // Waits until OK is enabled again, which the test takes as the end of the key
                // check.
                Ui.WaitFor(() => Ui.Field<DarkButton>(setup, "button_ok").Enabled);
            }
            finally
            {
                DarkMessageBox.AutoAnswer = null;
                Ui.Run(() => setup.Dispose());
            }
            Assert.Equal(PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowAIContext.InvalidEntry, warning);
            Assert.NotEqual(DialogResult.OK, setup.DialogResult);
            // A fresh Setting has an empty token and a null endpoint; both must be unchanged after
            // the refused key.
            Assert.Equal(("", null), (MySettings.CurrentSettings.AISettings.JwtToken, MySettings.CurrentSettings.AISettings.Endpoint));
        }

        [Fact]
        public void AStoredKeyThatIsNotTheEMailsKeyLeavesTheCopyUnregistered()
        {
            MySettings.CurrentSettings = new PelsaTec.Settings.Setting();
            var general = MySettings.CurrentSettings.GeneralSettings;
            general.registerEmail = CryptographyHelpers.Encrypt("buyer@example.com", "password");
            // The stored key is not the one for this e-mail, so registerCheck must return false
            // before the dialog opens.
            general.register = CryptographyHelpers.Encrypt("ABCDEFGH23456789", "password");
            Assert.False(PelsaTec.Helpers.MyAppMethods.registerCheck());
            // A static flag that opens the dialog on its About page; it is reset in finally
            // because it would carry over to later tests.
            DialogSettings.loadAbout = true;
            var settings = Ui.Run(() => { var f = new DialogSettings((FormMain)null, null); f.Show(); return f; });
            // The About page's check would hide its Activate button for a registered copy.
            try { Assert.True(Ui.Run(() => Ui.Field<Control>(settings, "navLeft_button_reg").Visible)); }
            finally
            {
                DialogSettings.loadAbout = false;
                Ui.Run(() => settings.Dispose());
            }
        }

        // The main window on one stand-in account (written to the brokers file); the log listener it adds is cleared on close.
        static void WithMainWindow(BrokerAccount a, Action<FormMain> test)
        {
            string brokers = Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename);
            Directory.CreateDirectory(AppStrings.roamingPathFXGP);
            // The anonymous object's property names are the brokers-file fields the main window
            // loads the account from.
            File.WriteAllText(brokers, JsonConvert.SerializeObject(new[]
            {
                new
                {
                    a.Id, a.Alias, BaseCurrency = "USD", Enabled = true, Favorite = true,
                    Broker = new { a.Broker.Id, a.Broker.Name, Provider = "OANDA", ProviderType = "OANDA",
                        Credentials = new { a.Broker.Credentials.AccountToken, a.Broker.Credentials.AccountId, Environment = "Paper" } }
                }
            }));
            FormMain form = Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
            try { test(form); }
            finally
            {
                Ui.Run(() => form.Dispose());
                Ui.ForgetMainWindow();
                File.Delete(brokers);
            }
        }

        [Fact]
        public async Task TheTradeListsAiButtonSendsTheSelectedTradeAndShowsTheAnswer()
        {
            var a = await fx.NewAccountAsync();
            var open = new OrderDetail
            {
                BrokerAccountId = a.Id, Instrument = MyCurrencies.CurrencyList.Single(c => c.BrokerAccount == a && c.displayName == "EUR/USD").instrument,
                OrderType = OrderType.Long, VolumeSize = 1000, OrderAction = new OrderAction { Activity = Activity.Create, OrderTypeGroup = OrderTypeGroup.MarketOrder }
            };
            // The order must give exactly one response, and its empty error code means it was
            // filled.
            Assert.Equal("", Assert.Single(await Operations.ExecuteOmniActionAsync(open)).ErrorResponseCode);

            WithMainWindow(a, form =>
            {
                var trades = Ui.Field<BetterListView>(form, "listview_trades");
                // The open trade reaches the list asynchronously, so the test waits for it before
                // selecting it.
                Ui.WaitFor(() => trades.Items.Count > 0);
                Ui.Run(() =>
                {
                    var ai = MySettings.CurrentSettings.AISettings;
                    (ai.Endpoint, ai.EndpointType, ai.JwtToken) = (fx.Server.BaseUrl, "OpenAI", CryptographyHelpers.Encrypt(AiKey, "password"));
                    (ai.DefaultModel.Id, ai.DefaultModel.Name) = ("standin-model", "Stand-in model");
                    trades.Items[0].Selected = true;
                });
                Assert.True(Ui.Run(() => Ui.Field<ToolStripButton>(form, "toolstrip_trades_aiSummary").Enabled));
                Ui.Call(form, "toolstrip_trades_aiSummary_Click", null, EventArgs.Empty);
                var window = Ui.Run(() => Application.OpenForms.OfType<FormAi>().Single());
                try
                {
                    Assert.Equal("EUR/USD", Assert.Single(Ui.Field<System.Collections.ObjectModel.ObservableCollection<OrderDetail>>(window, "orders")).Instrument.displayName);
                    Ui.Call(window, "ButtonSend_Click", null, EventArgs.Empty);
                    var send = Ui.Field<DarkButton>(window, "buttonSend");
                    Ui.WaitFor(() => send.Enabled);
                    string answer = Ui.Run(() => Ui.Field<DarkTextBox>(window, "textAnswer").Text);
                    Assert.StartsWith("Summary: 2 message(s)", answer);
                    Assert.Contains("EUR/USD x", answer);
                    Assert.EndsWith("1 buy/long, 0 sell/short.", answer); // the trade's side goes out by name
                }
                finally { Ui.Run(() => window.Dispose()); }

                // The trade list's context menu opens the same window on the selection.
                Ui.Call(form, "contextmenu_MainTrade_Opening", null, new System.ComponentModel.CancelEventArgs());
                // The Opening handler must enable the AI item because a trade is still selected.
                Assert.True(Ui.Run(() => Ui.Field<ToolStripMenuItem>(form, "menu_mainTrade_aiSummary").Enabled));
                Ui.Call(form, "menu_mainTrade_aiSummary_Click", null, EventArgs.Empty);
                window = Ui.Run(() => Application.OpenForms.OfType<FormAi>().Single());
                Assert.Single(Ui.Field<System.Collections.ObjectModel.ObservableCollection<OrderDetail>>(window, "orders"));
                Ui.Run(() => window.Dispose());
            });
        }

        // Opens a window's handler that shows a modal dialog, without waiting for the dialog to close.
        static void Post(Form form, string handler) => Ui.Run(() => form.BeginInvoke((Action)(() =>
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }))));

        [Fact]
        public async Task UnregisteredCopyShowsTheDailyDealAndAWrongKeyLeavesItUnregistered()
        {
            // Overrides the computed deal, so the window title shows this short description.
            fx.Server.SetDailyDeal("T21", 25m, "Deal of the test: 25% off", DateTime.UtcNow.AddDays(1));
            var a = await fx.NewAccountAsync();
            WithMainWindow(a, form =>
            {
                // The unregistered title is the product name, "Unregistered", and the deal's short
                // description.
                const string title = "PelsaTec - Unregistered - Deal of the test: 25% off";
                Ui.WaitFor(() => form.Text == title);
                var item = Ui.Field<ToolStripMenuItem>(form, "toolstrip_OrderMain_registerCopy");
                Assert.Equal(("Register your copy", true), Ui.Run(() => (item.Text, item.Enabled)));

                // Posted, because this handler shows DialogActivate modally and Ui.Run would
                // otherwise not return until the dialog closed.
                Post(form, "toolStripMenuItem3_Click_2");
                Ui.WaitFor(() => Application.OpenForms.OfType<DialogActivate>().Any());
                var dialog = Ui.Run(() => Application.OpenForms.OfType<DialogActivate>().Single());
                string error = null;
                DarkMessageBox.AutoAnswer = t => { error = t; return DialogResult.OK; };
                try
                {
                    Ui.Run(() => { Ui.Field<DarkTextBox>(dialog, "textEmail").Text = "buyer@example.com"; Ui.Field<DarkTextBox>(dialog, "textKey").Text = "not-the-key"; });
                    Ui.Call(dialog, "ButtonActivate_Click", null, EventArgs.Empty);
                }
                finally { DarkMessageBox.AutoAnswer = null; }
                // The wrong key is refused with this text, and the dialog stays open.
                Assert.Equal("Invalid Key", error);
                Ui.Run(() => dialog.DialogResult = DialogResult.Cancel);
                // Setting DialogResult closes the modal dialog; the test waits until it is
                // disposed before going on.
                Ui.WaitFor(() => dialog.IsDisposed);

                // A refused key leaves the stored registration null, and the title and menu item
                // stay as they were.
                Assert.Null(MySettings.CurrentSettings.GeneralSettings.register);
                Assert.Equal((title, "Register your copy", true), Ui.Run(() => (form.Text, item.Text, item.Enabled)));

                // The Settings dialog's About page says so and its Activate button opens the same dialog.
                DialogSettings.loadAbout = true;
                var settings = Ui.Run(() => { var f = new DialogSettings(form, null); f.Show(); return f; });
                try
                {
                    Assert.Equal("Unregistered", Ui.Run(() => Ui.Field<ToolStripStatusLabel>(settings, "label_registeredTo").Text));
                    // The About page's Activate button must open the same activation dialog, which
                    // the test then cancels.
                    Post(settings, "darkButton1_Click_2");
                    Ui.WaitFor(() => Application.OpenForms.OfType<DialogActivate>().Any());
                    Ui.Run(() => Application.OpenForms.OfType<DialogActivate>().Single().DialogResult = DialogResult.Cancel);
                    Ui.WaitFor(() => !Application.OpenForms.OfType<DialogActivate>().Any());
                }
                finally
                {
                    DialogSettings.loadAbout = false;
                    Ui.Run(() => settings.Dispose());
                }
            });
        }
    }
}
