namespace BRARARIO.ControllerMode
{
    /// <summary>
    /// How the program reaches a device. Unknown is the default, before a device is chosen.
    /// </summary>
    public enum EquipmentConnectionMode
    {
        Unknown,
        /// <summary>
        /// Over the network, by UDP.
        /// </summary>
        UDP,
        /// <summary>
        /// Over a serial port.
        /// </summary>
        COM,
        /// <summary>
        /// Through the controller's web interface.
        /// </summary>
        URL,
        /// <summary>
        /// Straight to the scan board.
        /// </summary>
        SCANBOARD,
        /// <summary>
        /// Straight from a 5GbE network adapter of this computer to the receiver cards, with no
        /// controller between.
        /// </summary>
        ClassicDirectConnect,
        /// <summary>
        /// Through the local control service to a controller on a serial or USB port.
        /// </summary>
        MarsPro
    }
}
