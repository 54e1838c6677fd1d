using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS5266A芯片信息: chip type 381 (ChipType.Chip_TBS5266A); capability, calculator and
    /// the other chip facts are its sibling TBS5266B's (PLACEHOLDER: the tree gives none of its own).
    /// </summary>
    public class ChipTBS5266AInfo : ChipTBS5266BInfo
    {
        public static new readonly ChipType ConstChipType = ChipType.Chip_TBS5266A;

        public override ChipType ChipType => ConstChipType;

        public override string ChipName => "TBS5266A";

        private readonly ChipTBS5266AScannerCapability _scanBdCapability = new ChipTBS5266AScannerCapability();

        public override IScanBoardNewCapability ScanBdCap => _scanBdCapability;
    }
}
