/*
 * Flat record of home page load timing, filled by HomePageStatistics.HomePageLoadTime and sent as
 * a quality event with type code "10".
 */
using System;

namespace SolvaLin{
    public sealed class HomePageLoadTimeEvent : AbstractStatisticEvent
    {
        public const string type = "10";
        public string loadTime;
        public string totalLoadTime;
        public string account;
        public string networkType;
        public string channelID;
        public string clientID;
        public string result;
        public string localDns;
        public string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
