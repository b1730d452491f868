/*
 * Reads the application's activity log files, filters the entries by timeframe, level and activity
 * type, and shows them in a list view grouped by age. The same window edits local logging settings
 * and exports selected rows as CSV. FormLoad runs the setup methods and then LogUpdateAndRefresh,
 * which parses every log file into the static logEntries, has RefreshLogView find the checked
 * timeframe menu item, and passes its start/end range to PopulateListviewLogs. Every user change
 * is written to MySettings.CurrentSettings and saved at once. The static isLoading flag stops
 * handlers that fire while saved values are loaded into controls from writing those values
 * straight back.
 */
using ComponentOwl.BetterListView;
using PelsaTec.Helpers;
using PelsaTec.Helpers.Forms;
using PelsaTec.Interop.Helpers;
using PelsaTec.Interop.Logging;
using PelsaTec.Interop.Strings;
using PelsaTec.Languages;
using PelsaTec.Oracle.Framework.Logger;
using PelsaTec.Settings;
using PelsaTec.Themes;
using go.ui.Controls;
using go.ui.Forms;
using NLog;
using NLog.Config;
using NLog.Targets;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dark.Net;
using PelsaTec.Extensions;

namespace PelsaTec
{
    public partial class FormActivity : DarkForm
    {
        /// <summary>
        /// Static, so every instance of the form shares it. It starts true and is cleared only
        /// after the first awaited refresh in FormLoad. The combo and numeric handlers return early
        /// while it is true.
        /// </summary>
        public static bool isLoading = true;

        /// <summary>
        /// Static and null until RefreshLogEntries first runs. Its order is the reverse of what
        /// ParseLogFilesAsync returns. PopulateListviewLogs filters it, and LogUpdateAndRefresh
        /// reports its Count as the total.
        /// </summary>
        public static List<MyLogger.LogEntry> logEntries;

        /// <summary>
        /// The theme is picked once from the process dark-mode state when the form is built.
        /// </summary>
        public FormActivity()
        {
            this.InitializeComponent();
            this.RenderTheme(DarkNet.Instance.EffectiveCurrentProcessThemeIsDark);
        }
        /// <summary>
        /// The order matters. SetupLanguage fills the four combo items before SetupPreferences sets
        /// SelectedIndex. SetupPreferences builds the timeframe dropdown that RefreshLogView reads
        /// to decide what to show.
        /// </summary>
        private async void FormLoad(object sender, EventArgs e)
        {
            isLoading = true;
            this.SetupImages();
            this.SetupLanguage();
            this.SetupPreferences();
            this.SetupGeneral();
            await this.LogUpdateAndRefresh();
            isLoading = false;
        }

