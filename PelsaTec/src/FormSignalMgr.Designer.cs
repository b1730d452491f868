using System.Drawing;
using System.Windows.Forms;
using go.ui.Controls;
using ComponentOwl.BetterListView;

namespace PelsaTec
{
    partial class FormSignalMgr
    {
        /// <summary>
        /// Creates, places and wires the Gameplan manager's controls. The fields are declared in
        /// FormSignalMgr.cs, Dispose is in FormSignalMgr.ExportAndCheckboxes.cs. Texts that the code sets from the
        /// language at load are left out here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            // containers
            toolstrip_planner_header = new DarkToolStrip();
            panel_divider = new DimPanel();
            statusbar_logsMain = new DarkStatusStrip();
            label_statusbar_logsListStatus = new ToolStripStatusLabel();
            split_planner_gameplanDetails = new SplitContainer();
            darkPanel1 = new DarkPanel();
            darkPanel2 = new DarkPanel();
            toolstrip_planner_gameplanSidebar = new DarkToolStrip();
            toolstrip_planner_searchGameplans = new DarkToolStrip();
            textbox_searchInstruments = new DarkTextBox();
            listChecked_planner_gameplanList = new DarkCheckedImageListBox(components);
            toolstrip_planner_gameplanner = new DarkToolStrip();
            splitter_logs_Main = new SplitContainer();
            panel_planner_allAccounts = new Panel();
            panel1 = new Panel();
            toolstrip_planner_subHeader = new DarkToolStrip();
            listview_events = new BetterListView();
            panel_planner_financialAccount = new Panel();
            panel_planner_financialAllAccounts = new Panel();
            toolstrip_planner_targetFinancials = new DarkToolStrip();
            toolstrip_planner_allFinancials = new DarkToolStrip();
            // editor
            label_planner_orderType = new DarkLabel();
            label_planner_instrument = new DarkLabel();
            label_planner_volumeSize = new DarkLabel();
            label_planner_risk = new DarkLabel();
            label_planner_reward = new DarkLabel();
            label_planner_notes = new DarkLabel();
            label_signal_dollarGain = new DarkLabel();
            label_signal_dollarLoss = new DarkLabel();
            combobox_orders_orderType = new DarkCombobox();
            combobox_orders_QuickPair2 = new DarkCombobox();
            combobox_orders_volumeSelect = new DarkCombobox();
            combobox_orders_strategyLoss = new DarkCombobox();
            combobox_orders_strategyGain = new DarkCombobox();
            panel6 = new Panel();
            panel_orders_TP = new Panel();
            panel_orders_SL = new Panel();
            panel_relativeTime = new Panel();
            checkbox_orders_PairPrice = new DarkCheckBox();
            checkbox_orders_PairPricePips = new DarkCheckBox();
            checkbox_orders_TPPrice = new DarkCheckBox();
            checkbox_orders_TPPricePips = new DarkCheckBox();
            checkbox_orders_SLPrice = new DarkCheckBox();
            checkbox_orders_SLPricePips = new DarkCheckBox();
            checkbox_planner_trailingStop = new DarkCheckBox();
            checkbox_planner_expiration = new DarkCheckBox();
            numeric_orders_PairPrice = new DarkNumericUpDown();
            numeric_orders_PairPricePips = new DarkNumericUpDown();
            numeric_orders_TPPrice = new DarkNumericUpDown();
            numeric_orders_TPPricePips = new DarkNumericUpDown();
            numeric_orders_SLPrice = new DarkNumericUpDown();
            numeric_orders_SLPricePips = new DarkNumericUpDown();
            numeric_planner_VolumeSize = new DarkNumericUpDown();
            numeric_planner_entrySize = new DarkNumericUpDown();
            numeric_signals_riskPercentage = new DarkNumericUpDown();
            numeric_signals_gainPercentage = new DarkNumericUpDown();
            numeric_planner_trailing = new DarkNumericUpDown();
            numeric_planner_expiration = new DarkNumericUpDown();
            link_signal_EntryPrice = new DarkLink();
            textbox_header_notes = new DarkTextBox();
            toolstrip_planner_volumeSizer = new DarkToolStrip();
            toolstrip_planner_expiration = new DarkToolStrip();
            // financial panels
            label_manager_balance = new DarkLabel();
            label_manager_equity = new DarkLabel();
            label_manager_totalMargin = new DarkLabel();
            label_manager_freeMargin = new DarkLabel();
            label_manager_balanceCombined = new DarkLabel();
            label_manager_equityCombined = new DarkLabel();
            label_manager_totalMarginCombined = new DarkLabel();
            label_manager_freeMarginCombined = new DarkLabel();
            numeric_accountBalance = new DarkNumericUpDown();
            numeric_accountEquity = new DarkNumericUpDown();
            numeric_accountMargin = new DarkNumericUpDown();
            numeric_accountFreeMargin = new DarkNumericUpDown();
            numeric_accountBalanceCombined = new DarkNumericUpDown();
            numeric_accountEquityCombined = new DarkNumericUpDown();
            numeric_accountMarginCombined = new DarkNumericUpDown();
            numeric_accountFreeMarginCombined = new DarkNumericUpDown();
            // toolstrip items
            toolstripbutton_logsMain_exportEvents = new ToolStripDropDownButton();
            toolStripSeparator9 = new ToolStripSeparator();
            main_toolstripButton_resetFields = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolButton_header_showFinancials = new ToolStripButton();
            toolStripSeparator13 = new ToolStripSeparator();
            toolstripbutton_logsMain_help = new ToolStripButton();
            toolButton_planner_showGameplans = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolButton_planner_saveGameplan = new ToolStripButton();
            toolButton_gameplanSidebar_addGameplan = new ToolStripButton();
            toolButton_gameplanSidebar_editGameplan = new ToolStripButton();
            toolButton_gameplanSidebar_removeGameplan = new ToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            toolButton_gameplanSidebar_captureSignal = new ToolStripButton();
            toolStripSeparator10 = new ToolStripSeparator();
            toolButton_gameplanSidebar_viewFilter = new ToolStripDropDownButton();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripMenuItem13 = new ToolStripMenuItem();
            toolButton_searchGameplans_searchGameplans = new ToolStripDropDownButton();
            toolStripSeparator5 = new ToolStripSeparator();
            toolSplit_subHeader_addEvent = new ToolStripSplitButton();
            toolStripSeparator4 = new ToolStripSeparator();
            toolButton_subHeader_removeEvent = new ToolStripButton();
            toolButton_subHeader_moveEventUp = new ToolStripButton();
            toolButton_subHeader_moveEventDown = new ToolStripButton();
            toolStripSeparator7 = new ToolStripSeparator();
            toolButton_subHeader_more = new ToolStripDropDownButton();
            toolSeparator_planner_01 = new ToolStripSeparator();
            toolstrip_subHeader_ViewDropdown = new ToolStripDropDownButton();
            toolStripMenuItem4 = new ToolStripMenuItem();
            toolStripLabel1 = new ToolStripLabel();
            toolStripSeparator14 = new ToolStripSeparator();
            toolButton_planner_accountSelect = new ToolStripDropDownButton();
            toolButton_planner_accountCombined = new ToolStripDropDownButton();
            toolDrop_planner_volumeSizer = new ToolStripDropDownButton();
            toolDrop_planner_expiration = new ToolStripDropDownButton();
            // menus
            menu_push = new DarkContextMenu();
            menuItem_push_selectedStage = new ToolStripMenuItem();
            menuItem_push_allStage = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            menuItem_push_selectedExport = new ToolStripMenuItem();
            menuItem_push_allExport = new ToolStripMenuItem();
            toolStripSeparator12 = new ToolStripSeparator();
            menuItem_push_selectedExecute = new ToolStripMenuItem();
            menuItem_push_allExecute = new ToolStripMenuItem();
            menu_sendEvents = new DarkContextMenu();
            menu_export = new DarkContextMenu();
            menuItem_export_toClipboard = new ToolStripMenuItem();
            menuItem_export_toCSV = new ToolStripMenuItem();
            menu_save = new DarkContextMenu();
            toolStripMenuItem1 = new ToolStripMenuItem();
            menu_more = new DarkContextMenu();
            menu_more_clearAllEvents = new ToolStripMenuItem();
            menu_accounts = new DarkContextMenu();
            menu_combinedAccounts = new DarkContextMenu();
            menu_volume = new DarkContextMenu();
            menu_volume_copyClipboard = new ToolStripMenuItem();
            menu_volume_Separator01 = new ToolStripSeparator();
            menu_volume_DisplayUnits = new ToolStripMenuItem();
            menu_volume_DisplayLots = new ToolStripMenuItem();
            menu_volume_DisplayMini = new ToolStripMenuItem();
            menu_volume_DisplayMicro = new ToolStripMenuItem();
            menu_volume_DisplayNano = new ToolStripMenuItem();
            menu_expiring = new DarkContextMenu();
            toolStripMenuItem6 = new ToolStripMenuItem();
            toolStripMenuItem7 = new ToolStripMenuItem();
            toolStripMenuItem5 = new ToolStripMenuItem();
            toolStripMenuItem8 = new ToolStripMenuItem();
            toolStripMenuItem10 = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripMenuItem9 = new ToolStripMenuItem();
            toolStripMenuItem11 = new ToolStripMenuItem();
            timer_loadInstruments = new System.Windows.Forms.Timer(components);

