using System.Collections.Generic;
using BRARARIO.ControllerMode.Equipment;

namespace ProtocalLibComomon
{
    /// <summary>
    /// SendData in the form with a sixth flag that the device manager (374) calls. Every caller
    /// passes false and no file gives another meaning for it, so the send is the plain one.
    /// </summary>
    public static class DataAccessorExtension
    {
        public static PackageResult SendData(this IDataAccessor accessor, IPackage package, bool isPublicDevice, List<AbstractEquipment> listEquipment, bool isBroadcast, int clientTimeout, bool flag)
        {
            return accessor.SendData(package, isPublicDevice, listEquipment, isBroadcast, clientTimeout);
        }
    }
}
