using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TLC6983芯片信息：PWM芯片，能力与计算见ChipTLC6983ScannerCapability、ChipTLC6983Caculator。
    /// </summary>
    public class ChipTLC6983Info : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipTLC6983ScannerCapability();
        private readonly ICommonCaculator _commonCaculator = new ChipTLC6983Caculator();

        public override ChipType ChipType
        {
            get { return ChipType.Chip_TLC6983; }
        }

        public override string ChipName
        {
            get { return "TLC6983"; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }
    }
}
