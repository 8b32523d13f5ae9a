/*
 * Static entry points for player statistics: GetPlayUrl builds a flat GetPlayUrlEvent from its
 * arguments, and MediaPlayer passes a ready-made string dictionary straight through. Both go to
 * BraraTixManager as quality events.
 */
using System.Collections.Generic;
using MGPCommons.Class;
using UnityEngine;

namespace SolvaLin
{
    public class MediaPlayerStatistics
    {

        /// <summary>
        /// Event id codes matching the eventId values listed in the MediaPlayer summary; the event
        /// classes set these ids themselves in their constructors.
        /// </summary>
        private const string Heartbeat = "60000000";
        private const string FirstFrame = "56000004";
        private const string PlayerError = "58000000";
        private const string PlayerStuck = "56000015";
        private const string PlayerEnd = "70000000";
        private const string PlaySubSession = "57000000";

        /// <summary>
        /// 获取播放地址完成打点
        /// </summary>
        /// <param name="contentID">影片ID</param>
        /// <param name="playSessionID">播放会话ID</param>
        /// <param name="playurl">获取到的播放地址</param>
        /// <param name="result">结果码，根据获取到的playurl判断，如果不为空，上报1，如果为空，上报0</param>
        /// <param name="loadTime">获取地址的时长，从getPlayUrl发出开始计时，到获取完成的时间</param>
        /// <param name="account">用户账号，未登录传0</param>
        /// <param name="networkType">网络类型</param>
        public static void GetPlayUrl(string contentID, string playSessionID, string playurl, string result, string loadTime, string account,
            string networkType)
        {
            // rid, localDns and preloadHitStatus are not set here, so they stay null and are
            // dropped when the event becomes a map; timestamp is fixed when this object is
            // created.
            var e = new GetPlayUrlEvent
            {
                ContentID = contentID,
                playSessionID = playSessionID,
                loadTime = loadTime,
                result = result,
                account = account,
                playurl = playurl,
                networkType = networkType,
            };

            Singleton<BraraTixManager>.Instance.SendQualityEvent(e);
        }

        /// <summary>
        /// 原生播放器打点数据/PlayerStatistics/media 接口数据上报
        /// 20002类型包含eventId-58000000，PlayErrorEvent
        /// 20003类型包含eventId-56000004，PlayerFirstFrameEvent
        /// 20004类型包含eventId-70000000, 60000000, PlayerCloseEvent, HeartBeatEvent
        /// 20005类型包含eventId-56000015, RebufferBeginEvent
        /// 20006类型包含eventId-57000000, PlaySubSessionEvent
        /// </summary>
        /// <param name="eventData"></param>
        public static void MediaPlayer(Dictionary<string, string> eventData)
        {
            // The dictionary is sent as it is, so its keys must already carry the names the
            // receiver expects; entries with null values are skipped during transfer.
            Singleton<BraraTixManager>.Instance.SendQualityEvent(eventData);
        }
    }
}
