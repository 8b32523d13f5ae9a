namespace SolvaLin
{
    /// <summary>
    /// BottomTab点击事件
    /// </summary>
    public sealed class BottomTabClickEvent : AbstractStatisticEvent
    {
        public const string type = "CLICK_BOTTOM_TAB";

        /// <summary>
        /// 上报的参数
        /// </summary>
        public EventParams @params;

        /// <summary>
        /// 上报的参数
        /// </summary>
        public sealed class EventParams
        {
            /// <summary> 主页底部TAB的位置 </summary>
            public string location;
            /// <summary> 点击到的页面对应的pageid </summary>
            public string pageId;
            /// <summary> 点击到的页面对应的pagename </summary>
            public string pageName;
            /// <summary> 被点击的顺序 </summary>
            public string index;
        }
    }
}
