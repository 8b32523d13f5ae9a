/*
 * Forwards statistic events to the StatisticAdapter singleton, choosing between its quality,
 * custom, login and logout entry points. Only the event-object overload of SendEvent picks the
 * channel itself; every other method fixes the channel by which one is called.
 */
using System.Collections.Generic;
using System.Linq;
using MGPCommons.Class;

namespace SolvaLin
{
    internal class BraraTixManager : Singleton<BraraTixManager>
    {
        public void SendEvent(AbstractStatisticEvent @event)
        {
            // This is the simple runtime class name without namespace, so matching is by exact
            // class name. A subclass of a listed event that has another name goes to the custom
            // channel.
            var eventType = @event.GetType().Name;
            var qualityEventNames = new[]
            {
                "VideoDetailPageLoadTimeEvent", "GetPlayUrlEvent", "HomePageLoadTimeEvent",
                "PictureDownloadTimeEvent", "AccountLoginEvent", "VideoDownloadFinishedEvent",
                "VideoDownloadFailedEvent"
            };
            // Example: a GetPlayUrlEvent is logged as a quality event, while a PageViewEvent is
            // logged as a custom event.
            var isQualityEvent = qualityEventNames.Contains(eventType);
            if (isQualityEvent)
                Singleton<StatisticAdapter>.Instance.LogQualityEvent(@event);
            else
                Singleton<StatisticAdapter>.Instance.LogCustomEvent(@event);
        }

        /// <summary>
        /// Behaves the same as SendLoginEvent; the event argument is only used when isLogout is
        /// false.
        /// </summary>
        public void SendEvent(bool isLogout, StatisticLoginEvent @event = null)
        {
            if (isLogout)
                Singleton<StatisticAdapter>.Instance.LogUserLogout();
            else
                Singleton<StatisticAdapter>.Instance.LogUserLogin(@event);
        }

        public void SendCustomEvent(Dictionary<string, string> eventData)
        {
            Singleton<StatisticAdapter>.Instance.LogCustomEvent(eventData);
        }

        /// <summary>
        /// Same as SendCustomEvent with a dictionary: dictionaries passed here always go to the
        /// custom channel, never the quality one.
        /// </summary>
        public void SendEvent(Dictionary<string, string> eventData)
        {
            Singleton<StatisticAdapter>.Instance.LogCustomEvent(eventData);
        }

        public void SendQualityEvent(Dictionary<string, string> eventData)
        {
            Singleton<StatisticAdapter>.Instance.LogQualityEvent(eventData);
        }
        
        public void SendCustomEvent(AbstractStatisticEvent @event)
        {
            Singleton<StatisticAdapter>.Instance.LogCustomEvent(@event);
        }

        public void SendQualityEvent(AbstractStatisticEvent @event)
        {
            Singleton<StatisticAdapter>.Instance.LogQualityEvent(@event);
        }

        public void SendLoginEvent(bool isLogout, StatisticLoginEvent @event = null)
        {
            if (isLogout)
                Singleton<StatisticAdapter>.Instance.LogUserLogout();
            else
                Singleton<StatisticAdapter>.Instance.LogUserLogin(@event);
        }
    }
}
