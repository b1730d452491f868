/*
 * Provides the English default text the updater shows while it checks for, downloads, validates
 * and launches an update. Errors get separate message and title strings. Every value is a settable
 * property that a translation can replace.
 */
namespace PelsaTec.Languages
{
	public class UpdaterApp
	{
		public string NoUpdatesAvailable { get; set; } = "No updates available";
		public string UpdateCheckFailed { get; set; } = "Update check failed";
		public string Downloading { get; set; } = "Downloading";
		public string LaunchingSetup { get; set; } = "Launching Setup";
		public string Updatecompleted { get; set; } = "Update completed";
		/// <summary>
		/// FileValidationFailed is the message body and FileValidationFailedTitle is its caption,
		/// the same pairing as DownloadError and DownloadErrorTitle.
		/// </summary>
		public string FileValidationFailed { get; set; } = "File validation failed. The checksum does not match the expected value.";
		public string FileValidationFailedTitle { get; set; } = "Validation Error";
		public string Downloadfailed { get; set; } = "Download failed";
		public string Downloadingfile { get; set; } = "Downloading file";
		public string Updater { get; set; } = "Updater";
		public string Validatingfile { get; set; } = "Validating file";
		public string Validationfailed { get; set; } = "Validation failed";
		public string InitializeConnections { get; set; } = "Initializing Connections";
		public string Killinginstances { get; set; } = "Killing any running instances";
		public string RunningLatestVersion { get; set; } = "You are running the latest version of FX Gameplan";
		public string UpToDate { get; set; } = "You are up to date";
		/// <summary>
		/// Ends with a space, so any text concatenated after it is separated from the word "file"
		/// by that space.
		/// </summary>
		public string DownloadError { get; set; } = "Error downloading file ";
		public string DownloadErrorTitle { get; set; } = "Download Error";
	}
}
