/*
 * Data classes for player quality events. PlayerBaseEvent holds the fields every player event
 * shares, and each subclass adds its own fields and writes its event id into the inherited type
 * field from its constructor, so the id is present on every new instance. GetPlayUrlEvent instead
 * stands alone with a constant type and a timestamp taken at creation. All values are strings, and
 * any field left null is omitted when an event is copied into a Java map, which is how optional
 * fields stay out of a report.
 */
using System;
using MGPCommons.Class;
using UnityEngine;

namespace SolvaLin
{
    /// <summary>
    /// Base fields for player events; it never sets type itself, so an instance created directly
    /// has a null type and that key is left out of the map.
    /// </summary>
    public class PlayerBaseEvent : AbstractStatisticEvent
    {
        /// <summary>
        /// An instance field, unlike the const type on the other events, so each subclass can
        /// assign its own event id in its constructor.
        /// </summary>
        public string type;
        public string MG_MSG_TIME;

        public string networkType;
        public string ContentId;
        public string jid;
        public string userid;
        /// <summary>
        /// Session, Subsession and localDns start as null, so they are sent only when a caller
        /// fills them.
        /// </summary>
        public string Session = null;
        public string Subsession = null;
        public string SourceID;
        public string PlayerID;
        public string contentType;
        public string PlaybackRate;
        public string title;
        public string account;
        public string rateType;
        public string localDns = null;
        //重点客户新增
        public string chipSet;
        public string albumId; //专辑ID
        public string epsId;   //剧集ID
        public string cellId;  //分集内容版本ID
        public string location; //播放位置
        public string RSSI;          // 设备无线信号强度信息
        public string is_autoplay;    // 0：非自动播放
    }

    /// <summary>
    /// 播放器关闭事件EventId = 70000000
    /// </summary>
    public sealed class PlayerClosedEvent : PlayerBaseEvent
    {
        public string MG_MSG_PROGRAM_URL;             //  播放全局URL
        public string video_length;   // 多码率：url：播放中url的码率         不必须
        public string quit_point;                    //  播放退出点 不必须
        public string PlayDuration;              //  播放时长 不必须
        public string DataUsage;           //  播放产生的流量 不必须
        public string MG_MSG_PLAYER_VERSION;                  //  播放器的插件包自身版本，例如插件挂在的VR+APPv2.5里面的插件版本 不必须

        /// <summary>
        /// Sets the base type field to the close event id; the value is a fixed code, not derived
        /// from any other field.
        /// </summary>
        public PlayerClosedEvent()
        {
            type = "70000000";
        }
    }

    /// <summary>
    /// 播放器首帧事件EventId = 56000004
    /// </summary>
    public sealed class PlayerFirstRenderEvent : PlayerBaseEvent
    {
        public string LastSession;
        public string MG_MSG_START_TIME;                //  客户端(播放器app)发起播放请求时间(原生/H5必须有, unity优化后也加上了)
        public string MG_MSG_FFRAME_TIME;               // 客户端(播放器app)收到首祯时间fristFrame
        public string MG_MSG_GETURL_TIME;               // 获取播放链接获取时间
        public string MG_MSG_PROGRAM_URL;               // 播放全局URL
        public string MG_MSG_MEDIA_INFO_TYPE;            //  媒体类型， 支持类型为NaiveHlsSource；MediaSource
        public string MG_MSG_MEDIA_INFO_VIDEO_CODEC;     //  视频编码
        public string MG_MSG_MEDIA_INFO_VIDEO_RESOLUTION;    //  视频分辨率
        public string MG_MSG_MEDIA_INFO_VIDEO_FRAMERATE;    //  视频帧率
        public string MG_MSG_MEDIA_INFO_VIDEO_BITRATE;   //  视频码率
        public string MG_MSG_MEDIA_INFO_AUDIO_CODEC;     //  音频编码
        public string MG_MSG_MEDIA_INFO_AUDIO_CHANNELS;  //  音频声道个数
        public string MG_MSG_MEDIA_INFO_AUDIO_SAMPLERATE;    //  音频采样率

