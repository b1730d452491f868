/*
 * Provides what the app needs to show markdown documents: it finds a localized legal prompt under
 * the program's Assets/Prompts folder, converts markdown to HTML with a fixed set of Markdig
 * extensions, supplies a dark CSS block, saves HTML through a save dialog and builds site links.
 * ShowLegalDialog chains these steps: LoadMarkdownPrompt reads the text, ConvertMarkdownToHTML
 * renders it, and the result goes to a legal dialog whose outcome is reduced to OK or Cancel. The
 * prompt lookup relies on MySettings.CurrentSettings already holding a language code.
 */
using PelsaTec.Extensions;
using PelsaTec.Interop.Helpers;
using PelsaTec.Interop.Strings;
using Markdig;
using System;
using System.CodeDom;
using System.IO;
using System.Windows.Forms;

namespace PelsaTec.Helpers
{
    public static class MarkdownHelper
    {
        /// <summary>
        /// Builds the link by plain concatenation in a fixed order: site URL, locale, landing page,
        /// then the source marker with the literal fxgp-desktop, the version marker with the
        /// running app version, the location marker with subBase's string value, and last
        /// passParam. passParam is appended as given with no separator, so any leading delimiter
        /// must come with it; null is treated as empty.
        /// </summary>
        public static string CreateURLTracker(string landingPage, AppLocationContext subBase = AppLocationContext.Register, string locale = "en", string passParam = "")
        {
            if (passParam == null)
                passParam = string.Empty;

            return AppStrings.urlSite + "/" +
                   locale + "/" +
                   landingPage + AppStrings.source +
                   "fxgp-desktop" + AppStrings.version +
                   AppHelpers.ReturnAppVersion() + AppStrings.appLocation +
                   subBase.ToStringValue() +
                   passParam;
        }

        public static string LoadMarkdownPrompt(string promptTitle)
        {
            string markdownPath = string.Empty;
            // The prompts ship in the program's folder, wherever it is started from.
            string prompts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", "Prompts");
            // ToLower makes the four known titles case-insensitive, so "Terms" and "TERMS" pick
            // the same file.
            switch (promptTitle.ToLower())
            {
                case "terms":
                    // The folder under Prompts is the language code from the general settings,
                    // e.g. Prompts/de/legal-terms.md when that setting is de.
                    markdownPath = Path.Combine(prompts, PelsaTec.MySettings.CurrentSettings.GeneralSettings.Language, "legal-terms.md");
                    break;
                case "privacy":
                    markdownPath = Path.Combine(prompts, PelsaTec.MySettings.CurrentSettings.GeneralSettings.Language, "legal-privacy.md");
                    break;
                case "attribution":
                    markdownPath = Path.Combine(prompts, PelsaTec.MySettings.CurrentSettings.GeneralSettings.Language, "legal-attribute.md");
                    break;
                case "forex":
                    markdownPath = Path.Combine(prompts, PelsaTec.MySettings.CurrentSettings.GeneralSettings.Language, "legal-forex.md");
                    break;
                default:
                    markdownPath = promptTitle; // Assume the supplied title is a full path to the file
                    break;
            }

            // When the localized file is missing, known titles fall back to the English copy under
            // Prompts/en; a title used as a path stays the same, so it gets no second location.
            if (!File.Exists(markdownPath))
            {
                switch (promptTitle.ToLower())
                {
                    case "terms":
                        markdownPath = Path.Combine(prompts, "en", "legal-terms.md");
                        break;
                    case "privacy":
                        markdownPath = Path.Combine(prompts, "en", "legal-privacy.md");
                        break;
                    case "attribution":
                        markdownPath = Path.Combine(prompts, "en", "legal-attribute.md");
                        break;
                    case "forex":
                        markdownPath = Path.Combine(prompts, "en", "legal-forex.md");
                        break;
                    default:
                        markdownPath = promptTitle; // Assume the supplied title is a full path to the file
                        break;
                }
            }

            // If neither the localized nor the English file exists, the caller gets an empty
            // string, which ConvertMarkdownToHTML turns into an empty page rather than an error.
            if (!File.Exists(markdownPath))
            {
                return string.Empty;
            }

            return File.ReadAllText(markdownPath);
        }

        /// <summary>
        /// Returns only a style element, to be placed before rendered HTML; the scrollbar rules
        /// take effect only in WebKit-based renderers.
        /// </summary>
        public static string BaseMarkdownCSSDark()
        {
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
        /// A new pipeline is built on every call; the extensions enabled here decide which syntax
        /// beyond core markdown, such as alert blocks, grid tables and task lists, renders as HTML
        /// rather than as literal text.
        /// </summary>
        public static string ConvertMarkdownToHTML(string markdownContent)
        {
            var pipeline = new MarkdownPipelineBuilder()
                .UseEmojiAndSmiley()
                .UseAlertBlocks()
                .UseDefinitionLists()
                .UseGridTables()
                .UseListExtras()
                .UseTaskLists()
                .Build();

            // Convert markdown into HTML
            return Markdown.ToHtml(markdownContent, pipeline);
        }

        /// <summary>
        /// Returns true only when the user confirms the dialog and the write succeeds. Cancelling
        /// returns false without a message, and a write failure shows the exception message in a
        /// box and also returns false. An existing file at the chosen path is overwritten.
        /// </summary>
        public static bool SaveHtmlFile(string htmlContent, string filename = "")
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "HTML Files (*.html)|*.html|All Files (*.*)|*.*";
                saveFileDialog.DefaultExt = "html";
                saveFileDialog.FileName = filename;
                saveFileDialog.Title = "Save HTML File";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        File.WriteAllText(saveFileDialog.FileName, htmlContent);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Error saving file:\n{ex.Message}", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Any dialog result other than OK, including closing the window, is reported as Cancel, so
        /// callers in consent mode can treat everything but OK as refusal.
        /// </summary>
        public static DialogResult ShowLegalDialog(string promptTitle, string headerText, bool consentMode = false, string agreeText = "Done")
        {
            using (var dialog = new go.win.forms.DialogLegal())
            {
                dialog.consentMode = consentMode;
                dialog.AgreeText = agreeText;
                // The prompt is loaded and rendered before the dialog is shown, so a missing file
                // shows as an empty document.
                dialog.LoadedMarkdown = ConvertMarkdownToHTML(LoadMarkdownPrompt(promptTitle));
                dialog.LoadedMarkdownHeader = headerText;
                
                return dialog.ShowDialog() == DialogResult.OK ? DialogResult.OK : DialogResult.Cancel;
            }
        }
    }
}
