/*
 * Builds read and write request packages for a sender's DVI encryption settings, its DVI
 * resolution and rows/columns layout, and its red, green and blue gamma tables, and parses the
 * replies. Each setting lives at a 32-bit device address, which every builder splits into a high
 * 16-bit host address and a low 16-bit inner address before creating the package with that field's
 * byte occupancy. Read builders pair with Parse methods. The caller sends the read package, then
 * passes the completed package to the matching Parse method, which checks integrity against the
 * same occupancy and otherwise returns false with default outputs. The all-info pair moves one
 * block that holds every encryption field, and it finds each field at the field's address minus
 * the block's start address.
 */
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
	/// <summary>
	/// 协议解析类。
	/// </summary>
	public partial class TGProtocolParser
	{
        #region 设置Sender参数

        /// <summary>
        /// 解析获取DVI加密显示区域
        /// </summary>
        /// <param name="region1"></param>
        /// <param name="region2"></param>
        /// <param name="region3"></param>
        /// <param name="region4"></param>
        /// <returns></returns>
        public static bool ParseSender_EncryptKeyRegion(PackageRequestReadData pack, out Rectangle region1, out Rectangle region2, out Rectangle region3, out Rectangle region4)
        {
            // All four outputs start empty, so a reply that fails the integrity check returns
            // false with Rectangle.Empty in every region.
            region1 = Rectangle.Empty;
            region2 = Rectangle.Empty;
            region3 = Rectangle.Empty;
            region4 = Rectangle.Empty;

            // The reply has to pass the integrity check for the full region block size before any
            // byte of pack.Data is read, because the loop below indexes up to the end of that
            // block.
            if (false == IsPackageIntegrated(pack, AddressMapping.Sender_EncryptKeyRegionOccupancy))
            {
                return false;
            }

            // Each region gets an equal slot of the block. For example, a 32-byte block over 4
            // regions gives 8-byte slots starting at 0, 8, 16 and 24. The X, Y, width and height
            // fields read below must fit inside one slot.
            int oneUnitSize = AddressMapping.Sender_EncryptKeyRegionOccupancy / AddressMapping.Sender_EncryptKeyRegionNum;
            int left = 0;
            int top = 0;
            int width = 0;
            int height = 0;
            int shift = 0;
            for (int i = 0; i < AddressMapping.Sender_EncryptKeyRegionNum; i++)
            {
                // Start of slot i. shift then moves across X, Y, width and height in that order,
                // which has to match the order in which MakeDVIEncryptKeyRegion lays them out when
                // writing.
                shift = oneUnitSize * i;

                ParseDataByLength(pack.Data, shift, AddressMapping.Sender_OneKeyOffsetXOccupancy, out left);
                shift += AddressMapping.Sender_OneKeyOffsetXOccupancy;

                ParseDataByLength(pack.Data, shift, AddressMapping.Sender_OneKeyOffsetYOccupancy, out top);
                shift += AddressMapping.Sender_OneKeyOffsetYOccupancy;

                ParseDataByLength(pack.Data, shift, AddressMapping.Sender_OneKeyWidthOccupancy, out width);
                shift += AddressMapping.Sender_OneKeyWidthOccupancy;

                // Height is the last field, so shift is not advanced; the next pass recomputes it
                // from i.
                ParseDataByLength(pack.Data, shift, AddressMapping.Sender_OneKeyHeightOccupancy, out height);

                // The slot index picks the output region. If the region count were above four, the
                // fifth pass would reach default and return false after the first four regions had
                // already been filled.
                switch (i)
                {
                    case 0:

                        region1 = new Rectangle(left, top, width, height);
                        break;
                    case 1:

                        region2 = new Rectangle(left, top, width, height);
                        break;
                    case 2:

                        region3 = new Rectangle(left, top, width, height);
                        break;
                    case 3:

                        region4 = new Rectangle(left, top, width, height);
                        break;

                    default:
                        return false;
                }

            }

            // Reached only when every slot index mapped to one of the four regions.
            return true;
        }



        /// <summary>
        /// 下行设置DVI加密显示区域
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_EncryptKeyRegion(string portName, byte addr, int timeout, string tag, bool bBroadcast, Rectangle region1, Rectangle region2, Rectangle region3, Rectangle region4, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Zero-filled buffer the size of the whole region block. Any slot bytes that
            // MakeDVIEncryptKeyRegion does not touch stay zero.
            byte[] content = new byte[AddressMapping.Sender_EncryptKeyRegionOccupancy];

            // Same slot size as in ParseSender_EncryptKeyRegion, so region n is written at
            // oneUnitSize * n and reads back into the same output.
            int oneUnitSize = AddressMapping.Sender_EncryptKeyRegionOccupancy / AddressMapping.Sender_EncryptKeyRegionNum;

            // The region-to-slot order has to match the parse switch: region1 in slot 0 through
            // region4 in slot 3.
            MakeDVIEncryptKeyRegion(0, region1, ref content);
            MakeDVIEncryptKeyRegion(oneUnitSize, region2, ref content);
            MakeDVIEncryptKeyRegion(oneUnitSize * 2, region3, ref content);
            MakeDVIEncryptKeyRegion(oneUnitSize * 3, region4, ref content);

            // The high 16 bits of the 32-bit address are the host address and the low 16 bits are
            // the inner address. For example, 0x00020100 splits into host 0x0002 and inner 0x0100.
            ushort hostAddr = (ushort)(AddressMapping.Sender_EncryptKeyRegionAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_EncryptKeyRegionAddr;

            // Writes only the region block at its own address. The given length equals
            // content.Length, so the whole buffer is sent.
            PackageRequestWriteData Writepack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, content, AddressMapping.Sender_EncryptKeyRegionOccupancy, beginRequestEvent, recvReplyEvent);

            return Writepack;
        }

        /// <summary>
        /// 上行读取DVI口加密字符串
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_EncryptPassword(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Asks for exactly the password occupancy. The completed package is then handed to
            // ParseSender_EncryptPassword.
            ushort hostAddr = (ushort)(AddressMapping.Sender_EncryptPasswordAddr >> 16);
            ushort innerAddr = (ushort)(AddressMapping.Sender_EncryptPasswordAddr);

            PackageRequestReadData readpack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, AddressMapping.Sender_EncryptPasswordOccupancy, beginRequestEvent, recvReplyEvent);

            return readpack;
        }

        /// <summary>
        /// 上行解析DVI口加密字符串
        /// </summary>
        /// <returns></returns>
        public static bool ParseSender_EncryptPassword(PackageRequestReadData pack, out byte[] passward)
        {
            // Stays null when the integrity check fails, so callers must test the return value
            // before using the array.
            passward = null;

            if (false == IsPackageIntegrated(pack, AddressMapping.Sender_EncryptPasswordOccupancy))
            {
                return false;
            }

            // Clone gives the caller its own array, so later changes to pack.Data do not alter the
            // returned bytes. Its length is that of pack.Data.
            passward = (byte[])pack.Data.Clone();

            return true;
        }


        /// <summary>
        /// 设置DVI口加密字符串，用来做写入DVI加密口操作
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_EncryptPassword(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte[] Passward, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The password bytes become the payload as given, with the password occupancy as the
            // length. The array needs at least that many bytes, because no padding is added here.
            ushort hostAddr = (ushort)(AddressMapping.Sender_EncryptPasswordAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_EncryptPasswordAddr;

            PackageRequestWriteData writepack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, Passward, AddressMapping.Sender_EncryptPasswordOccupancy, beginRequestEvent, recvReplyEvent);

            return writepack;
        }



        /// <summary>
        /// 上行读取DVI口分辨率宽度，例如：1024
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_DVIResolutionWidth(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the width field alone. The reply is decoded by ParseSender_DVIResolutionWidth.
            ushort hostAddr = (ushort)(AddressMapping.Sender_DVIWidthAddr >> 16);
            ushort innerAddr = (ushort)(AddressMapping.Sender_DVIWidthAddr);

            PackageRequestReadData readpack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, AddressMapping.Sender_DVIWidthOccupancy, beginRequestEvent, recvReplyEvent);

            return readpack;
        }

        /// <summary>
        /// 上行解析DVI口分辨率宽度，例如：1024
        /// </summary>
        /// <returns></returns>
        public static bool ParseSender_DVIResolutionWidth(PackageRequestReadData pack, out int dviWidth)
        {
            // dviWidth is set to 0 on failure. This differs from the 1024 default that
            // ParseSender_EncryptAllInfo uses.
            if (false == IsPackageIntegrated(pack, AddressMapping.Sender_DVIWidthOccupancy))
            {
                dviWidth = 0;
                return false;
            }

            // ParseData turns the reply bytes into the integer, so a valid reply of the width
            // occupancy yields the width, e.g. 1024.
            ParseData(pack, out dviWidth);

            return true;
        }

        /// <summary>
        /// 下行设置DVI口分辨率宽度，例如：1024
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_DVIResolutionWidth(string portName, byte addr, int timeout, string tag, bool bBroadcast, int dviWidth, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dateBytes;

            // PatchDataWithoutUnLockCodes encodes dviWidth into a byte array, which becomes the
            // write payload, with the width occupancy as its length.
            PatchDataWithoutUnLockCodes(out dateBytes, AddressMapping.Sender_DVIWidthOccupancy, dviWidth);

            ushort hostAddr = (ushort)(AddressMapping.Sender_DVIWidthAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_DVIWidthAddr;

            PackageRequestWriteData writepack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, dateBytes, AddressMapping.Sender_DVIWidthOccupancy, beginRequestEvent, recvReplyEvent);

            return writepack;
        }



        /// <summary>
        /// 上行读取DVI口分辨率高度，例如：768
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_DVIResolutionHeight(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the height field alone. The reply is decoded by
            // ParseSender_DVIResolutionHeight.
            ushort hostAddr = (ushort)(AddressMapping.Sender_DVIHeightAddr >> 16);
            ushort innerAddr = (ushort)(AddressMapping.Sender_DVIHeightAddr);

            PackageRequestReadData readpack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, AddressMapping.Sender_DVIHeightOccupancy, beginRequestEvent, recvReplyEvent);

            return readpack;
        }

        /// <summary>
        /// 上行解析DVI口分辨率高度，例如：768
        /// </summary>
        /// <returns></returns>
        public static bool ParseSender_DVIResolutionHeight(PackageRequestReadData pack, out int dviHeight)
        {
            // dviHeight is set to 0 on failure, not to the 768 default that the all-info parse
            // uses.
            if (false == IsPackageIntegrated(pack, AddressMapping.Sender_DVIHeightOccupancy))
            {
                dviHeight = 0;
                return false;
            }

            ParseData(pack, out dviHeight);

            return true;
        }

        /// <summary>
        /// 下行设置DVI口分辨率高度，例如：768
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_DVIResolutionHeight(string portName, byte addr, int timeout, string tag, bool bBroadcast, int dviHeight, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dateBytes;

            PatchDataWithoutUnLockCodes(out dateBytes, AddressMapping.Sender_DVIWidthOccupancy, dviHeight);

            ushort hostAddr = (ushort)(AddressMapping.Sender_DVIHeightAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_DVIHeightAddr;

            // Writes at the height address with the height occupancy as length, taking the bytes
            // produced just above.
            PackageRequestWriteData writepack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, dateBytes, AddressMapping.Sender_DVIHeightOccupancy, beginRequestEvent, recvReplyEvent);

            return writepack;
        }

        /// <summary>
        /// 上行读取DVI口行数，例如：3
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_DVIRows(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the rows field alone. ParseSender_DVIRows decodes the reply.
            ushort hostAddr = (ushort)(AddressMapping.Sender_DVIRowsAddr >> 16);
            ushort innerAddr = (ushort)(AddressMapping.Sender_DVIRowsAddr);

            PackageRequestReadData readpack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, AddressMapping.Sender_DVIRowsOccupancy, beginRequestEvent, recvReplyEvent);

            return readpack;
        }

        /// <summary>
        /// 上行解析DVI口行数，例如：3
        /// </summary>
        /// <returns></returns>
        public static bool ParseSender_DVIRows(PackageRequestReadData pack, out int dviRows)
        {
            // dviRows is 0 on failure. The all-info parse uses 1 instead.
            if (false == IsPackageIntegrated(pack, AddressMapping.Sender_DVIRowsOccupancy))
            {
                dviRows = 0;
                return false;
            }

            ParseData(pack, out dviRows);

            return true;
        }

        /// <summary>
        /// 下行设置DVI口行数，例如：3
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_DVIRows(string portName, byte addr, int timeout, string tag, bool bBroadcast, int dviRows, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dateBytes;

            // Encodes the row count, e.g. 3, into the rows occupancy.
            PatchDataWithoutUnLockCodes(out dateBytes, AddressMapping.Sender_DVIRowsOccupancy, dviRows);

            ushort hostAddr = (ushort)(AddressMapping.Sender_DVIRowsAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_DVIRowsAddr;

            PackageRequestWriteData writepack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, dateBytes, AddressMapping.Sender_DVIRowsOccupancy, beginRequestEvent, recvReplyEvent);

            return writepack;
        }

        /// <summary>
        /// 上行读取DVI口列数，例如：2
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_DVICols(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the columns field alone. ParseSender_DVICols decodes the reply.
            ushort hostAddr = (ushort)(AddressMapping.Sender_DVIColsAddr >> 16);
            ushort innerAddr = (ushort)(AddressMapping.Sender_DVIColsAddr);

            PackageRequestReadData readpack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, AddressMapping.Sender_DVIColsOccupancy, beginRequestEvent, recvReplyEvent);

            return readpack;
        }

        /// <summary>
        /// 上行解析DVI口列数，例如：2
        /// </summary>
        /// <returns></returns>
        public static bool ParseSender_DVICols(PackageRequestReadData pack, out int dviCols)
        {
            // dviCols is 0 on failure. The all-info parse uses 1 instead.
            if (false == IsPackageIntegrated(pack, AddressMapping.Sender_DVIColsOccupancy))
            {
                dviCols = 0;
                return false;
            }

            ParseData(pack, out dviCols);

            return true;
        }

        /// <summary>
        /// 下行设置DVI口列数，例如：2
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_DVICols(string portName, byte addr, int timeout, string tag, bool bBroadcast, int dviCols, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dateBytes;

            // Encodes the column count, e.g. 2, into the columns occupancy.
            PatchDataWithoutUnLockCodes(out dateBytes, AddressMapping.Sender_DVIColsOccupancy, dviCols);

            ushort hostAddr = (ushort)(AddressMapping.Sender_DVIColsAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_DVIColsAddr;

            PackageRequestWriteData writepack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, dateBytes, AddressMapping.Sender_DVIColsOccupancy, beginRequestEvent, recvReplyEvent);

            return writepack;
        }


        /// <summary>
        /// Sender加密信息
        /// 上行读取加密信息，包括KEY长度，KEY信息，区域信息,DVI分辨率设置信息，使能DVI加密信息
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_EncryptAllInfo(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // One request covers the whole encryption block, from its start address for its full
            // occupancy. ParseSender_EncryptAllInfo then picks each field out of the reply by
            // relative offset.
            ushort hostAddr = (ushort)(AddressMapping.Sender_EncryptAllInfoAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_EncryptAllInfoAddr;

            PackageRequestReadData readpack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, AddressMapping.Sender_EncryptAllInfoOccupancy, beginRequestEvent, recvReplyEvent);

            return readpack;
        }

        /// <summary>
        /// 解析DVI口加密信息,包括KEY长度，KEY信息，区域信息，DVI分辨率设置信息，使能DVI加密信息
        /// </summary>
        /// <returns></returns>
        public static bool ParseSender_EncryptAllInfo(PackageRequestReadData pack
            , out DVIEncryptType encryptType, out int keyLength, out byte[] key
            , out Rectangle region1, out Rectangle region2, out Rectangle region3, out Rectangle region4
            , out byte[] password
            , out int dviWidth, out int dviHeight, out int dviRows, out int dviCols)
        {
            // These defaults are what the caller gets when the integrity check fails: encryption
            // disabled, no key, empty regions, a null password, and a 1024x768 single-row,
            // single-column layout.
            encryptType = DVIEncryptType.Disable_Encryption;
            keyLength = 0;
            key = null;

            region1 = Rectangle.Empty;
            region2 = Rectangle.Empty;
            region3 = Rectangle.Empty;
            region4 = Rectangle.Empty;

            password = null;

            dviWidth = 1024;
            dviHeight = 768;
            dviRows = 1;
            dviCols = 1;

            // Every offset used below lies inside the block, so the reply must hold the block's
            // full occupancy before anything is indexed.
            if (false == IsPackageIntegrated(pack, AddressMapping.Sender_EncryptAllInfoOccupancy))
            {
                return false;
            }

            // Each field offset is its address minus the block start address. For example, a field
            // 6 bytes after the start is read from pack.Data[6].
            int shift = 0;
            //解析DVI加密方式信息
            shift = AddressMapping.Sender_EnableDVIEncryptAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            // The first byte of the block picks the encryption type. Only the 0x48 marker also
            // reads a key length; the 0x8B marker leaves keyLength at 0.
            if (pack.Data[0] == 0x48)
            {
                encryptType = DVIEncryptType.DataBridge_Hong_Kong_Gigabit;

                //加密方式为数据桥加密方式，需解析KEY长度
                shift = AddressMapping.Sender_EncryptKeyLengthAddr - AddressMapping.Sender_EncryptAllInfoAddr;
                // keyLength comes from its own field and sets how many key bytes are copied below.
                ParseDataByLength(pack.Data, shift, AddressMapping.Sender_EncryptKeyLengthOccupancy, out keyLength);
            }
            else if (pack.Data[0] == 0x8B)
            {
                encryptType = DVIEncryptType.Fei_SPATENT_Hong_Kong;
            }
            else
            {
                // Any other first byte, including the 0xFF written by SetSender_EncryptAllInfo and
                // SetSender_ResetDVIEncrypt, reads as Disable_Encryption.
                encryptType = DVIEncryptType.Disable_Encryption;
            }

            //解析KEY信息
            key = new byte[keyLength];
            // When keyLength is 0 the key is an empty array and the copy moves nothing. A
            // keyLength larger than the bytes left after the key offset makes Array.Copy throw.
            shift = AddressMapping.Sender_EncryptKeyAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            Array.Copy(pack.Data, shift, key, 0, keyLength);

            //解析DVI加密显示区域
            int left = 0;
            int top = 0;
            int width = 0;
            int height = 0;
            // Same slot size as in ParseSender_EncryptKeyRegion, so both parsers read one layout.
            int oneUnitSize = AddressMapping.Sender_EncryptKeyRegionOccupancy / AddressMapping.Sender_EncryptKeyRegionNum;
            for (int i = 0; i < AddressMapping.Sender_EncryptKeyRegionNum; i++)
            {
                // The slot start is the region block's address plus the slot offset, made relative
                // to the block start. This places the same X, Y, width, height layout inside the
                // larger reply.
                shift = AddressMapping.Sender_EncryptKeyRegionAddr + oneUnitSize * i - AddressMapping.Sender_EncryptAllInfoAddr;

                ParseDataByLength(pack.Data, shift, AddressMapping.Sender_OneKeyOffsetXOccupancy, out left);
                shift += AddressMapping.Sender_OneKeyOffsetXOccupancy;

                ParseDataByLength(pack.Data, shift, AddressMapping.Sender_OneKeyOffsetYOccupancy, out top);
                shift += AddressMapping.Sender_OneKeyOffsetYOccupancy;

                ParseDataByLength(pack.Data, shift, AddressMapping.Sender_OneKeyWidthOccupancy, out width);
                shift += AddressMapping.Sender_OneKeyWidthOccupancy;

                ParseDataByLength(pack.Data, shift, AddressMapping.Sender_OneKeyHeightOccupancy, out height);

                // As in ParseSender_EncryptKeyRegion, a region count above four would return false
                // here. In that case the key and regions have been filled, while the password and
                // resolution outputs still hold their defaults.
                switch (i)
                {
                    case 0:

                        region1 = new Rectangle(left, top, width, height);
                        break;
                    case 1:

                        region2 = new Rectangle(left, top, width, height);
                        break;
                    case 2:

                        region3 = new Rectangle(left, top, width, height);
                        break;
                    case 3:

                        region4 = new Rectangle(left, top, width, height);
                        break;

                    default:
                        return false;
                }
            }

            //解析加密字符串
            password = new byte[AddressMapping.Sender_EncryptPasswordOccupancy];
            // The password is always the full occupancy long, whatever its content, and is copied
            // from its offset in the block.
            shift = AddressMapping.Sender_EncryptPasswordAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            Array.Copy(pack.Data, shift, password, 0, password.Length);

            //解析DVI口分辨率宽度，例如：1024
            shift = AddressMapping.Sender_DVIWidthAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            // The resolution and layout fields replace the 1024, 768, 1 and 1 defaults. Each is
            // read at its own offset with its own length.
            ParseDataByLength(pack.Data, shift, AddressMapping.Sender_DVIWidthOccupancy, out dviWidth);

            //解析DVI口分辨率高度，例如：768
            shift = AddressMapping.Sender_DVIHeightAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            ParseDataByLength(pack.Data, shift, AddressMapping.Sender_DVIHeightOccupancy, out dviHeight);

            //解析DVI口行数，例如：3
            shift = AddressMapping.Sender_DVIRowsAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            ParseDataByLength(pack.Data, shift, AddressMapping.Sender_DVIRowsOccupancy, out dviRows);

            //解析DVI口列数，例如：2
            shift = AddressMapping.Sender_DVIColsAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            ParseDataByLength(pack.Data, shift, AddressMapping.Sender_DVIColsOccupancy, out dviCols);

            return true;
        }

        /// <summary>
        /// Sender加密信息
        /// 下行设置加密信息，包括KEY长度，KEY信息，区域信息,DVI分辨率设置信息，使能DVI加密信息
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_EncryptAllInfo(string portName, byte addr, int timeout, string tag, bool bBroadcast
            , DVIEncryptType encryptType, int keyLength, byte[] key
            , Rectangle region1, Rectangle region2, Rectangle region3, Rectangle region4
            , byte[] password
            , int dviWidth, int dviHeight, int dviRows, int dviCols
            , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Zero-filled buffer for the whole block. Any byte not set below is sent as zero.
            byte[] content = new byte[AddressMapping.Sender_EncryptAllInfoOccupancy];

            //设置DVI加密信息
            int shift = AddressMapping.Sender_EncryptAllInfoAddr - AddressMapping.Sender_EnableDVIEncryptAddr;
            // The enum is written back as the same marker byte the parser recognises. An enum
            // value other than these three leaves byte 0 at zero, and the parser also reads that
            // as disabled.
            if (encryptType == DVIEncryptType.DataBridge_Hong_Kong_Gigabit)
            {
                content[0] = 0x48;
            }
            else if (encryptType == DVIEncryptType.Fei_SPATENT_Hong_Kong)
            {
                content[0] = 0x8B;
            }
            else if (encryptType == DVIEncryptType.Disable_Encryption)
            {
                content[0] = 0xFF;
            }

            //设置加密KEY长度
            shift = AddressMapping.Sender_EncryptKeyLengthAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            // keyLength is stored in a single byte, so values above 255 keep only their low 8
            // bits; 300, for example, is stored as 44.
            content[shift] = (byte)keyLength;

            //设置加密KEY
            shift = AddressMapping.Sender_EncryptKeyAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            // The copy takes the key array's bytes, up to the full key area, whatever keyLength
            // says. Any unused part of the key area stays zero.
            Array.Copy(key, 0, content, shift, Math.Min(key.Length, AddressMapping.Sender_EncryptKeyOccupancy));

            //设置DVI加密显示区域
            shift = AddressMapping.Sender_EncryptKeyRegionAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            // Region n goes to the region block offset plus oneUnitSize * n, the same positions
            // ParseSender_EncryptAllInfo reads.
            int oneUnitSize = AddressMapping.Sender_EncryptKeyRegionOccupancy / AddressMapping.Sender_EncryptKeyRegionNum;

            MakeDVIEncryptKeyRegion(shift, region1, ref content);
            MakeDVIEncryptKeyRegion(shift + oneUnitSize, region2, ref content);
            MakeDVIEncryptKeyRegion(shift + oneUnitSize * 2, region3, ref content);
            MakeDVIEncryptKeyRegion(shift + oneUnitSize * 3, region4, ref content);

            //设置加密字符串
            shift = AddressMapping.Sender_EncryptPasswordAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            // password has to hold at least the password occupancy; a shorter or null array makes
            // Array.Copy throw.
            Array.Copy(password, 0, content, shift, AddressMapping.Sender_EncryptPasswordOccupancy);

            //设置DVI口分辨率信息
            byte[] dateBytes = null;

            //设置DVI口分辨率宽度，例如：1024
            PatchDataWithoutUnLockCodes(out dateBytes, AddressMapping.Sender_DVIWidthOccupancy, dviWidth);
            // Each resolution field is encoded on its own and then copied to its offset. The
            // encoded array has to be at least the field's occupancy for the copy to succeed.
            shift = AddressMapping.Sender_DVIWidthAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            Array.Copy(dateBytes, 0, content, shift, AddressMapping.Sender_DVIWidthOccupancy);

            //设置DVI口分辨率高度，例如：768
            PatchDataWithoutUnLockCodes(out dateBytes, AddressMapping.Sender_DVIHeightOccupancy, dviHeight);
            // Height goes to its own offset with its own occupancy, e.g. 768.
            shift = AddressMapping.Sender_DVIHeightAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            Array.Copy(dateBytes, 0, content, shift, AddressMapping.Sender_DVIHeightOccupancy);

            //设置DVI口行数，例如：3
            PatchDataWithoutUnLockCodes(out dateBytes, AddressMapping.Sender_DVIRowsOccupancy, dviRows);
            // Row count, e.g. 3, at the rows offset.
            shift = AddressMapping.Sender_DVIRowsAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            Array.Copy(dateBytes, 0, content, shift, AddressMapping.Sender_DVIRowsOccupancy);

            //设置DVI口列数，例如：2
            PatchDataWithoutUnLockCodes(out dateBytes, AddressMapping.Sender_DVIColsOccupancy, dviCols);
            // Column count, e.g. 2, at the columns offset.
            shift = AddressMapping.Sender_DVIColsAddr - AddressMapping.Sender_EncryptAllInfoAddr;
            Array.Copy(dateBytes, 0, content, shift, AddressMapping.Sender_DVIColsOccupancy);

            // The whole block is written in one package at the block start address, so each
            // relative offset above lands on its field's address.
            ushort hostAddr = (ushort)(AddressMapping.Sender_EncryptAllInfoAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_EncryptAllInfoAddr;

            // The payload length is the full block, matching the read done by
            // ReadSender_EncryptAllInfo.
            PackageRequestWriteData writepack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, content, AddressMapping.Sender_EncryptAllInfoOccupancy, beginRequestEvent, recvReplyEvent);

            return writepack;
        }

        /// <summary>
        /// 下发重设DVI加密参数，用来关闭Sender上的加密功能，前提是Sender本身支持加密
        /// 关闭DVI加密功能
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_ResetDVIEncrypt(string portName, byte addr, int timeout, string tag, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Every byte of the block becomes 0xFF, which includes the encryption-type byte that
            // ParseSender_EncryptAllInfo maps to Disable_Encryption.
            byte[] content = new byte[AddressMapping.Sender_EncryptAllInfoOccupancy];
            for (int i = 0; i < AddressMapping.Sender_EncryptAllInfoOccupancy; i++)
            {
                content[i] = 0xFF;
            }

            // The package starts at the enable address and uses the whole block's occupancy as its
            // length.
            ushort hostAddr = (ushort)(AddressMapping.Sender_EnableDVIEncryptAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_EnableDVIEncryptAddr;

            PackageRequestWriteData writepack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, content, AddressMapping.Sender_EncryptAllInfoOccupancy, beginRequestEvent, recvReplyEvent);

            return writepack;
        }

        /// <summary>
        /// 上行读取Sender上红色Gamma表 
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">结束事件</param>
        /// <returns></returns>
        public static PackageRequestReadFile ReadSender_RedGammaTable(string portName, byte addr, int timeout, string tag, string fileName, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Gamma tables travel through a file. The read-file package gets the table occupancy
            // and the file name to save into, and ParseSender_RedGammaTable later checks the
            // result.
            ushort hostAddr = (ushort)(AddressMapping.Sender_RedGammaTableAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_RedGammaTableAddr;

            PackageRequestReadFile readpack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, AddressMapping.Sender_RedGammaTableOccupancy, fileName, beginRequestEvent, recvReplyEvent);

            return readpack;
        }


        /// <summary>
        /// 解析读取Sender上红色Gamma表数据
        /// </summary>
        /// <param name="pack">读取文件包</param>
        /// <param name="fileName">保存文件名</param>
        /// <returns>解析结果</returns>
        public static bool ParseSender_RedGammaTable(PackageRequestReadFile pack, out string fileName)
        {
            // Stays empty whenever the file check fails.
            fileName = "";
            // The table is taken from the file named in the package, so a missing file means
            // nothing was received.
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo fi = new FileInfo(pack.FileNameWithPath);
            // The file size has to equal the table occupancy exactly; a shorter or longer file
            // returns false.
            if (fi.Length != AddressMapping.Sender_RedGammaTableOccupancy)
            {
                return false;
            }

            // On success the caller gets the package's full path to the saved table.
            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 下行设置Sender上红色Gamma表 
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标示</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="fileName">文件名</param>
        /// <param name="offset">File偏移量</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">接收事件</param>
        /// <returns>写包</returns>
        public static PackageRequestWriteFile SetSender_RedGammaTable(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload comes from fileName starting at offset, not from a byte array, and no
            // table length is passed here.
            ushort hostAddr = (ushort)(AddressMapping.Sender_RedGammaTableAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_RedGammaTableAddr;

            PackageRequestWriteFile writepack = new PackageRequestWriteFile(
                portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, fileName
                , offset, beginRequestEvent, recvReplyEvent);

            return writepack;
        }


        /// <summary>
        /// 上行读取Sender上绿色Gamma表 
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">结束事件</param>
        /// <returns></returns>
        public static PackageRequestReadFile ReadSender_GreenGammaTable(string portName, byte addr, int timeout, string tag, string fileName, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same file-based read as the red table, but at the green table's address and
            // occupancy.
            ushort hostAddr = (ushort)(AddressMapping.Sender_GreenGammaTableAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_GreenGammaTableAddr;

            PackageRequestReadFile readpack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, AddressMapping.Sender_GreenGammaTableOccupancy, fileName, beginRequestEvent, recvReplyEvent);

            return readpack;
        }


        /// <summary>
        /// 解析读取Sender上绿色Gamma表数据
        /// </summary>
        /// <param name="pack">读取文件包</param>
        /// <param name="fileName">保存文件名</param>
        /// <returns>解析结果</returns>
        public static bool ParseSender_GreenGammaTable(PackageRequestReadFile pack, out string fileName)
        {
            // Stays empty when the check fails.
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo fi = new FileInfo(pack.FileNameWithPath);
            // The saved file must be exactly the green table occupancy.
            if (fi.Length != AddressMapping.Sender_GreenGammaTableOccupancy)
            {
                return false;
            }

            fileName = pack.FileNameWithPath;
            return true;
        }

        /// <summary>
        /// 下行设置Sender上绿色Gamma表 
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标示</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="fileName">文件名</param>
        /// <param name="offset">File偏移量</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">接收事件</param>
        /// <returns>写包</returns>
        public static PackageRequestWriteFile SetSender_GreenGammaTable(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same file-based write as the red table, aimed at the green table address.
            ushort hostAddr = (ushort)(AddressMapping.Sender_GreenGammaTableAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_GreenGammaTableAddr;

            PackageRequestWriteFile writepack = new PackageRequestWriteFile(
                portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, bBroadcast, fileName
                , offset, beginRequestEvent, recvReplyEvent);

            return writepack;
        }


        /// <summary>
        /// 上行读取Sender上蓝色Gamma表 
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标签</param>
        /// <param name="beginRequestEvent">开始事件</param>
        /// <param name="recvReplyEvent">结束事件</param>
        /// <returns></returns>
        public static PackageRequestReadFile ReadSender_BlueGammaTable(string portName, byte addr, int timeout, string tag, string fileName, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same file-based read as the red table, at the blue table's address and occupancy.
            ushort hostAddr = (ushort)(AddressMapping.Sender_BlueGammaTableAddr >> 16);
            ushort innerAddr = (ushort)AddressMapping.Sender_BlueGammaTableAddr;

            PackageRequestReadFile readpack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000, hostAddr, innerAddr, 0x00, timeout, tag, AddressMapping.Sender_BlueGammaTableOccupancy, fileName, beginRequestEvent, recvReplyEvent);

            return readpack;
        }


        /// <summary>
        /// 解析读取Sender上蓝色Gamma表数据
        /// </summary>
        /// <param name="pack">读取文件包</param>
        /// <param name="fileName">保存文件名</param>
        /// <returns>解析结果</returns>
        public static bool ParseSender_BlueGammaTable(PackageRequestReadFile pack, out string fileName)
        {
            // Stays empty when the check fails.
            fileName = "";
            if (!File.Exists(pack.FileNameWithPath))
            {
                return false;
            }

            FileInfo fi = new FileInfo(pack.FileNameWithPath);
            // The saved file must be exactly the blue table occupancy, or the parse returns false.
            if (fi.Length != AddressMapping.Sender_BlueGammaTableOccupancy)
            {
                return false;
            }

            fileName = pack.FileNameWithPath;
            return true;
        }


        #endregion
	}
}
