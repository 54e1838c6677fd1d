/*
 * Builds read and write requests for a function card's FPGA and MCU program fields, and parses the
 * replies to those reads. Each field has a memory address and an occupancy size in AddressMapping.
 * The builders split the 32-bit address into two 16-bit halves and pass it, with the occupancy or
 * a file, into a PackageRequestReadData, PackageRequestWriteData, PackageRequestReadFile or
 * PackageRequestWriteFile. Most fields have a pair of overloads: one passes 0x00 with zero port
 * and function-card addresses, and the other passes 0x02 with the caller's portAddr and
 * funcCardAddr. Parse methods take a finished read request, check it with IsPackageIntegrated
 * against the same occupancy, and then extract the value. A reply must therefore be parsed with
 * the method for the field that was read.
 */
using Nova.Message.Common;
using System.IO;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region 通用方法

        //外部调用接口 采用重载的方式，简化调用开发

        #region FPGA版本号

        public static bool FuncCard_ParseFuncCardFPGAVersion(PackageRequestReadData pack, out int fpgaVersion)
        {
            // IsPackageIntegrated is given the field's occupancy, which is the same size the
            // matching read request asks for. A false result stops here, before ParseData runs.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_FPGAVersionOccupancy))
            {
                // The out value must be assigned on every path, so a failed check reports 0.
                // Callers should rely on the bool, not the value, because 0 can also be a real
                // version.
                fpgaVersion = 0;

                return false;
            }

            // ParseData fills the int from the package, and the value is returned only after the
            // check above has passed.
            ParseData(pack, out fpgaVersion);

            return true;
        }

        /// <summary>
        /// Builds a write that stores fpgaVersion in the FPGA version field of the device at addr.
        /// It passes 0x00 and zero port and function-card addresses. The overload below routes by
        /// portAddr and funcCardAddr instead.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardFPGAVersion(string portName, byte addr, int timeout, string tag, bool bBroadcast, int fpgaVersion, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // PatchDataWithoutUnLockCodes turns the int into the byte payload. The same occupancy
            // constant is passed again as the write length, so both uses must name the same field.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_FPGAVersionOccupancy, fpgaVersion);

            // The 32-bit address is split into two 16-bit halves. Shifting right by 16 keeps the
            // top half, and the plain cast below keeps the bottom half. For an address of
            // 0x00123456 this gives 0x0012 and 0x3456.
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGAVersionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGAVersionAddr;
            // ComputerAddr is a class member that every builder here puts in the same argument
            // slot. The begin and complete handlers are passed through unchanged, and the request
            // is only constructed and returned to the caller.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.FuncCard_FPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Same write as above, but it passes 0x02 with the caller's portAddr and funcCardAddr in
        /// place of 0x00, 0x00 and 0. The packet then carries a port and function-card address.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardFPGAVersion(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast, int fpgaVersion, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_FPGAVersionOccupancy, fpgaVersion);

            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGAVersionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGAVersionAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.FuncCard_FPGAVersionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region FPGA描述

        /// <summary>
        /// Builds a read of the FPGA description field that asks for
        /// FuncCard_FPGADescriptionnOccupancy bytes. FuncCard_ParseFuncCardFPGADescription decodes
        /// the reply and checks it against that same constant.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadFuncCardFPGADescription(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGADescriptionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGADescriptionAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, AddressMapping.FuncCard_FPGADescriptionnOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the description read, with 0x02, portAddr and funcCardAddr. The field
        /// address and the requested size are the same as in the direct overload.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadFuncCardFPGADescription(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGADescriptionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGADescriptionAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, AddressMapping.FuncCard_FPGADescriptionnOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Returns the description as raw bytes, not text, and leaves any decoding to the caller.
        /// </summary>
        public static bool FuncCard_ParseFuncCardFPGADescription(PackageRequestReadData pack, out byte[] funcCard_FPGADescription, out int length)
        {
            // Both outs start as null and 0, so a failed check leaves the caller with no array and
            // a zero length.
            funcCard_FPGADescription = null;
            length = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_FPGADescriptionnOccupancy))
            {
                return false;
            }
            else
            {
                ParseBytes(pack, out funcCard_FPGADescription);
                // length comes from the occupancy constant, not from the array ParseBytes
                // produced, so it reports the field size that was requested.
                length = AddressMapping.FuncCard_FPGADescriptionnOccupancy;

                return true;
            }
        }

        /// <summary>
        /// Sends the caller's array as the payload and declares the occupancy constant as its
        /// length. Nothing here pads or trims the array to that size, so the array is expected to
        /// be built to the field size.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardFPGADescription(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte[] funcCard_FPGADescription, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGADescriptionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGADescriptionAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, funcCard_FPGADescription, AddressMapping.FuncCard_FPGADescriptionnOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the description write. The payload and length rules are the same as in
        /// the overload above.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardFPGADescription(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast, byte[] funcCard_FPGADescription, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGADescriptionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGADescriptionAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, funcCard_FPGADescription, AddressMapping.FuncCard_FPGADescriptionnOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region FPGA数据

        /// <summary>
        /// Reads the FPGA program into a file, starting at FuncCard_FPGALengthAddr. The amount read
        /// is the caller's fileLength, not an occupancy constant, so the caller has to know the
        /// program size before building this request.
        /// </summary>
        public static PackageRequestReadFile FuncCard_ReadFuncCardFPGAData(string portName, byte addr, int timeout, string tag, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGALengthAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGALengthAddr;
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the file read. This overload takes tag before timeout, while the
        /// direct one takes timeout before tag, so positional arguments must follow each signature.
        /// Both are string-versus-int, so swapping them will not compile, but it is easy to
        /// misread.
        /// </summary>
        public static PackageRequestReadFile FuncCard_ReadFuncCardFPGAData(string portName, byte addr, byte portAddr, ushort funcCardAddr, string tag, int timeout, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGALengthAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGALengthAddr;
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }


        /// <summary>
        /// Success only means a file exists at pack.FileNameWithPath. Its contents and size are not
        /// checked against the requested length here.
        /// </summary>
        public static bool FuncCard_ParseFuncCardFPGAData(PackageRequestReadFile pack, out string fileName)
        {
            // When the file is absent, fileName is reported as an empty string, not null.
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            else
            {
                fileName = pack.FileNameWithPath;

                return true;
            }
        }

        /// <summary>
        /// Writes the file named by fileName to the FPGA program area, starting at
        /// FuncCard_FPGALengthAddr. offset is handed to PackageRequestWriteFile. Unlike
        /// FuncCard_SetFPGAData, this method does not use offset to move the memory address.
        /// </summary>
        public static PackageRequestWriteFile FuncCard_SetFuncCardFPGAData(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGALengthAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGALengthAddr;
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the FPGA file write, with the same address and offset handling.
        /// </summary>
        public static PackageRequestWriteFile FuncCard_SetFuncCardFPGAData(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_FPGALengthAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_FPGALengthAddr;
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region FPGA数据

        /// <summary>
        /// Writes one block of FPGA data from memory instead of from a file, and only as a routed
        /// request. offset is added to the base address before the split, so a carry moves into the
        /// high half. For example, if base plus offset is 0x0001FFFF + 1 = 0x00020000, the halves
        /// are 0x0002 and 0x0000.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFPGAData(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast, byte[] data, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)((AddressMapping.FuncCard_FPGALengthAddr + offset) >> 16);
            ushort memoryAddrLow = (ushort)(AddressMapping.FuncCard_FPGALengthAddr + offset);
            // The declared length is data.Length, so the block size is whatever the caller passes.
            // data must not be null, because its Length is read here.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region MCU程序长度

        /// <summary>
        /// Reads the MCU program length field. FuncCard_ParseFuncCardMCULength decodes the reply
        /// using the same occupancy constant.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadFuncCardMCULength(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUProgramLengthAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUProgramLengthAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, AddressMapping.FuncCard_MCUProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the length read. Like the other routed reads, it takes tag before
        /// timeout.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadFuncCardMCULength(string portName, byte addr, byte portAddr, ushort funcCardAddr, string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUProgramLengthAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUProgramLengthAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, AddressMapping.FuncCard_MCUProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Follows the same pattern as the FPGA version parse: false and 0 when the check fails,
        /// otherwise ParseData fills mcuLength. A zero length is only meaningful when the method
        /// returns true.
        /// </summary>
        public static bool FuncCard_ParseFuncCardMCULength(PackageRequestReadData pack, out int mcuLength)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_MCUProgramLengthOccupancy))
            {
                mcuLength = 0;

                return false;
            }

            ParseData(pack, out mcuLength);

            return true;
        }

        /// <summary>
        /// Writes mcuLength into the MCU program length field, using the same
        /// PatchDataWithoutUnLockCodes step as the version writes. The occupancy constant sizes
        /// both the payload and the declared length.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardMCULength(string portName, byte addr, int timeout, string tag, bool bBroadcast, int mcuLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_MCUProgramLengthOccupancy, mcuLength);

            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUProgramLengthAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUProgramLengthAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.FuncCard_MCUProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the MCU length write, with 0x02, portAddr and funcCardAddr.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardMCULength(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast, int mcuLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_MCUProgramLengthOccupancy, mcuLength);

            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUProgramLengthAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUProgramLengthAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.FuncCard_MCUProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region MCU版本

        /// <summary>
        /// Reads the MCU version field, with the size set by FuncCard_MCUVersionOccupancy. The
        /// reply is decoded by FuncCard_ParseFuncCardMCUVersion.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadFuncCardMCUVersion(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUVersionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUVersionAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, AddressMapping.FuncCard_MCUVersionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the MCU version read, with tag before timeout as in the other routed
        /// reads.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadFuncCardMCUVersion(string portName, byte addr, byte portAddr, ushort funcCardAddr, string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUVersionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUVersionAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, AddressMapping.FuncCard_MCUVersionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Returns false and 0 when the check fails. A zero version is therefore only meaningful
        /// when the method returned true.
        /// </summary>
        public static bool FuncCard_ParseFuncCardMCUVersion(PackageRequestReadData pack, out int mcuVersion)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_MCUVersionOccupancy))
            {
                mcuVersion = 0;

                return false;
            }

            ParseData(pack, out mcuVersion);

            return true;
        }

        /// <summary>
        /// Writes mcuVersion to the MCU version field. The payload and the declared length both
        /// come from FuncCard_MCUVersionOccupancy.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardMCUVersion(string portName, byte addr, int timeout, string tag, bool bBroadcast, int mcuVersion, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_MCUVersionOccupancy, mcuVersion);

            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUVersionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUVersionAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.FuncCard_MCUVersionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the MCU version write. The payload is built the same way as in the
        /// direct overload.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardMCUVersion(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast, int mcuVersion, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_MCUVersionOccupancy, mcuVersion);

            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUVersionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUVersionAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.FuncCard_MCUVersionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region MCU描述
        /// <summary>
        /// Reads the MCU description field, asking for FuncCard_MCUDescriptionOccupancy bytes. The
        /// reply is decoded by FuncCard_ParseFuncCardMCUDescription.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadFuncCardMCUDescription(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUDescriptionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUDescriptionAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, AddressMapping.FuncCard_MCUDescriptionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the MCU description read, with tag before timeout.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadFuncCardMCUDescription(string portName, byte addr, byte portAddr, ushort funcCardAddr, string tag, int timeout, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUDescriptionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUDescriptionAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, AddressMapping.FuncCard_MCUDescriptionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Mirrors the FPGA description parse. It returns raw bytes and sets length from
        /// FuncCard_MCUDescriptionOccupancy rather than from the array.
        /// </summary>
        public static bool FuncCard_ParseFuncCardMCUDescription(PackageRequestReadData pack, out byte[] mcuDescription, out int length)
        {
            mcuDescription = null;
            length = 0;

            // The outs were already set to null and 0 above, so this failure branch only needs to
            // return false.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_MCUDescriptionOccupancy))
            {
                return false;
            }
            else
            {
                ParseBytes(pack, out mcuDescription);
                length = AddressMapping.FuncCard_MCUDescriptionOccupancy;

                return true;
            }
        }

        /// <summary>
        /// The caller's array goes out as given, with the occupancy as its declared length, just as
        /// in the FPGA description write.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardMCUDescription(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte[] funcCard_MCUDescription, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUDescriptionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUDescriptionAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, funcCard_MCUDescription, AddressMapping.FuncCard_MCUDescriptionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the MCU description write, with the same payload and length handling.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetFuncCardMCUDescription(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast, byte[] mcuDescription, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUDescriptionAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUDescriptionAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, mcuDescription, AddressMapping.FuncCard_MCUDescriptionOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region MCU数据

        /// <summary>
        /// Reads the MCU program into a file, starting at FuncCard_MCUDataAddr. fileLength sets how
        /// much is read.
        /// </summary>
        public static PackageRequestReadFile FuncCard_ReadFuncCardMCUData(string portName, byte addr, int timeout, string tag, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUDataAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUDataAddr;
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the MCU file read. Like the FPGA one, it takes tag before timeout.
        /// </summary>
        public static PackageRequestReadFile FuncCard_ReadFuncCardMCUData(string portName, byte addr, byte portAddr, ushort funcCardAddr, string tag, int timeout, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUDataAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUDataAddr;
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Only checks that a file exists at pack.FileNameWithPath, the same as the FPGA data
        /// parse. It returns an empty string when the file is missing.
        /// </summary>
        public static bool FuncCard_ParseFuncCardMCUData(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            else
            {
                fileName = pack.FileNameWithPath;

                return true;
            }
        }

        /// <summary>
        /// Writes the file to the MCU data area. As with the FPGA file write, offset goes to
        /// PackageRequestWriteFile and the start address stays at FuncCard_MCUDataAddr.
        /// </summary>
        public static PackageRequestWriteFile FuncCard_SetFuncCardMCUData(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUDataAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUDataAddr;
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the MCU file write, with the same address and offset handling.
        /// </summary>
        public static PackageRequestWriteFile FuncCard_SetFuncCardMCUData(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_MCUDataAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_MCUDataAddr;
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region 重启至Boot

        /// <summary>
        /// Writes funcCardModle into the reboot-to-boot field. The value is packed like the version
        /// fields, so only its int value and the field's occupancy matter here.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetRebootBootFpgaProgram(string portName, byte addr, int timeout, string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_RebootBootFpgaProgramOccupancy, funcCardModle);

            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_RebootBootFpgaProgramAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_RebootBootFpgaProgramAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.FuncCard_RebootBootFpgaProgramOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// Routed variant of the reboot-to-boot write, with 0x02, portAddr and funcCardAddr.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetRebootBootFpgaProgram(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_RebootBootFpgaProgramOccupancy, funcCardModle);

            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_RebootBootFpgaProgramAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_RebootBootFpgaProgramAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.FuncCard_RebootBootFpgaProgramOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #region 重启至App

        /// <summary>
        /// Same write shape as the boot reboot, but aimed at FuncCard_RebootAppFpgaProgramAddr and
        /// sized by FuncCard_RebootAppFpgaProgramOccupancy. It passes 0x00 and zero port and
        /// function-card addresses.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetRebootAppFpgaProgram(string portName, byte addr, int timeout, string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.FuncCard_RebootAppFpgaProgramOccupancy, funcCardModle);

            ushort memoryAddrHigh = (ushort)(AddressMapping.FuncCard_RebootAppFpgaProgramAddr >> 16);
            ushort memoryAddrLow = (ushort)AddressMapping.FuncCard_RebootAppFpgaProgramAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0, memoryAddrHigh, memoryAddrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.FuncCard_RebootAppFpgaProgramOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        #endregion

        #endregion
    }
}
