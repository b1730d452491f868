using System;

namespace PelsaTec.Oracle.Framework.Logger
{
    /// <summary>
    /// Where the trade library writes its own log lines, and the tracking level chosen in the
    /// Activity settings.
    /// </summary>
    public static class OandaLogBridge
    {
        public static Action<string> Log { get; set; }
        public static int? LogLevel { get; set; }
    }
}
