/*
 * Shows a help page in an embedded WebView2 window that follows the process light or dark theme.
 * It restores its saved position on load and saves its size and position when closed. Callers set
 * helpPath before the form loads, because the Load handler navigates to it once the shared
 * WebView2 environment is ready.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using go.ui.Controls;
using go.ui.Forms;
using Microsoft.Web.WebView2.Core;

namespace BriveBex.Forms.main
{
	public class FormHelp : DarkForm
	{
		public FormHelp()
		{
			this.InitializeComponent();
			// Re-applies the colours whenever the process theme changes while the form is open.
			Dark.Net.DarkNet.Instance.EffectiveCurrentProcessThemeIsDarkChanged += (object _, bool isDarkTheme) => {
				this.RenderTheme(isDarkTheme);
			};
			// Applies the current theme now, since the handler above reacts only to later changes.
			this.RenderTheme(Dark.Net.DarkNet.Instance.EffectiveCurrentProcessThemeIsDark);
		}
		
		private void RenderTheme(bool isDarkTheme)
		{
			this.BackColor = (isDarkTheme ? PelsaTec.Themes.MyAppTheme.UI.BackgroundDark : Color.WhiteSmoke);
			this.ForeColor = (isDarkTheme ? Color.WhiteSmoke : PelsaTec.Themes.MyAppTheme.UI.BackgroundDark);
		}

		public string helpPath { get; set; }

		private async void formHelp_Load(object sender, EventArgs e)
		{
			this.Icon = renlavik.Properties.Resources.fxgp_res_help_reduce;
			Point loadPos = PelsaTec.MySettings.CurrentSettings.HelpSettings.Display.XY;
			// A saved point of (0,0) counts as no saved position, so the form is centered instead.
			if (loadPos.X == 0 && loadPos.Y == 0) 
			{
				PelsaTec.Helpers.Forms.FormHelpers.CenterFormOnDesktop(this);
			} 
			else 
			{
				this.Location = loadPos;
			}

			// CoreWebView2 can be used only after this await completes, so the settings and
			// navigation must follow it.
			await this.webView2.EnsureCoreWebView2Async(PelsaTec.WebView2Helpers.SharedEnvironment);
			this.webView2.CoreWebView2.Settings.IsStatusBarEnabled = false;

			this.webView2.CoreWebView2.Navigate(this.helpPath);
			this.UseWaitCursor = false;
		}

		private void formHelp_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Stores size and location together, then persists both with one Save call.
			PelsaTec.MySettings.CurrentSettings.HelpSettings.Display.Size = base.Size;
			PelsaTec.MySettings.CurrentSettings.HelpSettings.Display.XY = base.Location;
			PelsaTec.MySettingsHelpers.Save();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.webView2 = new Microsoft.Web.WebView2.WinForms.WebView2();
			this.darkStatusStrip1 = new DarkStatusStrip();
			((ISupportInitialize)this.webView2).BeginInit();
			base.SuspendLayout();
			this.webView2.AllowExternalDrop = true;
			this.webView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.webView2.CreationProperties = null;
			this.webView2.DefaultBackgroundColor = Color.White;
			this.webView2.Location = new Point(0, 0);
			this.webView2.Margin = new Padding(4, 3, 4, 3);
			this.webView2.Name = "webView2";
			this.webView2.Size = new Size(812, 772);
			this.webView2.TabIndex = 3;
			this.webView2.ZoomFactor = 1.0;
			this.darkStatusStrip1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.darkStatusStrip1.AutoSize = false;
			this.darkStatusStrip1.BackColor = Color.FromArgb(60, 63, 65);
			this.darkStatusStrip1.Dock = DockStyle.None;
			this.darkStatusStrip1.Font = new Font("Segoe UI", 9f);
			this.darkStatusStrip1.ForeColor = Color.FromArgb(220, 220, 220);
			this.darkStatusStrip1.Location = new Point(0, 775);
			this.darkStatusStrip1.Name = "darkStatusStrip1";
			this.darkStatusStrip1.Padding = new Padding(0, 5, 0, 3);
			this.darkStatusStrip1.Size = new Size(803, 28);
			this.darkStatusStrip1.TabIndex = 4;
			this.darkStatusStrip1.Text = "darkStatusStrip1";
			base.AutoScaleDimensions = new SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(60, 63, 65);
			base.ClientSize = new Size(812, 803);
			base.Controls.Add(this.darkStatusStrip1);
			base.Controls.Add(this.webView2);
			base.Margin = new Padding(4, 3, 4, 3);
			base.Name = "FormHelp";
			this.Text = "formHelp";
			base.FormClosed += this.formHelp_FormClosed;
			base.Load += this.formHelp_Load;
			((ISupportInitialize)this.webView2).EndInit();
			base.ResumeLayout(false);
		}

		private IContainer components;
		private Microsoft.Web.WebView2.WinForms.WebView2 webView2;
		private DarkStatusStrip darkStatusStrip1;
		private bool isFirstNavigation = true;
	}
}
