/*
 * Holds the fields of login statistic type "4", which callers fill one by one; eventTs is set by
 * the base constructor.
 */
using System;

namespace SolvaLin
{
    
    public sealed class AccountLoginEvent : AbstractStatisticEvent
    {
        public const string type = "4"; //统计类型编号

        //[必须项]，登录账号
        public string account;

        //可选
        public string userId;
        
        //必须项，1：短信登录 2:账户密码登录 3：第三方登录 4：自动登录
        public string Logintype;

        //[必须项]，0成功 1失败
        public string result; 

        public string localDns;

        public string networkType;

        public string loginDuration;

        public string promotionId; 

        public string warning; 

        //客户端ID
        public string clientID;
        //终端入口
        public string channelID;

        /// <summary>
        /// Local time as text in yyyy-MM-dd HH:mm:ss form, fixed when the object is created.
        /// </summary>
        public string timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
