/*
 * Shows a borderless modal sign-in dialog and reports the user's choice to its caller through
 * DialogResult: Abort from the header exit button, the cancel button and the guest link, and Retry
 * from the create-account link. The constructor builds every control in InitializeComponent. The
 * Load handler then hooks the passive surfaces' MouseDown to move_window, which hands the press to
 * Windows as a title-bar drag through user32. CreateParams restores the minimize style that the
 * borderless setting removes. Hover handlers swap the exit and cancel colours between a theme
 * colour and a resting grey.
 */
using go.ui.Controls;
using go.ui.Forms;
using System;
using System.Windows.Forms;

namespace PelsaTec
{
    public class dialog_signIn : go.ui.Forms.DarkForm
    {
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private go.ui.Controls.DarkStatusStrip account_toolstrip_headerNav;
        private System.Windows.Forms.ToolStripStatusLabel account_toolstripLabel_headerText;
        private System.Windows.Forms.ToolStripStatusLabel account_toolstripLabel_headerSpacer01;
        private System.Windows.Forms.ToolStripStatusLabel account_toolstripLabel_headerSpacer02;
        private System.Windows.Forms.ToolStripDropDownButton account_toolstripButton_exit;
        private System.Windows.Forms.Panel panel_main;
        private go.ui.Controls.DarkLabel account_label_header;
        private System.Windows.Forms.LinkLabel account_link_forgotUsername;
        private go.ui.Controls.DarkTextBox account_text_password;
        private go.ui.Controls.DarkTextBox account_text_username;
        private System.Windows.Forms.LinkLabel account_link_forgotPassword;
        private System.Windows.Forms.Panel panel_header;
        private go.ui.Controls.DarkLabel account_label_password;
        private go.ui.Controls.DarkLabel temp_label;
        private System.Windows.Forms.LinkLabel account_link_signUp;
        private System.Windows.Forms.LinkLabel account_link_fromWeb;
        private System.Windows.Forms.TableLayoutPanel account_layoutPanel_footer;
        private System.Windows.Forms.LinkLabel account_link_guest;
        private System.Windows.Forms.LinkLabel account_text_headerText;
        private go.ui.Controls.GoButton account_button_signIn;
        private go.ui.Controls.GoButton account_button_cancel;

        /// <summary>
        /// Lets a press on the borderless window's surfaces drag the whole window, as a title bar
        /// would. Only the left button starts a drag.
        /// </summary>
        private void move_window(object sender, MouseEventArgs e)
        {
            // The Win32NT check keeps the user32 calls off platforms where that library cannot be
            // loaded.
            if (e.Button == MouseButtons.Left && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The pressed control holds mouse capture after MouseDown. Releasing it first lets
                // the system's move loop take the mouse.
                ReleaseCapture();

                // Sending a non-client left-button-down at HT_CAPTION makes Windows start its own
                // title-bar drag of this form.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(nint hWnd, int Msg, int wParam, int LPAR);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// WinForms reads this when it creates the window handle, so the extra style is present
        /// from the window's creation.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var Params = base.CreateParams;
                // FormBorderStyle.None drops WS_MINIMIZEBOX. Adding it back lets the system still
                // minimize this window.
                Params.Style |= 0x00020000; // Minimize
                return Params;
            }
        }

        /// <summary>
        /// Message and hit-test codes that move_window passes to SendMessage.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 0xA1;
        const int HT_CAPTION = 0x2;

        /// <summary>
        /// Only these surfaces act as drag handles. Text boxes, links and buttons are left out, so
        /// they keep their normal mouse behaviour.
        /// </summary>
        private async void appdialog_Load(object sender, EventArgs e)
        {
            // Load runs once before the form is first shown, so each surface gets exactly one
            // move_window handler.
            account_toolstripLabel_headerText.MouseDown += move_window;
            account_toolstrip_headerNav.MouseDown += move_window;
            this.MouseDown += move_window;
            panel_header.MouseDown += move_window;
            panel_main.MouseDown += move_window;
            account_label_header.MouseDown += move_window;
            account_label_password.MouseDown += move_window;
        }

