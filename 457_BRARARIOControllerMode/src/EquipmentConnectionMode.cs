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
        // Names the device manager (374) uses. Direct, DirectConnection and NetworkCard (a network
        // adapter of this computer) are second names of ClassicDirectConnect; MxController and MxMode
        // of MX; Mars and MarsController of MarsPro; CX of Cx; SerialPortMode of COM and EthernetMode
        // of UDP. The other controller families and routes have no code in the tree, so they are
        // numbered apart.
        Direct = ClassicDirectConnect,
        DirectConnection = ClassicDirectConnect,
        NetworkCard = ClassicDirectConnect,
        MxController = MX,
        MxMode = MX,
        Mars = MarsPro,
        MarsController = MarsPro,
        CX = Cx,
        SerialPortMode = COM,
        EthernetMode = UDP,
        ControllerConnModeSendReceive = 0x3F00,
        ControllerMode = 0x3F01,
        CoreMode = 0x3F02,
        Enumerate = 0x3F03,
        FastMode = 0x3F04,
        HAKAI = 0x3F05,
        MarsV3 = 0x3F06,
        MutiControllerMode = 0x3F07,
        MxLMode = 0x3F08,
        NET_SCANBOARD = 0x3F09,
        Net = 0x3F0A,
        NetWorkController = 0x3F0B,
        NetworkMode = 0x3F0C,
        NetworkTab = 0x3F0D,
        OS = 0x3F0E,
        OurSerialMode = 0x3F0F,
        Sdc5_0 = 0x3F10,
        Sender = 0x3F11,
        TVOX = 0x3F12,
        TcpMode = 0x3F13,
        UDPMode = 0x3F14,
        USB_C3 = 0x3F15,
        UsbMode = 0x3F16,
        WifiController = 0x3F17,
        XSERVER = 0x3F18,
        XXSER = 0x3F19,
        Xx = 0x3F1A,
        XxMrv200C = 0x3F1B,
        XxMrv35 = 0x3F1C,
        // Names the image-quality engine (171) picks its speed-up colour-temperature item by: a
        // serial port reached over a socket and a CDU's socket; no code in the tree opens them, so
        // they are numbered apart.
        SerialPortSocket = 0x5200,
        CDUSocket = 0x5201,
        // The name the image-quality panel (171) refuses speed-up for besides Unknown: an older
        // (pre-third-generation) link; no code in the tree opens one, so it is numbered apart.
        Old = 0x59C0,
    }
}
