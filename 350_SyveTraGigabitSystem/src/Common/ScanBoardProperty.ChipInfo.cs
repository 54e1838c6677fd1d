using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipMaker;

namespace SyveTra.GigabitSystem.Common
{
    public partial class ScanBoardProperty
    {
        /// <summary>
        /// 本扫描板驱动芯片的芯片信息（能力集等），由已加载的芯片插件按模组的驱动芯片类型给出；
        /// 没有该芯片的插件时为null。The SM16169SH smart setting (296) recomputes the capability
        /// through it.
        /// </summary>
        public ChipInfoBase ChipInfo
        {
            get { return ChipDataMaker.GetChipInfo(StandardLedModuleProp.DriverChipType); }
        }
    }
}
