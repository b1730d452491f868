/*
 * Command-line entry point that reads the user's saved settings JSON to report the language, then
 * acts on the arguments: it prints help or the assembly version, reads an order JSON file for
 * --execute, or echoes any other arguments. Main runs setup before argument parsing, so a missing
 * or unreadable settings file stops the run before any argument is handled. Any exception from
 * either step is printed with a localized error label and ends the process with exit code 1.
 */
using PelsaTec.Interop.Helpers;
using PelsaTec.Interop.Strings;
using PelsaTec.Languages;
using PelsaTec.Oracle.Models;
using Newtonsoft.Json;
using System;
using System.IO;

namespace PelsaTec.CLI
{
    class Program
    {
        static void SetupMain()
        {
            // Throws if the settings file is missing or malformed. An empty file deserializes to
            // null and then fails on the next line; both cases end in Main's catch.
            var setting = JsonConvert.DeserializeObject<SettingMinimal>(File.ReadAllText(Path.Combine(AppStrings.roamingPathSELRERIA,
                AppStrings.settingsFilename)));
            Console.WriteLine("Language is: " + setting.GeneralSettings.language);
            Console.WriteLine("Launch OK");
            return;
        }
        static void ParseArgs(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine(MyLanguage.CurrentLanguage.CLI.NoArgumentsProvided);
                return;
            }

            // Help and version flags match only when they are the sole argument, so "--help x"
            // falls through to the argument echo at the end.
            if (args.Length == 1 && (args[0] == "--help" || args[0] == "-h"))
            {
                Console.WriteLine(MyLanguage.CurrentLanguage.CLI.Usage + ": " + AppStrings.AppName + " CLI");
                Console.WriteLine();
                Console.WriteLine(MyLanguage.CurrentLanguage.CLI.Options + ":");
                Console.WriteLine("  --help       " + MyLanguage.CurrentLanguage.CLI.ShowHelp);
                Console.WriteLine("  --version    " + MyLanguage.CurrentLanguage.CLI.ShowVersionInfo);
                return;
            }


            if (args.Length == 1 && (args[0] == "--version" || args[0] == "-v"))
            {
                Console.WriteLine(AppStrings.AppName + " CLI v" + GetAppVersion());
                return;
            }
            else if (args.Length == 2 && args[0] == "--execute")
            {
                string filePath = args[1];
                if (!File.Exists(filePath))
                {
                    Console.WriteLine("Error: File not found: " + filePath);
                    // Ends the process at once with code 1, without reaching Main's catch.
                    Environment.Exit(1);
                }
                string json = File.ReadAllText(filePath);
                var action = JsonConvert.DeserializeObject<OrderAction>(json);

                // Simulate execution
                Console.WriteLine(@"Order executed successfully.");
                return;
            }

            Console.WriteLine(MyLanguage.CurrentLanguage.CLI.Arguments + ":");
            foreach (var arg in args)
            {
                Console.WriteLine(" - " + arg);
            }
        }

        static void Main(string[] args)
        {
            try
            {
                SetupMain();
                ParseArgs(args);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{MyLanguage.CurrentLanguage.GeneralAppLabels.Error}: {ex.Message}");
                Environment.Exit(1);
            }
        }
        public static string GetAppVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

    }
}
