using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9928芯片信息：16通道的LS芯片(非PWM)，能力集由ChipLS9928ScannerCapability计算。
    /// Written for the build after its LS99xx siblings (LS9903, LS9930): no file gives this chip's
    /// info; the capability page and the smart setting read it. The channel count and PWM flag follow
    /// LS9930's (placeholders).
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipLS9928Info : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipLS9928ScannerCapability();

        public override ChipType ChipType
        {
            get { return ChipType.Chip_LS9928; }
        }

        public override string ChipName
        {
            get { return "LS9928"; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override bool IsLSChip
        {
            get { return true; }
        }

        public override bool IsPWMChip
        {
            get { return false; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// 支持1到64扫
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            int scanNum = (int)scanType;
            return scanNum >= 1 && scanNum <= 64;
        }
    }
}
