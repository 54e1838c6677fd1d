namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 其他错误类型枚举
    /// </summary>
    public enum OtherDetectErr
    {
        /// <summary>
        /// 无错误
        /// </summary>
        None,
        /// <summary>
        /// 不规则柜体行数列数错误
        /// </summary>
        IrrCabinetStepOver,
        /// <summary>
        /// 扫描板信息错误
        /// </summary>
        ScannerInfoError,
        /// <summary>
        /// 无监控卡
        /// </summary>
        NoMonitorBoard,
        /// <summary>
        /// 无FLASH模式
        /// </summary>
        NoFlashMode
    }
}
