namespace SolvaLin
{
    /// <summary>
    /// 点击分享
    /// </summary>
    public sealed class ShareClickEvent : AbstractStatisticEvent
    {
        public const string type = "USER_INTERACTION_SHARE";

        /// <summary>
        /// 上报的参数
        /// </summary>
        public EventParams @params;

        /// <summary>
        /// 上报的参数
        /// </summary>
        public sealed class EventParams
        {
            /// <summary> 文章ID  </summary>
            public string programId;
            /// <summary> 分享跳转路径 </summary>
            public SharePathEnum path;
        }
    }
}
