using BRARARIO.ControllerMode;

namespace BRARARIO.ControllerMode.Equipment
{
    /// <summary>
    /// A receiver card found on a 5GbE adapter in direct connection, with what it reports of
    /// itself. Its Index is its place in the cascade on the adapter (0-based).
    /// </summary>
    public class ReceiverCardBaseProperties : AbstractEquipment
    {
        public ReceiverCardBaseProperties()
        {
            ConnectionMode = EquipmentConnectionMode.ClassicDirectConnect;
        }

        public string MacAddr { get; set; }

        public string SerialNo { get; set; }

        /// <summary>
        /// Name of the card model, from the device catalogue.
        /// </summary>
        public string Driver { get; set; }

        public string ProgramVersion { get; set; }

        /// <summary>
        /// "1G", "2.5G", "5G" or "None".
        /// </summary>
        public string NetWorkRate { get; set; }

        /// <summary>
        /// The adapter the card hangs on.
        /// </summary>
        public string AdapterName { get; set; }

        /// <summary>
        /// The card's place in the cascade: the same number as Index.
        /// </summary>
        public ushort ReceiverCardIndex
        {
            get { return (ushort)Index; }
            set { Index = value; }
        }

        public int CumulativeMasterLoopErrorBit { get; set; }

        /// <summary>
        /// Name shown for the card's cabinet.
        /// </summary>
        public string CurrentCabinetShortName { get; set; }

        /// <summary>
        /// The card's MAC address when no Id was given.
        /// </summary>
        public override string GetId()
        {
            return Id == 0 ? MacAddr : Id.ToString();
        }
    }
}
