using SyveTra.GigabitSystem.Common;

namespace Monitor.BLL.BaseService.DataProcess
{
    /// <summary>
    /// 监控板扩展卡排线状态环境变量
    /// </summary>
    internal class MonitorExCardFlatCableStatusEnvironment
    {
        #region 属性变量

        /// <summary>
        /// 获取或设置组交换开关
        /// </summary>
        public bool GroupSwapEnable { get; set; }

        /// <summary>
        /// 组交换信息
        /// </summary>
        public byte[] GroupSwapInfo { get; set; }

        /// <summary>
        /// 获取或设置组交换开关
        /// </summary>
        public bool MgroupSwapEnble { get; set; }

        /// <summary>
        /// 组交换信息
        /// </summary>
        public byte[] MonitorGroupData { get; set; }

        /// <summary>
        /// 获取或设置模块状态
        /// </summary>
        public byte[] ModuleStatus { get; set; }

        /// <summary>
        /// 是否连接控制器
        /// </summary>
        public bool IsConnectMC { get; set; }

        /// <summary>
        /// 获取或设置虚拟红类型
        /// </summary>
        public VirtualModeType VirModeType { get; set; }
        /// <summary>
        /// This must be non-null whenever IsConnectMC is true. The helper reads the door count and
        /// the monitor RGB order from it without a null check.
        /// </summary>
        public ScanBoardProperty ScanBdProp { get; set; }
        #endregion
    }
}
