/*
 * Shows a borderless dialog that renders caller-supplied markdown as HTML in a WebView2 control.
 * Callers set the public text fields and consentMode before showing the dialog, because Load reads
 * them once. In consent mode the agree button (DialogResult OK) stays disabled until the checkbox
 * is ticked; otherwise only that button is shown and it is enabled at once. Link clicks inside the
 * page are cancelled and handed to the system's default handler. The header can drag the window,
 * and it offers save and copy of the converted HTML.
 */
using Dark.Net;
using BriveBex.Forms.Main;
using BriveBex.Properties;
using go.ui.Controls;
using PelsaTec.Interop.Strings;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using PelsaTec;
using go.ui.Forms;
using PelsaTec.Interop;
using PelsaTec.Helpers;
using PelsaTec.Languages;
using PelsaTec.Models;
using Color = System.Drawing.Color;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using PelsaTec.Settings;
using static PelsaTec.Interop.Helpers.CryptographyHelpers;
using static go.Helpers;
using Markdig.Extensions.TaskLists;
using PelsaTec.Themes;

// Supports raw `string` markdown input.
// Markdown is parsed and rendered in an embedded WebView2 control.

namespace go.win.forms
{
    public partial class DialogLegal : DarkForm
    {
        /// <summary>
        /// Used with ReleaseCapture in move_window to start a native window drag.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int LPAR);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Here an empty string means the current language's default text. The checks compare
        /// against string.Empty, so null is not treated as empty and is assigned to the control
        /// unchanged.
        /// </summary>
        public string LoadedMarkdown = string.Empty;
        public string LoadedMarkdownHeader = string.Empty;
        public string AgreeText = string.Empty;
        public string DisgreeText = string.Empty;
        public string CheckboxStatement = string.Empty;
        public bool consentMode = true;
        public static PelsaTec.Languages.Language AppLanguage = new PelsaTec.Languages.Language();
        /// <summary>
        /// Win32 non-client left-button-down on the caption area, which makes Windows move the
        /// window as if its title bar were dragged.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 0xA1;
        const int HT_CAPTION = 0x2;

