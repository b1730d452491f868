/*
 * Holds the English default labels for the legal agreement window's agree, disagree,
 * read-confirmation and save actions.
 */
namespace PelsaTec.Languages
{
	public class WindowLegal
	{
		public string Disagree { get; set; } = "I do not agree";
		public string SaveThisAgreement { get; set; } = "Save this agreement";
		public string ReadAgreement { get; set; } = "I read the agreement";
		public string UnderstandAgree { get; set; } = "I agree";
	}
}