            split_planner_gameplanDetails.Panel1.SuspendLayout();
            split_planner_gameplanDetails.Panel2.SuspendLayout();
            split_planner_gameplanDetails.SuspendLayout();
            splitter_logs_Main.Panel1.SuspendLayout();
            splitter_logs_Main.Panel2.SuspendLayout();
            splitter_logs_Main.SuspendLayout();
            panel_planner_allAccounts.SuspendLayout();
            panel1.SuspendLayout();
            panel_planner_financialAccount.SuspendLayout();
            panel_planner_financialAllAccounts.SuspendLayout();
            SuspendLayout();

            // ---- header toolstrip (top of the form)
            toolstrip_planner_header.Name = "toolstrip_planner_header";
            toolstrip_planner_header.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip_planner_header.Items.AddRange(new ToolStripItem[] {
                toolstripbutton_logsMain_exportEvents, toolStripSeparator9, main_toolstripButton_resetFields,
                toolStripSeparator3, toolButton_header_showFinancials, toolStripSeparator13, toolstripbutton_logsMain_help });
            toolstripbutton_logsMain_exportEvents.Name = "toolstripbutton_logsMain_exportEvents";
            toolstripbutton_logsMain_exportEvents.DropDown = menu_push;
            main_toolstripButton_resetFields.Name = "main_toolstripButton_resetFields";
            main_toolstripButton_resetFields.Click += main_toolstripButton_resetFields_Click_1;
            toolButton_header_showFinancials.Name = "toolButton_header_showFinancials";
            toolButton_header_showFinancials.Text = "Financials";
            toolButton_header_showFinancials.CheckOnClick = true;
            // hidden at first; showing them widens the window to 1030 (showFinancials_Click)
            toolButton_header_showFinancials.Checked = false;
            toolButton_header_showFinancials.Click += toolButton_header_showFinancials_Click;
            toolstripbutton_logsMain_help.Name = "toolstripbutton_logsMain_help";
            toolstripbutton_logsMain_help.Alignment = ToolStripItemAlignment.Right;
            toolstripbutton_logsMain_help.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolstripbutton_logsMain_help.Click += toolstripbutton_logsMain_help_Click;

            panel_divider.Name = "panel_divider";
            panel_divider.Dock = DockStyle.Top;
            panel_divider.Height = 1;

            // ---- status bar (bottom)
            statusbar_logsMain.Name = "statusbar_logsMain";
            statusbar_logsMain.SizingGrip = false;
            statusbar_logsMain.Items.AddRange(new ToolStripItem[] { label_statusbar_logsListStatus });
            label_statusbar_logsListStatus.Name = "label_statusbar_logsListStatus";

            // ---- main split: gameplan list (left), gameplan events (right)
            split_planner_gameplanDetails.Name = "split_planner_gameplanDetails";
            split_planner_gameplanDetails.Dock = DockStyle.Fill;
            split_planner_gameplanDetails.FixedPanel = FixedPanel.Panel1;
            split_planner_gameplanDetails.Size = new Size(654, 549);
            split_planner_gameplanDetails.SplitterDistance = 170;
            split_planner_gameplanDetails.Panel1.Controls.Add(darkPanel1);
            split_planner_gameplanDetails.Panel1.Controls.Add(darkPanel2);
            split_planner_gameplanDetails.Panel1.Controls.Add(toolstrip_planner_gameplanSidebar);
            split_planner_gameplanDetails.Panel2.Controls.Add(splitter_logs_Main);
            split_planner_gameplanDetails.Panel2.Controls.Add(toolstrip_planner_gameplanner);
            split_planner_gameplanDetails.SplitterMoved += split_planner_gameplanDetails_SplitterMoved;