        /// <summary>
        /// Per-instance flag that lets exactly one navigation through: the NavigateToString load of
        /// the document.
        /// </summary>
        private bool isFirstNavigation = true;
        /// <summary>
        /// The form, title label, header strip and its spacer all act as drag handles for the
        /// borderless window.
        /// </summary>
        public DialogLegal()
        {
            InitializeComponent();
            this.MouseDown += move_window;
            header_labelSpacer.MouseDown += move_window;
            label_legalTitle.MouseDown += move_window;
            main_status_header.MouseDown += move_window;
        }
        /// <summary>
        /// async void Load: the labels and buttons are fully set up before the await, and the
        /// WebView is attached to the panel only after it has initialized and started loading.
        /// </summary>
        private async void dialog_legal_Load(object sender, EventArgs e)
        {
            header_button_exit.Image = renlavik.Icons.Action.Action16.fxgp_res_titlebarExit;
            header_button_exit.Text = PelsaTec.Languages.MyLanguage.CurrentLanguage.GeneralAppLabels.CloseWindow;
            button_legalAgree.BackColor = MyAppTheme.Actions.Disagree;
            checkbox_legalAgree.ForeColor = MyAppTheme.Text.Hot;
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            PelsaTec.Helpers.Forms.FormHelpers.SetFormOnTop(this, MySettings.CurrentSettings.HomeSettings.Display.TopMost);
            // Consent mode starts unticked, so the agree button is disabled and the border and
            // checkbox use the "not agreed" colours that checkbox_legalAgree_CheckedChanged
            // restores on untick.
            if (consentMode == true)
            {
                button_legalDoNotAgree.BackColor = MyAppTheme.Actions.Disagree;
                button_legalAgree.BackColor = MyAppTheme.Actions.Buy;
                button_legalAgree.Enabled = false;
                button_legalDoNotAgree.Visible = true;
                checkbox_legalAgree.Visible = true;
                FlatBorderColor = MyAppTheme.Actions.Disagree;
                if (DisgreeText == string.Empty)
                {
                    button_legalDoNotAgree.Text = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowLegal.Disagree;
                }
                else
                {
                    button_legalDoNotAgree.Text = DisgreeText;
                }
                if (CheckboxStatement == string.Empty)
                {
                    checkbox_legalAgree.Text = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowLegal.ReadAgreement;
                }
                else
                {
                    checkbox_legalAgree.Text = CheckboxStatement;
                }
            }
            else
            {
                // Information mode: no checkbox or decline button, and the agree button simply
                // closes the dialog with OK.
                button_legalAgree.BackColor = MyAppTheme.Actions.Disagree;
                button_legalAgree.Enabled = true;
                button_legalDoNotAgree.Visible = false;
                checkbox_legalAgree.Visible = false;
                FlatBorderColor = MyAppTheme.Actions.Buy;
            }
            header_buttonSave.Text = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowLegal.SaveThisAgreement;
            header_buttonCopy.Text = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowHome.CopyClipboard;
            header_buttonSave.Image = renlavik.Icons.Action.Action16.fxgp_res_save_blue;
            header_buttonCopy.Image = renlavik.Icons.Action.Action16.fxgp_res_copy;
            label_legalTitle.ForeColor = MyAppTheme.Text.Hot;

            if (LoadedMarkdownHeader == string.Empty)
            {
                label_legalTitle.Text = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowHome.LossOfCapital;
            }
            else
            {
                label_legalTitle.Text = LoadedMarkdownHeader;
            }

            if (AgreeText == string.Empty)
            {
                button_legalAgree.Text = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowLegal.UnderstandAgree;
            }
            else
            {
                button_legalAgree.Text = AgreeText;
            }
            // The displayed HTML is the dark stylesheet prefix followed by the converted markdown.
            var newWebView = await CreateNewWebView2Async(PelsaTec.Helpers.MarkdownHelper.BaseMarkdownCSSDark() + PelsaTec.Helpers.MarkdownHelper.ConvertMarkdownToHTML(LoadedMarkdown));
            newWebView.CoreWebView2.Settings.IsStatusBarEnabled = false;
            newWebView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            // Any existing child of the panel is removed before the new WebView is docked to fill
            // it.
            main_panel_download.Controls.Clear();
            newWebView.Dock = DockStyle.Fill;
            main_panel_download.Controls.Add(newWebView);
        }
        /// <summary>
        /// CoreWebView2 is null until EnsureCoreWebView2Async completes, so the settings and event
        /// handlers are attached only after that await. They are attached before NavigateToString
        /// so that the first navigation is seen.
        /// </summary>
        private async Task<WebView2> CreateNewWebView2Async(string htmlContent)
        {
            var newWebView = new WebView2();
            // These bounds are replaced once the caller sets Dock to Fill.
            newWebView.Location = new Point(13, 221);
            newWebView.Size = new Size(569, 446);
            newWebView.AllowExternalDrop = false;
            newWebView.CoreWebView2InitializationCompleted += (s, e) =>
            {
                _ = e.IsSuccess;
            };
            await newWebView.EnsureCoreWebView2Async(WebView2Helpers.SharedEnvironment);
            newWebView.CoreWebView2.Settings.IsStatusBarEnabled = false;
            newWebView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            newWebView.CoreWebView2.NavigationStarting += (sender, args) =>
            {
                if (isFirstNavigation)
                {
                    // Allow the very first load to happen inside WebView
                    isFirstNavigation = false;
                    return;
                }

                // Block all future navigations and open externally
                args.Cancel = true;
                OpenExternalLink(args.Uri);
            };

            newWebView.CoreWebView2.NewWindowRequested += (sender, args) =>
            {
                // Marking the request handled stops WebView2 from opening its own popup window.
                args.Handled = true;
                OpenExternalLink(args.Uri);
            };
            newWebView.CoreWebView2.NavigateToString(htmlContent);
            return newWebView;
        }
        private static void OpenExternalLink(string uri)
        {
            if (!Uri.TryCreate(uri, UriKind.Absolute, out Uri target))
                return;
            if (target.Scheme != Uri.UriSchemeHttp && target.Scheme != Uri.UriSchemeHttps && target.Scheme != Uri.UriSchemeMailto)
                return;
            Process.Start(new ProcessStartInfo
            {
                FileName = target.AbsoluteUri,
                UseShellExecute = true
            });
        }
        private void move_window(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, and only on Windows NT platforms.
            if (e.Button == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        private void header_button_exit_MouseEnter(object sender, EventArgs e)
        {
            header_button_exit.BackColor = MyAppTheme.Actions.Exit;
        }

        private void header_button_exit_MouseLeave(object sender, EventArgs e)
        {
            header_button_exit.BackColor = MyAppTheme.UI.BackgroundDark;
        }

        private void header_button_exit_Click(object sender, EventArgs e)
        {
            // On a modal dialog, setting DialogResult closes the form with Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void checkbox_legalAgree_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking enables agreement and switches to the Agree colours; unticking restores the
            // disabled state and colours set in Load.
            if (checkbox_legalAgree.Checked == true)
            {
                button_legalAgree.Enabled = true;
                FlatBorderColor = MyAppTheme.Actions.Agree;
                checkbox_legalAgree.ForeColor = MyAppTheme.Actions.Agree;
            }
            else
            {
                button_legalAgree.Enabled = false;
                FlatBorderColor = MyAppTheme.Actions.Disagree;
                checkbox_legalAgree.ForeColor = MyAppTheme.Text.Hot;
            }
        }

        private void header_buttonSave_Click(object sender, EventArgs e)
        {
            // The saved HTML is the bare markdown conversion, without the dark stylesheet prefix
            // used for display.
            PelsaTec.Helpers.MarkdownHelper.SaveHtmlFile(PelsaTec.Helpers.MarkdownHelper.ConvertMarkdownToHTML(LoadedMarkdown), label_legalTitle.Text);
        }

        private void header_buttonCopy_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Clipboard.SetText(PelsaTec.Helpers.MarkdownHelper.ConvertMarkdownToHTML(LoadedMarkdown));
            // The label stays on the "copied" text; nothing resets it.
            header_buttonCopy.Text = PelsaTec.Languages.MyLanguage.CurrentLanguage.GeneralAppLabels.CopiedClipboard;
        }
    }
}
