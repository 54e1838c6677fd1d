namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 界面共用的静态文字
    /// </summary>
    public class CommonStaticValue
    {
        /// <summary>
        /// 接收卡误码状态；其值为 BitErrorRateState 的下标
        /// </summary>
        public enum BitErrorRateStateType
        {
            /// <summary>
            /// 正常
            /// </summary>
            Normal = 0,
            /// <summary>
            /// 读取数据失败
            /// </summary>
            ReadFailure = 1,
            /// <summary>
            /// 存在误码
            /// </summary>
            Exist = 2,
            /// <summary>
            /// 不支持误码检测
            /// </summary>
            NoSupport = 3,
        }

        /// <summary>
        /// 误码状态名称，按 BitErrorRateStateType 的顺序（同误码状态颜色说明的四项）
        /// </summary>
        public static string[] BitErrorRateState = { "正常", "读取数据失败", "存在误码", "不支持误码检测" };

        /// <summary>
        /// 监控显示项名称（同监控故障显示的各项）
        /// </summary>
        public static string[] DisplayTypeStr = { "发送卡", "接收卡状态", "温度", "监控卡状态", "湿度", "烟雾", "风扇", "电源", "箱体状态", "箱门状态", "发送卡DVI", "外置设备", "智能模组" };

        /// <summary>
        /// 温度单位：摄氏度、华氏度
        /// </summary>
        public static string CelsiusUnit = "℃";

        public static string FahrenheitUnit = "℉";
    }
}
