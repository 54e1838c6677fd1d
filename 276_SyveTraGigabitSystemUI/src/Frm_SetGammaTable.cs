using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The manual gamma table dialog of the chip extend pages: NewChip's custom gamma table dialog
    /// (the table as 16-bit entries, low byte first) with the module values the SUM2033 page hands
    /// it beside the table.
    /// </summary>
    public class Frm_SetGammaTable : NewChip.Frm_SetCustomGammaTable
    {
        public byte GrayDepth { get; set; }

        public int Brightness { get; set; }

        public bool UsingSUM2033Gamma { get; set; }

        public ChipType DriverType { get; set; }
    }
}
