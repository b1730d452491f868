/*
 * Main trading window: the constructor applies the dark or light theme, builds the designer
 * controls and runs a fixed chain of setup calls, and the async Load handler then locks the UI,
 * loads preferences, awaits the cloud data sync and unlocks again. The static isLoading flag spans
 * that whole sequence, so handlers that fire while controls and settings are being applied can
 * tell start-up apart from user changes. On close it copies the pair-group expansion state and the
 * window position into the settings, saves them, stops the two polling timers and removes the tray
 * icon. Resize keeps both splitters a saved distance from the far edge and then updates tray and
 * taskbar visibility. Moving the form drags a nearby research window with it.
 */
using ComponentOwl.BetterListView;
using Dark.Net;
using PelsaTec.Interop;
using PelsaTec.Languages;
using PelsaTec.Oracle;
using PelsaTec.Oracle.TradeLibrary.Order;
using go.ui;
using go.ui.Controls;
using go.ui.Forms;
using go.ui.Renderers;
using Markdig;
using Markdig.Syntax;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using static System.Net.WebRequestMethods;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace PelsaTec
{
	public partial class FormMain : DarkForm
	{
		/// <summary>
		/// Each open chart window, paired with a broker string.
		/// </summary>
		private List<(string broker, FormWithBrowser form)> openCharts = new List<(string broker, FormWithBrowser form)>();
		private bool suppressItemChecked;
		private Timer statusResetTimer;
		private CancellationTokenSource _pricingStreamCts;
		/// <summary>
		/// Research window that FormLocationChanged keeps docked at this form's top-right corner;
		/// while it is null or hidden, moving the main form leaves it where it is.
		/// </summary>
		private FormWithBrowser browserForm;
		private bool isPolling;
		private EventHandler _myLocHandler;
		private EventHandler _myResHandler;

		private ObservableCollection<OrderDetail> SelectedTradeListItems = new ObservableCollection<OrderDetail>();

		#region COMPONENTS

		private IContainer components;
		private SplitContainer split_accounts;
		private SplitContainer split_pairs;
		private ColumnHeader columnHeader8;
		private ColumnHeader columnHeader9;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader11;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader13;
		private ColumnHeader columnHeader14;
		private ColumnHeader columnHeader15;
		/// <summary>
		/// Polling timer, stopped together with timer_currencies during closing before the form
		/// goes away.
		/// </summary>
		private Timer timer_accounts;
		private BetterListView listview_accounts;
		private CheckBox checkbox_order_BuyMarket;
		private CheckBox checkbox_order_BuyLimit;
		private CheckBox checkbox_order_BuyStop;
		private CheckBox checkbox_order_SellStop;
		private CheckBox checkbox_order_SellLimit;
		private CheckBox checkbox_order_SellMarket;
		private DarkNumericUpDown numeric_orders_Volume;
		private Button button_orders_update;
		private Timer timer_currencies;
		private Panel panel_Orders;
		private Panel panel5;
		private Button button_orders_cancel;
		private DarkToolStrip toolstrip_TradesMain;
		private ToolStripSeparator toolstrip_trades_sep03;
		private ToolStripSplitButton toolstrip_trades_MainExitTrade;
		private ToolStripSplitButton toolstrip_trades_MainReduce;
		private DarkNumericUpDown numeric_orders_TPPricePips;
		private DarkNumericUpDown numeric_orders_SLPricePips;
		private Panel panel_orders_TP;
		private Panel panel_orders_SL;
		private DarkNumericUpDown numeric_orders_PairPricePips;
		private Panel panel6;
		private Panel orderPanel_panel_volume;
		private PictureBox picturebox__ordersFirstFlag48;
		private DarkLabel label_orders_PairSpread;
		private DimPanel dimPanel1;
		private Panel orderPanel_panel_InstantExecute;
		private DarkContextMenu menu_ReduceSmall;
		private DarkContextMenu menu_Close;
		private ToolStripMenuItem contextmenu_Close_Dialog;
		private ToolStripSeparator contextmenu_Close_sep02;
		private ToolStripMenuItem contextmenu_Close_Selected;
		private ToolStripMenuItem contextmenu_Close_InProfit;
		private ToolStripMenuItem contextmenu_Close_Position;
		private ToolStripSeparator contextmenu_Close_sep01;
		private ToolStripMenuItem contextmenu_Close_PendingOrders;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton2;
		private ToolStripSeparator toolStripSeparator19;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripButton toolStripButton3;
		private DarkContextMenu menu_TradeView;
		private ToolStripMenuItem toolstrip_trades_FilterView_Mixed;
		private ToolStripSeparator toolstrip_trades_FilterView_sep01;
		private ToolStripMenuItem toolstrip_trades_FilterView_Active;
		private ToolStripMenuItem toolstrip_trades_FilterView_Pending;
		private ToolStripMenuItem toolstrip_trades_FilterView_Positions;
		private ToolStripDropDownButton toolstrip_TradesMain_ViewDropdown;
		private DarkContextMenu menu_PairView;
		private DarkCombobox combobox_orders_Gameplan;
		private DarkNumericUpDown numeric_orders_PairPrice;
		private DarkNumericUpDown numeric_orders_SLPrice;
		private DarkNumericUpDown numeric_orders_TPPrice;
		private ToolStripMenuItem contextmenu_Close_ActiveTrades;
		private ToolStripMenuItem contextmenu_MainTrade_View;
		private ToolStripMenuItem contextmenu_MainTrade_Close;
		private ToolStripMenuItem contextmenu_MainTrade_Gameplan;
		private ToolStripMenuItem contextmenu_MainTrade_ReducePosition;
		private ToolStripMenuItem contextmenu_MainTrade_ReduceTrade;
		private ToolStripSeparator contextmenu_MainTrade_sep01;
		private ToolStripSeparator contextmenu_MainTrade_sep02;
		private ToolStripMenuItem contextmenu_MainTrade_Modify;
		private ToolStripMenuItem contextmenu_MainTrade_Duplicate;
		private ToolStripSeparator contextmenu_MainTrade_sep04;
		private DarkContextMenu menu_mainTrade;

		private ToolStripSeparator toolStripSeparator2;
		private BetterListView listview_pairs;
		private DarkLabel label_orders_AskLabel;
		private DarkLabel label_orders_BidLabel;
		private DarkToolStrip toolstrip_OrderMain;
		private ToolStripDropDownButton toolstrip_OrderMain_Accounts;
		private ToolStripDropDownButton toolstrip_OrderMain_Language;
		private DarkToolStrip statusbar_main;
		private ToolStripSplitButton statusstrip_statusList;
		private ToolStripLabel statusTemplate;
		private DarkContextMenu menu_help;
		private ToolStripMenuItem toolstrip_OrderMain_HelpDocumentation;
		private ToolStripSeparator toolstrip_OrderMain_HelpSeparator01;
		private ToolStripMenuItem toolstrip_OrderMain_HelpCheckUpdates;
		private ToolStripMenuItem toolstrip_OrderMain_HelpAbout;
		private ToolStripMenuItem toolStripMenuItem4;
		private GoButton link_orders_BidPrice;
		private GoButton link_orders_AskPrice;
		private ToolStripSplitButton toolstrip_OrderMain_SettingsSplit;
		private ToolStripMenuItem toolstrip_OrderMain_UnlockInstantOrdering;
		private ToolStripSeparator toolstrip_OrderMain_Separator01;
		private ToolStripMenuItem toolstrip_OrderMain_MainSettings;
		private ToolStripMenuItem toolstrip_OrderMain_ManageBroker;
		private ToolStripMenuItem toolstrip_OrderMain_FifoSettings;
		private ToolStripMenuItem toolstrip_OrderMain_UnlockOrdering;
		private ToolStripMenuItem toolstrip_OrderMain_Safeguards;
		private ToolStripMenuItem toolstrip_OrderMain_Notifications;
		private ToolStripSeparator toolstrip_OrderMain_HelpSeparator02;
		private ToolStripMenuItem toolstrip_OrderMain_MarketState;
		private Timer timer_MarketUpdateUI;
		private PictureBox picture_orderPanel_instantLock;
		private PictureBox picture_orderPanel_createLock;
		private SplitContainer splitContainer1;
		private Panel panel_MainSplitterGameplan;
		private DarkLabel label__GameplanPipDistanceHeader;
		private DarkNumericUpDown numeric__GameplanPipDistance;
		private DarkLabel label__GameplanOrderSplitHeader;
		private DarkLink link_GameplanMaxUnitsHeader;
		private DarkNumericUpDown numeric__GameplanOrderSplit;
		private DarkNumericUpDown numeric__GameplanGrowByPercent;
		private DarkLabel label__GameplanGrowByPercentHeader;
		private DarkNumericUpDown numeric__GameplanGrowByDollar;
		private DarkLabel label_GameplanApplyCapitalHeader;
		private DarkPanel darkPanel1;
		private DarkLink link_GameplanFreeUnitsHeader;
		private DarkLabel label_GameplanFreeMarginHeader;
		private DarkLabel label_GameplanMarginHeader;
		private DarkLabel label_GameplanBalanceHeader;
		private DarkLabel label_GameplanEquityHeader;
		private DarkLink label_GameplanEquity;
		private DarkLink label_GameplanBalance;
		private DarkNumericUpDown numeric_GameplanApplyCapital;
		private DarkNumericUpDown numeric_GameplanFreeUnits;
		private DarkLabel label_GameplanMaxUnits;
		private DarkLabel darkLabel1;
		private DarkLabel darkLabel3;
		private DarkLabel darkLabel2;
		private DarkLink darkLink2;
		private DarkLink darkLink1;
		private DarkLabel label_GameplanMargin;
		private DarkLabel label_GameplanFreeMargin;
		private DarkLink darkLink5;
		private DarkLink darkLink4;
		private DarkLink darkLink3;
		private ToolStripDropDownButton toolstrip_OrderMain_AccountList;
		private ToolStripMenuItem toolstrip_PairMain_AddFavorite;
		private ToolStripSeparator toolstrip_PairMain_sep01;
		private ToolStripMenuItem toolstrip_PairMain_AllPairs;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton toolstrip_PairMain_SearchTextClear;
		private ToolStripTextBox textbox_PairMain_SearchText;
		private ToolStripDropDownButton toolstrip_PairMain_PairDropdown;
		private ToolStripMenuItem toolstrip_PairMain_ShowPairsPanel;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem toolstrip_trades_FilterView_ShowPaneAccounts;
		private ToolStripMenuItem toolstrip_trades_FilterView_ShowPanelPairs;
		private ToolStripButton toolstrip_trades_aiSummary;
		private DarkContextMenu menu_volume;
		private ToolStripMenuItem menu_volume_DisplayUnits;
		private ToolStripMenuItem menu_volume_DisplayLots;
		private ToolStripMenuItem menu_volume_DisplayMicro;
		private ToolStripMenuItem menu_volume_DisplayMini;
		private ToolStripMenuItem menu_volume_DisplayNano;
		private ToolStripSeparator menu_volume_Separator01;
		private DarkContextMenu menu_openWebWindow;
		private ToolStripMenuItem toolstripitem_openChart_new;
		private ToolStripLabel toolstrip_OrderMain_NewVersion;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private ToolStripButton toolStripButton4;
		private ToolStripSeparator toolstrip_menuOpenChart_Separator01;
		private ToolStripMenuItem toolstrip_PairMain_ResearchMenu;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripButton statusSync;
		private ToolStripProgressBar toolStripProgressBar1;
		private ToolStripButton toolstrip_OrderMain_Resize;
		private DarkContextMenu menu_resizeWindow;
		private ToolStripMenuItem menuItem_resizeMenu_Compact;
		private ToolStripMenuItem menuItem_resizeMenu_CompactTower;
		private ToolStripSeparator menuItem_resizeMenu_Separator01;
		private ToolStripMenuItem menuItem_resizeMenu_Restore;
		private ToolStripMenuItem menuItem_resizeMenu_AlwaysOnTop;
		private ToolStripMenuItem menuItem_resizeMenu_LockDimensions;
		private System.Windows.Forms.ToolStripSeparator toolstrip_OrderMain_Separator02;
		private ToolStripMenuItem toolstrip_OrderMain_DisplaySettings;
		private NotifyIcon tray_mainTrayIcon;
		private DarkContextMenu menu_systemTray;
		private ToolStripMenuItem menuItem_systemTray_HideShow;
		private ToolStripSeparator menuItem_systemTray_Separator01;
		private ToolStripMenuItem menuItem_systemTray_Settings;
		private ToolStripMenuItem menuItem_systemTray_Research;
		private System.Windows.Forms.ToolStripSeparator toolstrip_OrderMain_Separator03;
		private ToolStripMenuItem headerNav_accountMenu_toolstripItem_brokerAccountManager;
		private ToolStripSeparator headerNav_accountMenu_separator01;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem menuItem_systemTray_exit;
		private System.Windows.Forms.ToolStripSeparator toolstrip_OrderMain_HelpSeparator03;
		private ToolStripMenuItem toolstrip_OrderMain_homepage;
		private ToolStripMenuItem toolstrip_OrderMain_registerCopy;
		private Timer timer_updater;
		private PictureBox picture_orderPanel_account;
		private DarkLabel terminal_label_accountName;
		private DimPanel dimPanel2;
		private DarkLabel terminal_label_orderVolume;
		private DarkLabel terminal_label_orderType;
		private DarkToolStrip terminal_toolstrip_miniPair;
		private ToolStripDropDownButton terminal_toolstripButton_customMenu;
		private DarkToolStrip terminal_toolstrip_miniVolume;
		private ToolStripDropDownButton terminal_toolstripButton_volumeCalculate;
		private ToolStripMenuItem toolstrip_OrderMain_ActivityWindow;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem menu_mainTrade_stopLoss;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem menu_mainTrade_takeProfit;
		private DarkContextMenu menu_tps;
		private ToolStripMenuItem menu_tps_custom;
		private ToolStripMenuItem menu_tps_matchTerminal;
		private ToolStripMenuItem menu_tps_setTrailingStop;
		private ToolStripSeparator menu_tps_separator01;
		private DarkContextMenu menu_trailingStop;
		private ToolStripMenuItem menu_trailing_5pips;
		private ToolStripMenuItem menu_tps_clearTrailing;
		private DarkContextMenu menu_modify;
		private ToolStripMenuItem headerNav_toolstripButton_modifySelected;
		private ToolStripMenuItem menu_tps_delete;
		private ToolStripMenuItem menu_trailing_customPips;
		private ToolStripSeparator menu_trailing_separator01;
		private ToolStripMenuItem menu_trailing_10pips;
		private ToolStripMenuItem menu_trailing_15pips;
		private ToolStripMenuItem menu_trailing_20pips;
		private ToolStripMenuItem menu_trailing_30pips;
		private ToolStripMenuItem menu_mainTrade_aiSummary;
		private ToolStripMenuItem toolstrip_OrderMain_contactUs;
		private ToolStripMenuItem toolstrip_OrderMain_HelpContact;
		private ToolStripMenuItem toolstrip_OrderMain_productFeedback;
		private ToolStripMenuItem toolstrip_OrderMain_translationErrors;
		private DarkCheckBox checkbox_orders_TPPrice;
		private DarkCheckBox checkbox_orders_SLPrice;
		private DarkCheckBox checkbox_orders_TPPricePips;
		private DarkCheckBox checkbox_orders_PairPrice;
		private DarkCheckBox checkbox_orders_SLPricePips;
		private DarkCheckBox checkbox_orders_PairPricePips;
		private ToolStripMenuItem toolstrip_trades_FilterView_showOrderTerminal;
		private DarkToolStrip terminal_toolstrip_builder;
		private ToolStripDropDownButton terminal_toolstripButton_orderBuilder;
		private go.ui.Renderers.DarkToolStripRenderer.SplitButtonNoArrow toolstrip_trades_MainEdit;
		private ToolStripMenuItem headerNav_toolstripButton_modifyTerminal;
		private ToolStripMenuItem contextmenu_MainTrade_modifyInTerminal;
		private ToolStripButton tp_toolstripButton_showHotkey;
		private ToolStripMenuItem toolstrip_OrderMain_hideLanguages;
		private DarkContextMenu menu_accounts;
		private ToolStripMenuItem menu_accounts_disableEnable;
		private ToolStripMenuItem menu_accounts_synchronize;
		private ToolStripMenuItem menu_accounts_changeIcon;
		private ToolStripMenuItem menu_accounts_activateTerminal;
		private ToolStripSeparator menu_accounts_separator01;
		private ToolStripSeparator menu_accounts_separator02;
		private ToolStripMenuItem menuItem_systemTray_otherTools;
		private ToolStripMenuItem menuItem_systemTray_password;
		private ToolStripMenuItem menuItem_systemTray_passwordSimple8;
		private ToolStripMenuItem menuItem_systemTray_passwordComplex8;
		private ToolStripMenuItem menuItem_systemTray_passwordComplex12;
		private ToolStripMenuItem menuItem_systemTray_passwordSuper12;
		private ToolStripSeparator menuItem_systemTray_separatorPassword01;
		private ToolStripMenuItem menuItem_systemTray_passwordCustom;
		private ToolStripMenuItem menuItem_systemTray_passwordUltra15;
		private ToolStripMenuItem menuItem_systemTray_passwordCrazy20;

		#endregion

		#region PREFERENCES

		/// <summary>
		/// Tooltip texts per control, with toolstrip items in the next map, because ToolStripItem
		/// does not derive from Control and cannot share this key type.
		/// </summary>
		private readonly Dictionary<Control, string> _tooltips = new Dictionary<Control, string>();
		private readonly Dictionary<ToolStripItem, string> _toolstripTooltips = new Dictionary<ToolStripItem, string>();
		public bool OrderEditMode;
		private static decimal currentVolumeUnits;
		private Size? _previousSize;
		private Point? _previousLoc;
		private readonly ToolTip _toolTip = new ToolTip();
		/// <summary>
		/// Static, so it is shared across instances and readable outside the form; the constructor
		/// sets it, FormLoad sets it again and clears it as its last step.
		/// </summary>
		public static bool isLoading = false;
		private bool isUserDraggingPairSplitter;
		private bool isUserDraggingBrokerSplitter;
		internal BetterListView listview_trades;
		private ToolStripButton toolstrip_trades_signalManager;
		private ToolStripMenuItem toolstrip_trades_FilterView_showGameplans;
		private DarkCombobox combobox_orders_QuickPair;
		private DarkFloatingToolbox darkFloatingToolbox1;
		private System.Windows.Forms.Timer timer_refreshenforcer;
		private ToolStripDropDownButton terminal_toolstripButton_moreMenu;
		private ToolStripMenuItem menu_volume_copyClipboard;
		private ToolStripMenuItem menu_accounts_editBroker;
		private ToolStripMenuItem toolstrip_trades_FilterView_Events;
		private ToolStripMenuItem menuItem_mainTrade_stageSignal;
		private System.ComponentModel.BindingList<OrderDetail> orderDetailsBinding = new System.ComponentModel.BindingList<OrderDetail>();
		private DarkContextMenu menu_sendEvents;
		private ToolStripSeparator menuItem_mainTrade_separator01;
		private ToolStripMenuItem menuItem_mainTrade_executeSignal;

		#endregion

		#region FORM

		#region constructor
		public FormMain()
		{
			// Loading lasts from here to the end of FormLoad: handlers that fire while the controls are
			// built and the settings load (splitters, columns) must not save the settings yet.
			isLoading = true;

			// Re-renders whenever the process theme switches between dark and light; the handler
			// receives the new dark state directly.
			DarkNet.Instance.EffectiveCurrentProcessThemeIsDarkChanged += (_, isDarkTheme) => RenderTheme(isDarkTheme);

			// The change event covers only later switches, so the current theme is applied once
			// here before any control exists.
			RenderTheme(DarkNet.Instance.EffectiveCurrentProcessThemeIsDark);


			// Must come before the setup chain: SetupForm and the other setup steps write to
			// designer controls such as the price links and the search box, which exist only after
			// this call.
			InitializeComponent();

			// Start-up chain: settings (10), logger and maintenance (15), images (25), brokers (35), language texts, then the form.
			SetupSettingsandDefaults();
			SetupGeneral();
			SetupImagesColorsFonts();
			SetupBrokerData();
			SetupLanguage();
			SetupForm();
		}
		#endregion

		#region event FORM LOAD
		/// <summary>
		/// Async void: the Load event returns to the message loop at the first await, so the window
		/// is live while the sync runs, and the lock plus isLoading keep user input and settings
		/// saves out until the steps after the await finish.
		/// </summary>
		async void FormLoad(object sender, EventArgs e)
		{
			// Set again so the flag is certainly true for this whole method, including the awaited
			// sync below.
			isLoading = true;

			// Controls stay locked from here until SetupFinally has run, so nothing can be clicked
			// against preferences or market data that are only partly loaded.
			LockUI(isLocked : true);

			// run this first.  populate completely the settings into the GameplanMaster
			// everything going forward must be configured against that object's eyeball
			SetupPreferences();

			// Progress bar stages: 35 once preferences are in place, 50 once the sync has
			// completed.
			toolStripProgressBar1.Value = 35;

			// load up market data from the cloud
			await SetupDataSync();

			toolStripProgressBar1.Value = 50;

			// Runs only after the awaited sync, so it works with the synced market data rather
			// than with an empty state.
			SetupFinally();

			LockUI(isLocked : false);

			// Cleared after the unlock, so any events raised while the controls are being
			// re-enabled are still treated as part of loading.
			isLoading = false;
		}
		#endregion

		#region event FORM CLOSING
		/// <summary>
		/// e.Cancel is never set, so closing always goes ahead; the work here saves state and stops
		/// background activity while the controls still exist.
		/// </summary>
		void FormOnClosing(object sender, FormClosingEventArgs e)
		{
			// Locks the controls first so no user action can change state while it is being saved.
			LockUI(isLocked : true);

			PelsaTec.Interop.Logging.MyLogger.CreateLogNotify("Saving configuration", PelsaTec.Interop.Logging.MyLogger.LogActionType.AlwaysDisplay);

			// i am sorry about this, but this is the best way to do it, it will happen before the application closes, 
			//  because this Settings object will no longer exist
			foreach (BetterListViewGroup group in listview_pairs.Groups) {
				if (group.Header == MyLanguage.CurrentLanguage.WindowHome.Favorites) {
					MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairFavoriteExpanded = group.IsExpanded;
				}
				if (group.Header == MyLanguage.CurrentLanguage.WindowHome.Watching) {
					MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairWatchingExpanded = group.IsExpanded;
				}
				if (group.Header == MyLanguage.CurrentLanguage.WindowHome.Others) {
					MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairOtherExpanded = group.IsExpanded;
				}
			}

			// Only the position is stored here; the size is written separately each time a resize
			// finishes.
			MySettings.CurrentSettings.HomeSettings.Display.XY = Location;

			// A failed save is logged and shutdown continues, so an error here can never hold the
			// window open.
			try {
				MySettingsHelpers.Save();
			}
			catch {
				PelsaTec.Interop.Logging.MyLogger.CreateLogNotify("", PelsaTec.Interop.Logging.MyLogger.LogActionType.AlwaysDisplay);
				PelsaTec.Interop.Logging.MyLogger.CreateLogNotify("An error occurred saving settings during final shutdown", PelsaTec.Interop.Logging.MyLogger.LogActionType.AlwaysDisplay);
			}

			// Lets queued window messages, such as repaints of the locked controls, run before the
			// pollers are stopped.
			Application.DoEvents();
			PelsaTec.Interop.Logging.MyLogger.CreateLogNotify("Shutdown requested.  Stopping pollers", PelsaTec.Interop.Logging.MyLogger.LogActionType.AlwaysDisplay);

			// Stopping both polling timers keeps their Tick handlers from running against a form
			// that is being torn down.
			timer_accounts.Stop();
			timer_currencies.Stop();
			// The tray icon leaves the tray now, while its window still exists.
			tray_mainTrayIcon.Dispose();

			// Blocks the UI thread for 210 ms, then pumps messages once more before the closing
			// log lines are written.
			Thread.Sleep(210);
			Application.DoEvents();
			PelsaTec.Interop.Logging.MyLogger.CreateLogNotify("Shutdown imminent.  Goodbye cruel world", PelsaTec.Interop.Logging.MyLogger.LogActionType.AlwaysDisplay);
			PelsaTec.Interop.Logging.MyLogger.CreateLogNotify(PelsaTec.Interop.Logging.MyLogger.nLog50lines, PelsaTec.Interop.Logging.MyLogger.LogActionType.AlwaysDisplay);
		}
		#endregion


		#region event RESIZE END
		/// <summary>
		/// ResizeEnd fires once when the user finishes a resize drag, so the size is saved once per
		/// gesture instead of on every Resize step.
		/// </summary>
		private void FormResizeEnd(object sender, EventArgs e)
		{
			MySettings.CurrentSettings.HomeSettings.Display.Size = Size;
			MySettingsHelpers.Save();
		}
		#endregion

		#region event RESIZE
		/// <summary>
		/// Both splitters are stored as distances from the far edge, so on resize the right-hand
		/// pairs panel and the bottom accounts panel keep their saved size and the other panel
		/// absorbs the change.
		/// </summary>
		private void FormResize(object sender, EventArgs e)
		{
			// fix the splitters manually here, because if its done by Anchoring it breaks other things
			try {
				// A minimized form reports zero width. Without this jump, the splitter math
				// would run on a zero-sized control.
				if (split_pairs.Width <= 0) {
					// Skips both splitter blocks and goes straight to the tray and taskbar update,
					// which still has to run when the window is minimized.
					goto UpdateTray;
				}
				// the original ideal saved distance (user may have dragged since)
				var ideal = MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairSplitterDistance ?? 0;

				// our absolute min and max to keep them honest...
				var minLeft = split_pairs.Panel1MinSize;
				// Largest left-panel width that still leaves the right panel its minimum size.
				var maxLeft = split_pairs.Width - split_pairs.Panel2MinSize;

				// proportional keep
				var newLeft = split_pairs.Width - ideal;

				// adjust for the min and max sizes
				newLeft = Math.Max(minLeft, Math.Min(maxLeft, newLeft));

				// set
				if (newLeft >= minLeft && newLeft <= maxLeft) {
					// After clamping, the range check fails only when Panel1MinSize exceeds Width
					// minus Panel2MinSize, that is when the control is too narrow for both
					// minimums; the distance is then left as it was. Example: Width 1000, saved
					// distance 300, minimums 100 and 200 give 700, inside 100 to 800. With no
					// saved distance, 0 makes newLeft equal Width, which is clamped to 800, so the
					// pairs panel shrinks to its minimum.
					split_pairs.SplitterDistance = newLeft;
				}
			}
			catch { /* eat till happy events */ }

			// Same edge rule for the accounts splitter, measured on height: Height 600 and a saved
			// 200 give a top panel of 400. There is no zero-size jump or range check here, and any
			// exception the SplitterDistance setter raises for an out-of-range value is absorbed
			// by the empty catch.
			try {

				// mind the mins
				var ideal = MySettings.CurrentSettings.HomeSettings.PanelDisplay.AccountSplitterDistance ?? 0;

				var minTop = split_accounts.Panel1MinSize;
				var maxTop = split_accounts.Height - split_accounts.Panel2MinSize;

				// proportional keep
				var newTop = split_accounts.Height - ideal;

				// clamp
				if (newTop < minTop) {
					newTop = minTop;
				}
				if (newTop > maxTop) {
					newTop = maxTop;
				}

				// Clamping sets the minimum first and the maximum second, so when the minimum is
				// larger than the maximum the value ends up at the maximum.
				split_accounts.SplitterDistance = newTop;
			}
			catch { /* eat till happy events */ }

			// Reached after both splitter blocks, or directly from the jump above when the form
			// has zero width.
			UpdateTray:
			if (menuItem_systemTray_HideShow != null) {
				// Null while the form is still being built, so the label is set only once the tray
				// menu exists; it offers to show a minimized window and to hide a visible one.
				menuItem_systemTray_HideShow.Text = (WindowState == FormWindowState.Minimized) ? MyLanguage.CurrentLanguage.WindowHome.ShowWindow : MyLanguage.CurrentLanguage.WindowHome.HideWindow;
			}

			var intSystemTray = MySettings.CurrentSettings.HomeSettings.displaySystemTray ?? 0;
			// && binds tighter than ||, so the icon shows when the setting equals
			// TrayActions.Always, or when the setting is 1 and the window is minimized; any other
			// value hides it, and a missing setting counts as 0.
			var showTray = ((intSystemTray == (int)TrayActions.Always) || ((intSystemTray == 1)) && (WindowState == FormWindowState.Minimized));
			SetTrayIconVisible(showTray);

			var intTaskbar = MySettings.CurrentSettings.HomeSettings.displayTaskbar ?? 0;
			// The taskbar button is hidden only when the setting is 1 and the window is minimized;
			// for example a setting of 0 keeps it visible in every state.
			var showTaskbar = (intTaskbar != 1) || ((intTaskbar == 1) && (WindowState != FormWindowState.Minimized));
			SetTaskbarVisible(showTaskbar);

			// Refreshed last so the status reflects the new window state and splitter layout.
			updateStatus();
		}
		#endregion

		#region event FORM ACTIVATED
		/// <summary>
		/// Runs each time this window becomes the active window.
		/// </summary>
		private void FormActivated(object sender, EventArgs e)
		{
			RefreshModifierState();
		}
		#endregion

		/// <summary>
		/// The anchor is 55 px in from the right edge at the same top. The distance test compares
		/// the research window's Left minus 15 against it and snaps only within 85 px. Example:
		/// Right 1200 and Top 100 give an anchor at (1145, 100). A research window at (1155, 110)
		/// gives dx -5 and dy 10, a distance of about 11.2, so it moves to (1145, 100).
		/// </summary>
		private void FormLocationChanged(object sender, EventArgs e)
		{
			// Snap any open research form to the user's new top-right corner
			if (browserForm != null && browserForm.Visible) {
				// Perfect top edge (no half-in/half-out weirdness).
				Point topRight = new Point(
					Right - 55,
					Top);

				// Snap only if they’re already near the corner.
				double dist = Math.Sqrt(
					Math.Pow(browserForm.Left - 15 - topRight.X, 2) +
					Math.Pow(browserForm.Top - topRight.Y, 2)
				);

				if (dist <= 85) {
					browserForm.Location = topRight;
				}
			}
		}

		#region event realize
		/// <summary>
		/// Contains no await, so it runs to completion synchronously inside the constructor, before
		/// the Load event.
		/// </summary>
		public async void SetupForm()
		{
			// the language combobox list is loaded
			ReloadLanguageDropdown();

			// load info from the oracle database
			LoadPairGroups();

			// setup the order asset shown
			link_orders_BidPrice.Text = "0.0";
			// Both prices start at zero until market data arrives.
			link_orders_AskPrice.Text = "0.0";

			// gameplan base
			combobox_orders_Gameplan.SelectedIndex = 0;

			// adjust some stuff on pair search area
			textbox_PairMain_SearchText.Width = 120;

			// Two fixed markers are written to the log, always displayed, when form setup
			// completes.
			PelsaTec.Interop.Logging.MyLogger.CreateLogNotify("Continue2", PelsaTec.Interop.Logging.MyLogger.LogActionType.AlwaysDisplay);
			PelsaTec.Interop.Logging.MyLogger.CreateLogNotify("Continue3", PelsaTec.Interop.Logging.MyLogger.LogActionType.AlwaysDisplay);
		}
		#endregion

		#endregion
	}
}
