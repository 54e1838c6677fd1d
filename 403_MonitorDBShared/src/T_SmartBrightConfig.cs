namespace Monitor.DB.Shared
{
    /// <summary>
    /// 智能亮度配置表
    /// </summary>
    public class T_SmartBrightConfig : ScreenIsPrimaryModelBase
    {
        /// <summary>
        /// 硬件模式方式
        /// </summary>
        public int BrightHWExecType { get; set; }



        /// <summary>
        /// 智能亮度特征配置表
        /// 根据HWModelType不同而不同，可能是限亮的配置表，也可能是晚上、早上的配置表
        /// </summary>
        public string SmartBrightFeaturesStr { get; set; }



        /// <summary>
        /// 自动亮度特征配置表
        /// 根据HWModelType不同而不同，可能是限亮的配置表，也可能是晚上、早上的配置表
        /// </summary>
        public string AutoBrightFeaturesStr { get; set; }

        /// <summary>
        /// 一个智能亮度的配置
        /// </summary>
        public string OneSmartBrightConfigsStr { get; set; }
    }
}
