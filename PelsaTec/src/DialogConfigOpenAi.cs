/*
 * Dialog for the AI connection settings. The constructor fills the endpoint and provider fields
 * from the current AISettings and lays out one label and input per row. OK validates the three
 * inputs and awaits a live connectivity test with them. Only when the test passes does it write
 * them to AISettings, save, and close with DialogResult.OK; Cancel closes without touching the
 * settings.
 */
using go.ui.Controls;
using PelsaTec.Interop.Helpers;
using PelsaTec.Models;

namespace PelsaTec
{
    /// <summary>
    /// Sets up the AI endpoint: address, provider type and API key. OK tests the connection and
    /// saves AISettings.Endpoint, EndpointType and JwtToken (encrypted with the key string the
    /// readers use); the settings page reads them from there.
    /// </summary>
    public class DialogConfigOpenAi : go.ui.Forms.DarkForm
    {
        readonly DarkTextBox text_endpoint = new DarkTextBox();
        readonly DarkCombobox combo_type = new DarkCombobox();
        readonly DarkTextBox text_token = new DarkTextBox { UseSystemPasswordChar = true };
        readonly DarkButton button_ok = new DarkButton { Text = "OK" };

        public DialogConfigOpenAi()
        {
            var ai = MySettings.CurrentSettings.AISettings;
            Text = MyLanguage.CurrentLanguage.WindowAIContext.ManageAIHeader;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 140);

            // The names AppAi tells apart when it builds the request paths.
            combo_type.Items.AddRange(new object[] { "OpenAI", "Azure", "OpenWebUI", "LocalAI", "Ollama" });
            // SelectedItem matches by value. A stored type that is not in the list, or null,
            // leaves SelectedIndex at -1, so the first entry is chosen.
            combo_type.SelectedItem = ai.EndpointType;
            if (combo_type.SelectedIndex < 0)
                combo_type.SelectedIndex = 0;
            text_endpoint.Text = ai.Endpoint ?? "";

            string[] captions = { "Endpoint", "Provider type", "API key" };
            Control[] inputs = { text_endpoint, combo_type, text_token };
            // Each row sits 30 px lower than the one before: at i = 2 the label is at y 75 and the
            // input spans y 72 to 96. Inputs span x 120 to 408, leaving 12 px inside the 420 px
            // width.
            for (int i = 0; i < inputs.Length; i++)
            {
                Controls.Add(new DarkLabel { Text = captions[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                inputs[i].SetBounds(120, 12 + i * 30, 288, 24);
                Controls.Add(inputs[i]);
            }
            var button_cancel = new DarkButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            button_ok.SetBounds(236, 104, 84, 26);
            button_cancel.SetBounds(324, 104, 84, 26);
            button_ok.Click += button_ok_Click;
            Controls.AddRange(new Control[] { button_ok, button_cancel });
            AcceptButton = button_ok;
            CancelButton = button_cancel;
        }

        async void button_ok_Click(object sender, EventArgs e)
        {
            var lang = MyLanguage.CurrentLanguage.WindowAIContext;
            string caption = MyLanguage.CurrentLanguage.GeneralAppLabels.InvalidConfiguration;
            string endpoint = text_endpoint.Text.Trim(), token = text_token.Text.Trim(), type = combo_type.SelectedItem as string;
            // Needs an absolute URI with an http or https scheme. A relative path or an ftp
            // address stops here with a warning.
            if (!Uri.TryCreate(endpoint, UriKind.Absolute, out Uri uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            { go.ui.Forms.DarkMessageBox.ShowWarning(this, lang.InvalidEndpoint, caption); return; }
            if (type == null) { go.ui.Forms.DarkMessageBox.ShowWarning(this, lang.InvalidProviderType, caption); return; }
            // The key box is never filled from saved settings, so this check also fires when the
            // user edits only the endpoint.
            if (token == "") { go.ui.Forms.DarkMessageBox.ShowWarning(this, lang.InvalidAPIKey, caption); return; }

            // Disabled during the await so a second click cannot start another test. It is
            // re-enabled before the result is checked, so a failed test can be retried.
            button_ok.Enabled = false;
            bool ok = await AppAi.TestOpenAIConnectivityAsync(token, endpoint, type);
            button_ok.Enabled = true;
            if (!ok) { go.ui.Forms.DarkMessageBox.ShowWarning(this, lang.InvalidEntry, caption); return; }

            // Settings are written only after the test passes, so a failed test leaves them
            // unchanged.
            var ai = MySettings.CurrentSettings.AISettings;
            ai.Endpoint = endpoint;
            ai.EndpointType = type;
            ai.JwtToken = CryptographyHelpers.Encrypt(token, "password");
            MySettingsHelpers.Save();
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
