namespace Nova.Care.Service
{
    /// <summary>
    /// 自动上传物理类型枚举
    /// </summary>
    public enum PhysicalTypeV2 : int
    {
        /// <summary>
        /// The values are implicit, counting from 0, so adding or reordering members changes the
        /// codes of the members that follow.
        /// </summary>
        voltage,//电压
        temperature,//温度
        humidity,//湿度
        brightness,//亮度
        fanspeed,//风扇转速
        smoke,//烟雾
        workstatus,//电源工作状态
        connectedstatus,//设备联机状态
        dviRate,//DVI波特率上限
        doorOpenStatus,//柜门打开检测
        ComputerStatus,//计算机状态
        SocketCableStatus,//线缆插座端口状态
        PortOfSenderStatus,//发送卡端口状态
        EnvironmentBrightness,//环境亮度
        WorkTime,//工作时间
        FirmwareVersion, //固件版本
        HardwareVersion, //硬件版本
        ErrorRate, //误码率
        SenderPortLink,//发送卡旁路关系
        ReceiveCardReduStatus,//接收卡工作状态
        PCBVersion,//PCB版本
        InputSource,//信号源
        TerminalTime,//终端系统的时间
        TerminalTimeZone,//终端系统的时区信息

        /// <summary>
        /// Add new members before this one so that existing codes keep their values.
        /// </summary>
        NoteInformation //备注信息
    }
}
