using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2017芯片信息：16通道的通用（非PWM）芯片，与SUM2017TD同一颗芯片（194的旧芯片组合表把
    /// SUM2017TD映射为CS2017，350的芯片固有属性给出SUM2017TD为通用芯片、16通道）。
    /// </summary>
    public class ChipCS2017Info : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipCS2017ScannerCapability();

        public override ChipType ChipType
        {
            get { return ChipType.Chip_CS2017; }
        }

        public override string ChipName
        {
            get { return "CS2017"; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override bool IsCommonChip
        {
            get { return true; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }
    }
}
