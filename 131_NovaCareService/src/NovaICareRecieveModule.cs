using System.Collections.Generic;

namespace Nova.Care.Service
{
    /// <summary>
    /// 接收卡模组信息
    /// </summary>
    public class NovaICareRecieveModule
    {
        /// <summary>
        /// 接收卡Id
        /// </summary>
        public List<string> RecieveID { get; set; }

        /// <summary>
        /// 驱动芯片型号
        /// </summary>
        public string ICType { get; set; }

        /// <summary>
        /// 校正信息
        /// </summary>
        public string Correction { get; set; }

        /// <summary>
        /// 刷新率
        /// </summary>
        public string DutyRatio { get; set; }

        /// <summary>
        /// 亮度
        /// </summary>
        public string Light { get; set; }

        /// <summary>
        /// 第一个模组宽度
        /// </summary>
        public int? FirstModuleWidth { get; set; }

        /// <summary>
        /// 第一个模组高度
        /// </summary>
        public int? FirstModuleHeight { get; set; }

        /// <summary>
        /// 模组集合（驱动层）
        /// </summary>
        public IEnumerable<NovaICareModule> Modules { get; set; }

        /// <summary>
        /// 接收卡模组类型
        /// </summary>
        public int ReceiveModuleType { get; set; }

        /// <summary>
        /// 规则模组信息
        /// </summary>
        public RegularModuleInfo Regular { get; set; }

        /// <summary>
        /// 非规则模组信息
        /// </summary>
        public IEnumerable<NovaUrICareModule> UnRegular { get; set; }

    }

    /// <summary>
    /// 规则模组信息
    /// </summary>
    public class RegularModuleInfo
    {
        /// <summary>
        /// 模组宽度
        /// </summary>
        public int ModuleWidth { get; set; }

        /// <summary>
        /// 模组高度
        /// </summary>
        public int ModuleHeight { get; set; }

        /// <summary>
        /// 驱动方向
        /// </summary>
        public int Direction { get; set; }

        /// <summary>
        /// 接收卡带宽
        /// </summary>
        public int ReceiveWidth { get; set; }

        /// <summary>
        /// 接收卡带高
        /// </summary>
        public int ReceiveHeight { get; set; }

        /// <summary>
        /// 接收卡输出类型
        /// </summary>
        public int OutPutType { get; set; }
    }
}
