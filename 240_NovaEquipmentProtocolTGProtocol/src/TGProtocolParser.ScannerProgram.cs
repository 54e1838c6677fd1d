/*
 * Builds request packages for a scan board and a 3D sender board, and decodes their replies. It
 * covers program remarks and info blocks, FPGA and MCU program images, program length and edition,
 * temperature, humidity, voltage and monitor-board presence. Each Read method splits a 32-bit
 * AddressMapping address into two 16-bit words and wraps it, with a read size, in a package. The
 * matching Parse method takes that package once it is filled and checks it with
 * IsPackageIntegrated. It then turns the payload into bytes, an int or a ValueInfo. Set methods
 * build write packages the same way, adding a payload and a broadcast flag, and every method is
 * static.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 用于解析网络返回的数据
    /// </summary>
    public partial class TGProtocolParser
    {
        #region Scanner_FPGAProgramRemarks 扫描板FPGA程序备注信息
        /// <summary>
        /// 读取扫描板FPGA程序备注信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadScanner_FPGAProgramRemarks(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The package takes the register address as two 16-bit words, and shifting right by 16
            // keeps the upper half. For an address of 0x00120034, addrH becomes 0x0012.
            ushort addrH = (ushort)(AddressMapping.Scanner_FPGAProgramRemarksAddr >> 16);
            // The ushort cast keeps only the lower 16 bits, so the same 0x00120034 address gives
            // addrL 0x0034. Together with addrH, the two words carry the full address.
            ushort addrL = (ushort)AddressMapping.Scanner_FPGAProgramRemarksAddr;
            // The read size is the remarks occupancy, which is the same constant
            // ParseScanner_FPGAProgramRemarks later checks against, so the two sides stay in step.
            // The package also carries TGProtocolParser.ComputerAddr as the host address, the
            // controller addr, the port and scan board addresses, the FPGI hardware number and
            // both callbacks. It is only built here; sending it is left to the caller.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Scanner_FPGAProgramRemarksOccupancy, beginRequestEvent,
                 recvReplyEvent);
            // The returned package is the object to pass to ParseScanner_FPGAProgramRemarks once
            // its reply has arrived.
            return pack;
        }

        /// <summary>
        /// 解析扫描板FPGA程序备注信息
        /// </summary>
        public static bool ParseScanner_FPGAProgramRemarks(PackageRequestReadData pack, out byte[] scanner_FPGAProgramRemarks, out int length)
        {
            // Both outputs are set before the check, so a rejected package leaves the caller with
            // a null array and a zero length rather than unassigned values.
            scanner_FPGAProgramRemarks = null;
            length = 0;
            // IsPackageIntegrated is given the same occupancy the read asked for. If it rejects
            // the package, parsing stops here with false.
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_FPGAProgramRemarksOccupancy))
            {
                return false;
            }
            // ParseBytes copies the package payload into the out array.
            ParseBytes(pack, out scanner_FPGAProgramRemarks);
            // The length reported is the mapped occupancy of the block, not a count taken from the
            // array, so a caller sizing a buffer from it relies on that constant.
            length = AddressMapping.Scanner_FPGAProgramRemarksOccupancy;
            return true;
        }

        /// <summary>
        /// 设置扫描板FPGA程序备注信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestWriteData SetScanner_FPGAProgramRemarks(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] scanner_FPGAProgramRemarks,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The write targets the same split address as the read, so data written here is what
            // ReadScanner_FPGAProgramRemarks fetches.
            ushort addrH = (ushort)(AddressMapping.Scanner_FPGAProgramRemarksAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_FPGAProgramRemarksAddr;
            // The caller's array is passed on unchanged, with the occupancy declared as its
            // length, and bBroadcast is forwarded as given. No padding or trimming of the array
            // happens in this method.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, bBroadcast, scanner_FPGAProgramRemarks,
                 AddressMapping.Scanner_FPGAProgramRemarksOccupancy, beginRequestEvent, recvReplyEvent);
            // The write package is returned unsent, with the callbacks attached for when the
            // request starts and completes.
            return pack;
        }
        #endregion

        #region Scanner_FPGAProgram 扫描板FPGA程序

        /// <summary>
        /// 读取扫描板FPGA程序包，因为数据量太大，从其他地方直接读取文件
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="fileName">文件名</param>
        /// <param name="fileLength">文件长度</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadFile ReadScanner_FPGA(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The file read starts at Scanner_FPGAProgramLengthAddr. SetSender_ScannerFPGAFileData
            // adds its chunk offsets to this same base, so both address one program region.
            ushort addrH = (ushort)(AddressMapping.Scanner_FPGAProgramLengthAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_FPGAProgramLengthAddr;
            // No occupancy constant is used here. The caller's fileLength sets how much to fetch,
            // and fileName tells the file package where to keep what it receives.
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);
            // Check the result with ParseScanner_FPGA, which looks at the file path the package
            // reports.
            return pack;
        }

        /// <summary>
        /// 解析扫描板FPGA程序包
        /// </summary>
        public static bool ParseScanner_FPGA(PackageRequestReadFile pack, out string fileName)
        {
            // fileName starts as an empty string, so a failed parse gives the caller an empty
            // string rather than null.
            fileName = "";
            // Success only means a file exists at pack.FileNameWithPath. Its size and contents are
            // not compared with the fileLength that was requested.
            if (!System.IO.File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            // The path returned is the full one held by the package, not the short name originally
            // passed to ReadScanner_FPGA.
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 设置扫描板FPGA程序包，因为数据量太大，数据包里只写把针对该块的数据写文件的命令
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="fileName">文件名</param>
        /// <param name="offset">打开文件后的偏移，用来分批读取</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestWriteFile SetScanner_FPGA(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This uses the same base address as ReadScanner_FPGA, so writing and reading the
            // program by file cover the same region.
            ushort addrH = (ushort)(AddressMapping.Scanner_FPGAProgramLengthAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_FPGAProgramLengthAddr;
            // The package carries a file name and an offset instead of a payload. Following the
            // summary, the offset lets the file be sent in batches, so sending a whole image means
            // one package per offset.
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            // The caller sends the returned package and then advances the offset for the next
            // batch.
            return pack;
        }
        #endregion

        #region Scanner_FPGAProgramInfo 扫描板FPGA程序信息

        /// <summary>
        /// 读取扫描板FPGA程序信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadScanner_FPGAProgramInfo(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The program info address is split into upper and lower 16-bit words, the same way as
            // every other register here.
            ushort addrH = (ushort)(AddressMapping.Scanner_FPGAProgramInfoAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_FPGAProgramInfoAddr;
            // The request asks for exactly Scanner_FPGAProgramInfoOccupancy bytes, which is the
            // size ParseScanner_FPGAProgramInfo checks the reply against.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Scanner_FPGAProgramInfoOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描板FPGA程序信息
        /// </summary>
        public static bool ParseScanner_FPGAProgramInfo(PackageRequestReadData pack, out byte[] scanner_FPGAProgramInfo, out int length)
        {
            // Defaults are assigned first, so the false path needs no assignments of its own.
            scanner_FPGAProgramInfo = null;
            length = 0;
            // A package rejected for the info occupancy ends the parse with the null array and
            // zero length set above.
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_FPGAProgramInfoOccupancy))
            {
                return false;
            }
            // ParseBytes fills the out array from the package payload.
            ParseBytes(pack, out scanner_FPGAProgramInfo);
            // As for remarks, the length comes from the occupancy constant rather than from the
            // array.
            length = AddressMapping.Scanner_FPGAProgramInfoOccupancy;
            return true;
        }

        /// <summary>
        /// 设置扫描板FPGA程序信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestWriteData SetScanner_FPGAProgramInfo(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] scanner_FPGAProgramRemarks,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The write goes to the same info address the read uses.
            ushort addrH = (ushort)(AddressMapping.Scanner_FPGAProgramInfoAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_FPGAProgramInfoAddr;
            // The caller's array is sent unchanged, and the info occupancy is declared as its
            // length.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, bBroadcast, scanner_FPGAProgramRemarks,
                 AddressMapping.Scanner_FPGAProgramInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender3D_FPGAProgramInfo
        /// <summary>
        /// 读取3D256发送板FPGA程序信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadSender3D_FPGAProgramInfo(
             string portName, byte addr, byte portAddr, ushort scanBoardAddr,
             int timeout, string tag,
             BeginPackageRequestEventHandler beginRequestEvent,
             CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The 3D sender board's program info has its own mapped address, split into 16-bit
            // halves the same way.
            ushort addrH = (ushort)(AddressMapping.Sender3D_FPGAProgramInfoAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Sender3D_FPGAProgramInfoAddr;
            // This request uses the ReadSenderControllerData command, where the scan-board
            // requests use ReadFPGAControllerData. The port, board address, FPGI number and
            // occupancy are filled in the same pattern.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadSenderControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Sender3D_FPGAProgramInfoOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析3D256发送板FPGA程序信息
        /// </summary>
        /// <param name="pack">网络包</param>
        /// <param name="scanner_FPGAProgramInfo">数据</param>
        /// <param name="length">包长</param>
        /// <returns>解析成功与否</returns>
        public static bool ParseSender3D_FPGAProgramInfo(PackageRequestReadData pack, out byte[] scanner_FPGAProgramInfo, out int length)
        {
            // Defaults are set before the check, so a failure returns null and zero.
            scanner_FPGAProgramInfo = null;
            length = 0;
            // The occupancy checked here must be the same one ReadSender3D_FPGAProgramInfo
            // requested.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender3D_FPGAProgramInfoOccupancy))
            {
                return false;
            }
            // ParseBytes moves the payload into the out array.
            ParseBytes(pack, out scanner_FPGAProgramInfo);
            // The length is the occupancy constant for this block.
            length = AddressMapping.Sender3D_FPGAProgramInfoOccupancy;
            return true;
        }
        #endregion

        #region Sender3D_McuProgramInfo
        /// <summary>
        /// 读取3D256发送板Mcu程序信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadSender3D_McuProgramInfo(
             string portName, byte addr, byte portAddr, ushort scanBoardAddr,
             int timeout, string tag,
             BeginPackageRequestEventHandler beginRequestEvent,
             CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The MCU info block of the sender board has its own address, split the same way.
            ushort addrH = (ushort)(AddressMapping.Sender3D_McuProgramInfoAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Sender3D_McuProgramInfoAddr;
            // This matches ReadSender3D_FPGAProgramInfo in command and layout; only the address
            // and occupancy differ.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadSenderControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Sender3D_McuProgramInfoOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析3D256发送板Mcu程序信息
        /// </summary>
        /// <param name="pack">网络包</param>
        /// <param name="scanner_FPGAProgramInfo">数据</param>
        /// <param name="length">包长</param>
        /// <returns>解析成功与否</returns>
        public static bool ParseSender3D_McuProgramInfo(PackageRequestReadData pack, out byte[] scanner_FPGAProgramInfo, out int length)
        {
            // Null and zero are the results seen by a caller when the package is rejected.
            scanner_FPGAProgramInfo = null;
            length = 0;
            // The check uses the MCU info occupancy that was requested in
            // ReadSender3D_McuProgramInfo.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender3D_McuProgramInfoOccupancy))
            {
                return false;
            }
            // ParseBytes hands the payload back through the out array.
            ParseBytes(pack, out scanner_FPGAProgramInfo);
            // The length is reported from the occupancy constant.
            length = AddressMapping.Sender3D_McuProgramInfoOccupancy;
            return true;
        }
        #endregion

        #region Sender_ScannerFPGAFileData
        /// <summary>
        /// 设置扫描卡对应的FPGA文件的包
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描卡地址</param>
        /// <param name="timeout">响应时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="curPackIndex">当前块索引</param>
        /// <param name="max_OnePackLen">一块的长度</param>
        /// <param name="fileBytes">数据</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetSender_ScannerFPGAFileData(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int curPackIndex,
            int max_OnePackLen, byte[] fileBytes, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // data stays null until one of the two copy branches below sizes it for this chunk.
            byte[] data = null;
            // Every chunk has the same fixed size, so chunk n starts n times max_OnePackLen bytes
            // into the image. With a 1000-byte image and 256-byte chunks, index 3 starts at offset
            // 768.
            int curAddrOffset = curPackIndex * max_OnePackLen;
            // An index whose start is at or past the end of the image returns null. A caller
            // stepping the index uses this to learn the last chunk is already built. With 1000
            // bytes and 256-byte chunks, index 4 starts at 1024 and returns null. An empty image
            // returns null even for index 0.
            if (curAddrOffset >= fileBytes.Length)
            {
                return null;
            }
            // The device address is the program base plus the byte offset, added as one 32-bit sum
            // before the split. A carry out of the low word therefore lands in addrH. For example,
            // a low word of 0xFF00 plus offset 0x200 gives a low word of 0x0100 and raises the
            // high word by one.
            uint sumAddr = (uint)(AddressMapping.Scanner_FPGAProgramLengthAddr + curAddrOffset);

            // The upper 16 bits of the summed address become addrH.
            ushort addrH = (ushort)(sumAddr >> 16);
            // The lower 16 bits of the summed address become addrL.
            ushort addrL = (ushort)sumAddr;
            //最后一个包可能少点
            if (curAddrOffset + max_OnePackLen <= fileBytes.Length)
            {
                // A full chunk is taken when its end does not pass the image end. In the 1000-byte
                // example, index 2 copies bytes 512 through 767, all 256 of them.
                data = new byte[max_OnePackLen];
                Array.Copy(fileBytes, curAddrOffset, data, 0, max_OnePackLen);
            }
            else
            {
                // Otherwise only the tail remains. Index 3 in the example gets 1000 minus 768,
                // which is 232 bytes, so the last package is shorter than the rest.
                data = new byte[fileBytes.Length - curAddrOffset];
                Array.Copy(fileBytes, curAddrOffset, data, 0, data.Length);
            }
            // The declared write length is data.Length, the size of this chunk, not
            // max_OnePackLen. This way the short final chunk goes out with its true size.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                     portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                     tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            // The caller sends this package, then asks for index plus one until null comes back.
            return pack;
        }
        #endregion

        #region Scanner_McuProgram

        /// <summary>
        /// 读取扫描板Mcu程序 分块读取
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="readLength">要读取的长度</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadScanner_McuProgram(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int readLength,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The MCU program is read from Scanner_McuProgramLengthAddr onward. This is the same
            // base used by ReadScanner_Mcu, SetScanner_Mcu and SetSender_ScannerMcuFileData.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramLengthAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramLengthAddr;
            // The read size is the caller's readLength rather than an occupancy constant. This
            // method always starts at the base address and takes no offset.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, readLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Scanner_McuProgramLength 扫描板Mcu程序长度

        /// <summary>
        /// 读取扫描板Mcu程序长度
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadScanner_McuProgramLength(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The program length field has its own occupancy, and its address is split into halves
            // as elsewhere.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramLengthAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramLengthAddr;
            // The request reads exactly the length field's occupancy, which
            // ParseScanner_McuProgramLength then requires.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Scanner_McuProgramLengthOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描板Mcu程序长度
        /// </summary>
        public static bool ParseScanner_McuProgramLength(PackageRequestReadData pack, out int scanner_McuProgramLength)
        {
            // The validity check uses the same occupancy constant the read requested.
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_McuProgramLengthOccupancy))
            {
                // C# requires the out value to be assigned on every return path, so the failure
                // branch sets it to zero before returning false.
                scanner_McuProgramLength = 0;
                return false;
            }
            // ParseData converts the payload into an int.
            ParseData(pack, out scanner_McuProgramLength);
            return true;
        }

        /// <summary>
        /// 设置扫描板Mcu程序长度
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestWriteData SetScanner_McuProgramLength(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int scanner_McuProgramLength,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // completeData stays null until PatchDataWithoutUnLockCodes fills it from the integer.
            byte[] completeData = null;
            // The length occupancy is passed as the size argument, so the buffer matches the field
            // being written.
            PatchDataWithoutUnLockCodes(out completeData, AddressMapping.Scanner_McuProgramLengthOccupancy, scanner_McuProgramLength);
            // The write uses the same address as ReadScanner_McuProgramLength, so the value can be
            // read back there.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramLengthAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramLengthAddr;
            // The declared length is the occupancy that was also used to build completeData, so
            // the buffer and the declared length agree.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, bBroadcast, completeData,
                 AddressMapping.Scanner_McuProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Scanner_McuProgramEdition 扫描板Mcu程序版本

        /// <summary>
        /// 读取扫描板Mcu程序版本
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadScanner_McuProgramEdition(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The edition field has its own mapped address, split into two 16-bit words.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramEditionAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramEditionAddr;
            // The request reads exactly the edition occupancy, which
            // ParseScanner_McuProgramEdition later checks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Scanner_McuProgramEditionOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描板Mcu程序版本
        /// </summary>
        public static bool ParseScanner_McuProgramEdition(PackageRequestReadData pack, out int scanner_McuProgramEdition)
        {
            // A package rejected for the edition occupancy yields false.
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_McuProgramEditionOccupancy))
            {
                // Zero is the edition the caller sees on failure.
                scanner_McuProgramEdition = 0;
                return false;
            }
            // On success the edition comes out of the payload as an int through ParseData.
            ParseData(pack, out scanner_McuProgramEdition);
            return true;
        }

        /// <summary>
        /// 设置扫描板Mcu程序版本
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestWriteData SetScanner_McuProgramEdition(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int scanner_McuProgramEdition,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // completeData is built below from the integer edition.
            byte[] completeData = null;
            // The integer is packed into bytes sized by the edition occupancy.
            PatchDataWithoutUnLockCodes(out completeData, AddressMapping.Scanner_McuProgramEditionOccupancy, scanner_McuProgramEdition);
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramEditionAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramEditionAddr;
            // This mirrors SetScanner_McuProgramLength, differing only in the edition address and
            // occupancy.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, bBroadcast, completeData,
                 AddressMapping.Scanner_McuProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Scanner_McuProgramRemarks 扫描板Mcu程序备注信息
        /// <summary>
        /// 读取扫描板Mcu程序备注信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadScanner_McuProgramRemarks(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The MCU remarks block has its own address, split into high and low words.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramRemarksAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramRemarksAddr;
            // The read size is the remarks occupancy, the same constant checked in
            // ParseScanner_McuProgramRemarks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Scanner_McuProgramRemarksOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描板Mcu程序备注信息
        /// </summary>
        public static bool ParseScanner_McuProgramRemarks(PackageRequestReadData pack, out byte[] scanner_McuProgramRemarks, out int length)
        {
            // Null and zero are the results when the package is rejected.
            scanner_McuProgramRemarks = null;
            length = 0;
            // The check is made against the remarks occupancy requested in
            // ReadScanner_McuProgramRemarks.
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_McuProgramRemarksOccupancy))
            {
                return false;
            }
            // ParseBytes returns the payload through the out array.
            ParseBytes(pack, out scanner_McuProgramRemarks);
            // The length comes from the occupancy constant, not from the array.
            length = AddressMapping.Scanner_McuProgramRemarksOccupancy;
            return true;
        }

        /// <summary>
        /// 设置扫描板Mcu程序备注信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestWriteData SetScanner_McuProgramRemarks(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] scanner_McuProgramRemarks,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The write addresses the same remarks block that the read uses.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramRemarksAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramRemarksAddr;
            // The caller's array is sent unchanged, with the remarks occupancy declared as its
            // length.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, bBroadcast, scanner_McuProgramRemarks,
                 AddressMapping.Scanner_McuProgramRemarksOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region ScannerMCU程序

        /// <summary>
        /// 读取扫描板MCU程序包，因为数据量太大，从其他地方直接读取文件
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="fileName">文件名</param>
        /// <param name="fileLength">文件长度</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadFile ReadScanner_Mcu(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The MCU image is read as a file starting at the MCU program base, the same base the
            // chunk writer offsets from.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramLengthAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramLengthAddr;
            // The caller's fileLength sets how much to fetch, and fileName names where the package
            // stores the received data.
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);
            // Check the result with ParseScanner_Mcu, which inspects the file the package reports.
            return pack;
        }

        /// <summary>
        /// 解析扫描板MCU程序包
        /// </summary>
        public static bool ParseScanner_Mcu(PackageRequestReadFile pack, out string fileName)
        {
            // On failure the caller gets an empty string, not null.
            fileName = "";
            // Only the existence of a file at pack.FileNameWithPath is checked here; its length
            // and contents are not verified.
            if (!System.IO.File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            // The full path held by the package is what the caller receives.
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 设置扫描板MCU程序包，因为数据量太大，数据包里只写把针对该块的数据写文件的命令
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="fileName">文件名</param>
        /// <param name="offset">打开文件后的偏移，用来分批读取</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestWriteFile SetScanner_Mcu(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This uses the same base address as ReadScanner_Mcu, so file reads and file writes of
            // the MCU program share one region.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramLengthAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramLengthAddr;
            // The package carries a file name and an offset instead of a payload; the offset lets
            // the file be sent in batches.
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            // The caller sends the package and moves the offset forward for the next batch.
            return pack;
        }
        #endregion

        #region Sender_ScannerMcuFileData
        /// <summary>
        /// 设置扫描卡对应的Mcu文件的包
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描卡地址</param>
        /// <param name="timeout">响应时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="curPackIndex">当前块索引</param>
        /// <param name="max_OnePackLen">一块的长度</param>
        /// <param name="fileBytes">数据</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">完成事件</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetSender_ScannerMcuFileData(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int curPackIndex,
            int max_OnePackLen, byte[] fileBytes, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // data is sized inside one of the copy branches below.
            byte[] data = null;
            // Chunk n starts at n times max_OnePackLen. For example, a 600-byte image with
            // 256-byte chunks puts index 2 at offset 512.
            int curAddrOffset = curPackIndex * max_OnePackLen;
            // A start at or past the end of the image returns null, which tells the caller to
            // stop. In the 600-byte example, index 3 starts at 768 and returns null.
            if (curAddrOffset >= fileBytes.Length)
            {
                return null;
            }
            // The chunk address is the MCU program base plus the offset, added in 32 bits so any
            // carry from the low word reaches addrH.
            uint sumAddr = (uint)(AddressMapping.Scanner_McuProgramLengthAddr + curAddrOffset);

            // The upper half of the summed address becomes addrH.
            ushort addrH = (ushort)(sumAddr >> 16);
            // The lower half of the summed address becomes addrL.
            ushort addrL = (ushort)sumAddr;
            //最后一个包可能少点
            if (curAddrOffset + max_OnePackLen <= fileBytes.Length)
            {
                // A chunk that ends within the image is copied at full size, for example bytes 256
                // through 511 for index 1.
                data = new byte[max_OnePackLen];
                Array.Copy(fileBytes, curAddrOffset, data, 0, max_OnePackLen);
            }
            else
            {
                // The tail chunk takes what is left. Index 2 of the 600-byte example copies 600
                // minus 512, which is 88 bytes.
                data = new byte[fileBytes.Length - curAddrOffset];
                Array.Copy(fileBytes, curAddrOffset, data, 0, data.Length);
            }
            // The declared length is this chunk's own size, so the short last chunk is sent
            // without padding.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                     portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                     tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Scanner_McuProgramInfo 扫描板Mcu程序信息

        /// <summary>
        /// 读取扫描板Mcu程序信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadScanner_McuProgramInfo(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The MCU info block has its own address, split into two 16-bit words.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramInfoAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramInfoAddr;
            // The request reads the info occupancy, which ParseScanner_McuProgramInfo requires.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Scanner_McuProgramInfoOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描板程序信息
        /// </summary>
        public static bool ParseScanner_McuProgramInfo(PackageRequestReadData pack, out byte[] scanner_McuProgramRemarks, out int length)
        {
            // Defaults are set first, so the failure branch only needs to return.
            scanner_McuProgramRemarks = null;
            length = 0;
            // The package is checked against the info occupancy before any bytes are taken.
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_McuProgramInfoOccupancy))
            {
                return false;
            }
            // The payload comes back through the out array.
            ParseBytes(pack, out scanner_McuProgramRemarks);
            // The reported length is the occupancy constant for the info block.
            length = AddressMapping.Scanner_McuProgramInfoOccupancy;
            return true;

        }

        /// <summary>
        /// 设置扫描板Mcu程序信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestWriteData SetScanner_McuProgramInfo(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] scanner_McuProgramRemarks,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The write goes to the same info address the read uses.
            ushort addrH = (ushort)(AddressMapping.Scanner_McuProgramInfoAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_McuProgramInfoAddr;
            // The array is sent as given, with the info occupancy declared as its length.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, bBroadcast, scanner_McuProgramRemarks,
                 AddressMapping.Scanner_McuProgramInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 扫描卡温度信息
        /// <summary>
        /// 查询扫描板有效温度信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadTempInfoOfScanCard(
        string portName, byte addr, byte portAddr, ushort scanBoardAddr,
        int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // One read covers the temperature block, whose occupancy is the combined size of the
            // validity field and the value field.
            ushort addrH = (ushort)(AddressMapping.Scanner_TempInfoOfScanCardhAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_TempInfoOfScanCardhAddr;
            // The read size is Scanner_TempInfoOfScanCardOccupancy, which ParseTempInfoOfScanCard
            // checks before splitting the two fields.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Scanner_TempInfoOfScanCardOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描板有效温度信息
        /// </summary>
        /// <param name="pack">网络包</param>
        /// <param name="tempValidInfo">有效值和温度组成的结构</param>
        /// <returns>解析成功与否</returns>
        public static bool ParseTempInfoOfScanCard(PackageRequestReadData pack, out ValueInfo tempValidInfo)
        {
            // A default ValueInfo is created before the check, so a failed parse still hands the
            // caller an object rather than leaving the output unset.
            tempValidInfo = new ValueInfo();

            // A rejected package returns false with that default ValueInfo.
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_TempInfoOfScanCardOccupancy))
            {
                return false;
            }
            // Both raw fields start at zero before they are filled from the payload.
            int tempvalid = 0; int temp = 0;
            // The validity field is read from the start of pack.Data and is as long as its own
            // occupancy.
            ParseDataByLength(pack.Data, 0, AddressMapping.Scanner_TempValidOfScanCardOccupancy, out tempvalid);
            // The temperature field starts right after the validity field, at an offset equal to
            // the validity field's occupancy.
            ParseDataByLength(pack.Data, AddressMapping.Scanner_TempValidOfScanCardOccupancy,
                AddressMapping.Scanner_TempValueOfScanCardOccupancy, out temp);
            // Validity is taken from the validity word through InfoIsValid; the temperature word
            // does not affect it.
            tempValidInfo.IsValid = TGProtocolParser.InfoIsValid(tempvalid);
            // The raw value counts half units, so a raw value of 50 gives 25.0.
            tempValidInfo.Value = (temp) * 0.5f;
            // The sign comes from the validity word, not the temperature word. When tempvalid
            // masked with DeleteSymbolsParamter equals exactly 1, the value is negated, so raw 50
            // becomes -25.0. Any other masked result leaves the value positive.
            if ((tempvalid & TGProtocolParser.DeleteSymbolsParamter) == 1)
            {
                tempValidInfo.Value = -tempValidInfo.Value;
            }
            return true;
        }
        #endregion

        #region 扫描卡湿度信息
        /// <summary>
        /// 查询扫描板有效湿度信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadHumiOfScanCard(
        string portName, byte addr, byte portAddr, ushort scanBoardAddr,
        int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Humidity is a single word at its own address.
            ushort addrH = (ushort)(AddressMapping.Scanner_HumiOfScanCardAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_HumiOfScanCardAddr;
            // The read size is the humidity occupancy, which ParseHumiOfScanCard checks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Scanner_HumiOfScanCardOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描板有效湿度信息
        /// </summary>
        /// <param name="pack">网络包</param>
        /// <param name="humidityInfo">有效值和湿度组成的结构</param>
        /// <returns>解析成功与否</returns>
        public static bool ParseHumiOfScanCard(PackageRequestReadData pack, out ValueInfo humidityInfo)
        {
            // A default ValueInfo is returned to the caller when the check fails.
            humidityInfo = new ValueInfo();

            // A package rejected for the humidity occupancy ends the parse with false.
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_HumiOfScanCardOccupancy))
            {
                return false;
            }
            int Humidity = 0;
            // One integer holds both the validity flag and the humidity value.
            ParseData(pack, out Humidity);
            // InfoIsValid decides validity from the full word.
            humidityInfo.IsValid = TGProtocolParser.InfoIsValid(Humidity);
            // Masking with DeleteValidParamter removes the validity part and leaves the humidity,
            // which is stored without scaling.
            humidityInfo.Value = Humidity & TGProtocolParser.DeleteValidParamter;
            return true;
        }
        #endregion

        #region 扫描卡工作电压信息
        /// <summary>
        /// 查询扫描板有效工作电压信息
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadVoltageOfScanCard(
        string portName, byte addr, byte portAddr, ushort scanBoardAddr,
        int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Voltage is a single word at its own mapped address.
            ushort addrH = (ushort)(AddressMapping.Scanner_VoltageOfScanCardAddr >> 16);
            ushort addrL = (ushort)AddressMapping.Scanner_VoltageOfScanCardAddr;
            // The request reads the voltage occupancy, which ParseVoltageOfScanCard requires.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.Scanner_VoltageOfScanCardOccupancy, beginRequestEvent,
                 recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描板有效工作电压信息
        /// </summary>
        /// <param name="pack">网络包</param>
        /// <param name="voltageValidInfo">有效值和工作电压值组成的结构</param>
        /// <returns>解析成功与否</returns>
        public static bool ParseVoltageOfScanCard(PackageRequestReadData pack, out ValueInfo voltageValidInfo)
        {
            // The default ValueInfo is what the caller gets on failure.
            voltageValidInfo = new ValueInfo();

            // A package rejected for the voltage occupancy returns false.
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_VoltageOfScanCardOccupancy))
            {
                return false;
            }
            int voltage = 0;
            // Like humidity, validity and value share one integer.
            ParseData(pack, out voltage);
            // Validity is taken from the full word through InfoIsValid.
            voltageValidInfo.IsValid = TGProtocolParser.InfoIsValid(voltage);
            // After masking, the value counts tenths, so a masked value of 123 gives about 12.3 as
            // a float.
            voltageValidInfo.Value = (voltage & TGProtocolParser.DeleteValidParamter) * 0.1f;
            return true;
        }

        #endregion

        #region 判断是否存在监控板
        /// <summary>
        /// 查询扫描板是否有监控板
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">控制器地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标记</param>
        /// <param name="beginRequestEvent">开始发送请求时的回调函数</param>
        /// <param name="recvReplyEvent">完成时的回调函数</param>
        /// <returns>网络包</returns>
        public static PackageRequestReadData ReadAttachedMonitorCardExist(
        string portName, byte addr, byte portAddr, ushort scanBoardAddr,
        int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The monitor-card presence flag has its own address, split into 16-bit words.
            ushort addrH = (ushort)(AddressMapping.AttachedMonitorCardExistAddr >> 16);
            ushort addrL = (ushort)AddressMapping.AttachedMonitorCardExistAddr;
            // The read size is AttachedMonitorCardExistOccupancy, and the reply comes back through
            // recvReplyEvent.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)TGCmdEnum.ReadFPGAControllerData,
                 portAddr, scanBoardAddr, addrH, addrL, (byte)HardWareNumber.FPGI, timeout,
                 tag, AddressMapping.AttachedMonitorCardExistOccupancy, beginRequestEvent,
                 recvReplyEvent);
            // The package is returned unsent, and the caller dispatches it.
            return pack;
        }
        #endregion
       
    }
}
