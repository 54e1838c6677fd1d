namespace Correction.Service.Model
{
    /// <summary>
    /// 温度校正下发包类型：which command sequence a temperature-coefficient write sends.
    /// </summary>
    public enum PackageType
    {
        /// <summary>
        /// 温度校正开关
        /// </summary>
        Switch,
        /// <summary>
        /// 清除系数
        /// </summary>
        Clear,
        /// <summary>
        /// 保存到flash
        /// </summary>
        SaveToFlash,
        /// <summary>
        /// 下发温度校正系数
        /// </summary>
        WriteTemperatureCoefs,
        /// <summary>
        /// 带命令的下发温度系数
        /// </summary>
        WriteTemperatureCoefsWithCmd,
        /// <summary>
        /// 芯片温度系数擦除
        /// </summary>
        CoefsErase,
    }
}
