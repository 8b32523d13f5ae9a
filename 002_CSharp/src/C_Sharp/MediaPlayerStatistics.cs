/*
 * Sends media-player statistics. A dictionary built by the caller goes straight to the custom
 * channel. Play-URL load results are copied into a GetPlayUrlEvent and sent on the quality
 * channel.
 */
using System.Collections.Generic;
using MGPCommons.Class;
using UnityEngine;

namespace SolvaLin
{
    
    public class MediaPlayerStatistics
    {
        /// <summary>
        /// No fields are added or checked; the dictionary is passed to BraraTixManager as given.
        /// </summary>
        public static void MediaPlayer(Dictionary<string, string> eventData)
        {
            Singleton<BraraTixManager>.Instance.SendCustomEvent(eventData);
        }
        /// <summary>
        /// 上报播单加载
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
            // Arguments map one to one onto event fields of the same name.
            GetPlayUrlEvent data = new GetPlayUrlEvent
            {
                account = account,
                loadTime = loadTime,
                result = result,
                playurl = playurl,
                playSessionID = playSessionID,
                contentID = contentID,
                networkType = networkType
            };

            Singleton<BraraTixManager>.Instance.SendQualityEvent(data);
        }
    }
}
