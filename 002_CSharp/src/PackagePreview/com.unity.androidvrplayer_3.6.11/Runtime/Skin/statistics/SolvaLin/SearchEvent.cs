namespace SolvaLin
{
    /// <summary>
    /// 点击搜索事件
    /// </summary>
    public sealed class SearchEvent : AbstractStatisticEvent
    {
        public const string type = "SEARCH_DATA";

        /// <summary>
        /// 上报的参数
        /// </summary>
        public EventParams @params;

        /// <summary>
        /// 上报的参数
        /// </summary>
        public sealed class EventParams
        {
            /// <summary> 搜索的关键字  </summary>
            public string keyWord;

            /// <summary> 是否是语音搜索 0：否 1：是</summary>
            public string isVoice;
        }
    }
}
