using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// YY6018芯片信息：芯片类型和能力集（能力界面用它计算）
    /// </summary>
    public class ChipYY6018Info : ChipInfoBase
    {
        public ChipYY6018Info()
        {
            ChipType = ChipType.Chip_YY6018;
            ScanBdCap = new ChipYY6018ScannerCapability();
        }
    }
}
