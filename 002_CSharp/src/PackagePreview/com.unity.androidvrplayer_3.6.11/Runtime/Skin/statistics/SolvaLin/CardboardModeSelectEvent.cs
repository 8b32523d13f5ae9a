namespace SolvaLin
{
    /// <summary>
    /// 立体选择界面确认VR模式事件
    /// </summary>
    public sealed class CardboardModeSelectEvent : AbstractStatisticEvent
    {
        public const string type = "VR_CARDBOARD_BUTTON_CLICK";

        /// <summary>
        /// 上报的参数
        /// </summary>
        public EventParams @params;

        /// <summary>
        /// 上报的参数
        /// </summary>
        public sealed class EventParams
        {
            /// <summary> VR模式</summary>
            public string vrMode;
            /// <summary> 视频id</summary>
            public string programId;
        }
    }
}
