namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 监控与程序包数据的类型
    /// </summary>
    public class MonitorDataType
    {
        /// <summary>
        /// 程序包版本信息项的标签，从7起连续（LCTDictionary以标签减7作为项序号）
        /// </summary>
        public enum VersionTypeEnum : uint
        {
            SenderAnotherFPGA = 7,

            /// <summary>
            /// 用于模组MCU升级
            /// </summary>
            ModuleMCU = 8,

            /// <summary>
            /// 用于接收卡MCU升级
            /// </summary>
            ScanBoardMCU = 9,

            ScanBoardMCUModel = 10,

            ScanBoardFontLib = 11,
        }
    }
}
