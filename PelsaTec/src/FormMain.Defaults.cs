/*
 * Fills in defaults for the shared settings object MySettings.CurrentSettings, which the rest of
 * the program reads. The single static method works on the settings already loaded. It walks group
 * by group through general, home, order terminal, AI, activity-log, warning and gameplan settings.
 * Each leaf is written only when it still holds its "unset" marker (null, an empty string, zero,
 * Size.Empty or Point.Empty), so stored user choices survive. Some defaults come from the
 * machine's installed UI culture, current culture and local time zone. The current language pack
 * supplies the hotkey labels, and one launch timestamp is refreshed on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelsaTec.Settings;
namespace PelsaTec {
    public partial class FormMain : go.ui.Forms.DarkForm {
        /// <summary>
        /// Precondition: MySettings.CurrentSettings and every nested group it touches
        /// (GeneralSettings, HomeSettings.OrderTerminal, AISettings, ActivitySettings.ViewFilters
        /// and so on) must already be non-null, because only leaf values are assigned and no
        /// container is created. The method does not persist anything; it only mutates the
        /// in-memory object. On a second call with nothing changed in between, every check finds a
        /// value already present, so only LastLaunchAt changes.
        /// </summary>
        public static void EnsureDefaults() {
            // Three local pip defaults: 2 for the minimum stop loss, 3 for the minimum take
            // profit, and 5 shared by the pending, take-profit and stop-loss distances further
            // down.
            int DefaultStopLossPips = 2;
            int DefaultTakeProfitPips = 3;
            int DefaultPendingPips = 5;

            // Written unconditionally, unlike everything else here, so it always reflects the most
            // recent call rather than the first launch.
            MySettings.CurrentSettings.GeneralSettings.LastLaunchAt = DateTime.Now;
            // Date, time and language defaults come from the installed UI culture of the operating
            // system, while currency defaults below come from the current culture's region; the
            // two can differ on one machine.
            var installedUICulture = System.Globalization.CultureInfo.InstalledUICulture;
            // Built once up front from CurrentCulture.Name and used only for the currency symbol
            // and ISO currency code. RegionInfo needs a specific culture name such as "en-US"
            // here, not a neutral one like "en".
            var localLangRegion = new System.Globalization.RegionInfo(System.Globalization.CultureInfo.CurrentCulture.Name);

            // Stores the local zone's display text, not its Id. Both null and empty count as unset
            // here.
            if (string.IsNullOrEmpty(MySettings.CurrentSettings.GeneralSettings.TimeZone)) {
                MySettings.CurrentSettings.GeneralSettings.TimeZone = System.TimeZoneInfo.Local.DisplayName;
            }
            if (string.IsNullOrEmpty(MySettings.CurrentSettings.GeneralSettings.TimeFormat)) {
                // Example: an installed UI culture of en-US gives the short time pattern "h:mm
                // tt".
                MySettings.CurrentSettings.GeneralSettings.TimeFormat = installedUICulture.DateTimeFormat.ShortTimePattern;
            }
            if (string.IsNullOrEmpty(MySettings.CurrentSettings.GeneralSettings.DateFormat)) {
                // Example: en-US gives the short date pattern "M/d/yyyy"; the pattern text is
                // stored, not a formatted date.
                MySettings.CurrentSettings.GeneralSettings.DateFormat = installedUICulture.DateTimeFormat.ShortDatePattern;
            }
            // After this step registerEmail is never null, only possibly empty.
            if (MySettings.CurrentSettings.GeneralSettings.registerEmail == null) {
                MySettings.CurrentSettings.GeneralSettings.registerEmail = "";
            }
            // The two status templates keep their brace placeholders as literal text; nothing in
            // this method substitutes them. LongStatus carries six placeholders, ShortStatus two.
            if (MySettings.CurrentSettings.HomeSettings.LongStatus == null) {
                MySettings.CurrentSettings.HomeSettings.LongStatus = "size={volume} pnl={unRealizedPL} tp={takeProfit} sl={stopLoss} margin={freeMargin} nav={nav}";
            }
            if (MySettings.CurrentSettings.HomeSettings.ShortStatus == null) {
                MySettings.CurrentSettings.HomeSettings.ShortStatus = "pl={unRealizedPL} nav={nav}";
            }
            // The last-used instrument and the default pair instrument further down start from the
            // same "EUR/USD" text but are separate settings.
            if (MySettings.CurrentSettings.HomeSettings.lastInstrument == null) {
                MySettings.CurrentSettings.HomeSettings.lastInstrument = "EUR/USD";
            }
            // Size.Empty is 0 by 0, so a stored zero size is treated as never set and replaced by
            // 1235 by 806.
            if (MySettings.CurrentSettings.HomeSettings.Display.Size == Size.Empty) {
                MySettings.CurrentSettings.HomeSettings.Display.Size = new Size(1235, 806);
            }
            if (MySettings.CurrentSettings.HomeSettings.Display.XY == Point.Empty) {
                MySettings.CurrentSettings.HomeSettings.Display.XY = new Point(0, 0);
            }
            if (MySettings.CurrentSettings.HomeSettings.Display.State == FormWindowState.Normal) {
                MySettings.CurrentSettings.HomeSettings.Display.State = FormWindowState.Normal;
            }
            if (MySettings.CurrentSettings.HomeSettings.DialogDisplay.Size == Size.Empty) {
                MySettings.CurrentSettings.HomeSettings.DialogDisplay.Size = new Size(0, 0);
            }
            if (MySettings.CurrentSettings.HomeSettings.DialogDisplay.XY == Point.Empty) {
                MySettings.CurrentSettings.HomeSettings.DialogDisplay.XY = new Point(0, 0);
            }
            if (MySettings.CurrentSettings.HomeSettings.DialogDisplay.State == FormWindowState.Normal) {
                MySettings.CurrentSettings.HomeSettings.DialogDisplay.State = FormWindowState.Normal;
            }
            // All four list and status-bar font settings fall back to the same theme font when
            // null; each is checked on its own, so a custom font on one list is kept.
            if (MySettings.CurrentSettings.HomeSettings.StatusbarFont == null) {
                MySettings.CurrentSettings.HomeSettings.StatusbarFont = PelsaTec.Themes.MyAppTheme.Fonts.SegoeUI975;
            }
            if (MySettings.CurrentSettings.HomeSettings.TradeListFont == null) {
                MySettings.CurrentSettings.HomeSettings.TradeListFont = PelsaTec.Themes.MyAppTheme.Fonts.SegoeUI975;
            }
            if (MySettings.CurrentSettings.HomeSettings.AccountListFont == null) {
                MySettings.CurrentSettings.HomeSettings.AccountListFont = PelsaTec.Themes.MyAppTheme.Fonts.SegoeUI975;
            }
            if (MySettings.CurrentSettings.HomeSettings.PairListFont == null) {
                MySettings.CurrentSettings.HomeSettings.PairListFont = PelsaTec.Themes.MyAppTheme.Fonts.SegoeUI975;
            }
            // Each nullable flag from here on is filled only when it is null, so a stored false is
            // preserved rather than overwritten by the default.
            if (MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt == null) {
                MySettings.CurrentSettings.AppWarnings.ShowWebBrowsePrompt = true;
            }

            //  @ Home Setting
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumStopLossPips == 0) {
                MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumStopLossPips = DefaultStopLossPips;
            }
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumTakeProfitPips == 0) {
                MySettings.CurrentSettings.HomeSettings.OrderTerminal.MinimimumTakeProfitPips = DefaultTakeProfitPips;
            }
            // Both order locks start off (false), so order creation and instant orders are not
            // locked on a fresh profile.
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate == null) {
                MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockOrderCreate = false;
            }
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder == null) {
                MySettings.CurrentSettings.HomeSettings.OrderTerminal.lockInstantOrder = false;
            }
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.LastOrderType == PelsaTec.Oracle.Enum.OrderEnums.OrderType.MARKET) {
                MySettings.CurrentSettings.HomeSettings.OrderTerminal.LastOrderType = PelsaTec.Oracle.Enum.OrderEnums.OrderType.MARKET;
            }
            // Same zero-means-unset rule with the shared value 5: takeProfitPips, stopLossPips and
            // pendingPips each become 5 when stored as 0, independently of one another.
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.takeProfitPips == 0) {
                MySettings.CurrentSettings.HomeSettings.OrderTerminal.takeProfitPips = DefaultPendingPips;
            }
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.stopLossPips == 0) {
                MySettings.CurrentSettings.HomeSettings.OrderTerminal.stopLossPips = DefaultPendingPips;
            }
            if (MySettings.CurrentSettings.HomeSettings.OrderTerminal.pendingPips == 0) {
                MySettings.CurrentSettings.HomeSettings.OrderTerminal.pendingPips = DefaultPendingPips;
            }
            if (MySettings.CurrentSettings.HomeSettings.showOtherPairs == null) {
                MySettings.CurrentSettings.HomeSettings.showOtherPairs = false;
            }
            if (MySettings.CurrentSettings.HomeSettings.hideLanguageSelect == null) {
                MySettings.CurrentSettings.HomeSettings.hideLanguageSelect = false;
            }
            // These settings hold enum members cast to int, so the stored number is the enum's
            // underlying value; changing the numeric values of StringSize, Basic,
            // DefaultInstrument, DefaultOrderCount or DefaultDualSet changes what existing stored
            // numbers mean.
            if (MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs == null) {
                MySettings.CurrentSettings.HomeSettings.displayTradeSizeAs = (int)StringSize.UNIT;
            }
            if (MySettings.CurrentSettings.HomeSettings.displayTradeSizeAsToggle == null) {
                MySettings.CurrentSettings.HomeSettings.displayTradeSizeAsToggle = (int)StringSize.UNIT;
            }
            if (MySettings.CurrentSettings.HomeSettings.displaySystemTray == null) {
                // System tray and taskbar take different members of Basic: DisplayBalloon for the
                // tray, DisplayForm for the taskbar.
                MySettings.CurrentSettings.HomeSettings.displaySystemTray = (int)Basic.DisplayBalloon; ;
            }
            if (MySettings.CurrentSettings.HomeSettings.displayTaskbar == null) {
                MySettings.CurrentSettings.HomeSettings.displayTaskbar = (int)Basic.DisplayForm;
            }
            // Account and pair both default to DefaultInstrument.LastOpen, stored as the same
            // integer in two separate settings.
            if (MySettings.CurrentSettings.HomeSettings.DefaultAccount == null) {
                MySettings.CurrentSettings.HomeSettings.DefaultAccount = (int)DefaultInstrument.LastOpen;
            }
            if (MySettings.CurrentSettings.HomeSettings.DefaultPair == null) {
                MySettings.CurrentSettings.HomeSettings.DefaultPair = (int)DefaultInstrument.LastOpen;
            }
            // The restart and swap unit modes use different enums (LastOrder from
            // DefaultOrderCount, DefaultAmount from DefaultDualSet), while both companion amounts
            // below default to 1000.
            if (MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestart == null) {
                MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestart = (int)DefaultOrderCount.LastOrder;
            }
            if (MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwap == null) {
                MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwap = (int)DefaultDualSet.DefaultAmount;
            }
            if (MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestartValue == null) {
                MySettings.CurrentSettings.HomeSettings.DefaultUnitsRestartValue = 1000;
            }
            if (MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwapValue == null) {
                MySettings.CurrentSettings.HomeSettings.DefaultUnitsSwapValue = 1000;
            }
            // DefaultAccountValue starts empty rather than null; DefaultPairInstrument starts at
            // "EUR/USD".
            if (MySettings.CurrentSettings.HomeSettings.DefaultAccountValue == null) {
                MySettings.CurrentSettings.HomeSettings.DefaultAccountValue = "";
            }
            if (MySettings.CurrentSettings.HomeSettings.DefaultPairInstrument == null) {
                MySettings.CurrentSettings.HomeSettings.DefaultPairInstrument = "EUR/USD";
            }
            // Panel defaults: broker and pair panels start expanded (not collapsed), favourites
            // and watched pairs expanded, the "other" group folded, and both splitters at 155.
            if (MySettings.CurrentSettings.HomeSettings.PanelDisplay.BrokerPanelCollapsed == null) {
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.BrokerPanelCollapsed = false;
            }
            if (MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairPanelCollapsed == null) {
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairPanelCollapsed = false;
            }
            if (MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairFavoriteExpanded == null) {
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairFavoriteExpanded = true;
            }
            if (MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairWatchingExpanded == null) {
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairWatchingExpanded = true;
            }
            if (MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairOtherExpanded == null) {
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairOtherExpanded = false;
            }
            if (MySettings.CurrentSettings.HomeSettings.PanelDisplay.AccountSplitterDistance == null) {
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.AccountSplitterDistance = 155;
            }
            if (MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairSplitterDistance == null) {
                MySettings.CurrentSettings.HomeSettings.PanelDisplay.PairSplitterDistance = 155;
            }
            // Sort defaults for the home lists: every list ascending on column index 0. Each field
            // is checked separately, so a partially stored set keeps what it has.
            if (MySettings.CurrentSettings.HomeSettings.Lists.PairListSortAscending == null) {
                MySettings.CurrentSettings.HomeSettings.Lists.PairListSortAscending = true;
            }
            if (MySettings.CurrentSettings.HomeSettings.Lists.AccountListSortAscending == null) {
                MySettings.CurrentSettings.HomeSettings.Lists.AccountListSortAscending = true;
            }
            if (MySettings.CurrentSettings.HomeSettings.Lists.TradeListSortAscending == null) {
                MySettings.CurrentSettings.HomeSettings.Lists.TradeListSortAscending = true;
            }
            if (MySettings.CurrentSettings.HomeSettings.Lists.PairListSortColumn == null) {
                MySettings.CurrentSettings.HomeSettings.Lists.PairListSortColumn = 0;
            }
            if (MySettings.CurrentSettings.HomeSettings.Lists.AccountListSortColumn == null) {
                MySettings.CurrentSettings.HomeSettings.Lists.AccountListSortColumn = 0;
            }
            if (MySettings.CurrentSettings.HomeSettings.Lists.TradeListSortColumn == null) {
                MySettings.CurrentSettings.HomeSettings.Lists.TradeListSortColumn = 0;
            }
            // List view toggles start with trades, pending orders and account groups shown and
            // positions hidden.
            if (MySettings.CurrentSettings.HomeSettings.ListViews.ShowTrades == null) {
                MySettings.CurrentSettings.HomeSettings.ListViews.ShowTrades = true;
            }
            if (MySettings.CurrentSettings.HomeSettings.ListViews.ShowPending == null) {
                MySettings.CurrentSettings.HomeSettings.ListViews.ShowPending = true;
            }
            if (MySettings.CurrentSettings.HomeSettings.ListViews.ShowPositions == null) {
                MySettings.CurrentSettings.HomeSettings.ListViews.ShowPositions = false;
            }
            if (MySettings.CurrentSettings.HomeSettings.ListViews.ShowAccountGroups == null) {
                MySettings.CurrentSettings.HomeSettings.ListViews.ShowAccountGroups = true;
            }
            // AI endpoint defaults: the type and endpoint are plain strings stored once and never
            // checked against each other, so changing one later leaves the other as it is.
            if (MySettings.CurrentSettings.AISettings.EndpointType == null) {
                MySettings.CurrentSettings.AISettings.EndpointType = "OpenAI";
            }
            // Of the three data inclusion flags, account and order data start included and
            // currency data excluded.
            if (MySettings.CurrentSettings.AISettings.IncludeAccountData == null) {
                MySettings.CurrentSettings.AISettings.IncludeAccountData = true;
            }
            if (MySettings.CurrentSettings.AISettings.IncludeCurrencyData == null) {
                MySettings.CurrentSettings.AISettings.IncludeCurrencyData = false;
            }
            if (MySettings.CurrentSettings.AISettings.IncludeOrderData == null) {
                MySettings.CurrentSettings.AISettings.IncludeOrderData = true;
            }
            if (MySettings.CurrentSettings.AISettings.ShowMore == null) {
                MySettings.CurrentSettings.AISettings.ShowMore = true;
            }
            // The token defaults to an empty string, not null, so later code reading it sees a
            // non-null value.
            if (MySettings.CurrentSettings.AISettings.JwtToken == null) {
                MySettings.CurrentSettings.AISettings.JwtToken = "";
            }
            if (MySettings.CurrentSettings.AISettings.Endpoint == null) {
                MySettings.CurrentSettings.AISettings.Endpoint = "https://api.openai.com";
            }
            // The two prompt texts are stored verbatim as editable defaults; a user-edited prompt
            // is never replaced because only null triggers the assignment.
            if (MySettings.CurrentSettings.AISettings.PromptSystemMessage == null) {
                MySettings.CurrentSettings.AISettings.PromptSystemMessage = "You are a helpful assistant, an expert in Forex, hedging, and informed decision making about capital protection and profit-taking.";
            }
            if (MySettings.CurrentSettings.AISettings.PromptUserMessage == null) {
                MySettings.CurrentSettings.AISettings.PromptUserMessage = "This is my current set of orders and I would like you to tell me your opinion on what I should do to escape these positions.";
            }
            // A fresh ModelInfo instance, carrying whatever its own constructor sets, so
            // DefaultModel is never null after this call.
            if (MySettings.CurrentSettings.AISettings.DefaultModel == null) {
                MySettings.CurrentSettings.AISettings.DefaultModel = new PelsaTec.Models.AppAi.ModelInfo();
            }
            // Temperature is a decimal with 0 as the unset marker, so a stored 0 becomes 0.2 and
            // an explicit zero cannot be kept.
            if (MySettings.CurrentSettings.AISettings.Temperature == 0) {
                MySettings.CurrentSettings.AISettings.Temperature = 0.2m;
            }
            // Both reduce defaults are the integer 0; unlike the pip values above, only null
            // counts as unset here, so a stored 0 stays 0.
            if (MySettings.CurrentSettings.GeneralSettings.reduceByDefault == null) {
                MySettings.CurrentSettings.GeneralSettings.reduceByDefault = 0;
            }
            if (MySettings.CurrentSettings.GeneralSettings.reduceVolumeByDefault == null) {
                MySettings.CurrentSettings.GeneralSettings.reduceVolumeByDefault = 0;
            }
            if (MySettings.CurrentSettings.GeneralSettings.DefaultSearchEngine == null) {
                // Built by concatenating four AppStrings fragments with a query suffix, so the
                // search term can be appended directly after "/?q=".
                MySettings.CurrentSettings.GeneralSettings.DefaultSearchEngine = PelsaTec.Interop.Strings.AppStrings.https + PelsaTec.Interop.Strings.AppStrings.wwwdot + PelsaTec.Interop.Strings.AppStrings.duckduckgo + PelsaTec.Interop.Strings.AppStrings.dotcom + "/?q=";
            }
            if (MySettings.CurrentSettings.GeneralSettings.Language == null) {
                // Chinese cultures are mapped by region: zh-TW and zh-HK both store "tw", zh-CN
                // stores "zh". Every other culture stores its two-letter ISO language code, so
                // fr-CA gives "fr" and zh-SG, falling through to the default, also gives "zh".
                switch (installedUICulture.Name) {
                    case "zh-TW":
                    case "zh-HK":
                        MySettings.CurrentSettings.GeneralSettings.Language = "tw";
                        break;
                    case "zh-CN":
                        MySettings.CurrentSettings.GeneralSettings.Language = "zh";
                        break;
                    default:
                        MySettings.CurrentSettings.GeneralSettings.Language = installedUICulture.TwoLetterISOLanguageName;
                        break;
                }
            }
            // These null-only checks run after the null-or-empty checks at the top of the method,
            // which already assign the same three fields.
            if (MySettings.CurrentSettings.GeneralSettings.DateFormat == null) {
                MySettings.CurrentSettings.GeneralSettings.DateFormat = installedUICulture.DateTimeFormat.ShortDatePattern;
            }
            if (MySettings.CurrentSettings.GeneralSettings.TimeFormat == null) {
                MySettings.CurrentSettings.GeneralSettings.TimeFormat = installedUICulture.DateTimeFormat.LongTimePattern;
            }
            if (MySettings.CurrentSettings.GeneralSettings.TimeZone == null) {
                MySettings.CurrentSettings.GeneralSettings.TimeZone = System.TimeZoneInfo.Local.DisplayName;
            }
            // Example: a current culture of en-GB yields the region symbol "£" and the ISO code
            // "GBP".
            if (MySettings.CurrentSettings.GeneralSettings.LocalCurrencySymbol == null) {
                MySettings.CurrentSettings.GeneralSettings.LocalCurrencySymbol = localLangRegion.CurrencySymbol;
            }
            if (MySettings.CurrentSettings.GeneralSettings.LocalCurrency == null) {
                MySettings.CurrentSettings.GeneralSettings.LocalCurrency = localLangRegion.ISOCurrencySymbol;
            }
            // Unlike most checks, an empty list also counts as unset, so a user who removes every
            // custom link gets all five defaults back on the next call.
            if (MySettings.CurrentSettings.GeneralSettings.CustomLinks == null || MySettings.CurrentSettings.GeneralSettings.CustomLinks.Count == 0) {
                // Titles and URLs keep their brace placeholders as literal text; nothing here
                // substitutes them. The dock value is 1 for the first two links and 0 for the
                // other three, and the last link has an empty image path.
                MySettings.CurrentSettings.GeneralSettings.CustomLinks = new List<PelsaTec.Settings.CustomLink> {
                    new PelsaTec.Settings.CustomLink {
                        title = "Search DuckDuckGo for {pairName}",
                        url = "https://duckduckgo.com/?q={pairName}",
                        image_path = "fxgp-asset-duckduckgo.png",
                        size = new Size(512, 512),
                        dock = 1
                    },
                    new PelsaTec.Settings.CustomLink {
                        title = "FX Street News for {pairName}",
                        url = "https://www.fxstreet.com/rates-charts/{pairName}",
                        image_path = "fxgp-asset-link-blue.png",
                        size = new Size(512, 512),
                        dock = 1
                    },
                    new PelsaTec.Settings.CustomLink {
                        title = "FX Street Calendar",
                        url = "https://www.fxstreet.com/economic-calendar",
                        image_path = "fxgp-asset-link-blue.png",
                        size = new Size(512, 512),
                        dock = 0
                    },
                    new PelsaTec.Settings.CustomLink {
                        title = "Metatrader 4",
                        url = "%OANDA Corporation%",
                        image_path = "fxgp-asset-oanda.png",
                        size = new Size(800, 600),
                        dock = 0
                    },
                    new PelsaTec.Settings.CustomLink {
                        title = "Tradingview {pairName}",
                        url = "https://tradingview.com/chart/?symbol=FX:{pairName.Trim}",
                        image_path = "",
                        size = new Size(512, 512),
                        dock = 0
                    }
                };
            }
            // Only null triggers the default here, so an empty favourites list is kept, unlike
            // CustomLinks. The default holds 14 pairs, including two non-currency symbols at the
            // end.
            if (MySettings.CurrentSettings.GeneralSettings.FavoritePairs == null) {
                MySettings.CurrentSettings.GeneralSettings.FavoritePairs = new List<string> { "EUR/USD", "USD/JPY", "GBP/USD", "USD/CHF", "AUD/USD", "USD/CAD", "NZD/USD", "EUR/GBP", "EUR/JPY", "GBP/JPY", "AUD/JPY", "EUR/AUD", "XAU/USD", "BTC/USD" };
            }
            // All three updater counters start at 0 and are set only when null.
            if (MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild == null) {
                MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesBuild = 0;
            }
            if (MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdates == null) {
                MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdates = 0;
            }
            if (MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesWarn == null) {
                MySettings.CurrentSettings.GeneralSettings.UpdaterSettings.CheckUpdatesWarn = 0;
            }
            // The TP/SL and reduce dialogs share the same defaults: hide after the action (true)
            // and the extra section collapsed (ShowMore false).
            if (MySettings.CurrentSettings.GeneralSettings.ManageTPSLSettings.HideAfterModify == null) {
                MySettings.CurrentSettings.GeneralSettings.ManageTPSLSettings.HideAfterModify = true;
            }
            if (MySettings.CurrentSettings.GeneralSettings.ManageTPSLSettings.ShowMore == null) {
                MySettings.CurrentSettings.GeneralSettings.ManageTPSLSettings.ShowMore = false;
            }
            if (MySettings.CurrentSettings.GeneralSettings.ReduceSettings.HideAfterReduce == null) {
                MySettings.CurrentSettings.GeneralSettings.ReduceSettings.HideAfterReduce = true;
            }
            if (MySettings.CurrentSettings.GeneralSettings.ReduceSettings.ShowMore == null) {
                MySettings.CurrentSettings.GeneralSettings.ReduceSettings.ShowMore = false;
            }
            // Only the help window's size is defaulted (800 by 600); its position and state are
            // left as stored.
            if (MySettings.CurrentSettings.HelpSettings.Display.Size == Size.Empty) {
                MySettings.CurrentSettings.HelpSettings.Display.Size = new Size(800, 600);
            }
            if (MySettings.CurrentSettings.ActivitySettings.Display.Size == Size.Empty) {
                MySettings.CurrentSettings.ActivitySettings.Display.Size = new Size(800, 600);
            }
            if (MySettings.CurrentSettings.ActivitySettings.Display.XY == Point.Empty) {
                MySettings.CurrentSettings.ActivitySettings.Display.XY = new Point(0, 0);
            }
            if (MySettings.CurrentSettings.ActivitySettings.Display.State == FormWindowState.Normal) {
                MySettings.CurrentSettings.ActivitySettings.Display.State = FormWindowState.Normal;
            }
            // Log view filters: app notices, app settings and debug start hidden; info, warn,
            // error, fatal and the four trade actions (reduce, create, close, modify) start
            // visible, eight on and three off.
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewAppNotice == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewAppNotice = false;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewAppSetting == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewAppSetting = false;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewInfo == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewInfo = true;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewWarn == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewWarn = true;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewError == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewError = true;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewDebug == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewDebug = false;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewFatal == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewFatal = true;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewReduce == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewReduce = true;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewCreate == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewCreate = true;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewClose == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewClose = true;
            }
            if (MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewModify == null) {
                MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewModify = true;
            }
            if (MySettings.CurrentSettings.ActivitySettings.Settings.LogDirectory == null) {
                // "History" is a bare relative name; the base folder it is resolved against is
                // chosen where the log directory is used.
                MySettings.CurrentSettings.ActivitySettings.Settings.LogDirectory = "History";
            }
            // LogPastDays uses zero as unset, so a stored 0 becomes 365 days.
            if (MySettings.CurrentSettings.ActivitySettings.Settings.LogPastDays == 0) {
                MySettings.CurrentSettings.ActivitySettings.Settings.LogPastDays = 365;
            }
            if (MySettings.CurrentSettings.ActivitySettings.Settings.LogLevel == null) {
                MySettings.CurrentSettings.ActivitySettings.Settings.LogLevel = 0;
            }
            if (MySettings.CurrentSettings.ActivitySettings.Settings.ExtraPanel == null) {
                MySettings.CurrentSettings.ActivitySettings.Settings.ExtraPanel = false;
            }
            if (MySettings.CurrentSettings.ActivitySettings.Settings.Timeframe == null) {
                // The timeframe is stored as that literal identifier text, not as a duration.
                MySettings.CurrentSettings.ActivitySettings.Settings.Timeframe = "logsMain_Timeframe24hours";
            }
            // Instant close starts disallowed. Among the warning levels, FIFO force-close and FIFO
            // similar start at 1, and the other four start at 0.
            if (MySettings.CurrentSettings.MarketActivityWarnings.AllowInstantClose == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.AllowInstantClose = false;
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoForceClose == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoForceClose = 1;
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposing == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposing = 0;
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoSimilar == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoSimilar = 1;
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduce == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduce = 0;
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreate == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreate = 0;
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModify == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModify = 0;
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoForceCloseHotkey == null) {
                // Each hotkey label is built from the current language's KEY_CTRL text plus " +
                // S", so MyLanguage.CurrentLanguage must be loaded before this method runs. The
                // text is captured once when the setting is null, so a later language switch does
                // not rewrite stored labels.
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoForceCloseHotkey = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowHome.KEY_CTRL + " + S";
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposingHotkey == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoOpposingHotkey = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowHome.KEY_CTRL + " + S";
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoSimilarHotkey == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnFifoSimilarHotkey = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowHome.KEY_CTRL + " + S";
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduceHotkey == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeReduceHotkey = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowHome.KEY_CTRL + " + S";
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreateHotkey == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeCreateHotkey = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowHome.KEY_CTRL + " + S";
            }
            if (MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModifyHotkey == null) {
                MySettings.CurrentSettings.MarketActivityWarnings.WarnOnTradeModifyHotkey = PelsaTec.Languages.MyLanguage.CurrentLanguage.WindowHome.KEY_CTRL + " + S";
            }
            // The gameplan panel starts shown, and its list sort settings repeat the home list
            // defaults (ascending, column 0) but are stored and checked separately.
            if (MySettings.CurrentSettings.GameplanSettings.ShowGameplanPanel == null) {
                MySettings.CurrentSettings.GameplanSettings.ShowGameplanPanel = true;
            }
            if (MySettings.CurrentSettings.GameplanSettings.Lists.PairListSortAscending == null) {
                MySettings.CurrentSettings.GameplanSettings.Lists.PairListSortAscending = true;
            }
            if (MySettings.CurrentSettings.GameplanSettings.Lists.AccountListSortAscending == null) {
                MySettings.CurrentSettings.GameplanSettings.Lists.AccountListSortAscending = true;
            }
            if (MySettings.CurrentSettings.GameplanSettings.Lists.TradeListSortAscending == null) {
                MySettings.CurrentSettings.GameplanSettings.Lists.TradeListSortAscending = true;
            }
            if (MySettings.CurrentSettings.GameplanSettings.Lists.PairListSortColumn == null) {
                MySettings.CurrentSettings.GameplanSettings.Lists.PairListSortColumn = 0;
            }
            if (MySettings.CurrentSettings.GameplanSettings.Lists.AccountListSortColumn == null) {
                MySettings.CurrentSettings.GameplanSettings.Lists.AccountListSortColumn = 0;
            }
            if (MySettings.CurrentSettings.GameplanSettings.Lists.TradeListSortColumn == null) {
                MySettings.CurrentSettings.GameplanSettings.Lists.TradeListSortColumn = 0;
            }
        }
    }
}
