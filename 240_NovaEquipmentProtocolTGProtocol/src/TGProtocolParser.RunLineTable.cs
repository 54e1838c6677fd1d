/*
 * Builds the request packages that read and write scan-board memory regions: a scale value, a
 * direct-mode switch, a light result value, run-line tables, scan sequence bytes, function flags,
 * module MCU program data and red, green and blue gamma tables. Each builder splits a 32-bit
 * address from AddressMapping into high and low 16-bit halves. It passes them, with the region's
 * byte size and the caller's port, address, timeout and tag, into a PackageRequestReadData,
 * PackageRequestWriteData, PackageRequestReadFile or PackageRequestWriteFile. None of these
 * methods sends anything: they return the package, and the begin and complete handlers are handed
 * to it as given. After a read completes, the matching Parse method checks the reply against the
 * same size its Read method asked for, so a region's Occupancy constant ties each pair together.
 */
using System;
using System.IO;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 扫描卡&扫描模块的协议层转换
    /// </summary>
    public partial class TGProtocolParser
    {
        #region scanInfo
        /// <summary>
        /// Writes an int into the scale region. PatchDataWithoutUnLockCodes turns the value into a
        /// ScaleInfoOccupancy-sized buffer, and the same constant is passed as the write length, so
        /// the buffer size and the declared length come from one place.
        /// </summary>
        public static PackageRequestWriteData SetScaleInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int scaleInfo,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;

            PatchDataWithoutUnLockCodes(out data, AddressMapping.ScaleInfoOccupancy, scaleInfo);

            // Upper 16 bits of the 32-bit region address; for example, an address of 0x00051234
            // gives highBit 0x0005 here and lowBit 0x1234 on the next line.
            ushort highBit = (ushort)(AddressMapping.ScaleInfoAddr >> 16);
            // The ushort cast keeps only the low 16 bits, so no masking is needed.
            ushort lowBit = (ushort)(AddressMapping.ScaleInfoAddr);
            // Every builder here uses ComputerAddr as the sender, SCAN_BOARD_ADDR as the address
            // type and AllowedVal.FALSE. Only the region address, the length and the payload
            // differ from method to method.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, data, AddressMapping.ScaleInfoOccupancy,
                beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region 扫描模组

        /// <summary>
        /// Writes the scanner direct-mode switch as a buffer of ScannerDirectModeEnableOccupancy
        /// bytes.
        /// </summary>
        public static PackageRequestWriteData SetScanerDirectModeEnable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool broadcast, bool enable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.ScannderDirectModeEnableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.ScannderDirectModeEnableAddr);
            
            // A new C# array is zero-filled, so any bytes after byte 0 go out as zero.
            byte[] data = new byte[AddressMapping.ScannerDirectModeEnableOccupancy];

            if (enable)
            {
                // Enabled is encoded as 5, not 1. ParseScannerDirectModeEnable tests for exactly
                // this value, so the two must change together.
                data[0] = 5;
            }
            else
            {
                data[0] = 0;
            }

            // The length is taken from the buffer itself, which equals
            // ScannerDirectModeEnableOccupancy.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, broadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Read request for the same region that SetScanerDirectModeEnable writes, asking for
        /// ScannerDirectModeEnableOccupancy bytes.
        /// </summary>
        public static PackageRequestReadData ReadScanerDirectModeEnable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.ScannderDirectModeEnableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.ScannderDirectModeEnableAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.ScannerDirectModeEnableOccupancy,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Returns false when the reply is not complete for the expected length. Only byte 0 is
        /// inspected: 5 gives true, while 0 or any other value, such as 1, gives false.
        /// </summary>
        public static bool ParseScannerDirectModeEnable(PackageRequestReadData pack, out bool enable)
        {
            // Preset so the out value is already false on the failure return.
            enable = false;

            if (!IsPackageIntegrated(pack, AddressMapping.ScannerDirectModeEnableOccupancy))
            {
                return false;
            }

            if (pack.Data[0] == 5)
            {
                enable = true;
            }

            return true;
        }

        /// <summary>
        /// Read request for TotalLightCdfResOccupancy bytes of the light result region;
        /// ParseTotalLightCdfRes decodes the reply.
        /// </summary>
        public static PackageRequestReadData ReadTotalLightCdfRes(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.TotalLightCdfResAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.TotalLightCdfResAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.TotalLightCdfResOccupancy,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Checks that the reply holds TotalLightCdfResOccupancy bytes before ParseData turns it
        /// into an int. On a short or missing reply the value is 0 and the result is false, so
        /// callers must test the return value rather than read 0 as a measurement.
        /// </summary>
        public static bool ParseTotalLightCdfRes(PackageRequestReadData pack, out int totalLightCdfRes)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.TotalLightCdfResOccupancy))
            {
                totalLightCdfRes = 0;
                return false;
            }

            ParseData(pack, out totalLightCdfRes);
            return true;
        }

        /// <summary>
        /// Write counterpart of ReadTotalLightCdfRes, built the same way as SetScaleInfo:
        /// PatchDataWithoutUnLockCodes produces the bytes and the region occupancy is the length.
        /// </summary>
        public static PackageRequestWriteData SetTotalLightCdfRes(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int totalLightCdfRes,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.TotalLightCdfResOccupancy, totalLightCdfRes);

            ushort highBit = (ushort)(AddressMapping.TotalLightCdfResAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.TotalLightCdfResAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, data, AddressMapping.TotalLightCdfResOccupancy,
                beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region 行周期表
        /// <summary>
        /// Asks for ModuleRunLineTableOccupancy bytes of the module run-line table to be read into
        /// fileName. The result is judged later from the file on disk by ParseModuleRunLineTable,
        /// not from package data.
        /// </summary>
        public static PackageRequestReadFile ReadModuleRunLineTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, string fileName,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.ModuleRunLineTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.ModuleRunLineTableAddr);
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.ModuleRunLineTableOccupancy,
                fileName, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Succeeds only when the file at FileNameWithPath exists and is exactly
        /// ModuleRunLineTableOccupancy bytes long. A missing, partial or oversized file returns
        /// false and leaves fileName empty.
        /// </summary>
        public static bool ParseModuleRunLineTable(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";

            // Existence is checked first because FileInfo.Length throws FileNotFoundException for
            // a missing file.
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo file = new FileInfo(pack.FileNameWithPath);
            // FileInfo.Length is a long, so the int occupancy is widened for an exact comparison.
            if (file.Length != AddressMapping.ModuleRunLineTableOccupancy)
            {
                return false;
            }

            fileName = pack.FileNameWithPath;

            return true;
        }
        /// <summary>
        /// Write counterpart of ReadModuleRunLineTable: sends the contents of fileName to the
        /// module run-line table from the given offset. Unlike the data writes, no byte count is
        /// passed here.
        /// </summary>
        public static PackageRequestWriteFile SetModuleRunLineTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.ModuleRunLineTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.ModuleRunLineTableAddr);
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion


        #region 扫描序列
        /// <summary>
        /// Read request for Module_ScanSequenceInfoOccupancy bytes of the scan sequence region.
        /// </summary>
        public static PackageRequestReadData ReadModuleScanSequenceInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.Module_ScanSequenceInfoAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.Module_ScanSequenceInfoAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.Module_ScanSequenceInfoOccupancy,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Writes the caller's bytes exactly as given. The length is scanSequenceInfo.Length rather
        /// than the region occupancy, so the caller controls the size, and a null array throws at
        /// the Length access.
        /// </summary>
        public static PackageRequestWriteData SetModuleScanSequenceInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] scanSequenceInfo,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.Module_ScanSequenceInfoAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.Module_ScanSequenceInfoAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, scanSequenceInfo, 
                scanSequenceInfo.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion


        #region 扫描卡功能配置

        /// <summary>
        /// 读取扫描卡功能配置，每个扫描卡功能占用一个字节，byte低位到高位代表每个功能是否支持。
        /// </summary>
        public static PackageRequestReadData ReadScannerFunctionConfig(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The requested length, ScanBoardFunctionConfigOccupancy, is the same length
            // ParseScannerFunctionConfig checks the reply against.
            ushort highBit = (ushort)(AddressMapping.ScanBoardFunctionConfigAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.ScanBoardFunctionConfigAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.ScanBoardFunctionConfigOccupancy,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Returns the raw flag bytes through ParseBytes once the reply is complete. length is set
        /// to the region occupancy, not to the returned array's length. On failure the array stays
        /// null and length stays 0, so check the return value before indexing.
        /// </summary>
        public static bool ParseScannerFunctionConfig(PackageRequestReadData pack, out byte[] scanBoardFunctionConfig,
            out int length)
        {
            scanBoardFunctionConfig = null;   
            length = 0;         
            if (!IsPackageIntegrated(pack, AddressMapping.ScanBoardFunctionConfigOccupancy))
            {
                return false;
            }

            ParseBytes(pack, out scanBoardFunctionConfig);
            length = AddressMapping.ScanBoardFunctionConfigOccupancy;
            return true;
        }

        #endregion

        #region MCU程序
        //扫描模组升级---开始

        /// <summary>
        /// 更新模组的程序文件。
        /// </summary>
        public static PackageRequestWriteFile SetModule_Mcu(string portName, byte addr, byte portAddr,
            ushort ModuleAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The program file is written from Module_McuProgramLengthAddr.
            // SetSender_ModuleFileData adds its chunk offsets to this same base address, and
            // ReadModule_McuProgramLength reads from it.
            ushort highBit = (ushort)(AddressMapping.Module_McuProgramLengthAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.Module_McuProgramLengthAddr);
            // ModuleAddr fills the slot where the other builders pass scanBoardAddr.
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, ModuleAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Cuts one chunk out of the program image in fileBytes and builds a data write for it at
        /// the matching device address. Chunk indexes start at 0 and each chunk covers
        /// max_OnePackLen bytes, so a loop can raise the index until null comes back.
        /// </summary>
        public static PackageRequestWriteData SetSender_ModuleFileData(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int curPackIndex, int max_OnePackLen, byte[] fileBytes,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;

            // Byte offset of this chunk in the image. For example, curPackIndex 3 with
            // max_OnePackLen 256 gives 768. Very large products overflow int.
            int startPos = curPackIndex * max_OnePackLen;
            // Past the end: with a 1000-byte image, index 4 gives 1024, which is at least 1000, so
            // null is returned and no package is built. An empty image returns null even for index
            // 0.
            if (startPos >= fileBytes.Length)
            {
                return null;
            }

            // Device address is the region base plus the byte offset, so each chunk lands right
            // after the previous one. A sum that carries past 0xFFFF in the low half moves into
            // highBit when split below.
            uint total = (uint)(AddressMapping.Module_McuProgramLengthAddr + startPos);

            ushort highBit = (ushort)(total >> 16);
            ushort lowBit = (ushort)(total);

            // Full chunk when it fits entirely: for the 1000-byte image, index 2 covers bytes 512
            // to 767 and copies 256 of them.
            if (startPos + max_OnePackLen <= fileBytes.Length)
            {
                data = new byte[max_OnePackLen];
                Array.Copy(fileBytes, startPos, data, 0, max_OnePackLen);
            }
            else
            {
                // Last, shorter chunk: index 3 starts at 768 and copies the remaining 232 bytes,
                // so the buffer shrinks to match.
                data = new byte[fileBytes.Length - startPos];
                Array.Copy(fileBytes, startPos, data, 0, data.Length);
            }

            // The write length is data.Length, so full and short chunks both declare their real
            // size.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 查询Module_Mcu的程序大小
        /// </summary>
        public static PackageRequestReadData ReadModule_McuProgramLength(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the program size from the same base address that the program data is written
            // to.
            ushort highBit = (ushort)(AddressMapping.Module_McuProgramLengthAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.Module_McuProgramLengthAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.Scanner_McuProgramLengthOccupancy,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// When the reply is complete, ParseData decodes the size into an int. Otherwise the method
        /// returns 0 and false.
        /// </summary>
        public static bool ParseModule_McuProgramLength(PackageRequestReadData pack, out int module_McuProgramLength)
        {
            // 检查是否完整
            if (!IsPackageIntegrated(pack, AddressMapping.Module_McuProgramLengthOccupancy))
            {
                module_McuProgramLength = 0;
                return false;
            }

            // 解析的结果
            ParseData(pack, out module_McuProgramLength);
            return true;
        }

        /// <summary>
        /// 查询Module_Mcu的程序版本
        /// </summary>
        public static PackageRequestReadData ReadModule_McuProgramEdition(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Version read; ParseModule_McuProgramEdition decodes the reply as an int.
            ushort highBit = (ushort)(AddressMapping.Module_McuProgramEditionAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.Module_McuProgramEditionAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.Module_McuProgramEditionOccupancy,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Same pattern as the size parse: a completeness check against
        /// Module_McuProgramEditionOccupancy, then ParseData into an int, with 0 and false on
        /// failure.
        /// </summary>
        public static bool ParseModule_McuProgramEdition(PackageRequestReadData pack, out int module_McuProgramEdition)
        {
            // 检查是否完整
            if (!IsPackageIntegrated(pack, AddressMapping.Module_McuProgramEditionOccupancy))
            {
                module_McuProgramEdition = 0;
                return false;
            }

            // 解析的结果
            ParseData(pack, out module_McuProgramEdition);
            return true;
        }

        /// <summary>
        /// 查询Module_Mcu的程序版本备注
        /// </summary>
        public static PackageRequestReadData ReadModule_McuProgramRemarks(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Remarks read request; the reply is Module_McuProgramRemarksOccupancy raw bytes.
            ushort highBit = (ushort)(AddressMapping.Module_McuProgramRemarksAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.Module_McuProgramRemarksAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.Module_McuProgramRemarksOccupancy,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Hands back the remark bytes through ParseBytes without decoding them into text. length
        /// is the region occupancy; on failure the array is null and length is 0.
        /// </summary>
        public static bool ParseModule_McuProgramRemarks(PackageRequestReadData pack, out byte[] module_McuProgramRemarks,
            out int length)
        {
            module_McuProgramRemarks = null;
            length = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.Module_McuProgramRemarksOccupancy))
            {
                return false;
            }
            ParseBytes(pack, out module_McuProgramRemarks);
            length = AddressMapping.Module_McuProgramRemarksOccupancy;
            return true;
        }
        //扫描模组升级---结束

        #endregion

        #region 扫描卡行周期表

        public static PackageRequestReadFile ReadScanBoardRunLineTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, string fileName, 
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the whole ScanBoardRunLineTableOccupancy-byte table into fileName.
            ushort highBit = (ushort)(AddressMapping.ScanBoardRunLineTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.ScanBoardRunLineTableAddr);
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.ScanBoardRunLineTableOccupancy,
                fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Overload that reads readLength bytes from the same start address instead of the whole
        /// region, so only the front part of the table is fetched.
        /// </summary>
        public static PackageRequestReadFile ReadScanBoardRunLineTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, string fileName, int readLength,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.ScanBoardRunLineTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.ScanBoardRunLineTableAddr);
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, readLength,
                fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Accepts the file once it exists, with no size check, so a file from the readLength
        /// overload that is shorter than the full region still passes. On success fileName is the
        /// package's full path.
        /// </summary>
        public static bool ParseScanBoardRunLineTable(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";

            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo file = new FileInfo(pack.FileNameWithPath);

            fileName = pack.FileNameWithPath;

            return true;
        }

        /// <summary>
        /// 设置扫描卡行周期表数据
        /// </summary>
        public static PackageRequestWriteFile SetScanBoardRunLineTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes the contents of fileName into the scan-board run-line table from offset.
            ushort highBit = (ushort)(AddressMapping.ScanBoardRunLineTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.ScanBoardRunLineTableAddr);
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region GammaTable

        /// <summary>
        /// Reads the red gamma table. is22Bit switches to the RedGammaTableAddr_22bit address,
        /// while the read length stays RedGammaTableOccupancy for both layouts.
        /// </summary>
        public static PackageRequestReadFile ReadRedGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, string fileName, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent,bool is22Bit = false)
        {
            // The default address is computed first and replaced only when is22Bit is set.
            ushort highBit = (ushort)(AddressMapping.RedGammaTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.RedGammaTableAddr);
            if (is22Bit)
            {
                highBit = (ushort)(AddressMapping.RedGammaTableAddr_22bit >> 16);
                lowBit = (ushort)(AddressMapping.RedGammaTableAddr_22bit);
            }
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.RedGammaTableOccupancy,
                fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        /// <summary>
        /// Exists-and-exact-size check, as in the module run-line parse. The expected size is
        /// RedGammaTableOccupancy whether or not the read used the 22-bit address.
        /// </summary>
        public static bool ParseRedGammaTable(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";

            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo file = new FileInfo(pack.FileNameWithPath);
            if (file.Length != AddressMapping.RedGammaTableOccupancy)
            {
                return false;
            }

            fileName = pack.FileNameWithPath;

            return true;
        }
        /// <summary>
        /// 设置红色Gamma表数据
        /// </summary>
        public static PackageRequestWriteFile SetRedGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // Chooses the address the same way as ReadRedGammaTable, so a file read with one
            // is22Bit setting lands back in the same region only when written with the same
            // setting.
            ushort highBit = (ushort)(AddressMapping.RedGammaTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.RedGammaTableAddr);
            if (is22Bit)
            {
                highBit = (ushort)(AddressMapping.RedGammaTableAddr_22bit >> 16);
                lowBit = (ushort)(AddressMapping.RedGammaTableAddr_22bit);
            }
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Overload without is22Bit that uses RedGammaTableAddr. A call that leaves out the
        /// trailing bool binds here rather than to the optional-parameter overload, because C#
        /// prefers the candidate that needs no default arguments. Both give the same address.
        /// </summary>
        public static PackageRequestWriteFile SetRedGammaTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.RedGammaTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.RedGammaTableAddr);
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Writes an in-memory buffer to the red gamma region instead of a file. The length is
        /// data.Length, so a shorter buffer writes only that many bytes from the region start, and
        /// a null buffer throws.
        /// </summary>
        public static PackageRequestWriteData SetRedGammaTableData(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            ushort highBit = (ushort)(AddressMapping.RedGammaTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.RedGammaTableAddr);
            if (is22Bit)
            {
                highBit = (ushort)(AddressMapping.RedGammaTableAddr_22bit >> 16);
                lowBit = (ushort)(AddressMapping.RedGammaTableAddr_22bit);
            }
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Green counterpart of ReadRedGammaTable: GreenGammaTableAddr_22bit is used when is22Bit
        /// is set, and GreenGammaTableOccupancy is the length either way.
        /// </summary>
        public static PackageRequestReadFile ReadGreenGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, string fileName,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            ushort highBit = (ushort)(AddressMapping.GreenGammaTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.GreenGammaTableAddr);
            if (is22Bit)
            {
                highBit = (ushort)(AddressMapping.GreenGammaTableAddr_22bit >> 16);
                lowBit = (ushort)(AddressMapping.GreenGammaTableAddr_22bit);
            }
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.GreenGammaTableOccupancy,
                fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        /// <summary>
        /// Returns the path only for an existing file of exactly GreenGammaTableOccupancy bytes;
        /// otherwise it returns false and fileName stays empty.
        /// </summary>
        public static bool ParseGreenGammaTable(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";

            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo file = new FileInfo(pack.FileNameWithPath);
            if (file.Length != AddressMapping.GreenGammaTableOccupancy)
            {
                return false;
            }

            fileName = pack.FileNameWithPath;

            return true;
        }
        /// <summary>
        /// 设置绿色Gamma表数据
        /// </summary>
        public static PackageRequestWriteFile SetGreenGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // Same address choice as ReadGreenGammaTable, so reads and writes with matching flags
            // address one region.
            ushort highBit = (ushort)(AddressMapping.GreenGammaTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.GreenGammaTableAddr);
            if (is22Bit)
            {
                highBit = (ushort)(AddressMapping.GreenGammaTableAddr_22bit >> 16);
                lowBit = (ushort)(AddressMapping.GreenGammaTableAddr_22bit);
            }
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Fixed-address overload that calls without the bool resolve to; it gives the same package
        /// as is22Bit false.
        /// </summary>
        public static PackageRequestWriteFile SetGreenGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highBit = (ushort)(AddressMapping.GreenGammaTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.GreenGammaTableAddr);
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Blue counterpart, with BlueGammaTableAddr_22bit for the 22-bit layout and
        /// BlueGammaTableOccupancy as the read length.
        /// </summary>
        public static PackageRequestReadFile ReadBlueGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, string fileName,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            ushort highBit = (ushort)(AddressMapping.BlueGammaTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.BlueGammaTableAddr);
            if (is22Bit)
            {
                highBit = (ushort)(AddressMapping.BlueGammaTableAddr_22bit >> 16);
                lowBit = (ushort)(AddressMapping.BlueGammaTableAddr_22bit);
            }
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, AddressMapping.BlueGammaTableOccupancy,
                fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        /// <summary>
        /// Exact-size check against BlueGammaTableOccupancy after the existence check, which must
        /// come first because FileInfo.Length throws on a missing file.
        /// </summary>
        public static bool ParseBlueGammaTable(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";

            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo file = new FileInfo(pack.FileNameWithPath);
            if (file.Length != AddressMapping.BlueGammaTableOccupancy)
            {
                return false;
            }

            fileName = pack.FileNameWithPath;

            return true;
        }
        /// <summary>
        /// 设置蓝色Gamma表数据
        /// </summary>
        public static PackageRequestWriteFile SetBlueGammaTable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // Same address choice as ReadBlueGammaTable; the write covers whatever fileName holds,
            // starting at offset.
            ushort highBit = (ushort)(AddressMapping.BlueGammaTableAddr >> 16);
            ushort lowBit = (ushort)(AddressMapping.BlueGammaTableAddr);
            if (is22Bit)
            {
                highBit = (ushort)(AddressMapping.BlueGammaTableAddr_22bit >> 16);
                lowBit = (ushort)(AddressMapping.BlueGammaTableAddr_22bit);
            }
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, DeviceAddrType.SCAN_BOARD_ADDR,
                portAddr, scanBoardAddr, highBit, lowBit, AllowedVal.FALSE, timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion
    }
}
