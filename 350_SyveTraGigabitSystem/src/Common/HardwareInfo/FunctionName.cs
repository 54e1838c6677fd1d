namespace SyveTra.GigabitSystem.Common.HardwareInfo
{
    /// <summary>
    /// Each value is identical to its field name, so the constant and the key text stay in step.
    /// The values act as string keys; changing one changes which entries match it. Keep every value
    /// unique, because two features sharing a string would read and write the same key.
    /// </summary>
    public static class FunctionName
    {
        /// <summary>
        /// 亮度自动调节功能
        /// </summary>
        public static string AutoAdjustBrightness = "AutoAdjustBrightness";

        /// <summary>
        /// 功能卡
        /// </summary>
        public static string FunctionCard = "FunctionCard";

        /// <summary>
        /// 组合管理
        /// </summary>
        public static string CombineManager = "CombineManager";

        /// <summary>
        /// 硬件信息
        /// </summary>
        public static string HardwareInfo = "HardwareInfo";

        /// <summary>
        /// 智慧医疗
        /// </summary>
        public static string NovaICare = "NovaICare";

        /// <summary>
        /// 灯板扫描信号板
        /// </summary>
        public static string LightPlankFlash = "LightPlankFlash";

        /// <summary>
        /// Calibration
        /// </summary>
        public static string Calibration = "Calibration";

        /// <summary>
        /// 批量生产
        /// </summary>
        public static string MultiplyBatch = "MultiplyBatch";

        /// <summary>
        /// 配置导入/
        /// </summary>
        public static string ImportConfig = "ImportConfig";

        /// <summary>
        /// 快速调整显示线
        /// </summary>
        public static string QuicklyAdjustLines = "QuicklyAdjustLines";

        /// <summary>
        /// 视频控制
        /// </summary>
        public static string VideoControl = "VideoControl";

        /// <summary>
        /// 发送卡启动封面
        /// </summary>
        public static string SenderMessage = "SenderMessage";

        /// <summary>
        /// 预存图片
        /// </summary>
        public static readonly string PrestoredPicture = "PrestoredPicture";

        /// <summary>
        /// 高级颜色
        /// </summary>
        public static readonly string AdvancedColors = "AdvancedColors";

        /// <summary>
        /// 热补偿
        /// </summary>
        public static readonly string ThermalCompensation = "ThermalCompensation";

        /// <summary>
        /// 描点
        /// </summary>
        public static readonly string ScanRelay = "ScanRelay";

        /// <summary>
        /// 服务端配置
        /// </summary>
        public static readonly string ServerConfig = "ServerConfig";

        /// <summary>
        /// 点检
        /// </summary>
        public static readonly string PointDetect = "PointDetect";

        /// <summary>
        /// 模组BMP图片配置
        /// </summary>
        public static readonly string FlashModuleSet = "FlashModuleSet";

        /// <summary>
        /// 设备通讯
        /// </summary>
        public static readonly string DeviceCommunication = "DeviceCommunication";

        /// <summary>
        /// LCD复位
        /// </summary>
        public static readonly string LCDReset = "LCDReset";

        /// <summary>
        /// 灯点校正
        /// </summary>
        public static readonly string LightSpotCorrect = "LightSpotCorrect";

        /// <summary>
        /// 误码率
        /// </summary>
        public static readonly string BitErrorRate = "BitErrorRate";
        /// <summary>
        /// 设备设置
        /// </summary>
        public static readonly string DeviceSetting = "DeviceSetting";

        /// <summary>
        /// Like the other entries, the value repeats the field name; a new feature key should
        /// follow the same pattern.
        /// </summary>
        public static readonly string BlackScreenSleep = "BlackScreenSleep";
    }
}
