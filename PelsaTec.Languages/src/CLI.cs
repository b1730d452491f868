/*
 * Holds the English default text for command-line messages and labels. Each property has a public
 * setter, so another language can replace any value after construction.
 */
namespace PelsaTec.Languages
{
    public class CLI
    {
        public string NoArgumentsProvided { get; set; } = "No arguments provided.";
        public string Arguments { get; set; } = "Arguments";
        public string ShowHelp { get; set; } = "Show help";
        public string Options { get; set; } = "Options";
        public string options { get; set; } = "options";
        public string Usage { get; set; } = "Usage";
        public string ShowVersionInfo { get; set; } = " Show version info";
    }
}
