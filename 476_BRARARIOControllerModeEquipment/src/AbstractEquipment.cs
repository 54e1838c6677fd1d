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
    }
}
