using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PelsaTec.Interop.Helpers
{
    public static class AppHelpers
    {
        /// <summary>
        /// Version of the program that started (the entry assembly; this library under a host
        /// without one).
        /// </summary>
        public static string ReturnAppVersion()
        {
            return (Assembly.GetEntryAssembly() ?? typeof(AppHelpers).Assembly).GetName().Version.ToString();
        }
    }

    public static class MyCommonPaths
    {
        /// <summary>
        /// The program's folder.
        /// </summary>
        public static string CurrentAppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }

    public static class FileHelpers
    {
        /// <summary>
        /// Opens a file, folder or address with the system's handler.
        /// </summary>
        public static void Launch(string path, string arguments)
        {
            Process.Start(new ProcessStartInfo(path, arguments ?? string.Empty) { UseShellExecute = true });
        }

        /// <summary>
        /// File version of a file (in the program's folder when inAppPath), or "0.0.0.0" when it
        /// does not exist or carries none.
        /// </summary>
        public static string GetVersion(string fileName, bool inAppPath)
        {
            var path = inAppPath ? Path.Combine(MyCommonPaths.CurrentAppPath(), fileName) : fileName;
            if (!File.Exists(path))
                return "0.0.0.0";
            return FileVersionInfo.GetVersionInfo(path).FileVersion ?? "0.0.0.0";
        }
    }

    public static class PathHelpers
    {
        /// <summary>
        /// Total size in bytes of the files under a folder, subfolders included (0 if missing).
        /// </summary>
        public static long GetRecursiveSize(string directory)
        {
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
                return 0;
            return new DirectoryInfo(directory).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }
    }

    public static class TimeZoneHelper
    {
        /// <summary>
        /// Display names of the system's time zones (the form the settings store).
        /// </summary>
        public static List<string> GetAllTimeZones()
        {
            return TimeZoneInfo.GetSystemTimeZones().Select(z => z.DisplayName).ToList();
        }
    }
}
