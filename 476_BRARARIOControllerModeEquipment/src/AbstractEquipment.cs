using BRARARIO.ControllerMode;

namespace BRARARIO.ControllerMode.Equipment
{
    /// <summary>
    /// One connected piece of equipment (a controller, sender or receiving card) as the protocol
    /// library addresses it: its key, its network address and its place on the sender's outputs.
    /// </summary>
    public abstract class AbstractEquipment
    {
        /// <summary>
        /// Key of the equipment in the equipment tables: the cabinet id the controllers address
        /// it by (0 while it has none).
        /// </summary>
        public ulong Id { get; set; }

        public string IpAddress { get; set; }

        /// <summary>
        /// Sender the equipment hangs on (0-based).
        /// </summary>
        public int SenderIndex { get; set; }

        /// <summary>
        /// Output port of the sender (0-based).
        /// </summary>
        public int OutputId { get; set; }

        /// <summary>
        /// Position of the card on its output (0-based).
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// How the program reaches this equipment.
        /// </summary>
        public EquipmentConnectionMode ConnectionMode { get; set; }

        /// <summary>
        /// Model id of the card, as it reports it.
        /// </summary>
        public ushort ModelId { get; set; }

        /// <summary>
        /// Custom name of the controller the equipment hangs on (the name the local control
        /// service knows it by).
        /// </summary>
        public string ControllerCustomName { get; set; }

        /// <summary>
        /// The key the equipment is listed and selected under.
        /// </summary>
        public virtual string GetId()
        {
            return Id.ToString();
        }

        /// <summary>
        /// Cumulative error rate the card last reported.
        /// </summary>
        public int CumulativeErrorRate { get; set; }

        public string FPGAVersion { get; set; }

        public string FPGANote { get; set; }

        public string MCUVersion { get; set; }

        public string MCUNote { get; set; }

        /// <summary>
        /// Model name of the receiving card.
        /// </summary>
        public string ReceiverCardModel { get; set; }

        /// <summary>
        /// Firmware version the card reports.
        /// </summary>
        public string FirmwareVersion { get; set; }

        /// <summary>
        /// Whether the card supports module flash; null while unknown.
        /// </summary>
        public bool? IsSupportModuleFlash { get; set; }

        /// <summary>
        /// Maker of the card.
        /// </summary>
        public string Manufactor { get; set; }
    }
}
