/*
 * Picks a screen config accessor from the sender's model and DVI selection, or returns null when
 * no branch matches.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.E8000;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 读取硬件屏幕配置访问者工厂
    /// </summary>
    public static class ScreenConfigAccessorFactory
    {
        /// <summary>
        /// 获取对应的读取屏幕配置访问者
        /// </summary>
        /// <returns></returns>
        public static ScreenConfigAccessorBase GetScreenConfigAccessor(SenderProperty senderProp)
        {
            ModalType modalTypeValue = (ModalType)senderProp.ModalID;
            DviSelectMode dviSelectModeValue = senderProp.DviSelect;
            // D54 and E8 qualify only when DviSelect is Up or Down; E8mini, E8s and E8smini
            // qualify whatever the DVI selection.
            if (((modalTypeValue == ModalType.D54 || modalTypeValue == ModalType.E8) && (dviSelectModeValue == DviSelectMode.Up || dviSelectModeValue == DviSelectMode.Down)) || modalTypeValue == ModalType.E8mini || modalTypeValue == ModalType.E8s || modalTypeValue == ModalType.E8smini)
            {
                return new SingleDVIScreenConfigAccessor(new NormalScanBDRegionHelper(), new NormalDVIRegionHelper(), new NormalPortRegionHelper(), new E8000GetPackageHelper());
            }
            // Callers must check for null, which any other combination of model and DVI selection
            // receives.
            return null;
        }
    }
}
