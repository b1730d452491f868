using PelsaTec.Oracle.Models;
using go.ui;
using go.ui.Controls;
using go.ui.Forms;
using ComponentOwl.BetterListView;
using System;
using System.ComponentModel;
using System.Linq;
using PelsaTec.Oracle.Helpers;
using System.Windows.Forms;

namespace PelsaTec
{
    public partial class DialogSettings : DarkForm
    {
        #region[Declarations]

        private FormSignalMgr _signalForm;
        private FormMain _mainForm;
        private BrokerAccount _brokerAccount;
        private Control _variableTargetControl;
        DialogResult resultAction = DialogResult.Cancel;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int LPAR);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        bool LoadedAbout = false;
        bool LoadedBroker = false;
        bool LoadedMain = false;
        bool LoadedDisplay = false;
        bool LoadedRegulatory = false;
        bool LoadedSafeguards = false;
        const int WM_NCLBUTTONDOWN = 0xA1;
        const int HT_CAPTION = 0x2;

        private IContainer components;
        private DarkStatusStrip main_status_header;
        private ToolStripStatusLabel header_label_title;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripDropDownButton header_button_exit;
        private Button button_cancel;
        private DarkLabel label_SubHeader;
        private DarkCombobox combobox_subAccountCurrency;
        private DarkLabel label_subAccountCurrency;
        private DarkLabel label_subAccountLeverage;
        private ImageList imageList1;
        private Panel panel_brokerManage;
        private DarkCheckBox checkbox_provider_subAccountEnabled;
        private DarkButton navLeft_label_brokers;
        private GoButton button_closeWindow;
        private DarkButton navLeft_button_About;
        private DarkButton navLeft_button_Advanced;
        private DarkButton navLeft_button_Warnings;
        private SplitContainer main_splitter;
        private Panel panel_aboutFXGPHeader;
        private DarkLabel label_aboutHeaderText;
        private PictureBox picture_aboutFXGP_header;
        private Panel panel_warnings;
        private Panel panel_notifications;
        private DarkLabel darkLabel3;
        private PictureBox pictureBox3;
        private DarkButton button_aboutFXGP_Version;
        private DarkLabel label_aboutHeaderSubText;
        private DarkLink link_aboutMainUrl;
        private DarkLabel label_about_CopyrightHeader;
        private GoButton button_aboutFXGP_InstallUpdate;
        private DarkLabel label_warningReduceLabel;
        private DarkLabel label_warningModifyTrades;
        private DarkCombobox combo_warning_reduceTradeModify;
        private DarkCombobox combo_warning_reduceTradeWarnIf;
        private DarkTextBox text_warning_ReduceHotkey;
        private DarkLabel label_warning_ConfigureReduceHotkey;
        private DarkButton navLeft_label_regulatory;
        private DarkLabel label_warning_ConfigureCreateHotkey;
        private DarkTextBox text_warning_CreateHotkey;
        private DarkCombobox combo_warning_createTradeWarnIf;
        private DarkLabel label_warningCreateLabel;
        private DarkLabel label_warning_ConfigureModifyHotkey;
        private DarkTextBox text_warning_ModifyHotkey;
        private Panel panel_fifo;
        private DarkLabel label_fifo_OpposingTradeHotkey;
        private DarkTextBox textbox_fifo_OpposingTradeHotkey;
        private DarkCombobox combo_fifo_OpposingTrade;
        private DarkLabel regulatory_label_header_restrictOpposingTrades;
        private DarkLabel label_fifo_ForceCloseTradeHotkey;
        private DarkTextBox textbox_fifo_ForceCloseTradeHotkey;
        private DarkLabel label_fifo_SimilarTradeHotkey;
        private DarkTextBox textbox_fifo_SimilarTradeHotkey;
        private DarkCombobox combo_fifo_ForceReduce;
        private DarkLabel regulatory_label_header_smartSizeFIFO;
        private DarkCombobox combo_fifo_SimilarTrade;
        private DarkLabel regulatory_label_header_restrictSimilarSizeTrades;
        private DarkLink link_aboutTerms;
        private DarkLink link_aboutPrivacy;
        private Panel panel_support;
        private DarkLink link_supportHelpUrl;
        private DarkLabel label_support_HeaderText;
        private PictureBox picture_support_HeaderLogo;
        private DarkLink link_supportWhatsNew;
        private DarkLabel label_support_HeaderAbout;
        private DarkLink link_supportHelpAbout;
        private DarkLabel label_support_HeaderSubText;
        private DarkLabel label_otherSettings_DefaultSelectedAccountHeader;
        private DarkCombobox combo_otherSettings_DefaultSelectedAccount;
        private DarkLabel label_otherSettings_DefaultSelectedCurrencyHeader;
        private DarkLabel label_otherSettings_DefaultSelectedSizeHeader;
        private DarkCombobox combo_otherSettings_DefaultSelectedSizeRestart;
        private DarkNumericUpDown numeric_otherSettings_DefaultSelectedSizeValueRestart;
        private DarkCombobox combo_otherSettings_DefaultSelectedCurrencyList;
        private DarkCombobox combo_otherSettings_DefaultSelectedCurrency;
        private DarkCombobox combo_otherSettings_DefaultSelectedAccountList;
        private DarkTextBox text_displaySettings_DateFormat;
        private DarkLabel label_displaySettings_DateFormatHeader;
        private DarkLabel navLeft_label_other;
        private DarkLabel navLeft_label_configure;
        private DarkLabel navLeft_label_management;
        private DarkNumericUpDown numeric_otherSettings_DefaultSelectedSizeValueSwap;
        private DarkCombobox combo_otherSettings_DefaultSelectedSizeSwap;
        private Panel panel_mainSettings;
        private DarkLabel label_otherSettings_DefaultSelectedSizeHeaderSwap;
        private DarkLabel label_displaySettings_VolumeDisplay;
        private DarkCombobox combo_displaySettings_DisplayTradeSize;
        private DarkLabel label_otherSettings_DefaultSelectedSizeValueSwapHeader;
        private DarkLabel label_otherSettings_DefaultSelectedSizeValueHeader;
        private DarkLabel label_displaySettings_VolumeDisplayDescription;
        private DarkTextBox text_displaySettings_TimeFormat;
        private DarkLabel label_displaySettings_TimeFormatHeader;
        private DarkCombobox combo_displaySettings_Timezone;
        private DarkLabel label_displaySettings_TimeZoneHeader;
        private DarkButton navLeft_button_DisplaySettings;
        private Panel panel_displaySettings;
        private TableLayoutPanel panel_mainSettingsLayout;
        private DarkCombobox combo_otherSettings_checkUpdatesBuild;
        private TableLayoutPanel panel_displaySettingsLayout;
        private DarkLabel label_otherSettings_DefaultAccountSub;
        private DarkLabel label_otherSettings_DefaultSelectedCurrencySub;
        private DarkLabel label_displaySettings_systemTray;
        private DarkCombobox combo_displaySettings_systemTray;
        private DarkCheckBox checkbox_displaySettings_hideTaskbar;
        private TableLayoutPanel leftNav_layoutPanel;
        private TableLayoutPanel layout_subAccounts;
        private DarkLink link_subAccountPickIcon;
        private TableLayoutPanel panel_fifoLayout;
        private TableLayoutPanel panel_warningsLayout;
        private ImageList imageList2;
        private TableLayoutPanel panel_aboutFXGP;
        private DarkLink link_aboutAttributions;
        private DarkButton button_aboutFXGP_CheckUpdate;
        private DarkLabel aboutPanel_label_lastUpdateCheck;
        private DarkButton navLeft_button_reg;
        private ToolStripDropDownButton headerNav_toolstripButton_help;
        private ToolStripDropDownButton headerNav_toolstripButton_icon;
        private DarkLabel label_otherSettings_customMenu;
        private DarkCombobox combo_otherSettings_CustomMenu;
        private DarkToolStrip mainSettings_toolstrip_customMenu;
        private ToolStripButton mainSettings_toolstripbutton_addMenu;
        private ToolStripButton mainSettings_toolstripbutton_editMenu;
        private ToolStripButton mainSettings_toolstripbutton_deleteMenu;
        private DarkLabel main_label_configOpenAI;
        private DarkToolStrip main_toolstrip_openAI;
        private ToolStripButton main_toolstripButton_setup;
        private ToolStripButton main_toolstripButton_clear;
        private ToolStripButton main_toolstripButton_status;
        private DarkLink about_link_forexRisk;
        private DarkLink about_link_getSupport;
        private DarkLabel darkLabel1;
        private DarkTextBox main_textbox_statusbarTemplate;
        private DarkTextBox main_textbox_statusbarShortTemplate;
        private DarkLabel darkLabel2;
        private DarkToolStrip display_toolstrip_shortVariables;
        private DarkToolStrip display_toolstrip_longVariables;
        private ToolStripDropDownButton display_toolstripButton_shortVariables;
        private ToolStripDropDownButton display_toolstripButton_longVariables;
        private DarkContextMenu menu_variables;
        private ToolStripMenuItem menu_variables_volume;
        private ToolStripMenuItem menu_variables_unrealizedPl;
        private ToolStripMenuItem menu_variables_takeProfitPL;
        private ToolStripMenuItem menu_variables_stopLossPL;
        private ToolStripMenuItem menu_variables_freeMargin;
        private ToolStripMenuItem menu_variables_nav;
        private DarkLabel darkLabel4;
        private DarkCombobox combo_displaySettings_baseCurrency;
        private System.Windows.Forms.Timer timer_about;
        private DarkCheckBox checkbox_instantClose;
        private ToolStripButton main_toolstripButton_instantClose;
        private DarkCombobox combo_otherSettings_aiModels;
        private DarkContextMenu menu_providers;
        private ToolStripMenuItem menu_providers_EditBroker;
        private ToolStripSeparator menu_providers_separator01;
        private ComponentOwl.BetterListView.BetterListView listview_brokerList;
        private DarkToolStrip toolstrip_provider_main;
        private ToolStripSplitButton toolSplit_brokers_selectProvider;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton toolDropdown_brokers_addNew;
        private DarkContextMenu menu_providerTypes;
        private ToolStripMenuItem toolButton_provider_newBroker;
        private ToolStripMenuItem toolButton_provider_newSignalProvider;
        private SplitContainer splitContainer_providers;
        private TableLayoutPanel layout_signalAccounts;
        private Panel panel_signalAccounts;
        private DarkCheckedImageListBox listbox_providerInstruments;
        private DarkToolStrip darkToolStrip1;
        private ToolStripButton toolstrip_PairMain_SearchTextClear;
        private DarkPanel darkPanel1;
        private DarkLabel label_provider_selectedInstrumentCount;
        private ToolStripDropDownButton terminal_toolstripButton_moreMenu;
        private DarkContextMenu menu_moreInstruments;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem menu_volume_copyClipboard;
        private DarkLink link_provider_updateSignalToken;
        private DarkLink link_provider_providerHomepage;
        private DarkLink link_provider_providerHelp;
        private ToolStripLabel toolStripLabel1;
        private Panel panel_subAccounts;
        private DarkCheckBox checkbox_provider_subAccountFavorite;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox4;
        private DarkTextBox textbox_provider_subAccountLeverage;
        private DimPanel dimPanel1;
        private DimPanel dimPanel2;
        private DarkCheckBox checkbox_provider_refreshSignalProvider;
        private DarkCheckBox checkbox_provider_enableSignalProvider;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private DarkTextBox textbox_searchInstruments;
        private DarkTextBox textbox_subAccountLeverage;
        private DarkLabel label_manager_balance;
        private DarkNumericUpDown numeric_accountBalance;
        private DarkNumericUpDown numeric_accountEquity;
        private DarkLabel label_manager_equity;
        private DarkLabel label_manager_totalMargin;
        private DarkNumericUpDown numeric_accountMargin;
        private DarkNumericUpDown numeric_accountFreeMargin;
        private DarkLabel label_manager_freeMargin;
        private DarkLabel darkLabel5;
        private DimPanel panel_divider;
        private DimPanel dimPanel3;
        private DarkLabel darkLabel6;
        private ToolStripStatusLabel label_status;
        private ToolStripStatusLabel label_registeredTo;
        private ToolStripStatusLabel label_settings_toolbarSpacer;
        private ToolStripStatusLabel label_settings_toolbarSpringer;
        private DarkLabel label_otherSettings_CheckforUpdatesBuildHeader;
        private DarkLabel label_otherSettings_CheckUpdatesHeader;
        private DarkCombobox combo_otherSettings_checkUpdates;

