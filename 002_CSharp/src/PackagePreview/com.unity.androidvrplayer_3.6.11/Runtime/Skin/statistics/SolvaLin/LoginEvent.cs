namespace SolvaLin
{
    /// <summary>
    /// 登录事件
    /// </summary>
    public sealed class LoginEvent : AbstractStatisticEvent
    {
        public const string type = "INTERACTION_LOGIN";

        /// <summary>
        /// 上报参数
        /// </summary>
        public EventParams @params;

        /// <summary>
        /// 上报参数
        /// </summary>
        public sealed class EventParams
        {
            /// <summary>当前页面类型，如用户中心，顶部bar等</summary>
            public string location;
        }
    }
}
