using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;

using PelsaTec.Interop.Helpers;
using PelsaTec.Languages;
using PelsaTec.Models;
using PelsaTec.Oracle.Helpers;
using PelsaTec.Oracle.TradeLibrary.Order;

using go.ui.Controls;
using go.ui.Forms;

namespace PelsaTec
{
    /// <summary>
    /// AI toolkit: sends the selected trades (and their accounts and currency pairs, as the
    /// Include options say) as Json with the configured system and user messages to the configured
    /// endpoint, and shows the answer.
    /// </summary>
    public class FormAi : DarkForm
    {
        readonly ObservableCollection<OrderDetail> orders;
        readonly DarkCheckBox checkAccount = new DarkCheckBox();
        readonly DarkCheckBox checkOrders = new DarkCheckBox();
        readonly DarkCheckBox checkCurrency = new DarkCheckBox();
        readonly DarkTextBox textUser = new DarkTextBox();
        readonly DarkTextBox textAnswer = new DarkTextBox();
        readonly DarkButton buttonSend = new DarkButton();

        public FormAi(ObservableCollection<OrderDetail> list)
        {
            orders = list;
            var lang = MyLanguage.CurrentLanguage.WindowAIContext;
            var ai = MySettings.CurrentSettings.AISettings;
            Text = lang.ManageAIHeader;
            ClientSize = new Size(640, 520);
            MinimumSize = new Size(480, 400);

            Controls.Add(new DarkLabel { Text = lang.ManageAISubHeader, Location = new Point(12, 10), AutoSize = true });
            AddCheck(checkAccount, lang.IncludeAccountData, ai.IncludeAccountData, 12);
            AddCheck(checkOrders, lang.IncludeOrderData, ai.IncludeOrderData, 220);
            AddCheck(checkCurrency, lang.IncludeCurrencyData, ai.IncludeCurrencyData, 420);

            textUser.Multiline = true;
            textUser.ScrollBars = ScrollBars.Vertical;
            textUser.Text = ai.PromptUserMessage;
            textUser.SetBounds(12, 64, 520, 70);
            textUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            buttonSend.Text = lang.Send;
            buttonSend.SetBounds(543, 64, 85, 30);
            buttonSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonSend.Click += ButtonSend_Click;

            textAnswer.Multiline = true;
            textAnswer.ReadOnly = true;
            textAnswer.ScrollBars = ScrollBars.Vertical;
            textAnswer.SetBounds(12, 144, 616, 340);
            textAnswer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            var warning = new DarkLabel { Text = lang.AIWarning, Location = new Point(12, 494), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Controls.AddRange(new Control[] { textUser, buttonSend, textAnswer, warning });
        }

        void AddCheck(DarkCheckBox check, string text, bool? value, int x)
        {
            check.Text = text;
            check.Checked = value.GetValueOrDefault();
            check.Location = new Point(x, 36);
            check.AutoSize = true;
            Controls.Add(check);
        }

        /// <summary>The data to send, or null when nothing is selected or included.</summary>
        string BuildSelectedData()
        {
            var selected = orders.ToList();
            var data = new Dictionary<string, object>();
            if (checkAccount.Checked)
            {
                // Only the account figures: the broker (with its credentials) is left out.
                var accounts = selected.Select(o => PelsaTec.Oracle.Interop.Helpers.OperationHelpers.BrokerAccountFromID(o.BrokerAccountId)).Where(a => a != null).Distinct()
                    .Select(a => new { a.Id, a.Alias, a.BaseCurrency, a.Leverage, a.Summary }).ToList();
                if (accounts.Count > 0) data["Accounts"] = accounts;
            }
            if (checkOrders.Checked && selected.Count > 0)
                data["Orders"] = selected;
            if (checkCurrency.Checked)
            {
                var pairs = MyCurrencies.CurrencyList.Where(c => c.BrokerAccount != null && selected.Any(o => o.BrokerAccountId == c.BrokerAccount.Id && o.Instrument.displayName == c.displayName))
                    .Select(c => new { c.displayName, c.precision, c.price, c.LastPriceRefresh }).ToList();
                if (pairs.Count > 0) data["CurrencyPairs"] = pairs;
            }
            return data.Count == 0 ? null : JsonConvert.SerializeObject(data, Formatting.Indented, new EnumNames());
        }

        /// <summary>Enums go out by name; an order type by its label (Buy, Sell Limit...), as its names of one value are aliases.</summary>
        class EnumNames : Newtonsoft.Json.Converters.StringEnumConverter
        {
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                string label = value is Oracle.Enum.OrderEnums.OrderType type ? OrderHelper.OrderTypeToString(type) : "";
                if (label != "") writer.WriteValue(label); else base.WriteJson(writer, value, serializer);
            }
        }

        async void ButtonSend_Click(object sender, EventArgs e)
        {
            var lang = MyLanguage.CurrentLanguage.WindowAIContext;
            var ai = MySettings.CurrentSettings.AISettings;
            string caption = MyLanguage.CurrentLanguage.GeneralAppLabels.InvalidConfiguration;
            string model = string.IsNullOrEmpty(ai.DefaultModel?.Id) ? ai.DefaultModel?.Name : ai.DefaultModel.Id;
            if (string.IsNullOrEmpty(ai.Endpoint)) { DarkMessageBox.ShowWarning(this, lang.InvalidEndpoint, caption); return; }
            if (string.IsNullOrEmpty(ai.JwtToken)) { DarkMessageBox.ShowWarning(this, lang.InvalidAPIKey, caption); return; }
            if (string.IsNullOrEmpty(model)) { DarkMessageBox.ShowWarning(this, lang.SelectAModelList, lang.SelectAModel); return; }
            string selectedData = BuildSelectedData();
            if (selectedData == null) { DarkMessageBox.ShowWarning(this, lang.NoDataSelected, caption); return; }

            string user = textUser.Text + "\n\n" + LanguageManager.ReplaceTokens(lang.UserMessagePrefix, new Dictionary<string, string> { { "selectedData", selectedData } });
            var request = new AppAi.ChatCompletionRequest
            {
                model = model,
                temperature = (double)ai.Temperature,
                messages = new object[]
                {
                    new AppAi.Message { role = "system", content = ai.PromptSystemMessage },
                    new AppAi.Message { role = "user", content = user }
                }
            };

            buttonSend.Enabled = false;
            UseWaitCursor = true;
            textAnswer.Text = LanguageManager.ReplaceTokens(lang.SendingToModel, new Dictionary<string, string> { { "modelName", model } });
            try
            {
                // Decrypted with the key string DialogSettings.Links tests the connection with.
                string apiKey = CryptographyHelpers.Decrypt(ai.JwtToken, "password");
                string answer = await AppAi.SendPromptToOpenAIAsync(apiKey, ai.Endpoint, ai.EndpointType, request);
                textAnswer.Text = (answer ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
            catch (Exception ex)
            {
                textAnswer.Text = lang.UnableToConnect + Environment.NewLine + ex.Message;
            }
            finally
            {
                buttonSend.Enabled = true;
                UseWaitCursor = false;
            }
        }
    }
}
