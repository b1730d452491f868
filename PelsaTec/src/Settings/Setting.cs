using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Newtonsoft.Json;
using PelsaTec.Models;
using PelsaTec.Oracle.Enum;

namespace PelsaTec.Settings;

/// <summary>
/// The saved settings (MySettings.CurrentSettings), written as JSON by MySettingsHelpers. Every
/// nested object exists on a new Setting, and the first-run values equal those that
/// FormMain.EnsureDefaults fills in, so a new Setting works whether or not that has run yet.
/// Nullable members are "unset" when null; choices from combo boxes are stored as their index.
/// </summary>
public class Setting
{
    public GeneralSettings GeneralSettings { get; set; } = new GeneralSettings();
    public HomeSettings HomeSettings { get; set; } = new HomeSettings();
    public ActivitySettings ActivitySettings { get; set; } = new ActivitySettings();
    public AISettings AISettings { get; set; } = new AISettings();
    public AppWarnings AppWarnings { get; set; } = new AppWarnings();
    public HelpSettings HelpSettings { get; set; } = new HelpSettings();
    public MarketActivityWarnings MarketActivityWarnings { get; set; } = new MarketActivityWarnings();
    public GameplanSettings GameplanSettings { get; set; } = new GameplanSettings();
}

public class GeneralSettings
{
    /// <summary>Registration key and e-mail, both stored encrypted; null key means unregistered.</summary>
    public string register { get; set; }
    public string registerEmail { get; set; } = "";
    public string Language { get; set; } = "en";
    /// <summary>Left null: EnsureDefaults takes them from the current culture's region.</summary>
    public string LocalCurrency { get; set; }
    public string LocalCurrencySymbol { get; set; }
    public string DateFormat { get; set; } = CultureInfo.InstalledUICulture.DateTimeFormat.ShortDatePattern;
    public string TimeFormat { get; set; } = CultureInfo.InstalledUICulture.DateTimeFormat.ShortTimePattern;
    public string TimeZone { get; set; } = TimeZoneInfo.Local.DisplayName;
    /// <summary>Base address a search term is appended to; EnsureDefaults fills it.</summary>
    public string DefaultSearchEngine { get; set; }
    public DateTime LastLaunchAt { get; set; }
    /// <summary>
    /// Replaced, not added to, when loaded, so the defaults are not doubled and an empty saved
    /// list stays empty.
    /// </summary>
    [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
    public List<string> FavoritePairs { get; set; } = new List<string> { "EUR/USD", "USD/JPY", "GBP/USD", "USD/CHF", "AUD/USD", "USD/CAD", "NZD/USD", "EUR/GBP", "EUR/JPY", "GBP/JPY", "AUD/JPY", "EUR/AUD", "XAU/USD", "BTC/USD" };
    /// <summary>Empty until EnsureDefaults puts in the default links.</summary>
    public List<CustomLink> CustomLinks { get; set; } = new List<CustomLink>();
    public decimal? reduceByDefault { get; set; } = 0;
    public decimal? reduceVolumeByDefault { get; set; } = 0;
    public UpdaterSettings UpdaterSettings { get; set; } = new UpdaterSettings();
    public ManageTPSLSettings ManageTPSLSettings { get; set; } = new ManageTPSLSettings();
    public ReduceSettings ReduceSettings { get; set; } = new ReduceSettings();
}

public class UpdaterSettings
{
    /// <summary>0 every start, 1 to 4 after 12 hours, 7, 14 or 30 days.</summary>
    public int? CheckUpdates { get; set; } = 0;
    /// <summary>Release channel, a saved_enumBuildReleaseType.</summary>
    public int? CheckUpdatesBuild { get; set; } = (int)saved_enumBuildReleaseType.NORMAL;
    public int? CheckUpdatesWarn { get; set; } = 0;
    /// <summary>UTC time of the last check.</summary>
    public DateTime CheckUpdatesLast { get; set; }
}

public class ManageTPSLSettings
{
    public bool? HideAfterModify { get; set; } = true;
    public bool? ShowMore { get; set; } = false;
}

public class ReduceSettings
{
    public bool? HideAfterReduce { get; set; } = true;
    public bool? ShowMore { get; set; } = false;
}

public class HomeSettings
{
    /// <summary>A TraderAccountSetLoad: the last account, or DefaultAccountValue.</summary>
    public int? DefaultAccount { get; set; } = (int)DefaultInstrument.LastOpen;
    public string DefaultAccountValue { get; set; } = "";
    /// <summary>A DefaultPairLoad: the last pair, or DefaultPairInstrument.</summary>
    public int? DefaultPair { get; set; } = (int)DefaultInstrument.LastOpen;
    public string DefaultPairInstrument { get; set; } = "EUR/USD";
    /// <summary>A DefaultUnitsRestartValues: the last volume, DefaultUnitsRestartValue, or 0.</summary>
    public int? DefaultUnitsRestart { get; set; } = (int)DefaultOrderCount.LastOrder;
    public int? DefaultUnitsRestartValue { get; set; } = 1000;
    public int? DefaultUnitsSwap { get; set; } = (int)DefaultDualSet.DefaultAmount;
    public int? DefaultUnitsSwapValue { get; set; } = 1000;
    public string lastAccount { get; set; }
    public string lastInstrument { get; set; } = "EUR/USD";
    public decimal? lastVolume { get; set; }
    public bool? showOtherPairs { get; set; } = false;
    public bool? hideLanguageSelect { get; set; } = false;
    /// <summary>0 units, 1 lots, 2 mini, 3 micro, 4 nano.</summary>
    public int? displayTradeSizeAs { get; set; } = (int)StringSize.UNIT;
    public int? displayTradeSizeAsToggle { get; set; } = (int)StringSize.UNIT;
    /// <summary>Tray icon: 0 never, 1 while minimized, 2 always (TrayActions.Always).</summary>
    public int? displaySystemTray { get; set; } = (int)Basic.DisplayBalloon;
    /// <summary>A CheckState: 1 hides the taskbar button while minimized.</summary>
    public int? displayTaskbar { get; set; } = (int)Basic.DisplayForm;
    /// <summary>Status bar templates; {name} placeholders are filled by FormMain.updateStatus.</summary>
    public string LongStatus { get; set; } = "size={volume} pnl={unRealizedPL} tp={takeProfit} sl={stopLoss} margin={freeMargin} nav={nav}";
    public string ShortStatus { get; set; } = "pl={unRealizedPL} nav={nav}";
    /// <summary>Null until EnsureDefaults sets the theme font; a null Font leaves a control's own.</summary>
    public Font StatusbarFont { get; set; }
    public Font TradeListFont { get; set; }
    public Font AccountListFont { get; set; }
    public Font PairListFont { get; set; }
    public WindowDisplay Display { get; set; } = new WindowDisplay { Size = new Size(1235, 806) };
    public WindowDisplay DialogDisplay { get; set; } = new WindowDisplay();
    public PanelDisplay PanelDisplay { get; set; } = new PanelDisplay();
    public ListViews ListViews { get; set; } = new ListViews();
    public ListSettings Lists { get; set; } = new ListSettings();
    public OrderTerminal OrderTerminal { get; set; } = new OrderTerminal();
}

/// <summary>
/// Saved window place. Point.Empty means never saved (the window is centred); Font, Point and
/// Size are written by Newtonsoft through their TypeConverters as "x, y" strings.
/// </summary>
public class WindowDisplay
{
    public Point XY { get; set; }
    public Size Size { get; set; }
    public FormWindowState State { get; set; }
    public bool TopMost { get; set; }
}

public class PanelDisplay
{
    public int? AccountSplitterDistance { get; set; } = 155;
    public int? PairSplitterDistance { get; set; } = 155;
    public bool? BrokerPanelCollapsed { get; set; } = false;
    public bool? PairPanelCollapsed { get; set; } = false;
    public bool? PairFavoriteExpanded { get; set; } = true;
    public bool? PairWatchingExpanded { get; set; } = true;
    public bool? PairOtherExpanded { get; set; } = false;
}

public class ListViews
{
    public bool? ShowTrades { get; set; } = true;
    public bool? ShowPending { get; set; } = true;
    public bool? ShowPositions { get; set; } = false;
    public bool? ShowAccountGroups { get; set; } = true;
}

/// <summary>
/// Column layouts and sorting of the lists. A null column list means "never saved" and the
/// default columns are used; an empty one shows no columns.
/// </summary>
public class ListSettings
{
    public List<ColumnOrder> AccountColumns { get; set; }
    public List<ColumnOrder> TradeColumn { get; set; }
    public List<ColumnOrder> PairsColumn { get; set; }
    public bool? PairListSortAscending { get; set; } = true;
    public bool? AccountListSortAscending { get; set; } = true;
    public bool? TradeListSortAscending { get; set; } = true;
    public int? PairListSortColumn { get; set; } = 0;
    public int? AccountListSortColumn { get; set; } = 0;
    public int? TradeListSortColumn { get; set; } = 0;
}

public class ColumnOrder
{
    public string Name { get; set; }
    public int Width { get; set; }
}

public class OrderTerminal
{
    public OrderEnums.OrderType LastOrderType { get; set; }
    public bool? lockInstantOrder { get; set; } = false;
    public bool? lockOrderCreate { get; set; } = false;
    public decimal? stopLossPips { get; set; } = 5;
    public decimal? takeProfitPips { get; set; } = 5;
    public decimal? pendingPips { get; set; } = 5;
    public int? MinimimumStopLossPips { get; set; } = 2;
    public int? MinimimumTakeProfitPips { get; set; } = 3;
}

public class ActivitySettings
{
    public WindowDisplay Display { get; set; } = new WindowDisplay { Size = new Size(800, 600) };
    public ActivityOptions Settings { get; set; } = new ActivityOptions();
    public ViewFilters ViewFilters { get; set; } = new ViewFilters();
    /// <summary>Null means the default log columns.</summary>
    public List<ColumnOrder> ColumnLogs { get; set; }
}

public class ActivityOptions
{
    /// <summary>Relative to the working directory.</summary>
    public string LogDirectory { get; set; } = "History";
    /// <summary>Name of the chosen timeframe menu item.</summary>
    public string Timeframe { get; set; } = "logsMain_Timeframe24hours";
    public int? LogPastDays { get; set; } = 365;
    public int? LogLevel { get; set; } = 0;
    public bool? ExtraPanel { get; set; } = false;
}

public class ViewFilters
{
    public bool? ViewAppNotice { get; set; } = false;
    public bool? ViewAppSetting { get; set; } = false;
    public bool? ViewInfo { get; set; } = true;
    public bool? ViewWarn { get; set; } = true;
    public bool? ViewError { get; set; } = true;
    public bool? ViewDebug { get; set; } = false;
    public bool? ViewFatal { get; set; } = true;
    public bool? ViewReduce { get; set; } = true;
    public bool? ViewCreate { get; set; } = true;
    public bool? ViewClose { get; set; } = true;
    public bool? ViewModify { get; set; } = true;
}

public class AISettings
{
    /// <summary>OpenAI, Azure, OpenWebUI, LocalAI or Ollama.</summary>
    public string EndpointType { get; set; } = "OpenAI";
    /// <summary>Base address of the chat service; EnsureDefaults fills it.</summary>
    public string Endpoint { get; set; }
    /// <summary>API key, stored encrypted.</summary>
    public string JwtToken { get; set; } = "";
    public string PromptSystemMessage { get; set; }
    public string PromptUserMessage { get; set; }
    public string JsonBundle { get; set; }
    public bool? IncludeAccountData { get; set; } = true;
    public bool? IncludeCurrencyData { get; set; } = false;
    public bool? IncludeOrderData { get; set; } = true;
    public bool? ShowMore { get; set; } = true;
    public AppAi.ModelInfo DefaultModel { get; set; } = new AppAi.ModelInfo();
    public decimal Temperature { get; set; } = 0.2m;
}

public class AppWarnings
{
    public bool? ShowWebBrowsePrompt { get; set; } = true;
}

public class HelpSettings
{
    public WindowDisplay Display { get; set; } = new WindowDisplay { Size = new Size(800, 600) };
}

/// <summary>
/// Order warnings: each WarnOn value is the index chosen in its combo box, and each Hotkey the
/// key combination text (filled by EnsureDefaults from the language's Ctrl label).
/// </summary>
public class MarketActivityWarnings
{
    public bool? AllowInstantClose { get; set; } = false;
    public int? WarnOnFifoForceClose { get; set; } = 1;
    public int? WarnOnFifoOpposing { get; set; } = 0;
    public int? WarnOnFifoSimilar { get; set; } = 1;
    public int? WarnOnTradeReduce { get; set; } = 0;
    public int? WarnOnTradeCreate { get; set; } = 0;
    public int? WarnOnTradeModify { get; set; } = 0;
    public string WarnOnFifoForceCloseHotkey { get; set; }
    public string WarnOnFifoOpposingHotkey { get; set; }
    public string WarnOnFifoSimilarHotkey { get; set; }
    public string WarnOnTradeReduceHotkey { get; set; }
    public string WarnOnTradeCreateHotkey { get; set; }
    public string WarnOnTradeModifyHotkey { get; set; }
}

public class GameplanSettings
{
    public bool? ShowGameplanPanel { get; set; } = true;
    public ListSettings Lists { get; set; } = new ListSettings();
    public WindowDisplay Display { get; set; } = new WindowDisplay { Size = new Size(800, 600) };
    public List<Gameplan> Gameplans { get; set; } = new List<Gameplan>();
    /// <summary>Id of the last gameplan event made; null starts from 300002.</summary>
    public long? LastEventId { get; set; }
    public Guid? LastGameplan { get; set; }
}

/// <summary>A user link in the research menu; {pairName} in title and url is filled in.</summary>
public class CustomLink
{
    public string title { get; set; }
    public string url { get; set; }
    public string image_path { get; set; }
    public Size? size { get; set; }
    /// <summary>0 tight dock, 1 magnetic dock, 2 undocked.</summary>
    public int dock { get; set; }
    /// <summary>True while the link's window is open; not saved, since no window is open at start.</summary>
    [JsonIgnore]
    public bool activated { get; set; }
    public string currencyPair { get; set; }
}

/// <summary>Settings choices stored as their int value (combo box index).</summary>
public enum TraderAccountSetLoad { Account, BrokerFavorite }
public enum DefaultPairLoad { PickOne = 1 }
public enum DefaultInstrument { LastOpen }
public enum DefaultUnitsRestartValues { None, Per_a_number }
public enum DefaultOrderCount { LastOrder }
public enum DefaultDualSet { DefaultAmount = 1 }
public enum TrayActions { Always = 2 }
public enum Basic { DisplayForm, DisplayBalloon = 2 }
public enum StringSize { UNIT }
public enum saved_enumBuildReleaseType { NORMAL, BETA, ALPHA }