            // gameplan sidebar toolstrip
            toolstrip_planner_gameplanSidebar.Name = "toolstrip_planner_gameplanSidebar";
            toolstrip_planner_gameplanSidebar.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip_planner_gameplanSidebar.Items.AddRange(new ToolStripItem[] {
                toolButton_gameplanSidebar_addGameplan, toolButton_gameplanSidebar_editGameplan,
                toolButton_gameplanSidebar_removeGameplan, toolStripSeparator6, toolButton_gameplanSidebar_captureSignal,
                toolStripSeparator10, toolButton_gameplanSidebar_viewFilter });
            toolButton_gameplanSidebar_addGameplan.Name = "toolButton_gameplanSidebar_addGameplan";
            toolButton_gameplanSidebar_addGameplan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_gameplanSidebar_addGameplan.Click += toolButton_planner_addGameplan_Click;
            toolButton_gameplanSidebar_editGameplan.Name = "toolButton_gameplanSidebar_editGameplan";
            toolButton_gameplanSidebar_editGameplan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_gameplanSidebar_editGameplan.Enabled = false;
            toolButton_gameplanSidebar_editGameplan.Click += toolstrip_PairMain_SearchTextClear_Click;
            toolButton_gameplanSidebar_removeGameplan.Name = "toolButton_gameplanSidebar_removeGameplan";
            toolButton_gameplanSidebar_removeGameplan.Text = "Remove Gameplan";
            toolButton_gameplanSidebar_removeGameplan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_gameplanSidebar_removeGameplan.Click += toolButton_planner_removeGameplan_Click;
            toolButton_gameplanSidebar_captureSignal.Name = "toolButton_gameplanSidebar_captureSignal";
            toolButton_gameplanSidebar_captureSignal.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_gameplanSidebar_captureSignal.Enabled = false;
            toolButton_gameplanSidebar_captureSignal.Click += toolButton_gameplanSidebar_captureSignal_Click;
            toolButton_gameplanSidebar_viewFilter.Name = "toolButton_gameplanSidebar_viewFilter";
            toolButton_gameplanSidebar_viewFilter.Text = "View";
            toolButton_gameplanSidebar_viewFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_gameplanSidebar_viewFilter.DropDownItems.AddRange(new ToolStripItem[] {
                toolStripMenuItem2, toolStripSeparator11, toolStripMenuItem3, toolStripMenuItem13 });
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Text = "All Gameplans";
            toolStripMenuItem2.Checked = true;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Text = "Manual Gameplans";
            toolStripMenuItem13.Name = "toolStripMenuItem13";
            toolStripMenuItem13.Text = "Broker Gameplans";

            // search / name box with its clear button
            darkPanel2.Name = "darkPanel2";
            darkPanel2.Dock = DockStyle.Top;
            darkPanel2.Height = 25;
            darkPanel2.MainPanel.Controls.Add(textbox_searchInstruments);
            darkPanel2.MainPanel.Controls.Add(toolstrip_planner_searchGameplans);
            textbox_searchInstruments.Name = "textbox_searchInstruments";
            textbox_searchInstruments.Location = new Point(0, 1);
            textbox_searchInstruments.Size = new Size(170, 23);
            textbox_searchInstruments.Text = "Search Gameplans";
            textbox_searchInstruments.Enter += darkTextBox1_Enter;
            textbox_searchInstruments.Leave += darkTextBox1_Leave;
            textbox_searchInstruments.MouseDown += textbox_searchInstruments_MouseDown;
            textbox_searchInstruments.TextChanged += darkTextBox1_TextChanged;
            toolstrip_planner_searchGameplans.Name = "toolstrip_planner_searchGameplans";
            toolstrip_planner_searchGameplans.Dock = DockStyle.Right;
            toolstrip_planner_searchGameplans.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip_planner_searchGameplans.Size = new Size(28, 25);
            toolstrip_planner_searchGameplans.Items.AddRange(new ToolStripItem[] { toolButton_searchGameplans_searchGameplans });
            toolButton_searchGameplans_searchGameplans.Name = "toolButton_searchGameplans_searchGameplans";
            toolButton_searchGameplans_searchGameplans.Text = "Clear";
            toolButton_searchGameplans_searchGameplans.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_searchGameplans_searchGameplans.ShowDropDownArrow = false;
            toolButton_searchGameplans_searchGameplans.Click += toolStripDropDownButton2_Click;

            // gameplan list
            darkPanel1.Name = "darkPanel1";
            darkPanel1.Dock = DockStyle.Fill;
            darkPanel1.MainPanel.Controls.Add(listChecked_planner_gameplanList);
            listChecked_planner_gameplanList.Name = "listChecked_planner_gameplanList";
            listChecked_planner_gameplanList.Dock = DockStyle.Fill;
            listChecked_planner_gameplanList.SelectedIndexChanged += listChecked_planner_gameplanList_SelectedIndexChanged;

            // gameplan title toolstrip (right side, top)
            toolstrip_planner_gameplanner.Name = "toolstrip_planner_gameplanner";
            toolstrip_planner_gameplanner.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip_planner_gameplanner.Items.AddRange(new ToolStripItem[] {
                toolButton_planner_showGameplans, toolStripSeparator2, toolButton_planner_saveGameplan });
            toolButton_planner_showGameplans.Name = "toolButton_planner_showGameplans";
            toolButton_planner_showGameplans.Text = "Gameplans";
            toolButton_planner_showGameplans.CheckOnClick = true;
            toolButton_planner_showGameplans.Click += toolButton_planner_showGameplans_Click;
            toolStripSeparator2.Visible = false;
            toolButton_planner_saveGameplan.Name = "toolButton_planner_saveGameplan";
            toolButton_planner_saveGameplan.Text = "Save Gameplan";
            toolButton_planner_saveGameplan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_planner_saveGameplan.Visible = false;
            toolButton_planner_saveGameplan.Click += toolButton_planner_saveGameplan_Click_1;

            // ---- right side split: event editor (top), events list (bottom)
            splitter_logs_Main.Name = "splitter_logs_Main";
            splitter_logs_Main.Dock = DockStyle.Fill;
            splitter_logs_Main.Orientation = Orientation.Horizontal;
            splitter_logs_Main.FixedPanel = FixedPanel.Panel1;
            splitter_logs_Main.Size = new Size(480, 524);
            splitter_logs_Main.SplitterDistance = 265;
            splitter_logs_Main.Panel1.Controls.Add(panel_planner_allAccounts);
            splitter_logs_Main.Panel2.Controls.Add(panel1);

            // event editor
            panel_planner_allAccounts.Name = "panel_planner_allAccounts";
            panel_planner_allAccounts.Dock = DockStyle.Fill;
            panel_planner_allAccounts.AutoScroll = true;
            panel_planner_allAccounts.Controls.AddRange(new Control[] {
                label_planner_orderType, combobox_orders_orderType, label_planner_instrument, combobox_orders_QuickPair2,
                panel6, panel_orders_TP, panel_orders_SL,
                label_planner_volumeSize, combobox_orders_volumeSelect, numeric_planner_VolumeSize, numeric_planner_entrySize, toolstrip_planner_volumeSizer,
                label_planner_risk, combobox_orders_strategyLoss, numeric_signals_riskPercentage, label_signal_dollarLoss,
                label_planner_reward, combobox_orders_strategyGain, numeric_signals_gainPercentage, label_signal_dollarGain,
                checkbox_planner_trailingStop, numeric_planner_trailing, checkbox_planner_expiration, panel_relativeTime,
                label_planner_notes, textbox_header_notes });
            panel_planner_allAccounts.MouseMove += toolstrip_allAccounts_MouseMove;

