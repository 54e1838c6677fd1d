/*
 * Builds request packages that read or write fields on a sender card, and parses the replies back
 * into values. Each Read* method adds port, scanner or card-type offsets to a base address from
 * AddressMapping and splits the 32-bit result into high and low 16-bit halves. It wraps those
 * halves with the field's byte count in a PackageRequestReadData. Each Set* method packs its value
 * into bytes of the same size with PatchDataWithoutUnLockCodes and wraps them in a
 * PackageRequestWriteData at the same address. The matching Parse* method takes the answered read
 * package, rebuilds the address to recover the indices, checks completeness with
 * IsPackageIntegrated against the same size, and decodes the payload with ParseData. The file
 * overloads move a whole port block through PackageRequestReadFile and PackageRequestWriteFile,
 * and all methods shown are static and keep no state between calls.
 */
using System;
using System.IO;

using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 每个协议函数都由以下几个部分组成：
    /// 1.WritePack打包协议函数。即将需要参数打包成一个帧消息通过参数返回，方便发送线程发送消息。
    /// 2.ReceivePackParser帧消息解析协议方法。对收到的帧消息包，按照计算机或者板卡协议进行解析。
    /// 3.ReadPack打包读取线程所需的缓冲参数。一般为上位机读取缓冲参数，以发送线程发送读取帧消息。
    /// </summary>
    public partial class TGProtocolParser
    {
        #region 计算机/服务端发送还原发送卡参数帧消息协议
        /// <summary>
        /// 还原发送卡参数帧消息打包
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="writeData"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData RestoreSenderConfig(
           string portName, byte addr, int timeout, string tag, bool bBroadcast,
           byte[] writeData, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Splits the 32-bit address into two 16-bit halves. Shifting right by 16 keeps the
            // upper half, and the ushort cast keeps only the lower 16 bits, so 0x12345678 becomes
            // high 0x1234 and low 0x5678. Every package constructor in this class takes addresses
            // in this split form.
            ushort highAddr = (ushort)(AddressMapping.BackUpFileAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.BackUpFileAddr);

            // The whole writeData buffer goes into one package, with its Length as the byte count.
            // writeData must therefore not be null, and its size is not checked against any field
            // size here.
            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr,
                0, timeout, tag, bBroadcast, writeData, writeData.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region 计算机/服务端发送以太网串口扫描器X参数帧消息协议
        /// <summary>
        /// 读取以太网串口扫描器X参数帧消息打包。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr">卡、扫描板地址</param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="portIndex">要读取的网口索引（从0开始）</param>
        /// <param name="scannerIndex">要读取的扫描器索引（从0开始）</param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadEthernetPortScannerX(
            string portName, byte addr, int timeout, string tag, int portIndex, int scannerIndex,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Address = EthernetPortOccupancy per port index + the ScannerX base + (X occupancy +
            // Y occupancy) per scanner index + the X occupancy. Each scanner index therefore
            // advances by the combined size of one X field and one Y field. For port 1, scanner 2,
            // the sum is one port stride plus two pair strides on top of the base terms.
            ushort highAddr = (ushort)(((AddressMapping.EthernetPortOccupancy * portIndex )+ AddressMapping.EthernetPortScannerXAddr + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex + AddressMapping.EthernetPortScannerXOccupancy) >> 16);
            // This is the same sum as the line above, without the shift; the ushort cast drops
            // everything above bit 15. Both lines must keep identical sums, or the two halves
            // describe different addresses.
            ushort lowAddr = (ushort)((AddressMapping.EthernetPortOccupancy * portIndex )+ AddressMapping.EthernetPortScannerXAddr + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex + AddressMapping.EthernetPortScannerXOccupancy);
            // Requests exactly EthernetPortScannerXOccupancy bytes. ParseEthernetPortScannerX
            // checks the reply against the same size, so the two must change together.
            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, AddressMapping.EthernetPortScannerXOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析以太网串口扫描器X参数帧消息。
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="portIndex">要读取的网口索引（从0开始）</param>
        /// <param name="scannerIndex">要读取的扫描器索引（从0开始）</param>
        /// <param name="ethernetPortScannerX"></param>
        /// <returns></returns>
        public static bool ParseEthernetPortScannerX(PackageRequestReadData pack, out int portIndex, out int scannerIndex, out int ethernetPortScannerX)
        {
            // Rebuilds the 32-bit address from the two halves the read request carried. This is
            // the inverse of the split done when the request was built.
            uint addr = ((uint)pack.HighAddr << 16) + pack.LowAddr;
            // Offsets are measured from the fixed base 0x03000000. The subtraction is unsigned, so
            // an address below that base wraps around and yields very large indices.
            uint temp = addr - 0x03000000;
            // Integer division by the port stride gives the port index. With a stride S, an offset
            // of 2S plus any remainder smaller than S yields port 2.
            portIndex = (int)(temp / AddressMapping.EthernetPortOccupancy);

            // Removing the port's share leaves the offset inside that port's block. Dividing it by
            // the X+Y pair stride gives the scanner index.
            uint temp2 = temp - (uint)(portIndex * AddressMapping.EthernetPortOccupancy);
            scannerIndex = (int)(temp2 / (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy));

            // Both indices are assigned before this check. On an incomplete reply the caller still
            // receives them, while the value is set to 0 and the method returns false.
            if (!IsPackageIntegrated(pack, AddressMapping.EthernetPortScannerXOccupancy))
            {
                ethernetPortScannerX = 0;
                return false;
            }
            // ParseData decodes the payload into a single int. It runs only after the package is
            // confirmed to hold the full X field.
            ParseData(pack, out ethernetPortScannerX);
            return true;
        }

        /// <summary>
        /// 配置以太网串口扫描器X
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="portIndex"></param>
        /// <param name="scannerIndex"></param>
        /// <param name="ethernetPortScannerX"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetEthernetPortScannerX(
            string portName, byte addr, int timeout, string tag, bool bBroadcast, int portIndex, int scannerIndex, int ethernetPortScannerX,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // PatchDataWithoutUnLockCodes fills data from the value at the X field's size. That
            // same occupancy is passed as the write length below, so the buffer and the declared
            // length agree.
            byte[] data = null;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.EthernetPortScannerXOccupancy, ethernetPortScannerX);

            // Uses the same address sum as ReadEthernetPortScannerX, so a write followed by a read
            // reaches the same location.
            ushort highAddr = (ushort)(((AddressMapping.EthernetPortOccupancy * portIndex )+ AddressMapping.EthernetPortScannerXAddr + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex + AddressMapping.EthernetPortScannerXOccupancy) >> 16);
            ushort lowAddr = (ushort)((AddressMapping.EthernetPortOccupancy * portIndex )+ AddressMapping.EthernetPortScannerXAddr + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex + AddressMapping.EthernetPortScannerXOccupancy);

            // The write package carries the packed bytes together with the target address and
            // broadcast flag. The matching reply is delivered through recvReplyEvent.
            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, bBroadcast, data, AddressMapping.EthernetPortScannerXOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 读取以太网串口扫描器Y参数帧消息打包。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr">卡、扫描板地址</param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="portIndex">要读取的网口索引（从0开始）</param>
        /// <param name="scannerIndex">要读取的扫描器索引（从0开始）</param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadEthernetPortScannerY(
            string portName, byte addr, int timeout, string tag, int portIndex, int scannerIndex,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Y address = port block + ScannerY base + the Y occupancy + the pair stride per
            // scanner index. The terms are ordered differently from the X formula, but only the
            // base and the added occupancy differ.
            ushort highAddr = (ushort)(((AddressMapping.EthernetPortOccupancy * portIndex) + AddressMapping.EthernetPortScannerYAddr + AddressMapping.EthernetPortScannerYOccupancy + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex ) >> 16);
            ushort lowAddr = (ushort)((AddressMapping.EthernetPortOccupancy * portIndex) + AddressMapping.EthernetPortScannerYAddr + AddressMapping.EthernetPortScannerYOccupancy + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex);
            // Reads EthernetPortScannerYOccupancy bytes. This length must match the integrity
            // check in ParseEthernetPortScannerY.
            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, AddressMapping.EthernetPortScannerYOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析以太网串口扫描器Y参数帧消息。
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="portIndex">要读取的网口索引（从0开始）</param>
        /// <param name="scannerIndex">要读取的扫描器索引（从0开始）</param>
        /// <param name="ethernetPortScannerY"></param>
        /// <returns></returns>
        public static bool ParseEthernetPortScannerY(PackageRequestReadData pack, out int portIndex, out int scannerIndex, out int ethernetPortScannerY)
        {
            // Decodes the same way as ParseEthernetPortScannerX. It recombines the halves,
            // subtracts 0x03000000, divides by the port stride, then divides the remainder by the
            // X+Y pair stride.
            uint addr = ((uint)pack.HighAddr << 16) + pack.LowAddr;
            uint temp = addr - 0x03000000;
            portIndex = (int)(temp / AddressMapping.EthernetPortOccupancy);

            uint temp2 = temp - (uint)(portIndex * AddressMapping.EthernetPortOccupancy);
            scannerIndex = (int)(temp2 / (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy));

            // If the reply is incomplete, the indices keep their decoded values, only the Y value
            // is zeroed, and the method returns false.
            if (!IsPackageIntegrated(pack, AddressMapping.EthernetPortScannerYOccupancy))
            {

                ethernetPortScannerY = 0;
                return false;
            }
            // ParseData fills the Y value directly from the payload; no range check is applied to
            // it.
            ParseData(pack, out ethernetPortScannerY);
            return true;
        }

        /// <summary>
        /// 配置以太网串口扫描器Y
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="portIndex"></param>
        /// <param name="scannerIndex"></param>
        /// <param name="ethernetPortScannerY"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetEthernetPortScannerY(
            string portName, byte addr, int timeout, string tag, bool bBroadcast, int portIndex, int scannerIndex, int ethernetPortScannerY,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The Y value is packed at the Y field's size, and that size is also given as the
            // write length.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.EthernetPortScannerYOccupancy, ethernetPortScannerY);

            // Mirrors the address sum of ReadEthernetPortScannerY, so reads and writes of Y hit
            // the same location.
            ushort highAddr = (ushort)(((AddressMapping.EthernetPortOccupancy * portIndex ) + AddressMapping.EthernetPortScannerYAddr + AddressMapping.EthernetPortScannerYOccupancy + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex) >> 16);
            ushort lowAddr = (ushort)((AddressMapping.EthernetPortOccupancy * portIndex ) + AddressMapping.EthernetPortScannerYAddr + AddressMapping.EthernetPortScannerYOccupancy + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex);

            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, bBroadcast, data, AddressMapping.EthernetPortScannerYOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }


        /// <summary>
        /// 读取以太网串口扫描器XY参数帧消息打包。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="portIndex">要读取的网口索引（从0开始）</param>
        /// <param name="scannerIndex">要读取的扫描器索引（从0开始）</param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadEthernetPortScannerXY(
            string portName, byte addr, int timeout, string tag, int portIndex, int scannerIndex,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Starts at the scanner's pair base without the extra occupancy term the single X and
            // Y methods add. One read therefore spans both fields of the pair.
            ushort highAddr = (ushort)(((AddressMapping.EthernetPortOccupancy * portIndex )+ AddressMapping.EthernetPortScannerXAddr + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex ) >> 16);
            ushort lowAddr = (ushort)((AddressMapping.EthernetPortOccupancy * portIndex )+ AddressMapping.EthernetPortScannerXAddr + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex);
            // The length is the X occupancy plus the Y occupancy, so both fields come back in a
            // single frame.
            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析以太网串口扫描器XY参数帧消息。
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="portIndex">要读取的网口索引（从0开始）</param>
        /// <param name="scannerIndex">要读取的扫描器索引（从0开始）</param>
        /// <param name="ethernetPortScannerX"></param>
        /// <param name="ethernetPortScannerY"></param>
        /// <returns></returns>
        public static bool ParseEthernetPortScannerXY(PackageRequestReadData pack, out int portIndex, out int scannerIndex, out int ethernetPortScannerX, out int ethernetPortScannerY)
        {
            // Recovers port and scanner indices with the same base subtraction and divisions as
            // the single-field parsers.
            uint addr = ((uint)pack.HighAddr << 16) + pack.LowAddr;
            uint temp = addr - 0x03000000;
            portIndex = (int)(temp / AddressMapping.EthernetPortOccupancy);

            uint temp2 = temp - (uint)(portIndex * AddressMapping.EthernetPortOccupancy);
            scannerIndex = (int)(temp2 / (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy));

            // The reply must hold the combined X+Y length. Otherwise both values are zeroed and
            // false is returned, while the indices stay set.
            if (!IsPackageIntegrated(pack, AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy))
            {
                ethernetPortScannerX = 0;
                ethernetPortScannerY = 0;
                return false;
            }

            int ret;
            // ParseData returns both fields packed in one int.
            ParseData(pack, out ret);
            // X is taken from the low 16 bits and Y from the upper bits, reversing the packing in
            // SetEthernetPortScannerXY. For example, ret 0x00050003 gives X = 3 and Y = 5. Because
            // >> on an int is arithmetic, a payload with bit 31 set gives a negative Y.
            ethernetPortScannerX = ret & 0xFFFF;
            ethernetPortScannerY = ret >> 16;
            return true;
        }

        /// <summary>
        /// 配置以太网串口扫描器XY参数
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="portIndex"></param>
        /// <param name="scannerIndex"></param>
        /// <param name="ethernetPortScannerX"></param>
        /// <param name="ethernetPortScannerY"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetEthernetPortScannerXY(
            string portName, byte addr, int timeout, string tag, bool bBroadcast, int portIndex, int scannerIndex, int ethernetPortScannerX, int ethernetPortScannerY,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // Both coordinates are combined into one integer so they can be written in a single
            // frame. For example, X=1 and Y=2 give 0x00020001.
            int xy = (ethernetPortScannerY << 16) + ethernetPortScannerX;
            // The combined int is written at the summed X+Y size. X is added rather than masked,
            // so it must fit in 16 bits; a negative X, or one above 0xFFFF, carries into the Y
            // half.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy, xy);

            // Same pair-base address as ReadEthernetPortScannerXY, with no extra occupancy term.
            ushort highAddr = (ushort)(((AddressMapping.EthernetPortOccupancy * portIndex) + AddressMapping.EthernetPortScannerXAddr + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex ) >> 16);
            ushort lowAddr = (ushort)((AddressMapping.EthernetPortOccupancy * portIndex) + AddressMapping.EthernetPortScannerXAddr + (AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy) * scannerIndex);

            // The write length is the combined size, matching the buffer produced above.
            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, bBroadcast, data, AddressMapping.EthernetPortScannerXOccupancy + AddressMapping.EthernetPortScannerYOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 读取以太网口扫描代码段
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="portIndex"></param>
        /// <param name="fileName"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadFile ReadEthernetPortScannerXY(string portName, byte addr, int timeout, string tag, int portIndex, string fileName, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // The file overload addresses the start of the port's scanner area: the ScannerX base
            // plus the port block. No scanner offset is added, so a transfer begins at the first
            // scanner.
            ushort highAddr = (ushort)(((AddressMapping.EthernetPortOccupancy * portIndex) + AddressMapping.EthernetPortScannerXAddr) >> 16);
            ushort lowAddr = (ushort)((AddressMapping.EthernetPortOccupancy * portIndex) + AddressMapping.EthernetPortScannerXAddr);

            // Requests a whole port block, EthernetPortOccupancy bytes, to be saved under fileName
            // rather than returned in memory.
            PackageRequestReadFile package = new PackageRequestReadFile(portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                                                    timeout, tag, AddressMapping.EthernetPortOccupancy, fileName, beginRequestEvent, recvReplyEvent);

            return package;

        }
        /// <summary>
        /// 解析以太网口代码段
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="portIndex"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool ParseEthernetPortScannerXY(PackageRequestReadFile pack, out int portIndex, out string fileName)
        {
            // Outputs are preset, so every early return leaves portIndex at 0 and fileName empty.
            portIndex = 0;
            fileName = "";
            // Success depends on the file on disk named by FileNameWithPath, not on any in-memory
            // payload. A missing file returns false.
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            else
            {
                FileInfo fileInfo = new FileInfo(pack.FileNameWithPath);
                // A file whose length differs from one port block is rejected, for example a
                // partial transfer. Only an exact size match continues.
                if (fileInfo.Length != AddressMapping.EthernetPortOccupancy)
                {
                    return false;
                }
                else
                {
                    fileName = pack.FileNameWithPath;
                    // The port index is recovered as in the data parsers: rebuild the address,
                    // subtract 0x03000000 and divide by the port stride.
                    uint addr = ((uint)pack.HighAddr << 16) + pack.LowAddr;
                    uint temp = addr - 0x03000000;
                    portIndex = (int)(temp / AddressMapping.EthernetPortOccupancy);
                    return true;
                }
            }

        }
        /// <summary>
        /// 下载以太网口代码段
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="portIndex"></param>
        /// <param name="fileName"></param>
        /// <param name="offset"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteFile SetEthernetPortScannerXY(string portName, byte addr, int timeout, string tag, bool bBroadcast, int portIndex, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // Uses the same start address as the file read, so a block read from a port can be
            // written back to that same port.
            ushort highAddr = (ushort)(((AddressMapping.EthernetPortOccupancy * portIndex) + AddressMapping.EthernetPortScannerXAddr) >> 16);
            ushort lowAddr = (ushort)((AddressMapping.EthernetPortOccupancy * portIndex) + AddressMapping.EthernetPortScannerXAddr);

            // fileName and offset are handed unchanged to the write-file package; this method
            // applies no checks of its own to them.
            PackageRequestWriteFile package = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                                                    timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);

            return package;

        }


        /// <summary>
        /// 读取网口/扫描测型卡数量
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="portIndex">要读取的网口索引（从0开始）</param>
        /// <param name="cardType"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadNumberOfCardOrScanBoardInPort(
            string portName, byte addr, int timeout, string tag, int portIndex, CardType cardType,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Ports below New16PortOccupancy use NumberOfCardOrBoardInPortAddr. Other ports use
            // NumberOfCardOrBoardInPort16Addr, with the index reduced by 8. Within either block,
            // each port takes NumOfCardAndBoardInPortOccupancy bytes and each card type takes
            // NumberOfCardOrBoardInPortOccupancy bytes. The offset is therefore port × portStride
            // + (int)cardType × typeStride.
            ushort highAddr = 0;
            ushort lowAddr = 0;
            if (portIndex < AddressMapping.New16PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPortAddr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy + (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy) >> 16);
                lowAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPortAddr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy + (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy));
            }
            else
            {
                // portIndex is a value parameter, so this reduction affects only the address
                // computed here, not the caller's variable.
                portIndex -= 8;
                highAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPort16Addr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy + (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy) >> 16);
                lowAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPort16Addr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy + (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy));
            }


            // Reads a single count field of NumberOfCardOrBoardInPortOccupancy bytes. The parser
            // checks the reply against the same size.
            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, AddressMapping.NumberOfCardOrBoardInPortOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析网口/扫描测型卡数量
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="portIndex">要读取的网口索引（从0开始）</param>
        /// <param name="cardType"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public static bool ParseNumberOfCardOrScanBoardInPort(PackageRequestReadData pack, out int portIndex, out CardType cardType, out int number)
        {
            // Preset so that an incomplete reply leaves portIndex and cardType at 0.
            portIndex = 0;
            cardType = 0;

            // On failure, number is also set to 0 and the address is not decoded at all.
            if (!IsPackageIntegrated(pack, AddressMapping.NumberOfCardOrBoardInPortOccupancy))
            {
                number = 0;
                return false;
            }
            ParseData(pack, out number);
            // This address is an Int32, unlike the uint in the scanner parsers. An address below a
            // base therefore produces a negative difference instead of wrapping.
            Int32 addr = (pack.HighAddr << 16) + pack.LowAddr;
            // The address is first decoded against the lower block's base. A result at or above
            // New16PortOccupancy means the address lies beyond that range, and the second block is
            // used instead.
            portIndex = (int)(addr - AddressMapping.NumberOfCardOrBoardInPortAddr) / AddressMapping.NumOfCardAndBoardInPortOccupancy;
            if (portIndex >= AddressMapping.New16PortOccupancy)
            {
                // Decodes relative to the second block. The remainder after the port part, divided
                // by the type stride, gives the card type. For example, an offset of 3 ×
                // portStride + 1 × typeStride gives local port 3 and card type 1.
                portIndex = (int)(addr - AddressMapping.NumberOfCardOrBoardInPort16Addr) / AddressMapping.NumOfCardAndBoardInPortOccupancy;
                cardType = (CardType)((addr - AddressMapping.NumberOfCardOrBoardInPort16Addr - portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy) / AddressMapping.NumberOfCardOrBoardInPortOccupancy);
                // Adds New16PortOccupancy back, so the caller receives an index counted across
                // both blocks.
                portIndex = portIndex + AddressMapping.New16PortOccupancy;
            }
            else
            {
                // Lower-block card type: the remainder within the port, divided by the per-type
                // field size.
                cardType = (CardType)((addr - AddressMapping.NumberOfCardOrBoardInPortAddr - portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy) / AddressMapping.NumberOfCardOrBoardInPortOccupancy);
            }
            return true;
        }

        /// <summary>
        /// 配置网口/扫描测型卡数量
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="portIndex"></param>
        /// <param name="cardType"></param>
        /// <param name="number"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetNumberOfCardOrScanBoardInPort(
            string portName, byte addr, int timeout, string tag, bool bBroadcast, int portIndex, CardType cardType, int number,
            BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data = null;
            // The count is packed at the same size the read and parse methods use for this field.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.NumberOfCardOrBoardInPortOccupancy, number);

            ushort highAddr = 0;
            ushort lowAddr = 0;
            // Selects the address with the same two-block rule as
            // ReadNumberOfCardOrScanBoardInPort, so writes and reads address the same field.
            if (portIndex < AddressMapping.New16PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPortAddr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy + (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy) >> 16);
                lowAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPortAddr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy + (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy));
            }
            else
            {
                // As in the read method, this reduction stays local because portIndex is passed by
                // value.
                portIndex -= 8;
                highAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPort16Addr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy + (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy) >> 16);
                lowAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPort16Addr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy + (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy));
            }

            // beginRequestEvent and recvReplyEvent default to null here, so callers may omit them.
            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, bBroadcast, data, AddressMapping.NumberOfCardOrBoardInPortOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 设置自由虚拟网口
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="portIndex"></param>
        /// <param name="number"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
         public static PackageRequestWriteData SetFreeVirtualNetworkPort(
           string portName, byte addr, int timeout, string tag, bool bBroadcast, int portIndex, int number,
           BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The value is packed at NumberOfCardOrBoardInPortOccupancy bytes, the same size used
            // for the card-count field.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.NumberOfCardOrBoardInPortOccupancy, number);

            // Entries are two bytes apart per port index. Port 3, for instance, is written at
            // FreeVirtualNetPortAddr + 6.
            ushort highAddr = (ushort)((AddressMapping.FreeVirtualNetPortAddr + portIndex * 2) >> 16);
            ushort lowAddr = (ushort)((AddressMapping.FreeVirtualNetPortAddr + portIndex * 2));
            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, bBroadcast, data, AddressMapping.NumberOfCardOrBoardInPortOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }


        /// <summary>
        /// 读取虚拟自设置开关状态帧消息打包。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadVirtualEnable(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is fixed and takes no index, so one read covers the whole setting.
            ushort highAddr = (ushort)(AddressMapping.VirtualEnableAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.VirtualEnableAddr);
            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, AddressMapping.VirtualEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析虚拟自设置开关状态帧消息。
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="virtualEnable"></param>
        /// <returns></returns>
        public static bool ParseVirtualEnable(PackageRequestReadData pack, out VirtualModeType virtualEnable)
        {
            // An incomplete reply yields (VirtualModeType)0xFF and false.
            if (!IsPackageIntegrated(pack, AddressMapping.VirtualEnableOccupancy))
            {
                virtualEnable = (VirtualModeType)0xFF;
                return false;
            }
            int ret;
            ParseData(pack, out ret);
            // Enum.Parse accepts a numeric string and returns that number even when no member has
            // it. Unknown values are therefore not rejected here; the IsDefined check below does
            // that.
            object value = Enum.Parse(typeof(VirtualModeType), ret.ToString());
            if (Enum.IsDefined(typeof(VirtualModeType), value))
            {
                virtualEnable = (VirtualModeType)value;
                return true;
            }
            // Undefined values produce the same 0xFF and false as an incomplete reply, so the out
            // value alone does not distinguish the two cases.
            virtualEnable = (VirtualModeType)0xFF;
            return false;
        }

        /// <summary>
        /// 设置虚拟自设置开关状态帧消息打包。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="virtualEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetVirtualEnable(
            string portName, byte addr, int timeout, string tag, bool bBroadcast, VirtualModeType virtualEnable,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The enum is written as its underlying int value, at the field's occupancy size.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.VirtualEnableOccupancy, (int)virtualEnable);

            ushort highAddr = (ushort)(AddressMapping.VirtualEnableAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.VirtualEnableAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, bBroadcast, data, AddressMapping.VirtualEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 读取显示模式帧消息打包。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadDisplayMode(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Fixed-address read of DisplayModeOccupancy bytes, parsed by ParseDisplayMode.
            ushort highAddr = (ushort)(AddressMapping.DisplayModeAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DisplayModeAddr);
            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, AddressMapping.DisplayModeOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析显示模式帧消息。
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="displayMode"></param>
        /// <returns></returns>
        public static bool ParseDisplayMode(PackageRequestReadData pack, out int displayMode)
        {
            // The display mode is returned as a raw int, with no enum validation.
            if (!IsPackageIntegrated(pack, AddressMapping.DisplayModeOccupancy))
            {
                displayMode = 0;
                return false;
            }
            ParseData(pack, out displayMode);
            return true;
        }

        /// <summary>
        /// 读取高清模式帧消息打包。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadHDEnable(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Fixed-address read; the reply goes to ParseHDEnable, which checks it against
            // HDEnableOccupancy.
            ushort highAddr = (ushort)(AddressMapping.HDEnableAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.HDEnableAddr);
            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, AddressMapping.HDEnableOccupancy, beginRequestEvent, recvReplyEvent);

            return package;
        }

        /// <summary>
        ///  解析高清模式帧消息。
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="hdEnable"></param>
        /// <returns></returns>
        public static bool ParseHDEnable(PackageRequestReadData pack, out HDEnableMode hdEnable)
        {

            // hdEnable is preset to Auto before the integrity check, so a failed check returns
            // false with Auto.
            hdEnable = HDEnableMode.Auto;
            if (!IsPackageIntegrated(pack, AddressMapping.HDEnableOccupancy))
            {
                return false;
            }

            int ret;
            ParseData(pack, out ret);
            // Unlike ParseVirtualEnable, an undefined value falls back to Auto and still returns
            // true. Callers cannot detect that fallback from the result.
            object value = Enum.Parse(typeof(HDEnableMode), ret.ToString());
            if (Enum.IsDefined(typeof(HDEnableMode), value))
            {
                hdEnable = (HDEnableMode)value;
            }
            else
            {
                hdEnable = HDEnableMode.Auto;
            }
            return true;
        }

        /// <summary>
        ///  配置高清模式帧消息。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="hdEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetHDEnable(string portName, byte addr, int timeout, string tag, bool bBroadcast, HDEnableMode hdEnable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The enum's int value is packed at HDEnableOccupancy bytes, at the same address the
            // read uses.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.HDEnableOccupancy, (int)hdEnable);

            ushort highAddr = (ushort)(AddressMapping.HDEnableAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.HDEnableAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, bBroadcast, data, AddressMapping.HDEnableOccupancy, beginRequestEvent, recvReplyEvent);

            return package;
        }

        /// <summary>
        /// 配置高清模式扩展帧消息。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="hdEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetHDEnableEx(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte hdEnable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The raw byte is sent as-is, without PatchDataWithoutUnLockCodes. Any byte value can
            // be written, including ones that are not HDEnableMode members.
            byte[] data = new byte[] { hdEnable };

            ushort highAddr = (ushort)(AddressMapping.HDEnableAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.HDEnableAddr);

            PackageRequestWriteData package = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, bBroadcast, data, AddressMapping.HDEnableOccupancy, beginRequestEvent, recvReplyEvent);

            return package;
        }
       
        /// <summary>
        /// 读取扫描模式帧消息打包。
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadLoadMode(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Fixed-address read of LoadModeOccupancy bytes at LoadModeAddr.
            ushort highAddr = (ushort)(AddressMapping.LoadModeAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.LoadModeAddr);
            PackageRequestReadData package = new PackageRequestReadData(
                portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0,
                timeout, tag, AddressMapping.LoadModeOccupancy, beginRequestEvent, recvReplyEvent);

            return package;
        }
        #endregion
    }
}
