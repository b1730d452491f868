/*
 * Dialog that creates or edits a provider entry and refreshes its accounts. The constructor
 * chooses add or edit from action, prefills the fields from the edited broker and lays out the
 * rows. OK builds a fresh Broker from the inputs and asks Operations.GetAccounts for the accounts
 * its token lists. It then carries over choices from accounts already in MyBrokers.TempBrokers,
 * swaps in that provider's accounts and closes. Failures and empty results keep the dialog open,
 * with a message in label_status.
 */
using go.ui.Controls;
using PelsaTec.Oracle.Interop;
using PelsaTec.Oracle.TradeLibrary.REST.Rest20Credentials;
using System.Drawing.Imaging;

namespace PelsaTec
{
    /// <summary>
    /// Adds or edits a provider (a broker or a signal provider) with its token. On OK the
    /// accounts the token lists replace that provider's accounts in MyBrokers.TempBrokers.
    /// Action "Broker" or "Signal Provider" adds a new provider of that type; "" edits the
    /// broker passed in (a new one when it is null).
    /// </summary>
    public class DialogProvider : go.ui.Forms.DarkForm
    {
        readonly Broker _broker;
        readonly DarkCombobox combo_type = new DarkCombobox();
        readonly DarkCombobox combo_environment = new DarkCombobox();
        readonly DarkTextBox text_name = new DarkTextBox();
        readonly DarkTextBox text_token = new DarkTextBox { UseSystemPasswordChar = true };
        readonly DarkLabel label_status = new DarkLabel { AutoSize = false };
        readonly DarkButton button_ok = new DarkButton { Text = "OK" };

        public DialogProvider(Broker broker, string action = "")
        {
            // Any non-empty action ignores the broker passed in, so the dialog always adds. For
            // example, action "Signal Provider" gives the title "Add Signal Provider" and type
            // index 1.
            _broker = action == "" ? broker : null;
            Text = _broker == null ? "Add " + (action == "" ? "Broker" : action) : "Edit " + _broker.Name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 200);

            combo_type.Items.AddRange(new object[] { "Broker", "Signal Provider" });
            combo_type.SelectedIndex = action == "Signal Provider" || _broker?.ProviderType == ProviderType.Signal ? 1 : 0;
            // The type is fixed when editing, so an existing provider cannot switch between broker
            // and signal.
            combo_type.Enabled = _broker == null;
            combo_environment.Items.AddRange(new object[] { EEnvironment.Paper, EEnvironment.Live, EEnvironment.Metatrader4 });
            // A broker without credentials defaults to Paper.
            combo_environment.SelectedItem = _broker?.Credentials?.Environment ?? EEnvironment.Paper;
            text_name.Text = _broker?.Name ?? "";
            text_token.Text = _broker?.Credentials?.AccountToken ?? "";

            string[] captions = { "Provider type", "Name", "Token", "Environment" };
            Control[] inputs = { combo_type, text_name, text_token, combo_environment };
            for (int i = 0; i < inputs.Length; i++)
            {
                Controls.Add(new DarkLabel { Text = captions[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                inputs[i].SetBounds(120, 12 + i * 30, 288, 24);
                Controls.Add(inputs[i]);
            }
            // The status row sits between the last input, which ends at y 126, and the buttons at
            // y 162 to 188.
            label_status.SetBounds(12, 134, 396, 20);
            var button_cancel = new DarkButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            button_ok.SetBounds(236, 162, 84, 26);
            button_cancel.SetBounds(324, 162, 84, 26);
            button_ok.Click += button_ok_Click;
            Controls.AddRange(new Control[] { label_status, button_ok, button_cancel });
            AcceptButton = button_ok;
            CancelButton = button_cancel;
        }

        async void button_ok_Click(object sender, EventArgs e)
        {
            // Whitespace-only entries count as empty, and this check leaves the dialog open.
            if (text_name.Text.Trim() == "" || text_token.Text.Trim() == "")
            {
                label_status.Text = "Name and token are required.";
                return;
            }
            // Keeping the edited broker's Id is what lets RemoveAll below replace its accounts. A
            // new provider gets a fresh GUID, its Provider falls back to the typed name and it
            // gets a stock icon.
            var broker = new Broker
            {
                Id = _broker?.Id ?? Guid.NewGuid().ToString(),
                Name = text_name.Text.Trim(),
                Provider = _broker?.Provider ?? text_name.Text.Trim(),
                ProviderType = combo_type.SelectedIndex == 1 ? ProviderType.Signal : ProviderType.Broker,
                Image = _broker?.Image ?? ImageHelper.ImageToByteArray(renlavik.Icons.Toolbar.Toolbar16.fxgp_res_broker_16, ImageFormat.Png),
                Lander = _broker?.Lander,
                Site = _broker?.Site,
                Source = _broker?.Source,
                Credentials = new Credentials { AccountToken = text_token.Text.Trim(), Environment = (EEnvironment)combo_environment.SelectedItem }
            };
            button_ok.Enabled = false;
            label_status.Text = "Connecting...";
            List<BrokerAccount> accounts;
            try
            {
                // Any exception becomes an empty list with its message shown, so the code below
                // treats it like a token that lists no accounts.
                accounts = await Operations.GetAccounts(new BrokerAccount { Broker = broker, Image = broker.Image });
            }
            catch (Exception ex)
            {
                accounts = new List<BrokerAccount>();
                label_status.Text = ex.Message;
            }
            // Re-enabled before the count check so the user can correct the token and try again.
            button_ok.Enabled = true;
            if (accounts.Count == 0)
            {
                // The status still reads "Connecting..." only when no exception replaced it, so an
                // error message is not overwritten.
                if (label_status.Text == "Connecting...")
                    label_status.Text = "The token lists no accounts.";
                return;
            }

            // Accounts already held keep the user's choices (alias, icon, enabled, sync, instruments).
            foreach (var account in accounts)
            {
                // Looked up by account id across every provider's accounts, not only this
                // provider's.
                var old = MyBrokers.TempBrokers.FirstOrDefault(x => x.Id == account.Id);
                if (old == null)
                    continue;
                // If the old alias is null, the alias that came from the fetch is kept.
                account.Alias = old.Alias ?? account.Alias;
                account.Image = old.Image;
                account.Enabled = old.Enabled;
                account.Favorite = old.Favorite;
                account.GameplanInstruments = old.GameplanInstruments;
            }
            // Drops every account of this provider, including ones the token no longer lists,
            // before adding the fresh set. For a new provider nothing matches, because the Id is
            // new.
            MyBrokers.TempBrokers.RemoveAll(x => x.Broker.Id == broker.Id);
            MyBrokers.TempBrokers.AddRange(accounts);
            // accounts is non-empty here, so accounts[0] exists; an existing selection is kept
            // when editing.
            if (_broker == null || MyBrokers.SelectedTempAccount == null)
                MyBrokers.SelectedTempAccountId = accounts[0].Id;
            DialogResult = DialogResult.OK;
        }
    }
}
