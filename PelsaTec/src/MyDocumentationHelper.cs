/*
 * Opens help content in a dark-themed FormHelp window, using the documentation folder for the
 * configured language when one exists under the startup path and the English folder otherwise.
 */
using go.ui.Forms;
using Dark.Net;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BriveBex.Forms.main;
using PelsaTec.Interop.Strings;
using PelsaTec.Interop.Helpers;
using PelsaTec.Languages;

namespace PelsaTec.Helpers
{
    public static class MyDocumentationHelper
    {
    
		public static void ShowDocumentationDialog(IWin32Window owner, string helpPath, string title = "", Size? customSize = null)
        {
			string language = "en";

            // The "custom" language always falls back to English docs; any other language is used
            // only if its documentation folder exists.
            if (MySettings.CurrentSettings.GeneralSettings.Language != "custom")
            {
				if (Directory.Exists(Path.Combine(Application.StartupPath, "Assets", "Documentation", MySettings.CurrentSettings.GeneralSettings.Language)))
				{
					language = MySettings.CurrentSettings.GeneralSettings.Language;
				}
			}

			// helpPath is joined onto the chosen language folder; nothing checks that the
			// resulting file exists.
			OpenDocumentationWindow(Path.Combine(Application.StartupPath, "Assets", "Documentation", language, helpPath));
		}

		public static void OpenDocumentationWindow(string url)
		{
			var darkNet = DarkNet.Instance;
			var form = new FormHelp();
			form.helpPath = url;
			form.Text = AppStrings.AppName + " - " + MyLanguage.CurrentLanguage.GeneralAppLabels.Documentation;
			// The dark theme is applied before Show so the window first appears already themed.
			darkNet.SetWindowThemeForms(form, Theme.Dark);
			form.Show();
		}


		public static void OpenContactWindow(string url, string caption = "")
		{
			var darkNet = DarkNet.Instance;
			var form = new FormHelp();
			form.helpPath = url;
			// An empty caption falls back to the localized support label, and the caption is shown
			// after the app name.
			if (caption == "")
				caption = MyLanguage.CurrentLanguage.GeneralAppLabels.GetSupport;
			form.Text = AppStrings.AppName + " - " + caption;
			darkNet.SetWindowThemeForms(form, Theme.Dark);
			form.Show();
		}
	}
}