        /// <summary>
        /// Only the size is saved here. The location is saved when the form closes.
        /// </summary>
        private void FormResizeEnd(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.ActivitySettings.Display.Size = this.Size;
            MySettingsHelpers.Save();
        }
        private void FormOnClosing(object sender, FormClosingEventArgs e)
        {
            // Read back in SetupPreferences, where (0,0) is treated as "no saved position".
            MySettings.CurrentSettings.ActivitySettings.Display.XY = this.Location;
            MySettingsHelpers.Save();
        }
        /// <summary>
        /// Sets only the form's own colours. In light mode the two colours swap roles.
        /// </summary>
        private void RenderTheme(bool isDarkTheme)
        {
            this.BackColor = isDarkTheme ? MyAppTheme.UI.BackgroundDark : Color.WhiteSmoke;
            this.ForeColor = isDarkTheme ? Color.WhiteSmoke : MyAppTheme.UI.BackgroundDark;
        }
        /// <summary>
        /// The Save and clipboard images set here are swapped for a green check after a successful
        /// export, and timers restore these same images.
        /// </summary>
        private void SetupImages()
        {
            this.Icon = ImageHelper.ConvertPngResourceToIcon(renlavik.Icons.App.App16.fxgp_res_timer_gray);

            this.toolstripbutton_logsMain_TimeframeBar.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_calendar_red;
            this.picture_settings_endDate.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_calendar_red;
            this.picture_settings_startDate.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_calendar_red;
            this.toolstripbutton_logsMain_FilterActivity.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_view_red;
            this.toolstripbutton_logsMain_SettingsView.Image = renlavik.Icons.Toolbar.Toolbar16.fxgp_res_settings_blue;
            this.toolstripbutton_logsMain_Save.Image = renlavik.Icons.Action.Action16.fxgp_res_save_blue;
            this.toolstripbutton_logsMain_toClipboard.Image = renlavik.Icons.Action.Action16.fxgp_res_copy;
            this.toolstripbutton_logsMain_help.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_help_16;
            this.toolstripbutton_logsMain_refresh.Image = renlavik.Icons.Action.Action16.fxgp_res_sync_blue;
        }
        /// <summary>
        /// Assigning control values here raises their change events. The combo and numeric handlers
        /// ignore those events because isLoading is still true.
        /// </summary>
        private void SetupPreferences()
        {
            this.datepick_Settings_startTime.CustomFormat = MySettings.CurrentSettings.GeneralSettings.DateFormat;
            this.datepick_Settings_endTime.CustomFormat = MySettings.CurrentSettings.GeneralSettings.DateFormat;

            FormHelpers.SetFormOnTop(this, MySettings.CurrentSettings.HomeSettings.Display.TopMost);
            this.Size = MySettings.CurrentSettings.ActivitySettings.Display.Size;
            Point position = MySettings.CurrentSettings.ActivitySettings.Display.XY;
            // A saved position of exactly (0,0) cannot be told apart from an unsaved one, so such
            // a window is centred instead.
            if (position.X == 0 && position.Y == 0)
                FormHelpers.CenterFormOnDesktop(this);
            else
                this.Location = position;

            // Must run before the first refresh, because RefreshLogView picks the range from
            // whichever dropdown item this marks as checked.
            this.PopulateTimeframeBarDropdownItems();

            // GetValueOrDefault(true) shows an unset filter as checked. PopulateListviewLogs
            // filters on the stored values, where only an explicit true admits entries, not on
            // these check marks.
            this.toolstripbutton_logsMain_showDebug.Checked = MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewDebug.GetValueOrDefault(true);
            // Defaults to 365 days when unset. The control's Maximum is 10000.
            this.numeric_logs_Settings_TrackPeriod.Value = MySettings.CurrentSettings.ActivitySettings.Settings.LogPastDays.GetValueOrDefault(365);
            // An unset level gives index 0, the first combo item added by SetupLanguage.
            this.combo_logs_Settings_TrackActivity.SelectedIndex = MySettings.CurrentSettings.ActivitySettings.Settings.LogLevel.GetValueOrDefault();
            this.toolstripbutton_logsMain_ShowInformation.Checked = MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewInfo.GetValueOrDefault(true);
            this.toolstripbutton_logsMain_ShowErrors.Checked = MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewError.GetValueOrDefault(true);
            this.toolstripbutton_logsMain_ShowWarnings.Checked = MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewWarn.GetValueOrDefault(true);
            this.toolstripbutton_logsMain_ShowAppNotices.Checked = MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewAppNotice.GetValueOrDefault(true);
            this.toolstripbutton_logsMain_ShowCreateOrders.Checked = MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewCreate.GetValueOrDefault(true);
            this.toolstripbutton_logsMain_ShowModifyOrders.Checked = MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewModify.GetValueOrDefault(true);
            this.toolstripbutton_logsMain_ShowReduceOrders.Checked = MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewReduce.GetValueOrDefault(true);
            // The branches below overwrite this check state again.
            this.toolstripbutton_logsMain_SettingsView.Checked = MySettings.CurrentSettings.ActivitySettings.Settings.ExtraPanel.GetValueOrDefault();

            // The custom timeframe's date pickers sit in the settings panel, so that panel is
            // forced open whatever ExtraPanel says.
            if (MySettings.CurrentSettings.ActivitySettings.Settings.Timeframe == "logsMain_TimeframeCustom")
            {
                this.splitter_logs_Main.Panel1Collapsed = false;
                this.toolstripbutton_logsMain_SettingsView.Checked = true;
            }
            else
            {
                if (MySettings.CurrentSettings.ActivitySettings.Settings.ExtraPanel.GetValueOrDefault())
                {
                    this.splitter_logs_Main.Panel1Collapsed = false;
                    this.toolstripbutton_logsMain_SettingsView.Checked = true;
                }
                else
                {
                    this.splitter_logs_Main.Panel1Collapsed = true;
                    this.toolstripbutton_logsMain_SettingsView.Checked = false;
                }
            }

        }
        private void SetupGeneral()
        {
            this.label_statusbar_logsListStatus.ForeColor = Color.Pink;
            // Clicking this label passes the same text to FileHelpers.Launch.
            this.label_logs_Settings_TrackDirectory.Text = MyLogger.LogReturnLoggingDirectory();

        }
        private void SetupLanguage()
        {
            this.toolstripbutton_logsMain_refresh.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.Refresh;
            this.toolstripbutton_logsMain_toClipboard.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.CopytoClipboard;
            this.toolstripbutton_logsMain_Save.Text = MyLanguage.CurrentLanguage.WindowActivity.SaveLogEntriesCSV;
            this.toolstripbutton_logsMain_help.Text = MyLanguage.CurrentLanguage.WindowHome.HelpDocuments;
            // Columns are rebuilt here so that their captions come from ReturnColumnAlias in the
            // current language.
            this.LoadListviewLogColumnsFromSettings();
            this.toolstripbutton_logsMain_FilterActivity.Text = MyLanguage.CurrentLanguage.GeneralAppLabels.View;
            this.Text = MyLanguage.CurrentLanguage.WindowHome.Activity + " - " + AppStrings.AppName;
            this.toolstripbutton_logsMain_ShowCreateOrders.Text = MyLanguage.CurrentLanguage.WindowActivity.ShowCreate ?? "";
            this.toolstripbutton_logsMain_ShowModifyOrders.Text = MyLanguage.CurrentLanguage.WindowActivity.ShowModify ?? "";
            this.toolstripbutton_logsMain_ShowReduceOrders.Text = MyLanguage.CurrentLanguage.WindowActivity.ShowReduce ?? "";
            this.toolstripbutton_logsMain_ShowInformation.Text = MyLanguage.CurrentLanguage.WindowActivity.ShowInformation ?? "";
            this.toolstripbutton_logsMain_ShowErrors.Text = MyLanguage.CurrentLanguage.WindowActivity.ShowErrors ?? "";
            this.toolstripbutton_logsMain_ShowWarnings.Text = MyLanguage.CurrentLanguage.WindowActivity.ShowWarnings ?? "";
            this.toolstripbutton_logsMain_ShowAppNotices.Text = MyLanguage.CurrentLanguage.WindowActivity.ShowNotices ?? "";
            this.toolstripbutton_logsMain_showDebug.Text = MyLanguage.CurrentLanguage.WindowActivity.ShowDebug ?? "";
            this.label_logs_Settings_Header.Text = MyLanguage.CurrentLanguage.WindowActivity.ActivityHeader;
            this.label_logs_Settings_TrackActivity.Text = MyLanguage.CurrentLanguage.WindowActivity.TrackActivity;
            this.label_logs_Settings_TrackPeriod.Text = MyLanguage.CurrentLanguage.WindowActivity.TrackPeriod;
            this.label_logs_Settings_StoredDirectory.Text = MyLanguage.CurrentLanguage.WindowActivity.Directory;
            this.label_logs_settings_customTimeframe.Text = MyLanguage.CurrentLanguage.WindowActivity.CustomTimeframe;

            // Clearing first keeps repeated calls from adding the items twice. The add order fixes
            // what each index means: 0 simple, 1 verbose, 2 debug, 3 do-not-log. That index is
            // stored as LogLevel and given to OandaLogBridge.
            this.combo_logs_Settings_TrackActivity.Items.Clear();
            this.combo_logs_Settings_TrackActivity.Items.Add(MyLanguage.CurrentLanguage.WindowActivity.SimpleLogs);
            this.combo_logs_Settings_TrackActivity.Items.Add(MyLanguage.CurrentLanguage.WindowActivity.VerboseLogs);
            this.combo_logs_Settings_TrackActivity.Items.Add(MyLanguage.CurrentLanguage.WindowActivity.DebugLogs);
            this.combo_logs_Settings_TrackActivity.Items.Add(MyLanguage.CurrentLanguage.WindowActivity.DoNotLog);
            this.label_logs_Settings_Days.Text = MyLanguage.CurrentLanguage.WindowActivity.Days;
            this.label_logs_settings_customTimeframeStart.Text = MyLanguage.CurrentLanguage.WindowActivity.StartDate;
            this.label_logs_settings_customTimeframeEnd.Text = MyLanguage.CurrentLanguage.WindowActivity.EndDate;

            // Left empty until LogUpdateAndRefresh fills in the status template.
            this.label_statusbar_logsListStatus.Text = "";
            this.label_logs_Settings_LoggingRecommended.Text = MyLanguage.CurrentLanguage.WindowActivity.LoggingRecommended;
            this.toolstripbutton_logsMain_SettingsView.Text = MyLanguage.CurrentLanguage.WindowHome.Settings;

        }

