/*
 * Starts FormMain on a single account that Start writes to the brokers file, then waits for the
 * window's lists to fill from the fixture's server. With a known token, the account row shows the
 * balance and EUR/USD gets a price above 1. With a token the server doesn't know, the row stays
 * with empty money cells and the window stays open. Start writes the file before FormMain is
 * built, because the window reads it as it starts. Each test disposes its window in finally so the
 * next one can create a fresh one.
 */
using System.IO;
using System.Linq;
using ComponentOwl.BetterListView;
using Newtonsoft.Json;
using PelsaTec.Interop.Strings;
using Xunit;

namespace PelsaTec.Tests
{
    // The program's main window starts against the stand-in broker, filled from the brokers file.
    [Collection("stand-in")]
    public class MainWindowTests
    {
        readonly StandInFixture fx;
        public MainWindowTests(StandInFixture fx) { this.fx = fx; }

        // The brokers file holds one account of the stand-in broker, and the main window starts on it.
        static FormMain Start(string id, string alias, string token)
        {
            // The folder may be missing on a clean run, and WriteAllText needs it.
            Directory.CreateDirectory(AppStrings.roamingPathFXGP);
            File.WriteAllText(Path.Combine(AppStrings.roamingPathFXGP, AppStrings.brokerFilename), JsonConvert.SerializeObject(new[]
            {
                new
                {
                    // The token and account id here must match what the server registered, or its
                    // calls are refused.
                    Id = "standin_" + id, Alias = alias, BaseCurrency = "USD", Enabled = true, Favorite = true,
                    Broker = new { Id = "standin", Name = "Stand-in", Provider = "OANDA", ProviderType = "OANDA",
                        Credentials = new { AccountToken = token, AccountId = id, Environment = "Paper" } }
                }
            }));
            return Ui.Run(() => { var f = new FormMain(); f.Show(); return f; });
        }

        [Fact]
        public void StartsWithTheAccountsBalanceAndItsPairsPrices()
        {
            const string id = "101-001-0000099-001";
            fx.Server.AddAccount("main-token", id, 25000m, "Main");
            FormMain form = Start(id, "Main", "main-token");
            try
            {
                var accounts = Ui.Field<BetterListView>(form, "listview_accounts");
                var pairs = Ui.Field<BetterListView>(form, "listview_pairs");
                // Matches the 25000 balance as shown, with a thousands separator and two decimals,
                // in any cell of any row.
                Ui.WaitFor(() => accounts.Items.Cast<BetterListViewItem>().Any(i => Ui.Texts(i).Any(t => t.Contains("25,000.00"))));
                // EUR/USD counts as priced once any later cell parses as a number above 1.
                Ui.WaitFor(() => pairs.Items.Cast<BetterListViewItem>().Any(i => Ui.Texts(i)[0].Contains("EUR/USD") && Ui.Texts(i).Skip(1).Any(t => decimal.TryParse(t, out var p) && p > 1)));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
                Ui.ForgetMainWindow();
            }
        }

        [Fact]
        public void ARefusedTokenLeavesTheAccountListedWithEmptyMoneyCells()
        {
            // No account was registered on the server for this id or token.
            FormMain form = Start("101-001-0000098-001", "Refused", "wrong-token");
            try
            {
                // The background refresh runs on its timers while the summary never arrives.
                var accounts = Ui.Field<BetterListView>(form, "listview_accounts");
                Ui.WaitFor(() => !FormMain.isLoading);
                // Gives the timed refresh a few seconds after loading ends, so a late fill would
                // show up before the row is read.
                System.Threading.Thread.Sleep(3000);
                var row = Ui.Run(() => accounts.Items.Cast<BetterListViewItem>().Select(Ui.Texts).Single(t => t[0] == "Refused"));
                // Only the alias and broker name are filled; the five money cells stay empty.
                Assert.Equal(new[] { "Refused", "Stand-in", "", "", "", "", "" }, row);
                Assert.True(Ui.Run(() => form.Visible));
            }
            finally
            {
                Ui.Run(() => form.Dispose());
                Ui.ForgetMainWindow();
            }
        }
    }
}
