using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 模组属性中模组配置文件（ModuleXml，每项"Code"加十进制类型号）记录的模组类型与全局系数。
    /// </summary>
    public partial class LEDModuleProperty
    {
        /// <summary>
        /// 模组类型号（正装物理模组号：0，反装物理模组号：1，多层物理模组号：2），文件中写为8位十六进制
        /// </summary>
        public UInt32 TypeIndex;

        /// <summary>
        /// 模组类型详细信息：低八位图片显示；高八位曝光模式和功耗模式
        /// </summary>
        public UInt16 ModuleDetailType;

        /// <summary>
        /// 红色全局亮度系数
        /// </summary>
        public UInt32 RGlobalBrghtCoeff;

        /// <summary>
        /// 绿色全局亮度系数
        /// </summary>
        public UInt32 GGlobalBrghtCoeff;

        /// <summary>
        /// 蓝色全局亮度系数
        /// </summary>
        public UInt32 BGlobalBrghtCoeff;

        /// <summary>
        /// 全局速率系数
        /// </summary>
        public UInt32 GlobalRateCoeff;

        /// <summary>
        /// 全局最大灰度级
        /// </summary>
        public UInt32 GlobalLevelMax;
    }
}
