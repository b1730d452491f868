/*
 * Static state for the settings dialog, shared by every instance: a loading flag that starts true,
 * a broker-change flag, loaded markdown text, and per-section flags that start false.
 */
using System.Net.Http;

using System.Windows.Forms;

using PelsaTec.Interop;
using PelsaTec.Models;
using PelsaTec.Oracle.Models;

using go;
using go.ui.Controls;

using Microsoft.Web.WebView2.Core;

namespace PelsaTec {
	public partial class DialogSettings : go.ui.Forms.DarkForm {
		/// <summary>
		/// Static, so creating a new dialog does not reset these values; any reset must be done
		/// explicitly.
		/// </summary>
		public static bool isLoading = true;
		public static bool brokerChanges = false;
		public static string LoadedMarkdown = string.Empty;
		public static bool loadBroker = false;
		public static bool loadAdvanced = false;
		public static bool loadFifo = false;
		public static bool loadAbout = false;
		public static bool loadNotifications = false;
		public static bool loadDisplay = false;
		public static bool loadWarnings = false;
	}
}
