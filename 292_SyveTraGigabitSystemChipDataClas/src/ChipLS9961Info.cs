using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9961芯片信息：a common (non-PWM) chip of 16 channels; its board capability is the common chips'
    /// one (179's ScanBoard5036Capability), as the CS2017S part (041) takes it.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipLS9961Info : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipLS9961ScannerCapability();
        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;
        public override ChipType ChipType => ChipType.Chip_LS9961;
        public override byte ChannelNumPerChip { get; set; } = 16;
    }

    /// <summary>
    /// The common chips' board capability for the LS9961 (no GCLK per reference: not a PWM chip).
    /// </summary>
    public class ChipLS9961ScannerCapability : ScanBoard5036Capability, IScanBoardNewCapability
    {
        public int GclkNumPerRef => 0;
    }
}
