/*
 * Supplies the English default text for the settings screens: display and main settings, broker
 * and provider management, trade safeguards, update channels and schedule, and the custom menu.
 * Every string is a property with a public setter, so a translation can overwrite any of them, and
 * any it skips stays in English. The two nested classes hold the AI and custom-menu dialog text.
 * They are separate types, not members, so a Settings object does not carry their text; code needs
 * its own Settings.WindowAISettings or Settings.WindowCustomMenuSettings instance.
 */
namespace PelsaTec.Languages
{
	public class Settings
	{
		public string DisplaySettings { get; set; } = "Display Settings";
		public string MainSettings { get; set; } = "Main Settings";
		public string USRegulatory { get; set; } = "US Regulatory";
		public string Safeguards { get; set; } = "Safeguards";
		public string InstantClose { get; set; } = "Instant Close";
		public string InstantCloseSafeguard { get; set; } = "Instant Close Trades (Safeguarded)";
		public string InstantCloseAdvise { get; set; } = "Instant Close Advisory";
		public string ClearOpenAISettings { get; set; } = "Clear OpenAI Settings";
		public string ConfigureOpenAI { get; set; } = "Configure OpenAI";
		public string CustomMenu { get; set; } = "Custom Menu";

		public string DefaultSelectedAccount { get; set; } = "Default Selected Account";
		public string DefaultSelectedCurrencyPair { get; set; } = "Default Selected Currency Pair";
		public string DefaultVolumeRestart { get; set; } = "Default Volume (Restart)";
		public string DefaultVolumeSwapPairs { get; set; } = "Default Volume (Swap Pairs)";

		/// <summary>
		/// These two are opposite prompts for one checkbox. UnCheckToDisable fits the checked state
		/// and CheckToEnable fits the unchecked state.
		/// </summary>
		public string UnCheckToDisable { get; set; } = "Uncheck to disable this sub-account";
		public string CheckToEnable { get; set; } = "Check to enable this sub-account";
		public string TokenIsEncrypted { get; set; } = "Token is encrypted";


		public string BrokerAffiliation { get; set; } = "Broker affiliation";
		public string SeekABrokerAccount { get; set; } = "Want to see your broker here?";

		public string DontHaveABrokerYet { get; set; } = "Don't have a broker account yet?";

		public string ManageProviders { get; set; } = "Manage Providers";
		public string ProviderName { get; set; } = "Provider name";
		public string ManageBrokers { get; set; } = "Manage Brokers";
		public string GetYourToken { get; set; } = "Get your token";
		/// <summary>
		/// EnterBrokerName holds provider wording, which matches ProviderName above rather than the
		/// broker-named labels around it.
		/// </summary>
		public string EnterBrokerName { get; set; } = "Enter a provider name";
		public string AddNewBroker { get; set; } = "Add Broker";
		public string EnterToken { get; set; } = "Enter Token";
		public string NewBroker { get; set; } = "New Broker";
		public string RemoveBroker { get; set; } = "Remove Broker";
		public string TestConnection { get; set; } = "Test connection";
		public string EditCredential { get; set; } = "Edit credential";

		/// <summary>
		/// Each \n\n leaves a blank line, which splits the text into three paragraphs. The last
		/// paragraph is a yes/no question, so the text reads as a confirmation prompt.
		/// </summary>
		public string UnafffiliatedMessage { get; set; } = "FX Gameplan is not a broker or financial institution, and is not affiliated with or endorsed by this broker.\n\nLike other trading platforms, FX Gameplan simply provides a connection interface to your broker’s platform, which remains fully operated and controlled by your broker.\n\nWould you like to learn more?";

		public string NoReturnedAccountsToken { get; set; } = "The token authorized your access, but no accounts were returned.  Ensure it is correct and try to generate a new one and try again.";

