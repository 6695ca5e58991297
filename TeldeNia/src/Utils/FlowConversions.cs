/*
 * Formats a positive duration given in seconds or minutes as hours:minutes:seconds, with hours not
 * wrapping at 24; zero or negative input throws ArgumentOutOfRangeException.
 */
using System;

namespace TeldeNia.Utils {

    public static class FlowConversions {

        public static string SecToTimeString(double totalTimeSec) {
            if (totalTimeSec <= 0) {
                throw new ArgumentOutOfRangeException();
            }
            TimeSpan ts = TimeSpan.FromSeconds(totalTimeSec);
            // Example: 90061 seconds gives TotalHours of about 25.02, which floors to 25, so the
            // result is "25:01:01"; fractional seconds are dropped.
            return $"{Math.Floor(ts.TotalHours):00}:{ts.Minutes:D2}:{ts.Seconds:D2}";
        }

        public static string MinToTimeString(double totalTimeMin) {
            if (totalTimeMin <= 0) {
                throw new ArgumentOutOfRangeException();
            }
            TimeSpan ts = TimeSpan.FromMinutes(totalTimeMin);
            return $"{Math.Floor(ts.TotalHours):00}:{ts.Minutes:D2}:{ts.Seconds:D2}";
        }
    }
}
