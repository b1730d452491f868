using System;
using System.IO;
using Markdig;
using PelsaTec.Interop.Strings;
using PelsaTec.Extensions;

namespace PelsaTec
{
    /// <summary>
    /// Static helpers that turn the Markdown legal texts into HTML, show them in the consent dialog
    /// and build the tracked website links.
    /// </summary>
    public static class MarkdownHelper
    {
        /// <summary>
        /// passParam is appended as-is after the app location value, so any extra query parameter
        /// it carries must bring its own separator. With the defaults the link goes to the "en"
        /// path and carries the Register location.
        /// </summary>
        public static string CreateURLTracker(string landingPage, AppLocationContext subBase = AppLocationContext.Register, string locale = "en", string passParam = "")
        {
            // Normalize null to empty string
            if (passParam == null)
                passParam = string.Empty;

            // Construct the URL
            string url = $"{AppStrings.urlSite}/{locale}/{landingPage}" +
                         $"{AppStrings.source}fxgp-desktop" +
                         $"{AppStrings.version}{Interop.Helpers.AppHelpers.ReturnAppVersion()}" +
                         $"{AppStrings.appLocation}{subBase.ToStringValue()}" +
                         $"{passParam}"; // passParam might be empty or not

            // The caller's landingPage and locale are inserted without escaping, so they must
            // already be valid URL path segments.
            return url;
        }

        /// <summary>
        /// Loads a markdown code from a file based on a file name.
        /// /Prompts/name.md.
        /// </summary>
        /// <param name="promptTitle">Name of the prompt file (without extension).</param>
        /// <returns>Returns the text</returns>
        public static string LoadMarkdownPrompt(string promptTitle)
        {
            // Only the four known titles map to localized legal files; any other title is taken as
            // a file path relative to the working directory.
            string path;

            // Construct the file path
            switch (promptTitle.ToLower())
            {
                case "terms":
                    // The folder name is the configured language code, so a language that has no
                    // translated file falls through to the English copy below.
                    path = Path.Combine("Assets", "Prompts", MySettings.CurrentSettings.GeneralSettings.Language, $"legal-terms.md");
                    break;
                case "privacy":
                    path = Path.Combine("Assets", "Prompts", MySettings.CurrentSettings.GeneralSettings.Language, $"legal-privacy.md");
                    break;
                case "attribution":
                    path = Path.Combine("Assets", "Prompts", MySettings.CurrentSettings.GeneralSettings.Language, $"legal-attribute.md");
                    break;
                case "forex":
                    path = Path.Combine("Assets", "Prompts", MySettings.CurrentSettings.GeneralSettings.Language, $"legal-forex.md");
                    break;

                // Unknown titles are used as a path, so a full path to any Markdown file also
                // works here.
                default:
                    path = promptTitle;
                    break;
            }

            // Failsafe to load the English files
            if (!File.Exists(path))
            {
                // This second switch repeats the title mapping with the "en" folder, so a new
                // legal title has to be added to both switches.
                switch (promptTitle.ToLower())
                {
                    case "terms":
                        path = Path.Combine("Assets", "Prompts", $"en\\legal-terms.md");
                        break;
                    case "privacy":
                        path = Path.Combine("Assets", "Prompts", $"en\\legal-privacy.md");
                        break;
                    case "attribution":
                        path = Path.Combine("Assets", "Prompts", $"en\\legal-attribute.md");
                        break;
                    case "forex":
                        path = Path.Combine("Assets", "Prompts", $"en\\legal-forex.md");
                        break;

                    // For a path that does not exist there is no English copy, so the same missing
                    // path is kept and the next check returns empty.
                    default:
                        path = promptTitle;
                        break;
                }
            }

            // A missing file yields an empty string rather than an exception, so the dialog then
            // shows an empty page.
            if (!File.Exists(path))
            {
                return string.Empty;
            }

            return File.ReadAllText(path);
        }

