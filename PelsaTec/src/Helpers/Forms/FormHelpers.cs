/*
 * Static WinForms helpers that keep a form on top, center a form on the primary screen's working
 * area, and open a URL in the default browser after an optional confirmation. Both URL overloads
 * share the same gate. When the saved ShowWebBrowsePrompt setting is unset or true, a warning
 * dialog with a "don't ask again" checkbox appears. Cancelling stops the launch. Ticking the box
 * stores false and saves the settings, so later calls go straight to the browser. Intent is shared
 * static state that any caller may set and read.
 */
using BriveBex.Forms.main;
using PelsaTec.Helpers;
using PelsaTec.Oracle.Models;
using PelsaTec.Oracle.TradeLibrary.Order;
using PelsaTec.Settings;
using Markdig;
using System;
using System.Windows.Forms;
using PelsaTec.Extensions;
using Dark.Net;
using System.Drawing;
using PelsaTec.Languages;
using PelsaTec.Oracle;
using go.ui.Forms;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

namespace PelsaTec.Helpers.Forms
{
    public static class FormHelpers
    {
        /// <summary>
        /// Process-wide value that no method here resets, so it stays set until a caller changes
        /// it.
        /// </summary>
        public static DialogResultIntent Intent { get; set; } = DialogResultIntent.None;

        public static void SetFormOnTop(Form form, bool keepOnTop)
        {
            if (form == null)
            {
                throw new ArgumentNullException(nameof(form));
            }

            form.TopMost = keepOnTop;
        }

        public static void CenterFormOnDesktop(Form form)
        {
            Screen screen = Screen.PrimaryScreen;
            Rectangle workingArea = screen.WorkingArea;
            // Example: a working area 1920 wide at Left 0 and a form 800 wide give (1920 - 800) /
            // 2 + 0 = 560. A form wider than the area gets an X left of the area's edge.
            int newX = (workingArea.Width - form.Width) / 2 + workingArea.Left;
            int newY = (workingArea.Height - form.Height) / 2 + workingArea.Top;
            form.Location = new System.Drawing.Point(newX, newY);
        }

        public static void LaunchUrlWithPrompt(IWin32Window owner, string url, string passParams = "")
        {
            if (MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt ?? true)
            {
                var result = DarkMessageBox.ShowDialogQuestion(owner,
                    MyLanguage.CurrentLanguage.WindowHome.LaunchDefaultBrowserWarning,
                    MyLanguage.CurrentLanguage.WindowHome.Confirm,
                    DarkMessageBoxIcon.Warning, DarkDialogButton.OkCancel, out CheckState checkState,
                    MyLanguage.CurrentLanguage.WindowHome.DontAskAgain);
                // Anything but OK, including closing the dialog, abandons the launch, and the
                // checkbox state is then not saved.
                if (result != DialogResult.OK)
                    return;

                if (checkState == CheckState.Checked)
                {
                    MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt = false;
                    MySettingsHelpers.Save();
                }
            }

            // The two strings are joined as they are, so passParams must carry its own leading
            // separator.
            MyMethods.LaunchWebpage(url + passParams);
        }

        public static void LaunchUrlWithPrompt(IWin32Window owner, string landingPage, string appLocation, string passParams = "")
        {
            if (MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt ?? true)
            {
                var result = DarkMessageBox.ShowDialogQuestion(owner,
                    MyLanguage.CurrentLanguage.WindowHome.LaunchDefaultBrowserWarning,
                    MyLanguage.CurrentLanguage.WindowHome.Confirm,
                    DarkMessageBoxIcon.Warning, DarkDialogButton.OkCancel, out CheckState checkState,
                    MyLanguage.CurrentLanguage.WindowHome.DontAskAgain);
                if (result != DialogResult.OK)
                    return;

                if (checkState == CheckState.Checked)
                {
                    MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt = false;
                    MySettingsHelpers.Save();
                }
            }

            // This overload builds the address through CreateURLTracker from landingPage and
            // passParams, with the Register context and "en" fixed.
            MyMethods.LaunchWebpage(MarkdownHelper.CreateURLTracker(landingPage, AppLocationContext.Register, "en", passParams));
        }
    }
}
