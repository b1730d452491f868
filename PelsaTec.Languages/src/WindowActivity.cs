/*
 * Stores the English default text for the activity log window. It covers logging level and period
 * settings, filters for which kinds of entry to view, time-range grouping labels, and messages for
 * saving or copying selected entries. CSVHeaders differs from the rest: it holds data, the header
 * row of a CSV export, rather than a label. The other strings are display text that can be
 * translated freely through their public setters.
 */
namespace PelsaTec.Languages
{
    public class WindowActivity
    {
        public string ActivityHeader { get; set; } = "These settings affect local activity logging only, and do not affect your actual broker's logging or records.";
        /// <summary>
        /// Four comma-separated column names. A translation must keep exactly three commas; with
        /// two or four the header no longer has four columns.
        /// </summary>
        public string CSVHeaders { get; set; } = "Timestamp,Level,Type,Message";
        public string SaveLogEntriesCSV { get; set; } = "Save Selected Log Entries as CSV";
        public string NoItemsSelectedToSave { get; set; } = "No items selected to save.";
        public string NoItemsSelectedToCopy { get; set; } = "No items selected to copy.";
        public string TrackActivity { get; set; } = "Track Activity";
        public string TrackPeriod { get; set; } = "Track Period";
        public string Directory { get; set; } = "Directory";
        public string CustomTimeframe { get; set; } = "Custom Timeframe";
        public string Days { get; set; } = "Days";
        public string StartDate { get; set; } = "Start Date";
        public string EndDate { get; set; } = "End Date";
        public string LoggingRecommended { get; set; } = "Logging is recommended";
        /// <summary>
        /// Logging level choices from least to most detail, followed by DoNotLog, which turns
        /// logging off. LoggingRecommended goes with these choices.
        /// </summary>
        public string SimpleLogs { get; set; } = "Simple logs";
        public string DebugLogs { get; set; } = "Debug logs";
        public string VerboseLogs { get; set; } = "Verbose logs";
        public string DoNotLog { get; set; } = "Do not log";
        public string ShowCreate { get; set; } = "View created";
        public string ShowDebug { get; set; } = "View debug";
        public string ShowModify { get; set; } = "View modified";
        public string ShowReduce { get; set; } = "View reduced/closed";
        public string ShowInformation { get; set; } = "View info";
        public string ShowClose { get; set; } = "View closed";
        public string ShowErrors { get; set; } = "View errors";
        public string ShowWarnings { get; set; } = "View warnings";
        public string ShowNotices { get; set; } = "View app notices";
        public string Timeframe { get; set; } = "Timeframe";
        public string Custom { get; set; } = "Custom";
        /// <summary>
        /// The property name is lower-case while its default text is "All". C# names are
        /// case-sensitive, so code must refer to it as all.
        /// </summary>
        public string all { get; set; } = "All";
        public string NothingToView { get; set; } = "Nothing to view";

        /// <summary>
        /// Time-range group labels listed roughly from narrowest to widest, ending with GroupNone
        /// for no grouping. Today, This week and This month follow calendar boundaries, while the
        /// Past entries count back from now.
        /// </summary>
        public string GroupPastMinute { get; set; } = "Past minute";
        public string GroupPast5Minutes { get; set; } = "Past 5 minutes";
        public string GroupPast15Minutes { get; set; } = "Past 15 minutes";
        public string GroupPastHour { get; set; } = "Past hour";
        public string GroupToday { get; set; } = "Today";
        public string GroupPast24Hours { get; set; } = "Past 24 hours";
        public string GroupThisWeek { get; set; } = "This week";
        public string GroupThisMonth { get; set; } = "This month";
        public string GroupPast30Days { get; set; } = "Past 30 days";
        public string GroupNone { get; set; } = "None";
    }
}
