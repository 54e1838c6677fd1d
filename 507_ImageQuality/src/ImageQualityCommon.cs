using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using ProtocalLibComomon;

namespace ImageQuality
{
    /// <summary>
    /// Holds the accessor of the image-quality (fine gray, colour gamut) operations over the protocol of the selected connection.
    /// SetCommand is called each time the selection changes.
    /// </summary>
    public class ImageQualityCommon
    {
        private static readonly ImageQualityCommon instance = new ImageQualityCommon();

        public static ImageQualityCommon Instance
        {
            get { return instance; }
        }

        private ImageQualityCommon()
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
        /// multi-card accessor for the new XServer protocol) and the 5088 module. The modes that
        /// the device manager selects by: a controller of the local Mars service through the
        /// service (MarsDataAccessor); a controller reached over its web interface (MX) and a
        /// 5GbE adapter (ClassicDirectConnect) through the fourth-generation accessor, the one
        /// whose hardware wrapper routes those modes (its packages carry tags, so the
        /// third-generation register packages of ImageQualityCommand are refused there).
        /// Other connection modes (Unknown: nothing selected) keep the accessor chosen before.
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
                case EquipmentConnectionMode.MarsPro:
                    SetAccessor(new MarsDataAccessor(), false);
                    break;
                case EquipmentConnectionMode.MX:
                case EquipmentConnectionMode.ClassicDirectConnect:
                    SetAccessor(new FourthGenProtocolLib.DataAccessor(), true);
                    break;
            }
        }

        /// <summary>
        /// The image-quality register commands over Accessor; made anew by SetCommand.
        /// </summary>
        public ImageQualityCommand ImageQualityCommand { get; private set; }

        private void SetAccessor(IDataAccessor accessor, bool isFourthGeneration)
        {
            Accessor = accessor;
            IsFourthGeneration = isFourthGeneration;
            ImageQualityCommand = new ImageQualityCommand(accessor);
        }
    }
}
