/*
 * Declares the statistics contract. Quality and custom events each accept a typed event or a
 * string dictionary, and custom events can also take a type. Separate methods handle user login
 * and logout.
 */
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
}
