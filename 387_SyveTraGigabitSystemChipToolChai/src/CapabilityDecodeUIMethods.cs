/*
 * Copies the scan board property and PWM flag held by MLCore into a capability decode control, so
 * the control starts from the current chip settings.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public static class CapabilityDecodeUIMethods
    {
        public static void CapabilityDecodeParamsInit(UC_CapabilityDecode capabilityDecodeCtrl)
        {
            capabilityDecodeCtrl.ScanBdProperty = MLCore.MLScanBoardProperty;
            capabilityDecodeCtrl.IsPWMChip = MLCore.IsPWMChip;
        }
    }
}
