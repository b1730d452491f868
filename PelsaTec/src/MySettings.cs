/*
 * Keeps the process-wide settings object, starting as a default Setting.
 */
using PelsaTec.Settings;

namespace PelsaTec
{
	public static class MySettings
	{
		public static Settings.Setting CurrentSettings { get; set; } = new Settings.Setting();
	}
}