        /// <summary>
        /// Base CSS for dark mode it just styles the basics, links and scroll bar to work with a base Markdown conversion.
        /// </summary>
        /// <returns>Returns a base CSS to use with dark mode text.</returns>
        public static string BaseMarkdownCSSDark()
        {
            // The body background rgb(60, 63, 65) matches MyAppTheme.UI.BackgroundDark, so the
            // rendered page blends with the dark form around it.
            return @"
            <style>
                /* Overall page styles */
                body {
                    background-color: rgb(60, 63, 65);
                    color: #DDDDDD;
                    font-family: 'Segoe UI Semilight', 'Segoe UI', Arial, sans-serif;
                    font-size: 10pt;
                    line-height: 1.4;
                }

                /* Link styles */
                a {
                    color: LightSkyBlue;
                    text-decoration: underline;
                }
                a:hover, a:focus {
                    color: white;
                    text-decoration: underline;
                    cursor: pointer;
                }

                /* Dark scrollbar styles for WebKit browsers */
                body::-webkit-scrollbar {
                    width: 12px;
                }
                body::-webkit-scrollbar-track {
                    background: rgb(40, 40, 40);
                }
                body::-webkit-scrollbar-thumb {
                    background-color: rgb(80, 80, 80);
                    border-radius: 6px;
                    border: 3px solid rgb(40, 40, 40);
                }
            </style>";
        }

        /// <summary>
        /// Converts markdown content to HTML.
        /// This is used for the prompts I have created in markdown.
        /// </summary>
        /// <param name="markdownContent">Text/Markdown you want to render.</param>
        /// <returns>Returns the HTML converted.</returns>
        public static string ConvertMarkdownToHTML(string markdownContent)
        {
            // Configure pipeline for more styling
            var pipeline = new MarkdownPipelineBuilder()
                .UseEmojiAndSmiley(true)   // Convert :smile: into emojis
                .UseAlertBlocks()          // [!NOTE], [!TIP], etc.
                .UseDefinitionLists()      // Enhanced definition lists
                .UseGridTables()           // Support multi-line table cells
                .UseListExtras()           // More advanced lists
                .UseTaskLists()            // [ ] and [x] rendering
                .Build();

            // An empty input gives an empty HTML string, which is the case when the prompt file
            // could not be found.
            string htmlPage = Markdown.ToHtml(markdownContent, pipeline);

            return htmlPage;
        }

        /// <summary>
        /// Saves HTML content to a file.
        /// </summary>
        /// <param name="htmlContent">HTML body text.</param>
        /// <param name="filename">Filename with path.</param>
        /// <returns>True for saving, false for problems.</returns>
        public static bool SaveHtmlFile(string htmlContent, string filename = "")
        {
            // The dialog is modal and must run on the UI thread; disposing it through using
            // releases the native handle.
            using (var saveDialog = new System.Windows.Forms.SaveFileDialog())
            {
                // Setup the Save Dialog
                saveDialog.Filter = "HTML Files (*.html)|*.html|All Files (*.*)|*.*";
                saveDialog.DefaultExt = "html";
                // An empty filename leaves the name box blank so the user has to type one.
                saveDialog.FileName = filename;
                saveDialog.Title = "Save HTML File";

                // Show the Save Dialog
                if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // Write the HTML content to the selected file
                        File.WriteAllText(saveDialog.FileName, htmlContent);
                        // True only after the write succeeded; a cancelled dialog and a failed
                        // write both return false, so the caller cannot tell them apart.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Write errors such as a locked file or a denied folder are shown to the
                        // user and not rethrown.
                        System.Windows.Forms.MessageBox.Show(
                            $"Error saving file:\n{ex.Message}", "Save Error",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);

                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Display HTML prompts to users using WebView2 loaded in a page.
        /// </summary>
        /// <param name="promptTitle">Which title for which show the terms, privacy or attribution.</param>
        /// <param name="headerText">What goes on the header for the popup.</param>
        /// <param name="consentMode">True to use Agree and Disagree or false to use OK.</param>
        /// <param name="agreeText">What goes on the agree button, default is Done.</param>
        public static System.Windows.Forms.DialogResult ShowLegalDialog(string promptTitle, string headerText, bool consentMode = false, string agreeText = "Done")
        {
            // The Markdown is loaded and converted before the dialog opens, so a missing file
            // still opens the dialog with an empty body.
            using (var dialog = new go.win.forms.DialogLegal
            {
                consentMode = consentMode,
                AgreeText = agreeText,
                LoadedMarkdown = ConvertMarkdownToHTML(LoadMarkdownPrompt(promptTitle)),
                LoadedMarkdownHeader = headerText
            })
            {
                // Every result other than OK, including closing the window, is reported as Cancel,
                // so callers only need to test for OK.
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
            }
        }
    }
}