            label_planner_orderType.Name = "label_planner_orderType";
            label_planner_orderType.AutoSize = true;
            label_planner_orderType.Location = new Point(8, 11);
            label_planner_orderType.Text = "Order Type";
            combobox_orders_orderType.Name = "combobox_orders_orderType";
            combobox_orders_orderType.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_orders_orderType.Location = new Point(80, 8);
            combobox_orders_orderType.Size = new Size(140, 23);
            // names parsed by OrderHelper.StringToOrderType; the event list shows these types only
            combobox_orders_orderType.Items.AddRange(new object[] {
                "MARKET", "LIMIT", "marketClose", "marketClosePosition", "marketModify", "marketModifyTPSL" });
            combobox_orders_orderType.SelectedIndexChanged += combobox_orders_orderType_SelectedIndexChanged;
            label_planner_instrument.Name = "label_planner_instrument";
            label_planner_instrument.AutoSize = true;
            label_planner_instrument.Location = new Point(232, 11);
            label_planner_instrument.Text = "Pair";
            combobox_orders_QuickPair2.Name = "combobox_orders_QuickPair2";
            combobox_orders_QuickPair2.Location = new Point(270, 8);
            combobox_orders_QuickPair2.Size = new Size(170, 23);
            combobox_orders_QuickPair2.Enabled = false;
            combobox_orders_QuickPair2.SelectedIndexChanged += combobox_orders_QuickPair_SelectedIndexChanged;
            combobox_orders_QuickPair2.MouseEnter += combobox_orders_QuickPair2_MouseEnter;

            // entry price row
            panel6.Name = "panel6";
            panel6.Location = new Point(8, 36);
            panel6.Size = new Size(460, 26);
            panel6.Controls.AddRange(new Control[] {
                checkbox_orders_PairPrice, numeric_orders_PairPrice, checkbox_orders_PairPricePips, numeric_orders_PairPricePips, link_signal_EntryPrice });
            checkbox_orders_PairPrice.Name = "checkbox_orders_PairPrice";
            checkbox_orders_PairPrice.Location = new Point(0, 3);
            checkbox_orders_PairPrice.Size = new Size(66, 20);
            checkbox_orders_PairPrice.Text = "Entry";
            checkbox_orders_PairPrice.Checked = true;
            checkbox_orders_PairPrice.CheckedChanged += checkbox_orders_PairPrice_CheckedChanged;
            numeric_orders_PairPrice.Name = "numeric_orders_PairPrice";
            numeric_orders_PairPrice.Location = new Point(72, 0);
            numeric_orders_PairPrice.Size = new Size(100, 23);
            numeric_orders_PairPrice.Maximum = 10000000m;
            numeric_orders_PairPrice.DecimalPlaces = 5;
            numeric_orders_PairPrice.Increment = 0.00001m;
            checkbox_orders_PairPricePips.Name = "checkbox_orders_PairPricePips";
            checkbox_orders_PairPricePips.Location = new Point(180, 3);
            checkbox_orders_PairPricePips.Size = new Size(55, 20);
            checkbox_orders_PairPricePips.Text = "Pips";
            checkbox_orders_PairPricePips.CheckedChanged += checkbox_orders_PairPricePips_CheckedChanged;
            numeric_orders_PairPricePips.Name = "numeric_orders_PairPricePips";
            numeric_orders_PairPricePips.Location = new Point(238, 0);
            numeric_orders_PairPricePips.Size = new Size(70, 23);
            numeric_orders_PairPricePips.Maximum = 100000m;
            numeric_orders_PairPricePips.DecimalPlaces = 1;
            link_signal_EntryPrice.Name = "link_signal_EntryPrice";
            link_signal_EntryPrice.Location = new Point(316, 4);
            link_signal_EntryPrice.Size = new Size(144, 17);
            link_signal_EntryPrice.Text = "Current: -";
            link_signal_EntryPrice.LinkClicked += link_signal_EntryPrice_LinkClicked;

            // take-profit row
            panel_orders_TP.Name = "panel_orders_TP";
            panel_orders_TP.Location = new Point(8, 64);
            panel_orders_TP.Size = new Size(460, 26);
            panel_orders_TP.Controls.AddRange(new Control[] {
                checkbox_orders_TPPrice, numeric_orders_TPPrice, checkbox_orders_TPPricePips, numeric_orders_TPPricePips });
            checkbox_orders_TPPrice.Name = "checkbox_orders_TPPrice";
            checkbox_orders_TPPrice.Location = new Point(0, 3);
            checkbox_orders_TPPrice.Size = new Size(66, 20);
            checkbox_orders_TPPrice.Text = "TP";
            checkbox_orders_TPPrice.CheckedChanged += checkbox_orders_TPPrice_CheckedChanged;
            numeric_orders_TPPrice.Name = "numeric_orders_TPPrice";
            numeric_orders_TPPrice.Location = new Point(72, 0);
            numeric_orders_TPPrice.Size = new Size(100, 23);
            numeric_orders_TPPrice.Maximum = 10000000m;
            numeric_orders_TPPrice.DecimalPlaces = 5;
            numeric_orders_TPPrice.Increment = 0.00001m;
            checkbox_orders_TPPricePips.Name = "checkbox_orders_TPPricePips";
            checkbox_orders_TPPricePips.Location = new Point(180, 3);
            checkbox_orders_TPPricePips.Size = new Size(55, 20);
            checkbox_orders_TPPricePips.Text = "Pips";
            checkbox_orders_TPPricePips.CheckedChanged += checkbox_orders_TPPricePips_CheckedChanged;
            numeric_orders_TPPricePips.Name = "numeric_orders_TPPricePips";
            numeric_orders_TPPricePips.Location = new Point(238, 0);
            numeric_orders_TPPricePips.Size = new Size(70, 23);
            numeric_orders_TPPricePips.Maximum = 100000m;
            numeric_orders_TPPricePips.DecimalPlaces = 1;

