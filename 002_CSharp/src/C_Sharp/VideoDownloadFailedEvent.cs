/*
 * Describes a failed video download (INTERACTION_DOWNLOAD_FAIL) with its details in a nested
 * params object. DownloadStatistics.VideoDownloadFailed fills it and sends it on the quality
 * channel.
 */
using System;

namespace SolvaLin
{
    public sealed class VideoDownloadFailedEvent : AbstractStatisticEvent
    {
        public const string type = "INTERACTION_DOWNLOAD_FAIL";

        public EventParams @params;

        /// <summary>
        /// Local time as text in yyyy-MM-dd HH:mm:ss form, captured at creation alongside the
        /// millisecond eventTs.
        /// </summary>
        public string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public sealed class EventParams
        {
            /// <summary>
            /// [必选项]Redis中播放地址的对应的key
            /// </summary>
            public string ContentID; 

            public string location;

            /// <summary>
            /// DownloadStatistics.VideoDownloadFailed always sends "0" here, as it does for
            /// breakpointinbytes.
            /// </summary>
            public string index;

            public string reason; // 失败问题原因：计算MD5失败、cdn链接视频失败

            /// <summary>
            /// 文件大小(numeric 1) 单位bytes(字节)
            /// </summary>
            public string requiredspaceinbytes; 
            
            /// <summary>
            /// 剩余空间(numeric 2) 单位bytes(字节)
            /// </summary>
            public string butfreespaceinbytes; 
            
            /// <summary>
            /// 播放断点(numeric 3)[必选项] 单位bytes(字节)
            /// </summary>
            public string breakpointinbytes;           

            /// <summary>
            /// 下载地址对应的CDNIP
            /// </summary>
            public string cdnIp;

            /// <summary>
            /// 本次下载Id
            /// </summary>
            public string cdnId;

            /// <summary>
            /// Passed through from the caller unchanged. cdnIp and cdnId are not set by
            /// DownloadStatistics and stay null.
            /// </summary>
            public string downloadSession;
        }
    }
}
