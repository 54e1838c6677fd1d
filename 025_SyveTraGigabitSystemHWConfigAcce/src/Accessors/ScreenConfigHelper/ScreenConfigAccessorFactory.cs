/*
 * Picks a screen-config accessor from the sender's model ID and DVI select mode. It returns null
 * for any combination not listed, so callers must check the result.
 */
#region using
using SyveTra.GigabitSystem.Common;
#endregion

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public static class ScreenConfigAccessorFactory
    {
        public static ScreenConfigAccessorBase GetScreenConfigAccessor(SenderProperty senderProp)
        {
            int modalID = senderProp.ModalID;
            // 0x1115 and 0x130C qualify only with Internal; 0x1105, 0x130E, 0x110D and 0x1302
            // qualify with Internal or External; 0x7505, 0x7647 and 0x7648 qualify with any mode.
            // For example, 0x1115 with External returns null.
            if (((modalID == 0x1105 || modalID == 0x130E || modalID == 0x110D || modalID == 0x1115 || modalID == 0x130C) && senderProp.DviSelect == DviSelectMode.Internal)
                || ((modalID == 0x1105 || modalID == 0x130E || modalID == 0x110D) && senderProp.DviSelect == DviSelectMode.External)
                || (modalID == 0x1302 && senderProp.DviSelect == DviSelectMode.Internal)
                || (modalID == 0x1302 && senderProp.DviSelect == DviSelectMode.External)
                || modalID == 0x7505
                || modalID == 0x7647
                || modalID == 0x7648
                )
            {
                // Builds the single-DVI accessor with the Normal region helpers and the E8000
                // package helper.
                return new SingleDVIScreenConfigAccessor(new NormalScanBDRegionHelper(), new NormalDVIRegionHelper(), new NormalPortRegionHelper(), new E8000GetPackageHelper());
            }
            return null;
        }
    }
}