            // stop-loss row
            panel_orders_SL.Name = "panel_orders_SL";
            panel_orders_SL.Location = new Point(8, 92);
            panel_orders_SL.Size = new Size(460, 26);
            panel_orders_SL.Controls.AddRange(new Control[] {
                checkbox_orders_SLPrice, numeric_orders_SLPrice, checkbox_orders_SLPricePips, numeric_orders_SLPricePips });
            checkbox_orders_SLPrice.Name = "checkbox_orders_SLPrice";
            checkbox_orders_SLPrice.Location = new Point(0, 3);
            checkbox_orders_SLPrice.Size = new Size(66, 20);
            checkbox_orders_SLPrice.Text = "SL";
            checkbox_orders_SLPrice.CheckedChanged += checkbox_orders_SLPrice_CheckedChanged;
            numeric_orders_SLPrice.Name = "numeric_orders_SLPrice";
            numeric_orders_SLPrice.Location = new Point(72, 0);
            numeric_orders_SLPrice.Size = new Size(100, 23);
            numeric_orders_SLPrice.Maximum = 10000000m;
            numeric_orders_SLPrice.DecimalPlaces = 5;
            numeric_orders_SLPrice.Increment = 0.00001m;
            checkbox_orders_SLPricePips.Name = "checkbox_orders_SLPricePips";
            checkbox_orders_SLPricePips.Location = new Point(180, 3);
            checkbox_orders_SLPricePips.Size = new Size(55, 20);
            checkbox_orders_SLPricePips.Text = "Pips";
            checkbox_orders_SLPricePips.CheckedChanged += checkbox_orders_SLPricePips_CheckedChanged;
            numeric_orders_SLPricePips.Name = "numeric_orders_SLPricePips";
            numeric_orders_SLPricePips.Location = new Point(238, 0);
            numeric_orders_SLPricePips.Size = new Size(70, 23);
            numeric_orders_SLPricePips.Maximum = 100000m;
            numeric_orders_SLPricePips.DecimalPlaces = 1;

            // volume calculator row: index 0 hides the input, 1..3 percent, 4 dollars
            label_planner_volumeSize.Name = "label_planner_volumeSize";
            label_planner_volumeSize.AutoSize = true;
            label_planner_volumeSize.Location = new Point(8, 123);
            label_planner_volumeSize.Text = "Volume";
            combobox_orders_volumeSelect.Name = "combobox_orders_volumeSelect";
            combobox_orders_volumeSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_orders_volumeSelect.Location = new Point(80, 120);
            combobox_orders_volumeSelect.Size = new Size(140, 23);
            combobox_orders_volumeSelect.Items.AddRange(new object[] {
                "Default Size", "% of Balance", "% of Equity", "% of Free Margin", "Fixed Amount ($)" });
            combobox_orders_volumeSelect.SelectedIndexChanged += combobox_orders_volumeSelect_SelectedIndexChanged;
            numeric_planner_VolumeSize.Name = "numeric_planner_VolumeSize";
            numeric_planner_VolumeSize.Location = new Point(226, 120);
            numeric_planner_VolumeSize.Size = new Size(90, 23);
            numeric_planner_VolumeSize.Maximum = 100000000m;
            numeric_planner_VolumeSize.DecimalPlaces = 2;
            numeric_planner_VolumeSize.Visible = false;
            numeric_planner_entrySize.Name = "numeric_planner_entrySize";
            numeric_planner_entrySize.Location = new Point(322, 120);
            numeric_planner_entrySize.Size = new Size(90, 23);
            numeric_planner_entrySize.Maximum = 1000000000m;
            numeric_planner_entrySize.ReadOnly = true;
            toolstrip_planner_volumeSizer.Name = "toolstrip_planner_volumeSizer";
            toolstrip_planner_volumeSizer.Dock = DockStyle.None;
            toolstrip_planner_volumeSizer.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip_planner_volumeSizer.Location = new Point(416, 119);
            toolstrip_planner_volumeSizer.Items.AddRange(new ToolStripItem[] { toolDrop_planner_volumeSizer });
            toolDrop_planner_volumeSizer.Name = "toolDrop_planner_volumeSizer";
            toolDrop_planner_volumeSizer.Text = "Show More";
            toolDrop_planner_volumeSizer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolDrop_planner_volumeSizer.DropDown = menu_volume;

            // risk row: index 0 hides the input, 1 percent, 2 dollars
            label_planner_risk.Name = "label_planner_risk";
            label_planner_risk.AutoSize = true;
            label_planner_risk.Location = new Point(8, 151);
            label_planner_risk.Text = "Risk";
            combobox_orders_strategyLoss.Name = "combobox_orders_strategyLoss";
            combobox_orders_strategyLoss.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_orders_strategyLoss.Location = new Point(80, 148);
            combobox_orders_strategyLoss.Size = new Size(140, 23);
            combobox_orders_strategyLoss.Items.AddRange(new object[] { "No Risk Limit", "Percent Risk", "Dollar Risk" });
            combobox_orders_strategyLoss.SelectedIndexChanged += combobox_orders_strategyLoss_SelectedIndexChanged;
            numeric_signals_riskPercentage.Name = "numeric_signals_riskPercentage";
            numeric_signals_riskPercentage.Location = new Point(226, 148);
            numeric_signals_riskPercentage.Size = new Size(90, 23);
            numeric_signals_riskPercentage.Maximum = 100000000m;
            numeric_signals_riskPercentage.DecimalPlaces = 2;
            numeric_signals_riskPercentage.Visible = false;
            numeric_signals_riskPercentage.Enter += numeric_signals_riskPercentage_Enter;
            numeric_signals_riskPercentage.Leave += numeric_signals_riskPercentage_Leave;
            label_signal_dollarLoss.Name = "label_signal_dollarLoss";
            label_signal_dollarLoss.AutoSize = true;
            label_signal_dollarLoss.Location = new Point(322, 151);
            label_signal_dollarLoss.Visible = false;

            // reward row: index 0 hides the input, 1 percent, 2 dollars
            label_planner_reward.Name = "label_planner_reward";
            label_planner_reward.AutoSize = true;
            label_planner_reward.Location = new Point(8, 179);
            label_planner_reward.Text = "Reward";
            combobox_orders_strategyGain.Name = "combobox_orders_strategyGain";
            combobox_orders_strategyGain.DropDownStyle = ComboBoxStyle.DropDownList;
            combobox_orders_strategyGain.Location = new Point(80, 176);
            combobox_orders_strategyGain.Size = new Size(140, 23);
            combobox_orders_strategyGain.Items.AddRange(new object[] { "No Target", "Percent Gain", "Dollar Gain" });
            combobox_orders_strategyGain.SelectedIndexChanged += combobox_orders_strategyGain_SelectedIndexChanged;
            numeric_signals_gainPercentage.Name = "numeric_signals_gainPercentage";
            numeric_signals_gainPercentage.Location = new Point(226, 176);
            numeric_signals_gainPercentage.Size = new Size(90, 23);
            numeric_signals_gainPercentage.Maximum = 100000000m;
            numeric_signals_gainPercentage.DecimalPlaces = 2;
            numeric_signals_gainPercentage.Visible = false;
            numeric_signals_gainPercentage.Enter += numeric_signals_gainPercentage_Enter;
            numeric_signals_gainPercentage.Leave += numeric_signals_gainPercentage_Leave;
            label_signal_dollarGain.Name = "label_signal_dollarGain";
            label_signal_dollarGain.AutoSize = true;
            label_signal_dollarGain.Location = new Point(322, 179);
            label_signal_dollarGain.Visible = false;