        private void toolstripbutton_logsMain_toClipboard_Click(object sender, EventArgs e)
        {
            CopySelectedLogEntriesToClipboard();
        }
        private void label_logs_Settings_TrackDirectory_Click_1(object sender, EventArgs e)
        {

            // The path comes from the label text that SetupGeneral set, and the second argument is
            // an empty string.
            FileHelpers.Launch(label_logs_Settings_TrackDirectory.Text, "");

        }



        /// <summary>
        /// Clicking the main part of the split button reloads with the current selection. The
        /// dropdown items are handled by TimeframeButton_Click.
        /// </summary>
        private async void toolstripbutton_logsMain_TimeframeBar_ButtonClick(object sender, EventArgs e)
        {
            await LogUpdateAndRefresh();
        }
        private async void toolstripbutton_logsMain_refresh_Click(object sender, EventArgs e)
        {
            await LogUpdateAndRefresh();
        }
        private void toolstripbutton_logsMain_Save_Click(object sender, EventArgs e)
        {
            SaveSelectedLogEntriesAsCSV();
        }
        /// <summary>
        /// Shows or hides the settings panel and keeps the button's check mark in step with it. The
        /// change is logged with 0 for shown and 1 for hidden.
        /// </summary>
        private void toolstripbutton_logsMain_SettingsView_Click(object sender, EventArgs e)
        {
            if (this.splitter_logs_Main.Panel1Collapsed)
            {
                this.splitter_logs_Main.Panel1Collapsed = false;
                this.toolstripbutton_logsMain_SettingsView.Checked = true;

                MyLogger.CreateLogChange("activityLogDisplaySettings", 0);
            }
            else
            {
                this.splitter_logs_Main.Panel1Collapsed = true;
                this.toolstripbutton_logsMain_SettingsView.Checked = false;

                MyLogger.CreateLogChange("activityLogDisplaySettings", 1);
            }

            // Stored as the visible state, so on the next load SetupPreferences opens the panel
            // when this is true.
            MySettings.CurrentSettings.ActivitySettings.Settings.ExtraPanel = !this.splitter_logs_Main.Panel1Collapsed;
            MySettingsHelpers.Save();
        }
        private void toolstripbutton_logsMain_help_Click(object sender, EventArgs e)
        {
            MyDocumentationHelper.ShowDocumentationDialog(this, "Guide\\Main\\Activity\\index.html");
        }
        /// <summary>
        /// CheckOnClick has already flipped Checked before Click fires, so the stored value is the
        /// new state. The handler saves it, logs it and then does a full reload, which also
        /// re-reads the log files from disk. The sibling handlers below follow the same pattern for
        /// their own filter.
        /// </summary>
        private async void toolstripbutton_logsMain_ShowInformation_Click(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewInfo = toolstripbutton_logsMain_ShowInformation.Checked;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logViewInfo", toolstripbutton_logsMain_ShowInformation.Checked.ToString());

            await LogUpdateAndRefresh();
        }
        private async void toolstripbutton_logsMain_ShowErrors_Click(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewError = toolstripbutton_logsMain_ShowErrors.Checked;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logViewError", toolstripbutton_logsMain_ShowErrors.Checked.ToString());

            await LogUpdateAndRefresh();
        }
        private async void toolstripbutton_logsMain_ShowWarnings_Click(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewWarn = toolstripbutton_logsMain_ShowWarnings.Checked;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logViewWarn", toolstripbutton_logsMain_ShowWarnings.Checked.ToString());

            await LogUpdateAndRefresh();
        }
        private async void toolstripbutton_logsMain_ShowAppNotices_Click(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewAppNotice = toolstripbutton_logsMain_ShowAppNotices.Checked;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logViewAppNotice", toolstripbutton_logsMain_ShowAppNotices.Checked.ToString());

            await LogUpdateAndRefresh();
        }
        private async void toolstripbutton_logsMain_ShowCreateOrders_Click(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewCreate = toolstripbutton_logsMain_ShowCreateOrders.Checked;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logViewCreate", toolstripbutton_logsMain_ShowCreateOrders.Checked.ToString());

            await LogUpdateAndRefresh();
        }
        private async void toolstripbutton_logsMain_ShowModifyOrders_Click(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewModify = toolstripbutton_logsMain_ShowModifyOrders.Checked;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logViewModify", toolstripbutton_logsMain_ShowModifyOrders.Checked.ToString());

            await LogUpdateAndRefresh();
        }
        private async void toolstripbutton_logsMain_ShowReduceOrders_Click(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewReduce = toolstripbutton_logsMain_ShowReduceOrders.Checked;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logViewReduce", toolstripbutton_logsMain_ShowReduceOrders.Checked.ToString());

            await LogUpdateAndRefresh();
        }

