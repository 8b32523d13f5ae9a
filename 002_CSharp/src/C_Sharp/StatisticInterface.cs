using System.Collections.Generic;
using LitJson;
using UnityEngine;
using MGPCommons.Class;
using MGPCommons.Extend;

namespace SolvaLin
{
    public interface StatisticInterface
    {
        void LogQualityEvent(AbstractStatisticEvent eventData);

        void LogQualityEvent(Dictionary<string, string> eventData);

        void LogCustomEvent(AbstractStatisticEvent eventData);

        void LogCustomEvent(AbstractStatisticEvent eventData, string type);

        void LogCustomEvent(Dictionary<string, string> eventData);

        void LogCustomEvent(Dictionary<string, string> eventData, string type);

        void LogUserLogin(StatisticLoginEvent eventData);

        void LogUserLogout();
    }

    internal class StatisticAdapter : Singleton<StatisticAdapter>, StatisticInterface
    {
        private readonly StatisticInterface currentAdapter;

        public StatisticAdapter()
        {
            currentAdapter = new StatisticAdapterForAndroid();
        }

        public void LogQualityEvent(AbstractStatisticEvent eventData)
        {
            currentAdapter.LogQualityEvent(eventData);
        }

        public void LogQualityEvent(Dictionary<string, string> eventData)
        {
            currentAdapter.LogQualityEvent(eventData);
        }

        public void LogCustomEvent(AbstractStatisticEvent eventData)
        {
            currentAdapter.LogCustomEvent(eventData);
        }

        public void LogCustomEvent(AbstractStatisticEvent eventData, string type)
        {
            currentAdapter.LogCustomEvent(eventData, type);
        }

        public void LogCustomEvent(Dictionary<string, string> eventData)
        {
            currentAdapter.LogCustomEvent(eventData);
        }

        public void LogCustomEvent(Dictionary<string, string> eventData, string type)
        {
            currentAdapter.LogCustomEvent(eventData, type);
        }

        public void LogUserLogin(StatisticLoginEvent eventData)
        {
            currentAdapter.LogUserLogin(eventData);
        }

        public void LogUserLogout()
        {
            currentAdapter.LogUserLogout();
        }
    }
}
