namespace Nova.Monitoring.MarsMonitorDataReader
{
    /// <summary>
    /// Every value is set explicitly and grouped by tens, but declaration order does not follow
    /// value order. ColorTemperature is 20 and 95 to 99 are out of sequence, so keep the numbers
    /// when moving members around.
    /// </summary>
    public enum ACK
    {
        Unknow = 0,

        // 亮度
        Bright = 10,
        BrightGradual = 11,
        DisposableBright = 12,
        BrightBySender = 13,               //设定广播卡的亮度模式
        DisposableBrightBySender = 14,     //设定广播一次卡的亮度值
        GradualBrightBySender = 15,        //设定广播卡的渐变亮度模式

        // 伽马
        Gamma = 30,
        GetGammaFail = 31,
        SendGammaValue = 32,
        SendGammaFile = 33,

        // 读取亮度
        ReadBright = 40,
        ReadOneBright = 41,

        //自动亮度
        ReadSensorLuxBright = 50,          //向对应接收卡的自动亮度传感器读取Lux数值
        LoopReadSensorLuxBright = 51,      //循环向对应接收卡的自动亮度传感器读取Lux数值

        //色温
        ColorTemperature = 20,

        //RGB增益
        OldRGBGain = 60,
        NewRGBGain = 61,
        IsNotSupportGain = 62,

        /// <summary>
        /// 增加帧头请求
        /// </summary>
        AddScreenInfo = 90,
        /// <summary>
        /// 修改帧头请求
        /// </summary>
        ChangeScreenInfo = 91,
        /// <summary>
        /// 删除帧头请求
        /// </summary>
        DeleteScreenInfo = 92,
        /// <summary>
        /// 修改拼接请求
        /// </summary>
        ChangeSupperDisplay = 93,
        /// <summary>
        /// 修改亮度使能请求
        /// </summary>
        ChangeBrightEnable = 94,
        /// <summary>
        /// 98 and 99 are placed ahead of 97, 95 and 96. Numeric order does not match the order of
        /// these entries.
        /// </summary>
        TimerRunFail = 98,
        BuildScreenInfoFail = 99,
        /// <summary>
        /// 生成屏幕数据命令成功（自动发送）
        /// </summary>
        BuildScreenInfoSucceed = 97,
        /// <summary>
        /// 生成混合屏幕数据命令成功（主动发送）
        /// </summary>
        BuildComboScreenInfoSucceed = 95,
        /// <summary>
        /// 生成混合屏幕数据命令失败（自动发送）
        /// </summary>
        BuildComboScreenInfoFail = 96,
        /// <summary>
        /// The 100 and higher range holds general results such as log, time, sensor and running
        /// failures.
        /// </summary>
        LogFail = 100,
        SetSystemTime = 101,
        SensorAccessorSucceed = 110,
        RunningFail = 199,
    }
}
