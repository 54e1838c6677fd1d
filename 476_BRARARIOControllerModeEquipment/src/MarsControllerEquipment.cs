using BRARARIO.ControllerMode.XxController;

namespace BRARARIO.ControllerMode.Equipment
{
    /// <summary>
    /// A receiving card found behind a controller reached through the local control service: the
    /// controller it hangs on and what the card reported of itself.
    /// </summary>
    public class MarsControllerEquipment : AbstractEquipment
    {
        public MarsControllerEquipment(XxControllerInfo controllerInfo, JsonCabinetInfo cabinetInfo, JsonCabinetBasicProp cabinetBasicProp)
        {
            ControllerInfo = controllerInfo;
            CabinetInfo = cabinetInfo;
            CabinetBasicProp = cabinetBasicProp;
            ConnectionMode = controllerInfo.ConnectionMode;
            IpAddress = controllerInfo.ControllerInfo.IpAddress;
            OutputId = cabinetInfo.OutputId;
            Index = (int)cabinetInfo.Index;
        }

        public XxControllerInfo ControllerInfo { get; private set; }

        public JsonCabinetInfo CabinetInfo { get; private set; }

        public JsonCabinetBasicProp CabinetBasicProp { get; private set; }

        /// <summary>
        /// The card's key under its controller: controller name, sender, link and position, as
        /// "name_sender_link_position".
        /// </summary>
        public string Id2 { get; set; }
    }
}
