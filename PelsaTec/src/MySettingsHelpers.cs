using PelsaTec.Interop.Strings;
using PelsaTec.Settings;
using Newtonsoft.Json;
using System.IO;

namespace PelsaTec
{
	public static class MySettingsHelpers
	{
		public static Setting Load()
		{
			// Get AppData environment path:
			string? settingsFile = Path.Combine(AppStrings.roamingPathFXGP, AppStrings.settingsFilename);

			// A present but malformed file throws from DeserializeObject; a file holding JSON
			// "null" returns null.
			if (File.Exists(settingsFile))
			{
				using var reader = new StreamReader(settingsFile);
				Setting? _loadedSettings = JsonConvert.DeserializeObject<Setting>(reader.ReadToEnd());
				return _loadedSettings;
			}

			// if we didn't have one exist already, return a new one:
			return new Settings.Setting();
		}

		/// <summary>
		/// Writes CurrentSettings as indented JSON, overwriting the file whole.
		/// </summary>
		public static void Save()
		{
			// Get AppData environment path:
			string? settingsFile = Path.Combine(AppStrings.roamingPathFXGP, AppStrings.settingsFilename);

			// setting file contents:
			string? setting = JsonConvert.SerializeObject(MySettings.CurrentSettings, Newtonsoft.Json.Formatting.Indented);

			if (!Directory.Exists(AppStrings.roamingPathFXGP))
			{
				// CreateDirectory also creates missing parent folders.
				Directory.CreateDirectory(AppStrings.roamingPathFXGP);
			}

			File.WriteAllText(settingsFile, setting);
		}
	}
}
