/*
 * Tests the Activity window against log entries tagged with a fresh GUID, so rows left by other
 * tests or earlier runs are filtered out by that tag. Open resets settings, builds and shows the
 * form on the UI thread, then pumps messages until FormActivity.isLoading clears. It finds the
 * list and toolbar by control name, hands them to the test and always disposes the form. ClickView
 * changes a view filter and pumps until the refresh ends. One test checks ordering, grouping and
 * the error and debug filters; the other exports selected rows to CSV and reads the file back.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using PelsaTec.Interop.Logging;
using PelsaTec.Languages;
using Xunit;

namespace PelsaTec.Tests
{
    // The Activity window on entries the test writes through MyLogger; made on the UI thread and driven through its
    // own handlers, with its message queue pumped while their async refreshes run.
    public class ActivityTests
    {
        /// <summary>
        /// Calls Application.DoEvents every 20 ms until done returns true, so the refresh's
        /// continuations on the UI thread can run; after 20 seconds the assert fails the test
        /// instead of letting it hang.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.UtcNow < end, "The Activity window did not finish refreshing.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static void Open(Action<FormActivity, BetterListView, ToolStrip> test) => Ui.Run(() =>
        {
            // Fresh settings give default view filters (debug hidden, errors shown), which the
            // expected rows of the first test depend on.
            MySettings.CurrentSettings = new PelsaTec.Settings.Setting();
            var form = new FormActivity();
            try
            {
                form.Show();
                Pump(() => !FormActivity.isLoading);
                test(form, (BetterListView)form.Controls.Find("listview_logs", true)[0], (ToolStrip)form.Controls.Find("toolstrip_logsMain", true)[0]);
            }
            finally
            {
                form.Dispose();
            }
        });

        // Clicks an item of the View menu and waits for the refresh it starts (the timeframe button is off meanwhile).
        static void ClickView(ToolStrip bar, string name)
        {
            ((ToolStripDropDownItem)bar.Items["toolstripbutton_logsMain_FilterActivity"]).DropDownItems[name].PerformClick();
            Pump(() => bar.Items["toolstripbutton_logsMain_TimeframeBar"].Enabled);
        }

        /// <summary>
        /// Only rows with at least four subitems whose fourth (index 3, the message) contains the
        /// tag count; the tests read the level from index 1.
        /// </summary>
        static BetterListViewItem[] Rows(BetterListView list, string tag) =>
            list.Items.Cast<BetterListViewItem>().Where(i => i.SubItems.Count > 3 && i.SubItems[3].Text.Contains(tag)).ToArray();

        static string[] Messages(BetterListView list, string tag) => Rows(list, tag).Select(i => i.SubItems[3].Text).ToArray();

        [Fact]
        public void ListsEntriesByAgeAndTheViewFiltersNarrowThem()
        {
            // The "N" format gives 32 hex digits without hyphens, so the tag is one word that
            // other messages will not contain.
            string tag = Guid.NewGuid().ToString("N");
            MyLogger.WriteLog(MyLogger.LogAction.Info, MyLogger.LogActionType.Create, "created " + tag);
            MyLogger.WriteLog(MyLogger.LogAction.Error, MyLogger.LogActionType.Error, "failed " + tag);
            MyLogger.WriteLog(MyLogger.LogAction.Debug, MyLogger.LogActionType.Modify, "traced " + tag);

            Open((form, list, bar) =>
            {
                // Newest first; debug entries are hidden by default.
                Assert.Equal(new[] { "failed " + tag, "created " + tag }, Messages(list, tag));
                // All three entries were written moments before, so every tagged row falls in the
                // past-minute group.
                Assert.All(Rows(list, tag), i => Assert.Equal(MyLanguage.CurrentLanguage.WindowActivity.GroupPastMinute, i.Group.Header));
                Assert.Equal("Error", Rows(list, tag)[0].SubItems[1].Text);

                ClickView(bar, "toolstripbutton_logsMain_ShowErrors");
                // The first click turns the error filter off, which removes "failed" and leaves
                // only "created".
                Assert.False(MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewError);
                Assert.Equal(new[] { "created " + tag }, Messages(list, tag));

                ClickView(bar, "toolstripbutton_logsMain_showDebug");
                Assert.True(MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewDebug);
                Assert.Equal(new[] { "traced " + tag, "created " + tag }, Messages(list, tag));
                // Turning debug on writes its own log entry, and as the newest row containing
                // "logView" it comes first.
                Assert.Equal("logViewDebug: True", Messages(list, "logView").First());
            });
        }

        [Fact]
        public void ExportsTheSelectedEntriesAsCsv()
        {
            string tag = Guid.NewGuid().ToString("N");
            // The message holds quotes and a comma, so the export must quote the field and double
            // its inner quotes.
            MyLogger.WriteLog(MyLogger.LogAction.Info, MyLogger.LogActionType.Reduce, "reduced \"half\", " + tag);
            MyLogger.WriteLog(MyLogger.LogAction.Warn, MyLogger.LogActionType.Warning, "warned " + tag);
            string file = Path.Combine(Path.GetTempPath(), tag + ".csv");

            Open((form, list, bar) =>
            {
                var rows = Rows(list, tag);
                foreach (var row in rows) row.Selected = true;
                form.SaveSelectedLogEntriesAsCSV(file);

                // The file must start with the UTF-8 byte order mark EF BB BF.
                Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, File.ReadAllBytes(file).Take(3));
                // Rows come newest first, so the warning precedes the info entry; "half" in quotes
                // becomes ""half"" inside the quoted field.
                Assert.Equal(new[]
                {
                    MyLanguage.CurrentLanguage.WindowActivity.CSVHeaders,
                    $"\"{rows[0].Text}\",\"Warn\",\"Warning\",\"warned {tag}\"",
                    $"\"{rows[1].Text}\",\"Info\",\"Reduce\",\"reduced \"\"half\"\", {tag}\""
                }, File.ReadAllLines(file));
            });
        }
    }
}
