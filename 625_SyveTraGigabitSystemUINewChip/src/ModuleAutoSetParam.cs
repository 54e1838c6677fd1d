using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 智能设置向导首页给出的模组参数：驱动芯片、每色驱动数、逻辑像素行列、
    /// 常规/异形模组、智能设置的运行方式以及需要智能识别的项目。
    /// </summary>
    [Serializable]
    public class ModuleAutoSetParam
    {
        /// <summary>
        /// 所选驱动芯片的信息
        /// </summary>
        public ChipInfo ChipInfo { get; set; }

        /// <summary>
        /// 每种颜色的驱动芯片个数
        /// </summary>
        public byte DriverNumPerColor { get; set; } = 1;

        /// <summary>
        /// 是否为常规模组
        /// </summary>
        public bool IsNornalModule { get; set; } = true;

        /// <summary>
        /// 模组的逻辑像素列数
        /// </summary>
        public byte LogicalPixColsInMod { get; set; }

        /// <summary>
        /// 模组的逻辑像素行数
        /// </summary>
        public byte LogicalPixRowsInMod { get; set; }

        /// <summary>
        /// 需要智能识别的项目
        /// </summary>
        public NeedIntelligentDiscern NeedDiscernItem { get; set; } = new NeedIntelligentDiscern();

        /// <summary>
        /// 智能设置的运行方式
        /// </summary>
        public SmartSetRunMode SmartSetRunType { get; set; }

        /// <summary>
        /// 智能设置过程中的临时数据
        /// </summary>
        public TempParameterData TempParaData { get; set; } = new TempParameterData();

        /// <summary>
        /// 复制一份参数（识别项目与临时数据也复制，芯片信息共用）
        /// </summary>
        public ModuleAutoSetParam GetClone()
        {
            ModuleAutoSetParam param = (ModuleAutoSetParam)MemberwiseClone();
            param.NeedDiscernItem = NeedDiscernItem == null ? null : NeedDiscernItem.GetClone();
            param.TempParaData = TempParaData == null ? null : TempParaData.GetClone();
            return param;
        }
    }
}
