using System.Collections.Generic;
using BRARARIO.ControllerMode.Equipment;

namespace ProtocalLibComomon
{
    /// <summary>
    /// Sends request packages to the equipment and reads from it, over the protocol of the
    /// selected connection (third-generation register writes or fourth-generation tags).
    /// isPublicDevice true addresses the equipment selected in SelectedEquipmentManager; false the
    /// equipment passed in.
    /// </summary>
    public interface IDataAccessor
    {
        PackageResult SendData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false, int clientTimeout = 30 * 1000);

        PackageReadResult ReadData(IPackage package, bool isPublicDevice = true, AbstractEquipment equipment = null, int clientTimeout = 30 * 1000);

        /// <summary>
        /// Sends a whole batch packed into one bin page (the package's data).
        /// </summary>
        PackageResult SendBinData(IPackage package, bool isPublicDevice = true, List<AbstractEquipment> listEquipment = null, bool isBroadcast = false);
    }
}
