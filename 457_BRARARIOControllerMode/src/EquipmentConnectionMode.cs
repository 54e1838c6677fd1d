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
        MarsPro,
        // Names 354 (Nova.SILayer.HardwareWrapper) uses. FourthGeneration (fourth-generation
        // scan-board access over a 5GbE adapter), MARS, NetWork/Lan (network) and Serial are
        // second names of the modes above. The controller families MX, XT, X1, N4, Cx and the
        // BroadCast and Router routes have no code in the tree, so they are numbered apart.
        FourthGeneration = ClassicDirectConnect,
        MARS = MarsPro,
        NetWork = UDP,
        Lan = UDP,
        Serial = COM,
        MX = 0x1900,
        XT = 0x1901,
        X1 = 0x1902,
        N4 = 0x1903,
        Cx = 0x1904,
        BroadCast = 0x1905,
        Router = 0x1906,
        // Names 211 (ScanBoardAccessor) uses: Udp is a second name of UDP; USB, fiber or
        // Ethernet, the 5088 module and the new-package file route have no code in the tree, so
        // they are numbered apart.
        Udp = UDP,
        Usb = 0x1950,
        FiberOrEthertnet = 0x1951,
        Modle5088 = 0x1952,
        FileNewPackage = 0x1953,
        // Names the chip pages (158) use: the Ethernet card is the network (UDP) link; the Wi-Fi
        // card has no code in the tree and is numbered apart.
        ConnectionByEthernetCard = UDP,
        ConnectionByWifiCard = 0x1954,
        // Names the chip tool (341, 386) packs the receiver card under: NET is the network (UDP)
        // link; the U/TB players and the online controller link have no code in the tree and are
        // numbered apart.
        NET = UDP,
        UNorTB = 0x4100,
        OnLine = 0x4101,
    }
}
