/*
 * Builds the read and write request packages for the colour-management registers of a scanning
 * board, and decodes the replies to some of the reads. Each builder takes a 32-bit register
 * address from AddressMapping and splits it into a high 16-bit half and a low 16-bit half. It then
 * passes both halves, with the caller's port, board, timeout and callback arguments, to
 * PackageRequestReadData or PackageRequestWriteData, using TGProtocolParser.ComputerAddr as the
 * sender and SingleCmdType.Scanner as the command type. Read builders request a fixed occupancy.
 * Each Parse method checks a completed package against that same occupancy before it extracts
 * anything, so a read and its parse must agree on the register and its size.
 */
using System;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /////////////////////////////////////////////////////////////
        //扫描组件设计规范
        /// <summary>
        /// 灰度数据 write write request
        /// </summary>
        public static PackageRequestWriteData SetScannerGrayScale(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] data, int colorType, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The 32-bit address is split into two 16-bit halves. Shifting right by 16 keeps the
            // upper half, and the plain ushort cast keeps only the lower half. For an address of
            // 0x00021234, gAddr becomes 0x0002 and pAddr becomes 0x1234.
            ushort gAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedAddr);
            // colorType selects the channel: 0 is red, 1 is green and 2 is blue. Any other value,
            // negatives included, reaches default and keeps the red address. A bad colorType
            // therefore writes to the red register instead of failing. The initial values and case
            // 0 give the same result.
            switch (colorType)
            {
                case 0:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedAddr);
                    break;
                case 1:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleGreenAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleGreenAddr);
                    break;
                case 2:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleBlueAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleBlueAddr);
                    break;
                default:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedAddr);
                    break;
            }
            //设置灰度参数
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, data, data.Length, beginRequestEvent,recvReplyEvent);
            // data.Length has already been read in the constructor call above. A null data array
            // therefore throws a NullReferenceException before a package is returned, and an empty
            // array produces a zero-length write.
            return pack;
        }

        /// <summary>
        /// white 灰度数据 write write request
        /// </summary>
        public static PackageRequestWriteData SetScannerWhiteGrayScale(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] data, int colorType, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Selects a register the same way as SetScannerGrayScale, but from the white
            // gray-scale register set. The high/low split and the fallback to red for an unknown
            // colorType behave the same way.
            ushort gAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleRedAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleRedAddr);
            // For example, colorType 1 picks Scanner_WhiteGrayScaleGreenAddr, and colorType 7
            // falls to default and picks the red register.
            switch (colorType)
            {
                case 0:
                    gAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleRedAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleRedAddr);
                    break;
                case 1:
                    gAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleGreenAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleGreenAddr);
                    break;
                case 2:
                    gAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleBlueAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleBlueAddr);
                    break;
                default:
                    gAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleRedAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_WhiteGrayScaleRedAddr);
                    break;
            }
            //设置灰度参数
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            // The write length is the caller's array length, so the caller decides how much of the
            // white table is sent in one request.
            return pack;
        }

        /// <summary>
        /// 灰度数据 write write request
        /// </summary>
        public static PackageRequestWriteData SetScanner22bitGrayScale(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] data, int colorType, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Selects from the 22-bit gray-scale register set. The split and the fallback to red
            // for an unknown colorType match the other gray-scale writers.
            ushort gAddr = (ushort)(AddressMapping.Scanner_GrayScale22RedAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.Scanner_GrayScale22RedAddr);
            // Case 0 and default both give the red 22-bit register, so only 1 and 2 change the
            // target.
            switch (colorType)
            {
                case 0:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScale22RedAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScale22RedAddr);
                    break;
                case 1:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScale22GreenAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScale22GreenAddr);
                    break;
                case 2:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScale22BlueAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScale22BlueAddr);
                    break;
                default:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScale22RedAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScale22RedAddr);
                    break;
            }
            //设置灰度参数
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            // The package carries the caller's bytes and their length unchanged; no size check
            // against the register is made here.
            return pack;
        }
        /// <summary>
        /// 灰度校正系数 write write request
        /// </summary>
        public static PackageRequestWriteData SetScannerGrayScaleCoef(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] data, int colorType, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Selects among the red, green and blue gray-scale coefficient registers.
            // SetScannerGrayScaleCoef and ReadScannerGrayScaleCoef use the same table, so a
            // coefficient written for one colorType is read back with the same colorType.
            ushort gAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr);
            // An out-of-range colorType falls to red, as in the gray-scale writers.
            switch (colorType)
            {
                case 0:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr);
                    break;
                case 1:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleGreenCoefAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleGreenCoefAddr);
                    break;
                case 2:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleBlueCoefAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleBlueCoefAddr);
                    break;
                default:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr);
                    break;
            }
            //设置灰度参数
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取灰度校正系数 write write request
        /// </summary>
        public static PackageRequestReadData ReadScannerGrayScaleCoef(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,int colorType,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the same channel-to-register mapping as SetScannerGrayScaleCoef, so read and
            // write address the same register for a given colorType.
            ushort gAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr);
            // Values other than 1 and 2 resolve to the red coefficient register.
            switch (colorType )
            {
                case 0:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr);
                    break;
                case 1:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleGreenCoefAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleGreenCoefAddr);
                    break;
                case 2:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleBlueCoefAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleBlueCoefAddr);
                    break;
                default:
                    gAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr >> 16);
                    pAddr = (ushort)(AddressMapping.Scanner_GrayScaleRedCoefAddr);
                    break;
            }
            //读取灰度校正系数
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, AddressMapping.ScannerGrayScaleBlueCoefOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 特殊亮度 write write request
        /// </summary>
        public static PackageRequestWriteData SetMagnitudes(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses a single fixed register with no channel selection. Every call targets
            // MagnitudesAddr, whatever the data holds.
            ushort gAddr = (ushort)(AddressMapping.MagnitudesAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.MagnitudesAddr);
            //设置大小灰数据
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            // The whole caller array is sent as one write of data.Length bytes.
            return pack;
        }

        /// <summary>
        /// 特殊亮度 read write request
        /// </summary>
        public static PackageRequestReadData ReadMagnitudes(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads back the register that SetMagnitudes writes, asking for
            // MagnitudesAddrOccupancy bytes.
            ushort gAddr = (ushort)(AddressMapping.MagnitudesAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.MagnitudesAddr);
            //读取大小灰数据
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, AddressMapping.MagnitudesAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 显示模式 readrequest
        /// </summary>
        public static PackageRequestReadData ReadScannerColorInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The same register is read here and written by SetScannerColorInfo. The reply is
            // decoded by ParseScannerColorInfo, which checks against ScannerColorInfoOccupancy,
            // the length requested here.
            ushort readGAddr = (ushort)(AddressMapping.ScannerColorInfoAddr >> 16);
            ushort readPAddr = (ushort)(AddressMapping.ScannerColorInfoAddr);

            //读取色彩显示模式数据
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, readGAddr, readPAddr, 0,
                timeout, tag, AddressMapping.ScannerColorInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        ///	解析 扫描色彩显示模式数据
        /// </summary>
        /// <param name="pack">nova数据包</param>
        /// <param name="data">色彩显示模式</param>
        /// <returns>成功返回true,失败返回false</returns>
        public static bool ParseScannerColorInfo(PackageRequestReadData pack, out byte data)
        {
            // data is reset first so the out value is defined on failure. Because 0 is also a
            // possible register value, callers must rely on the return value, not on data, to tell
            // success from failure.
            data = 0;
            // The check uses the same occupancy that ReadScannerColorInfo requested. Nothing is
            // read from pack.Data unless the check passes.
            if (false == TGProtocolParser.IsPackageIntegrated(pack, AddressMapping.ScannerColorInfoOccupancy))
            {
                return false;
            }
            // Only the first byte is returned; any further bytes within the occupancy are ignored.
            data = pack.Data[0];
            return true;
        }

        /// <summary>
        ///	设置 扫描色彩显示模式数据
        /// </summary>
        public static PackageRequestWriteData SetScannerColorInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes the register that ReadScannerColorInfo reads. The length comes from the
            // caller's array, not from ScannerColorInfoOccupancy.
            ushort writeGAddr = (ushort)(AddressMapping.ScannerColorInfoAddr >> 16);
            ushort writePAddr = (ushort)(AddressMapping.ScannerColorInfoAddr);

            //设置色彩显示模式数据
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, writeGAddr, writePAddr, 0,
                timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        // Gamma和矩阵调整 
        public static PackageRequestWriteData SetColorAdjustMatrixType(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, byte[] data,
                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes the caller's bytes to ColorAdjustMatrixTypeAddr. A null array throws on
            // data.Length before the package is built.
            ushort writeGAddr = (ushort)(AddressMapping.ColorAdjustMatrixTypeAddr >> 16);
            ushort writePAddr = (ushort)(AddressMapping.ColorAdjustMatrixTypeAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, writeGAddr, writePAddr, 0,
                 timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Reads back the register that SetColorAdjustMatrixType writes. The reply bytes stay in
        /// the returned package for the caller to interpret.
        /// </summary>
        public static PackageRequestReadData ReadColorAdjustMatrixType(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort gAddr = (ushort)(AddressMapping.ColorAdjustMatrixTypeAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.ColorAdjustMatrixTypeAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, AddressMapping.ScannerColorInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #region 系数

        /// <summary>
        ///	读取扫描板色彩校正系数
        /// </summary>
        public static PackageRequestReadData ReadColorManageCoefData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Builds the read that ParseScanner_ColorManageCoefData decodes. Both use
            // ColorManageInfoAddrOccupancy, so the requested size and the checked size match.
            ushort gAddr = (ushort)(AddressMapping.ColorManageInfoAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.ColorManageInfoAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, AddressMapping.ColorManageInfoAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        ///	解析扫描板色彩校正系数
        /// </summary>
        public static bool ParseScanner_ColorManageCoefData(PackageRequestReadData pack, out byte[] coefData)
        {
            // coefData is set to null before the check, so a failed parse always leaves null
            // rather than a partial array.
            coefData = null;
            if (false == TGProtocolParser.IsPackageIntegrated(pack, AddressMapping.ColorManageInfoAddrOccupancy))
            {
                return false;
            }

            // ParseBytes produces coefData from the package. Once the size check has passed, the
            // method reports success without examining the bytes.
            ParseBytes(pack, out coefData);
            return true;
        }

        /// <summary>
        ///	设置扫描板色彩校正系数
        /// </summary>
        public static PackageRequestWriteData SetScanner_ColorManageCoefData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] colorRestore, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes the same register that ReadColorManageCoefData reads. The length is
            // colorRestore.Length, so a null array throws and an empty one gives a zero-length
            // write.
            ushort gAddr = (ushort)(AddressMapping.ColorManageInfoAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.ColorManageInfoAddr);

            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, colorRestore, colorRestore.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        ///	读取扫描板伽玛
        /// </summary>
        /// <param name="rgbType">0：Gray ,1：RGB，2：单色</param>
        public static PackageRequestReadData ReadMGCoefData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            int rgbType, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // rgbType 0, the documented Gray case, uses these initial values: MagicGrayLutAddr
            // with 256 bytes.
            ushort gAddr = (ushort)(AddressMapping.MagicGrayLutAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.MagicGrayLutAddr);
            int occupancy = 256;
            // rgbType 1 selects MagicGrayLut1Addr with 24 * 256 = 6144 bytes. rgbType 2 selects
            // MagicGrayLut2Addr with 30 * 256 = 7680 bytes. Any other value has no case and keeps
            // the Gray register and 256 bytes.
            switch (rgbType)
            {
                case 1:
                    gAddr = (ushort)(AddressMapping.MagicGrayLut1Addr >> 16);
                    pAddr = (ushort)(AddressMapping.MagicGrayLut1Addr);
                    occupancy = 24 * 256;
                    break;
                case 2:
                    gAddr = (ushort)(AddressMapping.MagicGrayLut2Addr >> 16);
                    pAddr = (ushort)(AddressMapping.MagicGrayLut2Addr);
                    occupancy = 30 * 256;
                    break;
            }
            // The occupancy chosen above is the read length, and ParseScanner_MGCoefData
            // recomputes the same value from rgbType.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, occupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        ///	解析扫描板伽玛
        /// </summary>
        /// <param name="rgbType">0：Gray ,1：RGB，2：单色</param>
        public static bool ParseScanner_MGCoefData(PackageRequestReadData pack, int rgbType, out byte[] coefData)
        {
            // The occupancy is recomputed with the same table as ReadMGCoefData, so the caller
            // must pass the rgbType used for the read. For example, a package read with rgbType 1
            // (6144 bytes) but parsed with rgbType 0 is checked against 256.
            int occupancy = 256;
            switch (rgbType)
            {
                case 1:
                    occupancy = 24 * 256;
                    break;
                case 2:
                    occupancy = 30 * 256;
                    break;
            }
            // coefData is cleared before the size check, so callers see null on every failure
            // path.
            coefData = null;
            if (false == TGProtocolParser.IsPackageIntegrated(pack, occupancy))
            {
                return false;
            }

            // The table is returned as raw bytes from ParseBytes; splitting it into entries is
            // left to the caller.
            ParseBytes(pack, out coefData);
            return true;
        }

        /// <summary>
        ///	设置扫描板伽玛
        /// </summary>
        public static PackageRequestWriteData SetScanner_MGCoefData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] mgCoef, int rgbType, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Chooses the same register as ReadMGCoefData for each rgbType, with unknown values
            // falling back to the Gray table. No occupancy is computed here.
            ushort gAddr = (ushort)(AddressMapping.MagicGrayLutAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.MagicGrayLutAddr);
            switch (rgbType)
            {
                case 1:
                    gAddr = (ushort)(AddressMapping.MagicGrayLut1Addr >> 16);
                    pAddr = (ushort)(AddressMapping.MagicGrayLut1Addr);
                    break;
                case 2:
                    gAddr = (ushort)(AddressMapping.MagicGrayLut2Addr >> 16);
                    pAddr = (ushort)(AddressMapping.MagicGrayLut2Addr);
                    break;
            }
            // The write length is mgCoef.Length, not the 256, 6144 or 7680 bytes the reader
            // expects. The caller's array must already have the size that matches rgbType.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, mgCoef, mgCoef.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取修正参数
        /// </summary>
        public static PackageRequestReadData ReadMGParmData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Builds the read for the MGParm register. ParseScanner_MGParmData checks the reply
            // against the same MGParmccupancy length.
            ushort gAddr = (ushort)(AddressMapping.MGParmAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.MGParmAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, AddressMapping.MGParmccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析修正参数
        /// </summary>
        public static bool ParseScanner_MGParmData(PackageRequestReadData pack, out byte[] coefData)
        {
            // A null coefData on return always means the package did not pass the size check.
            coefData = null;
            if (false == TGProtocolParser.IsPackageIntegrated(pack, AddressMapping.MGParmccupancy))
            {
                return false;
            }

            // The parameter block is returned as raw bytes without interpretation.
            ParseBytes(pack, out coefData);
            return true;
        }

        /// <summary>
        /// 设置修正参数
        /// </summary>
        public static PackageRequestWriteData SetScanner_MGParmData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes the register that ReadMGParmData reads, with a length taken from the caller's
            // array.
            ushort gAddr = (ushort)(AddressMapping.MGParmAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.MGParmAddr);

            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                    timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取修正参数
        /// </summary>
        public static PackageRequestReadData ReadMGEnParmData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the MGEnParm register, asking for MGEnParmccupancy bytes.
            // ParseScanner_MGEnParmData checks the reply against the same value.
            ushort gAddr = (ushort)(AddressMapping.MGEnParmAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.MGEnParmAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, AddressMapping.MGEnParmccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析修正参数
        /// </summary>
        public static bool ParseScanner_MGEnParmData(PackageRequestReadData pack, out byte[] coefData)
        {
            // coefData is null on failure so the caller cannot mistake a stale array for a result.
            coefData = null;
            if (false == TGProtocolParser.IsPackageIntegrated(pack, AddressMapping.MGEnParmccupancy))
            {
                return false;
            }

            // Even if this register's occupancy is one byte, the result is still returned as an
            // array from ParseBytes.
            ParseBytes(pack, out coefData);
            return true;
        }

        /// <summary>
        /// 设置修正参数
        /// </summary>
        public static PackageRequestWriteData SetScanner_MGEnParmData(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Unlike the other setters, this one takes a single byte, not an array.
            ushort gAddr = (ushort)(AddressMapping.MGEnParmAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.MGEnParmAddr);

            // The byte is wrapped in a one-element array with an explicit length of 1, so exactly
            // one byte is written whatever the register's read occupancy is.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                    timeout, tag, bBroadcast, new byte[]{data}, 1, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion
        /// <summary>
        /// Builds the read that ParseScanner18BitEnable decodes, using Scanner18BitEnableOccupancy
        /// for both the request and the check.
        /// </summary>
        public static PackageRequestReadData ReadScanner18BitEnable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort gAddr = (ushort)(AddressMapping.Scanner18BitEnableAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.Scanner18BitEnableAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, AddressMapping.Scanner18BitEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Reads ScannerFunctionTableOccupancy1 bytes from ScannerFunctionTableAddr. The reply is
        /// returned undecoded in the package.
        /// </summary>
        public static PackageRequestReadData GetSannerFunctionList(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
              BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort gAddr = (ushort)(AddressMapping.ScannerFunctionTableAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.ScannerFunctionTableAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, AddressMapping.ScannerFunctionTableOccupancy1, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Reports whether the read succeeded through the return value, and the decoded state
        /// through enable.
        /// </summary>
        public static bool ParseScanner18BitEnable(PackageRequestReadData pack, out bool enable)
        {
            // enable defaults to false, so a failed check leaves it false as well as returning
            // false.
            enable = false;
            if (false == TGProtocolParser.IsPackageIntegrated(pack, AddressMapping.Scanner18BitEnableOccupancy))
            {
                return false;
            }
            // Only an exact first byte of 0x5 counts as enabled. Any other value leaves enable
            // false, and the method still returns true because the package itself was complete.
            if (pack.Data[0] == 0x5)
            {
                enable = true;
            }
            return true;
        }

        /// <summary>
        /// Encodes the flag as the byte that ParseScanner18BitEnable recognises: true writes 0x5
        /// and false writes 0x00. Reading the register back therefore returns the same bool.
        /// </summary>
        public static PackageRequestWriteData SetScanner18BitEnable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            bool enable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort gAddr = (ushort)(AddressMapping.Scanner18BitEnableAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.Scanner18BitEnableAddr);
            // The array takes the register's full occupancy and is zero-filled by new. Only
            // data[0] is set below, so every later byte is sent as zero.
            byte[] data = new byte[AddressMapping.Scanner18BitEnableOccupancy];
            //==11la2底层支持10，12位，但点配置为8亮：bit1-3 000=8,101=10,010=12
            if (enable)
                data[0] = 0x5;
            else
                data[0] = 0x00;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Writes the caller's byte unchanged, as a one-byte write, to Scanner22bitEnableAddr. No
        /// encoding is applied, unlike SetScanner18BitEnable.
        /// </summary>
        public static PackageRequestWriteData SetScannerxBitEnable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
           byte da, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This write goes to Scanner22bitEnableAddr, a different register from the one
            // SetScanner18BitEnable uses.
            ushort gAddr = (ushort)(AddressMapping.Scanner22bitEnableAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.Scanner22bitEnableAddr);
            byte[] data = new byte[] { da };
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Sends the caller's array unchanged to ScannerxbitTwinkleOptiAddr, with its own length.
        /// </summary>
        public static PackageRequestWriteData SetScannerxBit1d8(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
                   byte[] da, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {


            // A null da throws on da.Length before a package is built.
            ushort gAddr = (ushort)(AddressMapping.ScannerxbitTwinkleOptiAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.ScannerxbitTwinkleOptiAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                                   timeout, tag, bBroadcast, da, da.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Same shape as SetScannerxBit1d8, but the target register is ScannerxbitOptiAddr.
        /// </summary>
        public static PackageRequestWriteData SetScannerxBit1d9(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
                  byte[] da, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {


            // The length sent is whatever the caller's array holds; no occupancy is enforced here.
            ushort gAddr = (ushort)(AddressMapping.ScannerxbitOptiAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.ScannerxbitOptiAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                                   timeout, tag, bBroadcast, da, da.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Builds the read that ParseClearViewInfo decodes. Both use ScannerClearViewOccupancy, and
        /// SetClearViewInfo writes the same three-field layout back.
        /// </summary>
        public static PackageRequestReadData ReadClearViewInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort gAddr = (ushort)(AddressMapping.ScannerClearViewAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.ScannerClearViewAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, AddressMapping.ScannerClearViewOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static bool ParseClearViewInfo(PackageRequestReadData pack, out ClearViewInfo info)
        {
            // info stays null when the package fails the size check, so callers must test the
            // return value before using info.
            info = null;
            if (false == TGProtocolParser.IsPackageIntegrated(pack, AddressMapping.ScannerClearViewOccupancy))
            {
                return false;
            }

            // The object is created only after the check, so a non-null info always holds decoded
            // bytes.
            info = new ClearViewInfo();

            // Only the low four bits of the first byte are compared with 0x5, and the upper bits
            // are ignored. For example, 0x05 and 0xF5 both mean enabled, while 0x50 does not.
            if ((pack.Data[0] & 0x0F) == 0x5) info.Enable = true;
            else info.Enable = false;

            // The master value is taken as the raw unsigned byte, from 0 to 255.
            info.MasterValue = pack.Data[1];

            // The third byte is sign-magnitude: bit 7 is the sign and bits 0 to 6 are the size.
            // For example, 0x85 gives -5, 0x05 gives 5, and 0x80 gives 0.
            byte nTemp = pack.Data[2];
            if ((nTemp & 0x80) != 0)
                info.SlaveValue = -(sbyte)(nTemp & 0x7F);
            else
                info.SlaveValue = (sbyte)nTemp;

            return true;
        }

        /// <summary>
        /// Inverse of ParseClearViewInfo. It packs the enable flag, master value and signed slave
        /// value into the first three bytes of the register.
        /// </summary>
        public static PackageRequestWriteData SetClearViewInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, ClearViewInfo info,
             BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort gAddr = (ushort)(AddressMapping.ScannerClearViewAddr >> 16);
            ushort pAddr = (ushort)(AddressMapping.ScannerClearViewAddr);
            // The buffer takes the register's full occupancy and starts zeroed, so any bytes after
            // index 2 are sent as zero.
            byte[] data = new byte[AddressMapping.ScannerClearViewOccupancy];
            // The whole first byte becomes 0x5 or 0x00. The parser checks only the low nibble, and
            // both values read back as the same flag.
            if (info.Enable)
                data[0] = 0x5;
            else
                data[0] = 0x00;

            // The cast keeps only the low 8 bits, so a master value outside 0 to 255 wraps. For
            // example, 300 is sent as 44.
            data[1] = (byte)info.MasterValue;

            // The magnitude is stored first and bit 7 is set for negatives, so -5 becomes 0x05 |
            // 0x80 = 0x85, which ParseClearViewInfo reads back as -5. A magnitude above 127
            // overlaps the sign bit: 200 is sent as 0xC8 and reads back as -72.
            data[2] = (byte)Math.Abs(info.SlaveValue);
            if (info.SlaveValue < 0)
                data[2] |= 0x80;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, (byte)SingleCmdType.Scanner, portAddr, scanBoardAddr, gAddr, pAddr, 0,
                timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
    }
}
