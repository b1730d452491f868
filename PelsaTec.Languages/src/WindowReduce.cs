/*
 * Holds the English default prompt asking the user to choose an amount to reduce by.
 */
namespace PelsaTec.Languages
{
	public class WindowReduce
	{
		public string MustChooseReductionAmount { get; set; } = "You must choose an amount that you want to reduce by";
	}
}
