/*
 * Static helpers that turn page, exposure, login and action data into typed event objects and pass
 * them to the BraraTixManager singleton. Integer indices are converted to strings in the event
 * parameters. Most helpers send through SendCustomEvent. AccountLogin uses SendQualityEvent, and
 * UpdateUserInfo and AccountLogout go through SendLoginEvent.
 */
using System.Collections.Generic;
using LitJson;
using MGPCommons.Class;
using UnityEngine;

namespace SolvaLin
{
    public class CommonStatistics
    {
        /// <summary>
        /// 应用内部新页面跳转，例如从二楼/三楼跳到信息流（左侧滑入）
        /// </summary>
        /// <param name="index">视频所在索引值，大于0</param>
        /// <param name="extra">额外参数，根据需求添加，比如跳转月会员页面可吧vipId放进去</param>
        public static void JumpInnerNewPageStatistics(string pageID, string location, string pageName, int index,
            Dictionary<string, string> extra = null)
        {
            // The programId, programName and url params are left null here; extra is passed
            // through unchanged, null included.
            JumpNewPageEvent.EventParams eventParams = new JumpNewPageEvent.EventParams
            {
                location = location,
                pageId = pageID,
                pageName = pageName,
                index = index.ToString()
            };

            JumpNewPageEvent jump = new JumpNewPageEvent {@params = eventParams, extra = extra};
            Singleton<BraraTixManager>.Instance.SendCustomEvent(jump);
        }

        /// <summary>
        /// 页面模块曝光
        /// </summary>
        public static void ExposeData(string pageId, string groupId, int index)
        {
            // location joins both ids with '#', e.g. pageId "home" and groupId "g3" give
            // "home#g3"; pageId is also kept in its own field.
            ExposeGroupEvent.EventParams eventParams = new ExposeGroupEvent.EventParams
            {
                location = $"{pageId}#{groupId}",
                index = index.ToString(),
                pageId = pageId
            };
            ExposeGroupEvent eventGroup = new ExposeGroupEvent {@params = eventParams};
            Singleton<BraraTixManager>.Instance.SendCustomEvent(eventGroup);
        }

        /// <summary>
        /// 节目曝光统计上报
        /// </summary>
        public static void ExposeProgramData(int index,
            string programId = null, string location = null, string pageName = null, string programName = null)
        {
            // Every string argument defaults to null, so only index is always filled; e.g. index 4
            // becomes "4".
            ExposeProgramEvent.EventParams eventParams = new ExposeProgramEvent.EventParams
            {
                location = location,
                index = index.ToString(),
                programId = programId,
                pageName = pageName,
                programName = programName
            };
            ExposeProgramEvent eventProgram = new ExposeProgramEvent {@params = eventParams};
            Singleton<BraraTixManager>.Instance.SendCustomEvent(eventProgram);
        }

        /// <summary>
        /// 页面进入事件上报
        /// </summary>
        public static void PageView(string pageId, string pageName, string programId, string programName,
            string lastProgramId = "", string lastLocation = "")
        {
            // Unlike the other helpers, the last-visit fields default to empty strings rather than
            // null.
            PageViewEvent.EventParams eventParams = new PageViewEvent.EventParams
            {
                pageId = pageId,
                pageName = pageName,
                programId = programId,
                programName = programName,
                lastProgramId = lastProgramId,
                lastLocation = lastLocation
            };
            PageViewEvent eventPage = new PageViewEvent {@params = eventParams};
            Singleton<BraraTixManager>.Instance.SendCustomEvent(eventPage);
        }

        /// <summary>
        /// 上报Java调用C#上报
        /// </summary>
        public static void AccountLogin(string account,
            string loginType, // 登录类型：1：短信登录 2:账户密码登录 3：第三方登录 4：自动登录
            string result, // 0成功 1失败
            string loginDuration,
            string channelID,
            string clientID,
            string userID = null,
            string accountName = null,
            bool isVip = false
        )
        {
            AccountLoginEvent loginEvent = new AccountLoginEvent
            {
                account = account,
                Logintype = loginType,
                result = result,
                loginDuration = loginDuration,
                channelID = channelID,
                clientID = clientID
            };
            // Sent explicitly on the quality channel, so the name-based routing in
            // BraraTixManager.SendEvent is not involved.
            Singleton<BraraTixManager>.Instance.SendQualityEvent(loginEvent);
            //用户登录，同步上报一次用户信息
            BraraTix.UpdateUserInfo(userID, accountName, isVip);
        }

        public static void UpdateUserInfo(string userID, string accountName, bool isVip)
        {
            // Nothing is reported when userID is null or empty; accountName may still be null.
            if (!string.IsNullOrEmpty(userID))
            {
                StatisticLoginEvent loginEvent = new StatisticLoginEvent
                {
                    userId = userID,
                    accountName = accountName,
                    accountType = isVip ? //账号类型（0：非vip用户 1：vip用户） 
                        "1" : "0",
                };

                // Passing false selects LogUserLogin in BraraTixManager; e.g. isVip true gives
                // accountType "1".
                Singleton<BraraTixManager>.Instance.SendLoginEvent(false, loginEvent);
            }
        }

        public static void AccountLogout()
        {
            // Passing true leaves the optional event null and calls LogUserLogout.
            Singleton<BraraTixManager>.Instance.SendLoginEvent(true);
        }


        /// <summary>
        /// 上报Java调用C#上报
        /// </summary>        
        public static void Legao(string actionData, string programName = null)
        {
            //参数添加
            LegaoEvent legaoEvent = JsonMapper.ToObject<LegaoEvent>(actionData);
            // actionData must deserialize to an object whose params is present, otherwise this
            // assignment dereferences null. The given programName replaces any value from the
            // JSON, even when it is null.
            legaoEvent.@params.programName = programName;
            // index keeps its default of -1 when the JSON omits it, and that value is left
            // unchanged. Otherwise 0 becomes 1 and 5 becomes 6.
            if (legaoEvent.@params.index >= 0)
            {
                //原始埋点index大于-1，则index>-1时需要在index基础上+1
                legaoEvent.@params.index++;
            }

            //programId兜底
            if (string.IsNullOrEmpty(legaoEvent.@params.programId))
            {
                // Falls back to contentID when programId is null or empty, so programId may still
                // end up null or empty if contentID is too.
                legaoEvent.@params.programId = legaoEvent.@params.contentID;
            }

            Singleton<BraraTixManager>.Instance.SendCustomEvent(legaoEvent);
        }
    }
}