        public string Status;                    //  成功失败码    1成功0失败
        public string MG_TOTAL_LOAD_TIME;        //  从发出请求到收到首帧耗时
        public string MG_URL_LOAD_TIME;          //  url获取耗时
        
        //H5点播统一字段
        public string continuousPlayback; //  连续播放标识（0\1）
        public string preloadHitStatus;   //  预加载命中状态  0:非预加载播放 1：预加载命中 2：预加载未命中
        public string last_location;      //  上一个播放位置
        public string programSourceType;  //  视频内容来源 PM01
        public string guessType;          //  薯片ID
        public string blockId;            //  专题ID
        public string channel;            //  频道
        public string contentPoolId;      //  内容池返回某一个视频的 ID 值
        public string contentPoolType;    //  01. 正序  02. 倒序  03. 随机数
        public string contentPoolReplaceFrequency;  //  动态内容池 " 的时效
        public string contentPoolReplaceMode;       // 处理策略包含长度
        public string contentPoolReplaceStrategy;   //  处理策略
        public string isTryPlay;          //试看标识，true为试看，false为非试看，不传默认为非试看
        public PlayerFirstRenderEvent()
        {
            // Assigns the first frame event id into the shared type field as soon as the object is
            // built, before callers fill the rest.
            type = "56000004";
        }
    }

    /// <summary>
    /// 获取播放地址完成事件
    /// </summary>
    public sealed class GetPlayUrlEvent : AbstractStatisticEvent
    {
        /// <summary>
        /// Const fields are static, yet reflection with GetFields still returns them, so this value
        /// goes into the map under the key "type" just like an instance field.
        /// </summary>
        public const string type = "22";

        public string ContentID;
        public string playSessionID;
        public string loadTime;
        public string result;
        public string account;
        public string localDns;
        public string playurl;
        public string rid;
        public string networkType;
        public string preloadHitStatus;
        /// <summary>
        /// Local time when the event object is created, formatted with a 24-hour clock as
        /// year-month-day hour:minute:second, not the time the data is sent.
        /// </summary>
        public string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// 播放子会话统计事件EventId = 57000000
    /// </summary>
    public sealed class PlayerSubSessionEvent : PlayerBaseEvent
    {
        public string MG_MSG_PLAYER_VERSION;
        public string DataUsage;          // 播放产生的流量 不必须
        public string BeginTime;      // 开始时间 不必须
        public string EndTime;            // 结束时间 不必须
        public string NetType;            // 网络类型(无网络:Disconnect，wifi:WIFI，运营商(2代，3代，4代，5代):2G,3G,4G,5G) 不必须
        public string PlayDuration;       // 播放时长 不必须
        public string HostIP;             // 当前DNS解析的多IP状态 不必须
        public string SubsessionServiceURL;   // 播放全局URL
        public string SubsessionServiceIP;    // 播放全局URL的ip 不必须
        public string InvokePromotionWay;      // 触发方式 不必须
        public string InstallPromotionWay;     // 安装方式 不必须
        public string Action;                 // 子会话的原因 不必须
        public string last_location;      //  上一个播放位置
        public string programSourceType;  //  视频内容来源 PM01
        public string guessType;          //  薯片ID
        public string blockId;            //  专题ID
        public string channel;            //  频道
        public string contentPoolId;      //  内容池返回某一个视频的 ID 值
        public string contentPoolType;    //  01. 正序  02. 倒序  03. 随机数
        public string contentPoolReplaceFrequency;  //  动态内容池 "的时效
        public string contentPoolReplaceMode;       //  处理策略包含长度
        public string contentPoolReplaceStrategy;   //  处理策略
        public string continuousPlayback; //  连续播放标识（0\1）

        public PlayerSubSessionEvent()
        {
            // Writes the sub session event id into the type field; callers fill the remaining
            // fields afterwards through the object initializer.
            type = "57000000";
        }
    }
}
