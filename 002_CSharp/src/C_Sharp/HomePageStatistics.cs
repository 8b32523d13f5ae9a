/*
 * Builds home-page statistic events from plain arguments and sends them. Click events (bottom tab,
 * search, user center, login) go through BraraTix.SendEvent. The detail-page and home-page
 * load-time events go to the BraraTixManager quality channel. Each method fills a nested
 * EventParams object first and then wraps it in its event, whose base constructor stamps eventTs.
 */
using MGPCommons.Class;
using UnityEngine;

namespace SolvaLin
{
    public class HomePageStatistics
    {

        /// <summary>
        /// 上报首页底部tab点击数据统计
        /// </summary>
        public static void BottomTabClick(string location, string pageId, string pageName, string index)
        {
            BottomTabClickEvent.EventParams eventParams = new BottomTabClickEvent.EventParams
            {
                location = location,
                pageId = pageId,
                pageName = pageName,
                index = index
            };
            BottomTabClickEvent data = new BottomTabClickEvent {@params = eventParams};
            BraraTix.SendEvent(data);
        }
        
        /// <summary>
        /// 上报搜索事件统计
        /// </summary>
        public static void ClickSearch(string keyword, bool isVoice)
        {
            // The keyword is stored in the params field named type. isVoice picks the input code:
            // true gives "2" (voice) and false gives "1" (keyboard).
            SearchClickEvent.EventParams eventParams = new SearchClickEvent.EventParams {type = keyword, inPut = isVoice ? "2" : "1"};
            SearchClickEvent data = new SearchClickEvent {@params = eventParams};
            BraraTix.SendEvent(data);
        }

        /// <summary>
        /// 视频详情页加载时长统计
        /// </summary>
        public static void VideoDetailPageLoadTime(string contentId, string loadTime, string result, string account,
            string localDNS,
            string channelID, string clientID)
        {
            // All seven arguments map to params fields of the same name; nothing is fixed or
            // converted.
            VideoDetailPageLoadTimeEvent.EventParams eventParams = new VideoDetailPageLoadTimeEvent.EventParams
            {
                localDNS = localDNS,
                result = result,
                account = account,
                channelID = channelID,
                contentId = contentId,
                loadTime = loadTime,
                clientID = clientID
            };

            VideoDetailPageLoadTimeEvent data = new VideoDetailPageLoadTimeEvent {@params = eventParams};
            // Load timing uses the quality channel rather than BraraTix.SendEvent.
            Singleton<BraraTixManager>.Instance.SendQualityEvent(data);
        }


        /// <summary>
        /// 上报个人中心点击事件统计
        /// </summary>
#region 点击搜索类

        public static void ClickUserCenter(string loginStatus = "0")
        {
            // Only loginStatus is set; userType, payStatus and vipExpireTime stay null in the
            // event that is sent.
            UserCenterClickEvent.EventParams eventParams  = new UserCenterClickEvent.EventParams{loginStatus = loginStatus } ;
            UserCenterClickEvent data = new UserCenterClickEvent {@params = eventParams};
            BraraTix.SendEvent(data);
        }

        /// <summary>
        /// 点击登录上报统计
        /// </summary>
        public static void ClickLogin(string location){
            // The login click carries just the location it came from.
            LoginClickEvent.EventParams eventParams = new LoginClickEvent.EventParams{
                location = location
            };
            LoginClickEvent data = new LoginClickEvent{@params = eventParams};

            BraraTix.SendEvent(data);
        }
#endregion

        /// <summary>
        /// 启动首页加载速度
        /// </summary>
        public static void HomePageLoadTime(string loadTime, // 加载时长（毫秒）
            string totalLoadTime, // 总耗时（毫秒）
            string account, // 用户
            string networkType, // 网络
            string channelID, // 渠道ID
            string clientID, // 客户端ID
            string result )
        {
            // totalLoadTime is stored as totalTime. The other values keep their names and are
            // passed through as text.
            HomePageLoadTimeEvent.EventParams eventParams = new HomePageLoadTimeEvent.EventParams
            {
                account = account,
                clientID = clientID,
                channelID = channelID,
                loadTime = loadTime,
                networkType = networkType,
                result = result,
                totalTime = totalLoadTime,
            };
            HomePageLoadTimeEvent data = new HomePageLoadTimeEvent {@params = eventParams};

            // Sent on the quality channel, like the detail-page load time.
            Singleton<BraraTixManager>.Instance.SendQualityEvent(data);
        }

    }
}
