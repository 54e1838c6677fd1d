using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;
using ProtocalLibComomon;

namespace FormatBrush
{
    /// <summary>
    /// Holds the format brush (copying one cabinet's receiver-card data to others) over the
    /// protocol of the selected connection. SetCommand is called each time the selection changes.
    /// </summary>
    public class BrushCommon
    {
        private static readonly BrushCommon instance = new BrushCommon();

        public static BrushCommon Instance
        {
            get { return instance; }
        }

        private BrushCommon()
        {
        }

        /// <summary>
        /// The format brush of the selected connection; null until SetCommand has met a connection
        /// mode that it knows.
        /// </summary>
        public FormatBrushOperate FormatBrush { get; private set; }

        /// <summary>
        /// Chooses the accessor as the scan-board parameters (211's SendScanBoardParameters) do:
        /// fourth generation (tags) over USB and UDP, third generation (registers) over fiber or
        /// Ethernet (the multi-card accessor for the new XServer protocol) and the 5088 module.
        /// Other connection modes keep the brush chosen before.
        /// </summary>
        public void SetCommand()
        {
            SelectedEquipmentManager selected = Singleton.NormalSingleton<SelectedEquipmentManager>.Instance;
            switch (selected.SelectedEquipmentConnectionMode)
            {
                case EquipmentConnectionMode.Usb:
                case EquipmentConnectionMode.Udp:
                    FormatBrush = new FormatBrushOperate(new FourthGenProtocolLib.DataAccessor(), true);
                    break;
                case EquipmentConnectionMode.FiberOrEthertnet:
                    IDataAccessor accessor = selected.IsXserverNewProtocol
                        ? new ThirdGenProtocolLib.DataAccessorMutiCard()
                        : new ThirdGenProtocolLib.DataAccessor();
                    FormatBrush = new FormatBrushOperate(accessor, false);
                    break;
                case EquipmentConnectionMode.Modle5088:
                    FormatBrush = new FormatBrushOperate(new ThirdGenProtocolLib.DataAccessor(), false);
                    break;
            }
        }
    }
}
