namespace PelsaTec.Oracle.Models
{
    /// <summary>
    /// The part of the settings file the command-line program reads.
    /// </summary>
    public class SettingMinimal
    {
        public GeneralSettingsMinimal GeneralSettings { get; set; }

        public class GeneralSettingsMinimal
        {
            public string language { get; set; }
        }
    }
}