        /// <summary>
        /// Paired with the MouseLeave handler below, which restores the grey once the pointer
        /// leaves the exit button.
        /// </summary>
        void header_button_exit_MouseEnter(object sender, EventArgs e)
        {
            this.account_toolstripButton_exit.BackColor = Themes.MyAppTheme.Actions.Exit;


        }

        void header_button_exit_MouseLeave(object sender, EventArgs e)
        {
            // Restores the resting colour, which matches the header strip's designer background.
            // Change both together.
            this.account_toolstripButton_exit.BackColor = System.Drawing.Color.FromArgb(60, 63, 65);
        }

        void header_button_exit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and hands Abort to the caller.
            this.DialogResult = DialogResult.Abort;
            return;
        }

        /// <summary>
        /// Every control field is null until InitializeComponent returns, so the handlers below
        /// rely on the constructor having run first.
        /// </summary>
        public dialog_signIn()
        {
            InitializeComponent();
        }

        void goButton1_MouseEnter(object sender, EventArgs e)
        {
            this.account_button_cancel.BackColor = Themes.MyAppTheme.Actions.Exit;
        }
        /// <summary>
        /// The grey matches account_button_cancel's BackColor in InitializeComponent, so leaving
        /// the button returns it to its designer look.
        /// </summary>
        void goButton1_MouseLeave(object sender, EventArgs e)
        {
            account_button_cancel.BackColor = System.Drawing.Color.FromArgb(60, 63, 65);
        }

