using System;

namespace PelsaTec.Updates
{
    /// <summary>
    /// The update feed's answers.
    /// </summary>
    public static class AppUpdate
    {
        public class VersionResponse
        {
            public string Latest { get; set; }
            public string Url { get; set; }
            public DateTime? ReleasedDate { get; set; }
            public string AboutMarkdown { get; set; }
            public bool Newer { get; set; }
            /// <summary>The year 1950 means no check has run in this session (DialogSettings.UpdateCheck).</summary>
            public DateTime CheckedDate { get; set; } = new DateTime(1950, 1, 1);
            public string ClientVersion { get; set; }
        }

        public class VersionHashResponse
        {
        }
    }
}
