/*
 * Describes a bottom-tab click event (INTERACTION_TAB). Its details sit in a nested params object
 * that HomePageStatistics.BottomTabClick fills before sending.
 */
namespace SolvaLin
{
    public sealed class BottomTabClickEvent : AbstractStatisticEvent
    {
        public const string type = "INTERACTION_TAB";

        /// <summary>
        /// 必选项
        /// </summary>
        public EventParams @params;

        public sealed class EventParams
        {
            public string location;

            public string pageId;

            public string pageName;

            public string index;
        }
    }
}
