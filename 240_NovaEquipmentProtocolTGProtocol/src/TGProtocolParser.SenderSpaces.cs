/*
 * Builds the request packages that read or write fixed regions of a sender device's address space,
 * and parses the packages once their replies are in. Every builder follows one pattern: it takes a
 * 32-bit address from AddressMapping and splits it into two 16-bit words. It then passes those
 * words to a PackageRequestReadData, WriteData, ReadFile or WriteFile constructor, along with the
 * port name, ComputerAddr, the target addr, timeout, tag and the two event handlers. For most
 * regions the byte count is the region's Occupancy constant, and the matching Parse method checks
 * the finished package against that same constant before copying bytes or a flag out of pack.Data.
 * The only shared state is ComputerAddr and the AddressMapping constants, so a Parse call only
 * makes sense on a package built by its matching Read builder after that package's reply is filled
 * in.
 */
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region º¯ÊýÇøÓò
        /// <summary>
        /// Builds a file read at Sender_FPGAProgramLengthAddr, where fileLength is the number of
        /// bytes requested and fileName is the local file whose path ParseSender_FPGA later checks
        /// through pack.FileNameWithPath.
        /// </summary>
        public static PackageRequestReadFile ReadSender_FPGA(string portName, byte addr, int timeout, string tag, string fileName, int fileLength,
                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            // Splits the 32-bit address into a high word (hus1) and a low word (hus2). For an
            // address of 0x00120034, hus1 is 0x0012 and hus2 is 0x0034, because the ushort cast
            // drops everything above bit 15. Every builder below repeats this split for its own
            // address.
            hus1 = (ushort)((AddressMapping.Sender_FPGAProgramLengthAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_FPGAProgramLengthAddr);
            // The zeros in the fourth, fifth, sixth and ninth positions are passed as 0 by every
            // builder in this group. The only exceptions are SetSender_FPGAProgramInfo and
            // SetSender_EDIDSpace, which put the caller's portAddr and scanBoardAddr into the
            // fifth and sixth positions.
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, fileLength,
                                                                     fileName, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ÅÐ¶ÏÎÄ¼þÊÇ·ñ´æÔÚ´ÓÀïÃæ»ñÈ¡FPGAÎÄ¼þÃû
        /// </summary>
        public static bool ParseSender_FPGA(PackageRequestReadFile pack, out string fileName)
        {
            // As an out parameter, fileName has to be assigned before any return, and callers see
            // the empty string whenever the result is false.
            fileName = "";
            // The outcome rests only on whether a file exists at FileNameWithPath. CommResult and
            // AckCode are not consulted, so an existing file at that path gives true whatever the
            // reply was.
            if (System.IO.File.Exists(pack.FileNameWithPath) == false)
            {
                return false;
            }
            else
            {
                // On success the caller gets the path itself, not the file's contents.
                fileName = pack.FileNameWithPath;
                return true;
            }
        }

        /// <summary>
        /// This is the write counterpart of ReadSender_FPGA and targets the same address words.
        /// bBroadcast, fileName and offset pass straight into PackageRequestWriteFile without any
        /// adjustment here.
        /// </summary>
        public static PackageRequestWriteFile SetSender_FPGA(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset,
                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_FPGAProgramLengthAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_FPGAProgramLengthAddr);
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, bBroadcast, fileName, offset,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ¶ÁÈ¡FPGA±à³ÌÐÅÏ¢
        /// </summary>
        public static PackageRequestReadData ReadSender_FPGAProgramInfo(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            // The read length is Sender_FPGAProgramInfoOccupancy, the same constant that
            // ParseSender_FPGAProgramInfo checks the reply against, so the two must keep using one
            // constant.
            hus1 = (ushort)((AddressMapping.Sender_FPGAProgramInfoAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_FPGAProgramInfoAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Sender_FPGAProgramInfoOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// ½âÎöFPGAÐÅÏ¢Êý¾Ý °æ±¾ºÅ¡¢±àÒëÈÕÆÚ¡¢±àÒëÊ±¼ä
        /// </summary>
        public static bool ParseSender_FPGAProgramInfo(PackageRequestReadData pack, out byte[] sender_FPGAProgramRemarks, out int length)
        {
            // Both outs start as null and 0 so that a rejected package leaves the caller with
            // nothing that looks like valid data.
            sender_FPGAProgramRemarks = null;
            length = 0;
            // IsPackageIntegrated gets the same occupancy that the read was built with. Whenever
            // it rejects the package, the method returns false with the defaults above still in
            // place.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_FPGAProgramInfoOccupancy) == false)
            {
                return false;
            }
            // ParseBytes fills the output array from the package. length is then set to the
            // occupancy constant, not to the array's actual length, so a caller that uses length
            // as a count relies on the two matching.
            ParseBytes(pack, out sender_FPGAProgramRemarks);
            length = AddressMapping.Sender_FPGAProgramInfoOccupancy;
            return true;
        }

        /// <summary>
        /// This builder takes portAddr and scanBoardAddr from the caller, unlike most Set builders
        /// here. The declared byte count is always Sender_FPGAProgramInfoOccupancy, not
        /// sender_FPGAProgramRemarks.Length.
        /// </summary>
        public static PackageRequestWriteData SetSender_FPGAProgramInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] sender_FPGAProgramRemarks,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_FPGAProgramInfoAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_FPGAProgramInfoAddr);

            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, portAddr,
                scanBoardAddr, hus1, hus2, 0, timeout, tag, bBroadcast,
                sender_FPGAProgramRemarks, AddressMapping.Sender_FPGAProgramInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ¶ÁÈ¡·¢ËÍ¿¨Èí¼þ¿Õ¼ä
        /// </summary>
        public static PackageRequestReadData ReadSender_SoftwareSpace(string portName, byte addr, int timeout, string tag, int addrOffset, int dataLength,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            // addrOffset is added before the split, so a carry out of the low word reaches the
            // high word. For example, a base of 0x0001FFF0 plus an offset of 0x20 gives
            // 0x00020010, so hus1 is 0x0002 and hus2 is 0x0010. The read length here is the
            // caller's dataLength, not an occupancy constant.
            hus1 = (ushort)((AddressMapping.Sender_SoftwareSpaceAddr + addrOffset) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_SoftwareSpaceAddr + addrOffset);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, dataLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎö·¢ËÍ¿¨Èí¼þ¿Õ¼ä×Ö·û´®
        /// </summary>
        public static bool ParseSender_SoftwareSpace(PackageRequestReadData pack, out byte[] sender_SoftwareSpace)
        {
            // The out array must be assigned on every path, and null is what callers get when the
            // reply is refused.
            sender_SoftwareSpace = null;
            // This parser checks CommResult and AckCode directly instead of calling
            // IsPackageIntegrated, because the read length came from the caller and there is no
            // occupancy constant to pass. A result other than Success, or any nonzero AckCode,
            // returns false.
            if (pack.CommResult != IO.Port.CommResults.Success)
            {
                return false;
            }
            if (pack.AckCode != 0)
            {
                return false;
            }
            // No length check is made here, so the output is whatever array ParseBytes builds from
            // the reply.
            ParseBytes(pack, out sender_SoftwareSpace);
            return true;

        }

        public static PackageRequestWriteData SetSender_SoftwareSpace(string portName, byte addr,
            int timeout, string tag, bool bBroadcast, int addrOffset, int dataLength, byte[] sender_SoftwareSpace,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] unBytes = null;
            // The caller's bytes are not sent as given. PatchBytesWithoutUnlockCodes produces
            // unBytes from sender_SoftwareSpace and dataLength, and only unBytes goes into the
            // package, which is why this call has to come before the package is built.
            PatchBytesWithoutUnlockCodes(out unBytes, sender_SoftwareSpace, dataLength);

            ushort hus1, hus2;
            // This uses the same offset arithmetic as the data read, so a read and a write with
            // equal addrOffset address the same location.
            hus1 = (ushort)((AddressMapping.Sender_SoftwareSpaceAddr + addrOffset) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_SoftwareSpaceAddr + addrOffset);

            // The dataLength given to PatchBytesWithoutUnlockCodes is also the byte count declared
            // for the write.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0,
                0, hus1, hus2, 0, timeout, tag, bBroadcast,
                unBytes, dataLength, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// ¶ÁÈ¡·¢ËÍ¿¨Èí¼þ¿Õ¼ä
        /// </summary>
        public static PackageRequestReadFile ReadSender_SoftwareSpace(string portName, byte addr, int timeout, string tag, int addrOffset, string fileName, int fileLength,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This overload reads from the same base-plus-addrOffset location, but into a file
            // request of fileLength bytes named fileName, and its result is checked by the file
            // overload of ParseSender_SoftwareSpace.
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_SoftwareSpaceAddr + addrOffset) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_SoftwareSpaceAddr + addrOffset);
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr,
                0, 0, 0,
                hus1, hus2, 0, timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎö·¢ËÍ¿¨Èí¼þ¿Õ¼ä×Ö·û´®
        /// </summary>
        public static bool ParseSender_SoftwareSpace(PackageRequestReadFile pack, out string fileName)
        {
            // fileName defaults to the empty string for the false case, to satisfy the out rule.
            fileName = "";
            // As in ParseSender_FPGA, only the existence of FileNameWithPath decides the result,
            // and the reply status is not examined.
            if (System.IO.File.Exists(pack.FileNameWithPath) == false)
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
        /// addrOffset moves the target address before the split, while offset is a separate value
        /// handed unchanged to PackageRequestWriteFile, and the two are never combined here. Note
        /// that offset comes before fileName in this parameter list, whereas SetSender_FPGA takes
        /// fileName first.
        /// </summary>
        public static PackageRequestWriteFile SetSender_SoftwareSpace(string portName, byte addr,
                int timeout, string tag, bool bBroadcast, int addrOffset, int offset, string fileName,
                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_SoftwareSpaceAddr + addrOffset) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_SoftwareSpaceAddr + addrOffset);
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, bBroadcast, fileName,
                                                                     offset, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ¶ÁÈ¡EDID¿Õ¼ä£¨040£©
        /// </summary>
        public static PackageRequestReadData ReadSender_EDIDSpace(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_EDIDSpaceAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_EDIDSpaceAddr);
            // The whole region is read in one request whose length is fixed by
            // Sender_EDIDSpaceOccupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Sender_EDIDSpaceOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎö¶ÁÈ¡EDID¿Õ¼ä×Ö·û´®
        /// </summary>
        public static bool ParseSender_EDIDSpace(PackageRequestReadData pack, out byte[] passward)
        {
            passward = null;
            // The package is checked against the same occupancy used for the read, and the output
            // stays null on rejection.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_EDIDSpaceOccupancy) == false)
            {
                return false;
            }
            // Clone gives the caller a separate byte array with the same contents, so editing it
            // does not change the array that pack.Data returned.
            passward = (byte[])pack.Data.Clone();
            return true;
        }

        /// <summary>
        /// Like SetSender_FPGAProgramInfo, this builder passes the caller's portAddr and
        /// scanBoardAddr. The declared length is Sender_EDIDSpaceOccupancy whatever the length of
        /// the Passward array.
        /// </summary>
        public static PackageRequestWriteData SetSender_EDIDSpace(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] Passward,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_EDIDSpaceAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_EDIDSpaceAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, portAddr,
                scanBoardAddr, hus1, hus2, 0, timeout, tag, bBroadcast,
                Passward, AddressMapping.Sender_EDIDSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestReadData ReadSender_EdidInterlacedFlag(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.EdidInterlacedFlagAddr) >> 16);
            hus2 = (ushort)(AddressMapping.EdidInterlacedFlagAddr);
            // The read length is EdidInterlacedFlagOccupancy, and ParseSender_EdidInterlacedFlag
            // checks against the same constant.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.EdidInterlacedFlagOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎö¶ÁÈ¡µÄedid½»´íÐÅÏ¢
        /// </summary>        
        public static bool ParseSender_EdidInterlacedFlag(PackageRequestReadData pack, out bool result)
        {
            // result is preset to false so that it holds a defined value when the package is
            // rejected.
            result = false;
            if (IsPackageIntegrated(pack, AddressMapping.EdidInterlacedFlagOccupancy) == false)
            {
                return false;
            }
            int res = 0;
            // ParseData turns the reply into an int. Only the exact value 1 sets result to true,
            // so 0, 2 or any other value gives false.
            ParseData(pack, out res);
            if (res == 1)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // A true return only means the package was accepted, and the flag itself is carried in
            // result.
            return true;
        }


        /// <summary>
        /// ¶ÁÈ¡FPGAÐÂÖ¡ÐÅºÅ£¨13£©
        /// </summary>
        public static PackageRequestReadData ReadSender_NewFrame(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_NewFrameAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_NewFrameAddr);
            // The reply length is Sender_NewFrameOccupancy, and the caller reads the reply from
            // the package directly.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Sender_NewFrameOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        ///  ¶ÁÈ¡Ð£Õý²ÎÊý£¨73h-76h £©
        /// </summary>
        public static PackageRequestReadData ReadSender_ScreenConfigSpace(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_ScreenConfigSpaceAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_ScreenConfigSpaceAddr);
            // The whole region is requested in one package sized by
            // Sender_ScreenConfigSpaceOccupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Sender_ScreenConfigSpaceOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎö¶ÁÈ¡Ð£Õý²ÎÊý×Ö·û´®
        /// </summary>
        public static bool ParseSender_ScreenConfigSpace(PackageRequestReadData pack, out byte[] screenConfig)
        {
            screenConfig = null;
            // The package is validated against the same occupancy as the read, and screenConfig
            // stays null if it fails.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_ScreenConfigSpaceOccupancy) == false)
            {
                return false;
            }
            // The output is a separate copy made with Clone, so the caller can change it without
            // touching the array pack.Data returned.
            screenConfig = (byte[])pack.Data.Clone();
            return true;
        }

        public static PackageRequestWriteData SetSender_ScreenConfigSpace(string portName, byte addr,
            int timeout, string tag, bool bBroadcast, byte[] screenConfig,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_ScreenConfigSpaceAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_ScreenConfigSpaceAddr);
            // The declared byte count is the occupancy constant rather than screenConfig.Length.
            // An array obtained from ParseSender_ScreenConfigSpace therefore goes back with the
            // same size it was read with.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0,
                0, hus1, hus2, 0, timeout, tag, bBroadcast,
                screenConfig, AddressMapping.Sender_ScreenConfigSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        /// <summary>
        /// ¶ÁÈ¡Ð£Õý¿ª¹Ø£¨77£©
        /// </summary>
        public static PackageRequestReadData ReadSender_ScreenConfigFlagSpace(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_ScreenConfigFlagAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_ScreenConfigFlagAddr);
            // The read length is Sender_ScreenConfigFlagOccupancy, which is the constant the flag
            // parser and the flag writer also use.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Sender_ScreenConfigFlagOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎö¶ÁÈ¡Ð£Õý¿ª¹Ø
        /// </summary>
        public static bool ParseSender_ScreenConfigFlagSpace(PackageRequestReadData pack, out byte[] screenConfig)
        {
            screenConfig = null;
            // The package is checked against the flag region's own occupancy, not the larger
            // configuration region's.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_ScreenConfigFlagOccupancy) == false)
            {
                return false;
            }
            // The caller receives a Clone of the reply bytes, not the array that pack.Data
            // returned.
            screenConfig = (byte[])pack.Data.Clone();
            return true;
        }

        public static PackageRequestWriteData SetSender_ScreenConfigFlagSpace(string portName, byte addr,
            int timeout, string tag, bool bBroadcast, byte[] screenConfig,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_ScreenConfigFlagAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_ScreenConfigFlagAddr);
            // The write declares Sender_ScreenConfigFlagOccupancy bytes regardless of the caller's
            // array length.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0,
                0, hus1, hus2, 0, timeout, tag, bBroadcast,
                screenConfig, AddressMapping.Sender_ScreenConfigFlagOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ¶ÁÈ¡ÊäÈë¶Ë¿ÚÈÈ±¸ÇÐ»»×´Ì¬
        /// </summary>
        public static PackageRequestReadData ReadSender_RedundantStateSpace(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_RedundantStateSpaceAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_RedundantStateSpaceAddr);
            // The region is read with Sender_RedundantStateSpaceOccupancy, the constant that its
            // parser and writer also use.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Sender_RedundantStateSpaceOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎöÈÈ±¸ÇÐ»»×´Ì¬×Ö·û´®
        /// </summary>
        public static bool ParseSender_RedundantStateSpace(PackageRequestReadData pack, out byte[] redundantState)
        {
            redundantState = null;
            // If IsPackageIntegrated rejects the package for that occupancy, the method returns
            // false and redundantState stays null.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_RedundantStateSpaceOccupancy) == false)
            {
                return false;
            }
            // The bytes are copied out with Clone, in the same way as the EDID and screen
            // configuration parsers.
            redundantState = (byte[])pack.Data.Clone();
            return true;
        }

        public static PackageRequestWriteData SetSender_RedundantStateSpace(string portName, byte addr,
            int timeout, string tag, bool bBroadcast, byte[] redundantState,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_RedundantStateSpaceAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_RedundantStateSpaceAddr);
            // The declared length is the occupancy constant, not redundantState.Length.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0,
                0, hus1, hus2, 0, timeout, tag, bBroadcast,
                redundantState, AddressMapping.Sender_RedundantStateSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        public static PackageRequestReadData ReadSender_RedundantStateNewSpace(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            // This builder targets Sender_RedundantStateSpaceNewAddr but keeps
            // Sender_RedundantStateSpaceOccupancy as the length. As a result, both redundancy
            // regions are read with the same size, and the parser below checks against that same
            // constant.
            hus1 = (ushort)((AddressMapping.Sender_RedundantStateSpaceNewAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_RedundantStateSpaceNewAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Sender_RedundantStateSpaceOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎöÈÈ±¸ÇÐ»»×´Ì¬×Ö·û´®
        /// </summary>
        public static bool ParseSender_RedundantStateNewSpace(PackageRequestReadData pack, out byte[] redundantState)
        {
            redundantState = null;
            // The occupancy check uses the constant shared with ReadSender_RedundantStateNewSpace,
            // so the two have to change together.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_RedundantStateSpaceOccupancy) == false)
            {
                return false;
            }
            redundantState = (byte[])pack.Data.Clone();
            return true;
        }

        public static PackageRequestWriteData SetSender_RedundantStateNewSpace(string portName, byte addr,
            int timeout, string tag, bool bBroadcast, byte[] redundantState,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_RedundantStateSpaceNewAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_RedundantStateSpaceNewAddr);
            // The write at the new address also declares Sender_RedundantStateSpaceOccupancy
            // bytes.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0,
                                                                   0, hus1, hus2, 0, timeout, tag, bBroadcast,
                                                                   redundantState, AddressMapping.Sender_RedundantStateSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        public static PackageRequestReadData ReadSender_RedundantStateSpaceAllData(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_AllDataAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_AllDataAddr);
            // This reads the combined block at Sender_AllDataAddr, sized by
            // Sender_AllDataSpaceOccupancy, from which ParseSender_RedundantStateSpaceAllData
            // picks selected bytes.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Sender_AllDataSpaceOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎöÈÈ±¸ÇÐ»»×´Ì¬×Ö·û´®
        /// </summary>
        public static bool ParseSender_RedundantStateSpaceAllData(PackageRequestReadData pack, out byte[] redundantState)
        {
            // Here null is assigned only inside the failure branch, and the success path assigns a
            // new array, so both paths satisfy the out rule.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_AllDataSpaceOccupancy) == false)
            {
                redundantState = null;
                return false;
            }
            // The method builds a 32-byte result from scattered offsets in the block. Bytes 0 to 7
            // come from Data[24..31] and bytes 8 to 15 from Data[152..159]. Because Data is
            // indexed up to 295, the block must hold at least 296 bytes, or an
            // IndexOutOfRangeException is thrown.
            redundantState = new byte[32];
            redundantState[0] = pack.Data[24];
            redundantState[1] = pack.Data[25];
            redundantState[2] = pack.Data[26];
            redundantState[3] = pack.Data[27];
            redundantState[4] = pack.Data[28];
            redundantState[5] = pack.Data[29];
            redundantState[6] = pack.Data[30];
            redundantState[7] = pack.Data[31];
            redundantState[8] = pack.Data[152];
            redundantState[9] = pack.Data[153];
            redundantState[10] = pack.Data[154];
            redundantState[11] = pack.Data[155];
            redundantState[12] = pack.Data[156];
            redundantState[13] = pack.Data[157];
            redundantState[14] = pack.Data[158];
            redundantState[15] = pack.Data[159];
            // Bytes 16 to 23 are four bytes from Data[256..259], then two zero bytes, then
            // Data[288] and Data[294].
            redundantState[16] = pack.Data[256];
            redundantState[17] = pack.Data[257];
            redundantState[18] = pack.Data[258];
            redundantState[19] = pack.Data[259];
            // Positions 20, 21, 28 and 29 are always written as 0 and never taken from the reply.
            redundantState[20] = 0;
            redundantState[21] = 0;
            redundantState[22] = pack.Data[288];
            redundantState[23] = pack.Data[294];

            // Bytes 24 to 31 repeat the layout of bytes 16 to 23: the next four bytes
            // Data[260..263], two zeros, then Data[289] and Data[295].
            redundantState[24] = pack.Data[260];
            redundantState[25] = pack.Data[261];
            redundantState[26] = pack.Data[262];
            redundantState[27] = pack.Data[263];
            redundantState[28] = 0;
            redundantState[29] = 0;
            redundantState[30] = pack.Data[289];
            redundantState[31] = pack.Data[295];
            return true;
        }

        /// <summary>
        /// ¶ÁÈ¡32Î»·¢ËÍ¿¨ÐÅÏ¢
        /// </summary>
        public static PackageRequestReadData ReadSender_RedundantStateOver32SpaceAllData(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Sender_All32DataAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_All32DataAddr);
            // The read length is Sender_AllData32SpaceOccupancy, which is also the constant the
            // parser below checks against.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Sender_AllData32SpaceOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎö32Î»·¢ËÍ¿¨ÐÅÏ¢
        /// </summary>
        public static bool ParseSender_RedundantStateOver32SpaceAllData(PackageRequestReadData pack, out byte[] redundantState)
        {
            // If IsPackageIntegrated rejects the package, redundantState is set to null inside the
            // branch before returning false.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_AllData32SpaceOccupancy) == false)
            {
                redundantState = null;
                return false;
            }
            // The whole reply is passed on as pack.Data, with no offset selection and without the
            // Clone used by the EDID and screen configuration parsers.
            redundantState = pack.Data;
            return true;
        }

        public static PackageRequestReadData ReadSender_Enable3DStateSpace(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Enable3DAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Enable3DAddr);
            // The read length is Enable3DOccupancy, which the parser and the writer also use.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.Enable3DOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎöÈÈ±¸ÇÐ»»×´Ì¬×Ö·û´®
        /// </summary>
        public static bool ParseSender_Enable3DStateSpace(PackageRequestReadData pack, out byte enable3DState)
        {
            // The byte defaults to 0, which is the value callers see when the package is rejected.
            enable3DState = 0;
            if (IsPackageIntegrated(pack, AddressMapping.Enable3DOccupancy) == false)
            {
                return false;
            }
            // Only the first byte is reported, and any further bytes up to the occupancy are
            // ignored.
            enable3DState = pack.Data[0];
            return true;
        }

        public static PackageRequestWriteData SetSender_Enable3DStateSpace(string portName, byte addr,
            int timeout, string tag, bool bBroadcast, byte enable3DState,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.Enable3DAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Enable3DAddr);
            // The buffer spans the full occupancy, so the write covers the whole region. Every
            // byte except the first stays 0 because new arrays are zero-filled, and an occupancy
            // of 0 would make the next line throw IndexOutOfRangeException.
            byte[] writeByte = new byte[AddressMapping.Enable3DOccupancy];
            writeByte[0] = enable3DState;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0,
            0, hus1, hus2, 0, timeout, tag, bBroadcast,
            writeByte, AddressMapping.Enable3DOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestReadData ReadSender_ThreeDPerSpace(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.ThreeDPerAddr) >> 16);
            hus2 = (ushort)(AddressMapping.ThreeDPerAddr);
            // The read length is ThreeDPerOccupancy, the constant that the parser checks against.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.ThreeDPerOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// ½âÎöÈÈ±¸ÇÐ»»×´Ì¬×Ö·û´®
        /// </summary>
        public static bool ParseSender_ThreeDPerSpace(PackageRequestReadData pack, out byte[] enable3DState)
        {
            // The array is created before the check, so a rejected package leaves the caller with
            // a zero-filled array of ThreeDPerOccupancy bytes rather than null, unlike the other
            // parsers in this group.
            enable3DState = new byte[AddressMapping.ThreeDPerOccupancy];
            if (IsPackageIntegrated(pack, AddressMapping.ThreeDPerOccupancy) == false)
            {
                return false;
            }
            // On success the preallocated array is replaced by pack.Data, with no Clone.
            enable3DState = pack.Data;
            return true;
        }

        public static PackageRequestWriteData SetSender_ThreeDPerSpace(string portName, byte addr,
            int timeout, string tag, bool bBroadcast, byte[] enable3DState,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.ThreeDPerAddr) >> 16);
            hus2 = (ushort)(AddressMapping.ThreeDPerAddr);
            // The byte count is enable3DState.Length rather than ThreeDPerOccupancy, so the size
            // of the caller's array decides how much is written, and a null array throws
            // NullReferenceException on this line.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0,
            0, hus1, hus2, 0, timeout, tag, bBroadcast,
            enable3DState, enable3DState.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// This builder writes a single byte at Sender_SetFlagForRemove3SecondAddr: 1 when isOpen
        /// is true and 0 otherwise.
        /// </summary>
        public static PackageRequestWriteData SetFlagEnableAccelerate(string portName, byte addr, int timeout, string tag, bool bBroadcast, bool isOpen,
           BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The new array already holds 0, so the else branch only makes the false case
            // explicit, and the length passed below is writeData.Length, which is 1.
            byte[] writeData = new byte[1];
            if (isOpen)
            {
                writeData[0] = 1;
            }
            else
            {
                writeData[0] = 0;
            }
            ushort hus1, hus2;
            // This uses the same high and low word split as the other builders, with no offset
            // added.
            hus1 = (ushort)((AddressMapping.Sender_SetFlagForRemove3SecondAddr) >> 16);
            hus2 = (ushort)(AddressMapping.Sender_SetFlagForRemove3SecondAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0,
                0, hus1, hus2, 0, timeout, tag, bBroadcast,
                writeData, writeData.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestReadData ReadSender_OpticalWorkMode(string portName, byte addr, int timeout, string tag,
                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort hus1, hus2;
            hus1 = (ushort)((AddressMapping.OpticalWorkModeAddr) >> 16);
            hus2 = (ushort)(AddressMapping.OpticalWorkModeAddr);
            // This builds a read of OpticalWorkModeOccupancy bytes at OpticalWorkModeAddr and
            // leaves the reply for the caller to interpret from the package.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0,
                                                                     0, hus1, hus2, 0, timeout, tag, AddressMapping.OpticalWorkModeOccupancy,
                                                                     beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #endregion


    }
}
