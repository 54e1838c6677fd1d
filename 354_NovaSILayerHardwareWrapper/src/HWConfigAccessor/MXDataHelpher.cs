/*
 * Builds a self-test read request from a package request, picking the address by the selected
 * equipment's connection mode.
 */
using Nova.DMLayer.Common.Data;
using Singleton;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;

namespace Nova.SILayer.HardwareWrapper.HWConfigAccessor
{
    public class  MXDataHelpher
    {
        public static SelfTestReadRequestV1 GetData(PackageRequest pkg)
        {
            // Router mode uses the tag address and the package offset; any other mode uses the
            // scan board address with offset zero.
            if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode == BRARARIO.ControllerMode.EquipmentConnectionMode.Router)
            {
                return new SelfTestReadRequestV1(pkg.PortIndex, pkg.ScanBoardIndex, pkg.TagAddr, pkg.Length, pkg.Offset, 0, 0);
            }
            else
            {
                return new SelfTestReadRequestV1(pkg.PortIndex, pkg.ScanBoardIndex, pkg.ScanboardAddr, pkg.Length, 0, 0, 0);
            }
            
        }

        
    }
}