        /// <summary>
        /// Same pattern as the other view filters. PopulateListviewLogs turns ViewDebug into the
        /// Debug level rather than into an activity type.
        /// </summary>
        private async void toolstripbutton_logsMain_showDebug_Click(object sender, EventArgs e)
        {
            MySettings.CurrentSettings.ActivitySettings.ViewFilters.ViewDebug = toolstripbutton_logsMain_showDebug.Checked;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logViewDebug", toolstripbutton_logsMain_showDebug.Checked.ToString());

            await LogUpdateAndRefresh();
        }

        private async void toolstripbutton_logsMain_ShowCloseOrders_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The warning label is updated before the isLoading check, so it also reflects the loaded
        /// setting when the form opens.
        /// </summary>
        private void combo_logs_Settings_TrackActivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.combo_logs_Settings_TrackActivity.SelectedIndex == 3)
                this.label_logs_Settings_LoggingRecommended.Visible = true;
            else
                this.label_logs_Settings_LoggingRecommended.Visible = false;

            if (isLoading)
                return;

            // Applied to OandaLogBridge straight away, and also saved so that SetupPreferences
            // restores it.
            OandaLogBridge.LogLevel = this.combo_logs_Settings_TrackActivity.SelectedIndex;
            MySettings.CurrentSettings.ActivitySettings.Settings.LogLevel = this.combo_logs_Settings_TrackActivity.SelectedIndex;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logActivityLevel", this.combo_logs_Settings_TrackActivity.SelectedIndex);
        }
        /// <summary>
        /// The day count becomes MaxArchiveFiles on the NLog file target named "logfile". For
        /// example, 365 keeps at most 365 archive files. If no target has that name, nothing is
        /// applied, saved or logged.
        /// </summary>
        private void numeric_logs_Settings_TrackPeriod_ValueChanged_1(object sender, EventArgs e)
        {
            // The cast truncates the decimal Value. The control shows whole numbers by default.
            int value = (int)this.numeric_logs_Settings_TrackPeriod.Value;

            LoggingConfiguration config = NLog.LogManager.Configuration;
            FileTarget target = config.FindTargetByName<FileTarget>("logfile");

            if (target != null)
            {
                if (isLoading)
                    return;

                target.MaxArchiveFiles = value;
                config.FindTargetByName<FileTarget>("logfile").MaxArchiveFiles = value;
                // Reassigning LogManager.Configuration makes NLog reload the configuration, so the
                // new archive limit takes effect.
                NLog.LogManager.Configuration = config;

                MySettings.CurrentSettings.ActivitySettings.Settings.LogPastDays = value;
                MySettingsHelpers.Save();
                MyLogger.CreateLogChange("logPastDays", (int)this.numeric_logs_Settings_TrackPeriod.Value);
            }
        }
        /// <summary>
        /// Any width change saves the name and width of every column, not only the one resized.
        /// </summary>
        private void listview_logs_ColumnWidthChanged(object sender, BetterListViewColumnWidthChangedEventArgs eventArgs)
        {
            this.SaveActivityColumnSettings();
        }
        /// <summary>
        /// Any change to either picker reloads the list, even when the custom timeframe is not the
        /// one selected.
        /// </summary>
        private async void toolstripitem_datepick_startTime_ValueChanged(object sender, EventArgs e)
        {
            await LogUpdateAndRefresh();
        }
        private async void toolstripitem_datepick_endTime_ValueChanged(object sender, EventArgs e)
        {
            await LogUpdateAndRefresh();
        }
        /// <summary>
        /// Saved in the current Columns order. LoadListviewLogColumnsFromSettings recreates the
        /// columns in exactly this order.
        /// </summary>
        private void SaveActivityColumnSettings()
        {
            List<ColumnOrder> savedColumns = new List<ColumnOrder>();
            foreach (BetterListViewColumnHeader column in listview_logs.Columns)
            {
                savedColumns.Add(new ColumnOrder
                {
                    Name = column.Name,
                    Width = column.Width
                });
            }
            MySettings.CurrentSettings.ActivitySettings.ColumnLogs = savedColumns;
            MySettingsHelpers.Save();
        }
        /// <summary>
        /// Turns a stored column name into its localized caption. An unknown name gets an empty
        /// header.
        /// </summary>
        private string ReturnColumnAlias(string column)
        {
            switch (column)
            {
                case "listview_logs_column_time":
                    return MyLanguage.CurrentLanguage.WindowHome.Time;
                case "listview_logs_column_type":
                    return MyLanguage.CurrentLanguage.WindowHome.Type;
                case "listview_logs_column_activity":
                    return MyLanguage.CurrentLanguage.WindowHome.Activity;
                case "listview_logs_column_message":
                    return MyLanguage.CurrentLanguage.WindowHome.Message;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Used only when no column layout has been saved. The default widths add up to 690 pixels.
        /// </summary>
        private List<BetterListViewColumnHeader> InitialAccountColumns()
        {
            var columns = new List<(string Name, int Width)>
    {
        ("listview_logs_column_time", 165),
        ("listview_logs_column_type", 85),
        ("listview_logs_column_activity", 85),
        ("listview_logs_column_message", 355)
    };

            return columns.Select(c => new BetterListViewColumnHeader
            {
                Name = c.Name,
                Text = ReturnColumnAlias(c.Name),
                Width = c.Width,
            }).ToList();
        }
        /// <summary>
        /// BeginUpdate/EndUpdate batch the rebuild so the list redraws once.
        /// </summary>
        private void LoadListviewLogColumnsFromSettings()
        {
            this.listview_logs.BeginUpdate();
            this.listview_logs.Columns.Clear();

            this.listview_logs.View = BetterListViewView.Detail;
            this.listview_logs.FullRowSelect = true;
            this.listview_logs.GridLines = BetterListViewGridLines.Vertical | BetterListViewGridLines.Horizontal;

            // A saved list is used whenever it is non-null. An empty saved list therefore leaves
            // the view with no columns.
            if (MySettings.CurrentSettings.ActivitySettings.ColumnLogs == null)
            {
                this.listview_logs.Columns.AddRange(this.InitialAccountColumns());
            }
            else
            {
                foreach (ColumnOrder column in MySettings.CurrentSettings.ActivitySettings.ColumnLogs)
                {
                    var listViewColumn = new BetterListViewColumnHeader
                    {
                        Name = column.Name,
                        Text = ReturnColumnAlias(column.Name),
                        Width = column.Width,
                    };
                    this.listview_logs.Columns.Add(listViewColumn);
                }
            }
            this.listview_logs.EndUpdate();
        }
        /// <summary>
        /// With nothing selected it shows an error and never opens the dialog. The file is written
        /// only when the dialog returns OK.
        /// </summary>
        public void SaveSelectedLogEntriesAsCSV()
        {
            if (listview_logs.SelectedItems.Count == 0)
            {
                DarkMessageBox.ShowError(this, MyLanguage.CurrentLanguage.WindowActivity.NoItemsSelectedToSave, MyLanguage.CurrentLanguage.GeneralAppLabels.Save);
                return;
            }
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = MyLanguage.CurrentLanguage.GeneralAppLabels.CSVFiles + " (*.csv)|*.csv";
                saveFileDialog.Title = MyLanguage.CurrentLanguage.WindowActivity.SaveLogEntriesCSV;
                saveFileDialog.DefaultExt = "csv";
                saveFileDialog.AddExtension = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    SaveSelectedLogEntriesAsCSV(saveFileDialog.FileName);
            }
        }
        /// <summary>
        /// Writes the selected rows to the file (the Save button's job once a file is chosen).
        /// </summary>
        public void SaveSelectedLogEntriesAsCSV(string fileName)
        {
            // Rows use the same layout as CopySelectedLogEntriesToClipboard, so both exports
            // produce identical text.
            StringBuilder csvBuilder = new StringBuilder();

            // The localized header line is written as it stands, without the quoting that
            // EscapeCsvField applies to data fields.
            csvBuilder.AppendLine(MyLanguage.CurrentLanguage.WindowActivity.CSVHeaders);

            foreach (BetterListViewItem item in listview_logs.SelectedItems)
            {
                string time = EscapeCsvField(item.Text);
                // SubItems index 0 holds the item's own text, so type, activity and message sit at
                // indices 1 to 3. The "nothing to view" row has only its first column, so its
                // other three fields come out empty.
                string type = item.SubItems.Count > 1 ? EscapeCsvField(item.SubItems[1].Text) : "";
                string activity = item.SubItems.Count > 2 ? EscapeCsvField(item.SubItems[2].Text) : "";
                string message = item.SubItems.Count > 3 ? EscapeCsvField(item.SubItems[3].Text) : "";
                // Rows follow the order of SelectedItems.
                csvBuilder.AppendLine($"{time},{type},{activity},{message}");
            }

            try
            {
                // Encoding.UTF8 writes a byte-order mark at the start of the file.
                File.WriteAllText(fileName, csvBuilder.ToString(), Encoding.UTF8);
                MyLogger.CreateLogNotify($"Saved to {fileName}", MyLogger.LogActionType.None);

                this.toolstripbutton_logsMain_Save.Text = MyLanguage.CurrentLanguage.WindowHome.Saved;
                this.toolstripbutton_logsMain_Save.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;

                // This is a WinForms Timer, so Tick runs on the UI thread. It fires once after 5.1
                // seconds, restores the Save button's text and image, and then stops and disposes
                // itself. Saving again within that window starts a separate timer.
                Timer copyTimer = new Timer();
                copyTimer.Interval = 5100;
                copyTimer.Tick += (s, args) =>
                {
                    this.toolstripbutton_logsMain_Save.Text = MyLanguage.CurrentLanguage.WindowActivity.SaveLogEntriesCSV;
                    this.toolstripbutton_logsMain_Save.Image = renlavik.Icons.Action.Action16.fxgp_res_save_blue;
                    copyTimer.Stop();
                    copyTimer.Dispose();
                };
                copyTimer.Start();
            }
            catch (IOException ex)
            {
                MyLogger.CreateLogError(ex.Message, MyLogger.LogActionType.None);
                DarkMessageBox.ShowError(this, $"Error saving file: {ex.Message}", "Save Error");
            }
        }
        /// <summary>
        /// Copies the same CSV text that the Save button writes to a file. The feedback icon and
        /// timer work as in SaveSelectedLogEntriesAsCSV.
        /// </summary>
        public void CopySelectedLogEntriesToClipboard()
        {
            if (listview_logs.SelectedItems.Count == 0)
            {
                DarkMessageBox.ShowError(this, MyLanguage.CurrentLanguage.WindowActivity.NoItemsSelectedToCopy, MyLanguage.CurrentLanguage.GeneralAppLabels.CopytoClipboard);
                return;
            }

            StringBuilder csvBuilder = new StringBuilder();
            csvBuilder.AppendLine(MyLanguage.CurrentLanguage.WindowActivity.CSVHeaders);
            foreach (BetterListViewItem item in listview_logs.SelectedItems)
            {
                string time = EscapeCsvField(item.Text);
                string type = item.SubItems.Count > 1 ? EscapeCsvField(item.SubItems[1].Text) : "";
                string activity = item.SubItems.Count > 2 ? EscapeCsvField(item.SubItems[2].Text) : "";
                string message = item.SubItems.Count > 3 ? EscapeCsvField(item.SubItems[3].Text) : "";
                csvBuilder.AppendLine($"{time},{type},{activity},{message}");
            }

            // Catches any exception here. Clipboard.SetText can throw when another process holds
            // the clipboard.
            try
            {
                Clipboard.SetText(csvBuilder.ToString());

                MyLogger.CreateLogNotify($"Copied selected log entries to clipboard", MyLogger.LogActionType.None);

                this.toolstripbutton_logsMain_toClipboard.Text = MyLanguage.CurrentLanguage.WindowHome.Copied;
                this.toolstripbutton_logsMain_toClipboard.Image = renlavik.Icons.Prompts.Prompts16.fxgp_res_check_square_green;

                Timer copyTimer = new Timer();
                copyTimer.Interval = 5100;
                copyTimer.Tick += (s, args) =>
                {
                    // The button is restored to WindowHome.CopyClipboard, while SetupLanguage
                    // first set it from GeneralAppLabels.CopytoClipboard.
                    this.toolstripbutton_logsMain_toClipboard.Text = MyLanguage.CurrentLanguage.WindowHome.CopyClipboard;
                    this.toolstripbutton_logsMain_toClipboard.Image = renlavik.Icons.Action.Action16.fxgp_res_copy;
                    copyTimer.Stop();
                    copyTimer.Dispose();
                };
                copyTimer.Start();
            }
            catch (Exception ex)
            {
                MyLogger.CreateLogError(ex.Message, MyLogger.LogActionType.None);
                DarkMessageBox.ShowError(this, $"Error copying to clipboard: {ex.Message}", "Clipboard Error");
            }
        }
        /// <summary>
        /// Every field is quoted and inner quotes are doubled. For example, say "hi" becomes "say
        /// ""hi""". A null field becomes a pair of empty quotes.
        /// </summary>
        private string EscapeCsvField(string field)
        {
            if (field == null)
                return "\"\"";
            field = field.Replace("\"", "\"\"");
            return $"\"{field}\"";
        }
        /// <summary>
        /// Treats null as false.
        /// </summary>
        private bool IsEnabled(bool? flag) => flag.GetValueOrDefault();
        /// <summary>
        /// Rebuilds the list from logEntries for the inclusive range [start, end]. It then applies
        /// the level and type filters, stops after 1,250 rows, and puts each row in the first age
        /// group whose span covers its age.
        /// </summary>
        private void PopulateListviewLogs(DateTime start, DateTime end)
        {
            this.listview_logs.BeginUpdate();
            this.listview_logs.Items.Clear();
            this.listview_logs.Groups.Clear();

            (string, TimeSpan)[] groupRanges =
            {
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPastMinute, TimeSpan.FromMinutes(1)),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPast5Minutes, TimeSpan.FromMinutes(5)),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPast15Minutes, TimeSpan.FromMinutes(15)),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPastHour, TimeSpan.FromHours(1)),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupToday, TimeSpan.FromHours(DateTime.Now.Hour + DateTime.Now.Minute / 60.0)),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPast24Hours, TimeSpan.FromDays(1)),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupThisWeek, TimeSpan.FromDays((int)DateTime.Now.DayOfWeek)),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupThisMonth, TimeSpan.FromDays(DateTime.Now.Day - 1)),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPast30Days, TimeSpan.FromDays(30)),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupNone, TimeSpan.FromDays(0))
            };

            // Keyed by caption, so the localized group captions must be distinct, because
            // ToDictionary throws on a duplicate key.
            var groups = groupRanges.ToDictionary(
                g => g.Item1,
                g => new BetterListViewGroup(g.Item1)
            );

            // All groups are added, including empty ones.
            foreach (var group in groups.Values)
            {
                group.Image = renlavik.Icons.App.App16.fxgp_res_timer_gray;
                this.listview_logs.Groups.Add(group);
            }

            // Both ends are inclusive. logEntries must already be loaded by RefreshLogEntries.
            var filteredLogs = logEntries
                .Where(log => log.Timestamp >= start && log.Timestamp <= end)
                .ToList();

            // The placeholder row appears only when nothing falls in the time range. If entries
            // are in range but every one is filtered out, the list is left empty.
            if (filteredLogs.Count > 0)
            {
                var allowedLevels = new List<MyLogger.LogAction>();
                var view = MySettings.CurrentSettings.ActivitySettings.ViewFilters;

                // Comparing with true means an unset (null) filter hides that level.
                if (view.ViewInfo == true) allowedLevels.Add(MyLogger.LogAction.Info);
                if (view.ViewWarn == true) allowedLevels.Add(MyLogger.LogAction.Warn);
                if (view.ViewError == true) allowedLevels.Add(MyLogger.LogAction.Error);
                if (view.ViewDebug == true) allowedLevels.Add(MyLogger.LogAction.Debug);

                var allowedTypes = new List<MyLogger.LogActionType>();

                if (view.ViewCreate == true) allowedTypes.Add(MyLogger.LogActionType.Create);
                if (view.ViewModify == true) allowedTypes.Add(MyLogger.LogActionType.Modify);
                if (view.ViewReduce == true) allowedTypes.Add(MyLogger.LogActionType.Reduce);
                if (view.ViewClose == true) allowedTypes.Add(MyLogger.LogActionType.Close);
                // The app-notices filter maps to the None activity type.
                if (view.ViewAppNotice == true) allowedTypes.Add(MyLogger.LogActionType.None);

                // Change entries, and the kinds no view filter names (AlwaysDisplay, Debug, OnlyLog,
                // Error, Warning), are shown whatever the type filters say.
                allowedTypes.Add(MyLogger.LogActionType.Change);

                // An entry needs an allowed level and a type that passes the rule below. Skip(0)
                // passes everything through. Take(1250) keeps the first 1,250 matches in
                // logEntries order.
                foreach (var log in filteredLogs
                    .Where(log => allowedLevels.Contains(log.Level) && (allowedTypes.Contains(log.Type) || log.Type > MyLogger.LogActionType.Change))
                    .Skip(0)
                    .Take(1250))
                {
                    var listItem = new BetterListViewItem
                    {
                        Text = log.Timestamp.ToString(MySettings.CurrentSettings.GeneralSettings.DateFormat + " h:mm:ss.ffff tt")
                    };

                    listItem.SubItems.Add(MyLogger.NameOf(log.Level));
                    listItem.SubItems.Add(MyLogger.NameOf(log.Type));
                    listItem.SubItems.Add(log.Message);

                    // For example, an entry 3 minutes old skips Past minute and lands in Past 5
                    // minutes. An entry 40 days old matches no span and stays ungrouped.
                    var logAge = DateTime.Now - log.Timestamp;

                    var matchedGroup = groupRanges.FirstOrDefault(g => logAge <= g.Item2);
                    // FirstOrDefault returns a default tuple with a null caption when no span
                    // matches, so such rows get no group.
                    if (matchedGroup.Item1 != null)
                        listItem.Group = groups[matchedGroup.Item1];

                    this.listview_logs.Items.Add(listItem);
                }
            }
            else
            {
                var listItem = new BetterListViewItem
                {
                    Text = MyLanguage.CurrentLanguage.WindowActivity.NothingToView
                };
                // Looked up by caption, so it relies on GroupNone having been one of the
                // dictionary keys built above.
                listItem.Group = groups[MyLanguage.CurrentLanguage.WindowActivity.GroupNone];
                this.listview_logs.Items.Add(listItem);
            }

            this.listview_logs.EndUpdate();
        }

        /// <summary>
        /// Turns a timeframe menu name into its start time. The end is always DateTime.Now. An
        /// unknown name returns now, so the range covers almost nothing.
        /// </summary>
        private DateTime ConvertPastMenuNameToDateTimeAgo(string pastString)
        {
            var currentTime = DateTime.Now;
            switch (pastString)
            {
                case "logsMain_Timeframe1min":
                    return currentTime.AddMinutes(-1);
                case "logsMain_Timeframe5min":
                    return currentTime.AddMinutes(-5);
                case "logsMain_Timeframe15min":
                    return currentTime.AddMinutes(-15);
                case "logsMain_Timeframe1hour":
                    return currentTime.AddMinutes(-60);
                case "logsMain_TimeframeToday":
                    return currentTime.Date;
                case "logsMain_Timeframe24hours":
                    return currentTime.AddMinutes(-1440);
                case "logsMain_TimeframeCurrentweek":
                    // A Sunday counts as 7 days back, so on a Sunday this gives the previous
                    // Sunday. On Wednesday the 10th it gives Sunday the 7th at 17:00.
                    var currentWeekSunday = currentTime.AddDays(-(int)(currentTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)currentTime.DayOfWeek));

                    return new DateTime(currentWeekSunday.Year, currentWeekSunday.Month, currentWeekSunday.Day, 17, 0, 0);
                case "logsMain_TimeframeCurrentmonth":

                    // Midnight on the first day of the current month.
                    return new DateTime(currentTime.Year, currentTime.Month, 1);
                case "logsMain_TimeframePast30days":
                    return currentTime.AddMinutes(-43200);
                case "logsMain_TimeframeAll":
                    return DateTime.MinValue;
                // The custom range does not use this value. RefreshLogView takes it from the date
                // pickers instead.
                case "logsMain_TimeframeCustom":
                    return DateTime.MinValue;
                default:
                    return currentTime;
            }
        }
        /// <summary>
        /// Only a checked menu item triggers PopulateListviewLogs. If no item is checked, the list
        /// keeps its previous rows. Separators fail the pattern match and are skipped.
        /// </summary>
        private void RefreshLogView()
        {
            foreach (var item in toolstripbutton_logsMain_TimeframeBar.DropDownItems)
            {
                if (item is ToolStripMenuItem menuItem && menuItem.Checked)
                {
                    if (menuItem.Name == "logsMain_TimeframeCustom")
                    {
                        // Whole days from both pickers. A start of the 3rd and an end of the 5th
                        // cover the 3rd at 00:00 through the 5th at 23:59:59.9999999. An end date
                        // before the start date gives an empty range and the placeholder row.
                        DateTime startTime = datepick_Settings_startTime.Value.Date;
                        DateTime endTime = datepick_Settings_endTime.Value.Date.AddDays(1).AddTicks(-1);
                        this.PopulateListviewLogs(startTime, endTime);
                    }
                    else
                        this.PopulateListviewLogs(ConvertPastMenuNameToDateTimeAgo(menuItem.Name), DateTime.Now);
                }
            }
        }
        /// <summary>
        /// Clears every item, including the current one. TimeframeButton_Click checks the clicked
        /// item again right afterwards.
        /// </summary>
        private void UncheckAllOtherTimeframes()
        {
            foreach (var item in toolstripbutton_logsMain_TimeframeBar.DropDownItems)
            {
                if (item is ToolStripMenuItem menuItem)
                {
                    menuItem.Checked = false;
                }
            }
        }
        private async void TimeframeButton_Click(object sender, EventArgs e)
        {
            UncheckAllOtherTimeframes();
            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
            if (clickedItem != null)
            {
                clickedItem.Checked = true;
                this.toolstripbutton_logsMain_TimeframeBar.Text = $"{MyLanguage.CurrentLanguage.WindowActivity.Timeframe} ({clickedItem.Text})";
                // Tag holds the display text, while the saved setting below holds the item's Name.
                this.toolstripbutton_logsMain_TimeframeBar.Tag = clickedItem.Text;
            }

            // Choosing Custom opens the settings panel so the date pickers can be seen, but it
            // does not change ExtraPanel.
            if (clickedItem.Name == "logsMain_TimeframeCustom")
            {
                this.splitter_logs_Main.Panel1Collapsed = false;
                this.toolstripbutton_logsMain_SettingsView.Checked = true;
            }

            // PopulateTimeframeBarDropdownItems matches this Name on the next load to restore the
            // check mark.
            MySettings.CurrentSettings.ActivitySettings.Settings.Timeframe = clickedItem.Name;
            MySettingsHelpers.Save();

            MyLogger.CreateLogChange("logDisplayTimeframe", clickedItem.Text);

            await this.LogUpdateAndRefresh();
        }
        /// <summary>
        /// Rebuilds all eleven timeframe items and checks the one whose Name equals the saved
        /// Timeframe. If none matches, nothing is checked and the bar keeps its designer text.
        /// </summary>
        private void PopulateTimeframeBarDropdownItems()
        {
            this.toolstripbutton_logsMain_TimeframeBar.DropDownItems.Clear();

            var items = new[]
            {
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPastMinute, "logsMain_Timeframe1min"),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPast5Minutes, "logsMain_Timeframe5min"),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPast15Minutes, "logsMain_Timeframe15min"),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPastHour, "logsMain_Timeframe1hour"),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupToday, "logsMain_TimeframeToday"),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPast24Hours, "logsMain_Timeframe24hours"),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupThisWeek, "logsMain_TimeframeCurrentweek"),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupThisMonth, "logsMain_TimeframeCurrentmonth"),
                (MyLanguage.CurrentLanguage.WindowActivity.GroupPast30Days, "logsMain_TimeframePast30days"),
                (MyLanguage.CurrentLanguage.WindowActivity.all, "logsMain_TimeframeAll"),
                (MyLanguage.CurrentLanguage.WindowActivity.Custom, "logsMain_TimeframeCustom")
            };

            foreach (var (text, name) in items)
            {
                var menuItem = new ToolStripMenuItem { Text = text, Name = name };
                // Clear drops the old items, so each new item gets exactly one handler.
                menuItem.Click += TimeframeButton_Click;

                if (name == MySettings.CurrentSettings.ActivitySettings.Settings.Timeframe)
                {
                    menuItem.Checked = true;
                    this.toolstripbutton_logsMain_TimeframeBar.Text = $"{MyLanguage.CurrentLanguage.WindowActivity.Timeframe} ({menuItem.Text})";
                }

                this.toolstripbutton_logsMain_TimeframeBar.DropDownItems.Add(menuItem);
            }

            // Each insert shifts the later indices, so these must run in this order. The final
            // groups are four short spans, then Today to This month, then Past 30 days, then All
            // and Custom.
            this.toolstripbutton_logsMain_TimeframeBar.DropDownItems.Insert(4, new ToolStripSeparator());
            this.toolstripbutton_logsMain_TimeframeBar.DropDownItems.Insert(9, new ToolStripSeparator());
            this.toolstripbutton_logsMain_TimeframeBar.DropDownItems.Insert(11, new ToolStripSeparator());
        }
        /// <summary>
        /// Re-reads the files, rebuilds the list and updates the status bar. The split button is
        /// disabled while this runs, so a reload cannot be started from it.
        /// </summary>
        private async Task LogUpdateAndRefresh()
        {
            this.toolstripbutton_logsMain_TimeframeBar.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            await RefreshLogEntries();
            this.RefreshLogView();

            this.Cursor = Cursors.Arrow;

            // {current} is the number of list rows, which can include the placeholder row. {total}
            // is every parsed entry. For example, a result might read 1,250 of 8,402.
            var statusText = MyLanguage.CurrentLanguage.WindowHome.ActivityDisplayTemplate
                .Replace("{current}", this.listview_logs.Items.Count.FriendlyIntegerComma())
                .Replace("{total}", logEntries.Count.FriendlyIntegerComma())
                .Replace("{time}", DateTime.Now.FriendlyTime());

            this.label_statusbar_logsListStatus.Text = statusText;

            this.toolstripbutton_logsMain_TimeframeBar.Enabled = true;
        }
        /// <summary>
        /// Parses the whole logging directory on every refresh, reverses the result, and shows the
        /// directory's recursive size in the settings panel.
        /// </summary>
        private async Task RefreshLogEntries()
        {
            logEntries = await MyLogger.ParseLogFilesAsync(MyLogger.LogReturnLoggingDirectory());
            logEntries.Reverse();

            var size = PathHelpers.GetRecursiveSize(MyLogger.LogReturnLoggingDirectory());

            this.label_logs_Settings_StoredMB.Text = size.FriendlySizeBytes();
        }
    }
}
