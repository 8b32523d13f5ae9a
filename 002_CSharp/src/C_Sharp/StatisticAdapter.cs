/*
 * Routes statistic calls to the platform. StatisticAdapter is a singleton that fixes its target
 * adapter once in its constructor and forwards every interface call to it unchanged. The Android
 * adapter hands each event or dictionary to ExtendUtils.TransferStatisticData, with a callback
 * that calls a static method on the Java statistics object. Login and logout instead call
 * CallStaticOnBackend directly. The iOS adapter has empty method bodies, so calls made on it do
 * nothing.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using MGPCommons.Class;
using MGPCommons.Extend;

namespace SolvaLin
{
    public class StatisticAdapterForAndroid : StatisticInterface
    {
        /// <summary>
        /// TransferStatisticData receives the callback, and the Java logQualityEvent call happens
        /// only when it invokes that callback with the converted arguments.
        /// </summary>
        public void LogQualityEvent(AbstractStatisticEvent eventData)
        {
            ExtendUtils.TransferStatisticData(eventData, (args) =>
            {
                Singleton<JavaObjectContainer>.Instance.Statistic
                    .CallStatic("logQualityEvent", args);
            });
        }

        public void LogQualityEvent(Dictionary<string, string> eventData)
        {
            ExtendUtils.TransferStatisticData(eventData, (args) =>
            {
                Singleton<JavaObjectContainer>.Instance.Statistic
                    .CallStatic("logQualityEvent", args);
            });
        }

        /// <summary>
        /// Custom events without an explicit type are sent under the type "native_action_vr".
        /// </summary>
        public void LogCustomEvent(AbstractStatisticEvent eventData)
        {
            LogCustomEvent(eventData, "native_action_vr");
        }

        public void LogCustomEvent(AbstractStatisticEvent eventData, string type)
        {
            ExtendUtils.TransferStatisticData(eventData, (args) =>
            {
                // The type goes first, followed by the converted event arguments.
                Singleton<JavaObjectContainer>.Instance.Statistic
                    .CallStatic("logCustomEvent", type, args);
            });
        }

        public void LogCustomEvent(Dictionary<string, string> eventData)
        {
            LogCustomEvent(eventData, "native_action_vr");
        }

        public void LogCustomEvent(Dictionary<string, string> eventData, string type)
        {
            ExtendUtils.TransferStatisticData(eventData, (args) =>
            {
                Singleton<JavaObjectContainer>.Instance.Statistic
                    .CallStatic("logCustomEvent", type, args);
            });
        }

        /// <summary>
        /// The login record is serialised to JSON with LitJson and passed as one string, unlike the
        /// events, which go through TransferStatisticData.
        /// </summary>
        public void LogUserLogin(StatisticLoginEvent eventData)
        {
            Singleton<JavaObjectContainer>.Instance.Statistic
                .CallStaticOnBackend("logUserLogin", JsonMapper.ToJson(eventData));
        }

        public void LogUserLogout()
        {
            // Logout sends no data, only the method name.
            Singleton<JavaObjectContainer>.Instance.Statistic
                .CallStaticOnBackend("logUserLogout");
        }
    }

    /// <summary>
    /// All eight interface methods have empty bodies, so every call returns without sending
    /// anything.
    /// </summary>
    public class StatisticAdapterForiOS : StatisticInterface
    {
        public void LogQualityEvent(AbstractStatisticEvent eventData)
        {
            
        }

        public void LogQualityEvent(Dictionary<string, string> eventData)
        {
            
        }


        public void LogCustomEvent(AbstractStatisticEvent eventData)
        {
            
        }

        public void LogCustomEvent(AbstractStatisticEvent eventData, string type)
        {
            
        }

        public void LogCustomEvent(Dictionary<string, string> eventData)
        {
            
        }

        public void LogCustomEvent(Dictionary<string, string> eventData, string type)
        {
            
        }

        public void LogUserLogin(StatisticLoginEvent eventData)
        {
            
        }

        public void LogUserLogout()
        {
            
        }
    }

    /// <summary>
    /// Singleton facade over one StatisticInterface, so callers use it without knowing the
    /// platform.
    /// </summary>
    internal class StatisticAdapter : Singleton<StatisticAdapter>, StatisticInterface
    {
        /// <summary>
        /// Readonly and set only in the constructor, so the target adapter cannot change once the
        /// singleton exists.
        /// </summary>
        private readonly StatisticInterface currentAdapter;

        public StatisticAdapter()
        {
            // The Android adapter is chosen here with no platform check.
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
