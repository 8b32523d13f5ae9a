/*
 * Describes a download-button click (INTERACTION_DOWNLOAD) built by
 * DownloadStatistics.ClickDownload. It carries the content ID, location and index in nested
 * params.
 */
using System;

namespace SolvaLin
{
    public sealed class VideoDownloadClickEvent : AbstractStatisticEvent
    {
        public const string type = "INTERACTION_DOWNLOAD";

        public EventParams @params;

        /// <summary>
        /// Initialised before the base constructor runs, so it is computed just before eventTs by
        /// the same epoch-millisecond formula; the two values can differ slightly.
        /// </summary>
        public string timestamp = GetTimeStampMiliseconds().ToString();

        public static long GetTimeStampMiliseconds()
        {
            var ts = DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            return Convert.ToInt64(ts.TotalMilliseconds);
        }

        public sealed class EventParams
        {
            /// <summary>
            /// [必选项]Redis中播放地址的对应的key
            /// </summary>
            public string contentID;

            /// <summary>
            /// 入口
            /// </summary>
            public string location;

            public string index;
        }
    }
}
