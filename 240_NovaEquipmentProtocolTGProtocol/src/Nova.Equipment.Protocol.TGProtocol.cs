/*
 * Builds request packets that read or write fixed AddressMapping registers on the device at addr,
 * and parses the replies. Every builder splits a 32-bit address into high and low 16-bit words. It
 * then passes them to PackageRequestReadData or PackageRequestWriteData along with the port name,
 * ComputerAddr, a timeout, a tag and two callbacks. The four file-upload builders return one slice
 * per call and return null once the slice index passes the end of the file, so callers loop on the
 * index until null. Parsers run IsPackageIntegrated before decoding and return false with a
 * default value when it fails.
 */
using System;

using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 设置发送卡MCU代码
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender207_Mcu(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            Boolean bBroadcast,
            Int32 curPackIndex,
            Int32 max_OnePackLen, Byte[] fileBytes,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Stays null only until one of the two branches below allocates the slice; no path
            // reaches the constructor with it still null.
            byte[] destinationByte = null;

            // Slices are fixed-size and contiguous, so index 0 covers bytes 0 to max_OnePackLen-1,
            // index 1 the next block, and so on. A max_OnePackLen of 0 gives offset 0 for every
            // index, so each call yields an empty slice. A null fileBytes throws
            // NullReferenceException at the Length check below.
            Int32 offSet = curPackIndex * max_OnePackLen; //偏移量
            if (offSet >= fileBytes.Length)
            {
                // A null return is the end signal. With a 2500-byte file and 1024-byte slices,
                // indexes 0, 1 and 2 return packets and index 3 (offset 3072) returns null. An
                // empty file returns null already at index 0.
                return null;
            }
            // The device address is the region base plus the same offset used in fileBytes, so
            // slice n lands where byte n*max_OnePackLen of the file belongs in the region.
            UInt32 packAddress = (UInt32)(AddressMapping.Sender_MCUrogramLengthAddr + offSet);
            // The casts simply drop the other half, so no masking is needed. For a computed
            // address of 0x00012400 the high word is 0x0001 and the low word 0x2400.
            UInt16 startAddressHighWord = (UInt16)(packAddress >> 16);//高16位数据
            UInt16 startAddressLowWord = (UInt16)packAddress;//低16位数据
            // A full slice is taken when a whole max_OnePackLen block remains. In the 2500-byte
            // example this holds for indexes 0 and 1, whose blocks end at 1024 and 2048.
            if (offSet + max_OnePackLen <= fileBytes.Length)
            {
                destinationByte = new byte[max_OnePackLen];
                Array.Copy(fileBytes, offSet, destinationByte, 0, max_OnePackLen);
            }
            else
            {
                // The last slice is sized to the bytes left rather than padded, so index 2 of the
                // 2500-byte example carries 452 bytes. The write length passed below follows
                // destinationByte.Length.
                destinationByte = new byte[fileBytes.Length - offSet];
                Array.Copy(fileBytes, offSet, destinationByte, 0, destinationByte.Length);
            }

            // The three zero arguments after addr are the routing fields that the 5253 builders
            // fill with 1, portAddr and scanBoardAddr. They stay zero here, as in every non-5253
            // request in this file. The byte count is the slice length, not max_OnePackLen.
            var packetRequest = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, bBroadcast, destinationByte, destinationByte.Length, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 设置发送卡图片程序
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="curPackIndex"></param>
        /// <param name="max_OnePackLen"></param>
        /// <param name="fileBytes"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_ImageFileData(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            Boolean bBroadcast,
            Int32 curPackIndex,
            Int32 max_OnePackLen, Byte[] fileBytes,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] destinationByte = null;

            // The slicing matches SetSender207_Mcu and only the base address differs, so the same
            // index loop and slice size drive any of the four upload builders.
            Int32 offSet = curPackIndex * max_OnePackLen; //偏移量
            if (offSet >= fileBytes.Length)
            {
                // An index whose offset equals fileBytes.Length already counts as past the end.
                // For example, index 2 of a 2048-byte file with 1024-byte slices returns null.
                return null;
            }
            // The base is Sender_ImageProgramFileAddr. The split into words happens after the full
            // 32-bit addition, so a low word of 0xFC00 plus an offset of 0x0400 carries into the
            // high word instead of wrapping.
            UInt32 packAddress = (UInt32)(AddressMapping.Sender_ImageProgramFileAddr + offSet);
            UInt16 startAddressHighWord = (UInt16)(packAddress >> 16);//高16位数据
            UInt16 startAddressLowWord = (UInt16)packAddress;//低16位数据
            if (offSet + max_OnePackLen <= fileBytes.Length)
            {
                destinationByte = new byte[max_OnePackLen];
                // Array.Copy fills a fresh array, so the packet does not share fileBytes and the
                // caller may reuse or change the file buffer after building the packet.
                Array.Copy(fileBytes, offSet, destinationByte, 0, max_OnePackLen);
            }
            else
            {
                destinationByte = new byte[fileBytes.Length - offSet];
                Array.Copy(fileBytes, offSet, destinationByte, 0, destinationByte.Length);
            }

            var packetRequest = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, bBroadcast, destinationByte, destinationByte.Length, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }
        /// <summary>
        /// 设置发送卡字牌代码
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="curPackIndex"></param>
        /// <param name="max_OnePackLen"></param>
        /// <param name="fileBytes"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_WordStockFileData(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            Boolean bBroadcast,
            Int32 curPackIndex,
            Int32 max_OnePackLen, Byte[] fileBytes,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] destinationByte = null;

            // Offset comes from Int32 multiplication, so both curPackIndex and max_OnePackLen must
            // be non-negative. A negative offset passes the Length check, and Array.Copy then
            // throws ArgumentOutOfRangeException.
            Int32 offSet = curPackIndex * max_OnePackLen; //偏移量
            if (offSet >= fileBytes.Length)
            {
                return null;
            }
            // The base is Sender_WordStockProgramFileAddr; the rest of the packet is built exactly
            // as for the MCU and image uploads.
            UInt32 packAddress = (UInt32)(AddressMapping.Sender_WordStockProgramFileAddr + offSet);
            UInt16 startAddressHighWord = (UInt16)(packAddress >> 16);//高16位数据
            UInt16 startAddressLowWord = (UInt16)packAddress;//低16位数据
            if (offSet + max_OnePackLen <= fileBytes.Length)
            {
                destinationByte = new byte[max_OnePackLen];
                Array.Copy(fileBytes, offSet, destinationByte, 0, max_OnePackLen);
            }
            else
            {
                // Here fileBytes.Length - offSet lies between 1 and max_OnePackLen-1, because the
                // earlier checks exclude an offset at or past the end and a remaining full block.
                destinationByte = new byte[fileBytes.Length - offSet];
                Array.Copy(fileBytes, offSet, destinationByte, 0, destinationByte.Length);
            }

            var packetRequest = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, bBroadcast, destinationByte, destinationByte.Length, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }


        /// <summary>
        /// 设置发送卡网页代码
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="curPackIndex"></param>
        /// <param name="max_OnePackLen"></param>
        /// <param name="fileBytes"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_WebpageFileData(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            Boolean bBroadcast,
            Int32 curPackIndex,
            Int32 max_OnePackLen, Byte[] fileBytes,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] destinationByte = null;

            // No state is kept between calls, so slices can be built in any order, or rebuilt from
            // the same index for a resend.
            Int32 offSet = curPackIndex * max_OnePackLen; //偏移量
            if (offSet >= fileBytes.Length)
            {
                return null;
            }

            // The base is Sender_WebProgramFileAddr. Since the slicing code is the same in all
            // four builders, this constant alone decides which region the bytes are written to.
            UInt32 packAddress = (UInt32)(AddressMapping.Sender_WebProgramFileAddr + offSet);
            UInt16 startAddressHighWord = (UInt16)(packAddress >> 16);//高16位数据
            UInt16 startAddressLowWord = (UInt16)packAddress;//低16位数据

            if (offSet + max_OnePackLen <= fileBytes.Length)
            {
                destinationByte = new byte[max_OnePackLen];
                Array.Copy(fileBytes, offSet, destinationByte, 0, max_OnePackLen);
            }
            else
            {
                destinationByte = new byte[fileBytes.Length - offSet];
                Array.Copy(fileBytes, offSet, destinationByte, 0, destinationByte.Length);
            }

            // The two callbacks are only handed to the packet constructor; this method invokes
            // neither of them.
            var packetRequest = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, bBroadcast, destinationByte, destinationByte.Length, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }


        /// <summary>
        /// 读取发送卡图片程序版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_ImageProgramEdition(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is a fixed AddressMapping constant split into words, as in every read
            // builder here, rather than an address taken from the caller.
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.Sender_ImageProgramEditionAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.Sender_ImageProgramEditionAddr;
            // The read length is the register width Sender_ImageProgramEditionOccupancy, so any
            // check of the reply's size should use the same constant.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.Sender_ImageProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取发送卡图片程序文件地址
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_ImageProgramTailEdition(string portName,
           byte addr,
           Int32 timeout,
           String tag,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same shape as the version read, but aimed at Sender_ImageProgramTailEditAddr with
            // its own width. The two registers need separate requests.
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.Sender_ImageProgramTailEditAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.Sender_ImageProgramTailEditAddr;
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.Sender_ImageProgramTailEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取发送卡网页版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_WebProgramEdition(string portName,
           byte addr,
           Int32 timeout,
           String tag,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Read builders take no bBroadcast argument, unlike the write builders in this file.
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.Sender_WebProgramEditAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.Sender_WebProgramEditAddr;
            // The width is Sender_WebProgramEditionOccupancy, independent of the width used by the
            // tail read below.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.Sender_WebProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取发送卡网页文件地址
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_WebProgramTailEdition(string portName,
           byte addr,
           Int32 timeout,
           String tag,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Tail counterpart of ReadSender_WebProgramEdition, pairing with it the same way the
            // image pair does.
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.Sender_WebProgramTailEditAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.Sender_WebProgramTailEditAddr;
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.Sender_WebProgramTailEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取发送卡字牌程序版本 
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_WordStockProgramEdition(string portName,
          byte addr,
          Int32 timeout,
          String tag,
          BeginPackageRequestEventHandler beginRequestEvent,
          CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Both the address and the width come from AddressMapping, so a change to this
            // register's layout needs no change in this method.
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.Sender_WordStockProgramEditAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.Sender_WordStockProgramEditAddr;
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.Sender_WordStockProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取发送卡字牌文件位置
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_WordStockProgramTailEdition(string portName,
          byte addr,
          Int32 timeout,
          String tag,
          BeginPackageRequestEventHandler beginRequestEvent,
          CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.Sender_WordStockProgramTailEditAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.Sender_WordStockProgramTailEditAddr;
            // The reply width is Sender_WordStockProgramTailEditionOccupancy.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.Sender_WordStockProgramTailEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取发送卡是否在BOOT状态下
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_V900IsInBoot(string portName,
          byte addr,
          Int32 timeout,
          String tag,
          BeginPackageRequestEventHandler beginRequestEvent,
          CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.Sender_V900IsInBootAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.Sender_V900IsInBootAddr;
            // ParseV900IsInBoot checks the reply against the same Sender_V900IsInBootOccupancy, so
            // the request width and the parse check must stay in step.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.Sender_V900IsInBootOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }
        /// <summary>
        /// On a failed check bootInMood is 0, which cannot be told apart from a decoded 0 without
        /// the Boolean result, so callers must test the return value first.
        /// </summary>
        public static Boolean ParseV900IsInBoot(PackageRequestReadData pack, out Int32 bootInMood)
        {
            // The check uses Sender_V900IsInBootOccupancy, the width the read request asked for;
            // ParseData runs only after it passes.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_V900IsInBootOccupancy))
            {
                bootInMood = 0;
                return false;
            }
            ParseData(pack, out bootInMood);
            return true;
        }


        /// <summary>
        /// 设置发送卡主备信源切换信息
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData WriteSourceBackupInfo(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            Boolean bBroadcast,
            Boolean isEnable,
            Byte[] groupSwapInfo,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is a 16-byte header followed by groupSwapInfo. With 12 bytes of group
            // data the write is 28 bytes: the header at 0 to 15 and the groups at 16 to 27. A null
            // groupSwapInfo throws NullReferenceException here.
            int totalLength = groupSwapInfo.Length + 16;

            // A new byte array is zero-filled, so header bytes 2 to 15 are always sent as 0 and
            // only bytes 0 and 1 are set below.
            byte[] data = new Byte[totalLength];
            // Byte 0 is 91 when enabled and 0 otherwise. The parse methods read isEnable back by
            // comparing byte 0 with 91, so any other value reads as disabled.
            if (isEnable)
            {
                data[0] = 91;
            }
            else
            {
                data[0] = 0;
            }
            // Byte 1 is 3 here whatever the length of groupSwapInfo; WriteSourceBackupInfoNew
            // derives this byte from the length instead.
            data[1] = 3;
            // Group data starts at offset 16, right after the header.
            Array.Copy(groupSwapInfo, 0, data, 16, groupSwapInfo.Length);

            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SourceBackupAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SourceBackupAddr;
            // All totalLength bytes go out in one write to SourceBackupAddr, the same address
            // ReadSourceBackupInfo reads.
            var packetRequest = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, bBroadcast, data, totalLength, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 设置发送卡主备信源切换信息
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData WriteSourceBackupInfoNew(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            Boolean bBroadcast,
            Boolean isEnable,
            Byte[] groupSwapInfo,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same header size and total length as WriteSourceBackupInfo. The count in byte 1 uses
            // integer division, so 10 bytes of group data give a count of 2 while all 10 bytes are
            // still written, and counts above 255 wrap in the byte cast.
            int totalLength = groupSwapInfo.Length + 16;

            byte[] data = new Byte[totalLength];
            // Byte 0 follows the same 91-or-0 rule as WriteSourceBackupInfo.
            if (isEnable)
            {
                data[0] = 91;
            }
            else
            {
                data[0] = 0;
            }
            // The second header byte carries the group count, one group per 4 bytes of
            // groupSwapInfo; for example 8 bytes give 2 groups, written as 2. The older
            // WriteSourceBackupInfo always writes 3 here instead.
            data[1] = (byte)(groupSwapInfo.Length / 4);
            Array.Copy(groupSwapInfo, 0, data, 16, groupSwapInfo.Length);

            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SourceBackupAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SourceBackupAddr;
            // Target address and length match WriteSourceBackupInfo; the two writers differ only
            // in header byte 1.
            var packetRequest = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, bBroadcast, data, totalLength, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 解析返回的主备信源切换数据包
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="isEnable"></param>
        /// <param name="groupSwapInfo"></param>
        /// <returns></returns>
        public static Boolean ParseSourceBackupInfo(PackageRequestReadData pack, out Boolean isEnable, out Byte[] groupSwapInfo)
        {
            // Both outputs are set before validation, so on failure the caller still gets a zeroed
            // 28-byte array and false, never null.
            groupSwapInfo = new Byte[28];
            isEnable = false;
            // The expected size is the packet's own ReplyDataLength rather than an AddressMapping
            // constant, so the length the request carried is what the reply is checked against.
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }

            byte[] data;
            // The copy below takes 28 bytes from data, so data must hold at least 28 bytes or
            // Array.Copy throws ArgumentException.
            ParseBytes(pack, out data);
            // Byte 0 holds the enable marker written by the write builders: exactly 91 means
            // enabled.
            if (data[0] == 91)
            {
                isEnable = true;
            }
            else
            {
                isEnable = false;
            }

            // The copy starts at index 0, so the returned 28 bytes begin with the 16-byte header.
            // The write builders place the group data from offset 16, so it appears from
            // groupSwapInfo[16] on.
            Array.Copy(data, 0, groupSwapInfo, 0, groupSwapInfo.Length);
            return true;
        }

        /// <summary>
        /// 解析返回的主备信源切换数据包
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="isEnable"></param>
        /// <param name="groupSwapInfo"></param>
        /// <returns></returns>
        public static Boolean ParseSourceBackupInfoNew(PackageRequestReadData pack, ref Boolean isEnable, ref Byte[] groupSwapInfo)
        {
            // Unlike ParseSourceBackupInfo, nothing is assigned on failure; isEnable and
            // groupSwapInfo keep the values the caller passed in, which ref parameters allow.
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }

            byte[] data;
            // The caller sizes the result: groupSwapInfo must be non-null and no longer than data,
            // because the copy length is groupSwapInfo.Length. For 16 header bytes plus 4 groups
            // of 4 bytes, both the read length and the array are 32.
            ParseBytes(pack, out data);
            if (data[0] == 91)
            {
                isEnable = true;
            }
            else
            {
                isEnable = false;
            }

            // The copy is taken from index 0, as in ParseSourceBackupInfo, and fills the caller's
            // array in place; the ref is never reassigned, so the caller keeps the same instance.
            Array.Copy(data, 0, groupSwapInfo, 0, groupSwapInfo.Length);

            return true;
        }

        /// <summary>
        /// 读取发送卡主备信源切换数据
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSourceBackupInfo(string portName,
          byte addr,
          Int32 timeout,
          String tag,
          Int32 readLength,
          BeginPackageRequestEventHandler beginRequestEvent,
          CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SourceBackupAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SourceBackupAddr;
            // readLength is chosen by the caller and becomes the size the source-backup parsers
            // validate against. To cover a write of N bytes of group data, it must be at least 16
            // + N.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, readLength, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取设备表
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadDeviceTable(string portName,
          byte addr,
          Int32 timeout,
          Int32 readLen,
          String tag,
          BeginPackageRequestEventHandler beginRequestEvent,
          CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.DeviceTableAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.DeviceTableAddr;
            // The parameter order is timeout, readLen, tag, whereas ReadSourceBackupInfo puts its
            // length after tag. Both Int32 values sit side by side, so swapped arguments still
            // compile.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, readLen, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }


        /// <summary>
        /// 读取设备支持性表
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSupportDeviceTableTag(string portName,
          byte addr,
          Int32 timeout,
          String tag,
          BeginPackageRequestEventHandler beginRequestEvent,
          CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SupportDeviceTableAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SupportDeviceTableAddr;
            // Unlike ReadDeviceTable, this read's length is fixed by SupportDeviceTableOccupancy,
            // so the caller passes no length.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.SupportDeviceTableOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取扩展型号
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadDeviceExtendType(string portName,
           byte addr,
           Int32 timeout,
           String tag,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.DeviceExtendTypeAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.DeviceExtendTypeAddr;
            // The address and width are both fixed by DeviceExtendTypeAddr and
            // DeviceExtendTypeOccupancy.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.DeviceExtendTypeOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取Edid表
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadResolutionExtend(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.Sender_ResolutionExtendAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.Sender_ResolutionExtendAddr;
            // The width Sender_ResolutionExtendOccupancy is also what ParseResolutionExtendSpace
            // validates against.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.Sender_ResolutionExtendOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 解析Resolution_Extend表数据
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="ResolutionInfo"></param>
        /// <returns></returns>
        public static Boolean ParseResolutionExtendSpace(PackageRequestReadData pack, out Byte[] ResolutionInfo)
        {
            // Failure leaves ResolutionInfo null rather than an empty array, so callers must check
            // the return value before indexing.
            ResolutionInfo = null;

            if (!IsPackageIntegrated(pack, AddressMapping.Sender_ResolutionExtendOccupancy))
            {
                return false;
            }
            // Clone makes an independent copy of the payload, so later changes to pack.Data and to
            // ResolutionInfo do not affect each other. The copy's length is that of pack.Data.
            ResolutionInfo = (byte[])pack.Data.Clone();
            return true;
        }


        /// <summary>
        /// 读取RGB三色接收值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadToneValue(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The read width SenderToneResultOccupancy is shared with ParseToneValue and
            // SetToneValue.
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SenderToneResultddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SenderToneResultddr;
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.SenderToneResultOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }
        /// <summary>
        /// 解析色调值
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="dhtValue"></param>
        /// <returns></returns>
        public static Boolean ParseToneValue(PackageRequestReadData pack, out Int32 dhtValue)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.SenderToneResultOccupancy))
            {
                dhtValue = 0;
                return false;
            }

            // Decodes pack.DataLength bytes from offset 0 into an Int32. The packet's actual data
            // length is used here; the occupancy constant serves only for the validation above.
            ParseDataByLength(pack.Data, 0, pack.DataLength, out dhtValue);
            // The Int16 cast keeps the low 16 bits and sign-extends them, so a raw 0xFFFE becomes
            // -2 and 0x0005 stays 5; bits above 16 are dropped.
            dhtValue = (Int16)dhtValue;
            return true;
        }

        /// <summary>
        /// 设置色调值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="dht"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetToneValue(string portName,
           byte addr,
           Int32 timeout,
           String tag,
           Boolean bBroadcast,
           Int32 dht,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray = null;
            // PatchDataWithoutUnLockCodes receives the register width and dht and produces
            // dataArray. The write length passed below is that same width, not dataArray.Length.
            PatchDataWithoutUnLockCodes(out dataArray, AddressMapping.SenderToneResultOccupancy, dht);

            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SenderToneResultddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SenderToneResultddr;
            // The write goes to the same address the tone read uses, so a value parsed by
            // ParseToneValue, negative ones included, can be passed straight back as dht.
            var packetRequest = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, bBroadcast, dataArray, AddressMapping.SenderToneResultOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取RGB三色饱和值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSaturationValue(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SenderSaturationResultAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SenderSaturationResultAddr;
            // Same read shape as ReadToneValue, with the saturation address and width.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.SenderSaturationResultOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }
        /// <summary>
        /// 解析饱和度值
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="dhtValue"></param>
        /// <returns></returns>
        public static Boolean ParseSaturationValue(PackageRequestReadData pack, out Int32 dhtValue)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.SenderSaturationResultOccupancy))
            {
                dhtValue = 0;
                return false;
            }
            // No Int16 narrowing follows here, unlike ParseToneValue: the value is returned
            // exactly as ParseDataByLength produced it.
            ParseDataByLength(pack.Data, 0, pack.DataLength, out dhtValue);
            return true;
        }

        /// <summary>
        /// 设置饱和度值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="dht"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSaturationValue(string portName,
           byte addr,
           Int32 timeout,
           String tag,
           Boolean bBroadcast,
           Int32 dht,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray = null;
            // Encoded the same way as in SetToneValue, through PatchDataWithoutUnLockCodes with
            // the saturation width, and the write length is that width.
            PatchDataWithoutUnLockCodes(out dataArray, AddressMapping.SenderSaturationResultOccupancy, dht);

            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SenderSaturationResultAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SenderSaturationResultAddr;
            var packetRequest = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, bBroadcast, dataArray, AddressMapping.SenderSaturationResultOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }


        /// <summary>
        /// 读取RGB三色对比度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadContrastValue(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SenderContrastResultAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SenderContrastResultAddr;
            // The width SenderContrastResultOccupancy is also the size ParseContrastValue
            // validates against.
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.SenderContrastResultOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }
        /// <summary>
        /// 解析对比度值
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="dhtValue"></param>
        /// <returns></returns>
        public static Boolean ParseContrastValue(PackageRequestReadData pack, out Int32 dhtValue)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.SenderContrastResultOccupancy))
            {
                dhtValue = 0;
                return false;
            }
            // As with saturation, the decoded value is returned without the 16-bit sign extension
            // ParseToneValue applies.
            ParseDataByLength(pack.Data, 0, pack.DataLength, out dhtValue);
            return true;
        }

        /// <summary>
        /// 设置对比度值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="dht"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetContrastValue(string portName,
           byte addr,
           Int32 timeout,
           String tag,
           Boolean bBroadcast,
           Int32 dht,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray = null;
            // The payload comes from the same encoder as tone and saturation, sized by
            // SenderContrastResultOccupancy.
            PatchDataWithoutUnLockCodes(out dataArray, AddressMapping.SenderContrastResultOccupancy, dht);

            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SenderContrastResultAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SenderContrastResultAddr;
            var packetRequest = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, bBroadcast, dataArray, AddressMapping.SenderContrastResultOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 获取设备亮度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData GetDeviceLevel(string portName,
            byte addr,
            Int32 timeout,
            String tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The request only names the SenderLevelAddr register and a read length; nothing here
            // decodes the reply.
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.SenderLevelAddr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.SenderLevelAddr;
            var packetRequest = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, startAddressHighWord, startAddressLowWord, 0, timeout, tag, AddressMapping.SenderContrastResultOccupancy, beginRequestEvent, recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取扫描板5253消隐时间值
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
        public static PackageRequestReadData ReadBlankingTime5253Value(string portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            Int32 timeout,
            String tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.BlankingTime5253Addr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.BlankingTime5253Addr;
            // The three routing fields that the other requests set to 0, 0, 0 carry 1, portAddr
            // and scanBoardAddr here. Every 5253 builder uses this pattern, so the read and the
            // write of one value must pass the same portAddr and scanBoardAddr to reach the same
            // register.
            var packetRequest = new PackageRequestReadData(
                portName, ComputerAddr, addr,
                1,
                portAddr,
                scanBoardAddr,
                startAddressHighWord,
                startAddressLowWord,
                0, timeout, tag,
                AddressMapping.BlankingTime5253Occupancy,
                beginRequestEvent,
                recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 解析消隐时间值
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="BlankingTime5253Value"></param>
        /// <returns></returns>
        public static Boolean ParseBlankingTime5253Value(PackageRequestReadData pack, out byte[] BlankingTime5253Value)
        {
            // The output is allocated at the register width first, so on failure the caller gets a
            // zeroed array of that width. The explicit zeroing of elements 0 and 1 below requires
            // a width of at least 2.
            BlankingTime5253Value = new byte[AddressMapping.BlankingTime5253Occupancy];

            if (!IsPackageIntegrated(pack, AddressMapping.BlankingTime5253Occupancy))
            {
                BlankingTime5253Value[0] = 0;
                BlankingTime5253Value[1] = 0;
                return false;
            }
            // On success the method returns pack.Data itself, not a copy, unlike
            // ParseResolutionExtendSpace. The preallocated array is discarded and the caller
            // shares the packet's buffer.
            BlankingTime5253Value = pack.Data;
            return true;
        }

        /// <summary>
        /// 设置扫描板5253消隐时间值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="BlankingTime5253Value"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetBlankingTime5253Value(string portName,
           byte addr,
           byte portAddr,
           UInt16 scanBoardAddr,
           Int32 timeout,
           String tag,
           Boolean bBroadcast,
           byte[] BlankingTime5253Value,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.BlankingTime5253Addr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.BlankingTime5253Addr;
            // The length argument is BlankingTime5253Occupancy, not BlankingTime5253Value.Length.
            // An array from ParseBlankingTime5253Value has the matching size and can be written
            // back unchanged.
            var packetRequest = new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                startAddressHighWord,
                startAddressLowWord,
                0,
                timeout,
                tag,
                bBroadcast,
                BlankingTime5253Value,
                AddressMapping.BlankingTime5253Occupancy,
                beginRequestEvent,
                recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 读取扫描板5253低灰补偿值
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
        public static PackageRequestReadData ReadLowAshCompensationOne5253Value(string portName,
            byte addr,
            byte portAddr,
            UInt16 scanBoardAddr,
            Int32 timeout,
            String tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 startAddressHighWord = (UInt16)(AddressMapping.LowAshCompensationOne5253Addr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.LowAshCompensationOne5253Addr;
            // Routing matches the blanking-time read: 1, portAddr and scanBoardAddr, then the
            // LowAshCompensationOne5253Addr words.
            var packetRequest = new PackageRequestReadData(
                portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                startAddressHighWord,
                startAddressLowWord,
                0,
                timeout,
                tag,
                AddressMapping.LowAshCompensationOne5253Occupancy,
                beginRequestEvent,
                recvReplyEvent);
            return packetRequest;
        }

        /// <summary>
        /// 解析低灰补偿值
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="LowAshCompensationOne5253Value"></param>
        /// <returns></returns>
        public static Boolean ParseLowAshCompensationOne5253Value(PackageRequestReadData pack, out byte LowAshCompensationOne5253Value)
        {
            // The check uses LowAshCompensationOne5253Occupancy, the width the read requested.
            if (!IsPackageIntegrated(pack, AddressMapping.LowAshCompensationOne5253Occupancy))
            {
                // The output is 0 on failure; only the Boolean result distinguishes this from a
                // real 0.
                LowAshCompensationOne5253Value = 0;
                return false;
            }
            // Only the first byte of the reply is returned; any further bytes within the register
            // width are ignored.
            LowAshCompensationOne5253Value = pack.Data[0];
            return true;
        }

        /// <summary>
        /// 设置扫描板5253低灰补偿值
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="LowAshCompensationOne5253Value"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetLowAshCompensationOne5253Value(
                string portName,
                byte addr,
                byte portAddr,
                UInt16 scanBoardAddr,
                Int32 timeout,
                String tag,
                Boolean bBroadcast,
                byte LowAshCompensationOne5253Value,
                BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is zero-filled to the register width and only byte 0 carries the value,
            // matching the parse that reads only byte 0. With a width of 2 and a value of 0x12,
            // the bytes sent are 0x12, 0x00.
            var dataArray = new byte[AddressMapping.LowAshCompensationOne5253Occupancy];
            dataArray[0] = LowAshCompensationOne5253Value;

            UInt16 startAddressHighWord = (UInt16)(AddressMapping.LowAshCompensationOne5253Addr >> 16);
            UInt16 startAddressLowWord = (UInt16)AddressMapping.LowAshCompensationOne5253Addr;
            // Write routing mirrors the read (1, portAddr, scanBoardAddr), so a read-modify-write
            // must reuse the same three values.
            var packetRequest = new PackageRequestWriteData(
                portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                startAddressHighWord,
                startAddressLowWord,


                0,
                timeout,
                tag,
                bBroadcast,
                dataArray,
                AddressMapping.LowAshCompensationOne5253Occupancy,
                beginRequestEvent,
                recvReplyEvent);
            return packetRequest;
        }
    }
}
