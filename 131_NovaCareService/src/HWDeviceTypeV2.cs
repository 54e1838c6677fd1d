namespace Nova.Care.Service
{
    /// <summary>
    /// 新增支持设备信息补充导出
    /// </summary>
    public enum HWDeviceTypeV2 : int
    {
        /// <summary>
        /// 未定义类型
        /// </summary>
        UnDefine,//0

        /// <summary>
        /// 屏幕
        /// </summary>
        Screen,//1

        /// <summary>
        /// 发送卡
        /// </summary>
        Sender,//2

        /// <summary>
        /// 发送卡的网络口
        /// </summary>
        PortOfSender,//3

        /// <summary>
        /// 数据交换机
        /// </summary>
        Deconcentrator,//4

        /// <summary>
        /// 扫描板
        /// </summary>
        Scanner,//5

        /// <summary>
        /// 监控卡
        /// </summary>
        MonitorCard,//6

        /// <summary>
        /// 内置风扇
        /// </summary>
        FansOfMonitorCard,//7

        /// <summary>
        /// 内置电源
        /// </summary>
        PowerOfMonitorCard,//8

        /// <summary>
        /// 线缆/插座
        /// </summary>
        SocketOfMonitorCard,//9

        /// <summary>
        /// 功能卡
        /// </summary>
        FunctionCard,//10

        /// <summary>
        /// 计算机
        /// </summary>
        ComputerHWInfo,//11

        /// <summary>
        /// 智能模组接收卡
        /// </summary>
        SmartModule,//12

        /// <summary>
        /// 智能模组接收卡的行
        /// </summary>
        SmartModuleRow,//13

        /// <summary>
        /// 智能模组接收卡的列
        /// </summary>
        SmartModuleCol,//14

        /// <summary>
        /// 外围备件
        /// </summary>
        Peripherals,  //15
    }
}
