/*
 * Serializable statistic event types, each deriving from AbstractStatisticEvent and carrying its
 * payload in public fields, mostly inside a nested EventParams class. Most expose a fixed type
 * code as a const. LegaoEvent instead keeps type as an instance field so it can be filled from
 * JSON. Indices are strings everywhere except LegaoEvent, where an int with a -1 default marks an
 * unset position.
 */
using System.Collections.Generic;
using LitJson;

namespace SolvaLin
{
    /// <summary>
    /// 页面模块曝光
    /// </summary>
    public sealed class ExposeGroupEvent : AbstractStatisticEvent
    {
        /// <summary>
        /// Being const, the code belongs to the class rather than to each instance.
        /// </summary>
        public const string type = "EXPOSE_DATA";

        public EventParams @params;

        public ExposeGroupEvent()
        {
        }

        /// <summary>
        /// Serializes the whole event, nested params included, with LitJson.
        /// </summary>
        internal string EventInfo()
        {
            return JsonMapper.ToJson(this);
        }


        public sealed class EventParams
        {
            //位置+页面
            public string location;

            //所在视频的索引
            public string index;

            public string pageId;
        }
    }

    /// <summary>
    /// 节目曝光统计事件
    /// </summary>
    public sealed class ExposeProgramEvent : AbstractStatisticEvent
    {
        public const string type = "EXPOSE_PROGRAM_DATA";

        public EventParams @params;

        /// <summary>
        /// Unlike ExposeGroupEvent, this has no pageId but carries the program and page names.
        /// </summary>
        public sealed class EventParams
        {
            public string location;

            /// <summary>
            /// 所在视频模块的索引，大于0
            /// </summary>
            public string index;

            public string programId;

            public string programName;

            public string pageName;
        }
    }

    /// <summary>
    /// 页面进入事件
    /// </summary>
    public sealed class PageViewEvent : AbstractStatisticEvent
    {
        public const string type = "PAGE_VIEW";

        public EventParams @params;

        /// <summary>
        /// lastLocation and lastProgramId describe the previous visit and are empty strings when
        /// PageView is called without them.
        /// </summary>
        public sealed class EventParams
        {
            public string pageId;

            public string pageName;

            public string programId;

            public string programName;

            public string lastLocation;

            public string lastProgramId;
        }
    }

    /// <summary>
    /// Carries two nested objects: params holds the location, and extra holds details of the
    /// downloaded app.
    /// </summary>
    public sealed class AppDownloadFinishedEvent : AbstractStatisticEvent
    {
        public const string type = "APP_DOWNLOAD_FINISH";

        public EventParams @params;

        public ExtraParams extra;

        public sealed class EventParams
        {
            public string location;
        }

        public sealed class ExtraParams
        {
            public string appId;
            public string appName;
            public string version;
            public string pkgName;
        }
    }

    /// <summary>
    /// 页面跳转事件埋点
    /// </summary>
    public sealed class JumpNewPageEvent : AbstractStatisticEvent
    {
        public const string type = "JUMP_INNER_NEW_PAGE";

        /// <summary>
        /// 参数
        /// </summary>
        public EventParams @params;

        /// <summary>
        /// Free-form key/value pairs serialized beside params;
        /// CommonStatistics.JumpInnerNewPageStatistics passes its extra argument here unchanged.
        /// </summary>
        public Dictionary<string, string> extra;

        public sealed class EventParams
        {
            public string location;
            public string pageId;
            public string pageName;
            public string index;
            public string programId;
            public string programName;
            public string url;
        }
    }
    
    /// <summary>
    /// 自定义统计埋一级父类事件
    /// </summary>
    public class LegaoEvent :AbstractStatisticEvent
    {
        /// <summary>
        /// 埋点类型
        /// </summary>
        public string type;

        /// <summary>
        /// 参数
        /// </summary>
        public EventParams @params;

        /// <summary>
        /// Top-level string pairs, separate from the object-valued extra inside EventParams.
        /// </summary>
        public Dictionary<string ,string> extra;

        /// <summary>
        /// 参数
        /// </summary>
        public sealed class EventParams
        {
            /// <summary>
            /// These fields are filled by LitJson from the action JSON. index, further down, starts
            /// at -1 so that an absent value stays distinct from position 0.
            /// </summary>
            public string pageId;

            //展示频道模块，入口
            public string location;
            //跳转目标地址
            public string url;
            //内容片源id
            public string contentID;
            //播单ID
            public string programId;
            //播单名称
            public string programName;
            //模块中每个节目的索引位置，排序值
            public int index = -1;
            //扩展参数
            public Dictionary<string, object> extra;
        }
    }

}
