namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    // The identifiers the coefficient-upload strategies put into their packets (written for the
    // build: the tree does not hold these types; only the names their callers use).

    /// <summary>
    /// 发送方/报文标识. ID_PC_USER is the computer's source address, 254 (TGProtocolParser.ComputerAddr).
    /// ID_DRIVERBOARD_STEP9 ties the kill-screen writes to the special packet of the step-9 upload
    /// (EnumSpecialPackageType.DriveBoardStep9), as Reserved2 ties other writes to theirs; the tree
    /// gives no code for it: PLACEHOLDER 0xE9, inside a byte and apart from the special packet IDs
    /// the tree names (6, 7, 8).
    /// </summary>
    public enum MessageSendID : byte
    {
        ID_PC_USER = 0xFE,
        ID_DRIVERBOARD_STEP9 = 0xE9,
    }

    /// <summary>
    /// 接收方（设备类型字节）：0 is the sending card, as DeviceAddrType describes the byte.
    /// </summary>
    public enum MessageReceiveID : byte
    {
        ID_SENDER_CONTROLLER = 0,
    }

    /// <summary>
    /// 读写内存区（Reserved2）. PLACEHOLDER: the tree gives no code for the sender's asynchronous
    /// execution area; 0xEA sits inside a byte, apart from the special packet IDs.
    /// </summary>
    public enum ReadMemoryArea : byte
    {
        ASYNEXECUTEAREAID = 0xEA,
    }

    /// <summary>
    /// 特殊包类型: the special packet of the step-9 (large data) upload, the same code as
    /// MessageSendID.ID_DRIVERBOARD_STEP9 (PLACEHOLDER, see there).
    /// </summary>
    public enum EnumSpecialPackageType : byte
    {
        DriveBoardStep9 = MessageSendID.ID_DRIVERBOARD_STEP9,
    }

    /// <summary>位掩码</summary>
    public static class MaskValues
    {
        public const ushort FFFFOfUInt16 = 0xFFFF;
    }
}
