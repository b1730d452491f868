using System;

namespace PelsaTec.Oracle.Interop.MarketHours
{
    /// <summary>
    /// Forex market hours, worked out locally: open from Sunday 22:00 UTC to Friday 22:00 UTC.
    /// </summary>
    public static class MarketState
    {
        public static bool ForexMarketCheckLocal()
        {
            return ForexMarketStatus(out _);
        }

        /// <summary>
        /// True while the market is open; untilChange is the time to the next close (when open)
        /// or the next open (when closed).
        /// </summary>
        public static bool ForexMarketStatus(out TimeSpan untilChange)
        {
            DateTime now = DateTime.UtcNow;
            DateTime weekStart = now.Date.AddDays(-(int)now.DayOfWeek);      // Sunday 00:00 UTC
            DateTime open = weekStart.AddHours(22);                           // Sunday 22:00
            DateTime close = weekStart.AddDays(5).AddHours(22);               // Friday 22:00
            if (now < open)
            {
                untilChange = open - now;
                return false;
            }
            if (now < close)
            {
                untilChange = close - now;
                return true;
            }
            untilChange = open.AddDays(7) - now;
            return false;
        }
    }
}
