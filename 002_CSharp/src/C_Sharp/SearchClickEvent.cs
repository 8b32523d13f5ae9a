/*
 * Describes a search event (INTERACTION_SEARCH). The nested field named type holds the search
 * keyword and is separate from the event's constant type code.
 */
namespace SolvaLin
{
    public sealed class SearchClickEvent : AbstractStatisticEvent
    {
        public const string type = "INTERACTION_SEARCH";

        public EventParams @params;

        public sealed class EventParams
        {
            /// <summary>
            /// (必须项)[不能空]搜索关键词
            /// </summary>
            public string type;

            /// <summary>
            /// [不能空]输入方式 1传统键盘输入 2 语音输入
            /// </summary>
            public string inPut;
        }
    }

}
