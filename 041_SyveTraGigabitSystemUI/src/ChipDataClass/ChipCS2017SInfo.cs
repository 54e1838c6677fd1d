using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2017S chip description for the loader: a constant-current (not PWM) chip of 16 channels
    /// whose capability is the common chips' one (179's ScanBoard5036Capability, the capability
    /// factory's choice for this chip).
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipCS2017SInfo : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipCS2017SScannerCapability();

        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;

        public override ChipType ChipType => ChipType.Chip_CS2017S;

        public override byte ChannelNumPerChip { get; set; } = 16;
    }

    /// <summary>
    /// The common chips' capability (refresh, sub-fields, OE) seen through the chip-plug-in
    /// interface; these chips have no GCLK, so GclkNumPerRef is 0.
    /// </summary>
    public class ChipCS2017SScannerCapability : ScanBoard5036Capability, IScanBoardNewCapability
    {
        public int GclkNumPerRef => 0;
    }
}
