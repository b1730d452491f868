using BriveBex.Forms.main;
using PelsaTec.Extensions;
using PelsaTec.Languages;
using go.ui.Forms;
using Dark.Net;
using System;
using System.Drawing;
using System.Windows.Forms;
using PelsaTec.Oracle.Helpers;

namespace PelsaTec
{
    public static class FormHelpers
    {
        public enum DialogResultIntent
        {
            None,
            Ok,
            Cancel,
            SwitchToTPSL,
            SwitchToReduce
        }

        /// <summary>
        /// Shared by every dialog in the process; it holds whatever the last writer set until
        /// something overwrites it.
        /// </summary>
        static DialogResultIntent intent;
        /// <summary>
        /// Holds the Dialog Result state information given a user's answer (buttons)
        /// </summary>
        public static DialogResultIntent Intent { get { return intent;  } set { intent = value;  } }

        /// <summary>
        /// Sets the Keep Form On Top
        /// </summary>
        /// <param name="form">Main form</param>
        /// <param name="keepOnTop">Keep form on top or not.</param>
        public static void SetFormOnTop(Form form, bool keepOnTop)
        {
            // Checked explicitly so a null form fails with the parameter name instead of a null
            // reference on TopMost.
            if (form == null) { throw new ArgumentNullException(nameof(form)); }
            form.TopMost = keepOnTop;
        }

        /// <summary>
        /// Launches URL asking in dialog before showing page in Default Browser.
        /// </summary>
        public static void LaunchURLQuestioned(IWin32Window owner, string url, string passParams = "")
        {

            //Ask before launching a web page in the user's default browser, if that option is enabled.
            if (MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt.GetValueOrDefault())
            {
                // Only an OK result goes on to open the page; any other answer returns before the
                // browser is started.
                if (DarkMessageBox.ShowDialogQuestion(owner, MyLanguage.CurrentLanguage.WindowHome.LaunchDefaultBrowserWarning, MyLanguage.CurrentLanguage.WindowHome.Confirm, DarkMessageBoxIcon.Warning, buttons: DarkDialogButton.YesNo, out CheckState check, MyLanguage.CurrentLanguage.WindowHome.DontAskAgain) == DialogResult.OK)
                {
                    // The "don't ask again" box only takes effect when the user confirms, and it
                    // is saved right away so the choice outlasts a restart.
                    if (check == CheckState.Checked)
                    {
                        MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt = false;
                        MySettingsHelpers.Save();
                    }
                }
                else
                {
                    return;
                }
            }
            //Launch link in default browser.
            MyMethods.LaunchWebpage(url + passParams);

        }

        /// <summary>
        /// Same prompt as the overload above, but the address is built from the landing page and
        /// passParams; appLocation is not used when building it.
        /// </summary>
        public static void LaunchURLQuestioned(IWin32Window owner, string landingPage, string appLocation, string passParams = "")
        {

            //Ask before launching a web page in the user's default browser, if that option is enabled.
            if (MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt.GetValueOrDefault())
            {
                if (DarkMessageBox.ShowDialogQuestion(owner, MyLanguage.CurrentLanguage.WindowHome.LaunchDefaultBrowserWarning, MyLanguage.CurrentLanguage.WindowHome.Confirm, DarkMessageBoxIcon.Warning, buttons: DarkDialogButton.YesNo, out CheckState check, MyLanguage.CurrentLanguage.WindowHome.DontAskAgain) == DialogResult.OK)
                {
                    if (check == CheckState.Checked)
                    {
                        MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt = false;
                        MySettingsHelpers.Save();
                    }
                }
                else
                {
                    return;
                }
            }

            //Launch link in default browser.
            MyMethods.LaunchWebpage(MarkdownHelper.CreateURLTracker(landingPage, AppLocationContext.Register, "en", passParams));

        }

        /// <summary>
        /// Center on Desktop, using current monitoring Work Area width and height.
        /// </summary>
        /// <param name="form"></param>
        public static void CenterFormOnDesktop(Form form)
        {
            // Get the primary screen's working area (excluding taskbar)
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;

            // Calculate the X and Y coordinates to center the window
            int x = (workingArea.Width - form.Width) / 2 + workingArea.Left;
            // Centred on the primary screen's working area, not on the screen the form is on. A
            // form larger than the area gets a position left of or above the area's edge.
            int y = (workingArea.Height - form.Height) / 2 + workingArea.Top;

            // Set the window's position
            form.Location = new Point(x, y);
        }

        /// <summary>
        /// Launches the recent form which holds recent news and updates, medium articles, anything that happens that the client app wants to show.
        /// </summary>
        public static void LaunchRecentFormWindow()
        {
            // The dark theme is applied before Show so the window does not appear in the default
            // theme first.
            var darkNet = DarkNet.Instance;
            var form = new FormActivity();
            darkNet.SetWindowThemeForms(form, Theme.Dark);
            form.Show();
        }

    }
}
