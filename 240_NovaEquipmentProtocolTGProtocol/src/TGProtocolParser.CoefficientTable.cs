/*
 * Builds request packages that read or write tables, coefficient data and registers on a scan
 * board at addresses taken from AddressMapping, and checks the matching replies. Each builder
 * splits a 32-bit register address into a high and a low 16-bit half, then passes them to a
 * PackageRequestReadFile, WriteFile, ReadData or WriteData constructor along with ComputerAddr and
 * the caller's port, board, timeout, tag and event handlers, and returns the package. File-based
 * reads are paired with Parse methods that only check that the file at FileNameWithPath exists and
 * has the expected length. Data-based reads are paired with parsers that first check the reply
 * with IsPackageIntegrated or the communication and ack codes, and only then extract values. The
 * extended gamma methods take an optional is22Bit flag that switches them to an alternate base
 * address.
 */
using System;
using System.IO;

using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region 蓝伽表
        /// <summary>
        /// Builds a file-write request for the blue gamma table at BlueGammaTableAddr. The contents
        /// come from fileName starting at offset. Unlike the extended gamma tables below, this
        /// table has no is22Bit address choice.
        /// </summary>
        public static PackageRequestWriteFile SetBlueGammaTable(string portName,
           Byte addr,
           Byte portAddr,
           UInt16 scanBoardAddr,
           int timeout,
           string tag,
           Boolean bBroadcast,
           string fileName,
           int offset,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Shifting right by 16 keeps bits 31..16 of the address. For example, 0x00120034 gives
            // a high half of 0x0012.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.BlueGammaTableAddr >> 16);
            // Casting to UInt16 keeps only the low 16 bits, so 0x00120034 gives 0x0034. The two
            // halves are sent as separate fields and must come from the same address.
            UInt16 registerAddrLow = (UInt16)AddressMapping.BlueGammaTableAddr;

            // The literal 1 and 0 arguments are the same in every builder in this class. Only the
            // address halves, the payload source and the routing values change from one table to
            // the next.
            PackageRequestWriteFile package = new PackageRequestWriteFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion end of 蓝伽表

        #region 扩展灰度红伽表

        /// <summary>
        /// 读取红卡校正表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadFile ReadExtendRedGammaTable(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            int timeout,
            string tag,
            string fileName,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent,bool is22Bit=false)
        {
            // The 20-bit address is the default. The is22Bit branch below overrides both halves,
            // so the high and low words always come from one mapping.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.ExtendRedGammaTableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.ExtendRedGammaTableAddr;
            // Only the address changes in 22-bit mode. The read length passed below is
            // ExtendRedGammaTableOccupancy in both modes, and ParseExtendRedGammaTable checks the
            // file against that same value.
            if (is22Bit)
            {
                registerAddrHeight = (UInt16)(AddressMapping.ExtendRedGammaTableAddr_22bit >> 16);
                registerAddrLow = (UInt16)AddressMapping.ExtendRedGammaTableAddr_22bit;
            }

            // Reads ExtendRedGammaTableOccupancy bytes from the board into fileName.
            // ParseExtendRedGammaTable later checks that exact byte count.
            PackageRequestReadFile package = new PackageRequestReadFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                AddressMapping.ExtendRedGammaTableOccupancy, fileName, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// Accepts a finished red gamma read only by looking at the output file. It succeeds when
        /// the file exists and its size equals ExtendRedGammaTableOccupancy, and it does not check
        /// the reply status or the file contents.
        /// </summary>
        public static bool ParseExtendRedGammaTable(PackageRequestReadFile pack, out string fileName)
        {
            // An out parameter must be set on every path. An empty string is what callers get on
            // both failure returns.
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo info = new FileInfo(pack.FileNameWithPath);
            // A file that is shorter or longer than the table fails here, even if it exists, so a
            // partly written file is never reported as a result.
            if (info.Length != AddressMapping.ExtendRedGammaTableOccupancy)
            {
                return false;
            }

            // On success, the path from the package is passed back unchanged. No copy of the file
            // is made.
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 下载红卡校正表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteFile SetExtendRedGammaTable(string portName,
           Byte addr,
           Byte portAddr,
           UInt16 scanBoardAddr,
           int timeout,
           string tag,
           Boolean bBroadcast,
           string fileName,
           int offset,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // Uses the same default address and the same is22Bit override as
            // ReadExtendRedGammaTable. A caller that reads and writes the table must pass the same
            // flag to both, or the two calls address different tables.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.ExtendRedGammaTableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.ExtendRedGammaTableAddr;
            if (is22Bit)
            {
                registerAddrHeight = (UInt16)(AddressMapping.ExtendRedGammaTableAddr_22bit >> 16);
                registerAddrLow = (UInt16)AddressMapping.ExtendRedGammaTableAddr_22bit;
            }

            // The write takes its payload from fileName starting at offset. No length is passed
            // here, unlike the data variant below.
            PackageRequestWriteFile package = new PackageRequestWriteFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 设置扩展灰度红伽表数据
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetExtendRedGammaTableData(string portName,
           Byte addr,
           Byte portAddr,
           UInt16 scanBoardAddr,
           int timeout,
           string tag,
           Boolean bBroadcast,
            byte[] data,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // Same address choice as the other red gamma methods. The payload is an in-memory byte
            // array instead of a file.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.ExtendRedGammaTableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.ExtendRedGammaTableAddr;
            if (is22Bit)
            {
                registerAddrHeight = (UInt16)(AddressMapping.ExtendRedGammaTableAddr_22bit >> 16);
                registerAddrLow = (UInt16)AddressMapping.ExtendRedGammaTableAddr_22bit;
            }

            // The length sent is data.Length, so the whole array is written. A null data throws a
            // NullReferenceException here, before any package exists.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, data,data.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion end of 扩展灰度红伽表

        #region 扩展灰度绿伽表

        /// <summary>
        /// 读取绿卡校正表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadFile ReadExtendGreenGammaTable(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            int timeout,
            string tag,
            string fileName,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // Green gamma read, with the same default and 22-bit address choice as the red
            // version.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.ExtendGreenGammaTableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.ExtendGreenGammaTableAddr;
            if (is22Bit)
            {
                registerAddrHeight = (UInt16)(AddressMapping.ExtendGreenGammaTableAddr_22bit >> 16);
                registerAddrLow = (UInt16)AddressMapping.ExtendGreenGammaTableAddr_22bit;
            }



            // Reads ExtendGreenGammaTableOccupancy bytes into fileName in either address mode.
            // ParseExtendGreenGammaTable checks against the same count.
            PackageRequestReadFile package = new PackageRequestReadFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                AddressMapping.ExtendGreenGammaTableOccupancy, fileName, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// Succeeds only when the read's file exists and is exactly ExtendGreenGammaTableOccupancy
        /// bytes long. Otherwise fileName stays empty and the method returns false.
        /// </summary>
        public static bool ParseExtendGreenGammaTable(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo info = new FileInfo(pack.FileNameWithPath);
            if (info.Length != AddressMapping.ExtendGreenGammaTableOccupancy)
            {
                return false;
            }

            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 写入绿卡校正表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteFile SetExtendGreenGammaTable(string portName,
           Byte addr,
           Byte portAddr,
           UInt16 scanBoardAddr,
           int timeout,
           string tag,
           Boolean bBroadcast,
           string fileName,
           int offset,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // The is22Bit flag must match the flag used when reading, or the write goes to the
            // other address block.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.ExtendGreenGammaTableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.ExtendGreenGammaTableAddr;
            if (is22Bit)
            {
                registerAddrHeight = (UInt16)(AddressMapping.ExtendGreenGammaTableAddr_22bit >> 16);
                registerAddrLow = (UInt16)AddressMapping.ExtendGreenGammaTableAddr_22bit;
            }

            // Writes the green table from fileName starting at offset, to whichever address was
            // chosen above.
            PackageRequestWriteFile package = new PackageRequestWriteFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion end of 扩展灰度绿伽表


        #region 扩展灰度蓝伽表

        /// <summary>
        /// 读取蓝卡校正表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadFile ReadExtendBlueGammaTable(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            int timeout,
            string tag,
            string fileName,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // Blue gamma read, with the same default and 22-bit address choice as the red and
            // green versions.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.ExtendBlueGammaTableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.ExtendBlueGammaTableAddr;
            if (is22Bit)
            {
                registerAddrHeight = (UInt16)(AddressMapping.ExtendBlueGammaTableAddr_22bit >> 16);
                registerAddrLow = (UInt16)AddressMapping.ExtendBlueGammaTableAddr_22bit;
            }


            // The expected size is ExtendBlueGammaTableOccupancy for both address modes.
            PackageRequestReadFile package = new PackageRequestReadFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                AddressMapping.ExtendBlueGammaTableOccupancy, fileName, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// File-existence and exact-size check against ExtendBlueGammaTableOccupancy. Reply codes
        /// are not examined.
        /// </summary>
        public static bool ParseExtendBlueGammaTable(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            FileInfo info = new FileInfo(pack.FileNameWithPath);
            if(info.Length != AddressMapping.ExtendBlueGammaTableOccupancy)
            {
                return false;
            }
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 写入蓝卡校正表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteFile SetExtendBlueGammaTable(string portName,
           Byte addr,
           Byte portAddr,
           UInt16 scanBoardAddr,
           int timeout,
           string tag,
           Boolean bBroadcast,
           string fileName,
           int offset,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent, bool is22Bit = false)
        {
            // Chooses the same blue-table address as ReadExtendBlueGammaTable for the same is22Bit
            // value.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.ExtendBlueGammaTableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.ExtendBlueGammaTableAddr;
            if (is22Bit)
            {
                registerAddrHeight = (UInt16)(AddressMapping.ExtendBlueGammaTableAddr_22bit >> 16);
                registerAddrLow = (UInt16)AddressMapping.ExtendBlueGammaTableAddr_22bit;
            }

            // Writes the blue table from fileName starting at offset.
            PackageRequestWriteFile package = new PackageRequestWriteFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion end of 扩展灰度蓝伽表

        #region OE表
        /// <summary>
        /// 读OE表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadFile ReadOETable(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            int timeout,
            string tag,
            string fileName,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The OE table has a single fixed address, with no mode flag.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.OETableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.OETableAddr;

            // Reads OETableOccupancy bytes into fileName. ParseOETable checks against that count.
            PackageRequestReadFile package = new PackageRequestReadFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                AddressMapping.OETableOccupancy, fileName, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// True only when the file exists and is exactly OETableOccupancy bytes long. Otherwise
        /// fileName is an empty string.
        /// </summary>
        public static bool ParseOETable(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            FileInfo info = new FileInfo(pack.FileNameWithPath);
            if (info.Length != AddressMapping.OETableOccupancy)
            {
                return false;
            }
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 写OE表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteFile SetOETable(string portName,
           Byte addr,
           Byte portAddr,
           UInt16 scanBoardAddr,
           int timeout,
           string tag,
           Boolean bBroadcast,
           string fileName,
           int offset,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the same fixed address as ReadOETable.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.OETableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.OETableAddr;

            // Writes the OE table from fileName starting at offset.
            PackageRequestWriteFile package = new PackageRequestWriteFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion end of OE表

        #region OEHigh表
        /// <summary>
        /// 读OEHigh表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadFile ReadOEHighTable(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            int timeout,
            string tag,
            string fileName,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The OEHigh table uses its own fixed address, separate from OETableAddr.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.OEHighTableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.OEHighTableAddr;

            // The read length is OEHighTableOccupancy, which ParseOEHighTable checks.
            PackageRequestReadFile package = new PackageRequestReadFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                AddressMapping.OEHighTableOccupancy, fileName, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// Size check against OEHighTableOccupancy. Having the right size is the only sign of
        /// success.
        /// </summary>
        public static bool ParseOEHighTable(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            FileInfo info = new FileInfo(pack.FileNameWithPath);
            if (info.Length != AddressMapping.OEHighTableOccupancy)
            {
                return false;
            }
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 写OEHigh表
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteFile SetOEHighTable(string portName,
           Byte addr,
           Byte portAddr,
           UInt16 scanBoardAddr,
           int timeout,
           string tag,
           Boolean bBroadcast,
           string fileName,
           int offset,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the same address as ReadOEHighTable.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.OEHighTableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.OEHighTableAddr;

            // Writes the OEHigh table from fileName starting at offset.
            PackageRequestWriteFile package = new PackageRequestWriteFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion end of OEHigh表

        #region 系数表
        /// <summary>
        /// Reads the whole coefficient table from its base address in one request. The by-offset
        /// variant below reads a part of it.
        /// </summary>
        public static PackageRequestReadFile ReadCoefficient(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            int timeout,
            string tag,
            string fileName,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.CoefficientAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.CoefficientAddr;

            // The whole-table read uses CoefficientOccupancy as its length, unlike
            // ReadCoefficientByOffset, which takes the length from the caller.
            PackageRequestReadFile package = new PackageRequestReadFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                AddressMapping.CoefficientOccupancy, fileName, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// Only checks a full-table read. A partial read made with ReadCoefficientByOffset fails
        /// here unless its length happens to equal CoefficientOccupancy, so use
        /// ParseCoefficientByOffset for those.
        /// </summary>
        public static bool ParseCoefficient(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            FileInfo info = new FileInfo(pack.FileNameWithPath);
            if (info.Length != AddressMapping.CoefficientOccupancy)
            {
                return false;
            }
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// Writes the coefficient table from fileName, passing offset through to the package. The
        /// address is always the table base, whatever the offset.
        /// </summary>
        public static PackageRequestWriteFile SetCoefficient(string portName,
           Byte addr,
           Byte portAddr,
           UInt16 scanBoardAddr,
           int timeout,
           string tag,
           Boolean bBroadcast,
           string fileName,
           int offset,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.CoefficientAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.CoefficientAddr;

            // The address halves here are the unshifted base address. Any offset into the file is
            // handled by the package, not by the address.
            PackageRequestWriteFile package = new PackageRequestWriteFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 按偏移量读取暗场校正数据
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadFile ReadLowlumCoefficientByOffset(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            int timeout,
            string tag,
            int offset,
            int readLength,
            string fileName,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The offset is added to the base before splitting, so a carry out of the low word
            // moves into the high word. For example, a base of 0x00100000 plus 0x18000 gives
            // 0x00118000, which splits into 0x0011 and 0x8000.
            var registerAddrHeight = (UInt16)((AddressMapping.LowlumAddr + offset) >> 16);
            var registerAddrLow = (UInt16)(AddressMapping.LowlumAddr + offset);

            // readLength is used as given. ParseCoefficientByOffset compares the file size with
            // pack.ReplyDataLength, not with a table size.
            var package = new PackageRequestReadFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                readLength, fileName, beginRequestEvent, recvReplyEvent);
            return package;
        }


        /// <summary>
        /// 按偏移量读取多层系数表数据
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadFile ReadMultiLayerCoefficientByOffset(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            int timeout,
            string tag,
            int offset,
            int readLength,
            string fileName,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The same offset arithmetic as the low-brightness read, applied to MultiLayerAddr. A
            // carry from the low 16 bits reaches the high half because the sum is formed first.
            var registerAddrHeight = (UInt16)((AddressMapping.MultiLayerAddr + offset) >> 16);
            var registerAddrLow = (UInt16)(AddressMapping.MultiLayerAddr + offset);

            // The caller chooses the chunk length. Reading a table in pieces means calling this
            // with increasing offsets and readLength values that stay inside the table.
            var package = new PackageRequestReadFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                readLength, fileName, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 按偏移量读取系数表数据
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadFile ReadCoefficientByOffset(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            int timeout,
            string tag,
            int offset,
            int readLength,
            string fileName,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The offset is added to CoefficientAddr before the split. For example, a base of
            // 0x0000FFF0 plus 0x20 gives 0x00010010, which splits into high 0x0001 and low 0x0010.
            UInt16 registerAddrHeight = (UInt16)((AddressMapping.CoefficientAddr + offset) >> 16);
            UInt16 registerAddrLow = (UInt16)(AddressMapping.CoefficientAddr + offset);

            // A partial read of readLength bytes into fileName, starting at the offset address.
            PackageRequestReadFile package = new PackageRequestReadFile(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                readLength, fileName, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// Depends only on the package, so it can check any of the three by-offset reads. It
        /// succeeds when the file exists and its size equals the package's ReplyDataLength.
        /// </summary>
        public static bool ParseCoefficientByOffset(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            FileInfo info = new FileInfo(pack.FileNameWithPath);
            // Compares against the package's own reply length instead of a fixed occupancy,
            // because each chunk can have a different size.
            if (info.Length != pack.ReplyDataLength)
            {
                return false;
            }
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 写扫描板寄存器
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData WriteCorrectionDataToScan(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            UInt32 registerAddr,
            int timeout,
            string tag,
            Boolean bBroadcast,
            Byte[] data,
            int length,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The caller supplies the full 32-bit register address, so this can write to any
            // register. Only the split into halves is done here.
            UInt16 registerAddrHeight = (UInt16)(registerAddr >> 16);
            UInt16 registerAddrLow = (UInt16)registerAddr;

            // data and length are passed separately, so the caller must keep length within the
            // array. Only length is given to the package as the count.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, data, length, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 读扫描板寄存器
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadCorrectionDataToScan(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            UInt32 registerAddr,
            int readLength,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads readLength bytes from any caller-given 32-bit register address. Use
            // ParseCorrectionData to get the result.
            UInt16 registerAddrHeight = (UInt16)(registerAddr >> 16);
            UInt16 registerAddrLow = (UInt16)registerAddr;

            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                readLength, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// Returns the reply bytes only when the communication result is Ok and the ack code is the
        /// success code. On either failure, data is null and length is 0.
        /// </summary>
        public static bool ParseCorrectionData(PackageRequestReadData pack, out byte[] data, out int length)
        {
            data = null;
            length = 0;
            if (pack.CommResult != CommResults.Ok
                || pack.AckCode != (UInt16)Define.AckCode.ACK_COED_SUCCESS)
            {
                return false;
            }

            // DataLength, not pack.Data.Length, decides how many bytes are returned. If it exceeds
            // the size of pack.Data, Array.Copy throws an ArgumentException.
            length = pack.DataLength;
            data = new byte[length];
            // Copies into a new array, so changing the returned data does not change pack.Data.
            Array.Copy(pack.Data, data, length);
            return true;
        }
        #endregion end of 系数表

        #region 扫描开关机
        /// <summary>
        /// 发送扫描开关机指令
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="isOpen"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData WriteSwitchCommand(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            Boolean isOpen,
            int timeout,
            string tag,
            Boolean bBroadcast,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The command is a single byte chosen by isOpen. One constant is used for open and the
            // other for close.
            Byte[] data = null;
            if (isOpen)
            {
                data = new Byte[] { 0x1A };
            }
            else
            {
                data = new Byte[] { 0x1B };
            }

            UInt16 registerAddrHeight = (UInt16)(AddressMapping.SwitchAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.SwitchAddr;

            // The length sent is SwitchOccupancy, not data.Length, so the one-byte array must be
            // at least SwitchOccupancy bytes long for the package to have enough data.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.SwitchOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

        #region 读扫描板烧录包
        /// <summary>
        /// 读扫描板烧录包
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="burrnPackType"></param>
        /// <param name="readLength"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadScanerBurningProgramPackage(string portName,
            Byte addr,
            Byte portAddr,
            UInt16 scanBoardAddr,
            BurrnPackType burrnPackType,
            int readLength,
            int timeout,
            string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Both halves start at zero. A burrnPackType other than BPK_FPGA or BPK_MCU leaves
            // them at zero, and the request then targets address 0.
            UInt16 registerAddrHeight = 0;
            UInt16 registerAddrLow = 0;
            if (burrnPackType == BurrnPackType.BPK_FPGA)
            {
                registerAddrHeight = (UInt16)(AddressMapping.BurningProgramFPGAPackageAddr >> 16);
                registerAddrLow = (UInt16)AddressMapping.BurningProgramFPGAPackageAddr;
            }
            else if (burrnPackType == BurrnPackType.BPK_MCU)
            {
                registerAddrHeight = (UInt16)(AddressMapping.BurningProgramMCUPackageAddr >> 16);
                registerAddrLow = (UInt16)AddressMapping.BurningProgramMCUPackageAddr;
            }
            
            // readLength comes from the caller. It should match the parseLength later given to
            // ParseScanerBurningProgramPackage, which checks integrity against it.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                readLength, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 解析扫描板烧录包
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="parseLength"></param>
        /// <param name="packLength"></param>
        /// <param name="version"></param>
        /// <param name="dataPacks"></param>
        /// <returns></returns>
        public static bool ParseScanerBurningProgramPackage(PackageRequestReadData pack, 
            int parseLength, 
            out int packLength, 
            out string version, 
            out byte[] dataPacks)
        {
            // All out values are reset first, so a failed integrity check returns 0, an empty
            // version and a null array.
            packLength = 0;
            version = string.Empty;
            dataPacks = null;

            // 判断数据是否完整
            if (!IsPackageIntegrated(pack, parseLength))
            {
                return false;
            }

            // The output array is the full size of pack.Data, and the loop copies every byte into
            // it, including the eight header bytes decoded below.
            int dataLength = pack.Data.Length;
            dataPacks = new byte[dataLength];
            int dataIndex = 0;
            // Each index is copied into dataPacks. Only indices 0 to 7 also feed packLength and
            // version.
            for (int i = 0; i < pack.Data.Length; i++)
            {
                // 解析烧录包长度
                if (0 <= i && i < 4)
                {
                    // Little-endian: byte i is shifted by 8 times i. For example, bytes 0x10,
                    // 0x27, 0x00, 0x00 give 16 + 0x27<<8 = 16 + 9984 = 10000. Because packLength
                    // is an int, a top byte of 0x80 or more produces a negative value.
                    packLength += pack.Data[i] << dataIndex;
                    dataIndex += 8;
                }
                // 解析版本号
                else if (4 <= i && i < 8)
                {
                    if (i % 4 != 3)
                    {
                        version = string.Format("{0}{1}{2}", version, pack.Data[i], ".");
                    }
                    else
                    {
                        version = string.Format("{0}{1}", version, pack.Data[i]);
                    }
                }
                
                // 数据包
                dataPacks[i] = pack.Data[i];
            }
            // True means the reply passed IsPackageIntegrated. The decoded length is not compared
            // with the amount of data received.
            return true;
        }
        
        /// <summary>
        /// 解析扫描板烧录包
        /// </summary>
        /// <param name="data">数据域</param>
        /// <param name="packLength">烧录包长度</param>
        /// <returns></returns>
        public static bool ParseScanerBurningProgramPackage(byte[] data, out int packLength, out string version)
        {
            // This overload decodes the same eight-byte header as the package version, but from a
            // raw array. It does not copy the data.
            packLength = 0;
            version = string.Empty;
            // LEN only bounds the loop. Indices 8 to 255 match neither branch and do nothing, so
            // at least 8 bytes of data are needed, and fewer throw an IndexOutOfRangeException.
            int LEN = 256;
            // 数据域为空
            if (data == null)
            {
                // A null array returns false with packLength 0 and an empty version. It is the
                // only input that fails without throwing.
                return false;
            }

            int dataIndex = 0;
            for (int i = 0; i < LEN; i++)
            {
                // 解析烧录包长度
                if (0 <= i && i < 4)
                {
                    // The same little-endian decoding as the other overload: byte i contributes
                    // data[i] shifted left by 8 times i.
                    packLength += data[i] << dataIndex;
                    dataIndex += 8;
                }
                // 解析版本号
                else if (4 <= i && i < 8)
                {
                    // The same dotted formatting as above. Bytes 4 to 7 give four decimal numbers
                    // separated by three dots.
                    if (i % 4 != 3)
                    {
                        version = string.Format("{0}{1}{2}", version, data[i], ".");
                    }
                    else
                    {
                        version = string.Format("{0}{1}", version, data[i]);
                    }
                }
            }
            // Any non-null array of at least 8 bytes returns true, whatever its contents.
            return true;
        }
        #endregion

        #region 扫描屏FPGA烧录程序长度

        /// <summary>
        /// 读取扫描屏FPGA烧录程序长度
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
        public static PackageRequestReadData ReadScanner_FPGAProgramLength(string portName,
                                                        Byte addr,
                                                        Byte portAddr,
                                                        UInt16 scanBoardAddr,
                                                        int timeout,
                                                        string tag,
                                                        BeginPackageRequestEventHandler beginRequestEvent,
                                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The FPGA program length sits at a fixed register. Reads and writes of it use the
            // same address and occupancy.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.Scanner_FPGAProgramLengthAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.Scanner_FPGAProgramLengthAddr;

            // Asks for Scanner_FPGAProgramLengthOccupancy bytes, the same count that
            // ParseScanner_FPGAProgramLength passes to IsPackageIntegrated.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                AddressMapping.Scanner_FPGAProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// Checks the reply with IsPackageIntegrated against the occupancy, then lets ParseData
        /// fill the int. On failure the result is 0.
        /// </summary>
        public static bool ParseScanner_FPGAProgramLength(PackageRequestReadData pack, out int scannerFPGAProgramLength)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_FPGAProgramLengthOccupancy))
            {
                scannerFPGAProgramLength = 0;
                return false;
            }
            // ParseData produces the integer from the package. This method adds only the integrity
            // check before it.
            ParseData(pack, out scannerFPGAProgramLength);
            return true;
        }

        public static PackageRequestWriteData SetScanner_FPGAProgramLength(string portName,
                                                        Byte addr,
                                                        Byte portAddr,
                                                        UInt16 scanBoardAddr,
                                                        int timeout,
                                                        string tag,
                                                        Boolean bBroadcast,
                                                        Int32 scanner_FPGAProgramLength,
                                                        BeginPackageRequestEventHandler beginRequestEvent,
                                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            Byte[] data;
            // PatchDataWithoutUnLockCodes creates the payload array from the Int32 value, with the
            // occupancy as the size argument. The same occupancy is passed below as the write
            // length.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.Scanner_FPGAProgramLengthOccupancy, scanner_FPGAProgramLength);

            UInt16 registerAddrHeight = (UInt16)(AddressMapping.Scanner_FPGAProgramLengthAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.Scanner_FPGAProgramLengthAddr;

            // The length sent is the occupancy constant, which matches the size argument used to
            // build data above.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.Scanner_FPGAProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }


        #endregion

        #region 读扫描屏FPGA烧录程序版本号

        /// <summary>
        /// 读取扫描屏FPGA烧录程序版本号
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
        public static PackageRequestReadData ReadScanner_FPGAProgramEdition(string portName,
                                                        Byte addr,
                                                        Byte portAddr,
                                                        UInt16 scanBoardAddr,
                                                        int timeout,
                                                        string tag,
                                                        BeginPackageRequestEventHandler beginRequestEvent,
                                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The FPGA program edition has its own fixed register, separate from the length
            // register.
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.Scanner_FPGAProgramEditionAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.Scanner_FPGAProgramEditionAddr;

            // Reads Scanner_FPGAProgramEditionOccupancy bytes, matching the integrity check in the
            // parse method.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag,
                AddressMapping.Scanner_FPGAProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// Returns 0 and false when IsPackageIntegrated rejects the reply for the edition
        /// occupancy. Otherwise ParseData supplies the value.
        /// </summary>
        public static bool ParseScanner_FPGAProgramEdition(PackageRequestReadData pack,out int scanner_FPGAProgramEdition)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.Scanner_FPGAProgramEditionOccupancy))
            {
                scanner_FPGAProgramEdition = 0;
                return false;
            }
            ParseData(pack,out scanner_FPGAProgramEdition);

            return true;
        }

        public static PackageRequestWriteData SetScanner_FPGAProgramEdition(string portName,
                                                        Byte addr,
                                                        Byte portAddr,
                                                        UInt16 scanBoardAddr,
                                                        int timeout,
                                                        string tag,
                                                        Boolean bBroadcast,
                                                        Int32 scanner_FPGAProgramEdition,
                                                        BeginPackageRequestEventHandler beginRequestEvent,
                                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            Byte[] data;
            // Builds the payload from the Int32 edition with the edition occupancy as its size, in
            // the same way as the length setter.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.Scanner_FPGAProgramEditionOccupancy, scanner_FPGAProgramEdition);

            UInt16 registerAddrHeight = (UInt16)(AddressMapping.Scanner_FPGAProgramEditionAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.Scanner_FPGAProgramEditionAddr;

            // Writes the edition occupancy bytes to the edition register, as a broadcast when
            // bBroadcast is set.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.Scanner_FPGAProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }


        #endregion


    }
}
