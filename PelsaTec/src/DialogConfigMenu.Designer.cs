namespace PelsaTec
{
    partial class DialogConfigMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogConfigMenu));
            this.headerNav_toolstrip_main = new go.ui.Controls.DarkStatusStrip();
            this.headerNav_toolstripButton_icon = new System.Windows.Forms.ToolStripDropDownButton();
            this.headerNav_toolstripButton_headerText = new System.Windows.Forms.ToolStripStatusLabel();
            this.account_toolstripLabel_headerSpacer01 = new System.Windows.Forms.ToolStripStatusLabel();
            this.account_toolstripLabel_headerSpacer02 = new System.Windows.Forms.ToolStripStatusLabel();
            this.headerNav_toolstripButton_help = new System.Windows.Forms.ToolStripDropDownButton();
            this.headerNav_toolstripButton_exit = new System.Windows.Forms.ToolStripDropDownButton();
            this.dimPanel1 = new go.ui.Controls.DimPanel();
            this.customMenu_text_title = new System.Windows.Forms.TextBox();
            this.customMenu_label_title = new System.Windows.Forms.LinkLabel();
            this.customMenu_text_url = new System.Windows.Forms.TextBox();
            this.dimPanel2 = new go.ui.Controls.DimPanel();
            this.customMenu_label_url = new go.ui.Controls.DarkLabel();
            this.customMenu_label_imagePath = new go.ui.Controls.DarkLabel();
            this.dimPanel3 = new go.ui.Controls.DimPanel();
            this.customMenu_text_path = new System.Windows.Forms.TextBox();
            this.customMenu_label_width = new go.ui.Controls.DarkLabel();
            this.customMenu_label_height = new go.ui.Controls.DarkLabel();
            this.dimPanel5 = new go.ui.Controls.DimPanel();
            this.customMenu_numeric_height = new go.ui.Controls.DarkNumericUpDown();
            this.button_closeWindow = new go.ui.Controls.GoButton();
            this.button_saveWindow = new go.ui.Controls.GoButton();
            this.dimPanel4 = new go.ui.Controls.DimPanel();
            this.customMenu_numeric_width = new go.ui.Controls.DarkNumericUpDown();
            this.customMenu_radio_tightDock = new go.ui.Controls.DarkRadioButton();
            this.customMenu_radio_magnetic = new go.ui.Controls.DarkRadioButton();
            this.customMenu_radio_undock = new go.ui.Controls.DarkRadioButton();
            this.menu_variables = new go.ui.Controls.DarkContextMenu();
            this.menu_variables_pairName = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_variables_pairNameTrim = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripButton_urlVariables = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolstripButton_titleVariables = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolstrip_titleVariables = new go.ui.Controls.DarkToolStrip();
            this.toolstrip_urlVariables = new go.ui.Controls.DarkToolStrip();
            this.darkToolStrip1 = new go.ui.Controls.DarkToolStrip();
            this.toolstripButton_explore = new System.Windows.Forms.ToolStripButton();
            this.headerNav_toolstrip_main.SuspendLayout();
            this.dimPanel1.SuspendLayout();
            this.dimPanel2.SuspendLayout();
            this.dimPanel3.SuspendLayout();
            this.dimPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customMenu_numeric_height)).BeginInit();
            this.dimPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customMenu_numeric_width)).BeginInit();
            this.menu_variables.SuspendLayout();
            this.toolstrip_titleVariables.SuspendLayout();
            this.toolstrip_urlVariables.SuspendLayout();
            this.darkToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerNav_toolstrip_main
            // 
            this.headerNav_toolstrip_main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.headerNav_toolstrip_main.AutoSize = false;
            this.headerNav_toolstrip_main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.headerNav_toolstrip_main.Dock = System.Windows.Forms.DockStyle.None;
            this.headerNav_toolstrip_main.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.headerNav_toolstrip_main.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.headerNav_toolstrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerNav_toolstripButton_icon,
            this.headerNav_toolstripButton_headerText,
            this.account_toolstripLabel_headerSpacer01,
            this.account_toolstripLabel_headerSpacer02,
            this.headerNav_toolstripButton_help,
            this.headerNav_toolstripButton_exit});
            this.headerNav_toolstrip_main.Location = new System.Drawing.Point(7, 1);
            this.headerNav_toolstrip_main.Name = "headerNav_toolstrip_main";
            this.headerNav_toolstrip_main.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
            this.headerNav_toolstrip_main.Size = new System.Drawing.Size(591, 39);
            this.headerNav_toolstrip_main.SizingGrip = false;
            this.headerNav_toolstrip_main.TabIndex = 999;
            this.headerNav_toolstrip_main.Text = "darkStatusStrip2";
            // 
            // headerNav_toolstripButton_icon
            // 
            this.headerNav_toolstripButton_icon.AutoSize = false;
            this.headerNav_toolstripButton_icon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.headerNav_toolstripButton_icon.DoubleClickEnabled = true;
            this.headerNav_toolstripButton_icon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.headerNav_toolstripButton_icon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.headerNav_toolstripButton_icon.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.headerNav_toolstripButton_icon.Name = "headerNav_toolstripButton_icon";
            this.headerNav_toolstripButton_icon.ShowDropDownArrow = false;
            this.headerNav_toolstripButton_icon.Size = new System.Drawing.Size(30, 30);
            this.headerNav_toolstripButton_icon.Text = "toolStripDropDownButton2";
            this.headerNav_toolstripButton_icon.ToolTipText = "Exit Application";
            this.headerNav_toolstripButton_icon.DoubleClick += new System.EventHandler(this.headerNav_toolstripButton_icon_DoubleClick);
            // 
            // headerNav_toolstripButton_headerText
            // 
            this.headerNav_toolstripButton_headerText.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerNav_toolstripButton_headerText.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.headerNav_toolstripButton_headerText.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.headerNav_toolstripButton_headerText.Name = "headerNav_toolstripButton_headerText";
            this.headerNav_toolstripButton_headerText.Size = new System.Drawing.Size(456, 25);
            this.headerNav_toolstripButton_headerText.Spring = true;
            this.headerNav_toolstripButton_headerText.Text = "Manage Custom Menu";
            this.headerNav_toolstripButton_headerText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // headerNav_toolstripButton_help
            // 
            this.headerNav_toolstripButton_help.AutoSize = false;
            this.headerNav_toolstripButton_help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.headerNav_toolstripButton_help.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.headerNav_toolstripButton_help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.headerNav_toolstripButton_help.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.headerNav_toolstripButton_help.Name = "headerNav_toolstripButton_help";
            this.headerNav_toolstripButton_help.ShowDropDownArrow = false;
            this.headerNav_toolstripButton_help.Size = new System.Drawing.Size(30, 30);
            this.headerNav_toolstripButton_help.Text = "toolStripDropDownButton2";
            this.headerNav_toolstripButton_help.ToolTipText = "Exit Application";
            this.headerNav_toolstripButton_help.Click += new System.EventHandler(this.headerNav_toolstripButton_help_Click);
            // 
            // headerNav_toolstripButton_exit
            // 
            this.headerNav_toolstripButton_exit.AutoSize = false;
            this.headerNav_toolstripButton_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.headerNav_toolstripButton_exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.headerNav_toolstripButton_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.headerNav_toolstripButton_exit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.headerNav_toolstripButton_exit.Name = "headerNav_toolstripButton_exit";
            this.headerNav_toolstripButton_exit.ShowDropDownArrow = false;
            this.headerNav_toolstripButton_exit.Size = new System.Drawing.Size(30, 30);
            this.headerNav_toolstripButton_exit.Text = "toolStripDropDownButton2";
            this.headerNav_toolstripButton_exit.ToolTipText = "Exit Application";
            this.headerNav_toolstripButton_exit.Click += new System.EventHandler(this.header_button_exit_Click);
            this.headerNav_toolstripButton_exit.MouseEnter += new System.EventHandler(this.header_button_exit_MouseEnter);
            this.headerNav_toolstripButton_exit.MouseLeave += new System.EventHandler(this.header_button_exit_MouseLeave);
            // 
            // dimPanel1
            // 
            this.dimPanel1.BorderColor = System.Drawing.Color.Empty;
            this.dimPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dimPanel1.Controls.Add(this.customMenu_text_title);
            this.dimPanel1.Location = new System.Drawing.Point(49, 86);
            this.dimPanel1.Name = "dimPanel1";
            this.dimPanel1.Size = new System.Drawing.Size(338, 25);
            this.dimPanel1.TabIndex = 1003;
            // 
            // customMenu_text_title
            // 
            this.customMenu_text_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(74)))));
            this.customMenu_text_title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customMenu_text_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customMenu_text_title.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customMenu_text_title.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.customMenu_text_title.Location = new System.Drawing.Point(0, 0);
            this.customMenu_text_title.Name = "customMenu_text_title";
            this.customMenu_text_title.Size = new System.Drawing.Size(336, 22);
            this.customMenu_text_title.TabIndex = 1015;
            this.customMenu_text_title.TextChanged += new System.EventHandler(this.customMenu_text_title_TextChanged);
            // 
            // customMenu_label_title
            // 
            this.customMenu_label_title.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.customMenu_label_title.AutoSize = true;
            this.customMenu_label_title.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customMenu_label_title.ForeColor = System.Drawing.Color.LightGray;
            this.customMenu_label_title.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.customMenu_label_title.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.customMenu_label_title.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.customMenu_label_title.Location = new System.Drawing.Point(46, 63);
            this.customMenu_label_title.Name = "customMenu_label_title";
            this.customMenu_label_title.Size = new System.Drawing.Size(231, 17);
            this.customMenu_label_title.TabIndex = 1004;
            this.customMenu_label_title.Text = "Enter a title for the custom menu item.";
            // 
            // customMenu_text_url
            // 
            this.customMenu_text_url.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(74)))));
            this.customMenu_text_url.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customMenu_text_url.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customMenu_text_url.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customMenu_text_url.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.customMenu_text_url.Location = new System.Drawing.Point(0, 0);
            this.customMenu_text_url.Name = "customMenu_text_url";
            this.customMenu_text_url.Size = new System.Drawing.Size(337, 22);
            this.customMenu_text_url.TabIndex = 1014;
            // 
            // dimPanel2
            // 
            this.dimPanel2.BorderColor = System.Drawing.Color.Empty;
            this.dimPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dimPanel2.Controls.Add(this.customMenu_text_url);
            this.dimPanel2.Location = new System.Drawing.Point(49, 155);
            this.dimPanel2.Name = "dimPanel2";
            this.dimPanel2.Size = new System.Drawing.Size(339, 25);
            this.dimPanel2.TabIndex = 1015;
            // 
            // customMenu_label_url
            // 
            this.customMenu_label_url.AutoSize = true;
            this.customMenu_label_url.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.customMenu_label_url.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.customMenu_label_url.Location = new System.Drawing.Point(48, 132);
            this.customMenu_label_url.Name = "customMenu_label_url";
            this.customMenu_label_url.Size = new System.Drawing.Size(242, 17);
            this.customMenu_label_url.TabIndex = 1017;
            this.customMenu_label_url.Text = "Enter the URL that the shortcut points to";
            // 
            // customMenu_label_imagePath
            // 
            this.customMenu_label_imagePath.AutoSize = true;
            this.customMenu_label_imagePath.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.customMenu_label_imagePath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.customMenu_label_imagePath.Location = new System.Drawing.Point(48, 200);
            this.customMenu_label_imagePath.Name = "customMenu_label_imagePath";
            this.customMenu_label_imagePath.Size = new System.Drawing.Size(153, 17);
            this.customMenu_label_imagePath.TabIndex = 1020;
            this.customMenu_label_imagePath.Text = "Path to image  (optional)";
            // 
            // dimPanel3
            // 
            this.dimPanel3.BorderColor = System.Drawing.Color.Empty;
            this.dimPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dimPanel3.Controls.Add(this.customMenu_text_path);
            this.dimPanel3.Location = new System.Drawing.Point(49, 223);
            this.dimPanel3.Name = "dimPanel3";
            this.dimPanel3.Size = new System.Drawing.Size(339, 25);
            this.dimPanel3.TabIndex = 1018;
            // 
            // customMenu_text_path
            // 
            this.customMenu_text_path.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(73)))), ((int)(((byte)(74)))));
            this.customMenu_text_path.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customMenu_text_path.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customMenu_text_path.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customMenu_text_path.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.customMenu_text_path.Location = new System.Drawing.Point(0, 0);
            this.customMenu_text_path.Name = "customMenu_text_path";
            this.customMenu_text_path.Size = new System.Drawing.Size(337, 22);
            this.customMenu_text_path.TabIndex = 1014;
            // 
            // customMenu_label_width
            // 
            this.customMenu_label_width.AutoSize = true;
            this.customMenu_label_width.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.customMenu_label_width.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.customMenu_label_width.Location = new System.Drawing.Point(46, 275);
            this.customMenu_label_width.Name = "customMenu_label_width";
            this.customMenu_label_width.Size = new System.Drawing.Size(84, 17);
            this.customMenu_label_width.TabIndex = 1023;
            this.customMenu_label_width.Text = "Default width";
            // 
            // customMenu_label_height
            // 
            this.customMenu_label_height.AutoSize = true;
            this.customMenu_label_height.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.customMenu_label_height.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.customMenu_label_height.Location = new System.Drawing.Point(48, 320);
            this.customMenu_label_height.Name = "customMenu_label_height";
            this.customMenu_label_height.Size = new System.Drawing.Size(89, 17);
            this.customMenu_label_height.TabIndex = 1025;
            this.customMenu_label_height.Text = "Default height";
            // 
            // dimPanel5
            // 
            this.dimPanel5.BorderColor = System.Drawing.Color.Empty;
            this.dimPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dimPanel5.Controls.Add(this.customMenu_numeric_height);
            this.dimPanel5.Location = new System.Drawing.Point(199, 313);
            this.dimPanel5.Name = "dimPanel5";
            this.dimPanel5.Size = new System.Drawing.Size(141, 31);
            this.dimPanel5.TabIndex = 1027;
            // 
            // customMenu_numeric_height
            // 
            this.customMenu_numeric_height.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customMenu_numeric_height.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customMenu_numeric_height.Location = new System.Drawing.Point(0, 0);
            this.customMenu_numeric_height.Maximum = new decimal(new int[] {
            26000,
            0,
            0,
            0});
            this.customMenu_numeric_height.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customMenu_numeric_height.Name = "customMenu_numeric_height";
            this.customMenu_numeric_height.PrefixSymbol = "";
            this.customMenu_numeric_height.Size = new System.Drawing.Size(139, 29);
            this.customMenu_numeric_height.SuffixSymbol = "";
            this.customMenu_numeric_height.TabIndex = 0;
            this.customMenu_numeric_height.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // button_closeWindow
            // 
            this.button_closeWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_closeWindow.BackColor = System.Drawing.Color.Transparent;
            this.button_closeWindow.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_closeWindow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_closeWindow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.button_closeWindow.Location = new System.Drawing.Point(376, 383);
            this.button_closeWindow.Name = "button_closeWindow";
            this.button_closeWindow.Padding = new System.Windows.Forms.Padding(5);
            this.button_closeWindow.Size = new System.Drawing.Size(193, 40);
            this.button_closeWindow.TabIndex = 1029;
            this.button_closeWindow.Text = "Cancel";
            this.button_closeWindow.MouseEnter += new System.EventHandler(this.button_closeWindow_MouseEnter);
            this.button_closeWindow.MouseLeave += new System.EventHandler(this.button_closeWindow_MouseLeave);
            // 
            // button_saveWindow
            // 
            this.button_saveWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_saveWindow.BackColor = System.Drawing.Color.Transparent;
            this.button_saveWindow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_saveWindow.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.button_saveWindow.Location = new System.Drawing.Point(49, 383);
            this.button_saveWindow.Name = "button_saveWindow";
            this.button_saveWindow.Padding = new System.Windows.Forms.Padding(5);
            this.button_saveWindow.Size = new System.Drawing.Size(193, 40);
            this.button_saveWindow.TabIndex = 1030;
            this.button_saveWindow.Text = "Save";
            this.button_saveWindow.Click += new System.EventHandler(this.button_saveWindow_Click);
            this.button_saveWindow.MouseEnter += new System.EventHandler(this.button_saveWindow_MouseEnter);
            this.button_saveWindow.MouseLeave += new System.EventHandler(this.button_saveWindow_MouseLeave);
            // 
            // dimPanel4
            // 
            this.dimPanel4.BorderColor = System.Drawing.Color.Empty;
            this.dimPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dimPanel4.Controls.Add(this.customMenu_numeric_width);
            this.dimPanel4.Location = new System.Drawing.Point(198, 270);
            this.dimPanel4.Name = "dimPanel4";
            this.dimPanel4.Size = new System.Drawing.Size(141, 31);
            this.dimPanel4.TabIndex = 1031;
            // 
            // customMenu_numeric_width
            // 
            this.customMenu_numeric_width.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customMenu_numeric_width.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customMenu_numeric_width.Location = new System.Drawing.Point(0, 0);
            this.customMenu_numeric_width.Maximum = new decimal(new int[] {
            26000,
            0,
            0,
            0});
            this.customMenu_numeric_width.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.customMenu_numeric_width.Name = "customMenu_numeric_width";
            this.customMenu_numeric_width.PrefixSymbol = "";
            this.customMenu_numeric_width.Size = new System.Drawing.Size(139, 29);
            this.customMenu_numeric_width.SuffixSymbol = "";
            this.customMenu_numeric_width.TabIndex = 0;
            this.customMenu_numeric_width.Value = new decimal(new int[] {
            800,
            0,
            0,
            0});
            // 
            // customMenu_radio_tightDock
            // 
            this.customMenu_radio_tightDock.AutoSize = true;
            this.customMenu_radio_tightDock.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.customMenu_radio_tightDock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.customMenu_radio_tightDock.Location = new System.Drawing.Point(399, 270);
            this.customMenu_radio_tightDock.Name = "customMenu_radio_tightDock";
            this.customMenu_radio_tightDock.Size = new System.Drawing.Size(104, 19);
            this.customMenu_radio_tightDock.TabIndex = 1032;
            this.customMenu_radio_tightDock.Text = "Tightly Docked";
            // 
            // customMenu_radio_magnetic
            // 
            this.customMenu_radio_magnetic.AutoSize = true;
            this.customMenu_radio_magnetic.Checked = true;
            this.customMenu_radio_magnetic.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.customMenu_radio_magnetic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.customMenu_radio_magnetic.Location = new System.Drawing.Point(399, 307);
            this.customMenu_radio_magnetic.Name = "customMenu_radio_magnetic";
            this.customMenu_radio_magnetic.Size = new System.Drawing.Size(105, 19);
            this.customMenu_radio_magnetic.TabIndex = 1033;
            this.customMenu_radio_magnetic.TabStop = true;
            this.customMenu_radio_magnetic.Text = "Magnetic Dock";
            // 
            // customMenu_radio_undock
            // 
            this.customMenu_radio_undock.AutoSize = true;
            this.customMenu_radio_undock.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.customMenu_radio_undock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.customMenu_radio_undock.Location = new System.Drawing.Point(399, 341);
            this.customMenu_radio_undock.Name = "customMenu_radio_undock";
            this.customMenu_radio_undock.Size = new System.Drawing.Size(79, 19);
            this.customMenu_radio_undock.TabIndex = 1034;
            this.customMenu_radio_undock.Text = "Undocked";
            // 
            // menu_variables
            // 
            this.menu_variables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.menu_variables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.menu_variables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_variables_pairName,
            this.menu_variables_pairNameTrim});
            this.menu_variables.Name = "menu_variables";
            this.menu_variables.OwnerItem = this.toolstripButton_titleVariables;
            this.menu_variables.Size = new System.Drawing.Size(170, 48);
            // 
            // menu_variables_pairName
            // 
            this.menu_variables_pairName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.menu_variables_pairName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu_variables_pairName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.menu_variables_pairName.Name = "menu_variables_pairName";
            this.menu_variables_pairName.Size = new System.Drawing.Size(169, 22);
            this.menu_variables_pairName.Text = "{pairName}";
            this.menu_variables_pairName.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // menu_variables_pairNameTrim
            // 
            this.menu_variables_pairNameTrim.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.menu_variables_pairNameTrim.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu_variables_pairNameTrim.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.menu_variables_pairNameTrim.Name = "menu_variables_pairNameTrim";
            this.menu_variables_pairNameTrim.Size = new System.Drawing.Size(169, 22);
            this.menu_variables_pairNameTrim.Text = "{pairName.Trim}";
            this.menu_variables_pairNameTrim.Click += new System.EventHandler(this.menu_variables_pairNameTrim_Click);
            // 
            // toolstripButton_urlVariables
            // 
            this.toolstripButton_urlVariables.AutoSize = false;
            this.toolstripButton_urlVariables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripButton_urlVariables.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripButton_urlVariables.DropDown = this.menu_variables;
            this.toolstripButton_urlVariables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripButton_urlVariables.Image = ((System.Drawing.Image)(resources.GetObject("toolstripButton_urlVariables.Image")));
            this.toolstripButton_urlVariables.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripButton_urlVariables.Name = "toolstripButton_urlVariables";
            this.toolstripButton_urlVariables.Size = new System.Drawing.Size(35, 32);
            this.toolstripButton_urlVariables.Text = "toolStripDropDownButton1";
            this.toolstripButton_urlVariables.Click += new System.EventHandler(this.toolstripButton_urlVariables_Click);
            // 
            // toolstripButton_titleVariables
            // 
            this.toolstripButton_titleVariables.AutoSize = false;
            this.toolstripButton_titleVariables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripButton_titleVariables.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripButton_titleVariables.DropDown = this.menu_variables;
            this.toolstripButton_titleVariables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripButton_titleVariables.Image = ((System.Drawing.Image)(resources.GetObject("toolstripButton_titleVariables.Image")));
            this.toolstripButton_titleVariables.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripButton_titleVariables.Name = "toolstripButton_titleVariables";
            this.toolstripButton_titleVariables.Size = new System.Drawing.Size(35, 32);
            this.toolstripButton_titleVariables.Text = "toolStripDropDownButton1";
            this.toolstripButton_titleVariables.Click += new System.EventHandler(this.toolstripButton_titleVariables_Click);
            // 
            // toolstrip_titleVariables
            // 
            this.toolstrip_titleVariables.AutoSize = false;
            this.toolstrip_titleVariables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_titleVariables.Dock = System.Windows.Forms.DockStyle.None;
            this.toolstrip_titleVariables.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolstrip_titleVariables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_titleVariables.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolstrip_titleVariables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripButton_titleVariables});
            this.toolstrip_titleVariables.Location = new System.Drawing.Point(393, 81);
            this.toolstrip_titleVariables.Name = "toolstrip_titleVariables";
            this.toolstrip_titleVariables.Size = new System.Drawing.Size(67, 35);
            this.toolstrip_titleVariables.TabIndex = 1035;
            this.toolstrip_titleVariables.Text = "darkToolStrip1";
            // 
            // toolstrip_urlVariables
            // 
            this.toolstrip_urlVariables.AutoSize = false;
            this.toolstrip_urlVariables.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_urlVariables.Dock = System.Windows.Forms.DockStyle.None;
            this.toolstrip_urlVariables.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolstrip_urlVariables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_urlVariables.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolstrip_urlVariables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripButton_urlVariables});
            this.toolstrip_urlVariables.Location = new System.Drawing.Point(393, 150);
            this.toolstrip_urlVariables.Name = "toolstrip_urlVariables";
            this.toolstrip_urlVariables.Size = new System.Drawing.Size(67, 35);
            this.toolstrip_urlVariables.TabIndex = 1036;
            this.toolstrip_urlVariables.Text = "darkToolStrip1";
            // 
            // darkToolStrip1
            // 
            this.darkToolStrip1.AutoSize = false;
            this.darkToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.darkToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.darkToolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.darkToolStrip1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.darkToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.darkToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripButton_explore});
            this.darkToolStrip1.Location = new System.Drawing.Point(393, 218);
            this.darkToolStrip1.Name = "darkToolStrip1";
            this.darkToolStrip1.Size = new System.Drawing.Size(67, 35);
            this.darkToolStrip1.TabIndex = 1037;
            this.darkToolStrip1.Text = "darkToolStrip1";
            // 
            // toolstripButton_explore
            // 
            this.toolstripButton_explore.AutoSize = false;
            this.toolstripButton_explore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripButton_explore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripButton_explore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripButton_explore.Image = ((System.Drawing.Image)(resources.GetObject("toolstripButton_explore.Image")));
            this.toolstripButton_explore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripButton_explore.Name = "toolstripButton_explore";
            this.toolstripButton_explore.Size = new System.Drawing.Size(32, 32);
            this.toolstripButton_explore.Text = "toolStripButton1";
            this.toolstripButton_explore.Click += new System.EventHandler(this.toolstripButton_explore_Click);
            // 
            // DialogConfigMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 448);
            this.Controls.Add(this.darkToolStrip1);
            this.Controls.Add(this.toolstrip_urlVariables);
            this.Controls.Add(this.toolstrip_titleVariables);
            this.Controls.Add(this.customMenu_radio_undock);
            this.Controls.Add(this.customMenu_radio_magnetic);
            this.Controls.Add(this.customMenu_radio_tightDock);
            this.Controls.Add(this.dimPanel4);
            this.Controls.Add(this.button_saveWindow);
            this.Controls.Add(this.button_closeWindow);
            this.Controls.Add(this.dimPanel5);
            this.Controls.Add(this.customMenu_label_height);
            this.Controls.Add(this.customMenu_label_width);
            this.Controls.Add(this.customMenu_label_imagePath);
            this.Controls.Add(this.dimPanel3);
            this.Controls.Add(this.customMenu_label_url);
            this.Controls.Add(this.dimPanel2);
            this.Controls.Add(this.customMenu_label_title);
            this.Controls.Add(this.dimPanel1);
            this.Controls.Add(this.headerNav_toolstrip_main);
            this.FlatBorder = true;
            this.FlatBorderColor = System.Drawing.Color.ForestGreen;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DialogConfigMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Origins";
            this.Load += new System.EventHandler(this.FormLoad);
            this.headerNav_toolstrip_main.ResumeLayout(false);
            this.headerNav_toolstrip_main.PerformLayout();
            this.dimPanel1.ResumeLayout(false);
            this.dimPanel1.PerformLayout();
            this.dimPanel2.ResumeLayout(false);
            this.dimPanel2.PerformLayout();
            this.dimPanel3.ResumeLayout(false);
            this.dimPanel3.PerformLayout();
            this.dimPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customMenu_numeric_height)).EndInit();
            this.dimPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customMenu_numeric_width)).EndInit();
            this.menu_variables.ResumeLayout(false);
            this.toolstrip_titleVariables.ResumeLayout(false);
            this.toolstrip_titleVariables.PerformLayout();
            this.toolstrip_urlVariables.ResumeLayout(false);
            this.toolstrip_urlVariables.PerformLayout();
            this.darkToolStrip1.ResumeLayout(false);
            this.darkToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private go.ui.Controls.DarkStatusStrip headerNav_toolstrip_main;
        private System.Windows.Forms.ToolStripStatusLabel headerNav_toolstripButton_headerText;
        private System.Windows.Forms.ToolStripStatusLabel account_toolstripLabel_headerSpacer01;
        private System.Windows.Forms.ToolStripStatusLabel account_toolstripLabel_headerSpacer02;
        private System.Windows.Forms.ToolStripDropDownButton headerNav_toolstripButton_exit;
        private go.ui.Controls.DimPanel dimPanel1;
        private System.Windows.Forms.LinkLabel customMenu_label_title;
        private System.Windows.Forms.TextBox customMenu_text_url;
        private go.ui.Controls.DimPanel dimPanel2;
        private go.ui.Controls.DarkLabel customMenu_label_url;
        private System.Windows.Forms.ToolStripDropDownButton headerNav_toolstripButton_help;
        private System.Windows.Forms.ToolStripDropDownButton headerNav_toolstripButton_icon;
        private go.ui.Controls.DarkLabel customMenu_label_imagePath;
        private go.ui.Controls.DimPanel dimPanel3;
        private System.Windows.Forms.TextBox customMenu_text_path;
        private go.ui.Controls.DarkLabel customMenu_label_width;
        private go.ui.Controls.DarkLabel customMenu_label_height;
        private go.ui.Controls.DimPanel dimPanel5;
        private go.ui.Controls.GoButton button_closeWindow;
        private go.ui.Controls.GoButton button_saveWindow;
        private System.Windows.Forms.TextBox customMenu_text_title;
        private go.ui.Controls.DarkNumericUpDown customMenu_numeric_height;
        private go.ui.Controls.DimPanel dimPanel4;
        private go.ui.Controls.DarkNumericUpDown customMenu_numeric_width;
        private go.ui.Controls.DarkRadioButton customMenu_radio_tightDock;
        private go.ui.Controls.DarkRadioButton customMenu_radio_magnetic;
        private go.ui.Controls.DarkRadioButton customMenu_radio_undock;
        private go.ui.Controls.DarkContextMenu menu_variables;
        private System.Windows.Forms.ToolStripMenuItem menu_variables_pairName;
        private System.Windows.Forms.ToolStripMenuItem menu_variables_pairNameTrim;
        private System.Windows.Forms.ToolStripDropDownButton toolstripButton_urlVariables;
        private go.ui.Controls.DarkToolStrip toolstrip_titleVariables;
        private System.Windows.Forms.ToolStripDropDownButton toolstripButton_titleVariables;
        private go.ui.Controls.DarkToolStrip toolstrip_urlVariables;
        private go.ui.Controls.DarkToolStrip darkToolStrip1;
        private System.Windows.Forms.ToolStripButton toolstripButton_explore;
    }
}
