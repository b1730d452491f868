/*
 * Keeps one process-wide, settable update response, starting as a new instance.
 */
using PelsaTec.Updates;

namespace PelsaTec
{
	public static class AppUpdates
	{
		public static AppUpdate.VersionResponse CurrentUpdate { get; set; } = new AppUpdate.VersionResponse();
	}
}
