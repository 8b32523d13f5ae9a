namespace SolvaLin
{
      public sealed class GetPlayUrlEvent : AbstractStatisticEvent
        {
            public const string type = "22";
            /// <summary>
            /// [不能空]节目ID
            /// </summary>
            public string contentID;
            /// <summary>
            /// [不能空]播放session
            /// </summary>
            public string playSessionID;
            /// <summary>
            /// [不能空]播放地址
            /// </summary>
            public string playurl;
            /// <summary>
            /// [不能空]获取播放地址的结果 0成功，1错误
            /// </summary>
            public string result; 
            /// <summary>
            /// [不能空]加载时长单位毫秒
            /// </summary>
            public string loadTime; 
            /// <summary>
            /// 用户账号
            /// </summary>
            public string account;
            
            public string networkType;
        }

}
