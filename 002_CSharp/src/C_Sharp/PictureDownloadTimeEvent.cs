using System;

namespace SolvaLin
{
    public sealed class PictureDownloadTimeEvent : AbstractStatisticEvent
    {
        public const string type = "19";

        /// <summary>
        /// [不能空]加载时长单位毫秒
        /// </summary>
        public string loadTime;

        /// <summary>
        /// [不能空]本次加载图片md5标识
        /// </summary>
        public string picID;

        /// <summary>
        /// [不能空]图片大小,单位字节
        /// </summary>
        public string size;

        /// <summary>
        /// [可以为空]加载结果 0成功，1失败
        /// </summary>
        public string result;

        /// <summary>
        /// [不能空]图片地址
        /// </summary>
        public string programeUrl;

        /// <summary>
        /// [可以为空]请求图片的IP
        /// </summary>
        public string picIP;

        /// <summary>
        /// [不能空]用户账号
        /// </summary>
        public string account;

        public string networkType;

        public string localDns;

        public string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
