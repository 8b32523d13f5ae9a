namespace SolvaLin
{
    public sealed class UserCenterClickEvent : AbstractStatisticEvent
    {
        public const string type = "INTERACTION_USERCENTER";
        public EventParams @params;

        public sealed class EventParams
        {
            /// <summary>
            /// [不能空]登录状态 已登录1 未登录 2
            /// </summary>
            public string loginStatus;
            /// <summary>
            /// vip计费相关参数 :  用户类型 1黄金VIP 2铂金VIP 3wifi专享
            /// </summary>
            public string userType;
            /// <summary>
            /// 欠费状态 开启自动续费1，暂未开启2
            /// </summary>
            public string payStatus;
            /// <summary>
            /// 到期时间
            /// </summary>
            public string vipExpireTime;
        }
    }

}
