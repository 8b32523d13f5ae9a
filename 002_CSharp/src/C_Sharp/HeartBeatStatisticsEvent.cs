namespace SolvaLin
{
        public sealed class HeartBeatStatisticsEvent : AbstractStatisticEvent
    {
        public const string type = "23";


        /// <summary>
        /// [必选项]播放地址
        /// </summary>
        public string url;

        /// <summary>
        /// [必选项]//播放时长
        /// </summary>
        public string playtime; 

        /// <summary>
        /// [必选项]结果类型 0-成功 1-异常退出 2-前后台 
        /// </summary>
        public string resultcode;

        /// <summary>
        /// [非必选项]本地DNS服务器地址
        /// </summary>
        public string localdns;

        /// <summary>
        /// [非必选项]播放文件服务器IP
        /// </summary>
        public string playerfileip;

        /// <summary>
        /// [非必选项]使用的播放器类型
        /// </summary>
        public string playername = "GDPlayer"; 

        /// <summary>
        /// [非必选项]播放器版本
        /// </summary>
        public string playerversion;

        /// <summary>
        /// [非必选项]批量文件，可选
        /// </summary>
        public string OPID;

        /// <summary>
        /// [可选参数]
        /// </summary>
        public string playertype;

        /// <summary>
        /// [必填参数]播放session
        /// </summary>
        public string playSessionID;

        /// <summary>
        /// [非必选项]错误信息(存在异常退出时填写)。
        /// </summary>
        public string errorMsg;

        /// <summary>
        /// [非必选项]错误CODE(存在异常退出时填写)。
        /// </summary>
        public string errorCode;

        /// <summary>
        /// [必选项]//账号
        /// </summary>
        public string account;

        /// <summary>
        /// [必选项]//终端入口
        /// </summary>
        public string channelID;

        /// <summary>
        /// [必选项]//用户设备号
        /// </summary>
        public string clientID;
    }
}
