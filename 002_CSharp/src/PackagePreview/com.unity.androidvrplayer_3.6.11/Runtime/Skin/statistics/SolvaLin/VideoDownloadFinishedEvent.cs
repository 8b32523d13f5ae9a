/*
 * Flat quality event describing a finished download for playback, with type code "14"; every field
 * is text, and null fields are left out when it is copied into a Java map.
 */
using System;

namespace SolvaLin{
    /// <summary>
    /// 下载播放完成事件
    /// </summary>
    public sealed class VideoDownloadFinishedEvent : AbstractStatisticEvent
    {
        public const string type = "14";
        public string size;
        public string downloadTime;
        public string ContentID;
        public string account;
        public string networkType;
        public string downloadSession;
        public string playTime;
        public string rateType;
        public string result;
        public string cacheFileName;
        public string cacheFileSize;
        public string downloadUrl;
        public string cdnIp;
        public string channelID;
        public string localDns;
        public string promotionId;
        public string clientID;
        /// <summary>
        /// Local creation time of this object, not the time the download finished.
        /// </summary>
        public string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
