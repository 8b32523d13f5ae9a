namespace SolvaLin
{
    /// <summary>
    /// 点击个人中心
    /// </summary>
    public sealed class PersonalCenterClickEvent : AbstractStatisticEvent
    {
        public const string type = "VR_PERSONAL_CENTER_CLICK";

        /// <summary>
        /// 上报的参数
        /// </summary>
        public EventParams @params;

        /// <summary>
        /// 上报的参数
        /// </summary>
        public sealed class EventParams
        {
            /// <summary>
            /// 登录状态 0未登录；1已登录
            /// </summary>
            public string loginStatus;
        }
    }
}