            // trailing stop and expiry row
            checkbox_planner_trailingStop.Name = "checkbox_planner_trailingStop";
            checkbox_planner_trailingStop.Location = new Point(8, 206);
            checkbox_planner_trailingStop.Size = new Size(100, 20);
            checkbox_planner_trailingStop.Text = "Trailing Stop";
            checkbox_planner_trailingStop.CheckedChanged += checkbox_planner_trailingStop_CheckedChanged;
            numeric_planner_trailing.Name = "numeric_planner_trailing";
            numeric_planner_trailing.Location = new Point(110, 204);
            numeric_planner_trailing.Size = new Size(90, 23);
            numeric_planner_trailing.Maximum = 100000m;
            numeric_planner_trailing.DecimalPlaces = 1;
            numeric_planner_trailing.Value = 10m;
            numeric_planner_trailing.SuffixSymbol = "pips";
            numeric_planner_trailing.Visible = false;
            numeric_planner_trailing.ValueChanged += numeric_planner_trailing_ValueChanged;
            checkbox_planner_expiration.Name = "checkbox_planner_expiration";
            checkbox_planner_expiration.Location = new Point(226, 206);
            checkbox_planner_expiration.Size = new Size(75, 20);
            checkbox_planner_expiration.Text = "Expires";
            checkbox_planner_expiration.CheckedChanged += darkCheckBox1_CheckedChanged;
            panel_relativeTime.Name = "panel_relativeTime";
            panel_relativeTime.Location = new Point(304, 202);
            panel_relativeTime.Size = new Size(166, 28);
            panel_relativeTime.Visible = false;
            panel_relativeTime.Controls.Add(numeric_planner_expiration);
            panel_relativeTime.Controls.Add(toolstrip_planner_expiration);
            numeric_planner_expiration.Name = "numeric_planner_expiration";
            numeric_planner_expiration.Location = new Point(0, 2);
            numeric_planner_expiration.Size = new Size(100, 23);
            numeric_planner_expiration.Maximum = 8760m;
            numeric_planner_expiration.Minimum = 1m;
            numeric_planner_expiration.Value = 1m;
            numeric_planner_expiration.SuffixSymbol = "hour";
            numeric_planner_expiration.ValueChanged += numeric_planner_expiration_ValueChanged;
            toolstrip_planner_expiration.Name = "toolstrip_planner_expiration";
            toolstrip_planner_expiration.Dock = DockStyle.None;
            toolstrip_planner_expiration.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip_planner_expiration.Location = new Point(104, 1);
            toolstrip_planner_expiration.Items.AddRange(new ToolStripItem[] { toolDrop_planner_expiration });
            toolDrop_planner_expiration.Name = "toolDrop_planner_expiration";
            toolDrop_planner_expiration.Text = "Expiry Presets";
            toolDrop_planner_expiration.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolDrop_planner_expiration.DropDown = menu_expiring;

            // notes row
            label_planner_notes.Name = "label_planner_notes";
            label_planner_notes.AutoSize = true;
            label_planner_notes.Location = new Point(8, 235);
            label_planner_notes.Text = "Notes";
            textbox_header_notes.Name = "textbox_header_notes";
            textbox_header_notes.Location = new Point(80, 232);
            textbox_header_notes.Size = new Size(390, 23);

