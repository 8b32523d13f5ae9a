namespace  SolvaLin
{
    public sealed class SdkVersion : AbstractStatisticEvent
    {
        public const string type = "LormeRoSDKVersion";
        /// <summary>
        /// 产品厂商
        /// </summary>
        public string productor;
        /// <summary>
        /// 产品名称
        /// </summary>
        public string productName;
        /// <summary>
        /// 产品型号
        /// </summary>
        public string productModel;
        /// <summary>
        /// 版本,例如2001
        /// </summary>
        public string productsVersion;
        /// <summary>
        /// 系统版本
        /// </summary>
        public string systemVersion;
        /// <summary>
        /// UI版本
        /// </summary>
        public string uiVersion;
        /// <summary>
        /// 支持4k
        /// </summary>
        public string support4K;
        /// <summary>
        /// 支持8k
        /// </summary>
        public string support8K;
    }
}
