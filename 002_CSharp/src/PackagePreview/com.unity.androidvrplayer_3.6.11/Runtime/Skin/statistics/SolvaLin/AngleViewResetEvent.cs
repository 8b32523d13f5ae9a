namespace SolvaLin
{
    /// <summary>
    /// 点击视野重置按钮传入的数据
    /// </summary>
    public sealed class AngleViewResetEvent : AbstractStatisticEvent
    {
        public const string type = "VR_RESET_VIEW";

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
