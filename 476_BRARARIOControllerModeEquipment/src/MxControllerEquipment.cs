using BRARARIO.ControllerMode.XxController;

namespace BRARARIO.ControllerMode.Equipment
{
    /// <summary>
    /// A receiving card found behind a controller reached over the network: the controller it
    /// hangs on and the cabinet record the controller gave for it.
    /// </summary>
    public class MxControllerEquipment : AbstractEquipment
    {
        public MxControllerEquipment(XxControllerInfo controllerInfo, JsonCabinetInfo cabinetInfo)
        {
            ControllerInfo = controllerInfo;
            CabinetInfo = cabinetInfo;
            ConnectionMode = controllerInfo.ConnectionMode;
            IpAddress = controllerInfo.ControllerInfo.IpAddress;
            Id = cabinetInfo.ID;
            OutputId = cabinetInfo.OutputId;
            Index = (int)cabinetInfo.Index;
            ReceiverCardModel = cabinetInfo.RvCardName;
            Manufactor = cabinetInfo.Manufacture;
        }

        public XxControllerInfo ControllerInfo { get; private set; }

        public JsonCabinetInfo CabinetInfo { get; private set; }

        /// <summary>
        /// The card's program versions, as last read from it (null until read).
        /// </summary>
        public ProgramVerInfo ProgramInfo { get; set; }
    }
}
