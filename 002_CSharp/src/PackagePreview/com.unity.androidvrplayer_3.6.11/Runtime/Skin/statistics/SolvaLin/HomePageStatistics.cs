/*
 * Builds statistic events from plain arguments and hands them to the BraraTixManager singleton.
 * The click methods (bottom tab, search, user center, login) wrap their arguments in the event's
 * nested EventParams object and send it with SendCustomEvent. The two load time methods fill flat
 * event fields and send them with SendQualityEvent. No method keeps state between calls, and each
 * call creates a fresh event, so any timestamp field is taken at the moment of the call.
 */
using MGPCommons.Class;

namespace SolvaLin{

    /// <summary>
    /// Share destinations are stored as a byte; with no explicit values they count from MOMENTS = 0
    /// up to TO_DESKTOP = 6, so reordering or inserting members changes their numeric values.
    /// </summary>
    public enum SharePathEnum : byte
    {
        /// <summary> 朋友圈 </summary>
        MOMENTS,
        /// <summary> 微信好友 </summary>
        WECHAT_FRIEND,
        /// <summary> QQ好友 </summary>
        QQ,
        /// <summary> QQ空间 </summary>
        QZONE,
        /// <summary> 新浪微博 </summary>
        SINA_WEIBO,

        COPY_URL,
        TO_DESKTOP
    }
    /// <summary>
    /// 打点API类
    /// </summary>
    public static class HomePageStatistics
    {
        /// <summary>
        /// 点击BottomTab事件
        /// 埋点类型BottomTabClickEvent.type
        /// </summary>
        public static void BottomTabClick(string location, string pageId, string pageName, string index)
        {
            // The nested params object is neither a primitive nor a string, so when the event is
            // turned into a Java map it becomes one JSON string under the key "params".
            var eventParams = new BottomTabClickEvent.EventParams
            {
                location = location,
                pageId = pageId,
                pageName = pageName,
                index = index
            };
            var e = new BottomTabClickEvent
            {
                @params = eventParams
            };
            Singleton<BraraTixManager>.Instance.SendCustomEvent(e);

        }
        
        /// <summary>
        /// 点击搜索点击事件接口
        /// 埋点类型SearchEvent.type
        /// </summary>
        public static void ClickSearch(string keyword, bool isVoice)
        {
            // isVoice is sent as text: true becomes "1" and false becomes "0", matching the 0/1
            // meaning given in SearchEvent.
            var eventParams = new SearchEvent.EventParams
            {
                keyWord = keyword,
                isVoice = isVoice ? "1" : "0"
            };
            var e = new SearchEvent
            {
                @params = eventParams
            };
            Singleton<BraraTixManager>.Instance.SendCustomEvent(e);
        }

        /// <summary>
        /// 点击个人中心事件接口
        /// 埋点类型PersonalCenterClickEvent.type
        /// </summary>
        public static void ClickUserCenter(string loginStatus = "0")
        {
            // Called with no argument, loginStatus is "0", the not-logged-in value described in
            // PersonalCenterClickEvent.
            var eventParams = new PersonalCenterClickEvent.EventParams
            {
                loginStatus = loginStatus
            };
            var e = new PersonalCenterClickEvent
            {
                @params = eventParams
            };
            Singleton<BraraTixManager>.Instance.SendCustomEvent(e);
        }

        /// <summary>
        /// 点击登录事件接口
        /// 埋点类型LoginEvent.type
        /// </summary>
        public static void ClickLogin(string location)
        {
            var eventParams = new LoginEvent.EventParams
            {
                location = location
            };
            var e = new LoginEvent
            {
                @params = eventParams
            };
            Singleton<BraraTixManager>.Instance.SendCustomEvent(e);
        }

        /// <summary>
        /// 详情页加载时长事件接口
        /// 埋点类型VideoDetailPageLoadTimeEvent.type
        /// </summary>
        public static void VideoDetailPageLoadTime(string contentId, string loadTime, string result, string account, string localDNS, string channelID, string clientID)
        {
            // Load time events carry their values directly on the event with no params wrapper, so
            // each becomes its own key in the map; tag and networkType are left null here and are
            // therefore not sent.
            var e = new VideoDetailPageLoadTimeEvent
            {
                ContentID = contentId,
                loadTime = loadTime,
                result = result,
                account = account,
                localDns = localDNS,
                channelID = channelID,
                clientID = clientID
            };
            Singleton<BraraTixManager>.Instance.SendQualityEvent(e);
        }

        /// <summary>
        /// 首页加载时长事件接口
        /// 埋点类型HomePageLoadTimeEvent.type
        /// </summary>
        public static void HomePageLoadTime(string loadTime, string totalLoadTime, string account, string networkType, string channelID, string clientID, string result)
        {
            // Unlike the detail page method, networkType is passed in here; localDns stays null
            // and is left out of the map.
            var e = new HomePageLoadTimeEvent
            {
                loadTime = loadTime,
                totalLoadTime = totalLoadTime,
                account = account,
                networkType = networkType,
                channelID = channelID,
                clientID = clientID,
                result = result
            };
            Singleton<BraraTixManager>.Instance.SendQualityEvent(e);
        }
    }
}
