/*
 * Builds read and write request packages for per-port scanner parameters and per-port card counts,
 * and decodes the replies; private helpers at the end lay out byte buffers for key regions,
 * display modes, external devices and power schedules. Each Read or Set builder turns a port
 * index, plus a scanner index or card type where needed, into a 32-bit address split into highAddr
 * and lowAddr. It then wraps that address with the caller's portName, addresses, timeout, tag and
 * event handlers. The matching Parse method recovers the indices from the package's HighAddr and
 * LowAddr, and extracts the value only after the reply width, or for files the file length, passes
 * its check. X, Y and combined XY values share one slot layout in which each scanner takes the X
 * width plus the Y width, so the address math in a Read, Set and Parse trio must change together.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;

using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region 获取/设置分母口网口接收卡扫描控制参数 X方向扫描参数
        /// <summary>
        /// Address = DistributeEthernetPortOccupancy × portIndex +
        /// DistributeEthernetPortScannerXAddr + (X width + Y width) × scannerIndex + X width. For
        /// example, with a port block of 0x1000, a base of 0x100 and X and Y widths of 2 each, port
        /// 1 and scanner 3 give 0x1000 + 0x100 + 12 + 2 = 0x110E, so highAddr is 0 and lowAddr is
        /// 0x110E.
        /// </summary>
        static public PackageRequestReadData ReadDistributeEthernetPortScannerX(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag,
            int portIndex, int scannerIndex,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Every builder in this file passes this same control code, whether it builds a read
            // or a write package.
            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;
            //HIWORD 地址
            ushort highAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;
            //计算每个分母口拓展卡的偏移地址
            long offsetValue = AddressMapping.DistributeEthernetPortOccupancy * portIndex;
            // The initial highAddr and lowAddr taken from the base address are placeholders; both
            // are overwritten once offsetValue is complete.
            offsetValue += AddressMapping.DistributeEthernetPortScannerXAddr;
            //计算每个扫描板的偏移地址
            int scannerOffset = AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy;
            // The scanner stride is the sum of both widths whichever axis is read, which is what
            // lets the XY methods move both values of one scanner in a single request.
            offsetValue += scannerOffset * scannerIndex;
            //计算该参数的偏移地址
            offsetValue += AddressMapping.DistributeEthernetPortScannerXOccupancy;
            //计算高16位地址
            highAddr = (ushort)(offsetValue >> 16);
            //计算低16位地址
            lowAddr = (ushort)(offsetValue);

            // readLength is a byte, so a slot width above 255 would keep only its low 8 bits.
            byte readLength = (byte)(AddressMapping.DistributeEthernetPortScannerXOccupancy);

            // ComputerAddr comes from the class, and the 0x00 argument after lowAddr is passed in
            // the same position by every builder in this file.
            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, readLength, beginRequestEvent, recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Recovers portIndex and scannerIndex from the request address before reading the value.
        /// Both indices are assigned before the width check, so they carry decoded values even when
        /// false is returned with the X value set to 0.
        /// </summary>
        static public bool ParseDistributeEthernetPortScannerX(PackageRequestReadData pack,
            out int portIndex, out int scannerIndex, out int ethernetPortScannerX)
        {
            //得到真是的Addr
            uint totalAddra = ((uint)(pack.HighAddr << 16) + pack.LowAddr);
            // This is unsigned arithmetic, so an address below 0x04000000 wraps to a large number
            // instead of going negative, and that yields a large portIndex.
            uint num = totalAddra - 0x04000000u;
            portIndex = (int)(num / AddressMapping.DistributeEthernetPortOccupancy);
            uint leaveNum = num - (uint)(portIndex * AddressMapping.DistributeEthernetPortOccupancy);
            // For example, with a port block of 0x1000 and a stride of 4, num = 0x2009 gives
            // portIndex 2, leaveNum 9 and scannerIndex 2. The extra X width added by the builders
            // lands in the remainder and leaves the quotient unchanged while it stays below the
            // stride.
            scannerIndex = (int)(leaveNum / (AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy));
            // The reply is checked against the X width before ParseData runs; on failure the value
            // is 0 and false is returned.
            if (false == IsPackageIntegrated(pack, AddressMapping.DistributeEthernetPortScannerXOccupancy))
            {
                ethernetPortScannerX = 0;
                return false;
            }
            // The same ParseData overload fills the int in each single-value parser in this file.
            ParseData(pack, out ethernetPortScannerX);
            return true;
        }

        /// <summary>
        /// Writes one scanner's X value to the address ReadDistributeEthernetPortScannerX builds.
        /// The buffer comes from PatchDataWithoutUnLockCodes with the X width, and that same width
        /// is passed as the write length.
        /// </summary>
        static public PackageRequestWriteData SetDistributeEthernetPortScannerX(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag, bool bBroadcast,
            int portIndex, int scannerIndex, int ethernetPortScannerX,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;

            PatchDataWithoutUnLockCodes(out data, AddressMapping.DistributeEthernetPortScannerXOccupancy, ethernetPortScannerX);

            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;
            //HIWORD 地址
            ushort highAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;
            //计算每个扫描板的偏移地址
            int scannerOffset = AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy;
            // These three terms are the read builder's port block, base and scanner stride
            // collapsed into one expression; the X width is added next, as in the read.
            long offsetValue = AddressMapping.DistributeEthernetPortOccupancy * portIndex
                + AddressMapping.DistributeEthernetPortScannerXAddr
                + scannerOffset * scannerIndex;
            //计算该参数的偏移地址
            offsetValue += AddressMapping.DistributeEthernetPortScannerXOccupancy;
            //计算高16位地址
            highAddr = (ushort)(offsetValue >> 16);
            //计算低16位地址
            lowAddr = (ushort)(offsetValue);

            // Beyond what the read package takes, this adds bBroadcast, the data buffer and its
            // length.
            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, bBroadcast,
                data, AddressMapping.DistributeEthernetPortScannerXOccupancy, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region 获取/设置分母口网口接收卡扫描控制参数 Y方向扫描参数
        /// <summary>
        /// Uses the same layout as the X read, but DistributeEthernetPortScannerYAddr is the base
        /// and the Y width is both the final addend and readLength. The scanner stride is still X
        /// width plus Y width.
        /// </summary>
        static public PackageRequestReadData ReadDistributeEthernetPortScannerY(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag,
            int portIndex, int scannerIndex,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = (ushort)AddressMapping.DistributeEthernetPortScannerYAddr;
            //HIWORD 地址
            ushort highAddr = (ushort)AddressMapping.DistributeEthernetPortScannerYAddr;
            //计算每个分母口拓展卡的偏移地址
            long offsetValue = AddressMapping.DistributeEthernetPortOccupancy * portIndex;
            offsetValue += AddressMapping.DistributeEthernetPortScannerYAddr;
            //计算每个扫描板的偏移地址
            int scannerOffset = AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy;
            // For example, with X and Y widths of 2 and scannerIndex 3, this step adds 12 before
            // the Y width is added.
            offsetValue += scannerOffset * scannerIndex;
            //计算该参数的偏移地址
            offsetValue += AddressMapping.DistributeEthernetPortScannerYOccupancy;
            //计算高16位地址
            highAddr = (ushort)(offsetValue >> 16);
            //计算低16位地址
            lowAddr = (ushort)(offsetValue);

            // As in the X read, a Y width over 255 would be truncated by the byte cast.
            byte readLength = (byte)(AddressMapping.DistributeEthernetPortScannerYOccupancy);

            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, readLength, beginRequestEvent, recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Decodes the indices exactly as the X parser does, subtracting 0x04000000 rather than the
        /// Y base, then checks the reply against the Y width. The indices are set even when false
        /// is returned.
        /// </summary>
        static public bool ParseDistributeEthernetPortScannerY(PackageRequestReadData pack,
            out int portIndex, out int scannerIndex, out int ethernetPortScannerY)
        {
            //得到真是的Addr
            uint totalAddra = ((uint)(pack.HighAddr << 16) + pack.LowAddr);
            uint num = totalAddra - 0x04000000u;
            portIndex = (int)(num / AddressMapping.DistributeEthernetPortOccupancy);
            uint leaveNum = num - (uint)(portIndex * AddressMapping.DistributeEthernetPortOccupancy);
            scannerIndex = (int)(leaveNum / (AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy));
            if (false == IsPackageIntegrated(pack, AddressMapping.DistributeEthernetPortScannerYOccupancy))
            {
                ethernetPortScannerY = 0;
                return false;
            }
            ParseData(pack, out ethernetPortScannerY);
            return true;
        }

        /// <summary>
        /// Writes one scanner's Y value at the address the Y read builds; the data buffer and the
        /// write length both use the Y width.
        /// </summary>
        static public PackageRequestWriteData SetDistributeEthernetPortScannerY(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag, bool bBroadcast,
            int portIndex, int scannerIndex, int ethernetPortScannerY,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;

            PatchDataWithoutUnLockCodes(out data, AddressMapping.DistributeEthernetPortScannerYOccupancy, ethernetPortScannerY);

            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = (ushort)AddressMapping.DistributeEthernetPortScannerYAddr;
            //HIWORD 地址
            ushort highAddr = (ushort)AddressMapping.DistributeEthernetPortScannerYAddr;
            //计算每个扫描板的偏移地址
            int scannerOffset = AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy;
            // This is the same three-term sum as the X write, with the Y base in place of the X
            // base.
            long offsetValue = AddressMapping.DistributeEthernetPortOccupancy * portIndex
                + AddressMapping.DistributeEthernetPortScannerYAddr
                + scannerOffset * scannerIndex;
            //计算该参数的偏移地址
            offsetValue += AddressMapping.DistributeEthernetPortScannerYOccupancy;
            //计算高16位地址
            highAddr = (ushort)(offsetValue >> 16);
            //计算低16位地址
            lowAddr = (ushort)(offsetValue);

            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, bBroadcast,
                data, AddressMapping.DistributeEthernetPortScannerYOccupancy, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region 获取/设置分母口网口接收卡扫描控制参数 XY方向扫描参数
        /// <summary>
        /// Reads both X and Y of one scanner in one request. The address is the scanner's slot
        /// start with no extra width added, and readLength is X width plus Y width. For example,
        /// with widths of 2 and 2, port 0 and scanner 1, the address is the X base plus 4 and 4
        /// bytes are read.
        /// </summary>
        static public PackageRequestReadData ReadDistributeEthernetPortScannerXY(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag,
            int portIndex, int scannerIndex,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;
            //HIWORD 地址
            ushort highAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;
            //计算每个分母口拓展卡的偏移地址
            long offsetValue = AddressMapping.DistributeEthernetPortOccupancy * portIndex;
            offsetValue += AddressMapping.DistributeEthernetPortScannerXAddr;
            //计算每个扫描板的偏移地址
            int scannerOffset = AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy;
            // Unlike the single-axis reads, no width is added after this step, so the address
            // stays at the start of the scanner's slot.
            offsetValue += scannerOffset * scannerIndex;
            //计算高16位地址
            highAddr = (ushort)(offsetValue >> 16);
            //计算低16位地址
            lowAddr = (ushort)(offsetValue);

            // The combined width is cast to byte, so a sum above 255 is truncated.
            byte readLength = (byte)(AddressMapping.DistributeEthernetPortScannerXOccupancy
                + AddressMapping.DistributeEthernetPortScannerYOccupancy);

            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, readLength, beginRequestEvent, recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Decodes the indices like the single-axis parsers and checks the reply against the
        /// combined width. It then splits one int: the low 16 bits are X and the bits from 16 up
        /// are Y.
        /// </summary>
        static public bool ParseDistributeEthernetPortScannerXY(PackageRequestReadData pack,
            out int portIndex, out int scannerIndex,
            out int ethernetPortScannerX, out int ethernetPortScannerY)
        {
            //得到真是的Addr
            uint totalAddra = ((uint)(pack.HighAddr << 16) + pack.LowAddr);
            uint num = totalAddra - 0x04000000u;
            portIndex = (int)(num / AddressMapping.DistributeEthernetPortOccupancy);
            uint leaveNum = num - (uint)(portIndex * AddressMapping.DistributeEthernetPortOccupancy);
            scannerIndex = (int)(leaveNum / (AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy));
            if (false == IsPackageIntegrated(pack, AddressMapping.DistributeEthernetPortScannerXOccupancy
                + AddressMapping.DistributeEthernetPortScannerYOccupancy))
            {
                ethernetPortScannerX = 0;
                ethernetPortScannerY = 0;
                return false;
            }
            int TmpData;
            ParseData(pack, out TmpData);
            // For example, TmpData 0x00020001 gives X = 1 and Y = 2.
            ethernetPortScannerX = TmpData & 0xFFFF;
            // >> on an int is an arithmetic shift, so if bit 31 is set Y comes out negative.
            ethernetPortScannerY = TmpData >> 16;
            return true;
        }

        /// <summary>
        /// Writes X and Y of one scanner in one request at the slot start used by the scannerIndex
        /// overload of ReadDistributeEthernetPortScannerXY. The combined width serves as both the
        /// buffer width and the write length.
        /// </summary>
        static public PackageRequestWriteData SetDistributeEthernetPortScannerXY(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag, bool bBroadcast,
            int portIndex, int scannerIndex, int ethernetPortScannerX, int ethernetPortScannerY,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;

            // The two axes are packed into one int before they are laid into the combined X+Y slot
            // width. For example, X=1 and Y=2 give 0x00020001.
            int tmp = (ethernetPortScannerY << 16) + ethernetPortScannerX;

            // X is added rather than masked, so an X above 0xFFFF or a negative X carries into, or
            // borrows from, the Y half of tmp; only the low 16 bits of Y survive the shift.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.DistributeEthernetPortScannerXOccupancy
                + AddressMapping.DistributeEthernetPortScannerYOccupancy, tmp);

            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;
            //HIWORD 地址
            ushort highAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;
            //计算每个扫描板的偏移地址
            int scannerOffset = AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy;
            // This is the same sum as the XY read, with no width added after the scanner stride.
            long offsetValue = AddressMapping.DistributeEthernetPortOccupancy * portIndex
                + AddressMapping.DistributeEthernetPortScannerXAddr
                + scannerOffset * scannerIndex;
            //计算高16位地址
            highAddr = (ushort)(offsetValue >> 16);
            //计算低16位地址
            lowAddr = (ushort)(offsetValue);

            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, bBroadcast,
                data, AddressMapping.DistributeEthernetPortScannerXOccupancy + AddressMapping.DistributeEthernetPortScannerYOccupancy,
                beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region 获取/设置分母口网口接收卡扫描控制参数 批量设置XY方向扫描参数
        /// <summary>
        /// This overload of ReadDistributeEthernetPortScannerXY returns a file package. It takes a
        /// fileName instead of a scannerIndex, starts at the X base of the port block with no
        /// scanner offset, and asks for DistributeEthernetPortOccupancy bytes, the full port block
        /// size.
        /// </summary>
        static public PackageRequestReadFile ReadDistributeEthernetPortScannerXY(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag,
            int portIndex, String fileName,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = (ushort)(AddressMapping.DistributeEthernetPortScannerXAddr);
            //HIWORD 地址
            ushort highAddr = (ushort)(AddressMapping.DistributeEthernetPortScannerXAddr);
            //计算每个扫描板的偏移地址;
            long offsetValue = AddressMapping.DistributeEthernetPortOccupancy * portIndex;
            //计算该参数的偏移地址
            offsetValue += AddressMapping.DistributeEthernetPortScannerXAddr;
            //计算高16位地址
            highAddr = (ushort)(offsetValue >> 16);
            //计算低16位地址
            lowAddr = (ushort)(offsetValue);

            // The length goes in without a byte cast here, unlike the readLength of the
            // single-value reads.
            PackageRequestReadFile package = new PackageRequestReadFile(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, AddressMapping.DistributeEthernetPortOccupancy, fileName, beginRequestEvent, recvReplyEvent);

            return package;
        }

        /// <summary>
        /// Accepts the reply only when the file at pack.FileNameWithPath exists and is exactly one
        /// port block long; otherwise it returns false with portIndex 0 and fileName empty. Only
        /// after both checks does it take the path and derive portIndex from the address, as the
        /// other parsers do; no scanner index is produced.
        /// </summary>
        static public bool ParseDistributeEthernetPortScannerXY(PackageRequestReadFile pack,
            out int portIndex, out String fileName)
        {
            portIndex = 0;
            fileName = "";            
            // 判断文件的大小
            if (false == File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo theFile = new FileInfo(pack.FileNameWithPath);
            // A file of any other size, larger or smaller, is rejected.
            if (theFile.Length != AddressMapping.DistributeEthernetPortOccupancy)
            {
                return false;
            }
            fileName = pack.FileNameWithPath;
            //得到真是的Addr
            uint totalAddra = (uint)((pack.HighAddr << 16) + pack.LowAddr);
            // For example, with a port block of 0x1000, an address 0x3000 above 0x04000000 gives
            // portIndex 3.
            uint num = totalAddra - 0x04000000u;
            portIndex = (int)(num / AddressMapping.DistributeEthernetPortOccupancy);
        
            return true;
        }

        /// <summary>
        /// Builds the file write for a whole port block, starting at the same address the file read
        /// uses. fileName and offset are passed unchanged to PackageRequestWriteFile; neither is
        /// checked here.
        /// </summary>
        static public PackageRequestWriteFile SetDistributeEthernetPortScannerXY(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag, bool bBroadcast,
            int portIndex, String fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;
            //HIWORD 地址
            ushort highAddr = (ushort)AddressMapping.DistributeEthernetPortScannerXAddr;

            //计算写入配置数据包的偏移地址
            long offsetValue = AddressMapping.DistributeEthernetPortOccupancy * portIndex
                + AddressMapping.DistributeEthernetPortScannerXAddr;
            //计算高16位地址
            highAddr = (ushort)(offsetValue >> 16);
            //计算低16位地址
            lowAddr = (ushort)(offsetValue);

            PackageRequestWriteFile package = new PackageRequestWriteFile(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, bBroadcast,
                fileName, offset, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion

        #region 获取/设置分母口网口接收卡数量/扫描板数量配置(LCT 1.3.0)
        /// <summary>
        /// Reads the card or scan-board count of one port, with the field chosen by cardType.
        /// portIndex is reduced modulo 8. Ports 0 to 3 sit at
        /// DistributeNumberOfCardOrBoardInPortAddr plus portIndex times the per-port pair width;
        /// ports 4 to 7 use index minus 4 with DistributePortAddr added on top. Within a port,
        /// (int)cardType times the single-count width picks the field.
        /// </summary>
        static public PackageRequestReadData ReadDistributeNumberOfCardOrScanBoardInPort(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag,
            int portIndex, CardType cardType,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = 0x00;
            //HIWORD 地址
            ushort highAddr = 0x00;

            // For example, portIndex 13 becomes 5, takes the upper branch and is addressed as
            // index 1 plus DistributePortAddr. A negative portIndex keeps its sign under % and
            // falls into the lower branch.
            portIndex %= 8;
            //计算该参数的偏移地址
            if (portIndex > 3)
            {
                portIndex -= 4;
                //计算高16位地址
                highAddr = (ushort)((AddressMapping.DistributeNumberOfCardOrBoardInPortAddr
                    + portIndex * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy + AddressMapping.DistributePortAddr
                    + (int)cardType * AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy) >> 16);
                //计算低16位地址
                lowAddr = (ushort)((AddressMapping.DistributeNumberOfCardOrBoardInPortAddr + AddressMapping.DistributePortAddr)
                    + portIndex * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy
                    + (int)cardType * AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy);
            }
            else
            {
                //计算高16位地址
                highAddr = (ushort)((AddressMapping.DistributeNumberOfCardOrBoardInPortAddr
                    + portIndex * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy
                    + (int)cardType * AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy) >> 16);
                //计算低16位地址
                lowAddr = (ushort)(AddressMapping.DistributeNumberOfCardOrBoardInPortAddr
                    + portIndex * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy
                    + (int)cardType * AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy);
            }

            // This is truncated to a byte, as in the other single-value reads.
            byte readLength = (byte)(AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy);

            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, readLength, beginRequestEvent, recvReplyEvent);

            return package;
        }
        /// <summary>
        /// Checks the reply width first; on failure portIndex is 0, cardType is its default and
        /// number is 0. Otherwise it reads the number and decodes the address in two tries. The
        /// first try assumes ports 0 to 3; if that gives an index above 3, it decodes again after
        /// removing DistributePortAddr and adds 4 to the result.
        /// </summary>
        static public bool ParseDistributeNumberOfCardOrScanBoardInPort(PackageRequestReadData pack,
            out int portIndex, out CardType cardType, out int number)
        {
            portIndex = 0;
            cardType = default(CardType);
            if (false == IsPackageIntegrated(pack, AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy))
            {
                number = 0;
                return false;
            }
            ParseData(pack, out number);
            // Unlike the scanner parsers, this subtracts the card-count base address rather than
            // 0x04000000, and does so in signed int arithmetic.
            int temp = (pack.HighAddr << 16) + pack.LowAddr;
            portIndex = (temp - AddressMapping.DistributeNumberOfCardOrBoardInPortAddr) / AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy;
            // For example, with a single-count width of 2 and a pair width of 4, an offset of 6
            // from the base gives port 6 / 4 = 1 and cardType (6 − 4) / 2 = 1.
            cardType = (CardType)((temp - AddressMapping.DistributeNumberOfCardOrBoardInPortAddr - portIndex * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy) / AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy);
            // The first pass decides the group: any index above 3 means the address is taken to
            // lie in the block shifted by DistributePortAddr.
            if (portIndex > 3)
            {
                portIndex = (temp - AddressMapping.DistributeNumberOfCardOrBoardInPortAddr - AddressMapping.DistributePortAddr) / AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy;
                portIndex = portIndex + 4;
                // portIndex - 4 undoes the +4 just applied, so the same port offset is removed
                // when cardType is computed.
                cardType = (CardType)((temp - AddressMapping.DistributeNumberOfCardOrBoardInPortAddr - (portIndex - 4) * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy - AddressMapping.DistributePortAddr) / AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy);
            }
            return true;
        }
        /// <summary>
        /// Writes a card or scan-board count using the same address rules as the read, including
        /// the modulo 8 and the shift for ports 4 to 7. The data buffer and the write length use
        /// the single-count width.
        /// </summary>
        static public PackageRequestWriteData SetDistributeNumberOfCardOrScanBoardInPort(string portName, byte addr, byte portAddr,
            ushort distributeAddr, int timeout, string tag, bool bBroadcast,
            int portIndex, CardType cardType, int number,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;

            PatchDataWithoutUnLockCodes(out data, AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy, number);

            byte controlCode = 0x03;

            //LOWORD 地址
            ushort lowAddr = 0x00;
            //HIWORD 地址
            ushort highAddr = 0x00;

            // As in the read, ports 8 and above wrap around, so port 8 writes to port 0's field.
            portIndex %= 8;
            //计算该参数的偏移地址
            if (portIndex > 3)
            {
                portIndex -= 4;
                //计算高16位地址
                highAddr = (ushort)((AddressMapping.DistributeNumberOfCardOrBoardInPortAddr
                    + portIndex * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy + AddressMapping.DistributePortAddr
                    + (int)cardType * AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy) >> 16);
                //计算低16位地址
                lowAddr = (ushort)((AddressMapping.DistributeNumberOfCardOrBoardInPortAddr + AddressMapping.DistributePortAddr)
                    + portIndex * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy
                    + (int)cardType * AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy);
            }
            else
            {
                //计算高16位地址
                highAddr = (ushort)((AddressMapping.DistributeNumberOfCardOrBoardInPortAddr
                    + portIndex * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy
                    + (int)cardType * AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy) >> 16);
                //计算低16位地址
                lowAddr = (ushort)(AddressMapping.DistributeNumberOfCardOrBoardInPortAddr
                    + portIndex * AddressMapping.DistributeNumOfCardAndBoardInPortOccupancy
                    + (int)cardType * AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy);
            }

            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, controlCode, portAddr, distributeAddr,
                highAddr, lowAddr, 0x00, timeout, tag, bBroadcast,
                data, AddressMapping.DistributeNumberOfCardOrBoardInPortOccupancy,
                beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion


        /// <summary>
        /// Writes one rectangle into data starting at beginIndex: X and Y take two bytes each with
        /// the low byte first, then Width and Height take one byte each. After each field,
        /// beginIndex advances by that field's Sender_OneKey occupancy, so any bytes of an
        /// occupancy beyond those written keep their old contents. The caller must size data to
        /// hold the whole region; the array is written in place.
        /// </summary>
        static private void MakeDVIEncryptKeyRegion(int beginIndex, Rectangle region, ref byte[] data)
        {

            data[beginIndex] = (byte)region.X;
            // For example, X = 0x0312 is stored as 0x12 then 0x03; bits above 15 are dropped.
            data[beginIndex + 1] = (byte)(region.X >> 8);
            beginIndex += AddressMapping.Sender_OneKeyOffsetXOccupancy;

            data[beginIndex] = (byte)region.Y;
            data[beginIndex + 1] = (byte)(region.Y >> 8);
            beginIndex += AddressMapping.Sender_OneKeyOffsetYOccupancy;

            // Only the low byte of Width is kept, so a width of 300 is stored as 44.
            data[beginIndex] = (byte)region.Width;
            beginIndex += AddressMapping.Sender_OneKeyWidthOccupancy;

            data[beginIndex] = (byte)region.Height;
        }

        /// <summary>
        /// Builds a zeroed buffer of ShowLastFrameWhenCableNotConectedOccupancy bytes and sets only
        /// byte 0, with bits 0-1 for the offline mode and bits 2-3 for the no-DVI mode. Black ORs
        /// in 0, and any mode other than the three tested leaves its bits clear, so both read back
        /// as 0.
        /// </summary>
        static private void MakeDisplayModeBytes(DisplayModeType offLineStatusType, DisplayModeType noDVIStatusType, out byte[] data)
        {
            data = new byte[AddressMapping.ShowLastFrameWhenCableNotConectedOccupancy];

            if (offLineStatusType == DisplayModeType.Black)
            {
                data[0] = (byte)(data[0] | 0x00);
            }
            else if (offLineStatusType == DisplayModeType.StopAtLastFrame)
            {
                data[0] = (byte)(data[0] | 0x01);
            }
            else if (offLineStatusType == DisplayModeType.SendLocalScreenFrame)
            {
                data[0] = (byte)(data[0] | 0x02);
            }

            if (noDVIStatusType == DisplayModeType.Black)
            {
                data[0] = (byte)(data[0] | 0x00);
            }
            else if (noDVIStatusType == DisplayModeType.StopAtLastFrame)
            {
                data[0] = (byte)(data[0] | 0x04);
            }
            else if (noDVIStatusType == DisplayModeType.SendLocalScreenFrame)
            {
                // For example, StopAtLastFrame offline and SendLocalScreenFrame for no DVI give
                // 0x01 | 0x08 = 0x09.
                data[0] = (byte)(data[0] | 0x08);
            }
        }

        /// <summary>
        /// Extracts the two bits at beginIndex and maps them to DisplayModeType; beginIndex 0 reads
        /// the offline field and 2 reads the no-DVI field written by MakeDisplayModeBytes. For
        /// example, byte 0x09 with beginIndex 2 gives (0x09 &gt;&gt; 2) &amp; 3 = 2.
        /// </summary>
        static private bool ParseDisplayModeByIndex(byte byteData, int beginIndex, out DisplayModeType statusType)
        {
            statusType = (DisplayModeType)255;

            int tmpNumber = (byteData >> beginIndex) & 0x03;
            // Enum.Parse accepts a numeric string even when no member has that value, so the
            // IsDefined check below is what rejects it, leaving statusType at 255 and returning
            // false.
            object value = Enum.Parse(typeof(DisplayModeType), tmpNumber.ToString());

            if (Enum.IsDefined(typeof(DisplayModeType), value))
            {
                statusType = (DisplayModeType)value;
                return true;
            }
            else
            {
                statusType = (DisplayModeType)255;
                return false;
            }
        }

        /// <summary>
        /// Builds the command bytes for a known external device: bytes 0 to 2 hold the device
        /// address, baud rate and device type, and a protocol template is copied in starting at
        /// FuncCard_WriteOutDeviceHeaderOccupancy. TemAndHum uses its own buffer length, template
        /// and copy length. LightSensor and the three Other types share the LightSensorProtocol
        /// template and lengths and differ only in the type byte. Any other deviceMode leaves data
        /// null and returns false.
        /// </summary>
        static private bool MakeOutDeviceBytes(byte outDeviceAddr, BaudRateType baudType, OutDeviceType deviceMode, out byte[] data)
        {
            switch (deviceMode)
            {
                case OutDeviceType.LightSensor:
                    {
                        data = new byte[AddressMapping.FuncCard_WriteOutDeviceOccupancy];
                        data[0] = outDeviceAddr;
                        data[1] = (byte)baudType;
                        data[2] = (byte)OutDeviceType.LightSensor;
                        System.Array.Copy(LightSensorProtocol, 0, data, AddressMapping.FuncCard_WriteOutDeviceHeaderOccupancy, AddressMapping.FuncCard_WriteOutDeviceProtocolOccupancy);
                    }
                    break;
                case OutDeviceType.TemAndHum:
                    {
                        data = new byte[AddressMapping.FuncCard_WriteTAndHumDeviceOccupancy];
                        data[0] = outDeviceAddr;
                        data[1] = (byte)baudType;
                        data[2] = (byte)OutDeviceType.TemAndHum;
                        System.Array.Copy(TemAndHumProtocol, 0, data, AddressMapping.FuncCard_WriteOutDeviceHeaderOccupancy, AddressMapping.FuncCard_WriteTAndHumDeviceProtocolOccupancy);
                    }
                    break;
                case OutDeviceType.Other1:
                    {
                        data = new byte[AddressMapping.FuncCard_WriteOutDeviceOccupancy];
                        data[0] = outDeviceAddr;
                        data[1] = (byte)baudType;
                        data[2] = (byte)OutDeviceType.Other1;
                        // Other1 reuses LightSensorProtocol; only byte 2 distinguishes it from a
                        // light-sensor command, and the same holds for Other2 and Other3.
                        System.Array.Copy(LightSensorProtocol, 0, data, AddressMapping.FuncCard_WriteOutDeviceHeaderOccupancy, AddressMapping.FuncCard_WriteOutDeviceProtocolOccupancy);
                    }
                    break;
                case OutDeviceType.Other2:
                    {
                        data = new byte[AddressMapping.FuncCard_WriteOutDeviceOccupancy];
                        data[0] = outDeviceAddr;
                        data[1] = (byte)baudType;
                        data[2] = (byte)OutDeviceType.Other2;
                        System.Array.Copy(LightSensorProtocol, 0, data, AddressMapping.FuncCard_WriteOutDeviceHeaderOccupancy, AddressMapping.FuncCard_WriteOutDeviceProtocolOccupancy);
                    }
                    break;
                case OutDeviceType.Other3:
                    {
                        data = new byte[AddressMapping.FuncCard_WriteOutDeviceOccupancy];
                        data[0] = outDeviceAddr;
                        data[1] = (byte)baudType;
                        data[2] = (byte)OutDeviceType.Other3;
                        System.Array.Copy(LightSensorProtocol, 0, data, AddressMapping.FuncCard_WriteOutDeviceHeaderOccupancy, AddressMapping.FuncCard_WriteOutDeviceProtocolOccupancy);
                    }
                    break;
                default:
                    data = null;
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same header layout, but the protocol bytes come from the caller and the buffer
        /// is exactly header plus protocol long. Only the address and baud bytes are written and no
        /// type byte is set, so any other header bytes stay zero. A null or empty protocol yields
        /// null and false.
        /// </summary>
        static private bool MakeOutDeviceBytes(byte outDeviceAddr, BaudRateType baudType, byte[] otherDeviceProtocol, out byte[] data)
        {
            if (otherDeviceProtocol == null || otherDeviceProtocol.Length == 0)
            {
                data = null;
                return false;
            }
            data = new byte[AddressMapping.FuncCard_WriteOutDeviceHeaderOccupancy + otherDeviceProtocol.Length];
            data[0] = outDeviceAddr;
            data[1] = (byte)baudType;
            System.Array.Copy(otherDeviceProtocol, 0, data, AddressMapping.FuncCard_WriteOutDeviceHeaderOccupancy, otherDeviceProtocol.Length);

            return true;
        }

        /// <summary>
        /// Turns each PowerOperateType in the list into one byte, in list order, by casting its
        /// enum value. A null list gives an empty array rather than null, and a value above 255
        /// keeps only its low byte.
        /// </summary>
        static private void MakeCtrlModeBytes(List<PowerOperateType> powerCtrleList, out byte[] data)
        {
            data = new byte[powerCtrleList == null ? 0 : powerCtrleList.Count];

            if (powerCtrleList != null)
            {
                for (int i = 0; i < powerCtrleList.Count; i++)
                {
                    data[i] = (byte)powerCtrleList[i];
                }
            }
        }

        /// <summary>
        /// Packs the first FuncCard_OperPowerNum open/close time pairs into a buffer of
        /// FuncCard_OperPowerOccupancy bytes. Each of the six time parts is converted by INT2BCD
        /// and placed at its FuncCard_*Index offset within the entry. The buffer is allocated
        /// before the check, so a null or short list returns false with a zero-filled array, and
        /// entries beyond FuncCard_OperPowerNum are ignored.
        /// </summary>
        static private bool MakePowerOperTime(List<PowerOperateTime> powerOperTime, out byte[] data)
        {
            data = new byte[AddressMapping.FuncCard_OperPowerOccupancy];

            if (powerOperTime == null || powerOperTime.Count < AddressMapping.FuncCard_OperPowerNum)
                return false;

            int tmpIndex = 0;
            for (int i = 0; i < AddressMapping.FuncCard_OperPowerNum; ++i)
            {
                data[tmpIndex + AddressMapping.FuncCard_OpenTimeHourIndex] = INT2BCD(powerOperTime[i].OpenTime.Hour);
                data[tmpIndex + AddressMapping.FuncCard_OpenTimeMinuteIndex] = INT2BCD(powerOperTime[i].OpenTime.Minute);
                data[tmpIndex + AddressMapping.FuncCard_OpenTimeSecondIndex] = INT2BCD(powerOperTime[i].OpenTime.Second);
                data[tmpIndex + AddressMapping.FuncCard_CloseTimeHourIndex] = INT2BCD(powerOperTime[i].CloseTime.Hour);
                data[tmpIndex + AddressMapping.FuncCard_CloseTimeMinuteIndex] = INT2BCD(powerOperTime[i].CloseTime.Minute);
                data[tmpIndex + AddressMapping.FuncCard_CloseTimeSecondIndex] = INT2BCD(powerOperTime[i].CloseTime.Second);
                // Each entry advances by the open width plus the close width, so entry i starts at
                // i × (open width + close width).
                tmpIndex += AddressMapping.FuncCard_OpenPowerTimeOccupancy + AddressMapping.FuncCard_ClosePowerTimeOccupancy;
            }

            return true;
        }
    }
}
