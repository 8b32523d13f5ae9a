namespace SolvaLin
{
    /// <summary>
    /// 退出VR模式事件
    /// </summary>
    public sealed class VRModeQuitEvent : AbstractStatisticEvent
    {
        public const string type = "VR_QUIT_MODE";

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
            /// <summary> 观看时长</summary>
            public string duration;
        }
    }
}
