/*
 * Small string helpers for building file names and shortening text for display.
 */
using System;
using System.IO;
using System.Linq;

namespace PelsaTec.Helpers.Strings
{
    internal static class StringHelpers
    {
        /// <summary>
        /// Null or whitespace input gives Export; otherwise each character the OS rejects in file
        /// names becomes an underscore, so the length stays the same.
        /// </summary>
        public static string MakeFileNameSafe(this string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return "Export";

            var invalids = Path.GetInvalidFileNameChars();
            return new string(name.Select(c => invalids.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// Null or empty input and strings no longer than count come back unchanged; longer ones
        /// are cut to count characters.
        /// </summary>
        public static string TruncateWithoutEllipsis(string input, int count)
        {
            if (string.IsNullOrEmpty(input) || input.Length <= count)
                return input;

            return input.Substring(0, count);
        }

        /// <summary>
        /// The ellipsis is added after count characters, so the result is count + 3 long, e.g. 10
        /// gives 13.
        /// </summary>
        public static string TruncateWithEllipsis(string input, int count)
        {
            if (string.IsNullOrEmpty(input) || input.Length <= count)
                return input;

            return input.Substring(0, count) + "...";
        }

        /// <summary>
        /// Same as the overload above with a fixed limit of 20, giving at most 23 characters.
        /// </summary>
        public static string TruncateWithEllipsis(string input)
        {
            if (string.IsNullOrEmpty(input) || input.Length <= 20)
                return input;

            return input.Substring(0, 20) + "...";
        }
    }
}
