/*
 * Builds read and write request packages for scanner-board registers holding blank optimization
 * levels, OE tables, color restore data, DM tables and a low-gray code table, and parses the
 * matching read replies. Every builder splits a packed AddressMapping constant into its upper and
 * lower 16-bit halves. It then stamps the shared static ComputerAddr as source, along with
 * ScannerCommNo.Comm and Command.Read or Command.Write, and returns a PackageRequestReadData or
 * PackageRequestWriteData carrying the caller's port, addresses, timeout, tag and callbacks. A
 * read builder and its parser must agree on length: levels and fixed tables use an AddressMapping
 * occupancy constant on both sides, while DM reads take a caller-chosen readLength and their
 * parsers check pack.ReplyDataLength. Parsers return false and leave a default output when
 * IsPackageIntegrated rejects the reply.
 */
using Nova.Message.Common;
namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {

        /// <summary>
        /// 写二维时域消隐优化级别
        /// </summary>
        /// <param name="blankLevelValue">消隐等级数值</param>
        public static PackageRequestWriteData Set2038SBlankOptimizationLevel2(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is always Scanner_BlankOptimizationLevelOccupancy bytes, the width
            // shared by every blank optimization register here. Only the first byte carries the
            // level and any further bytes stay zero, so the occupancy must be at least one or the
            // next line throws.
            byte[] buff = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
            // The cast keeps only the low 8 bits of the int, so a level of 300 is sent as 44 (300
            // - 256) and -1 as 255; the caller must pass a value in the byte range to get what it
            // asked for.
            buff[0] = (byte)blankLevelValue;

            // The address constant packs two 16-bit fields: shifting right by 16 and casting to
            // ushort keeps bits 16-31 as the command address, so a packed value of 0x00120034
            // would give com_addr 0x0012.
            ushort com_addr = (ushort)(AddressMapping.Scanner_2038SBlankOptimizationLevelAddr2 >> 16);
            // Casting without a shift keeps only the low 16 bits, so the same 0x00120034 gives
            // dat_num 0x0034; the two halves go into the request header in this order.
            ushort dat_num = (ushort)AddressMapping.Scanner_2038SBlankOptimizationLevelAddr2;

            // ComputerAddr is the static source address used by every builder in this class and is
            // not assigned in this method, so it must already hold the intended value before any
            // request is built; the declared data length equals the buffer size.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, buff,
                   AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 读二维时域消隐优化级别
        /// </summary>
        public static PackageRequestReadData Read2038SBlankOptimizationLevel2(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the same packed register that Set2038SBlankOptimizationLevel2 writes, split
            // into the same command address and data number pair.
            ushort com_addr = (ushort)(AddressMapping.Scanner_2038SBlankOptimizationLevelAddr2 >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_2038SBlankOptimizationLevelAddr2;
            // Reads carry no broadcast flag; the requested length is the occupancy constant that
            // Parse2038SBlankOptimizationLevel2 checks, so changing one side without the other
            // makes every reply fail parsing.
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析2038S二维DC视频BlankOptimizationLevel
        /// </summary>
        /// <param name="BlankLevelValue">消隐等级数值</param>
        public static bool Parse2038SBlankOptimizationLevel2(PackageRequestReadData pack, out byte BlankLevelValue)
        {
            // The reply is used only when IsPackageIntegrated accepts it for the occupancy length;
            // otherwise nothing is read from pack.Data.
            if (false == IsPackageIntegrated(pack, AddressMapping.Scanner_BlankOptimizationLevelOccupancy))
            {
                // On failure the output is set to 1 rather than 0, so callers must act on the
                // returned false and not on the out value, which would otherwise look like a real
                // level of 1.
                BlankLevelValue = 1;
                return false;
            }
            // Only the first data byte is returned as the level, mirroring the setters that fill
            // only buff[0]; any remaining occupancy bytes are ignored.
            BlankLevelValue = pack.Data[0];
            return true;
        }

        /// <summary>
        /// 写2038S照相机BlankOptimizationLevel
        /// </summary>
        public static PackageRequestWriteData Set2038SPhotoBlankOptimizationLevel1(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same single-byte payload scheme as the two-dimensional video setter, aimed at the
            // photo register packed in Scanner_2038SPhotoBlankOptimizationLevelAddr1.
            byte[] buff = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
            buff[0] = (byte)blankLevelValue;

            // The Level1 and Level2 photo setters differ only in this address constant; payload
            // width and encoding are identical.
            ushort com_addr = (ushort)(AddressMapping.Scanner_2038SPhotoBlankOptimizationLevelAddr1 >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_2038SPhotoBlankOptimizationLevelAddr1;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, buff,
                   AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 写2038S照相机BlankOptimizationLevel
        /// </summary>
        public static PackageRequestWriteData Set2038SPhotoBlankOptimizationLevel2(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Behaves like Set2038SPhotoBlankOptimizationLevel1 except for the target register;
            // values above 255 wrap the same way.
            byte[] buff = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
            buff[0] = (byte)blankLevelValue;

            ushort com_addr = (ushort)(AddressMapping.Scanner_2038SPhotoBlankOptimizationLevelAddr2 >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_2038SPhotoBlankOptimizationLevelAddr2;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, buff,
                   AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 写9868A二维视频BlankOptimizationLevel
        /// </summary>
        public static PackageRequestWriteData Set9868ABlankOptimizationLevel1(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes the 9868A two-dimensional video level 1 register; the byte layout matches the
            // 2038S setters, with the level in byte 0 and zero padding up to the occupancy.
            byte[] buff = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
            buff[0] = (byte)blankLevelValue;

            ushort com_addr = (ushort)(AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1 >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, buff,
                   AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读9868A二维视频BlankOptimizationLevel1
        /// </summary>
        public static PackageRequestReadData Read9868ABlankOptimizationLevel1(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the same packed address as Set9868ABlankOptimizationLevel1, so this pair writes
            // and reads back one register.
            ushort com_addr = (ushort)(AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1 >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_9868ABlankOptimizationLevelAddr1;
            // The request length is the shared blank-level occupancy, which
            // Parse9868ABlankOptimizationLevel1 expects when it checks the reply.
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析9868A二维视频BlankOptimizationLevel1
        /// </summary>
        /// <param name="BlankLevelValue">消隐等级数值</param>
        public static bool Parse9868ABlankOptimizationLevel1(PackageRequestReadData pack, out byte BlankLevelValue)
        {
            // Checked against the same occupancy that Read9868ABlankOptimizationLevel1 requested.
            if (false == IsPackageIntegrated(pack, AddressMapping.Scanner_BlankOptimizationLevelOccupancy))
            {
                // Same fallback of 1 on an incomplete reply as the other level parsers, so the
                // return value is the only reliable success signal.
                BlankLevelValue = 1;
                return false;
            }
            // Byte 0 holds the level; higher bytes of the reply are ignored.
            BlankLevelValue = pack.Data[0];
            return true;
        }


        /// <summary>
        /// 写9868A二维视频BlankOptimizationLeve2
        /// </summary>
        public static PackageRequestWriteData Set9868ABlankOptimizationLevel2(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Level 2 register of the 9868A video path; the payload is still one meaningful byte
            // padded to the occupancy.
            byte[] buff = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
            buff[0] = (byte)blankLevelValue;

            ushort com_addr = (ushort)(AddressMapping.Scanner_9868ABlankOptimizationLevelAddr2 >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_9868ABlankOptimizationLevelAddr2;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, buff,
                   AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读9868A二维视频BlankOptimizationLeve2
        /// </summary>
        public static PackageRequestReadData Read9868ABlankOptimizationLevel2(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
           BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the register written by Set9868ABlankOptimizationLevel2; its reply is decoded
            // by Parse29868ABlankOptimizationLevel2.
            ushort com_addr = (ushort)(AddressMapping.Scanner_9868ABlankOptimizationLevelAddr2 >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_9868ABlankOptimizationLevelAddr2;
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析9868A二维视频BlankOptimizationLevel2
        /// </summary>
        /// <param name="BlankLevelValue">消隐等级数值</param>
        public static bool Parse29868ABlankOptimizationLevel2(PackageRequestReadData pack, out byte BlankLevelValue)
        {
            // Checked against the same occupancy that Read9868ABlankOptimizationLevel2 requested.
            if (false == IsPackageIntegrated(pack, AddressMapping.Scanner_BlankOptimizationLevelOccupancy))
            {
                BlankLevelValue = 1;
                return false;
            }
            // As with the other level parsers, only byte 0 is taken.
            BlankLevelValue = pack.Data[0];
            return true;
        }

        /// <summary>
        /// 写9868A照相机BlankOptimizationLevel1
        /// </summary>
        public static PackageRequestWriteData Set9868APhotoBlankOptimizationLevel1(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // 9868A photo register variant; apart from the address constant it builds the same
            // package as Set9868ABlankOptimizationLevel1.
            byte[] buff = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
            buff[0] = (byte)blankLevelValue;

            ushort com_addr = (ushort)(AddressMapping.Scanner_9868APhotoBlankOptimizationLevelAddr1 >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_9868APhotoBlankOptimizationLevelAddr1;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, buff,
                   AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 写9868A照相机BlankOptimizationLevel2
        /// </summary>
        public static PackageRequestWriteData Set9868APhotoBlankOptimizationLevel2(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          bool bBroadcast, int blankLevelValue, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Second 9868A photo register, with the same one-byte encoding and truncation of
            // out-of-range levels.
            byte[] buff = new byte[AddressMapping.Scanner_BlankOptimizationLevelOccupancy];
            buff[0] = (byte)blankLevelValue;

            ushort com_addr = (ushort)(AddressMapping.Scanner_9868APhotoBlankOptimizationLevelAddr2 >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_9868APhotoBlankOptimizationLevelAddr2;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, buff,
                   AddressMapping.Scanner_BlankOptimizationLevelOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #region 读写新OE表

        /// <summary>
        /// Requests the whole new OE table in one read of NewOETableOccupancy bytes from the
        /// register packed in NewOETableAddr; ParseScanner_NewOETable is meant to receive the reply
        /// package from this request.
        /// </summary>
        public static PackageRequestReadData ReadScanner_NewOETable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.NewOETableAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.NewOETableAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  AddressMapping.NewOETableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Returns false with newOETable left null when the reply is incomplete for
        /// NewOETableOccupancy bytes; on success ParseBytes fills the array from pack.
        /// </summary>
        public static bool ParseScanner_NewOETable(PackageRequestReadData pack, out byte[] newOETable)
        {
            // The out array is set to null first so the failure path leaves a defined value.
            newOETable = null;
            if (false == IsPackageIntegrated(pack, AddressMapping.NewOETableOccupancy))
            {
                return false;
            }
            // ParseBytes takes only pack, so the output follows the reply data that has just
            // passed the integrity check.
            ParseBytes(pack, out newOETable);

            return true;
        }
        /// <summary>
        /// The declared length is always NewOETableOccupancy rather than newOETable.Length, which
        /// keeps the write the same size as the read and parse pair; the array itself is handed
        /// over unchecked.
        /// </summary>
        public static PackageRequestWriteData SetScanner_NewOETable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
      bool bBroadcast, byte[] newOETable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.NewOETableAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.NewOETableAddr;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, newOETable,
                   AddressMapping.NewOETableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion
        #region 读写新OE高位表

        /// <summary>
        /// High-table counterpart of the new OE table read, using NewOEHighTableAddr and
        /// NewOEHighTableOccupancy in place of the low-table constants.
        /// </summary>
        public static PackageRequestReadData ReadScanner_NewOEHighTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.NewOEHighTableAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.NewOEHighTableAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  AddressMapping.NewOEHighTableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// The out parameter keeps the name newOETable but receives the high table; integrity is
        /// checked against NewOEHighTableOccupancy, the length ReadScanner_NewOEHighTable requests.
        /// </summary>
        public static bool ParseScanner_NewOEHighTable(PackageRequestReadData pack, out byte[] newOETable)
        {
            newOETable = null;
            if (false == IsPackageIntegrated(pack, AddressMapping.NewOEHighTableOccupancy))
            {
                return false;
            }
            ParseBytes(pack, out newOETable);

            return true;
        }
        /// <summary>
        /// Same fixed-length write pattern as SetScanner_NewOETable, aimed at the high table
        /// register; the declared length does not depend on the array passed.
        /// </summary>
        public static PackageRequestWriteData SetScanner_NewOEHighTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
      bool bBroadcast, byte[] newOETable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.NewOEHighTableAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.NewOEHighTableAddr;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, newOETable,
                   AddressMapping.NewOEHighTableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion
        #region 读写色彩还原信息
        /// <summary>
        /// Reads ColorRestoreOccupancy bytes of color restore data from the register packed in
        /// ColorRestoreAddr.
        /// </summary>
        public static PackageRequestReadData ReadScanner_ColorRestore(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
         BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.ColorRestoreAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.ColorRestoreAddr; 
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                 AddressMapping.ColorRestoreOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        /// <summary>
        /// Follows the table parser pattern: null output and false on an incomplete reply,
        /// otherwise bytes from ParseBytes and true.
        /// </summary>
        public static bool ParseScanner_ColorRestore(PackageRequestReadData pack, out byte[] colorRestore)
        {
            colorRestore = null;
            if (false == IsPackageIntegrated(pack, AddressMapping.ColorRestoreOccupancy))
            {
                return false;
            }
            ParseBytes(pack, out colorRestore);

            return true;
        }
        /// <summary>
        /// Writes the color restore block with a declared length of ColorRestoreOccupancy,
        /// independent of the array passed in, matching the read and parse pair.
        /// </summary>
        public static PackageRequestWriteData SetScanner_ColorRestore(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
      bool bBroadcast, byte[] colorRestore, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.ColorRestoreAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.ColorRestoreAddr;

            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                   TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, colorRestore,
                   AddressMapping.ColorRestoreOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion
        #region 读写DM表
        /// <summary>
        /// DM writes differ from the fixed tables above: the declared length comes from the array
        /// itself, so any size may be sent, and a null array is passed through with length 0.
        /// </summary>
        public static PackageRequestWriteData SetScanner_DMFirst(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
           bool bBroadcast, byte[] DMFirst, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // length stays 0 for a null array, so the request is still built instead of throwing;
            // a 512-byte array yields a declared length of 512.
            int length = 0;
            if (DMFirst == null)
            {
                length = 0;
            }
            else
            {
                length = DMFirst.Length;
            }
            // Scanner_DmFirstAddr is split into command address and data number the same way as
            // every other register.
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmFirstAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmFirstAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                 TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, DMFirst, length,
                 beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Same variable-length pattern as SetScanner_DMFirst, aimed at Scanner_DmPMAAddr.
        /// </summary>
        public static PackageRequestWriteData SetScanner_DMPM(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
       bool bBroadcast, byte[] DMPM, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int length = 0;
            if (DMPM == null)
            {
                length = 0;
            }
            else
            {
                length = DMPM.Length;
            }
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmPMAAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmPMAAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                 TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, DMPM, length,
                 beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Same variable-length pattern, aimed at Scanner_DmSecondAddr.
        /// </summary>
        public static PackageRequestWriteData SetScanner_DMSecond(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
      bool bBroadcast, byte[] DMSecond, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int length = 0;
            if (DMSecond == null)
            {
                length = 0;
            }
            else
            {
                length = DMSecond.Length;
            }
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmSecondAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmSecondAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                 TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, DMSecond, length,
                 beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Same variable-length pattern, aimed at Scanner_DmThirdAAddr.
        /// </summary>
        public static PackageRequestWriteData SetScanner_DMThird(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
     bool bBroadcast, byte[] DMThird, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int length = 0;
            if (DMThird == null)
            {
                length = 0;
            }
            else
            {
                length = DMThird.Length;
            }
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmThirdAAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmThirdAAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                 TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, DMThird, length,
                 beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Writes the array passed as DMThird to the Scanner_OEAAddr register, with the length
        /// taken from the array and null giving 0, as in the DM setters.
        /// </summary>
        public static PackageRequestWriteData SetScanner_OE(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
    bool bBroadcast, byte[] DMThird, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int length = 0;
            if (DMThird == null)
            {
                length = 0;
            }
            else
            {
                length = DMThird.Length;
            }
            ushort com_addr = (ushort)(AddressMapping.Scanner_OEAAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_OEAAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                 TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, DMThird, length,
                 beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Same variable-length pattern, aimed at Scanner_DmWSPAAddr.
        /// </summary>
        public static PackageRequestWriteData SetScanner_DMWSP(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
     bool bBroadcast, byte[] DMWSP, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int length = 0;
            if (DMWSP == null)
            {
                length = 0;
            }
            else
            {
                length = DMWSP.Length;
            }
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmWSPAAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmWSPAAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName,
                 TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Write, timeout, tag, bBroadcast, DMWSP, length,
                 beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// DM parsers have no fixed size, so integrity is checked against the reply length recorded
        /// in pack; the matching ReadScanner_DM builder passes readLength to the package
        /// constructor where fixed reads pass their occupancy.
        /// </summary>
        public static bool ParseScanner_DMFirst(PackageRequestReadData pack, out byte[] DMFirst, out int length)
        {
            // Both outputs are reset first, so a rejected reply yields null and length 0.
            DMFirst = null;
            length = 0;
            if (false == IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            ParseBytes(pack, out DMFirst);
            // length reports pack.ReplyDataLength, the same value the integrity check used, so
            // callers get the size without inspecting the array.
            length = pack.ReplyDataLength;
            return true;
        }
        /// <summary>
        /// Same as ParseScanner_DMFirst, for a reply read with ReadScanner_DMPM.
        /// </summary>
        public static bool ParseScanner_DMPM(PackageRequestReadData pack, out byte[] DMPM, out int length)
        {
            DMPM = null;
            length = 0;
            if (false == IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            ParseBytes(pack, out DMPM);
            length = pack.ReplyDataLength;
            return true;
        }
        /// <summary>
        /// Same as ParseScanner_DMFirst, for a reply read with ReadScanner_DMSecond.
        /// </summary>
        public static bool ParseScanner_DMSecond(PackageRequestReadData pack, out byte[] DMSecond, out int length)
        {
            DMSecond = null;
            length = 0;
            if (false == IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            ParseBytes(pack, out DMSecond);
            length = pack.ReplyDataLength;
            return true;
        }
        /// <summary>
        /// Same as ParseScanner_DMFirst, for a reply read with ReadScanner_DMThird.
        /// </summary>
        public static bool ParseScanner_DMThird(PackageRequestReadData pack, out byte[] DMThird, out int length)
        {
            DMThird = null;
            length = 0;
            if (false == IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            ParseBytes(pack, out DMThird);
            length = pack.ReplyDataLength;
            return true;
        }
        /// <summary>
        /// Same as ParseScanner_DMFirst, for a reply read with ReadScanner_DMWSP.
        /// </summary>
        public static bool ParseScanner_DMWSP(PackageRequestReadData pack, out byte[] DMWSP, out int length)
        {
            DMWSP = null;
            length = 0;
            if (false == IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            ParseBytes(pack, out DMWSP);
            length = pack.ReplyDataLength;
            return true;
        }
        /// <summary>
        /// readLength is chosen by the caller because DM tables have no fixed occupancy;
        /// ParseScanner_DMFirst later validates the reply against the package's ReplyDataLength
        /// rather than any constant.
        /// </summary>
        public static PackageRequestReadData ReadScanner_DMFirst(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, 
            int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmFirstAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmFirstAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  readLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Variable-length read of the PM table at Scanner_DmPMAAddr, paired with
        /// ParseScanner_DMPM.
        /// </summary>
        public static PackageRequestReadData ReadScanner_DMPM(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, 
            int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmPMAAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmPMAAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  readLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Variable-length read at Scanner_DmSecondAddr, paired with ParseScanner_DMSecond.
        /// </summary>
        public static PackageRequestReadData ReadScanner_DMSecond(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, 
          int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmSecondAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmSecondAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  readLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Variable-length read at Scanner_DmThirdAAddr, paired with ParseScanner_DMThird.
        /// </summary>
        public static PackageRequestReadData ReadScanner_DMThird(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmThirdAAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmThirdAAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  readLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Variable-length read at Scanner_DmWSPAAddr, paired with ParseScanner_DMWSP.
        /// </summary>
        public static PackageRequestReadData ReadScanner_DMWSP(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
           int readLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort com_addr = (ushort)(AddressMapping.Scanner_DmWSPAAddr >> 16);
            ushort dat_num = (ushort)AddressMapping.Scanner_DmWSPAAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  readLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 读写低灰度查表信息
        /// <summary>
        /// 读低灰度查表
        /// </summary>
        public static PackageRequestReadData ReadScanner_LowGrayCodeTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
          BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
           // LowGrayCodeTableAddr is split into command address and data number as elsewhere; the
           // request length is LowGrayCodeTableOccupancy, which ParseScanner_LowGrayCodeTable
           // checks.
           ushort com_addr = (ushort)(AddressMapping.LowGrayCodeTableAddr >> 16);
           ushort dat_num = (ushort)AddressMapping.LowGrayCodeTableAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName,
                  TGProtocolParser.ComputerAddr, addr, (byte)ScannerCommNo.Comm, portAddr, scanBoardAddr, com_addr, dat_num, (byte)Command.Read, timeout, tag,
                  AddressMapping.LowGrayCodeTableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Null output and false on an incomplete reply; otherwise the table bytes from ParseBytes
        /// and true.
        /// </summary>
        public static bool ParseScanner_LowGrayCodeTable(PackageRequestReadData pack, out byte[] lowGrayCodeTable)
        {
            lowGrayCodeTable = null;
            if (false == IsPackageIntegrated(pack, AddressMapping.LowGrayCodeTableOccupancy))
            {
                return false;
            }
            ParseBytes(pack, out lowGrayCodeTable); 
            return true;
        }
        #endregion
    }
}