        /// <summary>
        /// The form's CancelButton points at this button, so Escape is routed through the same
        /// button that reports Abort.
        /// </summary>
        private void account_button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Abort;
        }

        private void dialog_signIn_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so focus returns to the username box each time the dialog
            // regains focus, even from the password box.
            this.account_text_username.Select();
        }

        private void account_text_headerText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void account_link_fromWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void account_link_guest_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Guest use returns Abort, the same result as cancel and exit.
            DialogResult = System.Windows.Forms.DialogResult.Abort;
        }

        private void account_link_signUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Account creation is reported to the caller as Retry.
            DialogResult = System.Windows.Forms.DialogResult.Retry;
        }

        private void account_button_signIn_Click(object sender, EventArgs e)
        {
            SignIn();
        }

        private async void SignIn()
        {
            return;
        }

        /// <summary>
        /// Disposing is true for an explicit Dispose call; in that case the container is released
        /// before the base form tears down its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, suspends layout on each container while their properties are set,
        /// then resumes it once at the end. The footer table is 531 wide, and its third column is
        /// fixed at 139, so the two 50% columns share 392 and get 196 each. That puts the three
        /// links at x = 3, 199 and 395. The header label uses Spring, so it fills whatever width
        /// the zero-width spacers and the 30-wide exit button leave on the strip. The LinkArea of
        /// (16, 11) makes only the 11 characters starting at index 16 of the header text clickable.
        /// </summary>
        private void InitializeComponent()
        {
            this.account_toolstrip_headerNav = new go.ui.Controls.DarkStatusStrip();
            this.account_toolstripLabel_headerText = new System.Windows.Forms.ToolStripStatusLabel();
            this.account_toolstripLabel_headerSpacer01 = new System.Windows.Forms.ToolStripStatusLabel();
            this.account_toolstripLabel_headerSpacer02 = new System.Windows.Forms.ToolStripStatusLabel();
            this.account_toolstripButton_exit = new System.Windows.Forms.ToolStripDropDownButton();
            this.panel_main = new System.Windows.Forms.Panel();
            this.account_label_password = new go.ui.Controls.DarkLabel();
            this.account_link_forgotPassword = new System.Windows.Forms.LinkLabel();
            this.account_text_password = new go.ui.Controls.DarkTextBox();
            this.account_text_username = new go.ui.Controls.DarkTextBox();
            this.account_label_header = new go.ui.Controls.DarkLabel();
            this.account_link_forgotUsername = new System.Windows.Forms.LinkLabel();
            this.account_link_signUp = new System.Windows.Forms.LinkLabel();
            this.panel_header = new System.Windows.Forms.Panel();
            this.temp_label = new go.ui.Controls.DarkLabel();
            this.account_link_fromWeb = new System.Windows.Forms.LinkLabel();
            this.account_layoutPanel_footer = new System.Windows.Forms.TableLayoutPanel();
            this.account_link_guest = new System.Windows.Forms.LinkLabel();
            this.account_text_headerText = new System.Windows.Forms.LinkLabel();
            this.account_button_signIn = new go.ui.Controls.GoButton();
            this.account_button_cancel = new go.ui.Controls.GoButton();
            this.account_toolstrip_headerNav.SuspendLayout();
            this.panel_main.SuspendLayout();
            this.panel_header.SuspendLayout();
            this.account_layoutPanel_footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // account_toolstrip_headerNav
            // 
            this.account_toolstrip_headerNav.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.account_toolstrip_headerNav.AutoSize = false;
            this.account_toolstrip_headerNav.BackColor = System.Drawing.Color.FromArgb(60, 63, 65);
            this.account_toolstrip_headerNav.Dock = System.Windows.Forms.DockStyle.None;
            this.account_toolstrip_headerNav.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.account_toolstrip_headerNav.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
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
            this.account_toolstripLabel_headerText.Size = new System.Drawing.Size(397, 25);
            this.account_toolstripLabel_headerText.Spring = true;
            this.account_toolstripLabel_headerText.Text = "Sign-in";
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
            // panel_main
            // 
            this.panel_main.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panel_main.Controls.Add(this.account_label_password);
            this.panel_main.Controls.Add(this.account_link_forgotPassword);
            this.panel_main.Controls.Add(this.account_text_password);
            this.panel_main.Controls.Add(this.account_text_username);
            this.panel_main.Controls.Add(this.account_label_header);
            this.panel_main.Controls.Add(this.account_link_forgotUsername);
            this.panel_main.Location = new System.Drawing.Point(26, 219);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(531, 227);
            this.panel_main.TabIndex = 0;
            // 
            // account_label_password
            // 
            this.account_label_password.AutoSize = true;
            this.account_label_password.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_label_password.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.account_label_password.Location = new System.Drawing.Point(18, 116);
            this.account_label_password.Name = "account_label_password";
            this.account_label_password.Size = new System.Drawing.Size(70, 20);
            this.account_label_password.TabIndex = 999;
            this.account_label_password.Text = "Password";
            // 
            // account_link_forgotPassword
            // 
            this.account_link_forgotPassword.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_forgotPassword.AutoSize = true;
            this.account_link_forgotPassword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_link_forgotPassword.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.account_link_forgotPassword.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.account_link_forgotPassword.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.account_link_forgotPassword.Location = new System.Drawing.Point(391, 154);
            this.account_link_forgotPassword.Name = "account_link_forgotPassword";
            this.account_link_forgotPassword.Size = new System.Drawing.Size(95, 15);
            this.account_link_forgotPassword.TabIndex = 0;
            this.account_link_forgotPassword.TabStop = true;
            this.account_link_forgotPassword.Text = "Forgot Password";
            // 
            // account_text_password
            // 
            this.account_text_password.BackColor = System.Drawing.Color.FromArgb(69, 73, 74);
            this.account_text_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.account_text_password.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_text_password.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.account_text_password.Location = new System.Drawing.Point(182, 113);
            this.account_text_password.Name = "account_text_password";
            this.account_text_password.PasswordChar = '*';
            this.account_text_password.Size = new System.Drawing.Size(307, 29);
            this.account_text_password.TabIndex = 2;
            // 
            // account_text_username
            // 
            this.account_text_username.BackColor = System.Drawing.Color.FromArgb(69, 73, 74);
            this.account_text_username.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.account_text_username.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_text_username.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.account_text_username.Location = new System.Drawing.Point(182, 25);
            this.account_text_username.Name = "account_text_username";
            this.account_text_username.Size = new System.Drawing.Size(307, 29);
            this.account_text_username.TabIndex = 1;
            // 
            // account_label_header
            // 
            this.account_label_header.AutoSize = true;
            this.account_label_header.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_label_header.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.account_label_header.Location = new System.Drawing.Point(18, 28);
            this.account_label_header.Name = "account_label_header";
            this.account_label_header.Size = new System.Drawing.Size(134, 20);
            this.account_label_header.TabIndex = 999;
            this.account_label_header.Text = "Username or Email";
            // 
            // account_link_forgotUsername
            // 
            this.account_link_forgotUsername.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_forgotUsername.AutoSize = true;
            this.account_link_forgotUsername.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_link_forgotUsername.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.account_link_forgotUsername.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.account_link_forgotUsername.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.account_link_forgotUsername.Location = new System.Drawing.Point(391, 66);
            this.account_link_forgotUsername.Name = "account_link_forgotUsername";
            this.account_link_forgotUsername.Size = new System.Drawing.Size(98, 15);
            this.account_link_forgotUsername.TabIndex = 0;
            this.account_link_forgotUsername.TabStop = true;
            this.account_link_forgotUsername.Text = "Forgot Username";
            // 
            // account_link_signUp
            // 
            this.account_link_signUp.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_signUp.AutoSize = true;
            this.account_link_signUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.account_link_signUp.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_link_signUp.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.account_link_signUp.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.account_link_signUp.LinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_signUp.Location = new System.Drawing.Point(3, 0);
            this.account_link_signUp.Name = "account_link_signUp";
            this.account_link_signUp.Size = new System.Drawing.Size(190, 41);
            this.account_link_signUp.TabIndex = 0;
            this.account_link_signUp.TabStop = true;
            this.account_link_signUp.Text = "Create an account";
            this.account_link_signUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.account_link_signUp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.account_link_signUp_LinkClicked);
            // 
            // panel_header
            // 
            this.panel_header.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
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
            // account_link_fromWeb
            // 
            this.account_link_fromWeb.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_fromWeb.AutoSize = true;
            this.account_link_fromWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.account_link_fromWeb.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_link_fromWeb.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.account_link_fromWeb.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.account_link_fromWeb.LinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_fromWeb.Location = new System.Drawing.Point(199, 0);
            this.account_link_fromWeb.Name = "account_link_fromWeb";
            this.account_link_fromWeb.Size = new System.Drawing.Size(190, 41);
            this.account_link_fromWeb.TabIndex = 5;
            this.account_link_fromWeb.TabStop = true;
            this.account_link_fromWeb.Text = "Sign-in from web";
            this.account_link_fromWeb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.account_link_fromWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.account_link_fromWeb_LinkClicked);
            // 
            // account_layoutPanel_footer
            // 
            this.account_layoutPanel_footer.ColumnCount = 3;
            this.account_layoutPanel_footer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.account_layoutPanel_footer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.account_layoutPanel_footer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.account_layoutPanel_footer.Controls.Add(this.account_link_guest, 2, 0);
            this.account_layoutPanel_footer.Controls.Add(this.account_link_signUp, 0, 0);
            this.account_layoutPanel_footer.Controls.Add(this.account_link_fromWeb, 1, 0);
            this.account_layoutPanel_footer.Location = new System.Drawing.Point(26, 549);
            this.account_layoutPanel_footer.Name = "account_layoutPanel_footer";
            this.account_layoutPanel_footer.RowCount = 1;
            this.account_layoutPanel_footer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.account_layoutPanel_footer.Size = new System.Drawing.Size(531, 41);
            this.account_layoutPanel_footer.TabIndex = 197;
            // 
            // account_link_guest
            // 
            this.account_link_guest.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_guest.AutoSize = true;
            this.account_link_guest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.account_link_guest.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_link_guest.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.account_link_guest.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.account_link_guest.LinkColor = System.Drawing.Color.DarkOrange;
            this.account_link_guest.Location = new System.Drawing.Point(395, 0);
            this.account_link_guest.Name = "account_link_guest";
            this.account_link_guest.Size = new System.Drawing.Size(133, 41);
            this.account_link_guest.TabIndex = 6;
            this.account_link_guest.TabStop = true;
            this.account_link_guest.Text = "Continue as guest";
            this.account_link_guest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.account_link_guest.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.account_link_guest_LinkClicked);
            // 
            // account_text_headerText
            // 
            this.account_text_headerText.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.account_text_headerText.AutoSize = true;
            this.account_text_headerText.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_text_headerText.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.account_text_headerText.LinkArea = new System.Windows.Forms.LinkArea(16, 11);
            this.account_text_headerText.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.account_text_headerText.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.account_text_headerText.Location = new System.Drawing.Point(26, 173);
            this.account_text_headerText.Name = "account_text_headerText";
            this.account_text_headerText.Size = new System.Drawing.Size(264, 25);
            this.account_text_headerText.TabIndex = 0;
            this.account_text_headerText.TabStop = true;
            this.account_text_headerText.Text = "Login with your FX Gameplan account";
            this.account_text_headerText.UseCompatibleTextRendering = true;
            this.account_text_headerText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.account_text_headerText_LinkClicked);
            // 
            // account_button_signIn
            // 
            this.account_button_signIn.BackColor = System.Drawing.Color.ForestGreen;
            this.account_button_signIn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_button_signIn.ForeColor = System.Drawing.Color.White;
            this.account_button_signIn.Location = new System.Drawing.Point(424, 483);
            this.account_button_signIn.Name = "account_button_signIn";
            this.account_button_signIn.Padding = new System.Windows.Forms.Padding(5);
            this.account_button_signIn.Size = new System.Drawing.Size(133, 40);
            this.account_button_signIn.TabIndex = 1;
            this.account_button_signIn.Text = "Sign-In";
            this.account_button_signIn.Click += new System.EventHandler(this.account_button_signIn_Click);
            // 
            // account_button_cancel
            // 
            this.account_button_cancel.BackColor = System.Drawing.Color.FromArgb(60, 63, 65);
            this.account_button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.account_button_cancel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.account_button_cancel.ForeColor = System.Drawing.Color.White;
            this.account_button_cancel.Location = new System.Drawing.Point(26, 483);
            this.account_button_cancel.Name = "account_button_cancel";
            this.account_button_cancel.Padding = new System.Windows.Forms.Padding(5);
            this.account_button_cancel.Size = new System.Drawing.Size(133, 40);
            this.account_button_cancel.TabIndex = 2;
            this.account_button_cancel.Text = "Cancel";
            this.account_button_cancel.Click += new System.EventHandler(this.account_button_cancel_Click);
            this.account_button_cancel.MouseEnter += new System.EventHandler(this.goButton1_MouseEnter);
            this.account_button_cancel.MouseLeave += new System.EventHandler(this.goButton1_MouseLeave);
            // 
            // dialog_signIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.account_button_cancel;
            this.ClientSize = new System.Drawing.Size(587, 614);
            this.Controls.Add(this.account_button_cancel);
            this.Controls.Add(this.account_button_signIn);
            this.Controls.Add(this.account_text_headerText);
            this.Controls.Add(this.account_layoutPanel_footer);
            this.Controls.Add(this.panel_header);
            this.Controls.Add(this.panel_main);
            this.Controls.Add(this.account_toolstrip_headerNav);
            this.FlatBorder = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "dialog_signIn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Origins";
            this.Activated += new System.EventHandler(this.dialog_signIn_Activated);
            this.Load += new System.EventHandler(this.appdialog_Load);
            this.account_toolstrip_headerNav.ResumeLayout(false);
            this.account_toolstrip_headerNav.PerformLayout();
            this.panel_main.ResumeLayout(false);
            this.panel_main.PerformLayout();
            this.panel_header.ResumeLayout(false);
            this.panel_header.PerformLayout();
            this.account_layoutPanel_footer.ResumeLayout(false);
            this.account_layoutPanel_footer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
