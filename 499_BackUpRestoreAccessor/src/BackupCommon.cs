using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using ProtocalLibComomon;

namespace BackUpRestoreAccessor
{
    /// <summary>
    /// Holds the accessor of the backup and restore of receiver-card data over the protocol of the selected connection.
    /// SetCommand is called each time the selection changes.
    /// </summary>
    public class BackupCommon
    {
        private static readonly BackupCommon instance = new BackupCommon();

        public static BackupCommon Instance
        {
            get { return instance; }
        }

        private BackupCommon()
        {
        }

        /// <summary>
        /// The accessor of the selected connection; null until SetCommand has met a connection
        /// mode that it knows.
        /// </summary>
        public IDataAccessor Accessor { get; private set; }

        /// <summary>
        /// True when Accessor speaks the fourth-generation (tag) protocol.
        /// </summary>
        public bool IsFourthGeneration { get; private set; }

        /// <summary>
        /// Chooses the accessor as the scan-board parameters (211's SendScanBoardParameters) do:
        /// fourth generation over USB and UDP, third generation over fiber or Ethernet (the
        /// multi-card accessor for the new XServer protocol) and the 5088 module. Other
        /// connection modes keep the accessor chosen before.
        /// </summary>
        public void SetCommand()
        {
            SelectedEquipmentManager selected = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance;
            switch (selected.SelectedEquipmentConnectionMode)
            {
                case EquipmentConnectionMode.Usb:
                case EquipmentConnectionMode.Udp:
                    SetAccessor(new FourthGenProtocolLib.DataAccessor(), true);
                    break;
                case EquipmentConnectionMode.FiberOrEthertnet:
                    SetAccessor(selected.IsXserverNewProtocol
                        ? new ThirdGenProtocolLib.DataAccessorMutiCard()
                        : new ThirdGenProtocolLib.DataAccessor(), false);
                    break;
                case EquipmentConnectionMode.Modle5088:
                    SetAccessor(new ThirdGenProtocolLib.DataAccessor(), false);
                    break;
            }
        }

        private void SetAccessor(IDataAccessor accessor, bool isFourthGeneration)
        {
            Accessor = accessor;
            IsFourthGeneration = isFourthGeneration;
        }
    }
}
