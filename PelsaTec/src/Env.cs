/*
 * Parses a key=value settings file into an EnvConfig and publishes it as one process-wide
 * configuration, guarded by a lock. Load parses the file when the path exists and uses built-in
 * defaults otherwise, then swaps the result in and stamps the UTC time. The Current setter can
 * also replace the configuration directly, falling back to defaults on null. Malformed lines, a
 * failed Require decryption and unloadable images fall back quietly, but an error while reading
 * the file itself escapes Load.
 */
using PelsaTec.Interop;
using PelsaTec.Interop.Helpers;
using PelsaTec.Interop.Strings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using static PelsaTec.Interop.Helpers.CryptographyHelpers;

public class EnvConfig
{
    public string Instance { get; set; }
    public string Provider { get; set; }
    public string Site { get; set; }         // FXGP website URL
    public string Help { get; set; }         // FXGP help URL
    public string Lander { get; set; }       // Lander URL
    public string WriteToken { get; set; }
    /// <summary>
    /// The file parser defaults this to true when the key is missing or unreadable, but
    /// CreateDefault never sets it, so the default configuration carries false.
    /// </summary>
    public bool Require { get; set; }
    public string Name { get; set; }
    public string Account { get; set; }
    public Image Icon { get; set; }          // Icon as Image
    public Image Logo { get; set; }          // Logo as Image                                 
}
/// <summary>
/// Readers and writers of the configuration object go through _lock. Each EnvConfig instance is
/// swapped whole rather than edited in place.
/// </summary>
public static class MyEnvConfig
{
    private static readonly object _lock = new object();
    /// <summary>
    /// Set during type initialization, so Current is never null even before any Load.
    /// </summary>
    private static EnvConfig CurrentConfig = CreateDefault();
    /// <summary>
    /// Stays DateTime.MinValue until Load first runs; assigning Current does not change it.
    /// </summary>
    private static DateTime LastLoaded = DateTime.MinValue;

    /// <summary>
    /// Thread-safe current EnvConfig instance
    /// </summary>
    public static EnvConfig Current
    {
        get
        {
            lock (_lock)
            {
                return CurrentConfig;
            }
        }
        set
        {
            lock (_lock)
            {
                CurrentConfig = value ?? CreateDefault();
            }
        }
    }

    /// <summary>
    /// Timestamp of last load
    /// </summary>
    public static DateTime LastLoadedUtc => LastLoaded;

    /// <summary>
    /// Loads env.inf file if present, otherwise sets defaults.
    /// </summary>
    public static void Load(string path)
    {
        // The file is read outside the lock, so a slow read does not block readers of Current. If
        // ReadAllLines throws, the previous configuration stays in place.
        EnvConfig newEnv = File.Exists(path) ? LoadFromFile(path) : CreateDefault();

        lock (_lock)
        {
            CurrentConfig = newEnv;
            LastLoaded = DateTime.UtcNow;
        }
    }

    private static EnvConfig LoadFromFile(string path)
    {
        string[] lines = File.ReadAllLines(path);
        // Keys match case-insensitively, and a repeated key keeps its last value: "name=a"
        // followed by "Name=b" yields "b".
        Dictionary<string, string> dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        foreach (string line in lines)
        {
            // Lines whose first non-blank character is '#' are treated as comments.
            if (string.IsNullOrWhiteSpace(line) || line.TrimStart().StartsWith("#")) continue;

            // The split happens at the first '=' only, so "Site=a=b" gives key "Site" and value
            // "a=b". A line with no '=' is ignored.
            string[] parts = line.Split(new[] { '=' }, 2);
            if (parts.Length == 2)
                dict[parts[0].Trim()] = parts[1].Trim();
        }

        bool requireValue = true; // default
        if (dict.TryGetValue("Require", out string reqStr))
        {
            try
            {
                // The stored Require value must be encrypted text. If decryption throws, or the
                // result is not "true" or "false" in any case, requireValue stays true.
                string decrypted = CryptographyHelpers.Decrypt(
                    reqStr,
                    "ENV_REQUIRE_DECRYPTION_KEY"
                );

                if (bool.TryParse(decrypted, out var parsed))
                    requireValue = parsed;
            }
            catch
            {
                // keep default (true)
            }
        }

        // Unlike CreateDefault, a key missing from the file becomes null here rather than taking
        // the built-in default value.
        return new EnvConfig
        {
            Account = dict.TryGetValue("Account", out var account) ? account : null,
            Instance = dict.TryGetValue("Instance", out var instance) ? instance : null,
            Provider = dict.TryGetValue("Provider", out var provider) ? provider : null,
            Site = dict.TryGetValue("Site", out var site) ? site : null,
            Lander = dict.TryGetValue("Lander", out var lander) ? lander : null,
            Require = requireValue,
            Name = dict.TryGetValue("Name", out var name) ? name : null,
            Help = dict.TryGetValue("Help", out var help) ? help : null,
            Icon = LoadImageSafe(dict, "Icon"),
            Logo = LoadImageSafe(dict, "Logo"),
            WriteToken = dict.TryGetValue("WriteToken", out var wToken) ? wToken : null,
        };
    }

    /// <summary>
    /// Instance and Require are not assigned here, so they keep null and false.
    /// </summary>
    private static EnvConfig CreateDefault()
    {
        return new EnvConfig
        {
            WriteToken = null,
            Help = AppStrings.urlSiteHelp,
            Site = AppStrings.urlSite,
            Lander = AppStrings.urlLanderSite,
            Provider = AppStrings.AppName,
            Name = AppStrings.Gameplans,
            Account = AppStrings.fxgp,
            Icon = renlavik.Icons.App.App16.fxgp_gameplan_16,
            Logo = null,
        };
    }

    /// <summary>
    /// Returns null when the key is absent or blank, when no file exists at that path, or when
    /// loading the image throws.
    /// </summary>
    private static Image LoadImageSafe(Dictionary<string, string> dict, string key)
    {
        if (dict.TryGetValue(key, out var path) && !string.IsNullOrWhiteSpace(path))
        {
            try
            {
                if (File.Exists(path))
                    return Image.FromFile(path);
            }
            catch
            {
                // ignore image load errors
            }
        }
        return null;
    }
}
