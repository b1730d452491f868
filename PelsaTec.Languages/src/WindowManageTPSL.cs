/*
 * Holds English default labels for the window that manages TPs and SLs, with its trailing-stop and
 * break-even actions.
 */
namespace PelsaTec.Languages
{
	public class WindowManageTPSL
	{
		public string ManageTPSLHeader { get; set; } = "Manage TPs and SLs";
		public string ClearTrailingStop { get; set; } = "Clear trailing stop";
		public string SetBreakeven { get; set; } = "Set break-even price";
	}
}
