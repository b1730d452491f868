using go.ui;
using go.ui.Controls;
using go.ui.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaTec
{
    public partial class DialogSettings : DarkForm
    {
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.main_status_header = new go.ui.Controls.DarkStatusStrip();
			this.headerNav_toolstripButton_icon = new System.Windows.Forms.ToolStripDropDownButton();
			this.header_label_title = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
			this.label_settings_toolbarSpacer = new System.Windows.Forms.ToolStripStatusLabel();
			this.label_status = new System.Windows.Forms.ToolStripStatusLabel();
			this.label_settings_toolbarSpringer = new System.Windows.Forms.ToolStripStatusLabel();
			this.label_registeredTo = new System.Windows.Forms.ToolStripStatusLabel();
			this.headerNav_toolstripButton_help = new System.Windows.Forms.ToolStripDropDownButton();
			this.header_button_exit = new System.Windows.Forms.ToolStripDropDownButton();
			this.button_cancel = new System.Windows.Forms.Button();
			this.navLeft_button_DisplaySettings = new go.ui.Controls.DarkButton();
			this.navLeft_label_other = new go.ui.Controls.DarkLabel();
			this.navLeft_label_configure = new go.ui.Controls.DarkLabel();
			this.navLeft_label_management = new go.ui.Controls.DarkLabel();
			this.navLeft_label_regulatory = new go.ui.Controls.DarkButton();
			this.navLeft_button_Warnings = new go.ui.Controls.DarkButton();
			this.navLeft_button_About = new go.ui.Controls.DarkButton();
			this.navLeft_label_brokers = new go.ui.Controls.DarkButton();
			this.navLeft_button_Advanced = new go.ui.Controls.DarkButton();
			this.panel_brokerManage = new System.Windows.Forms.Panel();
			this.splitContainer_providers = new System.Windows.Forms.SplitContainer();
			this.panel_subAccounts = new System.Windows.Forms.Panel();
			this.panel_divider = new go.ui.Controls.DimPanel();
			this.darkLabel5 = new go.ui.Controls.DarkLabel();
			this.numeric_accountFreeMargin = new go.ui.Controls.DarkNumericUpDown();
			this.label_manager_freeMargin = new go.ui.Controls.DarkLabel();
			this.label_manager_totalMargin = new go.ui.Controls.DarkLabel();
			this.numeric_accountMargin = new go.ui.Controls.DarkNumericUpDown();
			this.numeric_accountEquity = new go.ui.Controls.DarkNumericUpDown();
			this.label_manager_equity = new go.ui.Controls.DarkLabel();
			this.label_manager_balance = new go.ui.Controls.DarkLabel();
			this.numeric_accountBalance = new go.ui.Controls.DarkNumericUpDown();
			this.layout_subAccounts = new System.Windows.Forms.TableLayoutPanel();
			this.label_subAccountCurrency = new go.ui.Controls.DarkLabel();
			this.combobox_subAccountCurrency = new go.ui.Controls.DarkCombobox();
			this.checkbox_provider_subAccountEnabled = new go.ui.Controls.DarkCheckBox();
			this.link_subAccountPickIcon = new go.ui.Controls.DarkLink();
			this.label_subAccountLeverage = new go.ui.Controls.DarkLabel();
			this.checkbox_provider_subAccountFavorite = new go.ui.Controls.DarkCheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.textbox_subAccountLeverage = new go.ui.Controls.DarkTextBox();
			this.darkLabel6 = new go.ui.Controls.DarkLabel();
			this.listview_brokerList = new ComponentOwl.BetterListView.BetterListView();
			this.panel_signalAccounts = new System.Windows.Forms.Panel();
			this.dimPanel3 = new go.ui.Controls.DimPanel();
			this.textbox_searchInstruments = new go.ui.Controls.DarkTextBox();
			this.label_provider_selectedInstrumentCount = new go.ui.Controls.DarkLabel();
			this.darkPanel1 = new go.ui.Controls.DarkPanel();
			this.listbox_providerInstruments = new go.ui.Controls.DarkCheckedImageListBox(this.components);
			this.darkToolStrip1 = new go.ui.Controls.DarkToolStrip();
			this.toolstrip_PairMain_SearchTextClear = new System.Windows.Forms.ToolStripButton();
			this.terminal_toolstripButton_moreMenu = new System.Windows.Forms.ToolStripDropDownButton();
			this.menu_moreInstruments = new go.ui.Controls.DarkContextMenu();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_volume_copyClipboard = new System.Windows.Forms.ToolStripMenuItem();
			this.layout_signalAccounts = new System.Windows.Forms.TableLayoutPanel();
			this.link_provider_providerHelp = new go.ui.Controls.DarkLink();
			this.link_provider_providerHomepage = new go.ui.Controls.DarkLink();
			this.link_provider_updateSignalToken = new go.ui.Controls.DarkLink();
			this.checkbox_provider_refreshSignalProvider = new go.ui.Controls.DarkCheckBox();
			this.checkbox_provider_enableSignalProvider = new go.ui.Controls.DarkCheckBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.toolstrip_provider_main = new go.ui.Controls.DarkToolStrip();
			this.toolSplit_brokers_selectProvider = new System.Windows.Forms.ToolStripSplitButton();
			this.menu_providers = new go.ui.Controls.DarkContextMenu();
			this.menu_providers_EditBroker = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_providers_separator01 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolDropdown_brokers_addNew = new System.Windows.Forms.ToolStripDropDownButton();
			this.menu_providerTypes = new go.ui.Controls.DarkContextMenu();
			this.toolButton_provider_newBroker = new System.Windows.Forms.ToolStripMenuItem();
			this.toolButton_provider_newSignalProvider = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.label_SubHeader = new go.ui.Controls.DarkLabel();
			this.button_closeWindow = new go.ui.Controls.GoButton();
			this.main_splitter = new System.Windows.Forms.SplitContainer();
			this.leftNav_layoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.navLeft_button_reg = new go.ui.Controls.DarkButton();
			this.panel_aboutFXGP = new System.Windows.Forms.TableLayoutPanel();
			this.panel_aboutFXGPHeader = new System.Windows.Forms.Panel();
			this.about_link_getSupport = new go.ui.Controls.DarkLink();
			this.about_link_forexRisk = new go.ui.Controls.DarkLink();
			this.aboutPanel_label_lastUpdateCheck = new go.ui.Controls.DarkLabel();
			this.button_aboutFXGP_CheckUpdate = new go.ui.Controls.DarkButton();
			this.link_aboutAttributions = new go.ui.Controls.DarkLink();
			this.link_aboutPrivacy = new go.ui.Controls.DarkLink();
			this.button_aboutFXGP_InstallUpdate = new go.ui.Controls.GoButton();
			this.label_about_CopyrightHeader = new go.ui.Controls.DarkLabel();
			this.link_aboutTerms = new go.ui.Controls.DarkLink();
			this.link_aboutMainUrl = new go.ui.Controls.DarkLink();
			this.label_aboutHeaderSubText = new go.ui.Controls.DarkLabel();
			this.button_aboutFXGP_Version = new go.ui.Controls.DarkButton();
			this.label_aboutHeaderText = new go.ui.Controls.DarkLabel();
			this.picture_aboutFXGP_header = new System.Windows.Forms.PictureBox();
			this.panel_displaySettings = new System.Windows.Forms.Panel();
			this.panel_displaySettingsLayout = new System.Windows.Forms.TableLayoutPanel();
			this.main_textbox_statusbarShortTemplate = new go.ui.Controls.DarkTextBox();
			this.label_displaySettings_systemTray = new go.ui.Controls.DarkLabel();
			this.label_displaySettings_VolumeDisplay = new go.ui.Controls.DarkLabel();
			this.label_displaySettings_VolumeDisplayDescription = new go.ui.Controls.DarkLabel();
			this.text_displaySettings_DateFormat = new go.ui.Controls.DarkTextBox();
			this.combo_displaySettings_DisplayTradeSize = new go.ui.Controls.DarkCombobox();
			this.combo_displaySettings_Timezone = new go.ui.Controls.DarkCombobox();
			this.label_displaySettings_DateFormatHeader = new go.ui.Controls.DarkLabel();
			this.label_displaySettings_TimeZoneHeader = new go.ui.Controls.DarkLabel();
			this.label_displaySettings_TimeFormatHeader = new go.ui.Controls.DarkLabel();
			this.text_displaySettings_TimeFormat = new go.ui.Controls.DarkTextBox();
			this.combo_displaySettings_systemTray = new go.ui.Controls.DarkCombobox();
			this.checkbox_displaySettings_hideTaskbar = new go.ui.Controls.DarkCheckBox();
			this.darkLabel1 = new go.ui.Controls.DarkLabel();
			this.main_textbox_statusbarTemplate = new go.ui.Controls.DarkTextBox();
			this.darkLabel2 = new go.ui.Controls.DarkLabel();
			this.display_toolstrip_shortVariables = new go.ui.Controls.DarkToolStrip();
			this.display_toolstripButton_shortVariables = new System.Windows.Forms.ToolStripDropDownButton();
			this.menu_variables = new go.ui.Controls.DarkContextMenu();
			this.menu_variables_volume = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_variables_unrealizedPl = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_variables_takeProfitPL = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_variables_stopLossPL = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_variables_freeMargin = new System.Windows.Forms.ToolStripMenuItem();
			this.menu_variables_nav = new System.Windows.Forms.ToolStripMenuItem();
			this.display_toolstripButton_longVariables = new System.Windows.Forms.ToolStripDropDownButton();
			this.display_toolstrip_longVariables = new go.ui.Controls.DarkToolStrip();
			this.darkLabel4 = new go.ui.Controls.DarkLabel();
			this.combo_displaySettings_baseCurrency = new go.ui.Controls.DarkCombobox();
			this.panel_mainSettings = new System.Windows.Forms.Panel();
			this.panel_mainSettingsLayout = new System.Windows.Forms.TableLayoutPanel();
			this.numeric_otherSettings_DefaultSelectedSizeValueSwap = new go.ui.Controls.DarkNumericUpDown();
			this.label_otherSettings_DefaultSelectedSizeHeaderSwap = new go.ui.Controls.DarkLabel();
			this.combo_otherSettings_DefaultSelectedSizeSwap = new go.ui.Controls.DarkCombobox();
			this.combo_otherSettings_DefaultSelectedAccount = new go.ui.Controls.DarkCombobox();
			this.label_otherSettings_DefaultSelectedAccountHeader = new go.ui.Controls.DarkLabel();
			this.combo_otherSettings_DefaultSelectedAccountList = new go.ui.Controls.DarkCombobox();
			this.numeric_otherSettings_DefaultSelectedSizeValueRestart = new go.ui.Controls.DarkNumericUpDown();
			this.label_otherSettings_DefaultSelectedSizeHeader = new go.ui.Controls.DarkLabel();
			this.combo_otherSettings_DefaultSelectedSizeRestart = new go.ui.Controls.DarkCombobox();
			this.combo_otherSettings_DefaultSelectedCurrencyList = new go.ui.Controls.DarkCombobox();
			this.combo_otherSettings_DefaultSelectedCurrency = new go.ui.Controls.DarkCombobox();
			this.label_otherSettings_DefaultSelectedCurrencyHeader = new go.ui.Controls.DarkLabel();
			this.label_otherSettings_DefaultSelectedSizeValueHeader = new go.ui.Controls.DarkLabel();
			this.label_otherSettings_CheckforUpdatesBuildHeader = new go.ui.Controls.DarkLabel();
			this.label_otherSettings_DefaultSelectedSizeValueSwapHeader = new go.ui.Controls.DarkLabel();
			this.label_otherSettings_DefaultAccountSub = new go.ui.Controls.DarkLabel();
			this.label_otherSettings_DefaultSelectedCurrencySub = new go.ui.Controls.DarkLabel();
			this.label_otherSettings_customMenu = new go.ui.Controls.DarkLabel();
			this.main_label_configOpenAI = new go.ui.Controls.DarkLabel();
			this.mainSettings_toolstrip_customMenu = new go.ui.Controls.DarkToolStrip();
			this.mainSettings_toolstripbutton_deleteMenu = new System.Windows.Forms.ToolStripButton();
			this.mainSettings_toolstripbutton_editMenu = new System.Windows.Forms.ToolStripButton();
			this.mainSettings_toolstripbutton_addMenu = new System.Windows.Forms.ToolStripButton();
			this.combo_otherSettings_CustomMenu = new go.ui.Controls.DarkCombobox();
			this.combo_otherSettings_aiModels = new go.ui.Controls.DarkCombobox();
			this.main_toolstrip_openAI = new go.ui.Controls.DarkToolStrip();
			this.main_toolstripButton_clear = new System.Windows.Forms.ToolStripButton();
			this.main_toolstripButton_setup = new System.Windows.Forms.ToolStripButton();
			this.main_toolstripButton_status = new System.Windows.Forms.ToolStripButton();
			this.label_otherSettings_CheckUpdatesHeader = new go.ui.Controls.DarkLabel();
			this.combo_otherSettings_checkUpdatesBuild = new go.ui.Controls.DarkCombobox();
			this.combo_otherSettings_checkUpdates = new go.ui.Controls.DarkCombobox();
			this.checkbox_instantClose = new go.ui.Controls.DarkCheckBox();
			this.panel_support = new System.Windows.Forms.Panel();
			this.label_support_HeaderSubText = new go.ui.Controls.DarkLabel();
			this.label_support_HeaderAbout = new go.ui.Controls.DarkLabel();
			this.link_supportHelpAbout = new go.ui.Controls.DarkLink();
			this.link_supportWhatsNew = new go.ui.Controls.DarkLink();
			this.link_supportHelpUrl = new go.ui.Controls.DarkLink();
			this.label_support_HeaderText = new go.ui.Controls.DarkLabel();
			this.picture_support_HeaderLogo = new System.Windows.Forms.PictureBox();
			this.panel_fifo = new System.Windows.Forms.Panel();
			this.panel_fifoLayout = new System.Windows.Forms.TableLayoutPanel();
			this.textbox_fifo_OpposingTradeHotkey = new go.ui.Controls.DarkTextBox();
			this.textbox_fifo_ForceCloseTradeHotkey = new go.ui.Controls.DarkTextBox();
			this.textbox_fifo_SimilarTradeHotkey = new go.ui.Controls.DarkTextBox();
			this.combo_fifo_ForceReduce = new go.ui.Controls.DarkCombobox();
			this.label_fifo_ForceCloseTradeHotkey = new go.ui.Controls.DarkLabel();
			this.label_fifo_OpposingTradeHotkey = new go.ui.Controls.DarkLabel();
			this.regulatory_label_header_restrictOpposingTrades = new go.ui.Controls.DarkLabel();
			this.label_fifo_SimilarTradeHotkey = new go.ui.Controls.DarkLabel();
			this.combo_fifo_OpposingTrade = new go.ui.Controls.DarkCombobox();
			this.regulatory_label_header_restrictSimilarSizeTrades = new go.ui.Controls.DarkLabel();
			this.combo_fifo_SimilarTrade = new go.ui.Controls.DarkCombobox();
			this.regulatory_label_header_smartSizeFIFO = new go.ui.Controls.DarkLabel();
			this.panel_notifications = new System.Windows.Forms.Panel();
			this.darkLabel3 = new go.ui.Controls.DarkLabel();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.panel_warnings = new System.Windows.Forms.Panel();
			this.panel_warningsLayout = new System.Windows.Forms.TableLayoutPanel();
			this.combo_warning_reduceTradeModify = new go.ui.Controls.DarkCombobox();
			this.label_warningModifyTrades = new go.ui.Controls.DarkLabel();
			this.text_warning_CreateHotkey = new go.ui.Controls.DarkTextBox();
			this.label_warningReduceLabel = new go.ui.Controls.DarkLabel();
			this.label_warning_ConfigureCreateHotkey = new go.ui.Controls.DarkLabel();
			this.label_warningCreateLabel = new go.ui.Controls.DarkLabel();
			this.combo_warning_reduceTradeWarnIf = new go.ui.Controls.DarkCombobox();
			this.combo_warning_createTradeWarnIf = new go.ui.Controls.DarkCombobox();
			this.label_warning_ConfigureModifyHotkey = new go.ui.Controls.DarkLabel();
			this.text_warning_ModifyHotkey = new go.ui.Controls.DarkTextBox();
			this.label_warning_ConfigureReduceHotkey = new go.ui.Controls.DarkLabel();
			this.text_warning_ReduceHotkey = new go.ui.Controls.DarkTextBox();
			this.main_toolstripButton_instantClose = new System.Windows.Forms.ToolStripButton();
			this.timer_about = new System.Windows.Forms.Timer(this.components);
			this.main_status_header.SuspendLayout();
			this.panel_brokerManage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_providers)).BeginInit();
			this.splitContainer_providers.Panel1.SuspendLayout();
			this.splitContainer_providers.Panel2.SuspendLayout();
			this.splitContainer_providers.SuspendLayout();
			this.panel_subAccounts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numeric_accountFreeMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_accountMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_accountEquity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_accountBalance)).BeginInit();
			this.layout_subAccounts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listview_brokerList)).BeginInit();
			this.panel_signalAccounts.SuspendLayout();
			this.darkPanel1.MainPanel.SuspendLayout();
			this.darkPanel1.SuspendLayout();
			this.darkToolStrip1.SuspendLayout();
			this.menu_moreInstruments.SuspendLayout();
			this.layout_signalAccounts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.toolstrip_provider_main.SuspendLayout();
			this.menu_providers.SuspendLayout();
			this.menu_providerTypes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.main_splitter)).BeginInit();
			this.main_splitter.Panel1.SuspendLayout();
			this.main_splitter.Panel2.SuspendLayout();
			this.main_splitter.SuspendLayout();
			this.leftNav_layoutPanel.SuspendLayout();
			this.panel_aboutFXGP.SuspendLayout();
			this.panel_aboutFXGPHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picture_aboutFXGP_header)).BeginInit();
			this.panel_displaySettings.SuspendLayout();
			this.panel_displaySettingsLayout.SuspendLayout();
			this.display_toolstrip_shortVariables.SuspendLayout();
			this.menu_variables.SuspendLayout();
			this.display_toolstrip_longVariables.SuspendLayout();
			this.panel_mainSettings.SuspendLayout();
			this.panel_mainSettingsLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numeric_otherSettings_DefaultSelectedSizeValueSwap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_otherSettings_DefaultSelectedSizeValueRestart)).BeginInit();
			this.mainSettings_toolstrip_customMenu.SuspendLayout();
			this.main_toolstrip_openAI.SuspendLayout();
			this.panel_support.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picture_support_HeaderLogo)).BeginInit();
			this.panel_fifo.SuspendLayout();
			this.panel_fifoLayout.SuspendLayout();
			this.panel_notifications.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.panel_warnings.SuspendLayout();
			this.panel_warningsLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// main_status_header
			// 
			this.main_status_header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.main_status_header.AutoSize = false;
			this.main_status_header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(63)))), ((int)(((byte)(65)))));
			this.main_status_header.Dock = System.Windows.Forms.DockStyle.None;
			this.main_status_header.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.main_status_header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.main_status_header.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerNav_toolstripButton_icon,
            this.header_label_title,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel7,
            this.label_settings_toolbarSpacer,
            this.label_status,
            this.label_settings_toolbarSpringer,
            this.label_registeredTo,
            this.headerNav_toolstripButton_help,
            this.header_button_exit});
			this.main_status_header.Location = new System.Drawing.Point(4, 1);
			this.main_status_header.Name = "main_status_header";
			this.main_status_header.Padding = new System.Windows.Forms.Padding(0, 6, 0, 3);
			this.main_status_header.Size = new System.Drawing.Size(808, 39);
			this.main_status_header.SizingGrip = false;
			this.main_status_header.TabIndex = 8;
			this.main_status_header.Text = "darkStatusStrip2";
			// 
			// headerNav_toolstripButton_icon
			// 
			this.headerNav_toolstripButton_icon.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.headerNav_toolstripButton_icon.AutoSize = false;
			this.headerNav_toolstripButton_icon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.headerNav_toolstripButton_icon.DoubleClickEnabled = true;
			this.headerNav_toolstripButton_icon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.headerNav_toolstripButton_icon.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.headerNav_toolstripButton_icon.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.headerNav_toolstripButton_icon.Name = "headerNav_toolstripButton_icon";
			this.headerNav_toolstripButton_icon.ShowDropDownArrow = false;
			this.headerNav_toolstripButton_icon.Size = new System.Drawing.Size(32, 30);
			this.headerNav_toolstripButton_icon.Text = "Settings";
			this.headerNav_toolstripButton_icon.DoubleClick += new System.EventHandler(this.headerNav_toolstripButton_icon_DoubleClick);
			// 
			// header_label_title
			// 
			this.header_label_title.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.header_label_title.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
			this.header_label_title.Name = "header_label_title";
			this.header_label_title.Size = new System.Drawing.Size(62, 25);
			this.header_label_title.Text = "Settings";
			this.header_label_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel6
			// 
			this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
			this.toolStripStatusLabel6.Size = new System.Drawing.Size(0, 25);
			// 
			// toolStripStatusLabel7
			// 
			this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
			this.toolStripStatusLabel7.Size = new System.Drawing.Size(0, 25);
			// 
			// label_settings_toolbarSpacer
			// 
			this.label_settings_toolbarSpacer.Name = "label_settings_toolbarSpacer";
			this.label_settings_toolbarSpacer.Size = new System.Drawing.Size(13, 25);
			this.label_settings_toolbarSpacer.Text = "  ";
			// 
			// label_status
			// 
			this.label_status.ForeColor = System.Drawing.Color.Pink;
			this.label_status.Name = "label_status";
			this.label_status.Size = new System.Drawing.Size(23, 25);
			this.label_status.Text = "ffff";
			this.label_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_settings_toolbarSpringer
			// 
			this.label_settings_toolbarSpringer.Name = "label_settings_toolbarSpringer";
			this.label_settings_toolbarSpringer.Size = new System.Drawing.Size(520, 25);
			this.label_settings_toolbarSpringer.Spring = true;
			this.label_settings_toolbarSpringer.Text = "  ";
			// 
			// label_registeredTo
			// 
			this.label_registeredTo.ForeColor = System.Drawing.Color.DarkGray;
			this.label_registeredTo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.label_registeredTo.LinkColor = System.Drawing.Color.LightSkyBlue;
			this.label_registeredTo.LinkVisited = true;
			this.label_registeredTo.Name = "label_registeredTo";
			this.label_registeredTo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.label_registeredTo.Size = new System.Drawing.Size(74, 25);
			this.label_registeredTo.Text = "Unregistered";
			this.label_registeredTo.Click += new System.EventHandler(this.label_registeredTo_Click);
			// 
			// headerNav_toolstripButton_help
			// 
			this.headerNav_toolstripButton_help.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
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
			// header_button_exit
			// 
			this.header_button_exit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.header_button_exit.AutoSize = false;
			this.header_button_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.header_button_exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.header_button_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.header_button_exit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.header_button_exit.Name = "header_button_exit";
			this.header_button_exit.ShowDropDownArrow = false;
			this.header_button_exit.Size = new System.Drawing.Size(40, 30);
			this.header_button_exit.Text = "Close";
			this.header_button_exit.Click += new System.EventHandler(this.header_button_exit_Click);
			this.header_button_exit.MouseEnter += new System.EventHandler(this.header_button_exit_MouseEnter);
			this.header_button_exit.MouseLeave += new System.EventHandler(this.header_button_exit_MouseLeave);
			// 
			// button_cancel
			// 
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.Location = new System.Drawing.Point(1358, 299);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new System.Drawing.Size(41, 29);
			this.button_cancel.TabIndex = 97;
			this.button_cancel.Text = "button1";
			this.button_cancel.UseVisualStyleBackColor = true;
			// 
			// navLeft_button_DisplaySettings
			// 
			this.navLeft_button_DisplaySettings.ButtonStyle = go.ui.Controls.DarkButtonStyle.Normal;
			this.navLeft_button_DisplaySettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_button_DisplaySettings.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLeft_button_DisplaySettings.ForeColor = System.Drawing.Color.Crimson;
			this.navLeft_button_DisplaySettings.Location = new System.Drawing.Point(3, 163);
			this.navLeft_button_DisplaySettings.Name = "navLeft_button_DisplaySettings";
			this.navLeft_button_DisplaySettings.Padding = new System.Windows.Forms.Padding(6);
			this.navLeft_button_DisplaySettings.Size = new System.Drawing.Size(203, 39);
			this.navLeft_button_DisplaySettings.TabIndex = 198;
			this.navLeft_button_DisplaySettings.Text = "Display Settings";
			this.navLeft_button_DisplaySettings.Click += new System.EventHandler(this.button_navigate_DisplaySettings_Click);
			// 
			// navLeft_label_other
			// 
			this.navLeft_label_other.AutoSize = true;
			this.navLeft_label_other.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_label_other.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLeft_label_other.ForeColor = System.Drawing.Color.Orange;
			this.navLeft_label_other.Location = new System.Drawing.Point(3, 295);
			this.navLeft_label_other.Name = "navLeft_label_other";
			this.navLeft_label_other.Size = new System.Drawing.Size(203, 35);
			this.navLeft_label_other.TabIndex = 197;
			this.navLeft_label_other.Text = "Other";
			this.navLeft_label_other.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// navLeft_label_configure
			// 
			this.navLeft_label_configure.AutoSize = true;
			this.navLeft_label_configure.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_label_configure.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLeft_label_configure.ForeColor = System.Drawing.Color.Orange;
			this.navLeft_label_configure.Location = new System.Drawing.Point(3, 80);
			this.navLeft_label_configure.Name = "navLeft_label_configure";
			this.navLeft_label_configure.Size = new System.Drawing.Size(203, 35);
			this.navLeft_label_configure.TabIndex = 196;
			this.navLeft_label_configure.Text = "Configure";
			this.navLeft_label_configure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// navLeft_label_management
			// 
			this.navLeft_label_management.AutoSize = true;
			this.navLeft_label_management.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_label_management.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLeft_label_management.ForeColor = System.Drawing.Color.Orange;
			this.navLeft_label_management.Location = new System.Drawing.Point(3, 0);
			this.navLeft_label_management.Name = "navLeft_label_management";
			this.navLeft_label_management.Size = new System.Drawing.Size(203, 35);
			this.navLeft_label_management.TabIndex = 195;
			this.navLeft_label_management.Text = "Management";
			this.navLeft_label_management.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// navLeft_label_regulatory
			// 
			this.navLeft_label_regulatory.ButtonStyle = go.ui.Controls.DarkButtonStyle.Normal;
			this.navLeft_label_regulatory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_label_regulatory.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLeft_label_regulatory.ForeColor = System.Drawing.Color.Crimson;
			this.navLeft_label_regulatory.Location = new System.Drawing.Point(3, 208);
			this.navLeft_label_regulatory.Name = "navLeft_label_regulatory";
			this.navLeft_label_regulatory.Padding = new System.Windows.Forms.Padding(6);
			this.navLeft_label_regulatory.Size = new System.Drawing.Size(203, 39);
			this.navLeft_label_regulatory.TabIndex = 192;
			this.navLeft_label_regulatory.Text = "US Regulatory";
			this.navLeft_label_regulatory.Click += new System.EventHandler(this.main_button_FIFO_Click);
			// 
			// navLeft_button_Warnings
			// 
			this.navLeft_button_Warnings.ButtonStyle = go.ui.Controls.DarkButtonStyle.Normal;
			this.navLeft_button_Warnings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_button_Warnings.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLeft_button_Warnings.Location = new System.Drawing.Point(3, 253);
			this.navLeft_button_Warnings.Name = "navLeft_button_Warnings";
			this.navLeft_button_Warnings.Padding = new System.Windows.Forms.Padding(6);
			this.navLeft_button_Warnings.Size = new System.Drawing.Size(203, 39);
			this.navLeft_button_Warnings.TabIndex = 190;
			this.navLeft_button_Warnings.Text = "Safeguards";
			this.navLeft_button_Warnings.Click += new System.EventHandler(this.main_button_Warnings_Click);
			// 
			// navLeft_button_About
			// 
			this.navLeft_button_About.ButtonStyle = go.ui.Controls.DarkButtonStyle.Normal;
			this.navLeft_button_About.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_button_About.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLeft_button_About.Location = new System.Drawing.Point(3, 333);
			this.navLeft_button_About.Name = "navLeft_button_About";
			this.navLeft_button_About.Padding = new System.Windows.Forms.Padding(6);
			this.navLeft_button_About.Size = new System.Drawing.Size(203, 39);
			this.navLeft_button_About.TabIndex = 189;
			this.navLeft_button_About.Text = "About FX Gameplan";
			this.navLeft_button_About.Click += new System.EventHandler(this.main_button_About_Click);
			// 
			// navLeft_label_brokers
			// 
			this.navLeft_label_brokers.ButtonStyle = go.ui.Controls.DarkButtonStyle.Normal;
			this.navLeft_label_brokers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_label_brokers.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLeft_label_brokers.Location = new System.Drawing.Point(3, 38);
			this.navLeft_label_brokers.Name = "navLeft_label_brokers";
			this.navLeft_label_brokers.Padding = new System.Windows.Forms.Padding(6);
			this.navLeft_label_brokers.Size = new System.Drawing.Size(203, 39);
			this.navLeft_label_brokers.TabIndex = 187;
			this.navLeft_label_brokers.Text = "Manage Your Brokers";
			this.navLeft_label_brokers.Click += new System.EventHandler(this.main_button_brokers_Click);
			// 
			// navLeft_button_Advanced
			// 
			this.navLeft_button_Advanced.ButtonStyle = go.ui.Controls.DarkButtonStyle.Normal;
			this.navLeft_button_Advanced.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navLeft_button_Advanced.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.navLeft_button_Advanced.ForeColor = System.Drawing.Color.Crimson;
			this.navLeft_button_Advanced.Location = new System.Drawing.Point(3, 118);
			this.navLeft_button_Advanced.Name = "navLeft_button_Advanced";
			this.navLeft_button_Advanced.Padding = new System.Windows.Forms.Padding(6);
			this.navLeft_button_Advanced.Size = new System.Drawing.Size(203, 39);
			this.navLeft_button_Advanced.TabIndex = 188;
			this.navLeft_button_Advanced.Text = "Main Settings";
			this.navLeft_button_Advanced.Click += new System.EventHandler(this.main_button_Advanced_Click);
			// 
			// panel_brokerManage
			// 
			this.panel_brokerManage.Controls.Add(this.splitContainer_providers);
			this.panel_brokerManage.Controls.Add(this.toolstrip_provider_main);
			this.panel_brokerManage.Location = new System.Drawing.Point(5555, 1);
			this.panel_brokerManage.Name = "panel_brokerManage";
			this.panel_brokerManage.Size = new System.Drawing.Size(585, 658);
			this.panel_brokerManage.TabIndex = 186;
			// 
			// splitContainer_providers
			// 
			this.splitContainer_providers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer_providers.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_providers.Location = new System.Drawing.Point(0, 42);
			this.splitContainer_providers.Name = "splitContainer_providers";
			this.splitContainer_providers.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer_providers.Panel1
			// 
			this.splitContainer_providers.Panel1.Controls.Add(this.panel_subAccounts);
			this.splitContainer_providers.Panel1.Controls.Add(this.listview_brokerList);
			// 
			// splitContainer_providers.Panel2
			// 
			this.splitContainer_providers.Panel2.Controls.Add(this.panel_signalAccounts);
			this.splitContainer_providers.Size = new System.Drawing.Size(585, 616);
			this.splitContainer_providers.SplitterDistance = 325;
			this.splitContainer_providers.TabIndex = 203;
			// 
			// panel_subAccounts
			// 
			this.panel_subAccounts.Controls.Add(this.panel_divider);
			this.panel_subAccounts.Controls.Add(this.darkLabel5);
			this.panel_subAccounts.Controls.Add(this.numeric_accountFreeMargin);
			this.panel_subAccounts.Controls.Add(this.label_manager_freeMargin);
			this.panel_subAccounts.Controls.Add(this.label_manager_totalMargin);
			this.panel_subAccounts.Controls.Add(this.numeric_accountMargin);
			this.panel_subAccounts.Controls.Add(this.numeric_accountEquity);
			this.panel_subAccounts.Controls.Add(this.label_manager_equity);
			this.panel_subAccounts.Controls.Add(this.label_manager_balance);
			this.panel_subAccounts.Controls.Add(this.numeric_accountBalance);
			this.panel_subAccounts.Controls.Add(this.layout_subAccounts);
			this.panel_subAccounts.Location = new System.Drawing.Point(2, 38);
			this.panel_subAccounts.Name = "panel_subAccounts";
			this.panel_subAccounts.Size = new System.Drawing.Size(579, 234);
			this.panel_subAccounts.TabIndex = 199;
			// 
			// panel_divider
			// 
			this.panel_divider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panel_divider.BorderColor = System.Drawing.Color.Empty;
			this.panel_divider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_divider.Location = new System.Drawing.Point(334, 12);
			this.panel_divider.Name = "panel_divider";
			this.panel_divider.Size = new System.Drawing.Size(1, 188);
			this.panel_divider.TabIndex = 292;
			// 
			// darkLabel5
			// 
			this.darkLabel5.AutoSize = true;
			this.darkLabel5.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.darkLabel5.ForeColor = System.Drawing.Color.DarkGray;
			this.darkLabel5.Location = new System.Drawing.Point(358, 14);
			this.darkLabel5.Name = "darkLabel5";
			this.darkLabel5.Size = new System.Drawing.Size(99, 20);
			this.darkLabel5.TabIndex = 291;
			this.darkLabel5.Text = "Account state";
			this.darkLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numeric_accountFreeMargin
			// 
			this.numeric_accountFreeMargin.DecimalPlaces = 2;
			this.numeric_accountFreeMargin.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.numeric_accountFreeMargin.Location = new System.Drawing.Point(426, 173);
			this.numeric_accountFreeMargin.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numeric_accountFreeMargin.Name = "numeric_accountFreeMargin";
			this.numeric_accountFreeMargin.PrefixSymbol = "$";
			this.numeric_accountFreeMargin.ReadOnly = true;
			this.numeric_accountFreeMargin.Size = new System.Drawing.Size(124, 27);
			this.numeric_accountFreeMargin.SuffixSymbol = "";
			this.numeric_accountFreeMargin.TabIndex = 290;
			this.numeric_accountFreeMargin.ThousandsSeparator = true;
			// 
			// label_manager_freeMargin
			// 
			this.label_manager_freeMargin.AutoSize = true;
			this.label_manager_freeMargin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_manager_freeMargin.ForeColor = System.Drawing.Color.DarkGray;
			this.label_manager_freeMargin.Location = new System.Drawing.Point(361, 177);
			this.label_manager_freeMargin.Name = "label_manager_freeMargin";
			this.label_manager_freeMargin.Size = new System.Drawing.Size(33, 17);
			this.label_manager_freeMargin.TabIndex = 289;
			this.label_manager_freeMargin.Text = "Free";
			// 
			// label_manager_totalMargin
			// 
			this.label_manager_totalMargin.AutoSize = true;
			this.label_manager_totalMargin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_manager_totalMargin.ForeColor = System.Drawing.Color.DarkGray;
			this.label_manager_totalMargin.Location = new System.Drawing.Point(361, 136);
			this.label_manager_totalMargin.Name = "label_manager_totalMargin";
			this.label_manager_totalMargin.Size = new System.Drawing.Size(50, 17);
			this.label_manager_totalMargin.TabIndex = 287;
			this.label_manager_totalMargin.Text = "Margin";
			// 
			// numeric_accountMargin
			// 
			this.numeric_accountMargin.DecimalPlaces = 2;
			this.numeric_accountMargin.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.numeric_accountMargin.Location = new System.Drawing.Point(426, 132);
			this.numeric_accountMargin.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numeric_accountMargin.Name = "numeric_accountMargin";
			this.numeric_accountMargin.PrefixSymbol = "$";
			this.numeric_accountMargin.ReadOnly = true;
			this.numeric_accountMargin.Size = new System.Drawing.Size(124, 27);
			this.numeric_accountMargin.SuffixSymbol = "";
			this.numeric_accountMargin.TabIndex = 288;
			this.numeric_accountMargin.ThousandsSeparator = true;
			// 
			// numeric_accountEquity
			// 
			this.numeric_accountEquity.DecimalPlaces = 2;
			this.numeric_accountEquity.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.numeric_accountEquity.Location = new System.Drawing.Point(426, 91);
			this.numeric_accountEquity.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numeric_accountEquity.Name = "numeric_accountEquity";
			this.numeric_accountEquity.PrefixSymbol = "$";
			this.numeric_accountEquity.ReadOnly = true;
			this.numeric_accountEquity.Size = new System.Drawing.Size(124, 27);
			this.numeric_accountEquity.SuffixSymbol = "";
			this.numeric_accountEquity.TabIndex = 286;
			this.numeric_accountEquity.ThousandsSeparator = true;
			// 
			// label_manager_equity
			// 
			this.label_manager_equity.AutoSize = true;
			this.label_manager_equity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_manager_equity.ForeColor = System.Drawing.Color.DarkGray;
			this.label_manager_equity.Location = new System.Drawing.Point(361, 95);
			this.label_manager_equity.Name = "label_manager_equity";
			this.label_manager_equity.Size = new System.Drawing.Size(47, 17);
			this.label_manager_equity.TabIndex = 285;
			this.label_manager_equity.Text = "Equity";
			// 
			// label_manager_balance
			// 
			this.label_manager_balance.AutoSize = true;
			this.label_manager_balance.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_manager_balance.ForeColor = System.Drawing.Color.DarkGray;
			this.label_manager_balance.Location = new System.Drawing.Point(361, 54);
			this.label_manager_balance.Name = "label_manager_balance";
			this.label_manager_balance.Size = new System.Drawing.Size(55, 17);
			this.label_manager_balance.TabIndex = 283;
			this.label_manager_balance.Text = "Balance";
			// 
			// numeric_accountBalance
			// 
			this.numeric_accountBalance.DecimalPlaces = 2;
			this.numeric_accountBalance.Font = new System.Drawing.Font("Segoe UI", 11.25F);
			this.numeric_accountBalance.InterceptArrowKeys = false;
			this.numeric_accountBalance.Location = new System.Drawing.Point(426, 50);
			this.numeric_accountBalance.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.numeric_accountBalance.Name = "numeric_accountBalance";
			this.numeric_accountBalance.PrefixSymbol = "$";
			this.numeric_accountBalance.ReadOnly = true;
			this.numeric_accountBalance.Size = new System.Drawing.Size(124, 27);
			this.numeric_accountBalance.SuffixSymbol = "";
			this.numeric_accountBalance.TabIndex = 284;
			this.numeric_accountBalance.ThousandsSeparator = true;
			// 
			// layout_subAccounts
			// 
			this.layout_subAccounts.ColumnCount = 6;
			this.layout_subAccounts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.layout_subAccounts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
			this.layout_subAccounts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.layout_subAccounts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
			this.layout_subAccounts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
			this.layout_subAccounts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.layout_subAccounts.Controls.Add(this.label_subAccountCurrency, 1, 4);
			this.layout_subAccounts.Controls.Add(this.combobox_subAccountCurrency, 3, 4);
			this.layout_subAccounts.Controls.Add(this.checkbox_provider_subAccountEnabled, 1, 1);
			this.layout_subAccounts.Controls.Add(this.link_subAccountPickIcon, 1, 3);
			this.layout_subAccounts.Controls.Add(this.label_subAccountLeverage, 1, 5);
			this.layout_subAccounts.Controls.Add(this.checkbox_provider_subAccountFavorite, 1, 2);
			this.layout_subAccounts.Controls.Add(this.pictureBox1, 0, 1);
			this.layout_subAccounts.Controls.Add(this.pictureBox2, 0, 2);
			this.layout_subAccounts.Controls.Add(this.pictureBox4, 0, 3);
			this.layout_subAccounts.Controls.Add(this.textbox_subAccountLeverage, 3, 5);
			this.layout_subAccounts.Controls.Add(this.darkLabel6, 4, 5);
			this.layout_subAccounts.Location = new System.Drawing.Point(0, 0);
			this.layout_subAccounts.Name = "layout_subAccounts";
			this.layout_subAccounts.RowCount = 8;
			this.layout_subAccounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
			this.layout_subAccounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.layout_subAccounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.layout_subAccounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.layout_subAccounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.layout_subAccounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.layout_subAccounts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.layout_subAccounts.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.layout_subAccounts.Size = new System.Drawing.Size(306, 234);
			this.layout_subAccounts.TabIndex = 196;
			// 
			// label_subAccountCurrency
			// 
			this.label_subAccountCurrency.AutoSize = true;
			this.label_subAccountCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_subAccountCurrency.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_subAccountCurrency.ForeColor = System.Drawing.Color.DarkGray;
			this.label_subAccountCurrency.Location = new System.Drawing.Point(30, 102);
			this.label_subAccountCurrency.Name = "label_subAccountCurrency";
			this.label_subAccountCurrency.Size = new System.Drawing.Size(108, 36);
			this.label_subAccountCurrency.TabIndex = 163;
			this.label_subAccountCurrency.Text = "Currency";
			this.label_subAccountCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// combobox_subAccountCurrency
			// 
			this.combobox_subAccountCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.combobox_subAccountCurrency.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.combobox_subAccountCurrency.Enabled = false;
			this.combobox_subAccountCurrency.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combobox_subAccountCurrency.FormattingEnabled = true;
			this.combobox_subAccountCurrency.Location = new System.Drawing.Point(173, 105);
			this.combobox_subAccountCurrency.Name = "combobox_subAccountCurrency";
			this.combobox_subAccountCurrency.ShowImageWhenClosed = true;
			this.combobox_subAccountCurrency.ShowImageWhenOpen = true;
			this.combobox_subAccountCurrency.Size = new System.Drawing.Size(70, 30);
			this.combobox_subAccountCurrency.TabIndex = 165;
			// 
			// checkbox_provider_subAccountEnabled
			// 
			this.checkbox_provider_subAccountEnabled.AutoSize = true;
			this.checkbox_provider_subAccountEnabled.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.layout_subAccounts.SetColumnSpan(this.checkbox_provider_subAccountEnabled, 4);
			this.checkbox_provider_subAccountEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkbox_provider_subAccountEnabled.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_provider_subAccountEnabled.ForeColor = System.Drawing.Color.DarkGray;
			this.checkbox_provider_subAccountEnabled.Location = new System.Drawing.Point(30, 15);
			this.checkbox_provider_subAccountEnabled.Name = "checkbox_provider_subAccountEnabled";
			this.checkbox_provider_subAccountEnabled.Size = new System.Drawing.Size(377, 24);
			this.checkbox_provider_subAccountEnabled.TabIndex = 183;
			this.checkbox_provider_subAccountEnabled.Text = "Check to enable";
			this.checkbox_provider_subAccountEnabled.CheckedChanged += new System.EventHandler(this.checkbox_subAccountFavorite_CheckedChanged);
			// 
			// link_subAccountPickIcon
			// 
			this.link_subAccountPickIcon.ActiveLinkColor = System.Drawing.Color.DarkOrange;
			this.link_subAccountPickIcon.AutoSize = true;
			this.link_subAccountPickIcon.Dock = System.Windows.Forms.DockStyle.Fill;
			this.link_subAccountPickIcon.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.link_subAccountPickIcon.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.link_subAccountPickIcon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.link_subAccountPickIcon.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.link_subAccountPickIcon.LinkColor = System.Drawing.Color.LightSkyBlue;
			this.link_subAccountPickIcon.Location = new System.Drawing.Point(30, 72);
			this.link_subAccountPickIcon.Name = "link_subAccountPickIcon";
			this.link_subAccountPickIcon.Size = new System.Drawing.Size(108, 30);
			this.link_subAccountPickIcon.TabIndex = 196;
			this.link_subAccountPickIcon.TabStop = true;
			this.link_subAccountPickIcon.Text = "Choose Icon";
			this.link_subAccountPickIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.link_subAccountPickIcon.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_subAccountPickIcon_LinkClicked_1);
			// 
			// label_subAccountLeverage
			// 
			this.label_subAccountLeverage.AutoSize = true;
			this.label_subAccountLeverage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_subAccountLeverage.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_subAccountLeverage.ForeColor = System.Drawing.Color.DarkGray;
			this.label_subAccountLeverage.Location = new System.Drawing.Point(30, 138);
			this.label_subAccountLeverage.Name = "label_subAccountLeverage";
			this.label_subAccountLeverage.Size = new System.Drawing.Size(108, 35);
			this.label_subAccountLeverage.TabIndex = 150;
			this.label_subAccountLeverage.Text = "Leverage";
			this.label_subAccountLeverage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkbox_provider_subAccountFavorite
			// 
			this.checkbox_provider_subAccountFavorite.AutoSize = true;
			this.checkbox_provider_subAccountFavorite.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.layout_subAccounts.SetColumnSpan(this.checkbox_provider_subAccountFavorite, 4);
			this.checkbox_provider_subAccountFavorite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkbox_provider_subAccountFavorite.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkbox_provider_subAccountFavorite.ForeColor = System.Drawing.Color.DarkGray;
			this.checkbox_provider_subAccountFavorite.Location = new System.Drawing.Point(30, 45);
			this.checkbox_provider_subAccountFavorite.Name = "checkbox_provider_subAccountFavorite";
			this.checkbox_provider_subAccountFavorite.Size = new System.Drawing.Size(377, 24);
			this.checkbox_provider_subAccountFavorite.TabIndex = 199;
			this.checkbox_provider_subAccountFavorite.Text = "Check to synchronize";
			this.checkbox_provider_subAccountFavorite.CheckedChanged += new System.EventHandler(this.checkbox_provider_subAccountFavorite_CheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(3, 15);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(21, 24);
			this.pictureBox1.TabIndex = 200;
			this.pictureBox1.TabStop = false;
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}
	}
}
