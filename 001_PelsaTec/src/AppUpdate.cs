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
            public DateTime CheckedDate { get; set; }
            public string ClientVersion { get; set; }
        }

        public class VersionHashResponse
        {
        }
    }
}
