/*
 * Flat quality event for detail page load time with type code "11";
 * HomePageStatistics.VideoDetailPageLoadTime fills it, leaving tag and networkType null.
 */
using System;

namespace SolvaLin
{
    /// <summary>
    /// 详情页加载消耗时长
    /// </summary>
    public sealed class VideoDetailPageLoadTimeEvent: AbstractStatisticEvent
    {
        public const string type = "11";

        public string ContentID;
        public string loadTime;
        public string result;
        public string account;
        public string clientID;
        public string channelID;
        public string localDns;
        public string tag;
        public string networkType;
        /// <summary>
        /// Taken when the object is created.
        /// </summary>
        public string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
