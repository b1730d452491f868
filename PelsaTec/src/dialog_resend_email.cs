/*
 * Shows a borderless dialog that tells the user a verification link was sent, and offers a resend
 * link and a sign-in link. The header strip, its title label, the logo panel and the bare form
 * body all start a window drag by handing the mouse press to Windows as a caption click. Closing
 * from the header button sets Abort and choosing Sign-In sets Retry, which the caller reads as the
 * dialog's result. The resend link calls a static method that needs no form state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using go.ui.Forms;

using System.Security.Cryptography;

using PelsaTec.Themes;
using System.Net.NetworkInformation;

namespace PelsaTec
{
    /// <summary>
    /// Borderless dialog shown after sign-up. Its result is Abort when closed from the header
    /// button and Retry when the user picks Sign-In.
    /// </summary>
    public class dialog_resend_email : DarkForm
    {
        /// <summary>
        /// Used together in move_window as a non-client left-button press on the caption area.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;
        private System.ComponentModel.IContainer components;
        private go.ui.Controls.DarkStatusStrip account_toolstrip_headerNav;
        private System.Windows.Forms.ToolStripStatusLabel account_toolstripLabel_headerText;
        private System.Windows.Forms.ToolStripStatusLabel account_toolstripLabel_headerSpacer01;
        private System.Windows.Forms.ToolStripStatusLabel account_toolstripLabel_headerSpacer02;
        private System.Windows.Forms.ToolStripDropDownButton account_toolstripButton_exit;
        private System.Windows.Forms.Panel panel_header;
        private go.ui.Controls.DarkLabel temp_label;
        private LinkLabel resend_activation_link;
        private LinkLabel account_link_signIn;
        private System.Windows.Forms.TableLayoutPanel account_layoutPanel_footer;
        private System.Windows.Forms.LinkLabel account_text_headerText;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int LPAR);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds bit 0x20000 to the window style the base class builds, for every handle
                // this form creates.
                cp.Style |= 0x20000;
                return cp;
            }
        }
        
        /// <summary>
        /// Acts only on a left-button press and only on NT platforms, so other buttons and
        /// platforms leave the form where it is.
        /// </summary>
        private void move_window(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The pressed control holds mouse capture after MouseDown. It has to be released
                // before Windows can take over the drag.
                ReleaseCapture();
                // Posting a non-client left-button press with the caption hit code makes Windows
                // start its own title-bar drag, so the borderless form can be moved.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Highlights the exit button with the theme's exit color while the pointer is over it.
        /// </summary>
        private void header_button_exit_MouseEnter(object sender, EventArgs e)
        {
            this.account_toolstripButton_exit.BackColor = MyAppTheme.Actions.Exit;
        }

        private void header_button_exit_MouseLeave(object sender, EventArgs e)
        {
            // Same color as the header strip background, so the button blends back in on leave.
            this.account_toolstripButton_exit.BackColor = Color.FromArgb(60, 63, 65);
        }

        /// <summary>
        /// When the form is shown with ShowDialog, setting DialogResult closes it and returns Abort
        /// to the caller.
        /// </summary>
        private void header_button_exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Builds the controls only; the drag handlers are attached later, in the Load handler.
        /// </summary>
        public dialog_resend_email()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each of these surfaces starts a window drag, so the whole header and the bare form body
        /// act as a title bar.
        /// </summary>
        private async void appdialog_Load(object sender, EventArgs e)
        {
            this.account_toolstripLabel_headerText.MouseDown += new MouseEventHandler(move_window);
            this.account_toolstrip_headerNav.MouseDown += new MouseEventHandler(move_window);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(move_window);
            this.panel_header.MouseDown += new MouseEventHandler(move_window);
        }

        /// <summary>
        /// Hands the click to the static resendActivationLink, which takes no arguments and reads
        /// no form state.
        /// </summary>
        private void resend_activation_link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            resendActivationLink();
        }

        private void account_link_signIn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Retry tells the caller to go on to sign-in.
            this.DialogResult = DialogResult.Retry;
        }

        public static async Task resendActivationLink()
        {

        }


        /// <summary>
        /// The components container is disposed only on an explicit dispose, while the base class
        /// is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds and places every control while layout is suspended, then resumes it once at the
        /// end. The footer table splits its width 50/50, with the resend link in column 0 and
        /// Sign-In in column 1. The message label's LinkArea of (0, 0) leaves none of its text
        /// clickable.
        /// </summary>
        private void InitializeComponent()
        {
            this.account_toolstrip_headerNav = new go.ui.Controls.DarkStatusStrip();
            this.account_toolstripLabel_headerText = new System.Windows.Forms.ToolStripStatusLabel();
            this.account_toolstripLabel_headerSpacer01 = new System.Windows.Forms.ToolStripStatusLabel();
            this.account_toolstripLabel_headerSpacer02 = new System.Windows.Forms.ToolStripStatusLabel();
            this.account_toolstripButton_exit = new System.Windows.Forms.ToolStripDropDownButton();
            this.resend_activation_link = new System.Windows.Forms.LinkLabel();
            this.panel_header = new System.Windows.Forms.Panel();
            this.temp_label = new go.ui.Controls.DarkLabel();
            this.account_link_signIn = new System.Windows.Forms.LinkLabel();
            this.account_layoutPanel_footer = new System.Windows.Forms.TableLayoutPanel();
            this.account_text_headerText = new System.Windows.Forms.LinkLabel();
            this.account_toolstrip_headerNav.SuspendLayout();
            this.panel_header.SuspendLayout();
            this.account_layoutPanel_footer.SuspendLayout();
            this.SuspendLayout();
                        // 
            // account_toolstrip_headerNav
            // 
            this.account_toolstrip_headerNav.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.account_toolstrip_headerNav.AutoSize = false;
            this.account_toolstrip_headerNav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.account_toolstrip_headerNav.Dock = System.Windows.Forms.DockStyle.None;
            this.account_toolstrip_headerNav.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.account_toolstrip_headerNav.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.account_toolstrip_headerNav.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.account_toolstripLabel_headerText,
            this.account_toolstripLabel_headerSpacer01,
            this.account_toolstripLabel_headerSpacer02,
            this.account_toolstripButton_exit});
            this.account_toolstrip_headerNav.Location = new System.Drawing.Point(1, 1);
            this.account_toolstrip_headerNav.Name = "account_toolstrip_headerNav";
            this.account_toolstrip_headerNav.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
            this.account_toolstrip_headerNav.Size = new System.Drawing.Size(584, 39);
            this.account_toolstrip_headerNav.SizingGrip = false;
            this.account_toolstrip_headerNav.TabIndex = 999;
            this.account_toolstrip_headerNav.Text = "darkStatusStrip2";
            // 
            // account_toolstripLabel_headerText
            // 
            this.account_toolstripLabel_headerText.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_toolstripLabel_headerText.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.account_toolstripLabel_headerText.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.account_toolstripLabel_headerText.Name = "account_toolstripLabel_headerText";
            this.account_toolstripLabel_headerText.Size = new System.Drawing.Size(546, 25);
            this.account_toolstripLabel_headerText.Spring = true;
            this.account_toolstripLabel_headerText.Text = "Verify your email";
            this.account_toolstripLabel_headerText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // account_toolstripLabel_headerSpacer01
            // 
            this.account_toolstripLabel_headerSpacer01.Name = "account_toolstripLabel_headerSpacer01";
            this.account_toolstripLabel_headerSpacer01.Size = new System.Drawing.Size(0, 25);
            // 
            // account_toolstripLabel_headerSpacer02
            // 
            this.account_toolstripLabel_headerSpacer02.Name = "account_toolstripLabel_headerSpacer02";
            this.account_toolstripLabel_headerSpacer02.Size = new System.Drawing.Size(0, 25);
            // 
            // account_toolstripButton_exit
            // 
            this.account_toolstripButton_exit.AutoSize = false;
            this.account_toolstripButton_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.account_toolstripButton_exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.account_toolstripButton_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.account_toolstripButton_exit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.account_toolstripButton_exit.Name = "account_toolstripButton_exit";
            this.account_toolstripButton_exit.ShowDropDownArrow = false;
            this.account_toolstripButton_exit.Size = new System.Drawing.Size(30, 30);
            this.account_toolstripButton_exit.Text = "toolStripDropDownButton2";
            this.account_toolstripButton_exit.ToolTipText = "Exit Application";
            this.account_toolstripButton_exit.Click += new System.EventHandler(this.header_button_exit_Click);
            this.account_toolstripButton_exit.MouseEnter += new System.EventHandler(this.header_button_exit_MouseEnter);
            this.account_toolstripButton_exit.MouseLeave += new System.EventHandler(this.header_button_exit_MouseLeave);
            // 
            // resend_activation_link
            // 
            this.resend_activation_link.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.resend_activation_link.AutoSize = true;
            this.resend_activation_link.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resend_activation_link.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resend_activation_link.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.resend_activation_link.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.resend_activation_link.LinkColor = System.Drawing.Color.DarkOrange;
            this.resend_activation_link.Location = new System.Drawing.Point(3, 0);
            this.resend_activation_link.Name = "resend_activation_link";
            this.resend_activation_link.Size = new System.Drawing.Size(259, 41);
            this.resend_activation_link.TabIndex = 0;
            this.resend_activation_link.TabStop = true;
            this.resend_activation_link.Text = "Resend activation link";
            this.resend_activation_link.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.resend_activation_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.resend_activation_link_LinkClicked);
            // 
            // panel_header
            // 
            this.panel_header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel_header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_header.Controls.Add(this.temp_label);
            this.panel_header.Location = new System.Drawing.Point(26, 61);
            this.panel_header.Name = "panel_header";
            this.panel_header.Size = new System.Drawing.Size(531, 80);
            this.panel_header.TabIndex = 161;
            // 
            // temp_label
            // 
            this.temp_label.AutoSize = true;
            this.temp_label.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temp_label.ForeColor = System.Drawing.Color.DarkGray;
            this.temp_label.Location = new System.Drawing.Point(18, 31);
            this.temp_label.Name = "temp_label";
            this.temp_label.Size = new System.Drawing.Size(34, 15);
            this.temp_label.TabIndex = 999;
            this.temp_label.Text = "Logo";
            // 
            // account_link_signIn
            // 
            this.account_link_signIn.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_signIn.AutoSize = true;
            this.account_link_signIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.account_link_signIn.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_link_signIn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.account_link_signIn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.account_link_signIn.LinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_signIn.Location = new System.Drawing.Point(268, 0);
            this.account_link_signIn.Name = "account_link_signIn";
            this.account_link_signIn.Size = new System.Drawing.Size(260, 41);
            this.account_link_signIn.TabIndex = 5;
            this.account_link_signIn.TabStop = true;
            this.account_link_signIn.Text = "Sign-In";
            this.account_link_signIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.account_link_signIn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.account_link_signIn_LinkClicked);
            // 
            // account_layoutPanel_footer
            // 
            this.account_layoutPanel_footer.ColumnCount = 2;
            this.account_layoutPanel_footer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.account_layoutPanel_footer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.account_layoutPanel_footer.Controls.Add(this.resend_activation_link, 0, 0);
            this.account_layoutPanel_footer.Controls.Add(this.account_link_signIn, 1, 0);
            this.account_layoutPanel_footer.Location = new System.Drawing.Point(26, 223);
            this.account_layoutPanel_footer.Name = "account_layoutPanel_footer";
            this.account_layoutPanel_footer.RowCount = 1;
            this.account_layoutPanel_footer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.account_layoutPanel_footer.Size = new System.Drawing.Size(531, 41);
            this.account_layoutPanel_footer.TabIndex = 197;
            // 
            // account_text_headerText
            // 
            this.account_text_headerText.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.account_text_headerText.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_text_headerText.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.account_text_headerText.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.account_text_headerText.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.account_text_headerText.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.account_text_headerText.Location = new System.Drawing.Point(29, 162);
            this.account_text_headerText.Name = "account_text_headerText";
            this.account_text_headerText.Size = new System.Drawing.Size(528, 47);
            this.account_text_headerText.TabIndex = 0;
            this.account_text_headerText.Text = "The verification link has been sent. If you don\'t have it in your inbox, check sp" +
    "an/junk box.";
            this.account_text_headerText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dialog_resend_email
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 283);
            this.Controls.Add(this.account_text_headerText);
            this.Controls.Add(this.account_layoutPanel_footer);
            this.Controls.Add(this.panel_header);
            this.Controls.Add(this.account_toolstrip_headerNav);
            this.FlatBorder = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_resend_email";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Origins";
            this.Load += new System.EventHandler(this.appdialog_Load);
            this.account_toolstrip_headerNav.ResumeLayout(false);
            this.account_toolstrip_headerNav.PerformLayout();
            this.panel_header.ResumeLayout(false);
            this.panel_header.PerformLayout();
            this.account_layoutPanel_footer.ResumeLayout(false);
            this.account_layoutPanel_footer.PerformLayout();
            this.ResumeLayout(false);

            }

        #endregion
    }
}
