/*
 * Gives the rest of the program one static entry point for statistics. Each method either hands an
 * event or dictionary straight to the BraraTixManager singleton, or forwards its arguments
 * unchanged to a category helper: HomePageStatistics, CommonStatistics, DownloadStatistics or
 * MediaPlayerStatistics. The shown helpers build a typed event and send it back through
 * BraraTixManager or this class. Only SendCustomEvent and SendQualityEvent do work of their own:
 * they serialise the dictionary to JSON for LanreTo.LogInfo before passing it on. The class keeps
 * no state, so calls can come in any order.
 */
using System.Collections.Generic;
using LitJson;
using MGPCommons.Class;
using LorroLin;

namespace SolvaLin
{
    public sealed class BraraTix
    {
        /// <summary>
        /// This is the general event path. The helpers use it for interaction events such as tab,
        /// search, login and download clicks, while load-time reports go to the quality channel
        /// instead.
        /// </summary>
        public static void SendEvent(AbstractStatisticEvent @event)
        {
            Singleton<BraraTixManager>.Instance.SendEvent(@event);
        }

        /// <summary>
        /// Passes the logout flag and the optional login record through as given; the record
        /// defaults to null.
        /// </summary>
        public static void SendEvent(bool isLogout, StatisticLoginEvent @event = null)
        {
            Singleton<BraraTixManager>.Instance.SendEvent(isLogout, @event);
        }

        /// <summary>
        /// Dictionary form of SendEvent, for callers without a typed event class.
        /// </summary>
        public static void SendEvent(Dictionary<string, string> eventData)
        {
            Singleton<BraraTixManager>.Instance.SendEvent(eventData);
        }


        /// <summary>
        /// Logs the whole dictionary as JSON first, then forwards the same dictionary to the
        /// manager's custom-event channel.
        /// </summary>
        public static void SendCustomEvent(Dictionary<string, string> eventData)
        {
            LanreTo.LogInfo(JsonMapper.ToJson(eventData));
            Singleton<BraraTixManager>.Instance.SendCustomEvent(eventData);
        }

        /// <summary>
        /// Logs the same way as SendCustomEvent, but sends the dictionary to the quality channel
        /// that the load-time and download reports also use.
        /// </summary>
        public static void SendQualityEvent(Dictionary<string, string> eventData)
        {
            LanreTo.LogInfo(JsonMapper.ToJson(eventData));
            Singleton<BraraTixManager>.Instance.SendQualityEvent(eventData);
        }

        /// <summary>
        /// Arguments reach HomePageStatistics in the same order. Here index is a string, unlike the
        /// int index taken by the paging and exposure methods below.
        /// </summary>
        public static void BottomTabClick(string location, string pageId, string pageName, string index)
        {
            HomePageStatistics.BottomTabClick(location, pageId, pageName, index);
        }

        /// <summary>
        /// extra defaults to null and is forwarded untouched.
        /// </summary>
        public static void JumpInnerNewPageStatistics(string pageID, string location, string pageName, int index,
            Dictionary<string, string> extra = null)
        {
            CommonStatistics.JumpInnerNewPageStatistics(pageID, location, pageName, index, extra);
        }

        public static void ExposeData(string pageId, string groupId, int index)
        {
            CommonStatistics.ExposeData(pageId, groupId, index);
        }

        /// <summary>
        /// Only index is required. The program details default to null and are forwarded as null
        /// when omitted.
        /// </summary>
        public static void ExposeProgramData(int index,
            string programId = null, string location = null, string pageName = null, string programName = null)
        {
            CommonStatistics.ExposeProgramData(index, programId, location, pageName, programName);
        }

        /// <summary>
        /// The defaults differ: programId and programName become null when omitted, while
        /// lastProgramId and lastLocation become empty strings.
        /// </summary>
        public static void PageView(string pageId, string pageName,
            string programId = null, string programName = null, string lastProgramId = "", string lastLocation = "")
        {
            CommonStatistics.PageView(pageId, pageName, programId, programName, lastProgramId, lastLocation);
        }

        /// <summary>
        /// 上报搜索事件统计
        /// </summary>
        public static void ClickSearch(string keyword, bool isVoice)
        {
            HomePageStatistics.ClickSearch(keyword, isVoice);
        }

        /// <summary>
        /// 上报个人中心点击事件统计
        /// </summary>
        public static void ClickUserCenter(string loginStatus = "0")
        {
            HomePageStatistics.ClickUserCenter(loginStatus);
        }

        /// <summary>
        ///  点击登录上报统计
        /// </summary>
        public static void ClickLogin(string location)
        {
            HomePageStatistics.ClickLogin(location);
        }

        /// <summary>
        /// 点击下载按钮
        /// </summary>
        public static void ClickDownload(string programId, string location, int index = 0)
        {
            // index defaults to 0; DownloadStatistics turns it into the text "0" before sending.
            DownloadStatistics.ClickDownload(programId, location, index);
        }

