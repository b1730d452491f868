using System;
using System.Drawing;
using System.IO;

namespace PelsaTec.Interop.Strings
{
    /// <summary>
    /// Names, file names, folders and links shared by the programs. The URLs a server answers
    /// (the update feeds) are read from PELSATEC_URL_&lt;FIELD NAME UPPER&gt; (e.g.
    /// PELSATEC_URL_URLUPDATE) each time they are used; their defaults use the reserved .invalid domain, so nothing is
    /// called until a server is set.
    /// </summary>
    public static class AppStrings
    {
        public const string AppName = "PelsaTec";
        public const string FX = "FX";
        public const string Gameplans = "Gameplans";
        public const string fxgp = "fxgp";

        /// <summary>
        /// The roaming folder: ApplicationData/AppName (under mono, $XDG_CONFIG_HOME or
        /// ~/.config). The program and the command-line program share it under both names.
        /// </summary>
        public static readonly string roamingPathFXGP = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppName);
        public static readonly string roamingPathSELRERIA = roamingPathFXGP;
        public static readonly string roamingPathWebData = Path.Combine(roamingPathFXGP, "WebData");

        public const string settingsFilename = "settings.json";
        public const string brokerFilename = "brokers.json";
        public const string mainFilename = "PelsaTec.exe";

        // Update feeds (answered by a server).
        public static string urlUpdate => FromEnvironment(nameof(urlUpdate), "https://updates.example.invalid/stable");
        public static string urlUpdateBeta => FromEnvironment(nameof(urlUpdateBeta), "https://updates.example.invalid/beta");
        public static string urlUpdateAlpha => FromEnvironment(nameof(urlUpdateAlpha), "https://updates.example.invalid/alpha");

        // Site and help links (opened for the user).
        public const string urlSite = "https://www.example.com";
        public const string urlSiteHelp = "https://www.example.com/help";
        public const string urlLanderSite = "https://www.example.com/start";
        public const string supportLink = "https://www.example.com/support";
        public const string feedbackLink = "https://www.example.com/feedback";
        public const string brokerfeedbackLink = "https://www.example.com/broker-feedback";
        public const string translationsLink = "https://www.example.com/translations";

        // Query parts of the tracked site links.
        public const string source = "?source=";
        public const string version = "&version=";
        public const string appLocation = "&location=";

        // Pieces of the default search address.
        public const string https = "https://";
        public const string wwwdot = "www.";
        public const string duckduckgo = "duckduckgo";
        public const string dotcom = ".com";

        // Text colours of the about page's update button.
        public static readonly Color ControlTextLabels = Color.FromArgb(220, 220, 220);
        public static readonly Color ControlTextHotAction = Color.FromArgb(255, 165, 0);

        static string FromEnvironment(string name, string fallback)
        {
            var value = Environment.GetEnvironmentVariable("PELSATEC_URL_" + name.ToUpperInvariant());
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
