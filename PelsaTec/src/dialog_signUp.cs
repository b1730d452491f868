/*
 * Shows a borderless, dark-themed sign-up dialog with username, email, password and
 * confirm-password boxes, and ends it by setting DialogResult from the link and button handlers.
 * InitializeComponent builds every control and wires the clicks and hover handlers. Load then
 * attaches move_window to the header and body surfaces, so pressing there drags the window through
 * a faked title-bar press. The exit and cancel buttons share one pair of hover colors, set on
 * MouseEnter and restored on MouseLeave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelsaTec.Themes;
using go.ui.Controls;
using go.ui.Forms;

namespace PelsaTec
{
    /// <summary>
    /// Borderless sign-up dialog. The caller reads DialogResult. Retry means switch to sign-in.
    /// Exit, Cancel and guest all return Abort, so the caller cannot tell them apart from it.
    /// </summary>
    public class dialog_signUp : DarkForm
    {
        /// <summary>
        /// Win32 message for a left-button press in a window's non-client area; move_window sends
        /// it together with HT_CAPTION.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1; //0xA1 : ADD as used only to form window no control designed for allowing movement like in case of File Explorer window
        /// <summary>
        /// Hit-test code for the title bar, passed as wParam so the faked press looks like it
        /// landed on the caption.
        /// </summary>
        private const int HT_CAPTION = 0x2;


        private System.ComponentModel.IContainer components;
        private DarkStatusStrip account_toolstrip_headerNav;
        private ToolStripStatusLabel account_toolstripLabel_headerText;
        private ToolStripStatusLabel account_toolstripLabel_headerSpacer01;
        private ToolStripStatusLabel account_toolstripLabel_headerSpacer02;
        private ToolStripDropDownButton account_toolstripButton_exit;
        private System.Windows.Forms.Panel panel_main;
        private DarkLabel account_label_header;
        private DarkTextBox account_text_password;
        private DarkTextBox account_text_username;
        private Panel panel_header;
        private DarkLabel account_label_password;
        private DarkLabel temp_label;
        private LinkLabel account_link_signUp;
        private LinkLabel account_link_fromWeb;
        private TableLayoutPanel account_layoutPanel_footer;
        private LinkLabel account_link_guest;
        private LinkLabel account_text_headerText;
        
        #region FORM ACTIONS

        /// <summary>
        /// Both imports are called only from move_window: ReleaseCapture first, then SendMessage.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]    //ADD as used only to form window no control designed for allowing movement like in case of File Explorer window
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int LPAR);
        [System.Runtime.InteropServices.DllImport("user32.dll")]    //ADD as used only to form window no control designed for allowing movement like in case of File Explorer window
        public static extern bool ReleaseCapture();

        protected override CreateParams CreateParams    //ADD as used only to form window no control designed for allowing movement like in case of File Explorer window
        {
            get
            {
                var cp = base.CreateParams;
                // 0x00020000 is the Win32 WS_MINIMIZEBOX style, which a borderless form leaves
                // off; it is added back to the window style here.
                cp.Style |= 0x00020000;
                return cp;
            }
        }
        /// <summary>
        /// On any platform other than Win32NT the press is ignored, so the window cannot be dragged
        /// there.
        /// </summary>
        private void move_window(object sender, MouseEventArgs e) //ADD as used only to form window no control designed for allowing movement like in case of File Explorer window
        {

            // Only the left button drags; other buttons get normal handling.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The pressed control still holds mouse capture from MouseDown; releasing it lets
                // the faked caption press below start a system window move.
                ReleaseCapture();
                // Tells Windows the title bar (HT_CAPTION) was pressed, so the system runs the
                // drag loop itself.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }

        }
        
        private void header_button_exit_MouseEnter(object sender, EventArgs e)
        {
            // The exit item turns the theme's exit color while hovered; MouseLeave puts back the
            // strip color.
            account_toolstripButton_exit.BackColor = MyAppTheme.Actions.Exit;
        }
        private void header_button_exit_MouseLeave(object sender, EventArgs e)
        {
            // 60,63,65 is the header strip's BackColor, so leaving restores the plain look.
            account_toolstripButton_exit.BackColor = Color.FromArgb(60, 63, 65);
        }
        private void header_button_exit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it, so no Close call is needed.
            DialogResult = DialogResult.Abort;
        }
        #endregion

        /// <summary>
        /// The constructor only builds the controls; the drag handlers are added later in Load.
        /// </summary>
        public dialog_signUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// There is no await inside, so the body runs synchronously like a plain Load handler.
        /// </summary>
        async void appdialog_Load(object sender, EventArgs e)
        {
            // A surface without this handler cannot drag the window. Leaving the text boxes out
            // keeps their normal mouse selection.
            account_toolstripLabel_headerText.MouseDown += new MouseEventHandler(move_window);
            account_toolstrip_headerNav.MouseDown += new MouseEventHandler(move_window);
            this.MouseDown += new MouseEventHandler(move_window);
            panel_header.MouseDown += new MouseEventHandler(move_window);
            panel_main.MouseDown += new MouseEventHandler(move_window);
            account_label_header.MouseDown += new MouseEventHandler(move_window);
            account_label_password.MouseDown += new MouseEventHandler(move_window);
        }

        private void goButton1_MouseEnter(object sender, EventArgs e)
        {
            // The cancel button uses the same hover pair as the exit item.
            account_button_cancel.BackColor = MyAppTheme.Actions.Exit;
        }

        private void goButton1_MouseLeave(object sender, EventArgs e)
        {
            // This is also the cancel button's BackColor in InitializeComponent, so leaving
            // restores its starting look.
            account_button_cancel.BackColor = Color.FromArgb(60, 63, 65);
        }

        /// <summary>
        /// Wired to account_button_cancel, which is also the form's CancelButton.
        /// </summary>
        private void account_button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Despite its name, this is wired to this form's Activated event.
        /// </summary>
        private void dialog_signIn_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the dialog becomes active again, so focus goes back to
            // the username box each time, not only on first show.
            account_text_username.Select();
        }

        private void account_text_headerText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void account_link_fromWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void account_link_guest_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The guest link ends the dialog the same way as exit and cancel.
            DialogResult = DialogResult.Abort;
        }

        private void account_link_signUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Retry rather than Abort tells the caller to open sign-in instead.
            DialogResult = DialogResult.Retry;
        }
        private void account_button_signIn_Click(object sender, EventArgs e)
        {
            
        }

        private GoButton account_button_signIn;
        private GoButton account_button_cancel;
        private DarkTextBox account_text_email;
        private DarkLabel darkLabel2;
        private DarkLabel darkLabel1;
        private DarkTextBox account_text_password_confirm;
        #region HELPERS

        #region IDISPOSABLE
        /// <summary>
        /// components is disposed only when it is not null, but base.Dispose always runs so the
        /// form's own controls are still released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion IDISPOSABLE

        #endregion

        #region COMPONENT DESIGNER
        /// <summary>
        /// Suspends layout on each container while children and properties are set, then resumes
        /// inner containers before the form itself. TabIndex 0 to 3 orders the keyboard path as
        /// username, email, password, confirm. The header link's LinkArea(16, 11) makes only the 11
        /// characters from index 16 clickable. Drag handlers are not wired here; Load adds them.
        /// </summary>
        private void InitializeComponent()
        {
            account_toolstrip_headerNav = new DarkStatusStrip();
            account_toolstripLabel_headerText = new ToolStripStatusLabel();
            account_toolstripLabel_headerSpacer01 = new ToolStripStatusLabel();
            account_toolstripLabel_headerSpacer02 = new ToolStripStatusLabel();
            account_toolstripButton_exit = new ToolStripDropDownButton();
            panel_main = new Panel();
            account_text_email = new DarkTextBox();
            darkLabel2 = new DarkLabel();
            darkLabel1 = new DarkLabel();
            account_text_password_confirm = new DarkTextBox();
            account_label_password = new DarkLabel();
            account_text_password = new DarkTextBox();
            account_text_username = new DarkTextBox();
            account_label_header = new DarkLabel();
            account_link_signUp = new LinkLabel();
            panel_header = new Panel();
            temp_label = new DarkLabel();
            account_link_fromWeb = new LinkLabel();
            account_layoutPanel_footer = new TableLayoutPanel();
            account_link_guest = new LinkLabel();
            account_text_headerText = new LinkLabel();
            account_button_signIn = new GoButton();
            account_button_cancel = new GoButton();
            account_toolstrip_headerNav.SuspendLayout();
            panel_main.SuspendLayout();
            panel_header.SuspendLayout();
            account_layoutPanel_footer.SuspendLayout();
            SuspendLayout();
            // 
            // account_toolstrip_headerNav
            // 
            account_toolstrip_headerNav.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            account_toolstrip_headerNav.AutoSize = false;
            account_toolstrip_headerNav.BackColor = Color.FromArgb(60, 63, 65);
            account_toolstrip_headerNav.Dock = DockStyle.None;
            account_toolstrip_headerNav.Font = new Font("Segoe UI", 9F);
            account_toolstrip_headerNav.ForeColor = Color.FromArgb(220, 220, 220);
            account_toolstrip_headerNav.Items.AddRange(new ToolStripItem[] { account_toolstripLabel_headerText, account_toolstripLabel_headerSpacer01, account_toolstripLabel_headerSpacer02, account_toolstripButton_exit });
            account_toolstrip_headerNav.Location = new Point(1, 1);
            account_toolstrip_headerNav.Name = "account_toolstrip_headerNav";
            account_toolstrip_headerNav.Padding = new Padding(0, 6, 0, 3);
            account_toolstrip_headerNav.Size = new Size(584, 39);
            account_toolstrip_headerNav.SizingGrip = false;
            account_toolstrip_headerNav.TabIndex = 999;
            account_toolstrip_headerNav.Text = "darkStatusStrip2";
            // 
            // toolstripLabel_headerText
            // 
            account_toolstripLabel_headerText.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_toolstripLabel_headerText.ForeColor = Color.WhiteSmoke;
            account_toolstripLabel_headerText.Margin = new Padding(5, 3, 0, 2);
            account_toolstripLabel_headerText.Name = "account_toolstripLabel_headerText";
            account_toolstripLabel_headerText.Size = new Size(546, 25);
            account_toolstripLabel_headerText.Spring = true;
            account_toolstripLabel_headerText.Text = "Sign-up";
            account_toolstripLabel_headerText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolstripLabel_headerSpacer01
            // 
            account_toolstripLabel_headerSpacer01.Name = "account_toolstripLabel_headerSpacer01";
            account_toolstripLabel_headerSpacer01.Size = new Size(0, 25);
            // 
            // account_toolstripLabel_headerSpacer02
            // 
            account_toolstripLabel_headerSpacer02.Name = "account_toolstripLabel_headerSpacer02";
            account_toolstripLabel_headerSpacer02.Size = new Size(0, 25);
            // 
            // account_toolstripButton_exit
            // 
            account_toolstripButton_exit.AutoSize = false;
            account_toolstripButton_exit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            account_toolstripButton_exit.ImageScaling = ToolStripItemImageScaling.None;
            account_toolstripButton_exit.ImageTransparentColor = Color.Magenta;
            account_toolstripButton_exit.Margin = new Padding(0, 0, 3, 0);
            account_toolstripButton_exit.Name = "account_toolstripButton_exit";
            account_toolstripButton_exit.ShowDropDownArrow = false;
            account_toolstripButton_exit.Size = new Size(30, 30);
            account_toolstripButton_exit.Text = "toolStripDropDownButton2";
            account_toolstripButton_exit.ToolTipText = "Exit Application";
            account_toolstripButton_exit.Click += header_button_exit_Click;
            account_toolstripButton_exit.MouseEnter += header_button_exit_MouseEnter;
            account_toolstripButton_exit.MouseLeave += header_button_exit_MouseLeave;
            // 
            // panel_main
            // 
            panel_main.BackColor = Color.FromArgb(64, 64, 64);
            panel_main.Controls.Add(account_text_email);
            panel_main.Controls.Add(darkLabel2);
            panel_main.Controls.Add(darkLabel1);
            panel_main.Controls.Add(account_text_password_confirm);
            panel_main.Controls.Add(account_label_password);
            panel_main.Controls.Add(account_text_password);
            panel_main.Controls.Add(account_text_username);
            panel_main.Controls.Add(account_label_header);
            panel_main.Location = new Point(26, 219);
            panel_main.Name = "panel_main";
            panel_main.Size = new Size(531, 227);
            panel_main.TabIndex = 0;
            // 
            // account_text_email
            // 
            account_text_email.BackColor = Color.FromArgb(69, 73, 74);
            account_text_email.BorderStyle = BorderStyle.FixedSingle;
            account_text_email.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_text_email.ForeColor = Color.FromArgb(220, 220, 220);
            account_text_email.Location = new Point(182, 72);
            account_text_email.Name = "account_text_email";
            account_text_email.Size = new Size(307, 29);
            account_text_email.TabIndex = 1;
            // 
            // darkLabel2
            // 
            darkLabel2.AutoSize = true;
            darkLabel2.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            darkLabel2.ForeColor = Color.FromArgb(220, 220, 220);
            darkLabel2.Location = new Point(18, 75);
            darkLabel2.Name = "darkLabel2";
            darkLabel2.Size = new Size(46, 20);
            darkLabel2.TabIndex = 1003;
            darkLabel2.Text = "Email";
            // 
            // darkLabel1
            // 
            darkLabel1.AutoSize = true;
            darkLabel1.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            darkLabel1.ForeColor = Color.FromArgb(220, 220, 220);
            darkLabel1.Location = new Point(18, 169);
            darkLabel1.Name = "darkLabel1";
            darkLabel1.Size = new Size(131, 20);
            darkLabel1.TabIndex = 1001;
            darkLabel1.Text = "Re-enter Password";
            // 
            // account_text_password_confirm
            // 
            account_text_password_confirm.BackColor = Color.FromArgb(69, 73, 74);
            account_text_password_confirm.BorderStyle = BorderStyle.FixedSingle;
            account_text_password_confirm.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_text_password_confirm.ForeColor = Color.FromArgb(220, 220, 220);
            account_text_password_confirm.Location = new Point(182, 166);
            account_text_password_confirm.Name = "account_text_password_confirm";
            account_text_password_confirm.PasswordChar = '*';
            account_text_password_confirm.Size = new Size(307, 29);
            account_text_password_confirm.TabIndex = 3;
            // 
            // account_label_password
            // 
            account_label_password.AutoSize = true;
            account_label_password.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_label_password.ForeColor = Color.FromArgb(220, 220, 220);
            account_label_password.Location = new Point(18, 122);
            account_label_password.Name = "account_label_password";
            account_label_password.Size = new Size(70, 20);
            account_label_password.TabIndex = 999;
            account_label_password.Text = "Password";
            // 
            // account_text_password
            // 
            account_text_password.BackColor = Color.FromArgb(69, 73, 74);
            account_text_password.BorderStyle = BorderStyle.FixedSingle;
            account_text_password.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_text_password.ForeColor = Color.FromArgb(220, 220, 220);
            account_text_password.Location = new Point(182, 119);
            account_text_password.Name = "account_text_password";
            account_text_password.PasswordChar = '*';
            account_text_password.Size = new Size(307, 29);
            account_text_password.TabIndex = 2;
            // 
            // account_text_username
            // 
            account_text_username.BackColor = Color.FromArgb(69, 73, 74);
            account_text_username.BorderStyle = BorderStyle.FixedSingle;
            account_text_username.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_text_username.ForeColor = Color.FromArgb(220, 220, 220);
            account_text_username.Location = new Point(182, 25);
            account_text_username.Name = "account_text_username";
            account_text_username.Size = new Size(307, 29);
            account_text_username.TabIndex = 0;
            // 
            // account_label_header
            // 
            account_label_header.AutoSize = true;
            account_label_header.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_label_header.ForeColor = Color.FromArgb(220, 220, 220);
            account_label_header.Location = new Point(18, 28);
            account_label_header.Name = "account_label_header";
            account_label_header.Size = new Size(75, 20);
            account_label_header.TabIndex = 999;
            account_label_header.Text = "Username";
            // 
            // account_link_signUp
            // 
            account_link_signUp.ActiveLinkColor = Color.DarkOrange;
            account_link_signUp.AutoSize = true;
            account_link_signUp.Dock = DockStyle.Fill;
            account_link_signUp.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_link_signUp.ForeColor = Color.WhiteSmoke;
            account_link_signUp.LinkBehavior = LinkBehavior.HoverUnderline;
            account_link_signUp.LinkColor = Color.DarkOrange;
            account_link_signUp.Location = new Point(3, 0);
            account_link_signUp.Name = "account_link_signUp";
            account_link_signUp.Size = new Size(190, 41);
            account_link_signUp.TabIndex = 0;
            account_link_signUp.TabStop = true;
            account_link_signUp.Text = "Sign-in to account";
            account_link_signUp.TextAlign = ContentAlignment.MiddleCenter;
            account_link_signUp.LinkClicked += account_link_signUp_LinkClicked;
            // 
            // panel_header
            // 
            panel_header.BackColor = Color.FromArgb(64, 64, 64);
            panel_header.BorderStyle = BorderStyle.FixedSingle;
            panel_header.Controls.Add(temp_label);
            panel_header.Location = new Point(26, 61);
            panel_header.Name = "panel_header";
            panel_header.Size = new Size(531, 80);
            panel_header.TabIndex = 161;
            // 
            // temp_label
            // 
            temp_label.AutoSize = true;
            temp_label.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            temp_label.ForeColor = Color.DarkGray;
            temp_label.Location = new Point(18, 31);
            temp_label.Name = "temp_label";
            temp_label.Size = new Size(34, 15);
            temp_label.TabIndex = 999;
            temp_label.Text = "Logo";
            // 
            // account_link_fromWeb
            // 
            account_link_fromWeb.ActiveLinkColor = Color.DarkOrange;
            account_link_fromWeb.AutoSize = true;
            account_link_fromWeb.Dock = DockStyle.Fill;
            account_link_fromWeb.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_link_fromWeb.ForeColor = Color.WhiteSmoke;
            account_link_fromWeb.LinkBehavior = LinkBehavior.HoverUnderline;
            account_link_fromWeb.LinkColor = Color.DarkOrange;
            account_link_fromWeb.Location = new Point(199, 0);
            account_link_fromWeb.Name = "account_link_fromWeb";
            account_link_fromWeb.Size = new Size(190, 41);
            account_link_fromWeb.TabIndex = 5;
            account_link_fromWeb.TabStop = true;
            account_link_fromWeb.Text = "Sign-in from web";
            account_link_fromWeb.TextAlign = ContentAlignment.MiddleCenter;
            account_link_fromWeb.LinkClicked += account_link_fromWeb_LinkClicked;
            // 
            // account_layoutPanel_footer
            // 
            account_layoutPanel_footer.ColumnCount = 3;
            account_layoutPanel_footer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            account_layoutPanel_footer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            account_layoutPanel_footer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 139F));
            account_layoutPanel_footer.Controls.Add(account_link_guest, 2, 0);
            account_layoutPanel_footer.Controls.Add(account_link_signUp, 0, 0);
            account_layoutPanel_footer.Controls.Add(account_link_fromWeb, 1, 0);
            account_layoutPanel_footer.Location = new Point(26, 549);
            account_layoutPanel_footer.Name = "account_layoutPanel_footer";
            account_layoutPanel_footer.RowCount = 1;
            account_layoutPanel_footer.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            account_layoutPanel_footer.Size = new Size(531, 41);
            account_layoutPanel_footer.TabIndex = 197;
            // 
            // account_link_guest
            // 
            account_link_guest.ActiveLinkColor = Color.DarkOrange;
            account_link_guest.AutoSize = true;
            account_link_guest.Dock = DockStyle.Fill;
            account_link_guest.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_link_guest.ForeColor = Color.WhiteSmoke;
            account_link_guest.LinkBehavior = LinkBehavior.HoverUnderline;
            account_link_guest.LinkColor = Color.DarkOrange;
            account_link_guest.Location = new Point(395, 0);
            account_link_guest.Name = "account_link_guest";
            account_link_guest.Size = new Size(133, 41);
            account_link_guest.TabIndex = 6;
            account_link_guest.TabStop = true;
            account_link_guest.Text = "Continue as guest";
            account_link_guest.TextAlign = ContentAlignment.MiddleCenter;
            account_link_guest.LinkClicked += account_link_guest_LinkClicked;
            // 
            // account_text_headerText
            // 
            account_text_headerText.ActiveLinkColor = Color.DarkOrange;
            account_text_headerText.AutoSize = true;
            account_text_headerText.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_text_headerText.ForeColor = Color.WhiteSmoke;
            account_text_headerText.LinkArea = new LinkArea(16, 11);
            account_text_headerText.LinkBehavior = LinkBehavior.HoverUnderline;
            account_text_headerText.LinkColor = Color.LightSkyBlue;
            account_text_headerText.Location = new Point(26, 173);
            account_text_headerText.Name = "account_text_headerText";
            account_text_headerText.Size = new Size(270, 25);
            account_text_headerText.TabIndex = 0;
            account_text_headerText.TabStop = true;
            account_text_headerText.Text = "Create your own FX Gameplan account";
            account_text_headerText.UseCompatibleTextRendering = true;
            account_text_headerText.LinkClicked += account_text_headerText_LinkClicked;
            // 
            // account_button_signIn
            // 
            account_button_signIn.BackColor = Color.ForestGreen;
            account_button_signIn.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_button_signIn.ForeColor = Color.White;
            account_button_signIn.Location = new Point(424, 483);
            account_button_signIn.Name = "account_button_signIn";
            account_button_signIn.Padding = new Padding(5);
            account_button_signIn.Size = new Size(133, 40);
            account_button_signIn.TabIndex = 2;
            account_button_signIn.Text = "Sign-Up";
            account_button_signIn.Click += account_button_signIn_Click;
            // 
            // account_button_cancel
            // 
            account_button_cancel.BackColor = Color.FromArgb(60, 63, 65);
            account_button_cancel.DialogResult = DialogResult.Cancel;
            account_button_cancel.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            account_button_cancel.ForeColor = Color.White;
            account_button_cancel.Location = new Point(26, 483);
            account_button_cancel.Name = "account_button_cancel";
            account_button_cancel.Padding = new Padding(5);
            account_button_cancel.Size = new Size(133, 40);
            account_button_cancel.TabIndex = 3;
            account_button_cancel.Text = "Cancel";
            account_button_cancel.Click += account_button_cancel_Click;
            account_button_cancel.MouseEnter += goButton1_MouseEnter;
            account_button_cancel.MouseLeave += goButton1_MouseLeave;
            // 
            // dialog_signUp
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = account_button_cancel;
            ClientSize = new Size(587, 614);
            Controls.Add(account_button_cancel);
            Controls.Add(account_button_signIn);
            Controls.Add(account_text_headerText);
            Controls.Add(account_layoutPanel_footer);
            Controls.Add(panel_header);
            Controls.Add(panel_main);
            Controls.Add(account_toolstrip_headerNav);
            FlatBorder = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "dialog_signUp";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Manage Origins";
            Activated += dialog_signIn_Activated;
            Load += appdialog_Load;
            account_toolstrip_headerNav.ResumeLayout(false);
            account_toolstrip_headerNav.PerformLayout();
            panel_main.ResumeLayout(false);
            panel_main.PerformLayout();
            panel_header.ResumeLayout(false);
            panel_header.PerformLayout();
            account_layoutPanel_footer.ResumeLayout(false);
            account_layoutPanel_footer.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
