using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRARARIO.ControllerMode;

namespace BRARARIO.ControllerMode.Equipment
{
    /// <summary>
    /// What the user has chosen to work on: the connection device (a controller's address or, in
    /// direct connection, a network adapter's name), the equipment selected on it and how it is
    /// reached. One shared instance.
    /// </summary>
    public class SelectedEquipmentManager : Singleton.NormalSingleton<SelectedEquipmentManager>
    {
        public SelectedEquipmentManager()
        {
            SelectedEquipmentList = new List<AbstractEquipment>();
            LastSelectedEquipmentIdList = new List<string>();
            LastSelectConnectionDevice = "";
            CardId = -1;
        }

        public List<AbstractEquipment> SelectedEquipmentList { get; set; }

        public EquipmentConnectionMode SelectedEquipmentConnectionMode { get; set; }

        /// <summary>
        /// Commands go to all selected equipment at once.
        /// </summary>
        public bool IsBroadcast { get; set; }

        /// <summary>
        /// The connection device last chosen: a controller's address, or an adapter's name in
        /// direct connection. "" while none is chosen.
        /// </summary>
        public string LastSelectConnectionDevice { get; set; }

        /// <summary>
        /// The connection device that commands go through: the one last chosen (setting it
        /// chooses it).
        /// </summary>
        public string ConnectionDevice
        {
            get { return LastSelectConnectionDevice; }
            set { LastSelectConnectionDevice = value; }
        }

        /// <summary>
        /// Ids (GetId) of the equipment last selected, to select them again after a new scan.
        /// </summary>
        public List<string> LastSelectedEquipmentIdList { get; set; }

        public bool IsXserverNewProtocol { get; set; }

        public bool IsUServer { get; set; }

        public bool IsXCenter { get; set; }

        /// <summary>
        /// The selected controller drives several output cards.
        /// </summary>
        public bool IsMultiCard { get; set; }

        /// <summary>
        /// Output card of the controller that is worked on; -1 for none.
        /// </summary>
        public int CardId { get; set; }

        public bool IsSingleCardBoardCast { get; set; }

        /// <summary>
        /// Equipment is selected by output port rather than one by one.
        /// </summary>
        public bool IsPortMode { get; set; }

        public List<int> SelectPorts { get; set; }

        /// <summary>
        /// The equipment was chosen by another program rather than in this one.
        /// </summary>
        public bool IsFromOther { get; set; }

        public AbstractEquipment SelectedEquipmentFromOther { get; set; }

        /// <summary>
        /// True while the equipment is reached straight through a network adapter.
        /// </summary>
        public bool CheckDirectConnectionMode()
        {
            return SelectedEquipmentConnectionMode == EquipmentConnectionMode.ClassicDirectConnect;
        }

        public string ToLogString()
        {
            var sb = new StringBuilder();
            sb.Append("ConnectionMode=").Append(SelectedEquipmentConnectionMode);
            sb.Append(" ConnectionDevice=").Append(LastSelectConnectionDevice);
            sb.Append(" IsBroadcast=").Append(IsBroadcast);
            sb.Append(" CardId=").Append(CardId);
            sb.Append(" Selected=[");
            if (SelectedEquipmentList != null)
            {
                sb.Append(string.Join(",", SelectedEquipmentList.Where(r => r != null).Select(r => r.GetId())));
            }
            sb.Append("]");
            return sb.ToString();
        }
    }
}
