/*
 * Defines the shared base for statistic events, whose internal constructor stamps eventTs with
 * milliseconds since the Unix epoch. Also defines a separate serializable login record whose
 * loginType defaults to "1".
 */
using System;

namespace SolvaLin
{
    [Serializable]
    public abstract class AbstractStatisticEvent
    {
        public string eventTs;

        internal AbstractStatisticEvent()
        {
            eventTs = GetTimeStampMiliseconds().ToString();
        }

        public long GetTimeStampMiliseconds()
        {
            // Subtracting the epoch, converted to local time, from the local now gives
            // milliseconds since the epoch.
            var ts = DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            return Convert.ToInt64(ts.TotalMilliseconds);
        }
    }

    [Serializable]
    public sealed class StatisticLoginEvent
    {
        public string userId;

        public string accountName;

        public string accountType;

        public string loginType = "1";
    }
}
