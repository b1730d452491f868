/*
 * Sets up the trade, pair and account lists and the toolbar menus; the View and Close menus each
 * serve two entries, and many buttons share one NewItem_Click handler.
 */
namespace PelsaTec {
    using System;

    public partial class FormMain : go.ui.Forms.DarkForm {

        private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.listview_trades.Location = new System.Drawing.Point(4, 0);
            this.listview_trades.Name = "listview_trades";
            this.listview_trades.ShowGroups = true;
            this.listview_trades.Size = new System.Drawing.Size(891, 557);
            this.listview_trades.SubItemFocusBehavior = ComponentOwl.BetterListView.BetterListViewSubItemFocusBehavior.Select;
            this.listview_trades.TabIndex = 49;
            this.listview_trades.ColumnsVisible = false; // the first refresh builds the columns (uiUpdateTradeList)
            this.listview_trades.ColumnClicked += new ComponentOwl.BetterListView.BetterListViewColumnClickedEventHandler(this.listview_trades_ColumnClicked);
            this.listview_trades.ColumnReordered += new ComponentOwl.BetterListView.BetterListViewColumnReorderedEventHandler(this.listview_trades_ColumnReordered);
            this.listview_trades.ItemChecked += new ComponentOwl.BetterListView.BetterListViewItemCheckedEventHandler(this.listview_trades_ItemChecked);
            this.listview_trades.SelectedIndexChanged += new System.EventHandler(this.listview_trades_SelectedIndexChanged_1);
            this.listview_trades.ColumnWidthChanged += new ComponentOwl.BetterListView.BetterListViewColumnWidthChangedEventHandler(this.listview_trades_ColumnWidthChanged);
            this.listview_trades.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listview_trades_MouseDoubleClick);
            this.listview_trades.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listview_trades_MouseDown);
            // 
            // listview_pairs
            // 
            this.listview_pairs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listview_pairs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listview_pairs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listview_pairs.ColumnReorderMode = ComponentOwl.BetterListView.BetterListViewColumnReorderMode.Default;
            this.listview_pairs.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.listview_pairs.FontColumns = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listview_pairs.ForeColor = System.Drawing.Color.Gainsboro;
            this.listview_pairs.ForeColorColumns = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.listview_pairs.ForeColorGroups = System.Drawing.Color.DarkOrange;
            this.listview_pairs.ForeColorItems = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.listview_pairs.GridLines = ComponentOwl.BetterListView.BetterListViewGridLines.None;
            this.listview_pairs.HeaderStyle = ComponentOwl.BetterListView.BetterListViewHeaderStyle.Nonclickable;
            this.listview_pairs.HideSelectionMode = ComponentOwl.BetterListView.BetterListViewHideSelectionMode.HideWhenFocusLost;
            this.listview_pairs.HotTracking = ComponentOwl.BetterListView.BetterListViewHotTracking.None;
            this.listview_pairs.HScrollBarHeight = 15;
            this.listview_pairs.Location = new System.Drawing.Point(0, 0);
            this.listview_pairs.MultiSelect = false;
            this.listview_pairs.Name = "listview_pairs";
            this.listview_pairs.ShowGroups = true;
            this.listview_pairs.Size = new System.Drawing.Size(165, 557);
            this.listview_pairs.TabIndex = 8;
            this.listview_pairs.ColumnClicked += new ComponentOwl.BetterListView.BetterListViewColumnClickedEventHandler(this.listview_pairs_ColumnClicked);
            this.listview_pairs.ColumnReordered += new ComponentOwl.BetterListView.BetterListViewColumnReorderedEventHandler(this.listview_pairs_ColumnReordered);
            this.listview_pairs.ItemSelectionChanged += new ComponentOwl.BetterListView.BetterListViewItemSelectionChangedEventHandler(this.listview_pairs_ItemSelectionChanged);
            this.listview_pairs.ColumnWidthChanged += new ComponentOwl.BetterListView.BetterListViewColumnWidthChangedEventHandler(this.listview_pairs_ColumnWidthChanged);
            this.listview_pairs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listview_pairs_MouseDoubleClick);
            this.listview_pairs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listview_pairs_MouseDown);
            // 
            // listview_accounts
            // 
            this.listview_accounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listview_accounts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listview_accounts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listview_accounts.CheckBoxes = ComponentOwl.BetterListView.BetterListViewCheckBoxes.List;
            this.listview_accounts.ColumnReorderMode = ComponentOwl.BetterListView.BetterListViewColumnReorderMode.Default;
            this.listview_accounts.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listview_accounts.ForeColor = System.Drawing.Color.Gainsboro;
            this.listview_accounts.ForeColorColumns = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.listview_accounts.ForeColorGroups = System.Drawing.Color.DarkOrange;
            this.listview_accounts.ForeColorItems = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.listview_accounts.GridLines = ComponentOwl.BetterListView.BetterListViewGridLines.None;
            this.listview_accounts.HeaderStyle = ComponentOwl.BetterListView.BetterListViewHeaderStyle.Nonclickable;
            this.listview_accounts.HideSelectionMode = ComponentOwl.BetterListView.BetterListViewHideSelectionMode.HideWhenFocusLost;
            this.listview_accounts.HotTracking = ComponentOwl.BetterListView.BetterListViewHotTracking.None;
            this.listview_accounts.HScrollBarHeight = 15;
            this.listview_accounts.Location = new System.Drawing.Point(4, 0);
            this.listview_accounts.Name = "listview_accounts";
            this.listview_accounts.Size = new System.Drawing.Size(1060, 130);
            this.listview_accounts.SubItemFocusBehavior = ComponentOwl.BetterListView.BetterListViewSubItemFocusBehavior.Select;
            this.listview_accounts.TabIndex = 6;
            this.listview_accounts.ColumnsVisible = false; // the first refresh builds the columns (uiUpdateAccountList)
            this.listview_accounts.ColumnClicked += new ComponentOwl.BetterListView.BetterListViewColumnClickedEventHandler(this.listview_accounts_ColumnClicked);
            this.listview_accounts.ColumnReordered += new ComponentOwl.BetterListView.BetterListViewColumnReorderedEventHandler(this.listview_accounts_ColumnReordered);
            this.listview_accounts.ItemChecked += new ComponentOwl.BetterListView.BetterListViewItemCheckedEventHandler(this.listview_accounts_ItemChecked);
            this.listview_accounts.ItemSelectionChanged += new ComponentOwl.BetterListView.BetterListViewItemSelectionChangedEventHandler(this.listview_accounts_ItemSelectionChanged);
            this.listview_accounts.ColumnWidthChanged += new ComponentOwl.BetterListView.BetterListViewColumnWidthChangedEventHandler(this.listview_accounts_ColumnWidthChanged);
            this.listview_accounts.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listview_accounts_MouseDoubleClick);
            this.listview_accounts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listview_accounts_MouseDown);
            // 
            // toolstrip_TradesMain
            // 
            this.toolstrip_TradesMain.AllowItemReorder = true;
            this.toolstrip_TradesMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolstrip_TradesMain.AutoSize = false;
            this.toolstrip_TradesMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_TradesMain.Dock = System.Windows.Forms.DockStyle.None;
            this.toolstrip_TradesMain.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.toolstrip_TradesMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_TradesMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstrip_TradesMain_ViewDropdown,
            this.toolStripSeparator8,
            this.toolstrip_trades_MainReduce,
            this.toolstrip_trades_sep03,
            this.toolstrip_trades_MainExitTrade,
            this.toolStripSeparator2,
            this.toolstrip_PairMain_PairDropdown,
            this.toolstrip_PairMain_SearchTextClear,
            this.textbox_PairMain_SearchText,
            this.toolstrip_OrderMain_NewVersion,
            this.toolStripButton4,
            this.toolstrip_trades_MainEdit,
            this.toolstrip_trades_aiSummary,
            this.toolstrip_trades_signalManager});
            this.toolstrip_TradesMain.Location = new System.Drawing.Point(0, 1);
            this.toolstrip_TradesMain.Name = "toolstrip_TradesMain";
            this.toolstrip_TradesMain.Size = new System.Drawing.Size(1064, 35);
            this.toolstrip_TradesMain.TabIndex = 48;
            this.toolstrip_TradesMain.Text = "darkToolStrip1";
            // 
            // toolstrip_TradesMain_ViewDropdown
            // 
            this.toolstrip_TradesMain_ViewDropdown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_TradesMain_ViewDropdown.DropDown = this.menu_TradeView;
            this.toolstrip_TradesMain_ViewDropdown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_TradesMain_ViewDropdown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_TradesMain_ViewDropdown.Name = "toolstrip_TradesMain_ViewDropdown";
            this.toolstrip_TradesMain_ViewDropdown.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolstrip_TradesMain_ViewDropdown.Size = new System.Drawing.Size(58, 32);
            this.toolstrip_TradesMain_ViewDropdown.Text = "View";
            // 
            // menu_TradeView
            // 
            this.menu_TradeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.menu_TradeView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.menu_TradeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstrip_trades_FilterView_Active,
            this.toolstrip_trades_FilterView_Pending,
            this.toolstrip_trades_FilterView_Events,
            this.toolstrip_trades_FilterView_Positions,
            this.toolstrip_trades_FilterView_sep01,
            this.toolstrip_trades_FilterView_showGameplans,
            this.toolstrip_trades_FilterView_Mixed,
            this.toolStripSeparator7,
            this.toolstrip_trades_FilterView_showOrderTerminal,
            this.toolstrip_trades_FilterView_ShowPanelPairs,
            this.toolstrip_trades_FilterView_ShowPaneAccounts});
            this.menu_TradeView.Name = "contextmenu_TradeView";
            this.menu_TradeView.OwnerItem = this.toolstrip_TradesMain_ViewDropdown;
            this.menu_TradeView.Size = new System.Drawing.Size(240, 216);
            // 
            // toolstrip_trades_FilterView_Active
            // 
            this.toolstrip_trades_FilterView_Active.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_Active.Checked = true;
            this.toolstrip_trades_FilterView_Active.CheckOnClick = true;
            this.toolstrip_trades_FilterView_Active.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolstrip_trades_FilterView_Active.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_trades_FilterView_Active.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_Active.Name = "toolstrip_trades_FilterView_Active";
            this.toolstrip_trades_FilterView_Active.Size = new System.Drawing.Size(239, 22);
            this.toolstrip_trades_FilterView_Active.Text = "Active &Trades";
            this.toolstrip_trades_FilterView_Active.Click += new System.EventHandler(this.toolstrip_trades_FilterView_Active_Click);
            // 
            // toolstrip_trades_FilterView_Pending
            // 
            this.toolstrip_trades_FilterView_Pending.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_Pending.Checked = true;
            this.toolstrip_trades_FilterView_Pending.CheckOnClick = true;
            this.toolstrip_trades_FilterView_Pending.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolstrip_trades_FilterView_Pending.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_trades_FilterView_Pending.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_Pending.Name = "toolstrip_trades_FilterView_Pending";
            this.toolstrip_trades_FilterView_Pending.Size = new System.Drawing.Size(239, 22);
            this.toolstrip_trades_FilterView_Pending.Text = "Pending &Orders";
            this.toolstrip_trades_FilterView_Pending.Click += new System.EventHandler(this.toolstrip_trades_FilterView_Pending_Click);
            // 
            // toolstrip_trades_FilterView_Events
            // 
            this.toolstrip_trades_FilterView_Events.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_Events.CheckOnClick = true;
            this.toolstrip_trades_FilterView_Events.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_trades_FilterView_Events.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_Events.Name = "toolstrip_trades_FilterView_Events";
            this.toolstrip_trades_FilterView_Events.Size = new System.Drawing.Size(239, 22);
            this.toolstrip_trades_FilterView_Events.Text = "Gameplan Events";
            this.toolstrip_trades_FilterView_Events.Visible = false;
            // 
            // toolstrip_trades_FilterView_Positions
            // 
            this.toolstrip_trades_FilterView_Positions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_Positions.CheckOnClick = true;
            this.toolstrip_trades_FilterView_Positions.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_trades_FilterView_Positions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_Positions.Name = "toolstrip_trades_FilterView_Positions";
            this.toolstrip_trades_FilterView_Positions.Size = new System.Drawing.Size(239, 22);
            this.toolstrip_trades_FilterView_Positions.Text = "Open &Positions";
            this.toolstrip_trades_FilterView_Positions.Click += new System.EventHandler(this.toolstrip_trades_FilterView_Positions_Click);
            // 
            // toolstrip_trades_FilterView_sep01
            // 
            this.toolstrip_trades_FilterView_sep01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_sep01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_sep01.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolstrip_trades_FilterView_sep01.Name = "toolstrip_trades_FilterView_sep01";
            this.toolstrip_trades_FilterView_sep01.Size = new System.Drawing.Size(236, 6);
            // 
            // toolstrip_trades_FilterView_showGameplans
            // 
            this.toolstrip_trades_FilterView_showGameplans.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_showGameplans.CheckOnClick = true;
            this.toolstrip_trades_FilterView_showGameplans.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_trades_FilterView_showGameplans.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_showGameplans.Name = "toolstrip_trades_FilterView_showGameplans";
            this.toolstrip_trades_FilterView_showGameplans.Size = new System.Drawing.Size(239, 22);
            this.toolstrip_trades_FilterView_showGameplans.Text = "Show &Gameplan Groups";
            this.toolstrip_trades_FilterView_showGameplans.Visible = false;
            // 
            // toolstrip_trades_FilterView_Mixed
            // 
            this.toolstrip_trades_FilterView_Mixed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_Mixed.Checked = true;
            this.toolstrip_trades_FilterView_Mixed.CheckOnClick = true;
            this.toolstrip_trades_FilterView_Mixed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolstrip_trades_FilterView_Mixed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_trades_FilterView_Mixed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_Mixed.Name = "toolstrip_trades_FilterView_Mixed";
            this.toolstrip_trades_FilterView_Mixed.Size = new System.Drawing.Size(239, 22);
            this.toolstrip_trades_FilterView_Mixed.Text = "&Show Account Groups";
            this.toolstrip_trades_FilterView_Mixed.Click += new System.EventHandler(this.toolstrip_trades_FilterView_Mixed_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(236, 6);
            // 
            // toolstrip_trades_FilterView_showOrderTerminal
            // 
            this.toolstrip_trades_FilterView_showOrderTerminal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_showOrderTerminal.CheckOnClick = true;
            this.toolstrip_trades_FilterView_showOrderTerminal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_trades_FilterView_showOrderTerminal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_showOrderTerminal.Name = "toolstrip_trades_FilterView_showOrderTerminal";
            this.toolstrip_trades_FilterView_showOrderTerminal.Size = new System.Drawing.Size(239, 22);
            this.toolstrip_trades_FilterView_showOrderTerminal.Text = "&Show Order Terminal";
            this.toolstrip_trades_FilterView_showOrderTerminal.Visible = false;
            this.toolstrip_trades_FilterView_showOrderTerminal.Click += new System.EventHandler(this.toolStripMenuItem2_Click_2);
            // 
            // toolstrip_trades_FilterView_ShowPanelPairs
            // 
            this.toolstrip_trades_FilterView_ShowPanelPairs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_ShowPanelPairs.Checked = true;
            this.toolstrip_trades_FilterView_ShowPanelPairs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolstrip_trades_FilterView_ShowPanelPairs.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_trades_FilterView_ShowPanelPairs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_ShowPanelPairs.Name = "toolstrip_trades_FilterView_ShowPanelPairs";
            this.toolstrip_trades_FilterView_ShowPanelPairs.Size = new System.Drawing.Size(239, 22);
            this.toolstrip_trades_FilterView_ShowPanelPairs.Text = "S&how Pairs Panel";
            this.toolstrip_trades_FilterView_ShowPanelPairs.Click += new System.EventHandler(this.toolstrip_trades_FilterView_ShowPanelPairs_Click);
            // 
            // toolstrip_trades_FilterView_ShowPaneAccounts
            // 
            this.toolstrip_trades_FilterView_ShowPaneAccounts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_FilterView_ShowPaneAccounts.Checked = true;
            this.toolstrip_trades_FilterView_ShowPaneAccounts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolstrip_trades_FilterView_ShowPaneAccounts.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_trades_FilterView_ShowPaneAccounts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_FilterView_ShowPaneAccounts.Name = "toolstrip_trades_FilterView_ShowPaneAccounts";
            this.toolstrip_trades_FilterView_ShowPaneAccounts.Size = new System.Drawing.Size(239, 22);
            this.toolstrip_trades_FilterView_ShowPaneAccounts.Text = "Show Broker &Accounts Panel";
            this.toolstrip_trades_FilterView_ShowPaneAccounts.Click += new System.EventHandler(this.toolstrip_trades_FilterView_ShowPaneAccounts_Click);
            // 
            // contextmenu_MainTrade_View
            // 
            this.contextmenu_MainTrade_View.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_MainTrade_View.DropDown = this.menu_TradeView;
            this.contextmenu_MainTrade_View.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextmenu_MainTrade_View.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_MainTrade_View.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.contextmenu_MainTrade_View.Name = "contextmenu_MainTrade_View";
            this.contextmenu_MainTrade_View.Size = new System.Drawing.Size(181, 22);
            this.contextmenu_MainTrade_View.Text = "&Trade View";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator8.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 35);
            // 
            // toolstrip_trades_MainReduce
            // 
            this.toolstrip_trades_MainReduce.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_MainReduce.DropDown = this.menu_ReduceSmall;
            this.toolstrip_trades_MainReduce.DropDownButtonWidth = 20;
            this.toolstrip_trades_MainReduce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_MainReduce.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolstrip_trades_MainReduce.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_trades_MainReduce.Name = "toolstrip_trades_MainReduce";
            this.toolstrip_trades_MainReduce.Size = new System.Drawing.Size(76, 32);
            this.toolstrip_trades_MainReduce.Text = "Reduce";
            this.toolstrip_trades_MainReduce.ButtonClick += new System.EventHandler(this.NewItem_Click);
            this.toolstrip_trades_MainReduce.DropDownOpening += new System.EventHandler(this.toolstrip_trades_MainReduce_DropDownOpening);
            // 
            // menu_ReduceSmall
            // 
            this.menu_ReduceSmall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.menu_ReduceSmall.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu_ReduceSmall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.menu_ReduceSmall.Name = "contextmenu_ReduceSmall";
            this.menu_ReduceSmall.OwnerItem = this.toolstrip_trades_MainReduce;
            this.menu_ReduceSmall.Size = new System.Drawing.Size(61, 4);
            this.menu_ReduceSmall.Opening += new System.ComponentModel.CancelEventHandler(this.contextmenu_ReduceSmall_Opening);
            // 
            // toolstrip_trades_sep03
            // 
            this.toolstrip_trades_sep03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_sep03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_sep03.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolstrip_trades_sep03.Name = "toolstrip_trades_sep03";
            this.toolstrip_trades_sep03.Size = new System.Drawing.Size(6, 35);
            // 
            // toolstrip_trades_MainExitTrade
            // 
            this.toolstrip_trades_MainExitTrade.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_MainExitTrade.DropDown = this.menu_Close;
            this.toolstrip_trades_MainExitTrade.DropDownButtonWidth = 20;
            this.toolstrip_trades_MainExitTrade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_MainExitTrade.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolstrip_trades_MainExitTrade.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_trades_MainExitTrade.Name = "toolstrip_trades_MainExitTrade";
            this.toolstrip_trades_MainExitTrade.Size = new System.Drawing.Size(65, 32);
            this.toolstrip_trades_MainExitTrade.Text = "Close";
            this.toolstrip_trades_MainExitTrade.ButtonClick += new System.EventHandler(this.NewItem_Click);
            // 
            // menu_Close
            // 
            this.menu_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.menu_Close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.menu_Close.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextmenu_Close_Selected,
            this.contextmenu_Close_sep01,
            this.contextmenu_Close_Dialog,
            this.contextmenu_Close_Position,
            this.contextmenu_Close_sep02,
            this.contextmenu_Close_InProfit,
            this.contextmenu_Close_PendingOrders,
            this.contextmenu_Close_ActiveTrades});
            this.menu_Close.Name = "contextmenu_Close";
            this.menu_Close.OwnerItem = this.toolstrip_trades_MainExitTrade;
            this.menu_Close.Size = new System.Drawing.Size(222, 150);
            this.menu_Close.Opening += new System.ComponentModel.CancelEventHandler(this.contextmenu_Close_Opening);
            // 
            // contextmenu_Close_Selected
            // 
            this.contextmenu_Close_Selected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_Close_Selected.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextmenu_Close_Selected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_Close_Selected.Name = "contextmenu_Close_Selected";
            this.contextmenu_Close_Selected.Size = new System.Drawing.Size(221, 22);
            this.contextmenu_Close_Selected.Text = "Close &Selected";
            this.contextmenu_Close_Selected.Click += new System.EventHandler(this.NewItem_Click);
            // 
            // contextmenu_Close_sep01
            // 
            this.contextmenu_Close_sep01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_Close_sep01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_Close_sep01.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.contextmenu_Close_sep01.Name = "contextmenu_Close_sep01";
            this.contextmenu_Close_sep01.Size = new System.Drawing.Size(218, 6);
            // 
            // contextmenu_Close_Dialog
            // 
            this.contextmenu_Close_Dialog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_Close_Dialog.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextmenu_Close_Dialog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_Close_Dialog.Name = "contextmenu_Close_Dialog";
            this.contextmenu_Close_Dialog.Size = new System.Drawing.Size(221, 22);
            this.contextmenu_Close_Dialog.Text = "&Close &Custom";
            this.contextmenu_Close_Dialog.Click += new System.EventHandler(this.NewItem_Click);
            // 
            // contextmenu_Close_Position
            // 
            this.contextmenu_Close_Position.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_Close_Position.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextmenu_Close_Position.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_Close_Position.Name = "contextmenu_Close_Position";
            this.contextmenu_Close_Position.Size = new System.Drawing.Size(221, 22);
            this.contextmenu_Close_Position.Text = "Close Entire &Position";
            // 
            // contextmenu_Close_sep02
            // 
            this.contextmenu_Close_sep02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_Close_sep02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_Close_sep02.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.contextmenu_Close_sep02.Name = "contextmenu_Close_sep02";
            this.contextmenu_Close_sep02.Size = new System.Drawing.Size(218, 6);
            this.contextmenu_Close_sep02.Visible = false;
            // 
            // contextmenu_Close_InProfit
            // 
            this.contextmenu_Close_InProfit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_Close_InProfit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextmenu_Close_InProfit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_Close_InProfit.Name = "contextmenu_Close_InProfit";
            this.contextmenu_Close_InProfit.Size = new System.Drawing.Size(221, 22);
            this.contextmenu_Close_InProfit.Text = "Close All Trades in Profit";
            this.contextmenu_Close_InProfit.Visible = false;
            this.contextmenu_Close_InProfit.Click += new System.EventHandler(this.NewItem_Click);
            // 
            // contextmenu_Close_PendingOrders
            // 
            this.contextmenu_Close_PendingOrders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_Close_PendingOrders.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextmenu_Close_PendingOrders.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_Close_PendingOrders.Name = "contextmenu_Close_PendingOrders";
            this.contextmenu_Close_PendingOrders.Size = new System.Drawing.Size(221, 22);
            this.contextmenu_Close_PendingOrders.Text = "Close All Pending Orders";
            this.contextmenu_Close_PendingOrders.Visible = false;
            this.contextmenu_Close_PendingOrders.Click += new System.EventHandler(this.NewItem_Click);
            // 
            // contextmenu_Close_ActiveTrades
            // 
            this.contextmenu_Close_ActiveTrades.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_Close_ActiveTrades.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextmenu_Close_ActiveTrades.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_Close_ActiveTrades.Name = "contextmenu_Close_ActiveTrades";
            this.contextmenu_Close_ActiveTrades.Size = new System.Drawing.Size(221, 22);
            this.contextmenu_Close_ActiveTrades.Text = "Close All &Active Trades";
            this.contextmenu_Close_ActiveTrades.Visible = false;
            this.contextmenu_Close_ActiveTrades.Click += new System.EventHandler(this.NewItem_Click);
            // 
            // contextmenu_MainTrade_Close
            // 
            this.contextmenu_MainTrade_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.contextmenu_MainTrade_Close.DropDown = this.menu_Close;
            this.contextmenu_MainTrade_Close.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextmenu_MainTrade_Close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextmenu_MainTrade_Close.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.contextmenu_MainTrade_Close.Name = "contextmenu_MainTrade_Close";
            this.contextmenu_MainTrade_Close.Size = new System.Drawing.Size(181, 22);
            this.contextmenu_MainTrade_Close.Text = "Close";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // toolstrip_PairMain_PairDropdown
            // 
            this.toolstrip_PairMain_PairDropdown.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolstrip_PairMain_PairDropdown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_PairMain_PairDropdown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator11});
            this.toolstrip_PairMain_PairDropdown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_PairMain_PairDropdown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_PairMain_PairDropdown.Name = "toolstrip_PairMain_PairDropdown";
            this.toolstrip_PairMain_PairDropdown.Size = new System.Drawing.Size(49, 32);
            this.toolstrip_PairMain_PairDropdown.Text = "Pairs";
            this.toolstrip_PairMain_PairDropdown.MouseEnter += new System.EventHandler(this.toolstrip_PairMain_PairDropdown_MouseEnter_1);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator11.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(57, 6);
            // 
            // toolstrip_PairMain_SearchTextClear
            // 
            this.toolstrip_PairMain_SearchTextClear.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolstrip_PairMain_SearchTextClear.AutoSize = false;
            this.toolstrip_PairMain_SearchTextClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_PairMain_SearchTextClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstrip_PairMain_SearchTextClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_PairMain_SearchTextClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_PairMain_SearchTextClear.Name = "toolstrip_PairMain_SearchTextClear";
            this.toolstrip_PairMain_SearchTextClear.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolstrip_PairMain_SearchTextClear.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolstrip_PairMain_SearchTextClear.Size = new System.Drawing.Size(28, 28);
            this.toolstrip_PairMain_SearchTextClear.Text = "Search";
            this.toolstrip_PairMain_SearchTextClear.Visible = false;
            this.toolstrip_PairMain_SearchTextClear.Click += new System.EventHandler(this.toolstrip_PairMain_SearchTextClear_Click);
            // 
            // textbox_PairMain_SearchText
            // 
            this.textbox_PairMain_SearchText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.textbox_PairMain_SearchText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textbox_PairMain_SearchText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textbox_PairMain_SearchText.AutoSize = false;
            this.textbox_PairMain_SearchText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.textbox_PairMain_SearchText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox_PairMain_SearchText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textbox_PairMain_SearchText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.textbox_PairMain_SearchText.Name = "textbox_PairMain_SearchText";
            this.textbox_PairMain_SearchText.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.textbox_PairMain_SearchText.Size = new System.Drawing.Size(0, 25);
            this.textbox_PairMain_SearchText.Text = "Find pair";
            this.textbox_PairMain_SearchText.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textbox_PairMain_SearchText.Enter += new System.EventHandler(this.textbox_PairMain_SearchText_Enter);
            this.textbox_PairMain_SearchText.Leave += new System.EventHandler(this.textbox_PairMain_SearchText_Leave);
            this.textbox_PairMain_SearchText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_PairMain_SearchText_KeyPress);
            this.textbox_PairMain_SearchText.TextChanged += new System.EventHandler(this.textbox_PairMain_SearchText_TextChanged);
            // 
            // toolstrip_OrderMain_NewVersion
            // 
            this.toolstrip_OrderMain_NewVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolstrip_OrderMain_NewVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_OrderMain_NewVersion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_OrderMain_NewVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_OrderMain_NewVersion.IsLink = true;
            this.toolstrip_OrderMain_NewVersion.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.toolstrip_OrderMain_NewVersion.LinkColor = System.Drawing.Color.Pink;
            this.toolstrip_OrderMain_NewVersion.Name = "toolstrip_OrderMain_NewVersion";
            this.toolstrip_OrderMain_NewVersion.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolstrip_OrderMain_NewVersion.Size = new System.Drawing.Size(125, 32);
            this.toolstrip_OrderMain_NewVersion.Text = "Version Available";
            this.toolstrip_OrderMain_NewVersion.Visible = false;
            this.toolstrip_OrderMain_NewVersion.Click += new System.EventHandler(this.toolstrip_OrderMain_NewVersion_Click_1);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(34, 32);
            this.toolStripButton4.Text = "Eng";
            this.toolStripButton4.ToolTipText = "This button puts all of the current English variables into json into your clipboa" +
    "rd.  It is not meant for traders, just development.";
            this.toolStripButton4.Visible = false;
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click_1);
            // 
            // toolstrip_trades_MainEdit
            // 
            this.toolstrip_trades_MainEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_MainEdit.DropDown = this.menu_modify;
            this.toolstrip_trades_MainEdit.DropDownButtonWidth = 20;
            this.toolstrip_trades_MainEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_MainEdit.HideDropDownArrow = false;
            this.toolstrip_trades_MainEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_trades_MainEdit.Name = "toolstrip_trades_MainEdit";
            this.toolstrip_trades_MainEdit.Size = new System.Drawing.Size(74, 32);
            this.toolstrip_trades_MainEdit.Text = "Modify";
            this.toolstrip_trades_MainEdit.ButtonClick += new System.EventHandler(this.toolstrip_trades_MainEdit_ButtonClick);
            // 
            // menu_modify
            // 
            this.menu_modify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.menu_modify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.menu_modify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerNav_toolstripButton_modifyTerminal,
            this.headerNav_toolstripButton_modifySelected});
            this.menu_modify.Name = "menu_modify";
            this.menu_modify.OwnerItem = this.toolstrip_trades_MainEdit;
            this.menu_modify.Size = new System.Drawing.Size(182, 48);
            // 
            // headerNav_toolstripButton_modifyTerminal
            // 
            this.headerNav_toolstripButton_modifyTerminal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.headerNav_toolstripButton_modifyTerminal.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerNav_toolstripButton_modifyTerminal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.headerNav_toolstripButton_modifyTerminal.Name = "headerNav_toolstripButton_modifyTerminal";
            this.headerNav_toolstripButton_modifyTerminal.Size = new System.Drawing.Size(181, 22);
            this.headerNav_toolstripButton_modifyTerminal.Text = "Modify in terminal";
            this.headerNav_toolstripButton_modifyTerminal.Click += new System.EventHandler(this.headerNav_toolstripButton_modifyTerminal_Click);
            // 
            // headerNav_toolstripButton_modifySelected
            // 
            this.headerNav_toolstripButton_modifySelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.headerNav_toolstripButton_modifySelected.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerNav_toolstripButton_modifySelected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.headerNav_toolstripButton_modifySelected.Name = "headerNav_toolstripButton_modifySelected";
            this.headerNav_toolstripButton_modifySelected.Size = new System.Drawing.Size(181, 22);
            this.headerNav_toolstripButton_modifySelected.Text = "Modify Selected";
            this.headerNav_toolstripButton_modifySelected.Click += new System.EventHandler(this.headerNav_toolstripButton_modifySelected_Click);
            // 
            // toolstrip_trades_aiSummary
            // 
            this.toolstrip_trades_aiSummary.AutoSize = false;
            this.toolstrip_trades_aiSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_aiSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstrip_trades_aiSummary.Enabled = false;
            this.toolstrip_trades_aiSummary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_aiSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_trades_aiSummary.Name = "toolstrip_trades_aiSummary";
            this.toolstrip_trades_aiSummary.Size = new System.Drawing.Size(32, 32);
            this.toolstrip_trades_aiSummary.Text = "AI Interaction";
            this.toolstrip_trades_aiSummary.Click += new System.EventHandler(this.toolstrip_trades_aiSummary_Click);
            // 
            // toolstrip_trades_signalManager
            // 
            this.toolstrip_trades_signalManager.AutoSize = false;
            this.toolstrip_trades_signalManager.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_trades_signalManager.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstrip_trades_signalManager.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_trades_signalManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstrip_trades_signalManager.Name = "toolstrip_trades_signalManager";
            this.toolstrip_trades_signalManager.Size = new System.Drawing.Size(32, 32);
            this.toolstrip_trades_signalManager.Text = "AI Interaction";
            this.toolstrip_trades_signalManager.Visible = true;
            this.toolstrip_trades_signalManager.Click += new System.EventHandler(this.toolstrip_trades_signalManager_Click);
            // 
            // menu_PairView
            // 
            this.menu_PairView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.menu_PairView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.menu_PairView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstrip_PairMain_AddFavorite,
            this.toolstrip_PairMain_ResearchMenu,
            this.toolstrip_PairMain_sep01,
            this.toolstrip_PairMain_AllPairs,
            this.toolStripSeparator9,
            this.toolstrip_PairMain_ShowPairsPanel});
            this.menu_PairView.Name = "contextmenu_PairView";
            this.menu_PairView.Size = new System.Drawing.Size(183, 106);
            this.menu_PairView.Opening += new System.ComponentModel.CancelEventHandler(this.contextmenu_PairView_Opening);
            // 
            // toolstrip_PairMain_AddFavorite
            // 
            this.toolstrip_PairMain_AddFavorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_PairMain_AddFavorite.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.toolstrip_PairMain_AddFavorite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_PairMain_AddFavorite.Name = "toolstrip_PairMain_AddFavorite";
            this.toolstrip_PairMain_AddFavorite.Size = new System.Drawing.Size(182, 22);
            this.toolstrip_PairMain_AddFavorite.Text = "Add as favorite";
            this.toolstrip_PairMain_AddFavorite.Click += new System.EventHandler(this.toolstrip_PairMain_AddFavorite_Click);
            // 
            // toolstrip_PairMain_sep01
            // 
            this.toolstrip_PairMain_sep01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_PairMain_sep01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_PairMain_sep01.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolstrip_PairMain_sep01.Name = "toolstrip_PairMain_sep01";
            this.toolstrip_PairMain_sep01.Size = new System.Drawing.Size(179, 6);
            // 
            // toolstrip_PairMain_AllPairs
            // 
            this.toolstrip_PairMain_AllPairs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_PairMain_AllPairs.CheckOnClick = true;
            this.toolstrip_PairMain_AllPairs.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.toolstrip_PairMain_AllPairs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_PairMain_AllPairs.Name = "toolstrip_PairMain_AllPairs";
            this.toolstrip_PairMain_AllPairs.Size = new System.Drawing.Size(182, 22);
            this.toolstrip_PairMain_AllPairs.Text = "Show \'Other\' pairs";
            this.toolstrip_PairMain_AllPairs.Click += new System.EventHandler(this.toolstrip_PairMain_AllPairs_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolStripSeparator9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolStripSeparator9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(179, 6);
            // 
            // toolstrip_PairMain_ShowPairsPanel
            // 
            this.toolstrip_PairMain_ShowPairsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
            this.toolstrip_PairMain_ShowPairsPanel.Checked = true;
            this.toolstrip_PairMain_ShowPairsPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolstrip_PairMain_ShowPairsPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstrip_PairMain_ShowPairsPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.toolstrip_PairMain_ShowPairsPanel.Name = "toolstrip_PairMain_ShowPairsPanel";
            this.toolstrip_PairMain_ShowPairsPanel.Size = new System.Drawing.Size(182, 22);
            this.toolstrip_PairMain_ShowPairsPanel.Text = "Show pairs panel";
            this.toolstrip_PairMain_ShowPairsPanel.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(259, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel_MainSplitterGameplan);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Size = new System.Drawing.Size(24, 54);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.Visible = false;
            //
            // panel_MainSplitterGameplan
            //
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanMargin);
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanFreeMargin);
            this.panel_MainSplitterGameplan.Controls.Add(this.darkLink5);
            this.panel_MainSplitterGameplan.Controls.Add(this.darkLink4);
            this.panel_MainSplitterGameplan.Controls.Add(this.darkLink3);
            this.panel_MainSplitterGameplan.Controls.Add(this.darkLink2);
            this.panel_MainSplitterGameplan.Controls.Add(this.darkLink1);
            this.panel_MainSplitterGameplan.Controls.Add(this.darkLabel3);
            this.panel_MainSplitterGameplan.Controls.Add(this.darkLabel2);
            this.panel_MainSplitterGameplan.Controls.Add(this.darkLabel1);
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanMaxUnits);
            this.panel_MainSplitterGameplan.Controls.Add(this.numeric_GameplanFreeUnits);
            this.panel_MainSplitterGameplan.Controls.Add(this.numeric_GameplanApplyCapital);
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanEquity);
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanBalance);
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanBalanceHeader);
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanEquityHeader);
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanMarginHeader);
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanFreeMarginHeader);
            this.panel_MainSplitterGameplan.Controls.Add(this.link_GameplanFreeUnitsHeader);
            this.panel_MainSplitterGameplan.Controls.Add(this.darkPanel1);
            this.panel_MainSplitterGameplan.Controls.Add(this.label_GameplanApplyCapitalHeader);
            this.panel_MainSplitterGameplan.Controls.Add(this.link_GameplanMaxUnitsHeader);
            this.panel_MainSplitterGameplan.Controls.Add(this.numeric__GameplanGrowByPercent);
            this.panel_MainSplitterGameplan.Controls.Add(this.label__GameplanGrowByPercentHeader);
            this.panel_MainSplitterGameplan.Controls.Add(this.numeric__GameplanGrowByDollar);
            this.panel_MainSplitterGameplan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MainSplitterGameplan.Location = new System.Drawing.Point(0, 0);
            this.panel_MainSplitterGameplan.Name = "panel_MainSplitterGameplan";
            this.panel_MainSplitterGameplan.Size = new System.Drawing.Size(24, 25);
            this.panel_MainSplitterGameplan.TabIndex = 3;
            // 
            // label_GameplanMargin
            // 
            this.label_GameplanMargin.AutoSize = true;
            this.label_GameplanMargin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_GameplanMargin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label_GameplanMargin.Location = new System.Drawing.Point(128, 84);
            this.label_GameplanMargin.Name = "label_GameplanMargin";
            this.label_GameplanMargin.Size = new System.Drawing.Size(15, 17);
            this.label_GameplanMargin.TabIndex = 121;
            this.label_GameplanMargin.Text = "0";
            // 
            // label_GameplanFreeMargin
            // 
            this.label_GameplanFreeMargin.AutoSize = true;
            this.label_GameplanFreeMargin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_GameplanFreeMargin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.label_GameplanFreeMargin.Location = new System.Drawing.Point(128, 110);
            this.label_GameplanFreeMargin.Name = "label_GameplanFreeMargin";
            this.label_GameplanFreeMargin.Size = new System.Drawing.Size(15, 17);
            this.label_GameplanFreeMargin.TabIndex = 120;
            this.label_GameplanFreeMargin.Text = "0";
            // 
            // darkLink5
            // 
            this.darkLink5.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.darkLink5.AutoSize = true;
            this.darkLink5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.darkLink5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.darkLink5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.darkLink5.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.darkLink5.Location = new System.Drawing.Point(237, 208);
            this.darkLink5.Name = "darkLink5";
            this.darkLink5.Size = new System.Drawing.Size(28, 13);
            this.darkLink5.TabIndex = 119;
            this.darkLink5.TabStop = true;
            this.darkLink5.Text = "25%";
            // 
            // darkLink4
            // 
            this.darkLink4.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.darkLink4.AutoSize = true;
            this.darkLink4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.darkLink4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.darkLink4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.darkLink4.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.darkLink4.Location = new System.Drawing.Point(203, 208);
            this.darkLink4.Name = "darkLink4";
            this.darkLink4.Size = new System.Drawing.Size(28, 13);
            this.darkLink4.TabIndex = 118;
            this.darkLink4.TabStop = true;
            this.darkLink4.Text = "50%";
            // 
            // darkLink3
            // 
            this.darkLink3.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.darkLink3.AutoSize = true;
            this.darkLink3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.darkLink3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.darkLink3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.darkLink3.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.darkLink3.Location = new System.Drawing.Point(169, 208);
            this.darkLink3.Name = "darkLink3";
            this.darkLink3.Size = new System.Drawing.Size(28, 13);
            this.darkLink3.TabIndex = 117;
            this.darkLink3.TabStop = true;
            this.darkLink3.Text = "75%";
            // 
            // darkLink2
            // 
            this.darkLink2.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.darkLink2.AutoSize = true;
            this.darkLink2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.darkLink2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.darkLink2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.darkLink2.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.darkLink2.Location = new System.Drawing.Point(249, 283);
            this.darkLink2.Name = "darkLink2";
            this.darkLink2.Size = new System.Drawing.Size(36, 13);
            this.darkLink2.TabIndex = 116;
            this.darkLink2.TabStop = true;
            this.darkLink2.Text = "Apply";
            // 
            // darkLink1
            // 
            this.darkLink1.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.darkLink1.AutoSize = true;
            this.darkLink1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.darkLink1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.darkLink1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.darkLink1.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.darkLink1.Location = new System.Drawing.Point(129, 208);
            this.darkLink1.Name = "darkLink1";
            this.darkLink1.Size = new System.Drawing.Size(34, 13);
            this.darkLink1.TabIndex = 115;
            this.darkLink1.TabStop = true;
            this.darkLink1.Text = "100%";
            this.darkLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.darkLink1_LinkClicked);
            // 
            // darkLabel3
            // 
            this.darkLabel3.AutoSize = true;
            this.darkLabel3.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.darkLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.darkLabel3.Location = new System.Drawing.Point(30, 319);
            this.darkLabel3.Name = "darkLabel3";
            this.darkLabel3.Size = new System.Drawing.Size(64, 20);
            this.darkLabel3.TabIndex = 114;
            this.darkLabel3.Text = "Grow by";
            // 
            // darkLabel2
            // 
            this.darkLabel2.AutoSize = true;
            this.darkLabel2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.darkLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.darkLabel2.Location = new System.Drawing.Point(97, 319);
            this.darkLabel2.Name = "darkLabel2";
            this.darkLabel2.Size = new System.Drawing.Size(17, 20);
        }
    }
}