        /// <summary>
        /// 图片下载完成
        /// </summary>
        public static void PictureDownloadFinished(string url, string ip, int size, string picID, string result,
            string loadTime, string account = null)
        {
            // size stays an int here and is converted to text inside DownloadStatistics; account
            // defaults to null.
            DownloadStatistics.PictureDownloadFinished(url, ip, size, picID, result, loadTime, account);
        }

        /// <summary>
        /// Every argument is already text and is forwarded as is. DownloadStatistics adds fixed
        /// result and playTime values of "0".
        /// </summary>
        public static void VideoDownloadFinished(string size, // 文件大小
            string rateType, // 清晰度
            string contentID, // 内容ID
            string downloadUrl, // 下载地址
            string cacheFileName, // 文件路径
            string downloadTime, // 下载都时长
            string downloadSession, // 本次下载标识
            string account, // 用户
            string channelID, // 渠道ID
            string localDNS, // 本地DNS
            string networkType // 网络类型
        )
        {
            DownloadStatistics.VideoDownloadFinished(size, rateType, contentID,
                downloadUrl, cacheFileName, downloadTime, downloadSession,
                account, channelID, localDNS, networkType);
        }

        /// <summary>
        /// 视频下载失败
        /// </summary>
        public static void VideoDownloadFailed(string contentID,
            string reason, string location, string downloadSize, string fileSize, string downloadSession)
        {
            // The six arguments keep their order. DownloadStatistics places downloadSize into
            // requiredspaceinbytes and fileSize into butfreespaceinbytes.
            DownloadStatistics.VideoDownloadFailed(contentID, reason, location, downloadSize, fileSize,
                downloadSession
            );
        }


        /// <summary>
        ///  应用下载成功统计
        /// </summary>
        public static void AppDownloadFinished(string appId, string appName, string version, string pkgName,
            string location)
        {
            // appId, appName, version and pkgName end up in the event's extra block, and location
            // in its params block.
            DownloadStatistics.AppDownloadFinished(appId, appName, version, pkgName, location);
        }

        /// <summary>
        /// 播单加载地址
        /// </summary>
        public static void GetPlayUrl(string contentID,
            string playSessionID,
            string playurl,
            string result,
            string loadTime,
            string account,
            string networkType
        )
        {
            // The seven arguments are forwarded unchanged; they build a GetPlayUrlEvent that is
            // sent as a quality event.
            MediaPlayerStatistics.GetPlayUrl(contentID, playSessionID, playurl, result, loadTime, account,
                networkType);
        }

        /// <summary>
        /// 视频详情页加载时长统计
        /// </summary>
        public static void VideoDetailPageLoadTime(string contentId, string loadTime, string result, string account,
            string localDNS,
            string channelID, string clientID)
        {
            HomePageStatistics.VideoDetailPageLoadTime(contentId, loadTime, result, account, localDNS, channelID,
                clientID);
        }

        /// <summary>
        /// userID, accountName and isVip are optional and default to null, null and false before
        /// reaching CommonStatistics.
        /// </summary>
        public static void AccountLogin(string account,
            string loginType,
            string result,
            string loginDuration,
            string channelID,
            string clientID,
            string userID = null,
            string accountName = null,
            bool isVip = false
        )
        {
            CommonStatistics.AccountLogin(account, loginType, result, loginDuration, channelID, clientID, userID,
                accountName, isVip);
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        public static void UpdateUserInfo(string userID, string accountName, bool isVip)
        {
            CommonStatistics.UpdateUserInfo(userID, accountName, isVip);
        }


        /// <summary>
        /// 账号注销日志上报
        /// </summary>
        public static void AccountLogout()
        {
            CommonStatistics.AccountLogout();
        }

        /// <summary>
        /// 首页加载时长统计
        /// </summary>
        public static void HomePageLoadTime(string loadTime, // 加载时长（毫秒）
            string totalLoadTime, // 总耗时（毫秒）
            string account,
            string networkType, // 网络
            string channelID, // 渠道ID
            string clientID, // 客户端ID
            string result)
        {
            // totalLoadTime is stored under the event field totalTime; all other values keep their
            // names.
            HomePageStatistics.HomePageLoadTime(loadTime, totalLoadTime, account, networkType, channelID, clientID,
                result);
        }


        /// <summary>
        /// Passes the raw dictionary on. MediaPlayerStatistics sends it as a custom event without
        /// the JSON logging that SendCustomEvent does.
        /// </summary>
        public static void MediaPlayer(Dictionary<string, string> eventData)
        {
            MediaPlayerStatistics.MediaPlayer(eventData);
        }

        /// <summary>
        /// programName defaults to null and is forwarded together with actionData as given.
        /// </summary>
        public static void Legao(string actionData, string programName = null)
        {
            CommonStatistics.Legao(actionData, programName);
        }
    }
}
