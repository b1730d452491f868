/*
 * Runs the command-line program as a child mono process for each case. HOME and XDG_CONFIG_HOME
 * point at a temp folder unique to each test instance, so the program reads only the settings.json
 * that Run writes there. Run writes or deletes that file and starts the program. It then reads all
 * of standard output and returns the exit code with carriage returns stripped, so assertions can
 * match on "\n" alone. Dispose deletes the whole folder; xUnit makes a new instance, and so a new
 * folder, for every test.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace PelsaTec.Tests
{
    // The command-line program as a user runs it, with its settings file in a private roaming folder.
    public class CliTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps tests from sharing a settings folder or an order file.
        /// </summary>
        readonly string home = Path.Combine(Path.GetTempPath(), "pelsatec-cli-" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(home, true);

        (int code, string output) Run(string settingsJson, params string[] args)
        {
            string roaming = Path.Combine(home, ".config", "PelsaTec");
            Directory.CreateDirectory(roaming);
            string file = Path.Combine(roaming, "settings.json");
            // A null settingsJson deletes any file an earlier Run in the same test left, which is
            // how the missing-settings case is made.
            if (settingsJson != null) File.WriteAllText(file, settingsJson); else File.Delete(file);
            // The CLI executable is located by taking the Oracle assembly's path and swapping its
            // file name, so both builds must sit in the same folder.
            string exe = typeof(PelsaTec.Oracle.Models.OrderAction).Assembly.Location.Replace("PelsaTec.Oracle.dll", "PelsaTec.CLI.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["HOME"] = home;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            using (var p = Process.Start(psi))
            {
                // Output is read to its end before WaitForExit, because waiting first could stall
                // once the child fills the redirected pipe.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return (p.ExitCode, output.Replace("\r", ""));
            }
        }

        [Fact]
        public void CommandsRunWithTheSettingsFile()
        {
            const string settings = "{\"GeneralSettings\":{\"Language\":\"en\"}}";
            var none = Run(settings);
            Assert.Equal(0, none.code);
            // With no arguments the program prints the language from settings, then the launch
            // line, then the notice, in that order.
            Assert.Contains("Language is: en\nLaunch OK\nNo arguments provided.", none.output);
            Assert.Contains("Options:\n  --help", Run(settings, "-h").output);
            Assert.Matches(@"CLI v\d+\.\d+", Run(settings, "--version").output);
            Assert.Contains("Arguments:\n - one\n - two", Run(settings, "one", "two").output);

            string order = Path.Combine(home, "order.json");
            File.WriteAllText(order, "{\"Activity\":\"Create\"}");
            Assert.Contains("Order executed successfully.", Run(settings, "--execute", order).output);
        }

        [Fact]
        public void MissingFilesStopWithExitCodeOne()
        {
            // Valid settings are given so the exit code of 1 comes from the missing order file
            // alone.
            var missingOrder = Run("{\"GeneralSettings\":{\"Language\":\"en\"}}", "--execute", Path.Combine(home, "none.json"));
            Assert.Equal(1, missingOrder.code);
            Assert.Contains("Error: File not found:", missingOrder.output);

            var noSettings = Run(null, "--help");
            Assert.Equal(1, noSettings.code);
            Assert.StartsWith("Error: ", noSettings.output);

            // A settings file holding the JSON literal null must fail like a missing file, before
            // the command itself runs.
            var nullSettings = Run("null", "--version");
            Assert.Equal(1, nullSettings.code);
            Assert.StartsWith("Error: ", nullSettings.output);
        }
    }
}
