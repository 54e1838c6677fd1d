namespace Monitor.HWAccesser.Common.SmartBright
{
    /// <summary>
    /// The summary text of LightSensorOnSender says receiving card although the name says sender;
    /// the value is 0 either way.
    /// </summary>
    public enum PeripheralsType
    {
        /// <summary>
        /// 接收卡的光敏传感器
        /// </summary>
        LightSensorOnSender = 0,

        /// <summary>
        /// 功能卡的光敏传感器，以OE采集
        /// </summary>
        LightSensorOnFuncCardInPort = 1,

        /// <summary>
        /// 计算机的光敏传感器
        /// </summary>
        LightSensorOnComm = 2,
    }

    /// <summary>
    /// 亮度硬件执行方式
    /// HardWareControl = 154,//亮度硬件调节使能
    /// DisDisplayBlack = 155,//亮度硬件调节时屏幕不灭使能
    /// DisHardWareControl = 156,//亮度硬件调节失效
    /// MannualControl = 157,   //软件控制使能
    /// SoftWareControl = 0, //时间控制
    /// </summary>
    public enum BrightnessHWExecType
    {
        /// <summary>
        /// Values 154 to 157 are not contiguous with SoftWareControl = 0; keep each number exactly
        /// as listed, since any number may be compared directly.
        /// </summary>
        HardWareControl = 154,//亮度硬件调节使能
        DisDisplayBlack = 155,//亮度硬件调节时屏幕不灭使能
        DisHardWareControl = 156,//亮度硬件调节失效
        MannualControl = 157,   //软件控制使能
        SoftWareControl = 0, //时间控制
        // The exec type the monitor smart-brightness config (398) sets for an LED screen (Default, also named Led);
        // no code in the tree (numbered apart, 0x3E00 block).
        Default = 0x3E43,
        Led = Default,
        // Names 400 stores for the LCT's adjust types: automatic brightness run by the monitor
        // (the exec type its smart brightness runs under) and every other type (software/manual control).
        Auto = Default,
        Manual = MannualControl,
    }
}