            // ---- events list with its sub-header toolstrip
            panel1.Name = "panel1";
            panel1.Dock = DockStyle.Fill;
            panel1.Controls.Add(listview_events);
            panel1.Controls.Add(toolstrip_planner_subHeader);
            toolstrip_planner_subHeader.Name = "toolstrip_planner_subHeader";
            toolstrip_planner_subHeader.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip_planner_subHeader.Items.AddRange(new ToolStripItem[] {
                toolStripSeparator5, toolSplit_subHeader_addEvent, toolStripSeparator4, toolButton_subHeader_removeEvent,
                toolButton_subHeader_moveEventUp, toolButton_subHeader_moveEventDown, toolStripSeparator7,
                toolButton_subHeader_more, toolSeparator_planner_01, toolstrip_subHeader_ViewDropdown });
            toolStripSeparator5.Visible = false;
            toolSplit_subHeader_addEvent.Name = "toolSplit_subHeader_addEvent";
            toolSplit_subHeader_addEvent.DropDown = menu_save;
            toolSplit_subHeader_addEvent.ButtonClick += toolStripSplitButton1_ButtonClick;
            toolButton_subHeader_removeEvent.Name = "toolButton_subHeader_removeEvent";
            toolButton_subHeader_removeEvent.Text = "Remove Event";
            toolButton_subHeader_removeEvent.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_subHeader_removeEvent.Enabled = false;
            toolButton_subHeader_removeEvent.Click += toolButton_subHeader_removeEvent_Click;
            toolButton_subHeader_moveEventUp.Name = "toolButton_subHeader_moveEventUp";
            toolButton_subHeader_moveEventUp.Text = "Move Up";
            toolButton_subHeader_moveEventUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_subHeader_moveEventUp.Enabled = false;
            toolButton_subHeader_moveEventUp.Click += toolButton_subHeader_moveEventUp_Click;
            toolButton_subHeader_moveEventDown.Name = "toolButton_subHeader_moveEventDown";
            toolButton_subHeader_moveEventDown.Text = "Move Down";
            toolButton_subHeader_moveEventDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_subHeader_moveEventDown.Enabled = false;
            toolButton_subHeader_moveEventDown.Click += toolButton_subHeader_moveEventDown_Click;
            toolButton_subHeader_more.Name = "toolButton_subHeader_more";
            toolButton_subHeader_more.Text = "More";
            toolButton_subHeader_more.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolButton_subHeader_more.DropDown = menu_more;
            toolstrip_subHeader_ViewDropdown.Name = "toolstrip_subHeader_ViewDropdown";
            toolstrip_subHeader_ViewDropdown.Text = "View";
            toolstrip_subHeader_ViewDropdown.Alignment = ToolStripItemAlignment.Right;
            toolstrip_subHeader_ViewDropdown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolstrip_subHeader_ViewDropdown.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem4 });
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Text = "Show Gameplans";
            toolStripMenuItem4.Click += toolStripMenuItem4_Click;

            // columns are built by ResetTradeListview on the first refresh (it runs while ColumnsVisible is false)
            listview_events.Name = "listview_events";
            listview_events.Dock = DockStyle.Fill;
            listview_events.HeaderStyle = BetterListViewHeaderStyle.Sortable;
            listview_events.MultiSelect = true;
            listview_events.ShowGroups = false;
            listview_events.ColumnsVisible = false;
            listview_events.ContextMenuStrip = menu_push;
            listview_events.SelectedIndexChanged += listview_events_SelectedIndexChanged;
            listview_events.ColumnClicked += listview_events_ColumnClicked;
            listview_events.ColumnReordered += listview_events_ColumnReordered;
            listview_events.ColumnWidthChanged += listview_events_ColumnWidthChanged;

            // ---- financial panels (right side; shown by the Financials button)
            panel_planner_financialAccount.Name = "panel_planner_financialAccount";
            panel_planner_financialAccount.Dock = DockStyle.Right;
            panel_planner_financialAccount.Width = 180;
            panel_planner_financialAccount.Visible = false;
            panel_planner_financialAccount.Controls.AddRange(new Control[] {
                label_manager_balance, numeric_accountBalance, label_manager_equity, numeric_accountEquity,
                label_manager_totalMargin, numeric_accountMargin, label_manager_freeMargin, numeric_accountFreeMargin,
                toolstrip_planner_targetFinancials });
            toolstrip_planner_targetFinancials.Name = "toolstrip_planner_targetFinancials";
            toolstrip_planner_targetFinancials.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip_planner_targetFinancials.Items.AddRange(new ToolStripItem[] {
                toolStripLabel1, toolStripSeparator14, toolButton_planner_accountSelect });
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Text = "Target";
            // the link to the broker settings, where the target accounts are managed
            toolStripLabel1.IsLink = true;
            toolStripLabel1.Click += toolbutton_targetAccount_Click;
            toolButton_planner_accountSelect.Name = "toolButton_planner_accountSelect";
            toolButton_planner_accountSelect.Text = "Select Account";
            toolButton_planner_accountSelect.DropDown = menu_accounts;

            panel_planner_financialAllAccounts.Name = "panel_planner_financialAllAccounts";
            panel_planner_financialAllAccounts.Dock = DockStyle.Right;
            panel_planner_financialAllAccounts.Width = 180;
            panel_planner_financialAllAccounts.Visible = false;
            panel_planner_financialAllAccounts.Controls.AddRange(new Control[] {
                label_manager_balanceCombined, numeric_accountBalanceCombined, label_manager_equityCombined, numeric_accountEquityCombined,
                label_manager_totalMarginCombined, numeric_accountMarginCombined, label_manager_freeMarginCombined, numeric_accountFreeMarginCombined,
                toolstrip_planner_allFinancials });
            toolstrip_planner_allFinancials.Name = "toolstrip_planner_allFinancials";
            toolstrip_planner_allFinancials.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip_planner_allFinancials.Items.AddRange(new ToolStripItem[] { toolButton_planner_accountCombined });
            toolButton_planner_accountCombined.Name = "toolButton_planner_accountCombined";
            // fixed width: a long "n of m accounts selected" would otherwise go to the overflow
            toolButton_planner_accountCombined.AutoSize = false;
            toolButton_planner_accountCombined.Size = new Size(166, 22);
            toolButton_planner_accountCombined.DropDown = menu_combinedAccounts;

            SetupFinancialRow(label_manager_balance, nameof(label_manager_balance), "Balance", numeric_accountBalance, nameof(numeric_accountBalance), 0);
            SetupFinancialRow(label_manager_equity, nameof(label_manager_equity), "Equity", numeric_accountEquity, nameof(numeric_accountEquity), 1);
            SetupFinancialRow(label_manager_totalMargin, nameof(label_manager_totalMargin), "Margin", numeric_accountMargin, nameof(numeric_accountMargin), 2);
            SetupFinancialRow(label_manager_freeMargin, nameof(label_manager_freeMargin), "Free Margin", numeric_accountFreeMargin, nameof(numeric_accountFreeMargin), 3);
            SetupFinancialRow(label_manager_balanceCombined, nameof(label_manager_balanceCombined), "Balance", numeric_accountBalanceCombined, nameof(numeric_accountBalanceCombined), 0);
            SetupFinancialRow(label_manager_equityCombined, nameof(label_manager_equityCombined), "Equity", numeric_accountEquityCombined, nameof(numeric_accountEquityCombined), 1);
            SetupFinancialRow(label_manager_totalMarginCombined, nameof(label_manager_totalMarginCombined), "Margin", numeric_accountMarginCombined, nameof(numeric_accountMarginCombined), 2);
            SetupFinancialRow(label_manager_freeMarginCombined, nameof(label_manager_freeMarginCombined), "Free Margin", numeric_accountFreeMarginCombined, nameof(numeric_accountFreeMarginCombined), 3);
            numeric_accountBalance.Enter += numeric_accountBalance_Enter;
            numeric_accountBalance.Leave += numeric_accountBalance_Leave;
            numeric_accountEquity.Enter += numeric_accountEquity_Enter;
            numeric_accountEquity.Leave += numeric_accountEquity_Leave;
            numeric_accountMargin.Enter += numeric_accountMargin_Enter;
            numeric_accountMargin.Leave += numeric_accountMargin_Leave;
            numeric_accountFreeMargin.Enter += numeric_accountFreeMargin_Enter;
            numeric_accountFreeMargin.Leave += numeric_accountFreeMargin_Leave;
            numeric_accountBalanceCombined.Enter += numeric_accountBalanceCombined_Enter;
            numeric_accountBalanceCombined.Leave += numeric_accountBalanceCombined_Leave;
            numeric_accountEquityCombined.Enter += numeric_accountEquityCombined_Enter;
            numeric_accountEquityCombined.Leave += numeric_accountEquityCombined_Leave;
            numeric_accountMarginCombined.Enter += numeric_accountMarginCombined_Enter;
            numeric_accountMarginCombined.Leave += numeric_accountMarginCombined_Leave;
            numeric_accountFreeMarginCombined.Enter += numeric_accountFreeMarginCombined_Enter;
            numeric_accountFreeMarginCombined.Leave += numeric_accountFreeMarginCombined_Leave;

            // ---- menus
            // push menu (the Manage Events button and the events list's right-click menu)
            menu_push.Name = "menu_push";
            menu_push.Items.AddRange(new ToolStripItem[] {
                menuItem_push_selectedStage, menuItem_push_allStage, toolStripSeparator8,
                menuItem_push_selectedExport, menuItem_push_allExport, toolStripSeparator12,
                menuItem_push_selectedExecute, menuItem_push_allExecute });
            menu_push.Opening += menu_push_Opening;
            // the Stage/Execute items share menu_sendEvents (filled with accounts at load); its
            // Opening stores the owner item's Name, which EventPushToProvider reads
            menuItem_push_selectedStage.Name = "menuItem_push_selectedStage";
            menuItem_push_selectedStage.DropDown = menu_sendEvents;
            menuItem_push_allStage.Name = "menuItem_push_allStage";
            menuItem_push_allStage.DropDown = menu_sendEvents;
            menuItem_push_selectedExecute.Name = "menuItem_push_selectedExecute";
            menuItem_push_selectedExecute.DropDown = menu_sendEvents;
            menuItem_push_allExecute.Name = "menuItem_push_allExecute";
            menuItem_push_allExecute.DropDown = menu_sendEvents;
            // the Export items share menu_export
            menuItem_push_selectedExport.Name = "menuItem_push_selectedExport";
            menuItem_push_selectedExport.DropDown = menu_export;
            menuItem_push_allExport.Name = "menuItem_push_allExport";
            menuItem_push_allExport.DropDown = menu_export;
            menu_sendEvents.Name = "menu_sendEvents";
            // Mono does not make the opening item the shared drop-down's OwnerItem; set it here
            foreach (var item in new[] { menuItem_push_selectedStage, menuItem_push_allStage, menuItem_push_selectedExecute, menuItem_push_allExecute })
                item.DropDownOpening += (s, e) => menu_sendEvents.OwnerItem = (ToolStripItem)s;
            menu_sendEvents.Opening += menu_sendEvents_Opening;
            menu_export.Name = "menu_export";
            menu_export.Items.AddRange(new ToolStripItem[] { menuItem_export_toClipboard, menuItem_export_toCSV });
            menu_export.Opening += menu_export_Opening;
            menuItem_export_toClipboard.Name = "menuItem_export_toClipboard";
            menuItem_export_toClipboard.Text = "To Clipboard";
            menuItem_export_toClipboard.Click += menuItem_export_toClipboard_Click;
            menuItem_export_toCSV.Name = "menuItem_export_toCSV";
            menuItem_export_toCSV.Text = "To CSV File...";
            menuItem_export_toCSV.Click += menuItem_export_toCSV_Click;

            // add-event split button menu
            menu_save.Name = "menu_save";
            menu_save.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1 });
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Text = "Add Event to a New Gameplan";
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;

            menu_more.Name = "menu_more";
            menu_more.Items.AddRange(new ToolStripItem[] { menu_more_clearAllEvents });
            menu_more.Opening += menu_more_Opening;
            menu_more_clearAllEvents.Name = "menu_more_clearAllEvents";
            menu_more_clearAllEvents.Text = "Clear All Events";
            menu_more_clearAllEvents.Click += menu_more_clearAllEvents_Click;

            // account menus are filled by PopulateBrokerMenus
            menu_accounts.Name = "menu_accounts";
            menu_combinedAccounts.Name = "menu_combinedAccounts";

            menu_volume.Name = "menu_volume";
            menu_volume.Items.AddRange(new ToolStripItem[] {
                menu_volume_copyClipboard, menu_volume_Separator01, menu_volume_DisplayUnits, menu_volume_DisplayLots,
                menu_volume_DisplayMini, menu_volume_DisplayMicro, menu_volume_DisplayNano });
            menu_volume_copyClipboard.Name = "menu_volume_copyClipboard";
            menu_volume_copyClipboard.Text = "Copy Size to Clipboard";
            menu_volume_copyClipboard.Click += menu_volume_copyClipboard_Click;
            menu_volume_DisplayUnits.Name = "menu_volume_DisplayUnits";
            menu_volume_DisplayUnits.Text = "Units";
            menu_volume_DisplayUnits.Checked = true;
            menu_volume_DisplayLots.Name = "menu_volume_DisplayLots";
            menu_volume_DisplayLots.Text = "Lots";
            menu_volume_DisplayMini.Name = "menu_volume_DisplayMini";
            menu_volume_DisplayMini.Text = "Mini Lots";
            menu_volume_DisplayMicro.Name = "menu_volume_DisplayMicro";
            menu_volume_DisplayMicro.Text = "Micro Lots";
            menu_volume_DisplayNano.Name = "menu_volume_DisplayNano";
            menu_volume_DisplayNano.Text = "Nano Lots";

            menu_expiring.Name = "menu_expiring";
            menu_expiring.Items.AddRange(new ToolStripItem[] {
                toolStripMenuItem6, toolStripMenuItem7, toolStripMenuItem5, toolStripMenuItem8, toolStripMenuItem10,
                toolStripSeparator1, toolStripMenuItem9, toolStripMenuItem11 });
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Text = "1 hour";
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Text = "4 hours";
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Text = "8 hours";
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Text = "24 hours";
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Text = "1 week";
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Text = "End of Day";
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            toolStripMenuItem11.Text = "End of Week";

            // the pair list loads shortly after the window opens
            timer_loadInstruments.Interval = 500;
            timer_loadInstruments.Enabled = true;
            timer_loadInstruments.Tick += timer_loadInstruments_Tick;

            // ---- form (fill first, then the docked edges)
            ClientSize = new Size(1014, 600);
            MinimumSize = new Size(700, 450);
            Name = "FormSignalMgr";
            StartPosition = FormStartPosition.Manual;
            Controls.Add(split_planner_gameplanDetails);
            Controls.Add(panel_planner_financialAccount);
            Controls.Add(panel_planner_financialAllAccounts);
            Controls.Add(panel_divider);
            Controls.Add(toolstrip_planner_header);
            Controls.Add(statusbar_logsMain);
            Load += FormLoad;
            ResizeEnd += FormResizeEnd;
            FormClosing += FormOnClosing;

            panel_planner_financialAllAccounts.ResumeLayout(false);
            panel_planner_financialAllAccounts.PerformLayout();
            panel_planner_financialAccount.ResumeLayout(false);
            panel_planner_financialAccount.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel_planner_allAccounts.ResumeLayout(false);
            panel_planner_allAccounts.PerformLayout();
            splitter_logs_Main.Panel1.ResumeLayout(false);
            splitter_logs_Main.Panel2.ResumeLayout(false);
            splitter_logs_Main.ResumeLayout(false);
            split_planner_gameplanDetails.Panel1.ResumeLayout(false);
            split_planner_gameplanDetails.Panel1.PerformLayout();
            split_planner_gameplanDetails.Panel2.ResumeLayout(false);
            split_planner_gameplanDetails.Panel2.PerformLayout();
            split_planner_gameplanDetails.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// One read-only figure row of a financial panel (label and value) below its toolstrip.
        /// </summary>
        private static void SetupFinancialRow(DarkLabel label, string labelName, string text, DarkNumericUpDown numeric, string numericName, int row)
        {
            label.Name = labelName;
            label.AutoSize = true;
            label.Location = new Point(6, 37 + row * 28);
            label.Text = text;
            numeric.Name = numericName;
            numeric.Location = new Point(80, 34 + row * 28);
            numeric.Size = new Size(94, 23);
            numeric.Maximum = 100000000000m;
            numeric.Minimum = -100000000000m;
            numeric.DecimalPlaces = 2;
            numeric.ThousandsSeparator = true;
            numeric.ReadOnly = true;
        }
    }
}
