namespace PelsaTec
{
    partial class FormActivity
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
            this.panel_logs = new System.Windows.Forms.Panel();
            this.splitter_logs_Main = new System.Windows.Forms.SplitContainer();
            this.panel_logs_Settings = new System.Windows.Forms.Panel();
            this.picture_settings_endDate = new System.Windows.Forms.PictureBox();
            this.picture_settings_startDate = new System.Windows.Forms.PictureBox();
            this.label_logs_settings_customTimeframeEnd = new go.ui.Controls.DarkLabel();
            this.label_logs_settings_customTimeframe = new go.ui.Controls.DarkLabel();
            this.label_logs_settings_customTimeframeStart = new go.ui.Controls.DarkLabel();
            this.datepick_Settings_endTime = new System.Windows.Forms.DateTimePicker();
            this.datepick_Settings_startTime = new System.Windows.Forms.DateTimePicker();
            this.label_logs_Settings_TrackDirectory = new go.ui.Controls.DarkLabel();
            this.label_logs_Settings_LoggingRecommended = new go.ui.Controls.DarkLabel();
            this.numeric_logs_Settings_TrackPeriod = new go.ui.Controls.DarkNumericUpDown();
            this.label_logs_Settings_StoredMB = new go.ui.Controls.DarkLabel();
            this.label_logs_Settings_Days = new go.ui.Controls.DarkLabel();
            this.label_logs_Settings_TrackPeriod = new go.ui.Controls.DarkLabel();
            this.label_logs_Settings_Header = new go.ui.Controls.DarkLabel();
            this.label_logs_Settings_StoredDirectory = new go.ui.Controls.DarkLabel();
            this.label_logs_Settings_TrackActivity = new go.ui.Controls.DarkLabel();
            this.combo_logs_Settings_TrackActivity = new go.ui.Controls.DarkCombobox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listview_logs = new ComponentOwl.BetterListView.BetterListView();
            this.toolstrip_logsMain = new go.ui.Controls.DarkToolStrip();
            this.toolstripbutton_logsMain_FilterActivity = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolstripbutton_logsMain_ShowCreateOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripbutton_logsMain_ShowModifyOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripbutton_logsMain_ShowReduceOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripbutton_logsMain_FilterActivitySeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripbutton_logsMain_ShowAppNotices = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripbutton_logsMain_ShowInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripbutton_logsMain_ShowWarnings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripbutton_logsMain_ShowErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripbutton_logsMain_showDebug = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripbutton_logsMain_SettingsView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripbutton_logsMain_TimeframeBar = new System.Windows.Forms.ToolStripSplitButton();
            this.toolstripbutton_logsMain_help = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripbutton_logsMain_Save = new System.Windows.Forms.ToolStripButton();
            this.toolstripbutton_logsMain_toClipboard = new System.Windows.Forms.ToolStripButton();
            this.toolstripbutton_logsMain_refresh = new System.Windows.Forms.ToolStripButton();
            this.statusbar_logsMain = new go.ui.Controls.DarkStatusStrip();
            this.label_statusbar_logsListStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_logs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter_logs_Main)).BeginInit();
            this.splitter_logs_Main.Panel1.SuspendLayout();
            this.splitter_logs_Main.Panel2.SuspendLayout();
            this.splitter_logs_Main.SuspendLayout();
            this.panel_logs_Settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_settings_endDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_settings_startDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_logs_Settings_TrackPeriod)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listview_logs)).BeginInit();
            this.toolstrip_logsMain.SuspendLayout();
            this.statusbar_logsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_logs
            // 
            this.panel_logs.Controls.Add(this.splitter_logs_Main);
            this.panel_logs.Controls.Add(this.toolstrip_logsMain);
            this.panel_logs.Controls.Add(this.statusbar_logsMain);
            this.panel_logs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_logs.Location = new System.Drawing.Point(0, 0);
            this.panel_logs.Name = "panel_logs";
            this.panel_logs.Size = new System.Drawing.Size(1155, 680);
            this.panel_logs.TabIndex = 195;
            // 
            // splitter_logs_Main
            // 
            this.splitter_logs_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter_logs_Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitter_logs_Main.IsSplitterFixed = true;
            this.splitter_logs_Main.Location = new System.Drawing.Point(0, 35);
            this.splitter_logs_Main.Name = "splitter_logs_Main";
            this.splitter_logs_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitter_logs_Main.Panel1.Controls.Add(this.panel_logs_Settings);
            this.splitter_logs_Main.Panel2.Controls.Add(this.panel1);
            this.splitter_logs_Main.Size = new System.Drawing.Size(1155, 613);
            this.splitter_logs_Main.SplitterDistance = 200;
            this.splitter_logs_Main.TabIndex = 179;
            // 
            // panel_logs_Settings
            // 
            this.panel_logs_Settings.Controls.Add(this.picture_settings_endDate);
            this.panel_logs_Settings.Controls.Add(this.picture_settings_startDate);
            this.panel_logs_Settings.Controls.Add(this.label_logs_settings_customTimeframeEnd);
            this.panel_logs_Settings.Controls.Add(this.label_logs_settings_customTimeframe);
            this.panel_logs_Settings.Controls.Add(this.label_logs_settings_customTimeframeStart);
            this.panel_logs_Settings.Controls.Add(this.datepick_Settings_endTime);
            this.panel_logs_Settings.Controls.Add(this.datepick_Settings_startTime);
            this.panel_logs_Settings.Controls.Add(this.label_logs_Settings_TrackDirectory);
            this.panel_logs_Settings.Controls.Add(this.label_logs_Settings_LoggingRecommended);
            this.panel_logs_Settings.Controls.Add(this.numeric_logs_Settings_TrackPeriod);
            this.panel_logs_Settings.Controls.Add(this.label_logs_Settings_StoredMB);
            this.panel_logs_Settings.Controls.Add(this.label_logs_Settings_Days);
            this.panel_logs_Settings.Controls.Add(this.label_logs_Settings_TrackPeriod);
            this.panel_logs_Settings.Controls.Add(this.label_logs_Settings_Header);
            this.panel_logs_Settings.Controls.Add(this.label_logs_Settings_StoredDirectory);
            this.panel_logs_Settings.Controls.Add(this.label_logs_Settings_TrackActivity);
            this.panel_logs_Settings.Controls.Add(this.combo_logs_Settings_TrackActivity);
            this.panel_logs_Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_logs_Settings.Location = new System.Drawing.Point(0, 0);
            this.panel_logs_Settings.Name = "panel_logs_Settings";
            this.panel_logs_Settings.Size = new System.Drawing.Size(1155, 200);
            this.panel_logs_Settings.TabIndex = 0;
            // 
            // picture_settings_endDate
            // 
            this.picture_settings_endDate.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picture_settings_endDate.Location = new System.Drawing.Point(469, 161);
            this.picture_settings_endDate.Name = "picture_settings_endDate";
            this.picture_settings_endDate.Size = new System.Drawing.Size(16, 16);
            this.picture_settings_endDate.TabIndex = 185;
            this.picture_settings_endDate.TabStop = false;
            // 
            // picture_settings_startDate
            // 
            this.picture_settings_startDate.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.picture_settings_startDate.Location = new System.Drawing.Point(164, 161);
            this.picture_settings_startDate.Name = "picture_settings_startDate";
            this.picture_settings_startDate.Size = new System.Drawing.Size(16, 16);
            this.picture_settings_startDate.TabIndex = 184;
            this.picture_settings_startDate.TabStop = false;
            // 
            // label_logs_settings_customTimeframeEnd
            // 
            this.label_logs_settings_customTimeframeEnd.AutoSize = true;
            this.label_logs_settings_customTimeframeEnd.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_settings_customTimeframeEnd.ForeColor = System.Drawing.Color.DarkGray;
            this.label_logs_settings_customTimeframeEnd.Location = new System.Drawing.Point(487, 160);
            this.label_logs_settings_customTimeframeEnd.Name = "label_logs_settings_customTimeframeEnd";
            this.label_logs_settings_customTimeframeEnd.Size = new System.Drawing.Size(61, 17);
            this.label_logs_settings_customTimeframeEnd.TabIndex = 183;
            this.label_logs_settings_customTimeframeEnd.Text = "End Date";
            // 
            // label_logs_settings_customTimeframe
            // 
            this.label_logs_settings_customTimeframe.AutoSize = true;
            this.label_logs_settings_customTimeframe.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_settings_customTimeframe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label_logs_settings_customTimeframe.Location = new System.Drawing.Point(29, 160);
            this.label_logs_settings_customTimeframe.Name = "label_logs_settings_customTimeframe";
            this.label_logs_settings_customTimeframe.Size = new System.Drawing.Size(118, 17);
            this.label_logs_settings_customTimeframe.TabIndex = 182;
            this.label_logs_settings_customTimeframe.Text = "Custom Timeframe";
            // 
            // label_logs_settings_customTimeframeStart
            // 
            this.label_logs_settings_customTimeframeStart.AutoSize = true;
            this.label_logs_settings_customTimeframeStart.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_settings_customTimeframeStart.ForeColor = System.Drawing.Color.DarkGray;
            this.label_logs_settings_customTimeframeStart.Location = new System.Drawing.Point(183, 160);
            this.label_logs_settings_customTimeframeStart.Name = "label_logs_settings_customTimeframeStart";
            this.label_logs_settings_customTimeframeStart.Size = new System.Drawing.Size(66, 17);
            this.label_logs_settings_customTimeframeStart.TabIndex = 181;
            this.label_logs_settings_customTimeframeStart.Text = "Start Date";
            // 
            // datepick_Settings_endTime
            // 
            this.datepick_Settings_endTime.CustomFormat = "MM/dd/yyyy";
            this.datepick_Settings_endTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.datepick_Settings_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datepick_Settings_endTime.Location = new System.Drawing.Point(564, 157);
            this.datepick_Settings_endTime.Name = "datepick_Settings_endTime";
            this.datepick_Settings_endTime.Size = new System.Drawing.Size(181, 25);
            this.datepick_Settings_endTime.TabIndex = 17;
            this.datepick_Settings_endTime.ValueChanged += new System.EventHandler(this.toolstripitem_datepick_endTime_ValueChanged);
            // 
            // datepick_Settings_startTime
            // 
            this.datepick_Settings_startTime.CustomFormat = "MM/dd/yyyy";
            this.datepick_Settings_startTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.datepick_Settings_startTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datepick_Settings_startTime.Location = new System.Drawing.Point(267, 157);
            this.datepick_Settings_startTime.Name = "datepick_Settings_startTime";
            this.datepick_Settings_startTime.Size = new System.Drawing.Size(187, 25);
            this.datepick_Settings_startTime.TabIndex = 16;
            this.datepick_Settings_startTime.ValueChanged += new System.EventHandler(this.toolstripitem_datepick_startTime_ValueChanged);
            // 
            // label_logs_Settings_TrackDirectory
            // 
            this.label_logs_Settings_TrackDirectory.AutoSize = true;
            this.label_logs_Settings_TrackDirectory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_logs_Settings_TrackDirectory.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_Settings_TrackDirectory.ForeColor = System.Drawing.Color.DarkGray;
            this.label_logs_Settings_TrackDirectory.Location = new System.Drawing.Point(240, 121);
            this.label_logs_Settings_TrackDirectory.Name = "label_logs_Settings_TrackDirectory";
            this.label_logs_Settings_TrackDirectory.Size = new System.Drawing.Size(33, 17);
            this.label_logs_Settings_TrackDirectory.TabIndex = 14;
            this.label_logs_Settings_TrackDirectory.Text = "Path";
            this.label_logs_Settings_TrackDirectory.Click += new System.EventHandler(this.label_logs_Settings_TrackDirectory_Click_1);
            // 
            // label_logs_Settings_LoggingRecommended
            // 
            this.label_logs_Settings_LoggingRecommended.AutoSize = true;
            this.label_logs_Settings_LoggingRecommended.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_Settings_LoggingRecommended.ForeColor = System.Drawing.Color.IndianRed;
            this.label_logs_Settings_LoggingRecommended.Location = new System.Drawing.Point(359, 46);
            this.label_logs_Settings_LoggingRecommended.Name = "label_logs_Settings_LoggingRecommended";
            this.label_logs_Settings_LoggingRecommended.Size = new System.Drawing.Size(179, 20);
            this.label_logs_Settings_LoggingRecommended.TabIndex = 12;
            this.label_logs_Settings_LoggingRecommended.Text = "Logging is recommended";
            this.label_logs_Settings_LoggingRecommended.Visible = false;
            // 
            // numeric_logs_Settings_TrackPeriod
            // 
            this.numeric_logs_Settings_TrackPeriod.Location = new System.Drawing.Point(164, 83);
            this.numeric_logs_Settings_TrackPeriod.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_logs_Settings_TrackPeriod.Name = "numeric_logs_Settings_TrackPeriod";
            this.numeric_logs_Settings_TrackPeriod.Size = new System.Drawing.Size(70, 23);
            this.numeric_logs_Settings_TrackPeriod.TabIndex = 11;
            this.numeric_logs_Settings_TrackPeriod.ValueChanged += new System.EventHandler(this.numeric_logs_Settings_TrackPeriod_ValueChanged_1);
            // 
            // label_logs_Settings_StoredMB
            // 
            this.label_logs_Settings_StoredMB.AutoSize = true;
            this.label_logs_Settings_StoredMB.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_Settings_StoredMB.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.label_logs_Settings_StoredMB.Location = new System.Drawing.Point(163, 121);
            this.label_logs_Settings_StoredMB.Name = "label_logs_Settings_StoredMB";
            this.label_logs_Settings_StoredMB.Size = new System.Drawing.Size(15, 17);
            this.label_logs_Settings_StoredMB.TabIndex = 10;
            this.label_logs_Settings_StoredMB.Text = "0";
            // 
            // label_logs_Settings_Days
            // 
            this.label_logs_Settings_Days.AutoSize = true;
            this.label_logs_Settings_Days.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_Settings_Days.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label_logs_Settings_Days.Location = new System.Drawing.Point(240, 86);
            this.label_logs_Settings_Days.Name = "label_logs_Settings_Days";
            this.label_logs_Settings_Days.Size = new System.Drawing.Size(44, 17);
            this.label_logs_Settings_Days.TabIndex = 9;
            this.label_logs_Settings_Days.Text = "Day(s)";
            // 
            // label_logs_Settings_TrackPeriod
            // 
            this.label_logs_Settings_TrackPeriod.AutoSize = true;
            this.label_logs_Settings_TrackPeriod.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_Settings_TrackPeriod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label_logs_Settings_TrackPeriod.Location = new System.Drawing.Point(29, 83);
            this.label_logs_Settings_TrackPeriod.Name = "label_logs_Settings_TrackPeriod";
            this.label_logs_Settings_TrackPeriod.Size = new System.Drawing.Size(80, 17);
            this.label_logs_Settings_TrackPeriod.TabIndex = 7;
            this.label_logs_Settings_TrackPeriod.Text = "Track Period";
            // 
            // label_logs_Settings_Header
            // 
            this.label_logs_Settings_Header.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_Settings_Header.ForeColor = System.Drawing.Color.DarkGray;
            this.label_logs_Settings_Header.Location = new System.Drawing.Point(7, 9);
            this.label_logs_Settings_Header.Name = "label_logs_Settings_Header";
            this.label_logs_Settings_Header.Size = new System.Drawing.Size(804, 32);
            this.label_logs_Settings_Header.TabIndex = 5;
            this.label_logs_Settings_Header.Text = "These settings affect local activity logging only, and do not affect your actual broker's logging or records.";
            // 
            // label_logs_Settings_StoredDirectory
            // 
            this.label_logs_Settings_StoredDirectory.AutoSize = true;
            this.label_logs_Settings_StoredDirectory.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_Settings_StoredDirectory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label_logs_Settings_StoredDirectory.Location = new System.Drawing.Point(29, 121);
            this.label_logs_Settings_StoredDirectory.Name = "label_logs_Settings_StoredDirectory";
            this.label_logs_Settings_StoredDirectory.Size = new System.Drawing.Size(61, 17);
            this.label_logs_Settings_StoredDirectory.TabIndex = 3;
            this.label_logs_Settings_StoredDirectory.Text = "Directory";
            // 
            // label_logs_Settings_TrackActivity
            // 
            this.label_logs_Settings_TrackActivity.AutoSize = true;
            this.label_logs_Settings_TrackActivity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_logs_Settings_TrackActivity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label_logs_Settings_TrackActivity.Location = new System.Drawing.Point(29, 45);
            this.label_logs_Settings_TrackActivity.Name = "label_logs_Settings_TrackActivity";
            this.label_logs_Settings_TrackActivity.Size = new System.Drawing.Size(82, 17);
            this.label_logs_Settings_TrackActivity.TabIndex = 1;
            this.label_logs_Settings_TrackActivity.Text = "Track Activity";
            // 
            // combo_logs_Settings_TrackActivity
            // 
            this.combo_logs_Settings_TrackActivity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.combo_logs_Settings_TrackActivity.FormattingEnabled = true;
            this.combo_logs_Settings_TrackActivity.Location = new System.Drawing.Point(164, 44);
            this.combo_logs_Settings_TrackActivity.Name = "combo_logs_Settings_TrackActivity";
            this.combo_logs_Settings_TrackActivity.Size = new System.Drawing.Size(189, 24);
            this.combo_logs_Settings_TrackActivity.TabIndex = 0;
            this.combo_logs_Settings_TrackActivity.SelectedIndexChanged += new System.EventHandler(this.combo_logs_Settings_TrackActivity_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listview_logs);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1155, 409);
            this.panel1.TabIndex = 0;
            // 
            // listview_logs
            // 
            this.listview_logs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listview_logs.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listview_logs.HeaderStyle = ComponentOwl.BetterListView.BetterListViewHeaderStyle.Sortable;
            this.listview_logs.HideSelectionMode = ComponentOwl.BetterListView.BetterListViewHideSelectionMode.Disable;
            this.listview_logs.HotTracking = ComponentOwl.BetterListView.BetterListViewHotTracking.None;
            this.listview_logs.Location = new System.Drawing.Point(0, 0);
            this.listview_logs.Name = "listview_logs";
            this.listview_logs.ShowGroups = true;
            this.listview_logs.Size = new System.Drawing.Size(1155, 409);
            this.listview_logs.TabIndex = 180;
            this.listview_logs.ColumnWidthChanged += new ComponentOwl.BetterListView.BetterListViewColumnWidthChangedEventHandler(this.listview_logs_ColumnWidthChanged);
            // 
            // toolstrip_logsMain
            // 
            this.toolstrip_logsMain.AutoSize = false;
            this.toolstrip_logsMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_logsMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolstrip_logsMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_logsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolstrip_logsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripbutton_logsMain_FilterActivity,
            this.toolstripbutton_logsMain_SettingsView,
            this.toolStripSeparator2,
            this.toolstripbutton_logsMain_TimeframeBar,
            this.toolstripbutton_logsMain_help,
            this.toolStripSeparator3,
            this.toolstripbutton_logsMain_Save,
            this.toolstripbutton_logsMain_toClipboard,
            this.toolstripbutton_logsMain_refresh});
            this.toolstrip_logsMain.Location = new System.Drawing.Point(0, 0);
            this.toolstrip_logsMain.Name = "toolstrip_logsMain";
            this.toolstrip_logsMain.Size = new System.Drawing.Size(1155, 35);
            this.toolstrip_logsMain.TabIndex = 178;
            this.toolstrip_logsMain.Text = "darkToolStrip1";
            // 
            // toolstripbutton_logsMain_FilterActivity
            // 
            this.toolstripbutton_logsMain_FilterActivity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_FilterActivity.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripbutton_logsMain_ShowCreateOrders,
            this.toolstripbutton_logsMain_ShowModifyOrders,
            this.toolstripbutton_logsMain_ShowReduceOrders,
            this.toolstripbutton_logsMain_FilterActivitySeparator01,
            this.toolstripbutton_logsMain_ShowAppNotices,
            this.toolStripSeparator1,
            this.toolstripbutton_logsMain_ShowInformation,
            this.toolstripbutton_logsMain_ShowWarnings,
            this.toolstripbutton_logsMain_ShowErrors,
            this.toolstripbutton_logsMain_showDebug});
            this.toolstripbutton_logsMain_FilterActivity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstripbutton_logsMain_FilterActivity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_FilterActivity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripbutton_logsMain_FilterActivity.Name = "toolstripbutton_logsMain_FilterActivity";
            this.toolstripbutton_logsMain_FilterActivity.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolstripbutton_logsMain_FilterActivity.Size = new System.Drawing.Size(58, 32);
            this.toolstripbutton_logsMain_FilterActivity.Text = "&View";
            // 
            // toolstripbutton_logsMain_ShowCreateOrders
            // 
            this.toolstripbutton_logsMain_ShowCreateOrders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_ShowCreateOrders.CheckOnClick = true;
            this.toolstripbutton_logsMain_ShowCreateOrders.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_ShowCreateOrders.Name = "toolstripbutton_logsMain_ShowCreateOrders";
            this.toolstripbutton_logsMain_ShowCreateOrders.Size = new System.Drawing.Size(165, 22);
            this.toolstripbutton_logsMain_ShowCreateOrders.Text = "Show Create";
            this.toolstripbutton_logsMain_ShowCreateOrders.Click += new System.EventHandler(this.toolstripbutton_logsMain_ShowCreateOrders_Click);
            // 
            // toolstripbutton_logsMain_ShowModifyOrders
            // 
            this.toolstripbutton_logsMain_ShowModifyOrders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_ShowModifyOrders.CheckOnClick = true;
            this.toolstripbutton_logsMain_ShowModifyOrders.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_ShowModifyOrders.Name = "toolstripbutton_logsMain_ShowModifyOrders";
            this.toolstripbutton_logsMain_ShowModifyOrders.Size = new System.Drawing.Size(165, 22);
            this.toolstripbutton_logsMain_ShowModifyOrders.Text = "Show Modify";
            this.toolstripbutton_logsMain_ShowModifyOrders.Click += new System.EventHandler(this.toolstripbutton_logsMain_ShowModifyOrders_Click);
            // 
            // toolstripbutton_logsMain_ShowReduceOrders
            // 
            this.toolstripbutton_logsMain_ShowReduceOrders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_ShowReduceOrders.CheckOnClick = true;
            this.toolstripbutton_logsMain_ShowReduceOrders.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_ShowReduceOrders.Name = "toolstripbutton_logsMain_ShowReduceOrders";
            this.toolstripbutton_logsMain_ShowReduceOrders.Size = new System.Drawing.Size(165, 22);
            this.toolstripbutton_logsMain_ShowReduceOrders.Text = "Show Reduce";
            this.toolstripbutton_logsMain_ShowReduceOrders.Click += new System.EventHandler(this.toolstripbutton_logsMain_ShowReduceOrders_Click);
            // 
            // toolstripbutton_logsMain_FilterActivitySeparator01
            // 
            this.toolstripbutton_logsMain_FilterActivitySeparator01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_FilterActivitySeparator01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_FilterActivitySeparator01.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolstripbutton_logsMain_FilterActivitySeparator01.Name = "toolstripbutton_logsMain_FilterActivitySeparator01";
            this.toolstripbutton_logsMain_FilterActivitySeparator01.Size = new System.Drawing.Size(162, 6);
            // 
            // toolstripbutton_logsMain_ShowAppNotices
            // 
            this.toolstripbutton_logsMain_ShowAppNotices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_ShowAppNotices.CheckOnClick = true;
            this.toolstripbutton_logsMain_ShowAppNotices.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_ShowAppNotices.Name = "toolstripbutton_logsMain_ShowAppNotices";
            this.toolstripbutton_logsMain_ShowAppNotices.Size = new System.Drawing.Size(165, 22);
            this.toolstripbutton_logsMain_ShowAppNotices.Text = "App Notices";
            this.toolstripbutton_logsMain_ShowAppNotices.Click += new System.EventHandler(this.toolstripbutton_logsMain_ShowAppNotices_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
            // 
            // toolstripbutton_logsMain_ShowInformation
            // 
            this.toolstripbutton_logsMain_ShowInformation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_ShowInformation.CheckOnClick = true;
            this.toolstripbutton_logsMain_ShowInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_ShowInformation.Name = "toolstripbutton_logsMain_ShowInformation";
            this.toolstripbutton_logsMain_ShowInformation.Size = new System.Drawing.Size(165, 22);
            this.toolstripbutton_logsMain_ShowInformation.Text = "Show Info";
            this.toolstripbutton_logsMain_ShowInformation.Click += new System.EventHandler(this.toolstripbutton_logsMain_ShowInformation_Click);
            // 
            // toolstripbutton_logsMain_ShowWarnings
            // 
            this.toolstripbutton_logsMain_ShowWarnings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_ShowWarnings.CheckOnClick = true;
            this.toolstripbutton_logsMain_ShowWarnings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_ShowWarnings.Name = "toolstripbutton_logsMain_ShowWarnings";
            this.toolstripbutton_logsMain_ShowWarnings.Size = new System.Drawing.Size(165, 22);
            this.toolstripbutton_logsMain_ShowWarnings.Text = "Show Warnings";
            this.toolstripbutton_logsMain_ShowWarnings.Click += new System.EventHandler(this.toolstripbutton_logsMain_ShowWarnings_Click);
            // 
            // toolstripbutton_logsMain_ShowErrors
            // 
            this.toolstripbutton_logsMain_ShowErrors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_ShowErrors.CheckOnClick = true;
            this.toolstripbutton_logsMain_ShowErrors.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_ShowErrors.Name = "toolstripbutton_logsMain_ShowErrors";
            this.toolstripbutton_logsMain_ShowErrors.Size = new System.Drawing.Size(165, 22);
            this.toolstripbutton_logsMain_ShowErrors.Text = "Show Errors";
            this.toolstripbutton_logsMain_ShowErrors.Click += new System.EventHandler(this.toolstripbutton_logsMain_ShowErrors_Click);
            // 
            // toolstripbutton_logsMain_showDebug
            // 
            this.toolstripbutton_logsMain_showDebug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_showDebug.CheckOnClick = true;
            this.toolstripbutton_logsMain_showDebug.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_showDebug.Name = "toolstripbutton_logsMain_showDebug";
            this.toolstripbutton_logsMain_showDebug.Size = new System.Drawing.Size(165, 22);
            this.toolstripbutton_logsMain_showDebug.Text = "Show Debug";
            this.toolstripbutton_logsMain_showDebug.Click += new System.EventHandler(this.toolstripbutton_logsMain_showDebug_Click);
            // 
            // toolstripbutton_logsMain_SettingsView
            // 
            this.toolstripbutton_logsMain_SettingsView.AutoSize = false;
            this.toolstripbutton_logsMain_SettingsView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_SettingsView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripbutton_logsMain_SettingsView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_SettingsView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripbutton_logsMain_SettingsView.Name = "toolstripbutton_logsMain_SettingsView";
            this.toolstripbutton_logsMain_SettingsView.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolstripbutton_logsMain_SettingsView.Size = new System.Drawing.Size(32, 32);
            this.toolstripbutton_logsMain_SettingsView.Text = "&Settings";
            this.toolstripbutton_logsMain_SettingsView.Click += new System.EventHandler(this.toolstripbutton_logsMain_SettingsView_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // toolstripbutton_logsMain_TimeframeBar
            // 
            this.toolstripbutton_logsMain_TimeframeBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_TimeframeBar.DropDownButtonWidth = 20;
            this.toolstripbutton_logsMain_TimeframeBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_TimeframeBar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripbutton_logsMain_TimeframeBar.Name = "toolstripbutton_logsMain_TimeframeBar";
            this.toolstripbutton_logsMain_TimeframeBar.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolstripbutton_logsMain_TimeframeBar.Size = new System.Drawing.Size(165, 32);
            this.toolstripbutton_logsMain_TimeframeBar.Text = "Timeframe (Past 1 min)";
            this.toolstripbutton_logsMain_TimeframeBar.ButtonClick += new System.EventHandler(this.toolstripbutton_logsMain_TimeframeBar_ButtonClick);
            // 
            // toolstripbutton_logsMain_help
            // 
            this.toolstripbutton_logsMain_help.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolstripbutton_logsMain_help.AutoSize = false;
            this.toolstripbutton_logsMain_help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripbutton_logsMain_help.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripbutton_logsMain_help.Name = "toolstripbutton_logsMain_help";
            this.toolstripbutton_logsMain_help.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolstripbutton_logsMain_help.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolstripbutton_logsMain_help.Size = new System.Drawing.Size(32, 32);
            this.toolstripbutton_logsMain_help.Click += new System.EventHandler(this.toolstripbutton_logsMain_help_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // toolstripbutton_logsMain_Save
            // 
            this.toolstripbutton_logsMain_Save.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolstripbutton_logsMain_Save.AutoSize = false;
            this.toolstripbutton_logsMain_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripbutton_logsMain_Save.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripbutton_logsMain_Save.Name = "toolstripbutton_logsMain_Save";
            this.toolstripbutton_logsMain_Save.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolstripbutton_logsMain_Save.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolstripbutton_logsMain_Save.Size = new System.Drawing.Size(32, 32);
            this.toolstripbutton_logsMain_Save.Click += new System.EventHandler(this.toolstripbutton_logsMain_Save_Click);
            // 
            // toolstripbutton_logsMain_toClipboard
            // 
            this.toolstripbutton_logsMain_toClipboard.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolstripbutton_logsMain_toClipboard.AutoSize = false;
            this.toolstripbutton_logsMain_toClipboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_toClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripbutton_logsMain_toClipboard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_toClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripbutton_logsMain_toClipboard.Name = "toolstripbutton_logsMain_toClipboard";
            this.toolstripbutton_logsMain_toClipboard.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolstripbutton_logsMain_toClipboard.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolstripbutton_logsMain_toClipboard.Size = new System.Drawing.Size(32, 32);
            this.toolstripbutton_logsMain_toClipboard.Text = "&Copy to clipboard";
            this.toolstripbutton_logsMain_toClipboard.Click += new System.EventHandler(this.toolstripbutton_logsMain_toClipboard_Click);
            // 
            // toolstripbutton_logsMain_refresh
            // 
            this.toolstripbutton_logsMain_refresh.AutoSize = false;
            this.toolstripbutton_logsMain_refresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstripbutton_logsMain_refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripbutton_logsMain_refresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstripbutton_logsMain_refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripbutton_logsMain_refresh.Name = "toolstripbutton_logsMain_refresh";
            this.toolstripbutton_logsMain_refresh.Size = new System.Drawing.Size(32, 32);
            this.toolstripbutton_logsMain_refresh.Click += new System.EventHandler(this.toolstripbutton_logsMain_refresh_Click);
            // 
            // statusbar_logsMain
            // 
            this.statusbar_logsMain.AutoSize = false;
            this.statusbar_logsMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.statusbar_logsMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusbar_logsMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.statusbar_logsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusbar_logsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label_statusbar_logsListStatus});
            this.statusbar_logsMain.Location = new System.Drawing.Point(0, 648);
            this.statusbar_logsMain.Name = "statusbar_logsMain";
            this.statusbar_logsMain.Padding = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.statusbar_logsMain.Size = new System.Drawing.Size(1155, 32);
            this.statusbar_logsMain.SizingGrip = false;
            this.statusbar_logsMain.TabIndex = 196;
            this.statusbar_logsMain.Text = "darkStatusStrip1";
            // 
            // label_statusbar_logsListStatus
            // 
            this.label_statusbar_logsListStatus.ForeColor = System.Drawing.Color.Pink;
            this.label_statusbar_logsListStatus.Name = "label_statusbar_logsListStatus";
            this.label_statusbar_logsListStatus.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.label_statusbar_logsListStatus.Size = new System.Drawing.Size(56, 19);
            this.label_statusbar_logsListStatus.Text = "0 items";
            // 
            // FormActivity
            // 
            this.ClientSize = new System.Drawing.Size(1155, 680);
            this.Controls.Add(this.panel_logs);
            this.MinimumSize = new System.Drawing.Size(439, 317);
            this.Name = "FormActivity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Activity - FX Gameplan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOnClosing);
            this.Load += new System.EventHandler(this.FormLoad);
            this.ResizeEnd += new System.EventHandler(this.FormResizeEnd);
            this.panel_logs.ResumeLayout(false);
            this.splitter_logs_Main.Panel1.ResumeLayout(false);
            this.splitter_logs_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter_logs_Main)).EndInit();
            this.splitter_logs_Main.ResumeLayout(false);
            this.panel_logs_Settings.ResumeLayout(false);
            this.panel_logs_Settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_settings_endDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_settings_startDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_logs_Settings_TrackPeriod)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listview_logs)).EndInit();
            this.toolstrip_logsMain.ResumeLayout(false);
            this.toolstrip_logsMain.PerformLayout();
            this.statusbar_logsMain.ResumeLayout(false);
            this.statusbar_logsMain.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_logs;
        private System.Windows.Forms.SplitContainer splitter_logs_Main;
        private System.Windows.Forms.Panel panel_logs_Settings;
        private go.ui.Controls.DarkLabel label_logs_Settings_TrackDirectory;
        private go.ui.Controls.DarkLabel label_logs_Settings_LoggingRecommended;
        private go.ui.Controls.DarkNumericUpDown numeric_logs_Settings_TrackPeriod;
        private go.ui.Controls.DarkLabel label_logs_Settings_StoredMB;
        private go.ui.Controls.DarkLabel label_logs_Settings_Days;
        private go.ui.Controls.DarkLabel label_logs_Settings_TrackPeriod;
        private go.ui.Controls.DarkLabel label_logs_Settings_Header;
        private go.ui.Controls.DarkLabel label_logs_Settings_StoredDirectory;
        private go.ui.Controls.DarkLabel label_logs_Settings_TrackActivity;
        private go.ui.Controls.DarkCombobox combo_logs_Settings_TrackActivity;
        private go.ui.Controls.DarkToolStrip toolstrip_logsMain;
        private System.Windows.Forms.ToolStripButton toolstripbutton_logsMain_SettingsView;
        private System.Windows.Forms.ToolStripDropDownButton toolstripbutton_logsMain_FilterActivity;
        private System.Windows.Forms.ToolStripMenuItem toolstripbutton_logsMain_ShowInformation;
        private System.Windows.Forms.ToolStripMenuItem toolstripbutton_logsMain_ShowErrors;
        private System.Windows.Forms.ToolStripMenuItem toolstripbutton_logsMain_ShowWarnings;
        private System.Windows.Forms.ToolStripSeparator toolstripbutton_logsMain_FilterActivitySeparator01;
        private System.Windows.Forms.ToolStripMenuItem toolstripbutton_logsMain_ShowAppNotices;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolstripbutton_logsMain_ShowCreateOrders;
        private System.Windows.Forms.ToolStripMenuItem toolstripbutton_logsMain_ShowModifyOrders;
        private System.Windows.Forms.ToolStripMenuItem toolstripbutton_logsMain_ShowReduceOrders;
        private System.Windows.Forms.ToolStripSplitButton toolstripbutton_logsMain_TimeframeBar;
        private System.Windows.Forms.ToolStripButton toolstripbutton_logsMain_Save;
        private go.ui.Controls.DarkStatusStrip statusbar_logsMain;
        private System.Windows.Forms.ToolStripStatusLabel label_statusbar_logsListStatus;
        private System.Windows.Forms.DateTimePicker datepick_Settings_startTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DateTimePicker datepick_Settings_endTime;
        private go.ui.Controls.DarkLabel label_logs_settings_customTimeframe;
        private go.ui.Controls.DarkLabel label_logs_settings_customTimeframeStart;
        private go.ui.Controls.DarkLabel label_logs_settings_customTimeframeEnd;
        private System.Windows.Forms.PictureBox picture_settings_startDate;
        private System.Windows.Forms.PictureBox picture_settings_endDate;
        private ComponentOwl.BetterListView.BetterListView listview_logs;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton toolstripbutton_logsMain_toClipboard;
        private System.Windows.Forms.ToolStripButton toolstripbutton_logsMain_help;
        private System.Windows.Forms.ToolStripMenuItem toolstripbutton_logsMain_showDebug;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolstripbutton_logsMain_refresh;
    }
}