        #endregion

        public DialogSettings(FormSignalMgr signalForm)
        {
            InitializeComponent();
            _signalForm = signalForm;
            // The broker page, on fresh temp copies as from the main window; page flags an
            // earlier opening left are cleared, and the main window is the one the pages change.
            loadFifo = loadAdvanced = loadWarnings = loadAbout = loadDisplay = false;
            MyBrokers.TempBrokers = new System.Collections.Generic.List<BrokerAccount>();
            MyBrokers.SelectedTempAccountId = MyBrokers.SelectedAccountId;
            _mainForm = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
        }

        public DialogSettings(FormMain mainForm, BrokerAccount brokerAccount)
        {
            InitializeComponent();
            _mainForm = mainForm;
            _brokerAccount = brokerAccount;
        }

        #region[Events]

        private void SetupFormLoad(object sender, EventArgs e)
        {
            isLoading = true;
            SetupImages();
            SetupGeneral();
            SetupLanguage();
            SetupPreferences();
            isLoading = false;
            timer_about.Start();
        }

        private void SetupGeneral()
        {
            header_label_title.MouseDown += new MouseEventHandler(MoveWindowMouse);
            main_status_header.MouseDown += new MouseEventHandler(MoveWindowMouse);
            label_status.MouseDown += new MouseEventHandler(MoveWindowMouse);
            label_registeredTo.MouseDown += new MouseEventHandler(MoveWindowMouse);
            label_settings_toolbarSpacer.MouseDown += new MouseEventHandler(MoveWindowMouse);
            label_settings_toolbarSpringer.MouseDown += new MouseEventHandler(MoveWindowMouse);
        }

        #endregion
    }
}
