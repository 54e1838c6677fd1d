/*
 * Builds request objects for a sender's registers: gamma values and gamma tables, door-switch
 * detection, LCD switch, work mode, virtual map, a config-send-over flag, and the video scaling,
 * offset, input cut, window, mosaic and input-source settings. Each factory splits a 32-bit
 * AddressMapping constant into a high and a low 16-bit half. It passes them, with ComputerAddr,
 * the device address, the timeout, the tag and the two callbacks, to a read-data, write-data,
 * read-file or write-file request, and returns that request without sending it. Register lengths
 * come from the matching Occupancy constants. A Parse method takes a finished read request, checks
 * it with IsPackageIntegrated against the same occupancy the read asked for, and then decodes it
 * with ParseData into an int or with ParseBytes into a byte array.
 */
using Nova.Message.Common;
namespace Nova.Equipment.Protocol.TGProtocol
{
    //与底层交流的数据协议类
    public partial class TGProtocolParser
    {
        #region 设置、读写文件
        /// <summary>
        /// 设置sender蓝伽玛校正表包
        /// </summary>
        public static PackageRequestWriteFile SetSender_BlueGammaTable(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Shifting right by 16 keeps the upper half of the 32-bit register address as the main
            // address. For an address of 0x00120034 this gives 0x0012.
            ushort mainaddr = (ushort)(AddressMapping.Sender_BlueGammaTableAddr >> 16);
            // Casting straight to ushort keeps only the lower 16 bits, so the same example gives a
            // sub address of 0x0034. Both halves must come from the same constant, or the request
            // names a register that does not exist.
            ushort subaddr = (ushort)AddressMapping.Sender_BlueGammaTableAddr;
            // The three zero arguments after addr are the slots that SetLCDSwitch and
            // ReadLCDSwitch fill with 0x01, portAddr and scanBoardAddr. Here they stay zero, as in
            // every other method in this file. A write-file request gets fileName and offset
            // instead of a buffer and a length.
            PackageRequestWriteFile rtn =
                new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            // The method only builds the request; beginRequestEvent and recvReplyEvent travel
            // inside it to whoever submits it.
            return rtn;
        }
        /// <summary>
        /// 设置sender的10bit伽玛值包
        /// </summary>
        public static PackageRequestWriteData SetSender_10bitGammaValue(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte gammaValue,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the same split as the blue-table setter, applied to the 10-bit gamma value
            // register.
            ushort mainaddr = (ushort)(AddressMapping.Sender_10bitGammaValueAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_10bitGammaValueAddr;
            // The gamma value is wrapped in a one-byte array. The length handed over beside it is
            // Sender_10bitGammaValueOccupancy, not buffer.Length, and bBroadcast is passed through
            // unchanged.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, new byte[] { gammaValue }, AddressMapping.Sender_10bitGammaValueOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取sender的gamma值包
        /// </summary>
        public static PackageRequestReadData ReadSender_10bitGammaValue(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the same address constant as SetSender_10bitGammaValue, so this read targets
            // the register that setter writes.
            ushort mainaddr = (ushort)(AddressMapping.Sender_10bitGammaValueAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_10bitGammaValueAddr;
            // Read requests take no broadcast flag. The occupancy passed here is the register
            // length the read asks for, and no parse method for this value appears alongside it.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.Sender_10bitGammaValueOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 设置sender的12bit伽玛值包
        /// </summary>
        public static PackageRequestWriteData SetSender_12bitGammaValue(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte gammaValue,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the 12-bit gamma register. This pair differs from the 10-bit pair only in its
            // address and occupancy constants.
            ushort mainaddr = (ushort)(AddressMapping.Sender_12bitGammaValueAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_12bitGammaValueAddr;
            // The value is again sent as a single byte, with Sender_12bitGammaValueOccupancy as
            // the declared length.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, new byte[] { gammaValue }, AddressMapping.Sender_12bitGammaValueOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取sender的gamma值包
        /// </summary>
        public static PackageRequestReadData ReadSender_12bitGammaValue(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Mirrors the address in SetSender_12bitGammaValue so that set and read meet at one
            // register.
            ushort mainaddr = (ushort)(AddressMapping.Sender_12bitGammaValueAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_12bitGammaValueAddr;
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.Sender_12bitGammaValueOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取sender的10Bit红伽玛校正表
        /// </summary>
        public static PackageRequestReadFile ReadSender_Red10GammaTable(string portName, byte addr, int timeout, string tag, string fileName,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The red 10-bit table address is split here and again in SetSender_Red10GammaTable;
            // both must keep using Sender_Red10GammaTableAddr to stay paired.
            ushort mainaddr = (ushort)(AddressMapping.Sender_Red10GammaTableAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_Red10GammaTableAddr;
            // A read-file request takes a fixed length and a file name rather than returning bytes
            // to a parse method. The length here is Sender_RedGammaTableOccupancy.
            PackageRequestReadFile rtn =
                new PackageRequestReadFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, AddressMapping.Sender_RedGammaTableOccupancy, fileName,
                    beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 设置Sender的10Bit红伽玛校正表包
        /// </summary>
        public static PackageRequestWriteFile SetSender_Red10GammaTable(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the same address as ReadSender_Red10GammaTable, so a table written here is the
            // one that read fetches.
            ushort mainaddr = (ushort)(AddressMapping.Sender_Red10GammaTableAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_Red10GammaTableAddr;
            // Like every write-file request in this file, it passes fileName and offset through
            // and gives no occupancy.
            PackageRequestWriteFile rtn =
                new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
       /// <summary>
        /// 读取sender的10Bit绿伽玛校正表
        /// </summary>
        public static PackageRequestReadFile ReadSender_Green10GammaTable(string portName, byte addr, int timeout, string tag, string fileName,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Green table address, shared with SetSender_Green10GammaTable below.
            ushort mainaddr = (ushort)(AddressMapping.Sender_Green10GammaTableAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_Green10GammaTableAddr;
            // Length comes from Sender_GreenGammaTableOccupancy; fileName goes with it into the
            // read-file request.
            PackageRequestReadFile rtn =
                new PackageRequestReadFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, AddressMapping.Sender_GreenGammaTableOccupancy, fileName,
                    beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 设置Sender的10Bit绿伽玛校正表包
        /// </summary>
        public static PackageRequestWriteFile SetSender_Green10GammaTable(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same green address as the read above, keeping the read and write of this table
            // paired.
            ushort mainaddr = (ushort)(AddressMapping.Sender_Green10GammaTableAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_Green10GammaTableAddr;
            // fileName and offset pass straight through; no length is computed here.
            PackageRequestWriteFile rtn =
                new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
       /// <summary>
        /// 读取sender的10Bit蓝伽玛校正表
        /// </summary>
        public static PackageRequestReadFile ReadSender_Blue10GammaTable(string portName, byte addr, int timeout, string tag, string fileName,
        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Blue 10-bit table address, used by both this read and SetSender_Blue10GammaTable.
            // SetSender_BlueGammaTable at the top uses a different constant,
            // Sender_BlueGammaTableAddr.
            ushort mainaddr = (ushort)(AddressMapping.Sender_Blue10GammaTableAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_Blue10GammaTableAddr;
            // Length comes from Sender_BlueGammaTableOccupancy, handed over together with
            // fileName.
            PackageRequestReadFile rtn =
                new PackageRequestReadFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, AddressMapping.Sender_BlueGammaTableOccupancy, fileName,
                    beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 设置Sender的10Bit蓝伽玛校正表包
        /// </summary>
        public static PackageRequestWriteFile SetSender_Blue10GammaTable(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as ReadSender_Blue10GammaTable.
            ushort mainaddr = (ushort)(AddressMapping.Sender_Blue10GammaTableAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_Blue10GammaTableAddr;
            // Builds a write-file request with the same zero routing bytes as the other
            // sender-level methods.
            PackageRequestWriteFile rtn =
                new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        #endregion
        #region Marlin升级接收卡专用
        /// <summary>
        /// 读取门状态检测
        /// </summary>
        public static PackageRequestReadData ReadDoorSwitchDetection(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Only the main address gets a local. The sub address is cast inline in the
            // constructor call below, with the same lower-16-bit result.
            ushort mainAddr = (ushort)(AddressMapping.DoorSwitchDetectionAddr >> 16);
            // The requested length is DoorSwitchDetectionOccupancy, which is the value
            // ParseDoorSwitchDetection later checks the reply against.
            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainAddr, (ushort)AddressMapping.DoorSwitchDetectionAddr, 0, timeout, tag, AddressMapping.DoorSwitchDetectionOccupancy, beginRequestEvent, recvReplyEvent);
        }
        /// <summary>
        /// 解析门状态检测
        /// </summary>
        public static bool ParseDoorSwitchDetection(PackageRequestReadData pack, out int returnFactoryValues)
        {
            // Expects the request built by ReadDoorSwitchDetection. The integrity check uses the
            // same occupancy that read asked for, so the two must change together.
            if (!IsPackageIntegrated(pack, AddressMapping.DoorSwitchDetectionOccupancy))
            {
                // An out parameter must be set on every path, so a failed check reports 0 with
                // false. Callers should test the return value, because 0 can also be a real
                // reading.
                returnFactoryValues = 0;
                return false;
            }
            // ParseData turns the reply bytes into the int out value.
            ParseData(pack, out returnFactoryValues);
            return true;
        }
        /// <summary>
        /// 设置门状态检测
        /// </summary>
        public static PackageRequestWriteData SetDoorSwitchDetection(string portName, byte addr, int timeout, string tag, bool bBroadcast, int data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Left unassigned because PatchDataWithoutUnLockCodes fills it as an out parameter.
            byte[] buffer;
            // size feeds both the buffer built next and the length given to the write request, so
            // the two cannot drift apart.
            int size = AddressMapping.IsDoorSwitchDetectionOccupancy;
            // Builds the buffer from the int data for a register of size bytes.
            PatchDataWithoutUnLockCodes(out buffer, size, data);
            // The main address comes from IsDoorSwitchDetectionAddr, and the same constant
            // supplies the sub address inline below.
            ushort mainAddr = (ushort)(AddressMapping.IsDoorSwitchDetectionAddr >> 16);
            // Built with the zero routing bytes and the shared size, and returned without being
            // sent.
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainAddr, (ushort)AddressMapping.IsDoorSwitchDetectionAddr, 0, timeout, tag, bBroadcast, buffer, size, beginRequestEvent, recvReplyEvent);
        }
        /// <summary>
        /// 发送fgpa进入workingmode模式
        /// </summary>
        public static PackageRequestWriteData SetShowNormal(string portName, byte addr, int timeout, string tag, bool bBroadcast, int data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // SetShowNormal follows the same pattern as SetDoorSwitchDetection: one size variable
            // drives both the buffer and the declared length.
            byte[] buffer;
            int size = AddressMapping.ShowNormalOccupancy;
            // Fills buffer from data for ShowNormalOccupancy bytes.
            PatchDataWithoutUnLockCodes(out buffer, size, data);
            ushort mainAddr = (ushort)(AddressMapping.ShowNormalAddr >> 16);
            // Sender-level write; the three routing slots stay zero and bBroadcast passes through.
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainAddr, (ushort)AddressMapping.ShowNormalAddr, 0, timeout, tag, bBroadcast, buffer, size, beginRequestEvent, recvReplyEvent);
        }
        /// <summary>
        /// 设置LCDSwitch
        /// </summary>
        public static  PackageRequestWriteData SetLCDSwitch(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int tem, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // size is read from LCDSwitchOccupancy, and the next call passes that constant again,
            // so the buffer and the declared length match.
            int size = AddressMapping.LCDSwitchOccupancy;
            byte[] buffer;
            // Converts tem into the register buffer in the same way the other int setters do.
            PatchDataWithoutUnLockCodes(out buffer, AddressMapping.LCDSwitchOccupancy, tem);
            ushort mainaddr = (ushort)(AddressMapping.LCDSwitchAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.LCDSwitchAddr;
            // Unlike the sender-level writes, the slots left at zero elsewhere carry 0x01,
            // portAddr and scanBoardAddr here. The caller therefore chooses a port and a
            // scan-board address as well as addr.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, buffer, size, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取LCDSwitch
        /// </summary>
        public static PackageRequestReadData ReadLCDSwitch(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort mainaddr = (ushort)(AddressMapping.LCDSwitchAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.LCDSwitchAddr;
            // Uses the same three routing values as SetLCDSwitch. A read must give the same
            // portAddr and scanBoardAddr to reach the register that was written.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.LCDSwitchOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 解析LCDSwitch
        /// </summary>
        public static bool ParseLCDSwitch(PackageRequestReadData pack, out int tem)
        {
            // Expects the request from ReadLCDSwitch; the occupancy checked here must match the
            // one that read requested.
            if (!IsPackageIntegrated(pack, AddressMapping.LCDSwitchOccupancy))
            {
                // A failed check returns false and sets tem to 0.
                tem = 0;
                return false;
            }
            // Decodes the reply into an int with ParseData.
            ParseData(pack, out tem);
            return true;
        }
        
        /// <summary>
        /// 发送fpga进入660Pro
        /// </summary>
        public static PackageRequestWriteData SetWorkModeIn660Pro(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // size comes from WorkModeIn660ProOccupancy, while the buffer built next always holds
            // the single byte data.
            int size = AddressMapping.WorkModeIn660ProOccupancy;
            // No PatchDataWithoutUnLockCodes step here, unlike SetShowNormal. The byte goes in as
            // given.
            byte[] buffer = { data };
            ushort mainaddr = (ushort)(AddressMapping.WorkModeIn660ProAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.WorkModeIn660ProAddr;
            // Sender-level write with zero routing bytes.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, buffer, size, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取workingmode
        /// </summary>
        public static PackageRequestReadData ReadWorkModeIn660Pro(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as SetWorkModeIn660Pro, so this read fetches that register.
            ushort mainaddr = (ushort)(AddressMapping.WorkModeIn660ProAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.WorkModeIn660ProAddr;
            // No parse method for this register appears here; decoding the reply is left to the
            // caller.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.WorkModeIn660ProOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取VirtualMap
        /// </summary>
        public static PackageRequestReadData ReadVirtualMap(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // VirtualMapAddr is shared by ReadVirtualMap and SetVirtualMap.
            ushort mainaddr = (ushort)(AddressMapping.VirtualMapAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.VirtualMapAddr;
            // Requests VirtualMapOccupancy bytes, the length ParseVirtualMap later checks for.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.VirtualMapOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 解析VirtualMap
        /// </summary>
        public static bool ParseVirtualMap(PackageRequestReadData pack, out int virtualMap)
        {
            // Pairs with ReadVirtualMap through the shared occupancy constant.
            if (!IsPackageIntegrated(pack, AddressMapping.VirtualMapOccupancy))
            {
                // Sets 0 and returns false when the reply fails the check.
                virtualMap = 0;
                return false;
            }
            // The int result comes from ParseData.
            ParseData(pack, out virtualMap);
            return true;
        }
        /// <summary>
        /// 设置VirtualMap
        /// </summary>
        public static PackageRequestWriteData SetVirtualMap(string portName, byte addr, int timeout, string tag, bool bBroadcast, int virtualMap,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Assigned by PatchDataWithoutUnLockCodes through its out parameter.
            byte[] buffer;
            // Uses VirtualMapOccupancy directly instead of a local, and passes it again as the
            // request length below.
            PatchDataWithoutUnLockCodes(out buffer, AddressMapping.VirtualMapOccupancy, virtualMap);
            ushort mainaddr = (ushort)(AddressMapping.VirtualMapAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.VirtualMapAddr;
            // Writes the buffer to the same register ReadVirtualMap reads.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, buffer, AddressMapping.VirtualMapOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// Sender登记配置表发送完成
        /// </summary>
        public static PackageRequestWriteData Set660ConfigFileSendOver(string portName, byte addr, int timeout, string tag, bool bBroadcast, int data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Filled by PatchDataWithoutUnLockCodes.
            byte[] buffer;
            // Builds the buffer from data sized by Sender660ConfigFileSendOverOccupancy. The same
            // constant is the declared length below.
            PatchDataWithoutUnLockCodes(out buffer, AddressMapping.Sender660ConfigFileSendOverOccupancy, data);
            ushort mainaddr = (ushort)(AddressMapping.Sender660ConfigFileSendOverAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender660ConfigFileSendOverAddr;
            // Sender-level write; no read or parse method for this register appears here.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBroadcast, buffer, AddressMapping.Sender660ConfigFileSendOverOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        #endregion 
        #region Sender缩放相关命令
        /// <summary>
        /// 读取Sender的缩放模式
        /// </summary>
        public static PackageRequestReadData ReadSender_VideoScalingMode(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Scaling-mode address, shared with SetSender_VideoScalingMode.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoScalingModeAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoScalingModeAddr;
            // Requests Sender_VideoScalingModeOccupancy bytes, matching the check in
            // ParseReadSender_VideoScalingMode.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.Sender_VideoScalingModeOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 解析Sender的缩放模式
        /// </summary>
        public static bool ParseReadSender_VideoScalingMode(PackageRequestReadData pack, out int data)
        {
            // The out value is set to 0 before the check, so the failure path only needs to return
            // false. The result is the same as in the methods that assign it inside the branch.
            data = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_VideoScalingModeOccupancy))
            {
                return false;
            }
            // On success ParseData overwrites the 0 with the decoded value.
            ParseData(pack, out data);
            return true;
        }
        /// <summary>
        /// 设置Sender的缩放模式
        /// </summary>
        public static PackageRequestWriteData SetSender_VideoScalingMode(string portName, byte addr, int timeout, string tag, bool bBoradcast, byte scalingMode,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as ReadSender_VideoScalingMode.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoScalingModeAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoScalingModeAddr;
            // scalingMode is sent as a single byte with no conversion.
            byte[] buffer = { scalingMode };
            // Declared length is Sender_VideoScalingModeOccupancy. bBoradcast passes through like
            // the other broadcast flags.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBoradcast, buffer, AddressMapping.Sender_VideoScalingModeOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取Sender的偏移
        /// </summary>
        public static PackageRequestReadData ReadSender_VideoScreenOffset(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Screen-offset address, shared by read and write.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoScreenOffsetAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoScreenOffsetAddr;
            // Requests Sender_VideoScreenOffsetOccupancy bytes.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.Sender_VideoScreenOffsetOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 解析Sender的偏移
        /// </summary>
        public static bool ParseReadSender_VideoScreenOffset(PackageRequestReadData pack, out byte[] data)
        {
            // Byte-array parsers report null on failure, so callers must check the return value
            // before indexing data.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_VideoScreenOffsetOccupancy))
            {
                data = null;
                return false;
            }
            // ParseBytes returns the reply as raw bytes, leaving any split into fields to the
            // caller.
            ParseBytes(pack, out data);
            return true;
        }
        /// <summary>
        /// 设置Sender的偏移
        /// </summary>
        public static PackageRequestWriteData SetSender_VideoScreenOffset(string portName, byte addr, int timeout, string tag, bool bBoradcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as ReadSender_VideoScreenOffset.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoScreenOffsetAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoScreenOffsetAddr;
            // The caller's array goes in unchanged, with no PatchDataWithoutUnLockCodes step. The
            // declared length is always Sender_VideoScreenOffsetOccupancy, so the caller must
            // build data in the layout the register uses.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBoradcast, data, AddressMapping.Sender_VideoScreenOffsetOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取Sender的InputCut
        /// </summary>
        public static PackageRequestReadData ReadSender_VideoInputCut(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Input-cut address, shared by read and write.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoInputCutAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoInputCutAddr;
            // Requests Sender_VideoInputCutOccupancy bytes, the length the parser checks for.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.Sender_VideoInputCutOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 解析Sender的InputCut
        /// </summary>
        public static bool ParseReadSender_VideoInputCut(PackageRequestReadData pack, out byte[] data)
        {
            // Returns null and false if the reply fails the integrity check.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_VideoInputCutOccupancy))
            {
                data = null;
                return false;
            }
            // Hands the reply back as a byte array.
            ParseBytes(pack, out data);
            return true;
        }
        /// <summary>
        /// 设置Sender的InputCut
        /// </summary>
        public static PackageRequestWriteData SetSender_VideoInputCut(string portName, byte addr, int timeout, string tag, bool bBoradcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as ReadSender_VideoInputCut.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoInputCutAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoInputCutAddr;
            // data is sent as given, with the fixed input-cut occupancy as its length.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBoradcast, data, AddressMapping.Sender_VideoInputCutOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取Sender的窗口
        /// </summary>
        public static PackageRequestReadData ReadSender_VideoWindowRect(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Window-rectangle address, shared by read and write.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoWindowRectAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoWindowRectAddr;
            // Requests Sender_VideoWindowRectOccupancy bytes.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.Sender_VideoWindowRectOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 解析Sender的窗口
        /// </summary>
        public static bool ParseReadSender_VideoWindowRect(PackageRequestReadData pack, out byte[] data)
        {
            // Pairs with ReadSender_VideoWindowRect through the shared occupancy constant.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_VideoWindowRectOccupancy))
            {
                data = null;
                return false;
            }
            // Returns raw bytes; interpreting them as a rectangle is left to the caller.
            ParseBytes(pack, out data);
            return true;
        }
        /// <summary>
        /// 设置Sender的窗口
        /// </summary>
        public static PackageRequestWriteData SetSender_VideoWindowRect(string portName, byte addr, int timeout, string tag, bool bBoradcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as the window read.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoWindowRectAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoWindowRectAddr;
            // The caller's array and the fixed window occupancy go straight into the request.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBoradcast, data, AddressMapping.Sender_VideoWindowRectOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取Sender的MosaicData
        /// </summary>
        public static PackageRequestReadData ReadSender_VideoMosaicData(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Mosaic address, shared by read and write.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoMosaicAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoMosaicAddr;
            // Requests Sender_VideoMosaicOccupancy bytes.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.Sender_VideoMosaicOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 解析Sender的MosaicData
        /// </summary>
        public static bool ParseReadSender_VideoMosaicData(PackageRequestReadData pack, out byte[] data)
        {
            // A failed check gives null and false.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_VideoMosaicOccupancy))
            {
                data = null;
                return false;
            }
            // Decoded with ParseBytes, like the other multi-byte video settings.
            ParseBytes(pack, out data);
            return true;
        }
        /// <summary>
        /// 设置Sender的MosaicData
        /// </summary>
        public static PackageRequestWriteData SetSender_VideoMosaicData(string portName, byte addr, int timeout, string tag, bool bBoradcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as ReadSender_VideoMosaicData.
            ushort mainaddr = (ushort)(AddressMapping.Sender_VideoMosaicAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_VideoMosaicAddr;
            // data is passed as given, with the mosaic occupancy as its declared length.
            PackageRequestWriteData rtn =
                            new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                                timeout, tag, bBoradcast, data, AddressMapping.Sender_VideoMosaicOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 读取当前Sender的信号源
        /// </summary>
        public static PackageRequestReadData ReadSender_InputVedioSource(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Input-source address, shared by read and write.
            ushort mainaddr = (ushort)(AddressMapping.Sender_InputVedioSourceAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_InputVedioSourceAddr;
            // Requests Sender_InputVedioSourceOccupancy bytes.
            PackageRequestReadData rtn = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                mainaddr, subaddr, 0, timeout, tag, AddressMapping.Sender_InputVedioSourceOccupancy,
                beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        /// <summary>
        /// 解析当前Sender的信号源
        /// </summary>
        public static bool ParseReadSender_InputVedioSource(PackageRequestReadData pack, out int data)
        {
            // Preset to 0 so the failure branch only returns false.
            data = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_InputVedioSourceOccupancy))
            {
                return false;
            }
            // Decodes the source value as an int.
            ParseData(pack, out data);
            return true;
        }
        /// <summary>
        /// 设置当前Sender的信号源
        /// </summary>
        public static PackageRequestWriteData SetSender_InputVedioSource(string portName, byte addr, int timeout, string tag, bool bBoradcast, byte data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address as ReadSender_InputVedioSource.
            ushort mainaddr = (ushort)(AddressMapping.Sender_InputVedioSourceAddr >> 16);
            ushort subaddr = (ushort)AddressMapping.Sender_InputVedioSourceAddr;
            // The source byte is wrapped in a one-element array, as in the scaling-mode setter.
            byte[] buffer = { data };
            // Built with zero routing bytes and the input-source occupancy as its length, then
            // returned unsent.
            PackageRequestWriteData rtn =
                new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00, mainaddr, subaddr, 0,
                    timeout, tag, bBoradcast, buffer, AddressMapping.Sender_InputVedioSourceOccupancy, beginRequestEvent, recvReplyEvent);
            return rtn;
        }
        #endregion
    }
}
