using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using PelsaTec.Interop.Strings;

namespace PelsaTec.Interop.Logging
{
    /// <summary>
    /// The activity log on NLog. Entries go to the file target "logfile" (added under the roaming
    /// folder's Logs when the NLog configuration has none) as one JSON object per line, which
    /// ParseLogFilesAsync reads back.
    /// </summary>
    public static class MyLogger
    {
        /// <summary>
        /// Level of an entry. Detailed is Debug, Exception is Error and Exchange is Info under
        /// other names.
        /// </summary>
        public enum LogAction
        {
            Debug = 0, Detailed = Debug,
            Info = 1, Exchange = Info,
            Warn = 2,
            Error = 3, Exception = Error,
            Unknown = 4
        }

        /// <summary>
        /// Kind of an entry; the order names are the names the activity window filters on
        /// (OrderCreate = Create ...), and app notices are None.
        /// </summary>
        public enum LogActionType
        {
            None = 0, AppNotice = None, Application = None,
            Create = 1, OrderCreate = Create,
            Modify = 2, OrderModify = Modify, Update = Modify,
            Reduce = 3, OrderReduce = Reduce,
            Close = 4,
            Change = 5,
            AlwaysDisplay = 6,
            Debug = 7,
            OnlyLog = 8,
            Error = 9,
            Warning = 10
        }

        public class LogEntry
        {
            public DateTime Timestamp { get; set; }
            public LogAction Level { get; set; }
            public LogActionType Type { get; set; }
            public string Message { get; set; }
        }

        public const string FileTargetName = "logfile";

        /// <summary>
        /// A separator line.
        /// </summary>
        public static string nLog50lines = new string('-', 50);

        /// <summary>
        /// Raised after each entry is written.
        /// </summary>
        public static event EventHandler<LogEntry> LogWritten;

        static readonly Logger logger;

        static MyLogger()
        {
            var config = LogManager.Configuration ?? new LoggingConfiguration();
            if (config.FindTargetByName(FileTargetName) == null)
            {
                var layout = new JsonLayout { SuppressSpaces = true };
                layout.Attributes.Add(new JsonAttribute("time", "${date:format=yyyy-MM-ddTHH\\:mm\\:ss.fffffffzzz}"));
                layout.Attributes.Add(new JsonAttribute("level", "${event-properties:item=Level}"));
                layout.Attributes.Add(new JsonAttribute("type", "${event-properties:item=Type}"));
                layout.Attributes.Add(new JsonAttribute("message", "${message}"));
                var target = new FileTarget(FileTargetName)
                {
                    FileName = Path.Combine(AppStrings.roamingPathFXGP, "Logs", "activity.log"),
                    Layout = layout,
                    Encoding = Encoding.UTF8
                };
                config.AddTarget(target);
                config.AddRuleForAllLevels(target);
                LogManager.Configuration = config;
            }
            logger = LogManager.GetLogger(AppStrings.AppName);
        }

        public static void WriteLog(LogAction level, LogActionType type, string message)
        {
            var entry = new LogEntry { Timestamp = DateTime.Now, Level = level, Type = type, Message = message ?? string.Empty };
            var logEvent = new LogEventInfo(ToNLogLevel(level), logger.Name, entry.Message) { TimeStamp = entry.Timestamp };
            logEvent.Properties["Level"] = NameOf(level);
            logEvent.Properties["Type"] = NameOf(type);
            logger.Log(logEvent);
            LogWritten?.Invoke(null, entry);
        }

        /// <summary>
        /// One entry listing the inputs as "Key: value" pairs.
        /// </summary>
        public static void LogOrderAction(Dictionary<string, object> inputs, LogActionType type, LogAction level = LogAction.Debug)
        {
            WriteLog(level, type, string.Join(", ", inputs.Select(kv => kv.Key + ": " + kv.Value)));
        }

        public static void CreateLogNotify(string message, LogActionType type = LogActionType.None)
        {
            WriteLog(LogAction.Info, type, message);
        }

        /// <summary>
        /// A writer that logs each message as a notice (for bridges that take a log delegate).
        /// </summary>
        public static Action<string> CreateLogNotify()
        {
            return message => CreateLogNotify(message);
        }

        public static void CreateLogWarning(string message, LogActionType type = LogActionType.Warning)
        {
            WriteLog(LogAction.Warn, type, message);
        }

        public static void CreateLogError(string message, LogActionType type = LogActionType.Error)
        {
            WriteLog(LogAction.Error, type, message);
        }

        /// <summary>
        /// Records a changed setting as "name: value".
        /// </summary>
        public static void CreateLogChange(string name, object value)
        {
            WriteLog(LogAction.Info, LogActionType.Change, name + ": " + value);
        }

        /// <summary>
        /// The folder the "logfile" target writes to, or the roaming Logs folder without one.
        /// </summary>
        public static string LogReturnLoggingDirectory()
        {
            var target = LogManager.Configuration?.FindTargetByName<FileTarget>(FileTargetName);
            var file = target?.FileName?.Render(LogEventInfo.CreateNullEvent());
            return string.IsNullOrEmpty(file)
                ? Path.Combine(AppStrings.roamingPathFXGP, "Logs")
                : Path.GetDirectoryName(Path.GetFullPath(file));
        }

        /// <summary>
        /// Reads every *.log file under the folder (archives included), oldest entry first. Lines
        /// that are not entries are skipped; a missing folder gives an empty list.
        /// </summary>
        public static Task<List<LogEntry>> ParseLogFilesAsync(string directory)
        {
            return Task.Run(() =>
            {
                var entries = new List<LogEntry>();
                if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
                    return entries;
                foreach (var file in Directory.GetFiles(directory, "*.log", SearchOption.AllDirectories))
                {
                    using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            var entry = ParseLine(line);
                            if (entry != null)
                                entries.Add(entry);
                        }
                    }
                }
                return entries.OrderBy(e => e.Timestamp).ToList();
            });
        }

        static LogEntry ParseLine(string line)
        {
            try
            {
                var json = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(line, new Newtonsoft.Json.JsonSerializerSettings { DateParseHandling = Newtonsoft.Json.DateParseHandling.None });
                return new LogEntry
                {
                    Timestamp = DateTime.Parse((string)json["time"], null, System.Globalization.DateTimeStyles.RoundtripKind).ToLocalTime(),
                    Level = (LogAction)System.Enum.Parse(typeof(LogAction), (string)json["level"]),
                    Type = (LogActionType)System.Enum.Parse(typeof(LogActionType), (string)json["type"]),
                    Message = (string)json["message"] ?? string.Empty
                };
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The first declared name of a value (Info, not Exchange); ToString may give any alias.
        /// </summary>
        public static string NameOf(System.Enum value)
        {
            return value.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .FirstOrDefault(f => f.GetValue(null).Equals(value))?.Name ?? value.ToString();
        }

        static LogLevel ToNLogLevel(LogAction level)
        {
            switch (level)
            {
                case LogAction.Debug: return LogLevel.Debug;
                case LogAction.Warn: return LogLevel.Warn;
                case LogAction.Error: return LogLevel.Error;
                default: return LogLevel.Info;
            }
        }
    }
}
