/*
 * Holds the application's English interface text as string properties grouped into section
 * classes, with Language as the root that holds one instance of each section. Each property
 * initializer is the English fallback. When LanguageManager deserializes a translation file with
 * Newtonsoft.Json, property names act as JSON keys, so a key absent from the file keeps its
 * English default. Strings containing {name} placeholders are templates that
 * LanguageManager.ReplaceTokens fills. Renaming a property changes its key, and existing
 * translation files then silently fall back to English for that entry.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using System.Linq;
using System.Security.Cryptography;

namespace PelsaTec.Languages
{
    /// <summary>
    /// Root of the translation tree. Each property is one section, and the property name is the key
    /// of that section's object in the JSON. Every section starts as a new instance, so a freshly
    /// constructed Language already carries the full English text. A section is null only if a
    /// translation file explicitly sets it to null.
    /// </summary>
    public class Language
    {
        public WindowRegistration WindowRegistration { get; set; } = new WindowRegistration();
		public WindowLegal WindowLegal { get; set; } = new WindowLegal();
		public WindowHome WindowHome { get; set; } = new WindowHome();
		public Settings Settings { get; set; } = new Settings();
		public WindowReduce WindowReduce { get; set; } = new WindowReduce();
		public WindowGameplanManager WindowGameplanManager { get; set; } = new WindowGameplanManager();
		public WindowActivity WindowActivity { get; set; } = new WindowActivity();
        public WindowManageTPSL WindowManageTPSL { get; set; } = new WindowManageTPSL();
        public WindowAIContext WindowAIContext { get; set; } = new WindowAIContext();
		/// <summary>
		/// These two sections use classes nested inside Settings but are properties of the root. In
		/// a translation file their keys therefore sit directly under the root object, beside
		/// Settings rather than inside it.
		/// </summary>
		public Settings.WindowCustomMenuSettings WindowCustomMenuSettings { get; set; } = new Settings.WindowCustomMenuSettings();
		public Settings.WindowAISettings WindowAISettings { get; set; } = new Settings.WindowAISettings();
		/// <summary>
		/// The three General* sections are the only section classes given here. They hold labels
		/// and messages that are not tied to one window by their section name.
		/// </summary>
		public GeneralAppResponses GeneralAppResponses { get; set; } = new GeneralAppResponses();
		public GeneralAppLabels GeneralAppLabels { get; set; } = new GeneralAppLabels();
		public GeneralMarketLabels GeneralMarketLabels { get; set; } = new GeneralMarketLabels();
		public UpdaterApp UpdaterApp { get; set; } = new UpdaterApp();
        public CLI CLI { get; set; } = new CLI();
        public LanguagesSupported LanguagesSupported { get; set; } = new LanguagesSupported();
    }

    /// <summary>
    /// Trading vocabulary: order types, position sides, sizing units and close or reduce actions.
    /// None of these values contains a placeholder, so a translation may reword any of them freely
    /// as long as the property names stay unchanged.
    /// </summary>
    public class GeneralMarketLabels
    {
        public string TrailingStop { get; set; } = "Trailing Stop";
        public string Trailing { get; set; } = "Trailing";
        public string Instrument { get; set; } = "Instrument";
        /// <summary>
        /// CreateOrder and GeneralAppLabels.CreateOrderShort both default to "Create" but are
        /// separate keys. A translation can word them differently for their different spots.
        /// </summary>
        public string CreateOrder { get; set; } = "Create";
        public string PendingOrders { get; set; } = "Pending Orders";
        public string Pending { get; set; } = "Pending";
        public string UnrealizedPL { get; set; } = "Unrealized PL";
        public string Stop { get; set; } = "Stop";
        public string Limit { get; set; } = "Limit";
        /// <summary>
        /// PL, SL and TP are short forms that sit alongside the longer UnrealizedPL, StopLosses and
        /// TakeProfits labels. Each is stored separately, so a language can abbreviate one without
        /// touching the other.
        /// </summary>
        public string PL { get; set; } = "PL";
        public string Positions { get; set; } = "Positions";
        public string Price { get; set; } = "Price";
        public string StopLosses { get; set; } = "Stop losses";
        public string TakeProfits { get; set; } = "Take profits";
        public string Size { get; set; } = "Size";
        public string SL { get; set; } = "SL";
        public string TP { get; set; } = "TP";
        public string Volume { get; set; } = "Volume";
        public string Units { get; set; } = "Units";
        public string FifoViolation { get; set; } = "FIFO violation";
        public string MarketHalted { get; set; } = "Market Halted";

        /// <summary>
        /// Volume labels. Units, Lots, Microlots, Minilots and Nanolots name different sizing
        /// scales. The strings carry no numbers; the one unit-to-lot ratio stated in text is
        /// WindowHome.OneLotEqualsUnits.
        /// </summary>
        public string AvailableUnits { get; set; } = "Available Units";
        public string Bid { get; set; } = "Bid";
        public string Ask { get; set; } = "Ask";
        public string FreeMargin { get; set; } = "Free Margin";
        public string FreeVolume { get; set; } = "Free Volume";
        public string Leverage { get; set; } = "Leverage";
        public string LongPosition { get; set; } = "Long Position";
        public string Microlots { get; set; } = "Micro lots";
        public string Minilots { get; set; } = "Mini lots";
        public string Nanolots { get; set; } = "Nano lots";
        public string ShortPosition { get; set; } = "Short Position";
        public string Spread { get; set; } = "Spread";
        public string Pips { get; set; } = "Pips";
        public string Pip { get; set; } = "Pip";
        public string Lots { get; set; } = "Lots";
        /// <summary>
        /// The four pending order types each combine a side (Buy or Sell) with a trigger (Limit or
        /// Stop). They are stored as whole phrases beside the standalone Buy, Sell, Limit and Stop
        /// keys, so a language with a different word order translates each combination as a unit.
        /// </summary>
        public string SellLimit { get; set; } = "Sell Limit";
        public string SellStop { get; set; } = "Sell Stop";
        public string BuyLimit { get; set; } = "Buy Limit";
        public string BuyStop { get; set; } = "Buy Stop";
        public string Buy { get; set; } = "Buy";
        /// <summary>
        /// BuyatAsk and SellatBid pair each side with the price it fills at: buy at the ask, sell
        /// at the bid. A translation should keep that pairing and not swap the two quotes.
        /// </summary>
        public string BuyatAsk { get; set; } = "Buy at Ask";
        public string Sell { get; set; } = "Sell";
        public string SellatBid { get; set; } = "Sell at Bid";
        /// <summary>
        /// The Close* labels differ in scope: active trades, a custom choice, each item, the entire
        /// position, pending orders only, or only trades in profit. Each is a full phrase, so none
        /// is assembled from smaller keys.
        /// </summary>
        public string CloseActive { get; set; } = "Close Active Trades";
        public string CloseCustom { get; set; } = "Close Custom";
        public string CloseEach { get; set; } = "Close Each";
        public string CloseEntirePosition { get; set; } = "Close Entire Position";
        public string ClosePending { get; set; } = "Close All Pending Orders";
        public string CloseProfit { get; set; } = "Close All Trades in Profit";
        public string ReduceEach { get; set; } = "Reduce Each";
        public string ModifyInTerminal { get; set; } = "Modify in terminal";
        /// <summary>
        /// ModifyOrder and CloseOrder are short verbs that parallel CreateOrder.
        /// </summary>
        public string ModifyOrder { get; set; } = "Modify";
        public string CloseOrder { get; set; } = "Close";
        /// <summary>
        /// ClosedOrder, OrderClosed and OrdersClosed differ in word order and number. Each is
        /// stored as its own string, so a language with different inflection can render each form
        /// correctly.
        /// </summary>
        public string ClosedOrder { get; set; } = "Closed";
        public string OrderClosed { get; set; } = "Order closed";
        public string OrdersClosed { get; set; } = "Orders Closed";
        public string BuyMarket { get; set; } = "Buy Market";
        public string SellMarket { get; set; } = "Sell Market";
        /// <summary>
        /// Reduce, Reduced and ReducedSize are the verb, its past form and a size label.
        /// RealizingPL and RemainingPL name the two parts of profit and loss around a reduction.
        /// </summary>
        public string Reduce { get; set; } = "Reduce";
        public string Reduced { get; set; } = "Reduced";
        public string ReducedSize { get; set; } = "Reduced size";
        public string RealizingPL { get; set; } = "Realizing PL";
        public string RemainingPL { get; set; } = "Remaining PL";
    }

    /// <summary>
    /// Generic labels for buttons, dialogs, status words and file pickers. A few entries are
    /// templates using {count}.
    /// </summary>
    public class GeneralAppLabels
    {
        public string CopiedClipboard { get; set; } = "Copied to clipboard";
        public string CSVFiles { get; set; } = "CSV Files";
        public string TokenNotRegistered { get; set; } = "Token not registered";
        public string TokenRegistered { get; set; } = "Token registered";
        public string AddGameplan { get; set; } = "Add Gameplan";
        public string AddNew { get; set; } = "Add new";
        public string LastUpdate { get; set; } = "Last Update";
        public string Available { get; set; } = "Available";
        public string Provider { get; set; } = "Provider";
        public string AddNewEvent { get; set; } = "Add New Event";
        public string EditGameplan { get; set; } = "Edit Gameplan";
        public string EditEvent { get; set; } = "Edit Event";
        public string ExportSimple { get; set; } = "Export Simple";
        public string ExportJSON { get; set; } = "Export JSON";
        public string ExecuteAll { get; set; } = "Execute All";
        public string ExecuteSelected { get; set; } = "Execute Selected";
        public string ExecuteEvents { get; set; } = "Execute Events";
        public string ExportEvents { get; set; } = "Export Events";
        public string ResetFields { get; set; } = "Reset Fields";
        /// <summary>
        /// Lowercase because these words sit mid-sentence. For example, used as the {action} value
        /// of WindowHome.MarketOpensInMinutes with minutes "5", "opens" gives "Market opens in 5
        /// minutes".
        /// </summary>
        public string opens { get; set; } = "opens";
        public string closes { get; set; } = "closes";
        /// <summary>
        /// The three docking modes are peer labels for one choice and should be translated as a
        /// consistent set.
        /// </summary>
        public string TightlyDocked { get; set; } = "Tightly Docked";
        public string MagneticDock { get; set; } = "Magnetic Dock";
        public string Undocked { get; set; } = "Undocked";
        public string OpenTabInBrowser { get; set; } = "Open tab in browser";
        public string OpenTabsInBrowser { get; set; } = "Open all tabs in browser";
		public string SelectIcon { get; set; } = "Select Icon";

        public string Variables { get; set; } = "Variables";
        public string InvalidToken { get; set; } = "Invalid Token";
        public string ClearExisting { get; set; } = "Clear existing";
        public string CautionMixedPositioning { get; set; } = "Caution.  Mixed positioning";
        public string CautionMixedInstruments { get; set; } = "Caution.  Mixed instruments";
        public string FindFolder { get; set; } = "Find Folder";
        /// <summary>
        /// The trailing ellipsis is part of the text and travels with every translation that keeps
        /// it.
        /// </summary>
        public string Executing { get; set; } = "Executing...";
        public string ActionCancelled { get; set; } = "Action notice";
        public string Done { get; set; } = "Done";
        public string Failure { get; set; } = "Failure";
        public string Success { get; set; } = "Success";
        public string CopytoClipboard { get; set; } = "Copy to clipboard";
        public string Save { get; set; } = "Save";
        public string SaveEvent { get; set; } = "Save Event";
        public string SaveChanges { get; set; } = "Save Changes";
        public string SignIn { get; set; } = "Sign in";
        public string Signout { get; set; } = "Sign Out";
        public string Signup { get; set; } = "Sign Up";
        public string Update { get; set; } = "Update";
        public string View { get; set; } = "View";
        public string Refresh { get; set; } = "Refresh";
        /// <summary>
        /// Together with Cancel further down, these cover the standard message-box button captions
        /// OK, Yes, No, Abort, Retry and Ignore.
        /// </summary>
        public string OK { get; set; } = "OK";
        public string No { get; set; } = "No";
        public string Yes { get; set; } = "Yes";
        public string Abort { get; set; } = "Abort";
        public string Retry { get; set; } = "Retry";
        public string Ignore { get; set; } = "Ignore";
        public string NewVersionAvailable { get; set; } = "New version available";
        public string UpdateAvailable { get; set; } = "Update available";
        public string Settings { get; set; } = "Settings";
        public string Unregistered { get; set; } = "Unregistered";
        public string RegisterYourCopy { get; set; } = "Register your copy";
        public string NetworkError { get; set; } = "Network error";
        public string Error { get; set; } = "Error";
        public string EditLabel { get; set; } = "Edit label";
        public string Edit { get; set; } = "Edit";
        /// <summary>
        /// Same default text as GeneralMarketLabels.CreateOrder. The two are independent keys and
        /// must be translated in both places.
        /// </summary>
        public string CreateOrderShort { get; set; } = "Create";
        public string HideWindowAfter { get; set; } = "Hide window after";
        public string CancelEdit { get; set; } = "Cancel edit";
        public string Cancel { get; set; } = "Cancel";
        public string SelectJpgPng { get; set; } = "Select a JPG or PNG File";
        /// <summary>
        /// Uses the .NET file dialog filter syntax "description|patterns". Only the description
        /// before the "|" should be translated. The pattern list after it must stay intact, or the
        /// dialog will reject the filter or match the wrong files.
        /// </summary>
        public string PNGFilterImageFiles { get; set; } = "Image Files (*.png;*.jpg;*.jpeg)|*.png;*.jpg;*.jpeg";
        public string order { get; set; } = "order";
        public string MakeASelection { get; set; } = "Make a selection";
        /// <summary>
        /// {count} is replaced through ReplaceTokens by the value stored under key "count". For
        /// example, {"count", "3"} turns this into "Affecting 3 trades".
        /// </summary>
        public string AffectingNumberofTrades { get; set; } = "Affecting {count} trades";
        /// <summary>
        /// The plural and singular English forms are two separate keys, and the caller chooses
        /// between them. A language with more than two plural forms has only these two strings to
        /// work with.
        /// </summary>
        public string SelectedNumberofTrades { get; set; } = "Selected {count} trades";
        public string SelectedNumberofTrade { get; set; } = "Selected {count} trade";
        public string Confirm { get; set; } = "Confirm";
        public string InvalidConfiguration { get; set; } = "Invalid Configuration";
        public string SelectProvider { get; set; } = "Select Provider";
        public string ContactUs { get; set; } = "Contact us";
        public string SubmitTranslationErrors { get; set; } = "Submit translation errors";
        public string InvalidSelection { get; set; } = "Invalid Selection";
        public string Failed { get; set; } = "Failed";
        public string ProductFeedback { get; set; } = "Submit product feedback";
        public string ContactSupport { get; set; } = "Contact product support";
        public string GetSupport { get; set; } = "Get support";
        public string LearnMore { get; set; } = "Learn more?";
        public string Documentation { get; set; } = "Documentation";
        public string Send { get; set; } = "Send";
        public string Choose { get; set; } = "Choose";
        public string Select { get; set; } = "Select";
        public string Close { get; set; } = "Close";
        public string Apply { get; set; } = "Apply";
        public string ApplyAll { get; set; } = "Apply all";
        public string CloseWindow { get; set; } = "Close Window";
        public string ShowMore { get; set; } = "Show more";
        public string ShowLess { get; set; } = "Show less";
        public string NotConfigured { get; set; } = "Not configured";
    }

    /// <summary>
    /// Validation messages for invalid trailing stop distances, take-profit prices and stop-loss
    /// prices. They are plain text with no placeholders.
    /// </summary>
    public class GeneralAppResponses
    {
        public string InvalidTrailingStopDistance { get; set; } = "Invalid Trailing Stop distance";
        public string InvalidTakeProfitPrice { get; set; } = "Invalid Take Profit price";
        public string InvalidStopLossPrice { get; set; } = "Invalid Stop Loss price";
    }

		


    /// <summary>
    /// The largest section. It mixes short labels, tooltips, confirmation questions, error messages
    /// and {placeholder} templates. Entries with "\n" escapes produce multi-line text, and entries
    /// with braces must keep their tokens exactly as written.
    /// </summary>
    public class WindowHome
    {
        public string SubmitTranslationIssues { get; set; } = "Submit translation issues";
        public string SubmiBrokerFeedback { get; set; } = "Submit broker feedback";
        public string SubmitProductFeedback { get; set; } = "Submit product feedback";
        public string ContactSupport { get; set; } = "Contact support";


        /// <summary>
        /// The "(beta)" suffix is literal text, unlike the plain "Gameplan Manager" title in
        /// WindowGameplanManager.
        /// </summary>
        public string GameplanManager { get; set; } = "Gameplan manager (beta)";
        public string NoBrokerFeed { get; set; } = "No broker feed";
        public string LastCheck { get; set; } = "Last Check";
        public string CopyClipboard { get; set; } = "Copy to clipboard";
        public string ChooseIcon { get; set; } = "Choose Icon";
        public string SelectALanguage { get; set; } = "Select a language";
        public string SelectAnAccount { get; set; } = "Select an account";
        public string Settings { get; set; } = "Settings";
        public string DefaultWidth { get; set; } = "Default Width";
        public string DefaultHeight { get; set; } = "Default Height";
        public string RightClickResize { get; set; } = "Right-click for instant resizing";
        /// <summary>
        /// Each "\n" escape becomes a line break, so this tooltip shows as three lines. A
        /// translation that removes them gets one long line.
        /// </summary>
        public string TopMenuAccountSelector { get; set; } = "This is the currently selected broker account.\nYou can click to see other accounts\nAny orders or trades placed will use this account";
        public string CopyToTerminal { get; set; } = "Copy to terminal";
        public string UnableToContactBrokers { get; set; } = "Unable to contact broker services.  Will retry shortly";
        /// <summary>
        /// The "\n\n" leaves a blank line between the two sentences. The text tells the user to
        /// click "yes", so a translation should use the same word as the Yes button it appears
        /// with.
        /// </summary>
        public string MarketIsClosedConfirm { get; set; } = "The market is closed.\n\nClick yes to send this activity to the broker anyways.";
        public string MarketIsClosed { get; set; } = "The market is closed";
        public string OrderFailedValidityChecks { get; set; } = "The order request failed validity checks";
        public string ActionCancelledByUser { get; set; } = "Action cancelled by user's request.";
        public string CannotCreateThisOrder { get; set; } = "Cannot create this order due to FIFO safeguard configuration";
        public string CreateThisOrder { get; set; } = "Are you sure you want to create this order?";
        public string ModifySelectedOrders { get; set; } = "Are you sure you want to modify this order?";
        public string ReduceSelectedOrder { get; set; } = "Are you sure you want to reduce the selected order?";
        public string ReduceSelectedOrders { get; set; } = "Are you sure you want to reduce the selected orders?";
        public string CalculatePositionSizeTooltip { get; set; } = "Calculate the best position size";
        public string CopyVolumeSizeTooltip { get; set; } = "Copy the volume/size to the clipboard";
        public string UnableToLocateApplication { get; set; } = "Unable to locate the application.  Check your match criteria for your custom menu item.";
        /// <summary>
        /// {url} is the only placeholder here. The "OK" it mentions should match the OK button
        /// caption.
        /// </summary>
        public string OpenMetatraderWarning { get; set; } = "Open the target application for {url}, then click OK";
        public string AttributionHeader { get; set; } = "Special acknowledgements and attributions";
        public string PrivacyPolicy { get; set; } = "Privacy policy";
        public string TradingForexResultsHeader { get; set; } = "Trading Forex can result in significant loss of capital";

        /// <summary>
        /// A long single-line warning with no placeholders. Any line wrapping comes from where it
        /// is displayed, not from the string itself.
        /// </summary>
        public string GlobalProductionReleaseWarning { get; set; } = "Using anything other than the Global production releases can cause unexpected problems that cannot be predicted. Do not continue if you are not prepared to assume this risk.";

        public string MustBeRegistered { get; set; } = "You must be registered to activate a live broker account.";
        public string MustBeRegisteredSignals { get; set; } = "You must be registered to activate premium signals.";
        public string InvalidInformation { get; set; } = "The information you have entered is not valid.  Please check the information carefully and try again.";
        public string ThankYouForRegistering { get; set; } = "Thank you for registering your copy.  Please contact us if you need any assistance.";
        public string LaunchDefaultBrowserWarning { get; set; } = "Click OK to open the page in your default browser.";
        /// <summary>
        /// This message names both the OK and Cancel buttons and splits its two sentences with a
        /// blank line.
        /// </summary>
        public string UpdaterConfirmationMessage { get; set; } = "Click OK to download and install the latest version.\n\nOtherwise, click Cancel.";
        /// <summary>
        /// The limits 1 and 256 are fixed text, not {placeholders}, so ReplaceTokens cannot change
        /// them. Every translation repeats the numbers literally. BrokerLabelLengthMessage below
        /// works the same way with 1 and 50.
        /// </summary>
        public string BrokerCredentialLengthMessage { get; set; } = "The token must be between 1 and 256 characters.";
        public string UpdateCheckFailedMessage { get; set; } = "The update check failed.  Check your internet connection or try again in a few minutes.";
        public string BrokerLabelLengthMessage { get; set; } = "The label must be between 1 and 50 characters.";
        public string BrokerLabelExistsMessage { get; set; } = "This name already exists. Please choose a new name.";
        public string BrokerRequiredMessage { get; set; } = "Choose a broker from the list";
        /// <summary>
        /// "10 seconds" is literal text in the same way, not a value filled in at run time.
        /// </summary>
        public string CredentialsTestFailMessage { get; set; } = "We gave up trying after 10 seconds.  Something is wrong with your connection to the broker";
        public string CredentialsValidMessage { get; set; } = "The credentials/token you provided successfully connected to the broker";
        public string CredentialsInvalidMessage { get; set; } = "The credentials/token you provided failed to connect to the broker";
        public string CloseReduceHeader { get; set; } = "Choose your options below to reduce or close your trades and positions";
        public string LabelBrokerRequiredMessage { get; set; } = "You must enter a label for this broker.";
        public string TokenBrokerRequiredMessage { get; set; } = "You must enter a valid token from your broker.";
        public string SettingHeaderRegulatory { get; set; } = "Trade around the limitations placed on some traders with regulations like FIFO";
        public string SettingHeaderDisplay { get; set; } = "Change appearance settings to customize the look and feel and behavior";
        public string SettingHeaderManageBroker { get; set; } = "You can configure multiple brokers and multiple sub-accounts for each";
        public string SettingHeaderAbout { get; set; } = "Check for the latest version and learn about exciting new features";
        public string SettingHeaderMain { get; set; } = "Configure your setup however works best for you";
        public string SettingHeaderSafeguards { get; set; } = "Configure warnings and safeguards that help prevent accidents";

        public string LossOfCapital { get; set; } = "Trading Forex can result in significant loss of capital.";

        public string InvalidCredentials { get; set; } = "The provided credentials are not valid.  Please try again.";
        /// <summary>
        /// {broker} is the only placeholder. The application name in this message is fixed text,
        /// and "\n\n" separates the question from the reassurance.
        /// </summary>
        public string RemoveBrokerMessage { get; set; } = "Remove {broker} from FX Gameplan?\n\nYour broker account will not be affected.";

        /// <summary>
        /// This template and LogOrderCancelledTemplate use lowercase-first tokens ({orderId},
        /// {pair}, {brokerAlias}). The three templates between them use {OrderId}, {Pair} and
        /// {BrokerAlias}. ReplaceTokens matches tokens case-sensitively, so a key of "orderId"
        /// fills this string but leaves "{OrderId}" untouched in LogOrderModifiedTemplate.
        /// </summary>
        public string LogPendingOrderCancelledTemplate { get; set; } = "Pending order {orderId} for {pair} in {brokerAlias} was cancelled successfully.";
        public string LogOrderModifiedTemplate { get; set; } = "{Action} order {OrderId} for {Pair} in {BrokerAlias}: {ResponseMessage}";
        /// <summary>
        /// "P&amp;L" is literal text. {RealizedPl} is spelled with a lowercase "l", and the
        /// dictionary key must match that exactly.
        /// </summary>
        public string LogOrderReducedTemplate { get; set; } = "{Action} order {OrderId} for {Pair} in {BrokerAlias} for a P&L of {RealizedPl}";
        /// <summary>
        /// {reason} is unique to this template. It carries the broker's reply text into the
        /// message.
        /// </summary>
        public string LogOrderCancelledTemplate { get; set; } = "Did not reduce order {orderId} for {pair} in {brokerAlias}. Broker replied with {reason}";
        public string LogOrderCreateTemplate { get; set; } = "{Action} order {OrderId} for {Pair} in {BrokerAlias}: {ResponseMessage}";

        /// <summary>
        /// For example, Units "150000" and Lots "1.5" give "150000 units (1.5 lots)". That matches
        /// the 100,000-units-per-lot ratio stated in OneLotEqualsUnits.
        /// </summary>
        public string DisplayUnitsAndLots { get; set; } = "{Units} units ({Lots} lots)";
        public string ExitBriveBex { get; set; } = "Exit {appName}";
        /// <summary>
        /// These five templates cover different time ranges: very soon, minutes, hours today,
        /// tomorrow, and days. The caller picks one and supplies {action}, and only the ones that
        /// contain them need {minutes}, {hours}, {time} or {days}.
        /// </summary>
        public string MarketOpenVerySoon { get; set; } = "Market {action} very soon";
        public string MarketOpensInMinutes { get; set; } = "Market {action} in {minutes} minutes";
        public string MarketOpensInHours { get; set; } = "Market {action} in under {hours} hours at {time} today";
        public string MarketOpensTomorrow { get; set; } = "Market {action} tomorrow at {time}";
        public string MarketOpensInDays { get; set; } = "Market {action} in {days} days";
        /// <summary>
        /// For example, current "20", total "57" and a time string "14:05" give "Displaying 20 of
        /// 57 (Refreshed: 14:05)". The time text is whatever the caller formats. Nothing here
        /// formats it.
        /// </summary>
        public string ActivityDisplayTemplate { get; set; } = "Displaying {current} of {total} (Refreshed: {time})";
        /// <summary>
        /// The single-item Reduce* templates take {position} or {orderType} plus {instrument}. The
        /// Multiple* variants take {count} instead, so each template needs its own set of
        /// dictionary keys.
        /// </summary>
        public string ReducePositionTemplate { get; set; } = "Reduce {position} {instrument}";
        public string ReduceMultiplePositionTemplate { get; set; } = "Reduce {count} positions in {instrument}";
        public string ReduceTradeTemplate { get; set; } = "Reduce {orderType} {instrument}";
        public string ReduceMultipleOrderTemplate { get; set; } = "Reduce {count} orders in {instrument}";
        /// <summary>
        /// AddasFavorite and RemoveasFavorite share the {pairName} token. The same dictionary can
        /// fill either one.
        /// </summary>
        public string AddasFavorite { get; set; } = "Add {pairName} as Favorite";
        public string Main { get; set; } = "Main";
        public string RemoveasFavorite { get; set; } = "Remove {pairName} as Favorite";
        public string AppNotDetected { get; set; } = "Not detected";
        public string ClearSearchText { get; set; } = "Clear search text";
        public string DoubleClicktoAdd { get; set; } = "Double-click to add";
        public string GroupbyAccount { get; set; } = "Group by Account";
        public string ShowOtherPairs { get; set; } = "Show Other Pairs";
        public string Homepage { get; set; } = "Homepage";
        public string Registration { get; set; } = "Registration";
        public string RequiresActivation { get; set; } = "Requires Activation";
        public string InvalidKey { get; set; } = "Invalid Key";
        public string DontAskAgain { get; set; } = "Don't ask again";
        public string CloseOrReduce { get; set; } = "Close or Reduce";
        public string TotalByPercentage { get; set; } = "Total by %";
        public string TotalBy { get; set; } = "Total by";
        public string EachByPercentage { get; set; } = "Each by %";
        public string EachBy { get; set; } = "Each by";
        public string ReduceSelected { get; set; } = "Reduce Selected";
        public string Notifications { get; set; } = "Notifications";
        public string Research { get; set; } = "Research";
        public string HelpDocuments { get; set; } = "Help documents";
        /// <summary>
        /// The ampersand is literal content and sits before a different letter in each string. In
        /// Windows Forms menu captions, an ampersand marks the next letter as the keyboard access
        /// key.
        /// </summary>
        public string ShowPairsPanel { get; set; } = "&Show Pairs Panel";
        public string ShowAccountPanel { get; set; } = "S&how Broker Accounts Panel";
        public string Activity { get; set; } = "Activity";
        public string Message { get; set; } = "Message";
        public string ActiveTrades { get; set; } = "Active Trades";
        public string By { get; set; } = "By";
        public string Enabled { get; set; } = "Enabled";
        public string Favorites { get; set; } = "Favorites";
        public string Feedback { get; set; } = "Feedback";
        public string FindPair { get; set; } = "Find pair";
        public string Help { get; set; } = "Help";
        public string Live { get; set; } = "Live";
        public string Others { get; set; } = "Others";
        /// <summary>
        /// Lowercase "time" and "units" are separate keys from the capitalized Time below and from
        /// GeneralMarketLabels.Units. A translation may need different forms for mid-sentence and
        /// heading use.
        /// </summary>
        public string time { get; set; } = "time";
        public string units { get; set; } = "units";
        public string Watching { get; set; } = "Watching";
        public string About { get; set; } = "About";
        public string Account { get; set; } = "Account";
        public string Alias { get; set; } = "Alias";
        public string Balance { get; set; } = "Balance";
        public string Broker { get; set; } = "Broker";
        public string Brokers { get; set; } = "Brokers";
        public string BrokersAndAccounts { get; set; } = "Brokers and Accounts";
        public string PositionCalculator { get; set; } = "Position calculator (beta)";
        public string Currency { get; set; } = "Currency";
        public string DefaultAccount { get; set; } = "Account ID";
        public string Demo { get; set; } = "Demo";
        public string Icon { get; set; } = "Icon";
        public string Id { get; set; } = "Id";
        public string Label { get; set; } = "Label";
        public string Market { get; set; } = "Market";
        public string Name { get; set; } = "Name";
        public string None { get; set; } = "None";
        public string Orders { get; set; } = "Orders";
        public string OtherAmount { get; set; } = "Other Amount";
        public string Pair { get; set; } = "Pair";
        public string Pairs { get; set; } = "Pairs";
        public string Profit { get; set; } = "Profit";
        public string Status { get; set; } = "Status";
        public string Subaccount { get; set; } = "Sub-Account";
        public string Time { get; set; } = "Time";
        public string Token { get; set; } = "Token";
        public string Trades { get; set; } = "Trades";
        public string Type { get; set; } = "Type";
        public string Warnings { get; set; } = "Warnings";
        public string Warning { get; set; } = "Warning";
        public string Website { get; set; } = "Website";
        public string YourBrokers { get; set; } = "Your Brokers";
        public string YourData { get; set; } = "Your Data";
        public string InvalidRequest { get; set; } = "Invalid Request";
        public string NoBrokersConfigured { get; set; } = "No Brokers Configured";
        public string SelectOption { get; set; } = "Select an option";
        /// <summary>
        /// Lowercase "failed" is distinct from GeneralAppLabels.Failed. Keys in different sections
        /// never collide because each section is its own JSON object.
        /// </summary>
        public string failed { get; set; } = "failed";
        /// <summary>
        /// Also present in GeneralAppLabels. Each copy is translated independently.
        /// </summary>
        public string Confirm { get; set; } = "Confirm";
        public string ReadAbout { get; set; } = "Read about";
        public string ReadUpdates { get; set; } = "Read Updates";
        public string Copied { get; set; } = "Copied";
        public string Go { get; set; } = "Go";
        public string AddToCustom { get; set; } = "Add to custom";
        public string Remove { get; set; } = "Remove";
        public string Realize { get; set; } = "Realize";
        public string Realized { get; set; } = "Realized";
        public string Unrealized { get; set; } = "Unrealized";
        public string ShowWindow { get; set; } = "Show window";
        public string HideWindow { get; set; } = "Hide window";
        /// <summary>
        /// Key names shown in shortcut text. Many languages keep these as on the physical keyboard,
        /// but they are ordinary translatable entries.
        /// </summary>
        public string KEY_CTRL { get; set; } = "CTRL";
        public string KEY_ALT { get; set; } = "ALT";
        public string KEY_SHIFT { get; set; } = "SHIFT";
        public string KEY_ENTER { get; set; } = "ENTER";
        /// <summary>
        /// Lowercase because it is a value word, not a heading.
        /// </summary>
        public string DefaultSetting { get; set; } = "default";
        public string Saved { get; set; } = "Saved";

        public string NoAccountSelected { get; set; } = "No account selected";
        public string Notify { get; set; } = "Notify";
        public string Option { get; set; } = "Option";
        /// <summary>
        /// NeverShow, ShowMinimized and AlwaysShow are three peer option labels and should be
        /// translated as a consistent set.
        /// </summary>
        public string NeverShow { get; set; } = "Never show";
        public string ShowMinimized { get; set; } = "Show minimized";
        public string AlwaysShow { get; set; } = "Always show";
        public string Management { get; set; } = "Management";
        public string VolumeDisplay { get; set; } = "Volume Display";
        public string DateFormat { get; set; } = "Date Format";
        public string TimeFormat { get; set; } = "Time Format";
        public string Timezone { get; set; } = "Timezone";
        public string SystemTray { get; set; } = "System Tray";
        public string CurrentLanguage { get; set; } = "Current Language";
        public string ShowLanguageSelector { get; set; } = "Hide Language Selector";
        public string HideTaskbarMinimized { get; set; } = "Hide Taskbar Minimized";
        /// <summary>
        /// The number and its comma thousands separator are literal text. Nothing formats this
        /// value, so a translation must localize the digit grouping itself.
        /// </summary>
        public string OneLotEqualsUnits { get; set; } = "1 lot = 100,000 units";
        public string Other { get; set; } = "Other";
        public string CreateAsOrder { get; set; } = "Create-as order";
        public string CreateAsSignal { get; set; } = "Create-as Gameplan";
        public string LockInstantOrdering { get; set; } = "Lock instant ordering";
        public string LockOrderCreate { get; set; } = "Lock order create";
        public string ManageTPsSLs { get; set; } = "Manage TPs and SLs";
        public string Compact { get; set; } = "Compact";
        public string CompactTower { get; set; } = "Compact tower";
        public string Restore { get; set; } = "Restore";
        public string ToggleWindow { get; set; } = "Toggle window";
        public string LockDimensions { get; set; } = "Lock dimensions";
        public string AlwaysOnTop { get; set; } = "Always on top";
        public string ActivateInTerminal { get; set; } = "Activate in Terminal";
        public string SynchronizeAccount { get; set; } = "Synchronize account";
        public string DisableAndHide { get; set; } = "Disable and hide";
    }

    /// <summary>
    /// Header text for the gameplan manager window. Its title is capitalized differently from
    /// WindowHome.GameplanManager and has no "(beta)" suffix; the two are independent keys.
    /// </summary>
    public class WindowGameplanManager
    {
        public string GameplanManager { get; set; } = "Gameplan Manager";
        public string GameplanManagerHeader { get; set; } = "Build your signals...  Put them somewhere";
       
    }
}
