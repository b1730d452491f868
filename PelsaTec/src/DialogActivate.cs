using System;
using System.Drawing;
using System.Windows.Forms;

using PelsaTec.Helpers;
using PelsaTec.Interop.Helpers;
using PelsaTec.Languages;

using go.ui.Controls;
using go.ui.Forms;

namespace PelsaTec
{
    /// <summary>
    /// Registration: takes the order e-mail and the licence key, and stores both encrypted with the
    /// same key string the registration checks decrypt them with, then saves the settings. A key
    /// that does not match the e-mail is refused and nothing is stored.
    /// </summary>
    public class DialogActivate : DarkForm
    {
        readonly DarkTextBox textEmail = new DarkTextBox();
        readonly DarkTextBox textKey = new DarkTextBox();

        public DialogActivate()
        {
            var lang = MyLanguage.CurrentLanguage.WindowRegistration;
            Text = MyLanguage.CurrentLanguage.WindowHome.Registration;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 190);

            Controls.Add(new DarkLabel { Text = lang.EnterRegistrationEmail, Location = new Point(12, 12), AutoSize = true });
            textEmail.SetBounds(12, 34, 356, 23);
            Controls.Add(new DarkLabel { Text = lang.EnterRegistrationDetails, Location = new Point(12, 70), AutoSize = true });
            textKey.SetBounds(12, 92, 356, 23);
            Controls.Add(textEmail);
            Controls.Add(textKey);

            var buttonCancel = new DarkButton { Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Cancel, DialogResult = DialogResult.Cancel, Location = new Point(188, 142), Size = new Size(85, 30) };
            var buttonActivate = new DarkButton { Text = lang.Activate, Location = new Point(283, 142), Size = new Size(85, 30) };
            buttonActivate.Click += ButtonActivate_Click;
            Controls.Add(buttonCancel);
            Controls.Add(buttonActivate);
            AcceptButton = buttonActivate;
            CancelButton = buttonCancel;
        }

        void ButtonActivate_Click(object sender, EventArgs e)
        {
            string email = textEmail.Text.Trim();
            string key = textKey.Text.Trim();
            // Same rule as the checks: the key is generated from the lower-cased e-mail.
            if (email.Length == 0 || key != MyAppMethods.KeyGenerator.GenerateKey(email.ToLower()))
            {
                DarkMessageBox.ShowError(this, MyLanguage.CurrentLanguage.WindowHome.InvalidKey, MyLanguage.CurrentLanguage.WindowHome.Registration);
                return;
            }

            // "password" is the key string of most checks (DialogSettings.Brokers, FormMain.BrokerLoading,
            // timer_updater_Tick); FormMain.WindowsAndTray CreateLogNotify decrypts with another one.
            MySettings.CurrentSettings.GeneralSettings.registerEmail = CryptographyHelpers.Encrypt(email, "password");
            MySettings.CurrentSettings.GeneralSettings.register = CryptographyHelpers.Encrypt(key, "password");
            MySettingsHelpers.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
