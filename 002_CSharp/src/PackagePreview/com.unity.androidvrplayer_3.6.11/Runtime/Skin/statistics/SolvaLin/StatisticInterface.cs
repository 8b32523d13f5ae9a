namespace SolvaLin
{
    /// <summary>
    /// 数据埋点接口
    /// </summary>
    internal interface StatisticInterface
    {
        /// <summary>
        /// 质量事件实时上报接口
        /// </summary>
        /// <param name="eventData"></param>
        void LogQualityEvent(AbstractStatisticEvent eventData);
        
        /// <summary>
        /// 非标数据透传适配
        /// </summary>
        /// <param name="eventData"></param>
        void LogQualityEvent(System.Collections.Generic.Dictionary<string,string> eventData);

        /// <summary>
        /// 业务事件实时上报接口
        /// </summary>
        /// <param name="eventData"></param>
        void LogCustomEvent(AbstractStatisticEvent eventData);

        /// <summary>
        /// 业务事件实时上报接口 type用于指定具体那个埋点类型上报
        /// </summary>
        /// <param name="eventData"></param>
        /// <param name="type"></param>
        void LogCustomEvent(AbstractStatisticEvent eventData, string type);
        
        /// <summary>
        /// 非标数据透传适配
        /// </summary>
        /// <param name="eventData"></param>
        void LogCustomEvent(System.Collections.Generic.Dictionary<string,string> eventData);

        /// <summary>
        /// 非标数据透传适配
        /// </summary>
        /// <param name="eventData"></param>
        /// <param name="type"></param>
        void LogCustomEvent(System.Collections.Generic.Dictionary<string,string> eventData,string type);

        /// <summary>
        /// 记录登录信息
        /// </summary>
        /// <param name="eventData"></param>
        void LogUserLogin(StatisticLoginEvent eventData);

        /// <summary>
        /// 记录登出信息
        /// </summary>
        void LogUserLogout();
    }
}
