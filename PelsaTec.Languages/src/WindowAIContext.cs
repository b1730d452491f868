/*
 * Carries the English default text for the AI toolkit window: choosing data and a model, sending,
 * viewing and saving the conversation, and the error and confirmation prompts. UserMessagePrefix
 * and SendingToModel contain brace-named tokens. Both are plain literals rather than interpolated
 * strings, so the tokens stay as literal text until a caller substitutes them. Every property is
 * settable for translation.
 */
namespace PelsaTec.Languages
{
	public class WindowAIContext
	{
		public string AIInteraction { get; set; } = "AI Insight";
		public string YourDefaultUserMessage { get; set; } = "Your default user message";
		public string RefreshModels { get; set; } = "Refresh models";
		public string ChooseData { get; set; } = "Choose data";
		/// <summary>
		/// The &amp; in these menu texts is part of the stored value. Where it marks an access key,
		/// each translated value needs its own &amp; placed before a letter.
		/// </summary>
		public string OpenResponseFromFile { get; set; } = "&Open conversation from file";
		public string SaveResponseToFile { get; set; } = "Save AI &conversation to file";
		public string CopyRawRequestToClipboard { get; set; } = "Copy &raw data request to clipboard";
		public string CopyResponseToClipboard { get; set; } = "Copy &AI conversation to clipboard";
		/// <summary>
		/// The \n\n puts the closing warning on its own paragraph after a yes/no question, so the
		/// text works as a confirmation prompt.
		/// </summary>
		public string ClearAISettings { get; set; } = "Are you sure you want to clear existing OpenAI settings? \n\nThis cannot be undone.";
		public string InvalidEntry { get; set; } = "There was a problem connecting to the endpoint with the information provided.  Please check your entries and try again.";
		public string InvalidAPIKey { get; set; } = "You must enter an API key to authorize your connection";
		/// <summary>
		/// The example format after the blank line shows scheme, host and port together. A
		/// translation should keep that example unchanged.
		/// </summary>
		public string InvalidEndpoint { get; set; } = "Invalid endpoint URL.\n\nYou must enter it as http://site.com:port";
		public string UnableToConnect { get; set; } = "Unable to connect to the configured OpenAI endpoint.";
		public string InvalidProviderType { get; set; } = "Invalid provider type selected";
		public string NoDataSelected { get; set; } = "Nothing selected to send to the endpoint";
		/// <summary>
		/// {selectedData} stays literal because the string is not interpolated.
		/// Replace("{selectedData}", json) puts the data after the instructions, but string.Format
		/// would throw FormatException, because a format item must begin with a numeric index.
		/// </summary>
		public string UserMessagePrefix { get; set; } = "Here is the current data in Json.  Make sure you look at types of orders (.ie, active vs pending orders, total capital, used and free margin, and other data points) in order to make a proper evaluation.  Always return dollar amounts in properly formatted currencies using commas and currency symbols. {selectedData}";
		public string ResetLLMConversation { get; set; } = "This will start a new conversation and replace any existing chat you had.  Are you sure?";
		public string OverwritePreviousConversation { get; set; } = "Overwrite previous conversation?";
		/// <summary>
		/// {modelName} works the same way. Replacing it with the chosen model's name turns the text
		/// into "Sending to" followed by that name.
		/// </summary>
		public string SendingToModel { get; set; } = "Sending to {modelName}";
		public string AIWarning { get; set; } = "AI models can be wrong.  You must use your own judgement and trade at your own risk.";
		public string NotConfiguredWarning { get; set; } = "No AI endpoints are configured.  Configure one now?";
		public string ManageAIHeader { get; set; } = "AI Toolkit";
		public string ManageAISubHeader { get; set; } = "Combine data to send to your AI models and toolchains";
		public string IncludeAccountData { get; set; } = "Include account data";
		public string IncludeOrderData { get; set; } = "Include trade data";
		public string IncludeCurrencyData { get; set; } = "Include currency pair data";
		public string SelectAModel { get; set; } = "Select a model";
		public string SelectAModelList { get; set; } = "You must select an AI model from the list";
		public string ViewResponse { get; set; } = "View response";
		public string Send { get; set; } = "Send";
	}
}
