/*
 * Turns download outcomes and download-button clicks into typed statistic events and sends them.
 * Each method copies its arguments into a new event object, fills fixed values where the report
 * needs them, and sends it. All methods use the BraraTixManager quality channel except
 * ClickDownload, which goes through BraraTix.SendEvent.
 */
using MGPCommons.Class;
using UnityEngine;

namespace SolvaLin
{
    public class DownloadStatistics
    {
        /// <summary>
        /// 图片下载完成
        /// </summary>
        public static void PictureDownloadFinished(string url, string ip, int size, string picID, string result,
            string loadTime, string account)
        {
            // size arrives as an int and is stored as text, so 2048 bytes becomes "2048". ip goes
            // into picIP and url into programeUrl.
            var downLoadEvent = new PictureDownloadTimeEvent
            {
                size = size.ToString(),
                picID = picID,
                result = result,
                picIP = ip,
                programeUrl = url,
                loadTime = loadTime,
                account = account
            };

            Singleton<BraraTixManager>.Instance.SendQualityEvent(downLoadEvent);
        }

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
            var downLoadEvent = new VideoDownloadFinishedEvent();
            downLoadEvent.size = size;
            downLoadEvent.rateType = rateType;
            downLoadEvent.ContentID = contentID;
            downLoadEvent.downloadUrl = downloadUrl;
            downLoadEvent.cacheFileName = cacheFileName;
            downLoadEvent.downloadTime = downloadTime;
            // This path only reports success, so result is fixed at "0" rather than taken from the
            // caller.
            downLoadEvent.result = "0";
            downLoadEvent.downloadSession = downloadSession;
            downLoadEvent.account = account;
            downLoadEvent.channelID = channelID;
            // No caller input exists for playTime, so it is always sent as "0".
            downLoadEvent.playTime = "0";
            downLoadEvent.localDns = localDNS;
            downLoadEvent.networkType = networkType;

            Singleton<BraraTixManager>.Instance.SendQualityEvent(downLoadEvent);
        }


        public static void ClickDownload(string programId, string location, int index = 0)
        {
            // index is converted to text, so the default 0 is sent as "0"; programId fills
            // contentID.
            VideoDownloadClickEvent.EventParams eventParams = new VideoDownloadClickEvent.EventParams
            {
                contentID = programId, location = location, index = index.ToString()
            };

            VideoDownloadClickEvent eventData = new VideoDownloadClickEvent {@params = eventParams};

            // Unlike the other methods here, the click goes through the general SendEvent path
            // instead of the quality channel.
            BraraTix.SendEvent(eventData);
        }


        /// <summary>
        /// 视频下载失败
        /// </summary>
        public static void VideoDownloadFailed(string contentID,
            string reason, string location, string downloadSize, string fileSize, string downloadSession)
        {
            // downloadSize is stored as requiredspaceinbytes and fileSize as butfreespaceinbytes.
            // breakpointinbytes and index are fixed at "0", and cdnIp and cdnId are left unset.
            VideoDownloadFailedEvent.EventParams eventParams = new VideoDownloadFailedEvent.EventParams
            {
                ContentID = contentID,
                reason = reason, // 失败问题原因：计算MD5失败、cdn链接视频失败
                location = location,
                requiredspaceinbytes = downloadSize,
                butfreespaceinbytes = fileSize,
                breakpointinbytes = "0",
                index = "0",
                downloadSession = downloadSession
            };
            VideoDownloadFailedEvent eventData = new VideoDownloadFailedEvent();
            eventData.@params = eventParams;

            Singleton<BraraTixManager>.Instance.SendQualityEvent(eventData);
        }

        /// <summary>
        /// 应用下载成功统计上报
        /// </summary>
        public static void AppDownloadFinished(string appId, string appName, string version, string pkgName,
            string location)
        {
            // The event splits its data: location goes into params, and the app details go into a
            // separate extra object. Both are attached before sending.
            var eventParams = new AppDownloadFinishedEvent.EventParams
            {
                location = location
            };

            var extraParams = new AppDownloadFinishedEvent.ExtraParams
            {
                appId = appId,
                appName = appName,
                version = version,
                pkgName = pkgName
            };
            var data = new AppDownloadFinishedEvent
            {
                @params = eventParams,
                extra = extraParams
            };

            Singleton<BraraTixManager>.Instance.SendQualityEvent(data);
        }
    }
}
