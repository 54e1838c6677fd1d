/*
 * Builds request packets that read or write fixed registers on a scan board, and decodes the
 * replies to those reads. Each setting follows one pattern: a Read method splits a 32-bit
 * AddressMapping address into high and low 16-bit halves and asks for a fixed byte count. The
 * matching Parse method checks the finished reply with IsPackageIntegrated against that same count
 * before pulling out the value. Set and Write methods build a write packet at the same or a
 * related address. Every method is static and only constructs and returns the packet, so the
 * caller sends it and runs Parse on the completed read packet.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// TG单双串口协议转换类
    /// </summary>
    public partial class TGProtocolParser
    {
        #region
        /// <summary>
        /// 解析特殊帧频OE关系
        /// </summary>
        /// <param name="pack">响应的数据包</param>
        /// <param name="FrameValue">帧频值</param>
        /// <returns></returns>
        public static bool ParseSpecialFrameRate(PackageRequestReadData pack, out byte[] FrameValue)
        {
            // The out parameter must be assigned before any return, so a failed check leaves the
            // caller holding null rather than a partial array.
            FrameValue = null;

            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.SpecialFrameRateOccupancy))
                return false;

            // The result is sized to the register's occupancy, not to pack.Data, so any bytes in
            // the reply beyond that count are dropped.
            FrameValue = new byte[AddressMapping.SpecialFrameRateOccupancy];

            // Copies the first SpecialFrameRateOccupancy bytes unchanged. IsPackageIntegrated has
            // already passed with that same count, and the copy depends on pack.Data holding at
            // least that many bytes.
            Array.Copy(pack.Data, FrameValue, AddressMapping.SpecialFrameRateOccupancy);

            return true;
        }

        /// <summary>
        /// 设置特殊帧频OE关系
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">目标子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="FrameValue">帧频值</param>
        /// <param name="beginRequestEvent">发送</param>
        /// <param name="recvReplyEvent">接受</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSpecialFrameRate(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                     int timeout, string tag, bool bBroadcast, byte[] FrameValue, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload length comes from the mapping, not from FrameValue, so the packet always
            // carries exactly the register's width whatever array the caller passes.
            int dataLength = AddressMapping.SpecialFrameRateOccupancy;
            // The 32-bit register address is split into the two 16-bit fields the packet
            // constructor takes. For example, 0x12345678 shifted right by 16 gives 0x1234 for the
            // high half.
            UInt16 dataAddrHigh = (UInt16)((AddressMapping.SpecialFrameRateAddr) >> 16);
            // The cast to UInt16 keeps only the lower 16 bits, so 0x12345678 gives 0x5678 here.
            // The two halves together rebuild the full address.
            UInt16 dataAddrLow = (UInt16)(AddressMapping.SpecialFrameRateAddr);

            // A fresh buffer is made so the packet does not share the caller's array; later
            // changes to FrameValue do not alter the queued write.
            byte[] lockBytes = new byte[dataLength];
            // FrameValue must be non-null and at least SpecialFrameRateOccupancy long. Otherwise
            // Array.Copy throws ArgumentNullException or ArgumentException. A longer array is cut
            // to the register width.
            Array.Copy(FrameValue, lockBytes, lockBytes.Length);

            // The read-back counterpart is ParseSpecialFrameRate, which returns the same number of
            // raw bytes. Bytes written here can therefore be compared one for one with a later
            // read.
            PackageRequestWriteData writeSetLockCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                dataAddrHigh, dataAddrLow, 0,//与操作数据对应
                timeout, tag, bBroadcast, lockBytes, lockBytes.Length,
                beginRequestEvent, recvReplyEvent);
            // The packet is returned unsent; the begin and complete handlers passed in are
            // attached to it for when the caller dispatches it.
            return writeSetLockCmd;
        }
        #endregion

        #region 屏体型号
        /// <summary>
        /// 读取扫描板型号
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadMoudleNumber(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                         int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The same ScanneMoudleNumberAddr is used by SetMoudleNumber, so a read after a write
            // returns what was stored there.
            UInt16 addrHigh = (UInt16)(AddressMapping.ScanneMoudleNumberAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ScanneMoudleNumberAddr);
            // The requested length is ScannerMoudleNumberOccupancy. ParseMoudleNumber checks the
            // reply against that same constant, so changing one without the other makes every
            // parse fail.
            PackageRequestReadData readScanBoardVersionCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,//指向原始串口
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.ScannerMoudleNumberOccupancy,
                beginRequestEvent, recvReplyEvent);
            // Nothing is sent here; the caller dispatches the request and later passes the
            // completed packet to ParseMoudleNumber.
            return readScanBoardVersionCmd;
        }

        /// <summary>
        /// 解析扫描板型号
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="MoudleNumber"></param>
        /// <returns></returns>
        public static bool ParseMoudleNumber(PackageRequestReadData pack, out byte[] MoudleNumber)
        {
            // Set first so every false return hands back null instead of leaving the out value
            // unassigned.
            MoudleNumber = null;

            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerMoudleNumberOccupancy))
                return false;

            // The model number is returned as raw bytes, whereas SetMoudleNumber takes an int.
            // Callers convert between the two forms themselves.
            MoudleNumber = new byte[AddressMapping.ScannerMoudleNumberOccupancy];
            // Only the register's width is copied from the reply data, starting at its first byte.
            Array.Copy(pack.Data, MoudleNumber, AddressMapping.ScannerMoudleNumberOccupancy);

            return true;
        }

        /// <summary>
        /// 设置扫描板的屏形号
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="MoudleNumber"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetMoudleNumber(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                     int timeout, string tag, bool bBroadcast, int MoudleNumber, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Starts as null and is filled by the next call through its out parameter.
            byte[] dataBytes = null;
            // PatchDataWithoutUnLockCodes turns the int MoudleNumber into the byte payload at
            // ScannerMoudleNumberOccupancy width. The write below declares that width as its
            // length, so the returned buffer has to hold at least that many bytes.
            PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.ScannerMoudleNumberOccupancy, MoudleNumber);

            // The write targets the same address that ReadMoudleNumber reads, so the pair
            // round-trips through one register.
            UInt16 addrHigh = (UInt16)(AddressMapping.ScanneMoudleNumberAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ScanneMoudleNumberAddr);

            // The declared length is the mapping constant rather than dataBytes.Length, which
            // keeps the write at the register width.
            PackageRequestWriteData writeMoudleNumber = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                addrHigh, addrLow, 0,//与操作数据对应
                timeout, tag, bBroadcast, dataBytes, AddressMapping.ScannerMoudleNumberOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeMoudleNumber;
        }
        #endregion

        #region FLASH拥有的虚拟卡空间
        /// <summary>
        /// 读取双字库的虚拟卡空间
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">目标子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="beginRequestEvent">发送</param>
        /// <param name="recvReplyEvent">接受</param>
        public static PackageRequestReadData ReadDoubleCardSpace(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                          int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                      CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is split the same way as elsewhere. This register is only read in this
            // class; no setter writes DoubleModelCardSpaceCardSpace.
            UInt16 addrHigh = (UInt16)(AddressMapping.DoubleModelCardSpaceCardSpace >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.DoubleModelCardSpaceCardSpace);
            // The read length DoubleModelCardSpaceCardSpaceOccupancy must match the count
            // ParseDoubleCardSpace checks, or the parse reports failure.
            PackageRequestReadData readDoubleCardSpaceCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                addrHigh, addrLow, 0,//与操作数据对应
                timeout, tag, AddressMapping.DoubleModelCardSpaceCardSpaceOccupancy,//读取长度
                beginRequestEvent, recvReplyEvent);
            return readDoubleCardSpaceCmd;
        }

        /// <summary>
        /// 解析Flash拥有的虚拟卡空间
        /// </summary>
        /// <param name="pack">响应的数据包</param>
        /// <param name="MemorySize">读取的数据</param>
        /// <returns></returns>
        public static bool ParseDoubleCardSpace(PackageRequestReadData pack, out int MemorySize)
        {
            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.DoubleModelCardSpaceCardSpaceOccupancy))
            {
                // On a bad or short reply the size is reported as 0. A caller must rely on the
                // false return, since 0 could also be a real reading.
                MemorySize = 0;
                return false;
            }

            // ParseData assigns MemorySize from the packet's data, turning the register bytes into
            // one int. This runs only after the integrity check has passed.
            ParseData(pack, out MemorySize);

            // True means only that the reply was complete; the size value itself is not
            // range-checked.
            return true;
        }
        #endregion

        #region 触发双字库进度（开始、完成）
        /// <summary>
        /// 设置开始记录或指令记录命令
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">目标子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="bStartRecord">是否开始记录，如果不是，则是指令记录（TRUE开始，FALSE 指令）</param>
        /// <param name="beginRequestEvent">发送</param>
        /// <param name="recvReplyEvent">接受</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetScannerRecordCmd(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                     int timeout, string tag, bool bBroadcast, bool bStartRecord, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This record-command address is the same one ReadDoubleCardRecordCmd reads, so the
            // state written here can be polled back.
            UInt16 addrHigh = (UInt16)(AddressMapping.DoubleModelCardSpaceRecordCmd >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.DoubleModelCardSpaceRecordCmd);

            // The array is zero-filled at creation, so every byte after the first stays 0
            // whichever branch runs below.
            byte[] RecordCmdBytes = new byte[AddressMapping.DoubleModelCardSpaceRecordCmdOccupancy];
            // Only byte 0 carries the command. Starting sets it to 0x01 and stopping leaves it
            // 0x00, so the whole payload is all zeros when bStartRecord is false.
            if (bStartRecord)
                RecordCmdBytes[0] = 0x01;//双字库记录状态，开始录制
            else
                RecordCmdBytes[0] = 0x00;//双字库记录状态，结束录制

            // The payload length is the buffer length, which equals
            // DoubleModelCardSpaceRecordCmdOccupancy by construction.
            PackageRequestWriteData writeRecordCmdCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                addrHigh, addrLow, 0,//与操作数据对应
                timeout, tag, bBroadcast, RecordCmdBytes, RecordCmdBytes.Length,
                beginRequestEvent, recvReplyEvent);
            return writeRecordCmdCmd;
        }

        /// <summary>
        /// 触发双字库进度（开始、完成）
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">目标子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="beginRequestEvent">发送</param>
        /// <param name="recvReplyEvent">接受</param>
        public static PackageRequestReadData ReadDoubleCardRecordCmd(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                          int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                      CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads back the register written by SetScannerRecordCmd, letting a caller poll the
            // record state after issuing start or stop.
            UInt16 addrHigh = (UInt16)(AddressMapping.DoubleModelCardSpaceRecordCmd >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.DoubleModelCardSpaceRecordCmd);

            // The requested length matches what ParseDoubleCardRecordCmd checks, keeping the pair
            // consistent.
            PackageRequestReadData readDbRecordCmdCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                addrHigh, addrLow, 0,//与操作数据对应
                timeout, tag, AddressMapping.DoubleModelCardSpaceRecordCmdOccupancy,//读取长度
                beginRequestEvent, recvReplyEvent);
            return readDbRecordCmdCmd;
        }

        /// <summary>
        /// 解析触发双字库进度（开始、完成）
        /// </summary>
        /// <param name="pack">响应的数据包</param>
        /// <param name="recordCmdValue">读取的数据</param>
        /// <returns></returns>
        public static bool ParseDoubleCardRecordCmd(PackageRequestReadData pack, out int recordCmdValue)
        {
            // Zero is also the stop value SetScannerRecordCmd writes, so a caller must test the
            // bool result before trusting 0.
            recordCmdValue = 0;

            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.DoubleModelCardSpaceRecordCmdOccupancy))
                return false;

            // The whole reply is turned into an int, so a started state written as byte 0x01 reads
            // back as a nonzero value here.
            ParseData(pack, out recordCmdValue);

            return true;
        }
        #endregion

        #region 双字库状态（擦除）
        /// <summary>
        /// 读取双字库状态（擦除标志）
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">目标子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="beginRequestEvent">发送</param>
        /// <param name="recvReplyEvent">接受</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadDoubleCardEaraseState(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                          int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                      CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This reads DoubleModelCardSpaceEaraseState, a different address from
            // DoubleModelCardSpaceNandFlashEarase, which SetDoubleCardEaraseState writes. Writing
            // a tag and reading this state touch two registers.
            UInt16 addrHigh = (UInt16)((AddressMapping.DoubleModelCardSpaceEaraseState) >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.DoubleModelCardSpaceEaraseState);
            // The read length must stay in step with the count ParseDoubleCardEaraseState checks.
            PackageRequestReadData readDoubleCardEaraseStateCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                addrHigh, addrLow, 0,//与操作数据对应
                timeout, tag, AddressMapping.DoubleModelCardSpaceEaraseStateOccupancy,//读取长度
                beginRequestEvent, recvReplyEvent);
            return readDoubleCardEaraseStateCmd;
        }

        /// <summary>
        /// 解析双字库状态（擦除标志）
        /// </summary>
        /// <param name="pack">响应的数据包</param>
        /// <param name="bEaraseStateCompleted">擦除是否完成</param>
        /// <returns></returns>
        public static bool ParseDoubleCardEaraseState(PackageRequestReadData pack, out bool bEaraseStateCompleted)
        {
            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.DoubleModelCardSpaceEaraseStateOccupancy))
            {
                // A failed check reports 'not completed' together with false, so the caller can
                // tell a broken reply from an erase still in progress only by the return value.
                bEaraseStateCompleted = false;
                return false;
            }
            int earaseStateValue = 1;
            // ParseData overwrites the value from the reply bytes once the integrity check has
            // passed.
            ParseData(pack, out earaseStateValue);

            // Zero is the only value treated as finished. Any nonzero reading, such as 1 or 2,
            // sets the flag to false.
            if (0 == earaseStateValue)
            {
                bEaraseStateCompleted = true;
            }
            else
            {
                bEaraseStateCompleted = false;
            }

            // Returns true whenever the reply was complete, whether or not the erase has finished;
            // completion is reported only through the out flag.
            return true;

        }

        /// <summary>
        /// 设置双字库状态（擦除标志）
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">目标子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="EaraseTag">擦除标志</param>
        /// <param name="beginRequestEvent">发送</param>
        /// <param name="recvReplyEvent">接受</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetDoubleCardEaraseState(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int EaraseTag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes go to the NandFlashEarase register, which ReadDoubleEaraseStateCmd reads
            // back, not to the state register polled by ReadDoubleCardEaraseState.
            UInt16 addrHigh = (UInt16)((AddressMapping.DoubleModelCardSpaceNandFlashEarase) >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.DoubleModelCardSpaceNandFlashEarase);
            // The caller's tag is passed through unchanged as the int to encode.
            int tagValue = EaraseTag;

            byte[] Bytedata = null;
            // Bytedata is produced from tagValue at DoubleModelCardSpaceNandFlashEaraseOccupancy
            // width, the same width declared as the write length below.
            PatchDataWithoutUnLockCodes(out Bytedata, AddressMapping.DoubleModelCardSpaceNandFlashEaraseOccupancy, tagValue);

            // The length argument is the mapping constant, matching the width used to build
            // Bytedata above.
            PackageRequestWriteData writeDoubleCardEearaseStateTagCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                addrHigh, addrLow, 0,//与操作数据对应
                timeout, tag, bBroadcast,
                Bytedata,
                AddressMapping.DoubleModelCardSpaceNandFlashEaraseOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeDoubleCardEearaseStateTagCmd;
        }
        #endregion

        #region FLASH 分区中双字库状态
        /// <summary>
        /// 读取双字库状态（擦除标志）
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">目标子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="beginRequestEvent">发送</param>
        /// <param name="recvReplyEvent">接受</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadDoubleEaraseStateCmd(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                        int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                    CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as SetDoubleCardEaraseState, so this reads back the erase tag last
            // written there.
            UInt16 addrHigh = (UInt16)((AddressMapping.DoubleModelCardSpaceNandFlashEarase) >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.DoubleModelCardSpaceNandFlashEarase);
            // The requested length is the NandFlashEarase occupancy, which
            // ParseDoubleEaraseStateCmd also checks.
            PackageRequestReadData readDoubleCardEearaseStateTagCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                addrHigh, addrLow, 0,//与操作数据对应
                timeout, tag,
                AddressMapping.DoubleModelCardSpaceNandFlashEaraseOccupancy,
                beginRequestEvent, recvReplyEvent);
            return readDoubleCardEearaseStateTagCmd;
        }

        /// <summary>
        /// 解析双字库状态（擦除标志）
        /// </summary>
        /// <param name="pack">响应的数据包</param>
        /// <param name="earaseStateCmdValue">擦除标志</param>
        /// <returns></returns>
        public static bool ParseDoubleEaraseStateCmd(PackageRequestReadData pack, out int earaseStateCmdValue)
        {
            // A failed check leaves 0 here, so a zero value means nothing unless the method
            // returned true.
            earaseStateCmdValue = 0;

            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.DoubleModelCardSpaceNandFlashEaraseOccupancy))
                return false;
            // The tag is turned into an int from the reply, comparable with the int passed to
            // SetDoubleCardEaraseState.
            ParseData(pack, out earaseStateCmdValue);

            return true;

        }
        #endregion

        #region Flash 分区中读取双字库的帧频
        /// <summary>
        /// 读取双字库的帧频
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadDoubleModelFrameRate(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                         int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This frame-rate register is also the target of SetScannerFrameRate, so reading here
            // returns the last value written there.
            UInt16 addrHigh = (UInt16)((AddressMapping.DoubleModelCardSpaceRecordFre) >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.DoubleModelCardSpaceRecordFre);
            // The read length DoubleModelCardSpaceRecordFreOccupancy must match the parse check in
            // ParseDoubleModelFrameRate.
            PackageRequestReadData readScannerFrameRateCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                addrHigh, addrLow, 0,//与操作数据对应
                timeout, tag, AddressMapping.DoubleModelCardSpaceRecordFreOccupancy,//读取帧频长度
                beginRequestEvent, recvReplyEvent);
            return readScannerFrameRateCmd;
        }

        /// <summary>
        /// 解析读取Flash 分区中双字库的帧频
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="doubleModelFrameRate"></param>
        /// <returns></returns>
        public static bool ParseDoubleModelFrameRate(PackageRequestReadData pack, out int doubleModelFrameRate)
        {
            // Set to 0 up front so the out value is defined on the failure path as well.
            doubleModelFrameRate = 0;

            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.DoubleModelCardSpaceRecordFreOccupancy))
                return false;

            // ParseData assigns the frame rate as an int from the reply data. No range check is
            // made on the result.
            ParseData(pack, out doubleModelFrameRate);

            return true;
        }

        /// <summary>
        /// 设置扫描板的帧频
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="frameRate"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetScannerFrameRate(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                     int timeout, string tag, bool bBroadcast, int frameRate, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as ReadDoubleModelFrameRate, so a read after this write confirms the
            // stored rate.
            UInt16 addrHigh = (UInt16)((AddressMapping.DoubleModelCardSpaceRecordFre) >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.DoubleModelCardSpaceRecordFre);

            byte[] dataBytes = null;
            // frameRate is encoded at the register's occupancy width. A value wider than that
            // width cannot be held by the register, and how it is cut is decided by
            // PatchDataWithoutUnLockCodes.
            PatchDataWithoutUnLockCodes(out dataBytes, AddressMapping.DoubleModelCardSpaceRecordFreOccupancy, frameRate);

            // The write length is the mapping constant, matching both the encoding width above and
            // the read length.
            PackageRequestWriteData writeScannerFrameRateCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,  //指向原始串口
                addrHigh, addrLow, 0,//与操作数据对应
                timeout, tag, bBroadcast, dataBytes, AddressMapping.DoubleModelCardSpaceRecordFreOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeScannerFrameRateCmd;
        }
        #endregion

        #region 模块配置信息
        /// <summary>
        /// 读取模块配置信息
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="readLength"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadModuleConfigInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                         int timeout, int readLength, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // ModuleConfigInfoAddr is shared by ReadModuleConfigInfo, ReadExtendModuleConfigInfo
            // and SetModuleConfigInfo, so all three work on the same register block.
            UInt16 addrHigh = (UInt16)(AddressMapping.ModuleConfigInfoAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ModuleConfigInfoAddr);

            // Unlike most reads here, the byte count is the caller's readLength rather than a
            // mapping constant, and it is passed through without a check.
            PackageRequestReadData readSpaceCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, readLength,
                beginRequestEvent, recvReplyEvent);
            return readSpaceCmd;
        }

        /// <summary>
        /// 解析模块配置信息
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="moduleConfigInfo"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool ParseModuleConfigInfo(PackageRequestReadData pack, out byte[] moduleConfigInfo, out int length)
        {
            // Both outs are cleared first so a failed check returns null and 0.
            moduleConfigInfo = null;
            length = 0;
            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.ModuleConfigInfoOccupancy))
                return false;

            // ParseBytes assigns moduleConfigInfo from the reply packet once the check has passed.
            ParseBytes(pack, out moduleConfigInfo);
            // The reported length is always the mapping constant, whatever readLength was used for
            // the request.
            length = AddressMapping.ModuleConfigInfoOccupancy;
            return true;
        }

        /// <summary>
        /// 设置模块配置信息
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="data"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetModuleConfigInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                     int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes to the same block that ReadModuleConfigInfo reads.
            UInt16 addrHigh = (UInt16)(AddressMapping.ModuleConfigInfoAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ModuleConfigInfoAddr);

            // The length is data.Length, so data must be non-null; a null array throws
            // NullReferenceException when its Length is read. Any size is accepted, with no cap at
            // ModuleConfigInfoOccupancy.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }
        #endregion

        #region 执行模块操作命令
        /// <summary>
        /// 执行模块操作命令
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData ExtendModuleOperCmd(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                     int timeout, string tag, bool bBroadcast, byte[] data, int length, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // ModuleOperCmdAddr is written only by this method in this class; no read or parse
            // counterpart targets it.
            UInt16 addrHigh = (UInt16)(AddressMapping.ModuleOperCmdAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ModuleOperCmdAddr);

            // The caller supplies both data and length separately, so length is not tied to
            // data.Length and the two must agree.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, length,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }
        #endregion

        #region 模块扩展配置信息
        /// <summary>
        /// 读取扩展模块配置信息
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="readLength"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadExtendModuleConfigInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                         int timeout, int readLength, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This uses the same ModuleConfigInfoAddr as ReadModuleConfigInfo, so with the same
            // readLength the two methods build identical requests.
            UInt16 addrHigh = (UInt16)(AddressMapping.ModuleConfigInfoAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ModuleConfigInfoAddr);

            // The read length is the caller's readLength, passed through unchecked, just as in
            // ReadModuleConfigInfo.
            PackageRequestReadData readSpaceCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, readLength,
                beginRequestEvent, recvReplyEvent);
            return readSpaceCmd;
        }

        /// <summary>
        /// 解析扩展模块配置信息
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="moduleConfigInfo"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool ParseExtendModuleConfigInfo(PackageRequestReadData pack, out byte[] moduleConfigInfo, out int length)
        {
            // Both outs are reset first so a failed check returns null and 0.
            moduleConfigInfo = null;
            length = 0;
            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.ModuleConfigInfoOccupancy))
                return false;

            // ParseBytes fills moduleConfigInfo from the reply once the packet is accepted.
            ParseBytes(pack, out moduleConfigInfo);
            // Like ParseModuleConfigInfo, the length reported is the fixed occupancy, not the
            // length requested.
            length = AddressMapping.ModuleConfigInfoOccupancy;
            return true;
        }
        #endregion

        #region 扫描板背光
        /// <summary>
        /// 读取扫描板背光状态
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadScannerBacklightSwitch(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                         int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the same register SetScannerBacklightSwitch writes, so the pair round-trips
            // the switch state.
            UInt16 addrHigh = (UInt16)(AddressMapping.ScannerBacklightSwitchAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ScannerBacklightSwitchAddr);

            // The requested length ScannerBacklightSwitchOccupancy is the count
            // ParseScannerBacklightSwitch checks.
            PackageRequestReadData readCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.ScannerBacklightSwitchOccupancy,
                beginRequestEvent, recvReplyEvent);
            return readCmd;
        }

        /// <summary>
        /// 解析扫描板背光状态
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="isOpen">true:打开，false:关闭</param>
        /// <returns></returns>
        public static bool ParseScannerBacklightSwitch(PackageRequestReadData pack, out bool isOpen)
        {
            // Defaults to closed, so both a failed check and any unexpected byte value report
            // false.
            isOpen = false;

            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerBacklightSwitchOccupancy))
                return false;

            // Only byte 0 is tested, and only the exact value 0x16 counts as open. For example,
            // 0x00 or 0x01 both give false, and the remaining bytes are ignored.
            if (pack.Data[0] == 0x16)
                isOpen = true;

            // True confirms only that the reply was complete, not that the switch is open.
            return true;
        }

        /// <summary>
        /// 设置扫描板背光开关
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isOpen">true:打开，false:关闭</param> 
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetScannerBacklightSwitch(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                     int timeout, string tag, bool bBroadcast, bool isOpen, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The zero-filled buffer is the closed payload as it stands; only the open case
            // changes it below.
            byte[] data = new byte[AddressMapping.ScannerBacklightSwitchOccupancy];
            // Opening sets byte 0 to 0x16, the same value the parser treats as open, so a write
            // then read reports the state back consistently.
            if (isOpen)
            {
                data[0] = 0x16;
            }

            // Same address as ReadScannerBacklightSwitch.
            UInt16 addrHigh = (UInt16)(AddressMapping.ScannerBacklightSwitchAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ScannerBacklightSwitchAddr);

            // The payload length is the mapping constant, matching the buffer size allocated
            // above.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, AddressMapping.ScannerBacklightSwitchOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }
        #endregion

        #region 误码率
        /// <summary>
        /// 读取扫描板误码率
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadBitErrorRateData(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                         int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // BitErrorRateAddr is read here, while clearing writes to BitErrorRateClearAddr, a
            // separate address.
            UInt16 addrHigh = (UInt16)(AddressMapping.BitErrorRateAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.BitErrorRateAddr);

            // The read length BitErrorRateOccupancy is the count both ParseBitErrorRateData
            // overloads expect.
            PackageRequestReadData readCmd = new PackageRequestReadData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.BitErrorRateOccupancy,
                beginRequestEvent, recvReplyEvent);
            return readCmd;
        }

        /// <summary>
        /// 解析扫描板误码率
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool ParseBitErrorRateData(PackageRequestReadData pack, out UInt16 data)
        {
            // Cleared first so every false return yields a count of 0.
            data = 0;

            //没有正确的返回数据包
            if (!IsPackageIntegrated(pack, AddressMapping.BitErrorRateOccupancy))
                return false;

            // Byte 0 must equal 0x05, or the reply is rejected as not holding a count. The same
            // value is the clearing payload in WriteBitErrorRateClearData.
            if (pack.Data[0] != 0x05)
                return false;

            // The count is little-endian: byte 1 is the low byte, added first.
            data += pack.Data[1];
            // Byte 2 is shifted into the high byte. For the bytes {0x05, 0x34, 0x12}, this gives
            // 0x34 + 0x1200 = 0x1234, which is 4660. The largest result, 0xFFFF, fits UInt16
            // without overflow.
            data += (UInt16)(pack.Data[2] << 8);

            // Returns true only when the reply was complete and carried the 0x05 marker.
            return true;
        }

        /// <summary>
        /// 解析扫描板误码率：已读出的数据（标记 0x05，计数低字节，高字节）
        /// </summary>
        public static bool ParseBitErrorRateData(byte[] readData, out UInt16 data)
        {
            // Cleared first so each false path returns a count of 0.
            data = 0;
            // Same rule as the packet overload, but for bytes the caller already holds. A null
            // array, one shorter than BitErrorRateOccupancy, or a first byte other than 0x05 is
            // rejected before indexing.
            if (readData == null || readData.Length < AddressMapping.BitErrorRateOccupancy || readData[0] != 0x05)
                return false;

            // The low byte comes from index 1 and the high byte from index 2, giving the same
            // little-endian decoding as the packet overload.
            data += readData[1];
            data += (UInt16)(readData[2] << 8);
            return true;
        }

        /// <summary>
        /// 写入扫描板误码率无效数据，用来清除而已
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData WriteBitErrorRateClearData(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                     int timeout, string tag, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is one byte, 0x05, the same value the parsers require as the marker in
            // byte 0 of a read.
            byte[] data = new byte[1] { 0x05 };
            // Clearing targets BitErrorRateClearAddr rather than the BitErrorRateAddr the reads
            // use.
            UInt16 addrHigh = (UInt16)(AddressMapping.BitErrorRateClearAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.BitErrorRateClearAddr);

            // The declared length is BitErrorRateClearOccupancy while the buffer holds one byte,
            // so that constant must not exceed 1 for the payload to cover it.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, AddressMapping.BitErrorRateClearOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }
        #endregion

        #region 从机flash数据拷贝到sdram

        /// <summary>
        /// 拷贝从机flash数据到SDRAM中
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData WriteScanerSlavaFlashToSdram(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A single command byte, 0x86, is written; the copy is triggered by this write rather
            // than by data carried in the packet.
            byte[] data = new byte[1] { 0x86 };
            // Uses ScannerSlavaFlashToSdramAddr, a different address from the SDRAM-to-flash
            // command below.
            UInt16 addrHigh = (UInt16)(AddressMapping.ScannerSlavaFlashToSdramAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ScannerSlavaFlashToSdramAddr);

            // The length comes from ScannerSlavaFlashToSdramOccupancy and must not exceed the
            // one-byte buffer.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, AddressMapping.ScannerSlavaFlashToSdramOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }
        #endregion


        #region 从机sdram数据拷贝到flash

        /// <summary>
        /// 拷贝从机SDRAM数据到FLASH中
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData WriteScanerSdramToSlaveFlash(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The command byte is 0x85, distinct from the 0x86 used for the opposite direction.
            byte[] data = new byte[1] { 0x85 };
            // Target register for this command; it differs from ScannerSlavaFlashToSdramAddr.
            UInt16 addrHigh = (UInt16)(AddressMapping.ScannerSdramToSlaveFlash >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ScannerSdramToSlaveFlash);

            // Length is ScannerSdramToSlaveFlashOccupancy, which should stay within the one-byte
            // payload.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, AddressMapping.ScannerSdramToSlaveFlashOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }

        #endregion

        #region TG板数据交换

        /// <summary>
        /// 将工厂OE系数从从机flash更新到从机SDRAM
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="coef">系数类型</param>
        /// <param name="beginRequestEvent">发送事件</param>
        /// <param name="recvReplyEvent">接受回应事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData MoveCorrectionFromSlaveFlashToSdram(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, CoefType coef, BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The command byte depends on the coefficient type: MultiLayer_OE sends 0x00, and
            // every other CoefType sends 0x05.
            byte[] data = coef == CoefType.MultiLayer_OE ? new byte[1] { 0x00 } : new byte[1] { 0x05 };
            // The target address is picked by the same test, so the byte and the address always
            // switch together. Changing one condition without the other would pair a byte with the
            // wrong register.
            uint addr_temp = coef == CoefType.MultiLayer_OE ? AddressMapping.Correction_FactoryAddr_MultiLayer : AddressMapping.Correction_FactoryAddr;
            UInt16 addrHigh = (UInt16)(addr_temp >> 16);
            UInt16 addrLow = (UInt16)(addr_temp);

            // The length constant Correction_FactoryOccupancy is used for both coefficient types,
            // even though their addresses differ.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, AddressMapping.Correction_FactoryOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }

        /// <summary>
        /// 将用户OE系数从主flash更新到从机SDRAM
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="coef">系数类型</param>
        /// <param name="beginRequestEvent">发送事件</param>
        /// <param name="recvReplyEvent">接受回应事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData MoveCorrectionFromMasterFlashToSdram(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, CoefType coef, BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Unlike the slave-flash moves, the command byte is 0x00 for every coefficient type;
            // only the address changes.
            byte[] data = new byte[1] { 0x00 };
            // MultiLayer_OE selects the multilayer application address, and any other type selects
            // Correction_ApplicationAddr.
            uint addr_temp = coef == CoefType.MultiLayer_OE ? AddressMapping.Correction_ApplicationAddr_MultiLayer : AddressMapping.Correction_ApplicationAddr;
            UInt16 addrHigh = (UInt16)(addr_temp >> 16);
            UInt16 addrLow = (UInt16)(addr_temp);

            // The length Correction_ApplicationOccupancy is shared by both address choices.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, AddressMapping.Correction_ApplicationOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }

        /// <summary>
        /// 将实时OE系数从从机SDRAM更新到从机平台
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="coef">系数类型</param>
        /// <param name="beginRequestEvent">发送事件</param>
        /// <param name="recvReplyEvent">接受回应事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData MoveCorrectionFromSdramToSlaveFlash(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, CoefType coef, BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The same byte rule as MoveCorrectionFromSlaveFlashToSdram applies: 0x00 for
            // MultiLayer_OE and 0x05 otherwise.
            byte[] data = coef == CoefType.MultiLayer_OE ? new byte[1] { 0x00 } : new byte[1] { 0x05 };
            // Solidification addresses are chosen by the same MultiLayer_OE test that picked the
            // byte above.
            uint addr_temp = coef == CoefType.MultiLayer_OE ? AddressMapping.Correction_SolidificationAddr_MultiLayer : AddressMapping.Correction_SolidificationAddr;
            UInt16 addrHigh = (UInt16)(addr_temp >> 16);
            UInt16 addrLow = (UInt16)(addr_temp);

            // The length is Correction_SolidificationOccupancy for both coefficient types.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, AddressMapping.Correction_SolidificationOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }

        /// <summary>
        /// 将实时OE系数从从机SDRAM更新到到主机flash
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">源地址</param>
        /// <param name="portAddr">串口地址</param>
        /// <param name="scanBoardAddr">子板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">标志</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="coef">系数类型</param>
        /// <param name="beginRequestEvent">发送事件</param>
        /// <param name="recvReplyEvent">接受回应事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData MoveCorrectionFromSdramToMasterFlash(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, CoefType coef, BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // As with the other master-flash move, the byte is always 0x00 and only the address
            // depends on coef.
            byte[] data = new byte[1] { 0x00 };
            // MultiLayer_OE picks the multilayer restitution address; every other type uses
            // Correction_RestitutionAddr.
            uint addr_temp = coef == CoefType.MultiLayer_OE ? AddressMapping.Correction_RestitutionAddr_MultiLayer : AddressMapping.Correction_RestitutionAddr;
            UInt16 addrHigh = (UInt16)(addr_temp >> 16);
            UInt16 addrLow = (UInt16)(addr_temp);

            // The length Correction_RestitutionOccupancy applies to both address choices.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, AddressMapping.Correction_RestitutionOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }
        #endregion


        #region 写入屏体地址映射关系
        /// <summary>
        /// 写入屏体地址映射关系（前面）
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="data"></param>
        /// <param name="dataLength"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData WriteMappingFrontToScaner(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, ushort dataLength, BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // WriteScannerMappingFrontAddr differs from ScannerMappingAddr, which
            // WriteScanerMapping uses for its one-byte switch.
            UInt16 addrHigh = (UInt16)(AddressMapping.WriteScannerMappingFrontAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.WriteScannerMappingFrontAddr);

            // Both the payload and its length come from the caller, and dataLength is not checked
            // against data.Length, so the two must agree.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, dataLength,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }

        /// <summary>
        /// 写入屏体地址映射关系
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isOpen">true:打开，false:关闭</param>           
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData WriteScanerMapping(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
                     int timeout, string tag, bool bBroadcast, bool isOpen, BeginPackageRequestEventHandler beginRequestEvent,
                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Assigned in both branches below, so it is never null when the packet is built.
            byte[] data = null;
            // isOpen true writes 0x05 and false writes 0x01. Neither value is zero, so this switch
            // has no all-zero payload.
            if (isOpen)
            {
                data = new byte[1] { 0x05 };
            }
            else
            {
                data = new byte[1] { 0x01 };
            }

            // Targets ScannerMappingAddr, separate from the front mapping address written by
            // WriteMappingFrontToScaner.
            UInt16 addrHigh = (UInt16)(AddressMapping.ScannerMappingAddr >> 16);
            UInt16 addrLow = (UInt16)(AddressMapping.ScannerMappingAddr);

            // The declared length ScannerMappingOccupancy must fit the one-byte payload chosen
            // above.
            PackageRequestWriteData writeCmd = new PackageRequestWriteData(portName, ComputerAddr,
                addr, 1, portAddr, scanBoardAddr,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, AddressMapping.ScannerMappingOccupancy,
                beginRequestEvent, recvReplyEvent);
            return writeCmd;
        }
        #endregion
    }
}
