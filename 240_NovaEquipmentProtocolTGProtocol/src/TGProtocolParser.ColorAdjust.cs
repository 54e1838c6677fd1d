using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;


namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region dvi加密设置相关协议（设置加密和读取解密状态）
        /// <summary>
        /// 设置项目加密使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isDviEncypt">项目加密使能</param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetDviEncyptEn(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isDviEncypt, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is sized from DviEncyptEnOccupancy, but only byte 0 is assigned below,
            // so any further bytes keep the zero they were allocated with.
            byte[] data = new byte[AddressMapping.DviEncyptEnOccupancy];

            // The flag is written as a byte code: true stores 0x05 and false stores 0xFF.
            // SetDVIEncryptAllInfo writes the same two codes into the block form of this register,
            // so changing the mapping here without changing it there would make the two writes
            // disagree.
            if (isDviEncypt)
            {
                data[0] = 0x05;
            }
            else
            {
                data[0] = 0xFF;
            }

            // The register address is split into two 16-bit halves for the package. For an address
            // of 0x00A01234, shifting right by 16 and masking gives addressH 0x00A0, and masking
            // the unshifted value gives addressL 0x1234. Every method in this class splits its
            // address this same way.
            ushort addressH = (ushort)((AddressMapping.DviEncyptEnAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.DviEncyptEnAddr >> 0) & 0xFFFF);

            // The payload goes out with DviEncyptEnOccupancy as its declared length. The begin and
            // reply handlers are handed to the package unchanged. The literal 0 after the address
            // halves is passed the same way in every request this class builds.
            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, bBroadcast,
                data, AddressMapping.DviEncyptEnOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取电脑网卡Mac地址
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
        public static PackageRequestReadData ReadPCMacAddr(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the same PCMacAddrAddr register that SetPCMacAddr writes, asking for
            // PCMacAddrOccupancy bytes, the same count ParsePCMacAddr checks the reply against.
            ushort addressH = (ushort)((AddressMapping.PCMacAddrAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.PCMacAddrAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH,
                addressL, 0, timeout, tag, AddressMapping.PCMacAddrOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析电脑网卡Mac地址
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sendCardSn"></param>
        /// <returns></returns>
        public static bool ParsePCMacAddr(PackageRequestReadData pack, out byte[] sendCardSn)
        {
            // A reply that fails the integrity check gives a null array rather than an empty one,
            // so callers must test the return value before using sendCardSn.
            if (!IsPackageIntegrated(pack, AddressMapping.PCMacAddrOccupancy))
            {
                sendCardSn = null;
                return false;
            }
            else
            {
                // A new array of exactly PCMacAddrOccupancy bytes is filled from the start of
                // pack.Data. The result is independent of the package buffer, and any reply bytes
                // past that length are dropped.
                sendCardSn = new byte[AddressMapping.PCMacAddrOccupancy];

                Array.Copy(pack.Data, sendCardSn, AddressMapping.PCMacAddrOccupancy);

                return true;
            }
        }

        /// <summary>
        /// 设置电脑网卡Mac地址
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="sendCardSn"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetPCMacAddr(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] sendCardSn, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            ushort addressH = (ushort)((AddressMapping.PCMacAddrAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.PCMacAddrAddr >> 0) & 0xFFFF);

            // The caller's array is passed directly as the payload with PCMacAddrOccupancy as its
            // declared length. Its own length is not checked here, so sizing it to that occupancy
            // is left to the caller.
            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, bBroadcast,
                sendCardSn, AddressMapping.PCMacAddrOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region DVI加密设置整包协议
        /// <summary>
        /// 设置加密对象的所有信息
        /// </summary>
        /// <param name="isDviEncypt">是否加密连接</param>
        /// <param name="sendCardSn">电脑网卡Mac地址</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetDVIEncryptAllInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isDviEncypt, byte[] sendCardSn,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The whole block is built in one zero-filled buffer of DVIEncryptAllInfoOccupancy
            // bytes; any byte not set below is sent as 0.
            byte[] data = new byte[AddressMapping.DVIEncryptAllInfoOccupancy];
            // Each field is placed by its distance from the block's start address. If the block
            // began at 0x100, the enable register sat at 0x100 and the address field at 0x101, the
            // flag would go to data[0] and the address bytes would start at data[1]. This relies
            // on both field addresses lying inside the block; otherwise the index falls outside
            // data and the assignment throws.
            int offset = AddressMapping.DviEncyptEnAddr - AddressMapping.DVIEncryptAllInfoAddr;

            // Same flag coding as SetDviEncyptEn: true gives 0x05, false gives 0xFF.
            if (isDviEncypt)
            {
                data[offset] = 0x05;
            }
            else
            {
                data[offset] = 0xFF;
            }

            // offset is reused for the address field. Array.Copy takes exactly PCMacAddrOccupancy
            // bytes from sendCardSn, so the caller's array must be non-null and at least that
            // long. The range from offset through offset plus that count must also fit inside
            // data, or the copy throws.
            offset = AddressMapping.PCMacAddrAddr - AddressMapping.DVIEncryptAllInfoAddr;
            Array.Copy(sendCardSn, 0, data, offset, AddressMapping.PCMacAddrOccupancy);

            // The block is written from its own start address, so one package sets the enable flag
            // and the address field together. Sending SetDviEncyptEn and SetPCMacAddr separately
            // would take two writes.
            ushort addressH = (ushort)((AddressMapping.DVIEncryptAllInfoAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.DVIEncryptAllInfoAddr >> 0) & 0xFFFF);

            // The declared length is the whole block, DVIEncryptAllInfoOccupancy, not the sum of
            // the two field occupancies, so any gap bytes between the fields are written as 0.
            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, bBroadcast, data,
                AddressMapping.DVIEncryptAllInfoOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 设置所有字节为0xFF
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData ResetDVIEncryptAllInfo(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Allocation gives zeros, so the loop below is what sets the reset value.
            byte[] data = new byte[AddressMapping.DVIEncryptAllInfoOccupancy];
            // Every byte of the block becomes 0xFF. This puts the enable byte at the same value
            // SetDVIEncryptAllInfo uses for false and fills the address field with 0xFF too.
            for (int i = 0; i < AddressMapping.DVIEncryptAllInfoOccupancy; i++)
            {
                data[i] = 0xFF;
            }

            ushort addressH = (ushort)((AddressMapping.DVIEncryptAllInfoAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.DVIEncryptAllInfoAddr >> 0) & 0xFFFF);

            // The filled block goes out from DVIEncryptAllInfoAddr with its full occupancy,
            // overwriting every field SetDVIEncryptAllInfo sets in one write.
            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, bBroadcast, data,
                AddressMapping.DVIEncryptAllInfoOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region 杀屏协议
        /// <summary>
        /// 读取杀屏灯模式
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
        public static PackageRequestReadData ReadKillMode(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads KillModeOccupancy bytes from KillModeAddr; the reply is meant for
            // ParseKillMode, which checks against the same occupancy.
            ushort addressH = (ushort)((AddressMapping.KillModeAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.KillModeAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH,
                addressL, 0, timeout, tag, AddressMapping.KillModeOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析读到的杀屏模式
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="killMode"></param>
        /// <returns></returns>
        public static bool ParseKillMode(PackageRequestReadData pack, out int killMode)
        {
            // On failure killMode is 0, which may also be a decoded mode, so only the return value
            // separates a bad reply from a real 0.
            if (!IsPackageIntegrated(pack, AddressMapping.KillModeOccupancy))
            {
                killMode = 0;
                return false;
            }

            // ParseData turns the reply bytes into the int. The byte order and width it uses come
            // from that helper; this method applies no conversion of its own.
            ParseData(pack, out killMode);
            return true;
        }

        /// <summary>
        /// 设置杀屏灯模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="killMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetKillMode(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int killMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // PatchDataWithoutUnLockCodes builds the payload from killMode and the occupancy. No
            // range check is made on killMode here.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.KillModeOccupancy, killMode);

            ushort addressH = (ushort)((AddressMapping.KillModeAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.KillModeAddr >> 0) & 0xFFFF);

            // The package declares KillModeOccupancy as its length, the same value the payload was
            // built for.
            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, bBroadcast,
                data, AddressMapping.KillModeOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region 自检模式
        /// <summary>
        /// 获取自检模式协议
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
        public static PackageRequestReadData ReadSelfTestMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads SelfTestModeOccupancy bytes from SelfTestModeAddr; ParseSelfTestMode decodes
            // the reply into a TestMode.
            ushort addressH = (ushort)((AddressMapping.SelfTestModeAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.SelfTestModeAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, AddressMapping.SelfTestModeOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析报文包获取自检模式
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="selfTestMode"></param>
        /// <returns></returns>
        public static bool ParseSelfTestMode(PackageRequestReadData pack, out TestMode selfTestMode)
        {
            // A reply failing the check yields default(TestMode) and false, so the out value alone
            // does not show success.
            if (!IsPackageIntegrated(pack, AddressMapping.SelfTestModeOccupancy))
            {
                selfTestMode = default(TestMode);
                return false;
            }

            Int32 ret;
            // The raw register value is decoded to an int first, then mapped onto the enum below.
            ParseData(pack, out ret);

            // Enum.Parse with a numeric string accepts any number that fits the enum's underlying
            // type, even one no member has, so this step alone does not validate the mode. A
            // number outside the underlying type's range makes Enum.Parse throw OverflowException
            // instead of returning false.
            object tempValue = Enum.Parse(typeof(TestMode), ret.ToString());

            // IsDefined does the actual validation. If ret held a number with no TestMode member,
            // Parse would still return it boxed as TestMode, IsDefined would return false, and the
            // method would report failure with default(TestMode).
            if (Enum.IsDefined(typeof(TestMode), tempValue))
            {
                selfTestMode = (TestMode)tempValue;

                return true;
            }
            else
            {
                selfTestMode = default(TestMode);
                return false;
            }
        }

        /// <summary>
        /// 设置自检模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="selfTestMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSelfTestMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, TestMode selfTestMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // dataLength and the occupancy given to PatchDataWithoutUnLockCodes are the same
            // constant, so the declared length and the length the payload was built for match.
            int dataLength = AddressMapping.SelfTestModeOccupancy;
            byte[] data;
            // The enum is cast to int before encoding. The cast accepts any TestMode value,
            // defined or not, so nothing here restricts which number is written.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SelfTestModeOccupancy, (int)selfTestMode);

            ushort addressH = (ushort)((AddressMapping.SelfTestModeAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.SelfTestModeAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, dataLength, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region 锁屏控制
        /// <summary>
        /// 读取 锁屏模式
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
        public static PackageRequestReadData ReadLockMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads LockModeOccupancy bytes from LockModeAddr; ParseLockMode decodes the reply.
            ushort addressH = (ushort)((AddressMapping.LockModeAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.LockModeAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, AddressMapping.LockModeOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析报文包  锁屏模式
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="lockMode"></param>
        /// <returns></returns>
        public static bool ParseLockMode(PackageRequestReadData pack, out int lockMode)
        {
            // As with the other int parsers, a failed check leaves lockMode at 0 and returns
            // false.
            if (!IsPackageIntegrated(pack, AddressMapping.LockModeOccupancy))
            {
                lockMode = 0;
                return false;
            }

            ParseData(pack, out lockMode);
            return true;
        }

        /// <summary>
        ///  设置锁屏模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="lockMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetLockMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int lockMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int dataLength = AddressMapping.LockModeOccupancy;

            byte[] data;
            // The lock mode is passed as a raw int with no range check here; whatever
            // PatchDataWithoutUnLockCodes encodes from it is what gets written.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.LockModeOccupancy, lockMode);

            ushort addressH = (ushort)((AddressMapping.LockModeAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.LockModeAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, dataLength, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region 温控设置
        /// <summary>
        /// 设置温度设定
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="tem"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetTemprature(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int tem, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The same TempratureAddr register is read back by ReadTemprature.
            int dataLength = AddressMapping.TempratureOccupancy;

            byte[] data;
            // The value goes into PatchDataWithoutUnLockCodes with no scaling or range check here,
            // so the caller must supply it in the form the register holds.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.TempratureOccupancy, tem);

            ushort addressH = (ushort)((AddressMapping.TempratureAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.TempratureAddr >> 0) & 0xFFFF);

            // Declared length is TempratureOccupancy, matching the length the payload was built
            // for.
            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, bBroadcast, data,
                dataLength, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取温度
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
        public static PackageRequestReadData ReadTemprature(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads TempratureOccupancy bytes from the register SetTemprature writes;
            // ParseTemprature decodes the reply.
            ushort addressH = (ushort)((AddressMapping.TempratureAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.TempratureAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, AddressMapping.TempratureOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析报文包  温度取值
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="tem"></param>
        /// <returns></returns>
        public static bool ParseTemprature(PackageRequestReadData pack, out int tem)
        {
            // A failed check gives 0, which could also be a real reading, so callers must check
            // the return value.
            if (!IsPackageIntegrated(pack, AddressMapping.TempratureOccupancy))
            {
                tem = 0;
                return false;
            }

            // tem is whatever int ParseData produces from the reply; no unit conversion happens in
            // this method.
            ParseData(pack, out tem);
            return true;
        }

        /// <summary>
        /// 设置5pin控制灯
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="tem"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData Set5pinControlLight(string portName, byte addr, byte portAddr,
           ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int tem, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The parameter named tem is written to ControlLightAddr with ControlLightOccupancy,
            // not to the temperature register.
            int dataLength = AddressMapping.ControlLightOccupancy;

            byte[] data;
            // As in the other int setters, the value is encoded by PatchDataWithoutUnLockCodes
            // without a range check here.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ControlLightOccupancy, tem);

            ushort addressH = (ushort)((AddressMapping.ControlLightAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ControlLightAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, bBroadcast, data,
                dataLength, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取控制灯状态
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
        public static PackageRequestReadData Read5pinControlLight(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the same ControlLightAddr register that Set5pinControlLight writes, with
            // ControlLightOccupancy as the byte count.
            ushort addressH = (ushort)((AddressMapping.ControlLightAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ControlLightAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH,
                addressL, 0, timeout, tag,
                AddressMapping.ControlLightOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析控制灯状态
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="tem"></param>
        /// <returns></returns>
        public static bool Parse5pinControlLight(PackageRequestReadData pack, out int tem)
        {
            // Failure returns false with tem at 0.
            if (!IsPackageIntegrated(pack, AddressMapping.ControlLightOccupancy))
            {
                tem = 0;
                return false;
            }

            // The control-light state comes back as the int ParseData decodes, the counterpart of
            // the int Set5pinControlLight encodes.
            ParseData(pack, out tem);
            return true;
        }
        #endregion

        #region 读取屏幕背景加密状态
        /// <summary>
        /// 读取屏幕背景加密状态
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isEncrypted"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadScreenEncrypt(string portName, byte addr,
            byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            bool isEncrypted, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Builds a read of ScreenEncryptedOccupancy bytes from ScreenEncryptedAddr; no payload
            // goes with it, and ParseScreenEncrypt decodes the reply.
            ushort addressH = (ushort)((AddressMapping.ScreenEncryptedAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ScreenEncryptedAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag,
                AddressMapping.ScreenEncryptedOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析报文包
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="encryptData"></param>
        /// <returns></returns>
        public static bool ParseScreenEncrypt(PackageRequestReadData pack, out int encryptData)
        {
            // encryptData is set before the check so the out parameter is assigned on every path;
            // a failed check returns false with 0.
            encryptData = 0;

            if (!IsPackageIntegrated(pack, AddressMapping.ScreenEncryptedOccupancy))
            {
                return false;
            }

            // ParseData replaces the 0 with the decoded value only after the reply has passed the
            // check.
            ParseData(pack, out encryptData);
            return true;
        }
        #endregion

        #region 高精度设定 turnmode
        /// <summary>
        /// 读取高精度设定的值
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
        public static PackageRequestReadData ReadSmartSetMode(string portName, byte addr,
            byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads SmartSetModeOccupancy bytes from SmartSetModeAddr; ParseSmartSetMode maps the
            // reply onto SmartSetMode.
            ushort addressH = (ushort)((AddressMapping.SmartSetModeAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.SmartSetModeAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, AddressMapping.SmartSetModeOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析高精度的值是否关闭
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="smartMode"></param>
        /// <returns></returns>
        public static bool ParseSmartSetMode(PackageRequestReadData pack, out SmartSetMode smartMode)
        {
            // Assigned first so both failure paths, a bad reply and an undefined number, leave
            // default(SmartSetMode).
            smartMode = default(SmartSetMode);

            if (!IsPackageIntegrated(pack, AddressMapping.SmartSetModeOccupancy))
            {
                return false;
            }

            int ret;
            ParseData(pack, out ret);

            // Same two-step decode as ParseSelfTestMode. Enum.Parse maps any number in the
            // underlying type's range, and IsDefined then rejects numbers without a member.
            object tempValue = Enum.Parse(typeof(SmartSetMode), ret.ToString());

            if (Enum.IsDefined(typeof(SmartSetMode), tempValue))
            {

                smartMode = (SmartSetMode)tempValue;


                return true;
            }
            else
            {
                // An undefined number returns false with smartMode still at its default, not at
                // the raw value read.
                return false;
            }
        }

        /// <summary>
        /// 设置高精度的值  开启-关闭
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="smartMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSmartSetMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, SmartSetMode smartMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int dataLength = AddressMapping.SmartSetModeOccupancy;
            byte[] data;
            // The enum is cast to int; this cast is the only difference from the int overload
            // below.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SmartSetModeOccupancy, (int)smartMode);

            ushort addressH = (ushort)((AddressMapping.SmartSetModeAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.SmartSetModeAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, dataLength, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 设置高精度的值  开启-关闭 遍历使用
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="smartMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSmartSetMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
     bool bBroadcast, int smartMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int dataLength = AddressMapping.SmartSetModeOccupancy;
            byte[] data;
            // This overload takes the raw int, so a caller can step through numeric values without
            // casting to SmartSetMode. Apart from that it builds the same package, on the same
            // register and with the same length, as the enum overload.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SmartSetModeOccupancy, smartMode);

            ushort addressH = (ushort)((AddressMapping.SmartSetModeAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.SmartSetModeAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, dataLength, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region 读取平均匹配度
        /// <summary>
        /// 读取平均匹配度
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
        public static PackageRequestReadData ReadAverMatrix(string portName, byte addr,
            byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads AverMatrixOccupancy bytes from AverMatrixAddr; ParseAverMatrix returns them
            // undecoded.
            ushort addressH = (ushort)((AddressMapping.AverMatrixAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.AverMatrixAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, AddressMapping.AverMatrixOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析平均匹配度
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool ParseAverMatrix(PackageRequestReadData pack, out byte[] data)
        {
            // Failure gives null, not an empty array.
            if (!IsPackageIntegrated(pack, AddressMapping.AverMatrixOccupancy))
            {
                data = null;
                return false;
            }

            // Clone copies all of pack.Data, so the result's length is that of the received data
            // rather than AverMatrixOccupancy. Changing the returned array does not touch the
            // package.
            data = (byte[])pack.Data.Clone();

            return true;
        }
        #endregion

        #region 读取利虾强调开关
        /// <summary>
        /// 读取利虾强调开关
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
        public static PackageRequestReadData ReadColorAdjustEnable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads ColorAdjustEnableOccupancy bytes from ColorAdjustEnableAddr;
            // ParseColorAdjustEnable looks only at the first of them.
            ushort addressH = (ushort)((AddressMapping.ColorAdjustEnableAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ColorAdjustEnableAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, AddressMapping.ColorAdjustEnableOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析利虾强调开关
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="isEnable"></param>
        /// <returns></returns>
        public static bool ParseColorAdjustEnable(PackageRequestReadData pack, out bool isEnable)
        {
            // Defaults to false so a failed check returns false with isEnable false.
            isEnable = false;

            if (!IsPackageIntegrated(pack, AddressMapping.ColorAdjustEnableOccupancy))
            {
                return false;
            }

            // Only byte 0 is inspected, and only 0x02 counts as enabled. 0xFF, which
            // SetColorAdjustEnable writes for off, and any other value, including 0, read as
            // disabled while the method still returns true.
            if (pack.Data[0] == 0x02)
            {
                isEnable = true;
            }

            return true;
        }

        /// <summary>
        /// 设置利虾强调开关
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetColorAdjustEnable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, bool isEnable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int dataLength = AddressMapping.ColorAdjustEnableOccupancy;
            // Zero-filled payload of ColorAdjustEnableOccupancy bytes; only byte 0 is set below.
            byte[] data = new byte[dataLength];

            // The on/off coding matches ParseColorAdjustEnable: 0x02 for on, 0xff for off.
            if (isEnable)
            {
                data[0] = 0x02;
            }
            else
            {
                data[0] = 0xff;
            }

            ushort addressH = (ushort)((AddressMapping.ColorAdjustEnableAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ColorAdjustEnableAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, dataLength, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region 利虾矩阵组合+利虾强调开关读写
        /// <summary>
        /// 读取利虾矩阵+开关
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
        public static PackageRequestReadData ReadAdjustMatrixAndEnable(string portName, byte addr, byte portAddr,
  ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The switch and matrix are read together in one package of
            // ColorAdjustMatrixAndEnableOccupancy bytes from ColorAdjustMatrixAndEnableAddr.
            ushort addressH = (ushort)((AddressMapping.ColorAdjustMatrixAndEnableAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ColorAdjustMatrixAndEnableAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, AddressMapping.ColorAdjustMatrixAndEnableOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析利虾矩阵+开关
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="isEnable"></param>
        /// <param name="colorMatrix"></param>
        /// <returns></returns>
        public static bool ParseColorAdjustMatrixAndEnable(PackageRequestReadData pack, out bool isEnable, out byte[] colorMatrix)
        {
            isEnable = false;
            colorMatrix = null;

            // Both out values are already defaulted, so a failed check returns false with isEnable
            // false and colorMatrix null.
            if (!IsPackageIntegrated(pack, AddressMapping.ColorAdjustMatrixAndEnableOccupancy))
            {
                return false;
            }

            // Byte 0 is the switch, with the same 0x02 coding as ParseColorAdjustEnable; any other
            // value reads as off.
            if (pack.Data[0] == 0x02)
            {
                isEnable = true;
            }

            // The matrix is fixed at nine bytes, taken from data[1] through data[9]. Array.Copy
            // throws if the reply holds fewer than ten bytes, and bytes past index 9 are ignored.
            colorMatrix = new byte[9];

            Array.Copy(pack.Data, 1, colorMatrix, 0, colorMatrix.Length);

            return true;
        }

        /// <summary>
        /// 设置利虾矩阵+开关
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isEnable"></param>
        /// <param name="colorMatrix"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetColorAdjustMatrixAndEnable(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isEnable, byte[] colorMatrix, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            int dataLength = AddressMapping.ColorAdjustMatrixAndEnableOccupancy;
            // The payload has byte 0 as the switch and the matrix from byte 1, the layout
            // ParseColorAdjustMatrixAndEnable reads.
            byte[] data = new byte[dataLength];

            // Same switch coding as SetColorAdjustEnable: 0x02 for on, 0xff for off.
            if (isEnable)
            {
                data[0] = 0x02;
            }
            else
            {
                data[0] = 0xff;
            }

            // The whole colorMatrix is copied starting at data[1]. A null array, or one longer
            // than the occupancy minus one, makes Array.Copy throw, while a shorter one leaves the
            // trailing bytes at 0. To hold the nine-byte matrix the parser returns, the occupancy
            // must be at least ten.
            Array.Copy(colorMatrix, 0, data, 1, colorMatrix.Length);

            ushort addressH = (ushort)((AddressMapping.ColorAdjustMatrixAndEnableAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ColorAdjustMatrixAndEnableAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH, addressL, 0, timeout, tag, bBroadcast, data, dataLength, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 设置利虾矩阵+开关 byte = 04
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetColorAdjustMatrixAndEnableNew(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isEnable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A one-byte payload written at the start of the combined block, so this write covers
            // only the switch byte and none of the matrix bytes.
            byte[] data = new byte[1];


            // Enabled writes 0x04; otherwise the byte keeps its default 0, unlike the 0xff that
            // SetColorAdjustMatrixAndEnable writes for off.
            if (isEnable)
                data[0] = 0x04;

            ushort addressH = (ushort)((AddressMapping.ColorAdjustMatrixAndEnableAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ColorAdjustMatrixAndEnableAddr >> 0) & 0xFFFF);

            // The declared length is data.Length, which is 1, not
            // ColorAdjustMatrixAndEnableOccupancy.
            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, bBroadcast, data,
                data.Length, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 设置利虾矩阵+开关 byte = 05
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="byteData"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetColorAdjustMatrixAndDataNew(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte byteData, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The caller's byte is written unchanged into the first byte of the combined block.
            // This allows codes other than the 0x04 and 0 that SetColorAdjustMatrixAndEnableNew
            // can produce.
            byte[] data = new byte[1];
            data[0] = byteData;

            ushort addressH = (ushort)((AddressMapping.ColorAdjustMatrixAndEnableAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ColorAdjustMatrixAndEnableAddr >> 0) & 0xFFFF);

            // As in SetColorAdjustMatrixAndEnableNew, the declared length is data.Length, a single
            // byte.
            var pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr,
                addressH, addressL, 0, timeout, tag, bBroadcast, data,
                data.Length, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region 读取缩放比例内容的协议
        /// <summary>
        /// 读取缩放比例内容的协议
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
        public static PackageRequestReadData ReadScaleInfo(string portName, byte addr, byte portAddr, 
            ushort scanBoardAddr, int timeout, string tag, 
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads ScaleInfoOccupancy bytes from ScaleInfoAddr; ParseScaleInfo decodes the reply.
            ushort addressH = (ushort)((AddressMapping.ScaleInfoAddr >> 16) & 0xFFFF);
            ushort addressL = (ushort)((AddressMapping.ScaleInfoAddr >> 0) & 0xFFFF);

            var pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                (byte)(NetCmdType.WWW), portAddr, scanBoardAddr, addressH,
                addressL, 0, timeout, tag,
                AddressMapping.ScaleInfoOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析缩放比例内容的协议
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="scaleInfo"></param>
        /// <returns></returns>
        public static bool ParseScaleInfo(PackageRequestReadData pack, out int scaleInfo)
        {
            // Failure returns false with scaleInfo at 0, so a 0 read from the device can only be
            // told apart by the return value.
            if (!IsPackageIntegrated(pack, AddressMapping.ScaleInfoOccupancy))
            {
                scaleInfo = 0;
                return false;
            }

            // scaleInfo is whatever int ParseData produces; this method applies no conversion to
            // it.
            ParseData(pack, out scaleInfo);
            return true;
        }
        #endregion
    }
}
