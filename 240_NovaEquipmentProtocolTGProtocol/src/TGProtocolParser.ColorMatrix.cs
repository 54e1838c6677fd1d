/*
 * Builds the read and write request packages for a series of scan-board registers, and decodes the
 * bytes that come back. Most settings have a Read builder, a Parse method for the reply, and a Set
 * builder that encodes a value. The two correction-channel regions read and write arrays of
 * per-channel values. Each builder takes a 32-bit address from AddressMapping and splits it into a
 * structure half and a unit half. It then passes the shared ComputerAddr and a byte length into a
 * PackageRequestReadData or PackageRequestWriteData. Each parser first runs IsPackageIntegrated
 * with the same length its Read builder requested, so a Read builder and its parser have to change
 * together.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// TG协议解析类
    /// </summary>
    public partial class TGProtocolParser
    {
        #region 阈值
        /// <summary>
        /// 查询阈值指令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadThreshold(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The 32-bit register address is split in two: the upper 16 bits become the structure
            // address and the lower 16 bits the unit address. For example, 0x00120034 would give
            // 0x0012 and 0x0034. Every builder in this class splits its address this same way.
            ushort struAddr = (ushort)(AddressMapping.ThresholdAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.ThresholdAddr);
            // The request asks for ThresholdOccupancy bytes. ParseThreshold checks the reply
            // against that same count, so changing one without the other makes every reply fail
            // the check.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.ThresholdOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析阈值数据包
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="threshold">阈值</param>
        /// <returns></returns>
        public static bool ParseThreshold(PackageRequestReadData pack, out int threshold)
        {
            // If the reply fails the integrity check for the expected length, the method returns
            // false and sets threshold to 0. Because 0 can also be a real reading, callers must
            // test the return value, not the number.
            if (!IsPackageIntegrated(pack, AddressMapping.ThresholdOccupancy))
            {
                threshold = 0;
                return false;
            }
            // ParseData turns the package's data bytes into one integer; how those bytes are
            // combined is decided there, not here.
            ParseData(pack, out threshold);
            return true;
        }

        /// <summary>
        /// 设置阈值指令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="threshold">阈值</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetThreshold(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int threshold, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBuffer;
            // PatchDataWithoutUnLockCodes builds the outgoing buffer from the integer, sized by
            // ThresholdOccupancy. That same length goes into the package, so the write covers
            // exactly the register that ReadThreshold reads.
            PatchDataWithoutUnLockCodes(out dataBuffer, AddressMapping.ThresholdOccupancy, threshold);
            ushort struAddr = (ushort)(AddressMapping.ThresholdAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.ThresholdAddr);
            // bBroadcast is passed straight into the package; nothing else in the request changes
            // with it here.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.ThresholdOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region 对称输出方式
        /// <summary>
        /// 查询对称输出方式指令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSymmetricalOutputMode(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This uses the same address and length as SetSymmetricalOutputMode, so a read returns
            // exactly the register that the setter writes.
            ushort struAddr = (ushort)(AddressMapping.SymmetricalOutputModeAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.SymmetricalOutputModeAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.SymmetricalOutputModeOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析对称输出方式数据包
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="outPutMode">对称输出方式</param>
        /// <returns></returns>
        public static bool ParseSymmetricalOutputMode(PackageRequestReadData pack, out int outPutMode)
        {
            // On a failed check, outPutMode is 0 and the method returns false; only the return
            // value tells a failure apart from a real mode of 0.
            if (!IsPackageIntegrated(pack, AddressMapping.SymmetricalOutputModeOccupancy))
            {
                outPutMode = 0;
                return false;
            }
            ParseData(pack, out outPutMode);
            return true;
        }

        /// <summary>
        /// 设置对称输出方式指令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="outPutMode">对称输出方式</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSymmetricalOutputMode(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int outPutMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBuffer;
            // The buffer is built from the integer over SymmetricalOutputModeOccupancy bytes, the
            // same length the read request asks for.
            PatchDataWithoutUnLockCodes(out dataBuffer, AddressMapping.SymmetricalOutputModeOccupancy, outPutMode);
            ushort struAddr = (ushort)(AddressMapping.SymmetricalOutputModeAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.SymmetricalOutputModeAddr);
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.SymmetricalOutputModeOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region 校正系数
        /// <summary>
        /// Reads the whole correction table in one request. The length is ColorMatrixOccupancy
        /// times ColorMatrixNum; for example, two bytes per entry and nine entries would request 18
        /// bytes.
        /// </summary>
        public static PackageRequestReadData ReadColorMatrix(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort struAddr = (ushort)(AddressMapping.ColorMatrixAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.ColorMatrixAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.ColorMatrixOccupancy * AddressMapping.ColorMatrixNum, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 解析校正系数数据包
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="colorMatrix">入口数据组</param>
        /// <returns></returns>
        public static bool ParseColorMatrix(PackageRequestReadData pack, out int[] colorMatrix)
        {
            // The length checked here must equal the product used in ReadColorMatrix and
            // SetColorMatrix, or valid replies are rejected.
            if (!IsPackageIntegrated(pack, AddressMapping.ColorMatrixOccupancy * AddressMapping.ColorMatrixNum))
            {
                colorMatrix = null;
                return false;
            }
            // A null data array is rejected on its own check, so the decoding loop below never
            // indexes into null.
            if (pack.Data == null)
            {
                colorMatrix = null;
                return false;
            }
            // The output array holds one int per table entry, ColorMatrixNum in all, no matter how
            // many bytes the reply carries.
            colorMatrix = new int[AddressMapping.ColorMatrixNum];
            for (int i = 0; i < AddressMapping.ColorMatrixNum; i++)
            {
                // Each entry is two bytes, low byte first, read at a fixed stride of two. For
                // example, bytes 0x34 then 0x12 give 0x34 + (0x12 << 8) = 0x1234 = 4660. Results
                // stay within 0 to 65535 because both bytes are unsigned.
                colorMatrix[i] = pack.Data[i * 2] + (pack.Data[i * 2 + 1] << 8);
            }
            return true;
        }

        /// <summary>
        /// 设置校正系数
        /// </summary>
        public static PackageRequestWriteData SetColorMatrix(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, bool bBroadcast, int[] colorMatrix, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null table yields a null package instead of an exception, so callers must check
            // the result before using it.
            if (colorMatrix == null)
                return null;

            // The buffer length matches the read request. A colorMatrix with fewer than
            // ColorMatrixNum entries throws IndexOutOfRangeException in the loop, and entries
            // beyond that count are ignored.
            byte[] dataBuffer = new byte[AddressMapping.ColorMatrixOccupancy * AddressMapping.ColorMatrixNum];
            for (int i = 0; i < AddressMapping.ColorMatrixNum; i++)
            {
                // Entries are stored low byte first, mirroring ParseColorMatrix: 4660 (0x1234)
                // becomes 0x34, 0x12. Bits above the low 16 are dropped, so 70000 (0x11170) is
                // written as 0x70, 0x11 and reads back as 4464.
                dataBuffer[2 * i] = (byte)colorMatrix[i];
                dataBuffer[2 * i + 1] = (byte)(colorMatrix[i] >> 8);
            }
            ushort struAddr = (ushort)(AddressMapping.ColorMatrixAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.ColorMatrixAddr);
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.ColorMatrixOccupancy * AddressMapping.ColorMatrixNum, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region 各组数据起始位
        /// <summary>
        /// 读取各组数据有效起始位置指令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadStartPositionOfDataGroup(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests StartPositionOfDataGroupOccupancy times StartPositionOfDataGroupNum bytes,
            // the same product used by the parser and the setter.
            ushort struAddr = (ushort)(AddressMapping.StartPositionOfDataGroupAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.StartPositionOfDataGroupAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.StartPositionOfDataGroupOccupancy * AddressMapping.StartPositionOfDataGroupNum, beginRequestEvent, recvReplyEvent);
            return package; 
        }

        /// <summary>
        /// 解析各组数据有效起始位置数据包
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="startPositionOfDataGroup">各组数据有效起始位置</param>
        /// <returns></returns>
        public static bool ParseStartPositionOfDataGroup(PackageRequestReadData pack, out byte[] startPositionOfDataGroup)
        {
            // The length checked matches the product requested by ReadStartPositionOfDataGroup;
            // any other reply length returns false with a null array.
            if (!IsPackageIntegrated(pack, AddressMapping.StartPositionOfDataGroupOccupancy * AddressMapping.StartPositionOfDataGroupNum))
            {
                startPositionOfDataGroup = null;
                return false;
            }
            // Null data gets its own rejection, so the copy below always has a source array.
            if (pack.Data == null)
            {
                startPositionOfDataGroup = null;
                return false;
            }
            // The result is a new array of exactly the requested length, so later changes to
            // pack.Data do not reach it; any reply bytes past that length are left out.
            startPositionOfDataGroup = new byte[AddressMapping.StartPositionOfDataGroupOccupancy * AddressMapping.StartPositionOfDataGroupNum];
            Array.Copy(pack.Data, 0, startPositionOfDataGroup, 0, startPositionOfDataGroup.Length);
            return true;
        }

        /// <summary>
        /// Builds a write of raw start-position bytes. The length passed to the package is always
        /// StartPositionOfDataGroupOccupancy times StartPositionOfDataGroupNum, whatever the
        /// array's own length is.
        /// </summary>
        public static PackageRequestWriteData SetStartPositionOfDataGroup(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, bool bBroadcast, byte[] startPositionOfDataGroup, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null array yields a null package, which callers must check for.
            if (startPositionOfDataGroup == null)
                return null;


            // The caller's array is used as the buffer without copying or checking its length, so
            // the bytes returned by ParseStartPositionOfDataGroup can be sent back unchanged.
            byte[] dataBuffer = startPositionOfDataGroup;
            ushort struAddr = (ushort)(AddressMapping.StartPositionOfDataGroupAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.StartPositionOfDataGroupAddr);
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.StartPositionOfDataGroupOccupancy * AddressMapping.StartPositionOfDataGroupNum, beginRequestEvent, recvReplyEvent);
            return package;
        }

        #endregion

        #region 箱体序列号
        /// <summary>
        /// Reads the cabinet serial number as one value of CabinetSerialNumOccupancy bytes. It
        /// pairs with ParseCabinetSerialNum and SetvCabinetSerialNum, which use the same address
        /// and length.
        /// </summary>
        public static PackageRequestReadData ReadCabinetSerialNum(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort struAddr = (ushort)(AddressMapping.CabinetSerialNumAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.CabinetSerialNumAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.CabinetSerialNumOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 解析箱体序列号包
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="cabinetSerialNum">箱体序列号</param>
        /// <returns></returns>
        public static bool ParseCabinetSerialNum(PackageRequestReadData pack, out int cabinetSerialNum)
        {
            // On a failed check, cabinetSerialNum is 0 and the result is false, so a serial of 0
            // is only meaningful when the method returns true.
            if (!IsPackageIntegrated(pack, AddressMapping.CabinetSerialNumOccupancy))
            {
                cabinetSerialNum = 0;
                return false;
            }
            ParseData(pack, out cabinetSerialNum);
            return true;
        }

        /// <summary>
        /// 设置箱体序列号
        /// </summary>
        public static PackageRequestWriteData SetvCabinetSerialNum(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, bool bBroadcast, int cabinetSerialNum, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBuffer;
            // The serial number integer is encoded into CabinetSerialNumOccupancy bytes, the same
            // length the read request expects.
            PatchDataWithoutUnLockCodes(out dataBuffer,AddressMapping.CabinetSerialNumOccupancy, cabinetSerialNum);

            ushort struAddr = (ushort)(AddressMapping.CabinetSerialNumAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.CabinetSerialNumAddr);
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.CabinetSerialNumOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region 只读寄存器
        /// <summary>
        /// Builds a read request for the block at ReadConfigRegisterAddr; this region builds no
        /// write request for it.
        /// </summary>
        public static PackageRequestReadData ReadConfigRegister(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort struAddr = (ushort)(AddressMapping.ReadConfigRegisterAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.ReadConfigRegisterAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.ReadConfigRegisterOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 解析配置寄存器值
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="configRegister">配置寄存器值</param>
        /// <returns></returns>
        public static bool ParseConfigRegister(PackageRequestReadData pack, out byte[] configRegister)
        {
            // The integrity check uses ReadConfigRegisterOccupancy, the length requested by
            // ReadConfigRegister.
            if (!IsPackageIntegrated(pack, AddressMapping.ReadConfigRegisterOccupancy))
            {
                configRegister = null;
                return false;
            }
            // Clone gives the caller a separate copy of the whole data array, so the result shares
            // no storage with the package. Its length is that of pack.Data, not cut down to
            // ReadConfigRegisterOccupancy.
            configRegister = (byte[])(pack.Data.Clone());
            return true;
        }
        #endregion
       
        #region Mbi5042驱动芯片灰度增强
        /// <summary>
        /// 读MBI5042点显芯片是否开启灰度增强功能指令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadMbi5042GrayEnhanced(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the one register that SetMbi5042GrayEnhanced writes, with the same address and
            // length.
            ushort struAddr = (ushort)(AddressMapping.Mbi5042GrayEnhancedAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.Mbi5042GrayEnhancedAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.Mbi5042GrayEnhancedOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析点显芯片是否开启灰度增强功能数据包
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="isEnable">是否开启灰度增强功能，true为开启，false为未开启</param>
        /// <returns></returns>
        public static bool ParseMbi5042GrayEnhanced(PackageRequestReadData pack, out bool isEnable)
        {
            // isEnable is set to false first, so it has a defined value on every return path,
            // including a failed check.
            isEnable = false;
            if (!IsPackageIntegrated(pack, AddressMapping.Mbi5042GrayEnhancedOccupancy))
                return false;
            // Only the first byte is looked at. Any value other than 5, including 255 as written
            // by SetMbi5042GrayEnhanced for off, counts as disabled.
            if (pack.Data[0] == 5)//5为开启灰度增强功能
                isEnable = true;

            return true;
        }

        /// <summary>
        /// 设置点显芯片是否开启灰度增强功能
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="isEnable">是否开启灰度增强功能，true为开启，false为未开启</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetMbi5042GrayEnhanced(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, bool bBroadcast, bool isEnable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The new buffer starts all zeros and only byte 0 is set below, so any further bytes
            // in the register are written as zero.
            byte[] dataBuffer = new byte[AddressMapping.Mbi5042GrayEnhancedOccupancy];
            // On writes 5 and off writes 255. The parser treats only 5 as on, so both values
            // round-trip correctly.
            if (isEnable)
                dataBuffer[0] = 5;
            else
                dataBuffer[0] = 255;

            ushort struAddr = (ushort)(AddressMapping.Mbi5042GrayEnhancedAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.Mbi5042GrayEnhancedAddr);
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.Mbi5042GrayEnhancedOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region 校正后各通道阈值和亮度
        /// <summary>
        /// 读校正后各通道阈值指令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadNoCorrectionThreshold(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests the whole per-channel block in one read, NoCorrectionThresholdOccupancy
            // bytes long.
            ushort struAddr = (ushort)(AddressMapping.NoCorrectionThresholdAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.NoCorrectionThresholdAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.NoCorrectionThresholdOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析校正后各通道阈值
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="threshold">阈值</param>
        /// <returns></returns>
        public static bool ParseNoCorrectionThreshold(PackageRequestReadData pack, out int[] threshold)
        {
            // A failed check returns false with a null array, so callers must not index into
            // threshold unless the result is true.
            if (!IsPackageIntegrated(pack, AddressMapping.NoCorrectionThresholdOccupancy))
            {
                threshold = null;
                return false;
            }

            // The channel count is the block length divided by the per-channel length; for
            // example, 12 bytes at 2 per channel gives 6 values. Integer division drops any
            // leftover bytes.
            int n = AddressMapping.NoCorrectionThresholdOccupancy / AddressMapping.OneNoCorrectionThresholdOccupancy;
            threshold = new int[n];
            for (int i = 0; i < n; i++)
            {
                // Each channel's bytes start at i times the per-channel length and are turned into
                // one int by ParseDataByLength.
                ParseDataByLength(pack.Data, i * AddressMapping.OneNoCorrectionThresholdOccupancy, AddressMapping.OneNoCorrectionThresholdOccupancy, out threshold[i]);
            }
            return true;
        }

        /// <summary>
        /// 设置校正后各通道阈值
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="threshold">阈值</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetNoCorrectionThreshold(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int[] threshold, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null or empty array yields a null package, which callers must check for.
            if (threshold == null || threshold.Length == 0)
                return null;

            // The buffer size comes from the register length, not from the array. More entries
            // than fit throw IndexOutOfRangeException, and fewer entries leave the trailing
            // channels zero.
            byte[] dataBuffer = new byte[AddressMapping.NoCorrectionThresholdOccupancy];
            int count = 0;
            for (int i = 0; i < threshold.Length; i++)
            {
                // The shift is reset for each channel, so every value starts from its own lowest
                // byte.
                count = 0;
                for (int j = 0; j < AddressMapping.OneNoCorrectionThresholdOccupancy; j++)
                {
                    // Bytes go low first. With two bytes per channel, the value 0x0102 at index 1
                    // writes 0x02 to dataBuffer[2] and 0x01 to dataBuffer[3]; bits above the
                    // channel width are dropped.
                    dataBuffer[i * AddressMapping.OneNoCorrectionThresholdOccupancy + j] = (byte)(threshold[i] >> count);
                    count += 8;
                }
            }
            ushort struAddr = (ushort)(AddressMapping.NoCorrectionThresholdAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.NoCorrectionThresholdAddr);
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.NoCorrectionThresholdOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region 校正后各通道衰减
        /// <summary>
        /// 读校正后各通道衰减指令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadNoCorrectionAttenuation(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests the whole per-channel attenuation block in one read,
            // NoCorrectionAttenuationOccupancy bytes long.
            ushort struAddr = (ushort)(AddressMapping.NoCorrectionAttenuationAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.NoCorrectionAttenuationAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.NoCorrectionAttenuationOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析校正后各通道衰减
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="attenuation">衰减</param>
        /// <returns></returns>
        public static bool ParseNoCorrectionAttenuation(PackageRequestReadData pack, out int[] attenuation)
        {
            // A failed check returns false with a null array, so callers must check the result
            // before indexing.
            if (!IsPackageIntegrated(pack, AddressMapping.NoCorrectionAttenuationOccupancy))
            {
                attenuation = null;
                return false;
            }

            // The channel count is the block length divided by the per-channel length; integer
            // division drops any leftover bytes.
            int n = AddressMapping.NoCorrectionAttenuationOccupancy / AddressMapping.OneNoCorrectionAttenuationOccupancy;
            attenuation = new int[n];
            for (int i = 0; i < n; i++)
            {
                // Each channel's slice starts at i times OneNoCorrectionAttenuationOccupancy and
                // is decoded into one int by ParseDataByLength.
                ParseDataByLength(pack.Data, i * AddressMapping.OneNoCorrectionAttenuationOccupancy, AddressMapping.OneNoCorrectionAttenuationOccupancy, out attenuation[i]);
            }
            return true;
        }

        /// <summary>
        /// 设置校正后各通道衰减
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="attenuation">衰减</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetNoCorrectionAttenuation(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int[] attenuation, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null or empty array yields a null package instead of a write request.
            if (attenuation == null || attenuation.Length == 0)
                return null;

            // The buffer is sized by the register, not by the array. Too many entries throw
            // IndexOutOfRangeException, and too few leave the remaining channels as zero bytes.
            byte[] dataBuffer = new byte[AddressMapping.NoCorrectionAttenuationOccupancy];
            int count = 0;
            for (int i = 0; i < attenuation.Length; i++)
            {
                // The shift restarts at 0 for each channel, so every value is written from its own
                // lowest byte.
                count = 0;
                for (int j = 0; j < AddressMapping.OneNoCorrectionAttenuationOccupancy; j++)
                {
                    // Bytes go low first within each channel slot: with two bytes per channel,
                    // 0x0304 at index 0 writes 0x04, then 0x03.
                    dataBuffer[i * AddressMapping.OneNoCorrectionAttenuationOccupancy + j] = (byte)(attenuation[i] >> count);
                    count += 8;
                }
            }
            ushort struAddr = (ushort)(AddressMapping.NoCorrectionAttenuationAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.NoCorrectionAttenuationAddr);
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.NoCorrectionAttenuationOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion        
  
        #region 输出接口
        /// <summary>
        /// Reads the output interface setting using the same address and length as SetCtrlEndPoint,
        /// so a read reflects what that setter writes.
        /// </summary>
        public static PackageRequestReadData ReadCtrlEndPoint(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort struAddr = (ushort)(AddressMapping.CtrlEndPointAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.CtrlEndPointAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.CtrlEndPointOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 解析输出模式包
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="ctrlEndPoint">CtrlEndPoint</param>
        /// <returns></returns>
        public static bool ParseCtrlEndPoint(PackageRequestReadData pack, out int ctrlEndPoint)
        {
            // On a failed check, ctrlEndPoint is 0 and the result is false; only the return value
            // marks the failure.
            if (!IsPackageIntegrated(pack, AddressMapping.CtrlEndPointOccupancy))
            {
                ctrlEndPoint = 0;
                return false;
            }
            ParseData(pack, out ctrlEndPoint);
            return true;
        }

        /// <summary>
        /// 设置输出模式
        /// </summary>
        public static PackageRequestWriteData SetCtrlEndPoint(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, bool bBroadcast, int ctrlEndPoint, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBuffer;
            // The integer is encoded into CtrlEndPointOccupancy bytes, the length the read request
            // expects back.
            PatchDataWithoutUnLockCodes(out dataBuffer, AddressMapping.CtrlEndPointOccupancy, ctrlEndPoint);

            ushort struAddr = (ushort)(AddressMapping.CtrlEndPointAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.CtrlEndPointAddr);
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.CtrlEndPointOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region 显示屏输出开始坐标（X,Y）与输入坐标值设置
        /// <summary>
        /// 查询输出开始坐标X
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadLocalStartX(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests LocalStartXOccupancy bytes at LocalStartXAddr, the length ParseLocalStartX
            // checks against.
            ushort struAddr = (ushort)(AddressMapping.LocalStartXAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.LocalStartXAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.LocalStartXOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析X坐标包
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="localStartX">X坐标</param>
        /// <returns></returns>
        public static bool ParseLocalStartX(PackageRequestReadData pack, out int localStartX)
        {
            // On a failed check, localStartX is 0 and the result is false, so a real coordinate of
            // 0 can only be trusted when the method returns true.
            if (!IsPackageIntegrated(pack, AddressMapping.LocalStartXOccupancy))
            {
                localStartX = 0;
                return false;
            }
            ParseData(pack, out localStartX);
            return true;
        }


        /// <summary>
        /// 查询输出开始坐标Y
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadLocalStartY(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Follows the X query with its own address and length; the two coordinates are fetched
            // by separate requests.
            ushort struAddr = (ushort)(AddressMapping.LocalStartYAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.LocalStartYAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.LocalStartYOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析Y坐标包
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="localStartY">Y坐标</param>
        /// <returns></returns>
        public static bool ParseLocalStartY(PackageRequestReadData pack, out int localStartY)
        {
            // On a failed check, localStartY is 0 and the result is false.
            if (!IsPackageIntegrated(pack, AddressMapping.LocalStartYOccupancy))
            {
                localStartY = 0;
                return false;
            }
            ParseData(pack, out localStartY);
            return true;
        }
        #endregion

        #region 515描点芯片标识
        /// <summary>
        /// 查询515描点芯片标识指令
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="tag">附加参数</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadNewOERamEnable(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Both ParseNewOERamEnable overloads decode this same request, which asks for
            // NewOERamEnableOccupancy bytes.
            ushort struAddr = (ushort)(AddressMapping.NewOERamEnableAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.NewOERamEnableAddr);
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, AddressMapping.NewOERamEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 解析515描点芯片标识
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="newOERamEnable">新OE功能的芯片是否使用</param>
        /// <returns></returns>
        public static bool ParseNewOERamEnable(PackageRequestReadData pack, out int newOERamEnable)
        {
            // The same integrity check is used by the bit-field overload below.
            if (!IsPackageIntegrated(pack, AddressMapping.NewOERamEnableOccupancy))
            {
                newOERamEnable = 0;
                return false;
            }
            // This overload returns the whole register as one integer through ParseData, while the
            // overload below decodes separate bit fields of byte 0.
            ParseData(pack, out newOERamEnable);
            return true;
        }

        /// <summary>
        /// 设置515描点芯片标识
        /// </summary>
        public static PackageRequestWriteData SetNewOERamEnable(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, bool bBroadcast, int newOERamEnable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBuffer;
            // Writes the whole integer as given, so any bit fields it contains must already be
            // combined by the caller.
            PatchDataWithoutUnLockCodes(out dataBuffer, AddressMapping.NewOERamEnableOccupancy, newOERamEnable);
            ushort struAddr = (ushort)(AddressMapping.NewOERamEnableAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.NewOERamEnableAddr);
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.NewOERamEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        #region 小灰度新芯片
        /// <summary>
        /// 解析515描点芯片标识
        /// </summary>
        /// <param name="pack">接收到的数据包</param>
        /// <param name="newOERamEnable">新OE功能的芯片是否使用</param>
        /// <param name="lowGrayQuery">低灰查询方式</param>
        /// <returns></returns>
        public static bool ParseNewOERamEnable(PackageRequestReadData pack, out bool newOERamEnable, out LowGrayQueryMode lowGrayQuery)
        {
            // Defaults are set first, so both out values are defined if the check fails: not
            // enabled, with mode PCB8192.
            newOERamEnable = false;
            lowGrayQuery = LowGrayQueryMode.PCB8192;

            if (!IsPackageIntegrated(pack, AddressMapping.NewOERamEnableOccupancy))
                return false;
            // The low four bits must equal exactly 0x02 to count as enabled. For example, 0x12 and
            // 0x02 are enabled, while 0x03 and 0x06 are not.
            byte span = (byte)(pack.Data[0] & 0x0F);
            if (span == 0x02)
            {
                newOERamEnable = true;
            }
            // Bit 4 alone chooses the query mode: 0x12 gives PCB16320 and 0x02 gives PCB8192. All
            // other bits are ignored here.
            span = (byte)(pack.Data[0] & 0x10);
            if (span == 0)
            {
                lowGrayQuery = LowGrayQueryMode.PCB8192;
            }
            else
            {
                lowGrayQuery = LowGrayQueryMode.PCB16320;
            }
            return true;
        }

        /// <summary>
        /// 设置515描点芯片标识
        /// </summary>
        public static PackageRequestWriteData SetNewOERamEnable(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr,
           int timeout, string tag, bool bBroadcast,bool newOERamEnable,LowGrayQueryMode lowGrayQuery, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer starts as zeros, so only the two bits set below can be nonzero, and any
            // other bytes are written as zero.
            byte[] dataBuffer = new byte[AddressMapping.NewOERamEnableOccupancy];
            if (newOERamEnable)
            {
                dataBuffer[0] = (byte)(dataBuffer[0] | 0x02);//新OE功能的芯片是否使用置1
            }
            else
            {
                // The byte stays zero here because the buffer starts zeroed, so the low nibble
                // reads back as not enabled.
                dataBuffer[0] = (byte)(dataBuffer[0] & 0x00);//新OE功能的芯片是否使用置0
            }
            // Any mode other than PCB16320 leaves bit 4 clear, which the parser reads back as
            // PCB8192. Enabled together with PCB16320 gives 0x02 | 0x10 = 0x12.
            if (lowGrayQuery == LowGrayQueryMode.PCB16320)
            {
                dataBuffer[0] = (byte)(dataBuffer[0] | 0x10);//查询方式置1
            }
            ushort struAddr = (ushort)(AddressMapping.NewOERamEnableAddr >> 16);
            ushort unitAddr = (ushort)(AddressMapping.NewOERamEnableAddr);
            // The same register and length as the read request, so the bool parser can read these
            // bits straight back.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, struAddr, unitAddr, 0, timeout, tag, bBroadcast, dataBuffer, AddressMapping.NewOERamEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #endregion
    }
}
