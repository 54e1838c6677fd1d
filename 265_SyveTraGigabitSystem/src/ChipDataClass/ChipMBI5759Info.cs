using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MBI5759 chip (code 148): its own chip type, name and capability; the rest (PWM, 48 channels,
    /// high-active outputs, driver function) as its MBI5759B sibling (219).
    /// </summary>
    public class ChipMBI5759Info : ChipMBI5759BInfo
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipMBI5759ScannerCapability();

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.Chip_MBI5759; }
        }

        public override string ChipName
        {
            get { return "MBI5759"; }
        }
    }
}
