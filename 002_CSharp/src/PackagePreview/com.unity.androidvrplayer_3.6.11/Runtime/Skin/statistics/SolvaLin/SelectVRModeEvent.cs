using MGPCommons.Class;

namespace SolvaLin
{
    /// <summary>
    /// 视频选择界面确认VR模式事件
    /// </summary>
    public sealed class SelectVRModeEvent : AbstractStatisticEvent
    {
        public const string type = "VR_SELECT_MODE";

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
        }
    }
}
