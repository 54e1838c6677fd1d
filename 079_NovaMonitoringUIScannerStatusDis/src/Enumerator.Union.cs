namespace Nova.Monitoring.UI.ScannerStatusDisplay
{
    /// <summary>
    /// 行线箱/机箱门/智能模块信息种类
    /// </summary>
    public enum RowLineCabinetInfoKind : int
    {
        /// <summary>
        /// 行线箱信息
        /// </summary>
        RowLine = 0,
        /// <summary>
        /// 机箱门信息
        /// </summary>
        CabinetDoor = 1,
        /// <summary>
        /// 智能模块信息
        /// </summary>
        SmartModule = 2
    }

    /// <summary>
    /// 烟雾传感/风扇/电源信息种类
    /// </summary>
    public enum SmokeFanPowerInfoKind : int
    {
        /// <summary>
        /// 烟雾传感信息
        /// </summary>
        Smoke = 0,
        /// <summary>
        /// 风扇状态信息
        /// </summary>
        Fan = 1,
        /// <summary>
        /// 主电源线路错误信息
        /// </summary>
        Power = 2
    }

    /// <summary>
    /// 扫描板/监控卡信息种类
    /// </summary>
    public enum StatusInfoKind : int
    {
        /// <summary>
        /// 扫描板状态信息
        /// </summary>
        ScanBoard = 0,
        /// <summary>
        /// 监控卡状态信息
        /// </summary>
        MonitorCard = 1
    }

    /// <summary>
    /// 温度/湿度信息种类
    /// </summary>
    public enum TempHumiInfoKind : int
    {
        /// <summary>
        /// 温度信息
        /// </summary>
        Temperature = 0,

        /// <summary>
        /// 湿度信息
        /// </summary>
        Humidity = 1
    }
}
