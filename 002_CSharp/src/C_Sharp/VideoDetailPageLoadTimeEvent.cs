/*
 * Describes the video detail page load-time event with type code "15".
 * HomePageStatistics.VideoDetailPageLoadTime fills its nested params from caller text and sends it
 * on the quality channel; eventTs is set by the base constructor.
 */
namespace SolvaLin
{
    public sealed class VideoDetailPageLoadTimeEvent : AbstractStatisticEvent
    {
        public const string type = "15"; 

        /// <summary>
        /// All reported values live in this nested object, not on the event itself.
        /// </summary>
        public EventParams @params;

        public sealed class EventParams
        {
            /// <summary>
            /// [必选项]节目ID
            /// </summary>
            public string contentId; 

            /// <summary>
            /// [必选项]加载时长单位毫秒
            /// </summary>
            public string loadTime; 

            /// <summary>
            /// [必选项]加载结果 0成功，1失败 
            /// </summary>
            public string result; 

            /// <summary>
            /// [必选项]登录账号  
            /// </summary>
            public string account;

            //本地DNS
            public string localDNS;

            //终端入口
            public string channelID;
            
            //客户端ID
            public string clientID;

        }
    }
}
