using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// What the scan-board page hands CapabilityInterfaceDecorate with a NewChip capability panel:
    /// the chip's scan-board capability, which the decorator then reads the minimum OE from.
    /// </summary>
    public class ScanBoardUIChipDecortate
    {
        public IScanBoardNewCapability ScanBoardCapability { get; set; }
    }
}
