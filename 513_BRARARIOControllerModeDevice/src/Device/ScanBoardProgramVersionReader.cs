using System.Linq;
using BRARARIO.ControllerMode.Receiver;

namespace BRARARIO.ControllerMode.Device
{
    /// <summary>
    /// Names a receiving card from what it reports of its program.
    /// </summary>
    public class ScanBoardProgramVersionReader
    {
        /// <summary>
        /// The model name the device catalogue gives for moduleID; for a model the catalogue does
        /// not list, the name read from the card's program information.
        /// </summary>
        public string GetScanBoardNameByModuleID(ushort moduleID, string name)
        {
            DeviceEntity device = DevicesHelper.Devices.CardArray.FirstOrDefault(r => r.Id == moduleID);
            return device != null ? device.Name : name;
        }
    }
}
