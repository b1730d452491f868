/*
 * Gives the display name for each selectable language, one settable string property per language,
 * each set by default to its English name. Property names and values do not always match word for
 * word: Taiwanese, for example, shows "Chinese (Traditional, Taiwan)". A value that is never
 * reassigned keeps its English default. The list also has a Custom entry that names no particular
 * language.
 */
namespace PelsaTec.Languages
{
	public class LanguagesSupported
	{
		public string Bulgarian { get; set; } = "Bulgarian";
		public string Custom { get; set; } = "Custom";
		public string Czech { get; set; } = "Czech";
		public string Danish { get; set; } = "Danish";
		public string Dutch { get; set; } = "Dutch";
		public string English { get; set; } = "English";
		public string Finnish { get; set; } = "Finnish";
		public string French { get; set; } = "French";
		public string German { get; set; } = "German";
		public string Greek { get; set; } = "Greek";
		public string Hungarian { get; set; } = "Hungarian";
		public string Italian { get; set; } = "Italian";
		public string Norwegian { get; set; } = "Norwegian";
		public string Polish { get; set; } = "Polish";
		public string Portuguese { get; set; } = "Portuguese";
		public string Romanian { get; set; } = "Romanian";
		/// <summary>
		/// The Chinese entries differ only in the script named in parentheses, and Taiwanese below
		/// also adds a region, so all three display names stay distinct.
		/// </summary>
		public string ChineseSimplified { get; set; } = "Chinese (Simplified)";
		public string ChineseTraditional { get; set; } = "Chinese (Traditional)";
		public string Russian { get; set; } = "Russian";
		public string Spanish { get; set; } = "Spanish";
		public string Swedish { get; set; } = "Swedish";
		public string Turkish { get; set; } = "Turkish";
		public string Ukrainian { get; set; } = "Ukrainian";
		public string Vietnamese { get; set; } = "Vietnamese";
		public string Taiwanese { get; set; } = "Chinese (Traditional, Taiwan)";
		public string Japanese { get; set; } = "Japanese";
		public string Hindi { get; set; } = "Hindi";
		public string Korean { get; set; } = "Korean";
		public string Arabic { get; set; } = "Arabic";
	}
}
