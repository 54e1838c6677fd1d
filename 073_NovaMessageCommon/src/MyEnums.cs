/*
 * Enumerations shared by the message layer: request and notification kinds, package result codes,
 * read and write payload kinds, and server link baud rates.
 */
namespace Nova.Message.Common
{
    /// <summary>
    /// Members take implicit values from 0 in declared order, so inserting one renumbers every
    /// member after it.
    /// </summary>
    public enum MessageIDs
    {
        register,
        unRegister,
        handshakeServerProviderRequest,
        reconnectEquipmentRequest,
        reconnectAllEquipmentRequest,
        cancelServerAllSend,
        cancelServerSend,
        requestReadData,
        requestReadFile,
        requestReadMemData,
        requestWriteData,
        requestWriteFile,
        requestWriteMemData,
        requestCombination,
        requestOrder,
        startSpecialPacke,
        endSpecialPacke,
        changeBaudRate,
        findEquipmentByip,
        setConnectSwitch
    }

    /// <summary>
    /// Values are also implicit from 0. setConnectSwitch is 19 in MessageIDs but 22 here, so the
    /// two enums don't correspond by number.
    /// </summary>
    public enum NotifyTypes
    {
        registerReply,
        unRegisterReply,
        notRegisterNotify,
        removeRegisterNotify,
        handshakeServerProviderReply,
        beginConnectEquipmentNotify,
        completeConnectEquipmentNotify,
        beginConnectAllEquipmentNotify,
        completeConnectAllEquipmentNotify,
        EquipmentChangeNotify,
        beginRequestReply,
        completeRequestReadData,
        completeRequestReadFile,
        completeRequestReadMemData,
        completeRequestWriteData,
        completeRequestWriteFile,
        completeRequestWriteMemData,
        beginRequestBroadcastReply,
        completeRequestBroadcastReply,
        uiException,
        nonUiException,
        unknown,
        setConnectSwitch
    }

    /// <summary>
    /// Failure codes count down from 0xff and local error codes count up from ok at 0.
    /// fileWriteFailure is written as decimal 250, which is 0xfa, so the descending run has no gap.
    /// </summary>
    public enum PackageResults
    {
        timeOut = 0xff,
        abort = 0xfe,
        cancel = 0xfd,
        cancelWait = 0xfc,
        deviceSpaceNoEnough = 0xfb,
        fileWriteFailure = 250,
        fileCreatFailure = 0xf9,
        fileReadFailure = 0xf8,
        fileNoExist = 0xf7,
        disConnect = 0xf6,
        failure = 0xf5,
        parsePackAddrFailure = 10,
        sendError = 9,
        forceCancel = 8,
        messageDisconnect = 7,
        parseFailure = 6,
        invalidPort = 5,
        directoryCreateErr = 4,
        fileDeleteErr = 3,
        memErr = 2,
        fileErr = 1,
        /// <summary>
        /// ok and its alias OK share the value 0, so converting 0 to text may give either name.
        /// </summary>
        ok = 0,
        // Second name the light-spot correction tool (184) reads.
        OK = ok
    }

    public enum PackTypes
    {
        read,
        write
    }

    public enum ReadTypes
    {
        data,
        file,
        memData
    }

    public enum ServerComBaudRateType
    {
        BT_115200bps,
        BT_1Mbps,
        // Names the firmware handshake (209) switches the server link with: the high and the low rate.
        ServerCom_Baud_HIGH = BT_1Mbps,
        ServerCom_Baud_LOW = BT_115200bps,
        // The old program loader (426) starts at "no" rate and switches the port to 57600 before the
        // reset and handshake; no codes in the tree, so numbered apart (0x350E up).
        no = 0x350E,
        Baudrate57600 = 0x350F
    }

    /// <summary>
    /// PackageRequestWrite writes these names with Append and parses them back case-sensitively, so
    /// they must stay as spelled. ReadTypes mirrors the same three kinds.
    /// </summary>
    public enum WriteTypes
    {
        data,
        file,
        memData
    }
}
