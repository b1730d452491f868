/*
 * Builds a localized sentence about when the forex market next opens or closes, using the span
 * returned by the market-hours status call and the user's time zone. Templates from the home
 * window strings are filled by replacing {action}, {minutes}, {hours}, {time} and {days}.
 */
using PelsaTec.Extensions;
using PelsaTec.Languages;
using PelsaTec.Oracle.Interop;
using System;

namespace PelsaTec.Helpers.Market
{
    internal class MarketHelpers
    {
        public static string ForexMarketOpensIn(TimeSpan span, TimeZoneInfo userTimeZone)
        {
            var win = MyLanguage.CurrentLanguage.WindowHome; // cache frequently used object

            // The span argument is overwritten here, so the wording always follows the status
            // call's out value; isOpen decides whether the sentence says closes or opens.
            bool isOpen = Oracle.Interop.MarketHours.MarketState.ForexMarketStatus(out span);

            // Convert current UTC time to user's local time
            DateTime nowLocal = TimeZoneInfo.ConvertTime(DateTime.UtcNow, userTimeZone);

            // Calculate when the market will open at the user’s local time
            DateTime open = nowLocal.Add(span);

            string action = isOpen ? MyLanguage.CurrentLanguage.GeneralAppLabels.closes : MyLanguage.CurrentLanguage.GeneralAppLabels.opens;

            // The very-soon wording is used only while the market is open, that is for a close
            // within five minutes; an opening five minutes away takes the minutes branch.
            if (span.TotalMinutes <= 5 & isOpen)
                return win.MarketOpenVerySoon.Replace("{action}", action);

            if (span.TotalMinutes <= 60)
                return win.MarketOpensInMinutes
                    .Replace("{action}", action)
                    .Replace("{minutes}", span.TotalMinutes.ToRoundedTimespan());

            // Within a day, a target that falls on the next local calendar date gets the tomorrow
            // wording with a clock time, e.g. 23:00 now plus 3 hours gives 02:00 tomorrow; targets
            // on the same day drop to the hours wording below.
            if (span.TotalMinutes <= 1440)
            {
                if (open.Date == nowLocal.Date.AddDays(1))
                    return win.MarketOpensTomorrow
                        .Replace("{action}", action)
                        .Replace("{time}", open.ToString("hh:mm tt"));
            }

            if (span.TotalMinutes <= 1440)
                return win.MarketOpensInHours
                    .Replace("{action}", action)
                    .Replace("{hours}", span.TotalHours.ToRoundedTimespan())
                    .Replace("{time}", open.ToString("hh:mm tt"));

            // Otherwise, more than a day away
            if (open.Date == nowLocal.Date.AddDays(1))
                return win.MarketOpensTomorrow
                    .Replace("{action}", action)
                    .Replace("{time}", open.ToString("hh:mm tt"));

            // Reached when the span is over a day and does not land tomorrow; days round up, so
            // 2.1 days shows as 3.
            return win.MarketOpensInDays
                .Replace("{action}", action)
                .Replace("{days}", Math.Ceiling(span.TotalDays).ToString("0"));
        }
    }
}
