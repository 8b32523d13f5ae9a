/*
 * Describes the home page load statistic: a fixed type code of "10" and nested parameters for
 * account, client, channel, network, result and two millisecond timings.
 */
namespace SolvaLin
{
    public sealed class HomePageLoadTimeEvent : AbstractStatisticEvent
    {
        public const string type = "10";

        /// <summary>
        /// Every parameter, timings included, is a string, and this field stays null until a caller
        /// assigns it.
        /// </summary>
        public EventParams @params;

        public sealed class EventParams
        {
            /// <summary>
            /// 登录账号
            /// </summary>
            public string account;

            //客户端ID
            public string clientID;

            //终端入口
            public string channelID;

            /// <summary>
            /// 加载时长单位毫秒
            /// </summary>
            public string loadTime;

            //网络类型
            public string networkType;

            /// <summary>
            /// 加载结果
            /// </summary>
            public string result;

            /// <summary>
            /// 总耗时单位毫秒
            /// </summary>
            public string totalTime;
        }
    }
}