		/// <summary>
		/// The three safeguard warnings name the trade actions a warning can cover: creating trades
		/// or orders, reducing or closing them, and modifying them.
		/// </summary>
		public string SafeguardCreateWarning { get; set; } = "Create Trades or Pending Orders";
		public string SafeguardReduceCloseWarning { get; set; } = "Reduce or Close Active Trade(s)";
		public string SafeguardModifyWarning { get; set; } = "Modifying Active Trade(s)";
		public string Keys { get; set; } = "Key(s)";
		/// <summary>
		/// These three read as alternatives for when a safeguard warns. WarnHotkey makes the
		/// warning depend on a key, which goes with the Keys label above.
		/// </summary>
		public string WarnAlways { get; set; } = "Warn always";
		public string WarnNever { get; set; } = "Warn never";
		public string WarnHotkey { get; set; } = "Warn when hotkey is not pressed";
		public string WarnRealizeLoss { get; set; } = "Warn when realizing loss";
		public string PreventOpposingTrades { get; set; } = "Prevent opposing trades";
		public string PreventidenticalTrades { get; set; } = "Prevent identical volume trades";
		public string PreventForcedReduction { get; set; } = "Prevent forced order reduction";
		public string AutoReduceVolume { get; set; } = "Auto-reduce volume";
		public string OpposingTrades { get; set; } = "Opposing Trades";
		public string SimilarSizeTrades { get; set; } = "Similar Volume Trades";
		public string ForceFirstOrderReduction { get; set; } = "Force First Order Reduction";
		/// <summary>
		/// RecallLastSize and AlwaysUse0 are two ways to pre-fill a size. RecallLastSelected and
		/// AlwaysRecall are recall options for a selection.
		/// </summary>
		public string RecallLastSize { get; set; } = "Recall last size";
		public string AlwaysUse0 { get; set; } = "Always Use 0";
		public string RecallLastSelected { get; set; } = "Recall last selected";
		public string AlwaysRecall { get; set; } = "Always recall";

		/// <summary>
		/// Release channel labels, listed from the widest release down to the earliest one.
		/// </summary>
		public string GlobalProductionReleases { get; set; } = "Global production";
		public string BetaReleases { get; set; } = "Beta releases";
		public string AlphaReleases { get; set; } = "Alpha releases";

		public string SubtleNotifications { get; set; } = "Subtle notifications";
		public string AggressiveNotifications { get; set; } = "Aggressive notifications";

		public string AutomaticallyPerformUpdates { get; set; } = "Automatically perform updates";

		/// <summary>
		/// Update-check frequency choices, listed roughly from most frequent to least. They end
		/// with NeverCheck, which leaves only the manual CheckForUpdates action.
		/// </summary>
		public string WhenAppRestarts { get; set; } = "When the app restarts";
		public string EveryFewHours { get; set; } = "Every few hours";
		public string OnceAWeek { get; set; } = "Once a week";
		public string TwiceAMonth { get; set; } = "Twice a month";
		public string OnceAMonth { get; set; } = "Once a month";
		public string NeverCheck { get; set; } = "Never automatically check";

		public string CheckingForUpdates { get; set; } = "Checking For Updates";
		public string CheckForUpdates { get; set; } = "Check For Updates";

		public string TermsOfUse { get; set; } = "Terms Of Use";
		public string PrivacyPolicy { get; set; } = "Privacy Policy";
		public string Attributions { get; set; } = "Attributions";
		public string RiskOfLoss { get; set; } = "Risk of Loss";
		public string CustomMenuHeader { get; set; } = "Manage Custom Menu";
		public string CustomMenuTitle { get; set; } = "Enter a title for the custom menu item.";
		public string CustomMenuURL { get; set; } = "Enter the URL that the shortcut points to";
		/// <summary>
		/// The image is optional. TheImageDimensionsMustBe below states the size limit for it.
		/// </summary>
		public string CustomMenuImage { get; set; } = "Path to image  (optional)";
		public string ClicktoInstall { get; set; } = "Click to Install";

		/// <summary>
		/// The wording sets an upper bound of 32 pixels on each side. A 16x16 image is within it; a
		/// 48x32 image is not, because its width passes 32.
		/// </summary>
		public string TheImageDimensionsMustBe { get; set; } = "The image must be no larger than 32x32 pixels.";

		/// <summary>
		/// Text for the AI settings dialog. Temperature is a bare label, while the Enter... strings
		/// are full instructions that can stand alone as input prompts.
		/// </summary>
		public class WindowAISettings
		{
			public string DefaultModel { get; set; } = "Default Model";
			
			public string Temperature { get; set; } = "Temperature";
			public string DefaultUserMessage { get; set; } = "Enter the default user message";
			public string DefaultSystemMessage { get; set; } = "Enter the default system message";
			public string EnterAIAPIKey { get; set; } = "Enter your API key (It will be stored encrypted)";
			/// <summary>
			/// The endpoint prompt is paired with InvalidEndpoint in WindowAIContext, which shows
			/// the expected address format when the entry is rejected.
			/// </summary>
			public string EnterAIEndpointURL { get; set; } = "Enter the endpoint url to your OpenAI server";
			public string AISettingsHeader { get; set; } = "Manage OpenAI Settings";

		}

		/// <summary>
		/// Validation messages for the custom menu dialog, one each for a bad shortcut, a bad image
		/// path and a title that is already in use.
		/// </summary>
		public class WindowCustomMenuSettings
		{
			public string EnterAValidShortcut { get; set; } = "Enter a valid shortcut";
			public string InvalidImagePath { get; set; } = "The image path is not valid";
			public string TitleAlreadyExists { get; set; } = "This title already exists";
		}
	}
}
