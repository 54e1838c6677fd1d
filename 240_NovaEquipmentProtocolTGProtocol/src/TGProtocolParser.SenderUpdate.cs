/*
 * Builds the request packets used to read and write a sender card's registers, and checks the
 * replies to reads. Each Read, Set or Write method takes a 32-bit register address, mostly from
 * AddressMapping, and splits it into 16-bit high and low halves. It then wraps that address with
 * the port name, the device addr, the timeout, the tag and the two event handlers in a
 * PackageRequestReadData, PackageRequestWriteData or PackageRequestWriteFile; nothing is sent
 * here. The matching Parse methods take the finished read request and check it with
 * IsPackageIntegrated against the same byte count the read asked for, before extracting bytes or
 * decoding a flag byte. Firmware goes to the card either as a whole file by name and offset, or
 * slice by slice through the 5C, 4C and 8028 methods, which add each slice's start position to the
 * chip's base address.
 */
namespace Nova.Equipment.Protocol.TGProtocol
{
    using System;

    using Nova.IO.Port;
    using Nova.Message;
    using Nova.Message.Common;

    using SyveTra.GigabitSystem.Common;

    // NovaCTRL协议解析
    public partial class TGProtocolParser
    {
        /************************************************************************/
        /*                  读取发送卡视频源/静态参数配置相关信息                */
        /************************************************************************/
        #region 读取发送卡视频源/静态参数配置相关信息

        /// <summary>
        /// 读取发送卡视频源
        /// 254  CC0000AA M Ver(1Byte) 读取发送卡视频源
        /// </summary>
        public static PackageRequestReadData ReadSender_VideoInputSource(string portName, byte addr, int timeout, 
                                                                            string tag, 
                                                                            BeginPackageRequestEventHandler beginRequestEvent, 
                                                                            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Every method here splits the 32-bit address the same way: the top 16 bits go to
            // addrHigh and the bottom 16 bits to addrLow. For example, 0x0200003F gives addrHigh
            // 0x0200 and addrLow 0x003F.
            uint address = AddressMapping.Sender_VideoInputSourceAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            // The read asks for Sender_VideoInputSourceOccupancy bytes.
            // ParseReadSender_VideoInputSource checks the reply against this same count, so the
            // two must stay in step.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.Sender_VideoInputSourceOccupancy,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 解析上一个请求（读取发送卡视频源的请求）的请求-应答
        /// </summary>
        public static bool ParseReadSender_VideoInputSource(PackageRequestReadData pack, out byte[] data)
        {
            // If the reply fails the length and integrity check, the out array is null and the
            // method returns false. Callers must test the return value before touching data.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_VideoInputSourceOccupancy))
            {
                data = null;
                return false;
            }

            // This is reached only after the check passes, so ParseBytes works on a reply already
            // known to hold the occupancy length.
            ParseBytes(pack, out data);

            return true;
        }

        /// <summary>
        ///  设置发送卡视频源
        /// 254  CC0000AA M Ver(1Byte) 设置发送卡视频源
        /// </summary>
        /// <param name="data">字节数组，数组内的每个字节记录一个不同的视频源。参考【嵌入式系统初始化配置及芯片管理】</param>
        public static PackageRequestWriteData SetSender_VideoInputSource(string portName, byte addr, 
                                                                            int timeout, string tag, bool bBoradcast,
                                                                            byte[] data,
                                                                            BeginPackageRequestEventHandler beginRequestEvent, 
                                                                            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The setter targets the same register the read uses, so bytes returned by
            // ParseReadSender_VideoInputSource can be changed and written straight back.
            uint address = AddressMapping.Sender_VideoInputSourceAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            // The length sent is the fixed occupancy, not data.Length, so the caller's array
            // should be built to that size. bBoradcast is passed through unchanged.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, bBoradcast,
                data, AddressMapping.Sender_VideoInputSourceOccupancy,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        #endregion

        /************************************************************************/
        /*                  读取发送卡实际DVI配置相关信息                    */
        /************************************************************************/
        #region 读取发送卡实际DVI配置相关信息

        /// <summary>
        /// 读取发送卡实际DVI配置
        /// 254  CC0000AA M Ver(1Byte) （注4.2.2）读接收卡实际DVI
        /// </summary>
        public static PackageRequestReadData ReadSender_VideoRealDvi(string portName, byte addr, int timeout, 
            string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This register is only read in this region; no setter for the real DVI configuration
            // sits beside it.
            uint address = AddressMapping.Sender_VideoRealDviAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            // The length Sender_VideoRealDviAddrOccupancy is the same one that
            // ParseReadSender_VideoRealDvi checks against.
            PackageRequestReadData request = new PackageRequestReadData(
                portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.Sender_VideoRealDviAddrOccupancy,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 解析上一个请求（读取发送卡实际DVI配置的请求）的请求-应答
        /// </summary>
        /// <param name="data">字节数组，数组内的每个字节记录一个不同的视频源，参考《SyveTra_嵌入式系统设计方案_V0.9.pdf》</param>
        public static bool ParseReadSender_VideoRealDvi(PackageRequestReadData pack, out byte[] data)
        {
            // The parse rule is the same as for the video source: a failed check gives a null
            // array and false, and otherwise ParseBytes fills data.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_VideoRealDviAddrOccupancy))
            {
                data = null;
                return false;
            }

            ParseBytes(pack, out data);

            return true;
        }

        #endregion

        /************************************************************************/
        /*            同步和须填充数据时间处理的配置处                                    */
        /************************************************************************/
        #region 同步和须填充数据时间处理的配置

        
        /// <summary>
        /// 读取发送卡时间处理配置
        /// 254  CC0000AA M Ver(1Byte)
        /// </summary>
        public static PackageRequestReadData ReadSender_EnableSyncAndTotalData(string portName, byte addr, int timeout, string tag,
                                                                    BeginPackageRequestEventHandler beginRequestEvent,
                                                                    CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The read, the parse and the setter for the timing configuration all use
            // Sender_EnableSyncAndTotalDataAddr and its occupancy, so a value that is read can be
            // written back.
            uint address = AddressMapping.Sender_EnableSyncAndTotalDataAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.Sender_EnableSyncAndTotalDataOccupancy,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 解析上一个请求（读取发送卡时间处理配置的请求）的请求-应答
        /// </summary>
        /// <param name="data">字节数组</param>
        public static bool ParseReadSender_EnableSyncAndTotalData(PackageRequestReadData pack, out byte[] data)
        {
            // The occupancy here must match the count the read asked for, or every reply would
            // fail the check.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_EnableSyncAndTotalDataOccupancy))
            {
                data = null;
                return false;
            }

            ParseBytes(pack, out data);

            return true;
        }

        /// <summary>
        /// 发送卡【时间处理配置】写包
        /// 254  CC0000AA M Ver(1Byte) 发送卡时间处理配置
        /// </summary>
        /// <param name="data">字节数组</param>
        public static PackageRequestWriteData SetSender_EnableSyncAndTotalData(string portName, byte addr,
                                                                     int timeout, string tag, bool bBoradcast,
                                                                     byte[] data,
                                                                     BeginPackageRequestEventHandler beginRequestEvent,
                                                                     CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint address = AddressMapping.Sender_EnableSyncAndTotalDataAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;
            // As with the video source setter, the length is the fixed occupancy, whatever
            // data.Length is.
            PackageRequestWriteData request = new PackageRequestWriteData(
                portName, ComputerAddr, addr,
                0, 0, 0, addrHigh, addrLow, 0,
                timeout, tag, bBoradcast, data, AddressMapping.Sender_EnableSyncAndTotalDataOccupancy,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        #endregion

        /************************************************************************/
        /*                  设发送卡软件心跳时间                              */
        /************************************************************************/
        #region 设发送卡软件心跳时间 

        /// <summary>
        /// 设发送卡软件心跳时间
        /// 2 CC0000AA M Ver(1Byte)  发送卡软件心跳   常规字段   0x0200003F
        /// </summary>
        public static PackageRequestWriteData SetSoftToHWHeartbeatTime(string portName, byte addr,
            int timeout, string tag, bool bBroadcast,
            byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is a literal here, not an AddressMapping entry. It splits into addrHigh
            // 0x0200 and addrLow 0x003F.
            uint address = 0x0200003F;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;
            // The length comes from data.Length, so data must not be null: a null array throws
            // NullReferenceException before the request is built. An empty array gives a
            // zero-length write.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        #endregion
        
        /************************************************************************/
        /*                  硬件信息备份地址相关信息                            */
        /************************************************************************/
        #region 硬件信息备份地址相关信息
        /// <summary>
        /// 读发送卡硬件备份信息
        /// </summary>
        public static PackageRequestReadData ReadSender_HardWareBackupInfos(string portName, byte addr,
                                        int timeout, string tag, int dataLength,
                                        BeginPackageRequestEventHandler beginRequestEvent,
                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The caller chooses the read length. The same dataLength must be passed to
            // ParseSender_HardWareBackupInfos, because nothing else ties the two together.
            uint address = AddressMapping.Sender_HardWareBackupInfoAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, dataLength, beginRequestEvent, recvReplyEvent);

            return request;

        }

        /// <summary>
        /// 解析发送卡硬件备份信息
        /// </summary>
        public static bool ParseSender_HardWareBackupInfos(PackageRequestReadData pack, int dataLength, out byte[] data)
        {
            // The check uses the dataLength the caller supplies rather than a mapped occupancy. A
            // mismatch with the read length makes the parse fail and gives a null array.
            if (!IsPackageIntegrated(pack, dataLength))
            {
                data = null;
                return false;
            }

            ParseBytes (pack, out data);

            return true;
        }

        /// <summary>
        /// 写发送卡硬件备份信息
        /// </summary>
        public static PackageRequestWriteData SetSender_HardWareBackupInfos(string portName, byte addr,
                                        int timeout, string tag, bool bBoradcast,
                                        byte[] data,
                                        BeginPackageRequestEventHandler beginRequestEvent,
                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint address = AddressMapping.Sender_HardWareBackupInfoAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;
            // The backup info write uses the same address as the read and sizes itself by
            // data.Length, so data must not be null.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, bBoradcast,
                data, data.Length,
                 beginRequestEvent, recvReplyEvent);

            return request;
        }
        #endregion
        
        /************************************************************************/
        /*                  设置发送卡大屏亮度、校正相关信息                                 */
        /************************************************************************/
        # region 设置发送卡大屏亮度、校正相关信息

        /// <summary>
        /// 读取发送卡大屏亮度并行校正标志
        /// </summary>
        public static PackageRequestReadData ReadSender_ScreenAdjustBrightFlag(string portName, byte addr,
            int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The flag is read from BrightnessSyncAdjustFlagAddr, while
            // SetSender_ScreenAdjustBrightCommand writes to Sender_ScreenAdjustBrightAddr. Reading
            // the flag and sending the command use two different registers.
            uint address = AddressMapping.BrightnessSyncAdjustFlagAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.BrightnessSyncAdjustFlagOccupancy, beginRequestEvent, recvReplyEvent);

            return request;

        }

        /// <summary>
        /// 解析读取发送卡大屏亮度并行校正标志应答
        /// </summary>
        public static bool ParseSender_ScreenAdjustBrightFlag(PackageRequestReadData pack)
        {
            // A failed reply and a flag that is not set both return false, so the caller cannot
            // tell these two cases apart.
            if (!IsPackageIntegrated(pack, AddressMapping.BrightnessSyncAdjustFlagOccupancy))
            {
                return false;
            }
            int data = 0;
            // ParseData yields an int, and only an exact value of 0xA8 counts as the flag being
            // set. Any other value, including 0, returns false.
            ParseData(pack, out data);
            if (data == 0xA8)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置发送卡大屏亮度，校正相关信息
        /// </summary>
        public static PackageRequestWriteData SetSender_ScreenAdjustBrightCommand(string portName, byte addr,
                                        int timeout, string tag, bool bBoradcast,
                                        byte[] data,
                                        BeginPackageRequestEventHandler beginRequestEvent,
                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The command length is data.Length, so the command can be any size the caller builds,
            // and data must not be null.
            uint address = AddressMapping.Sender_ScreenAdjustBrightAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;
            PackageRequestWriteData request = new PackageRequestWriteData(
                portName, ComputerAddr, addr,
                0, 0, 0, addrHigh, addrLow, 0,
                timeout, tag, bBoradcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return request;
        }
        # endregion

        /// <summary>
        /// 读设备IP
        /// </summary>
        public static PackageRequestReadData Read_EquipmentIP(string portName, byte addr,
            int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The equipment IP is read and written at the same Sender_VideoEquipmentIPAddr. The
            // read asks for the fixed occupancy that ParseSender_EquipmentIP checks.
            uint address = AddressMapping.Sender_VideoEquipmentIPAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.Sender_VideoEquipmentIPOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 写设备IP
        /// </summary>
        public static PackageRequestWriteData Set_EquipmentIP(string portName, byte addr,
                                        int timeout, string tag, bool bBoradcast,
                                        byte[] data,
                                        BeginPackageRequestEventHandler beginRequestEvent,
                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint address = AddressMapping.Sender_VideoEquipmentIPAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;
            // Unlike the video source setter, this write is sized by data.Length, not by
            // Sender_VideoEquipmentIPOccupancy.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, bBoradcast,
                data, data.Length,
                 beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 解析设备IP
        /// </summary>
        public static bool ParseSender_EquipmentIP(PackageRequestReadData pack, out byte[] ipData)
        {
            // The output is filled with a zeroed array of the occupancy size before the check. A
            // failed parse therefore returns false with a non-null all-zero array, unlike the byte
            // parsers above, which give null.
            ipData = new byte[AddressMapping.Sender_VideoEquipmentIPOccupancy];
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_VideoEquipmentIPOccupancy))
            {
                return false;
            }

            // On success the zeroed array is replaced by whatever pack.Data returns; ParseBytes is
            // not used here.
            ipData = pack.Data;

            return true;
        }

       


        /// <summary>
        /// 读视频源状态
        /// </summary>
        public static PackageRequestReadData Read_VideoSourceState(string portName, byte addr,
                        int timeout, string tag,
                        BeginPackageRequestEventHandler beginRequestEvent,
                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The video source state read follows the same pattern as the IP read, with its own
            // address and occupancy.
            uint address = AddressMapping.Sender_VideoSourceStateAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.Sender_VideoSourceStateOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 解析读取视频源状态
        /// </summary>
        public static bool ParseSender_VideoSourceState(PackageRequestReadData pack, out byte[] ipData)
        {
            // As in ParseSender_EquipmentIP, a failed check leaves a zeroed array of the occupancy
            // size in the output rather than null.
            ipData = new byte[AddressMapping.Sender_VideoSourceStateOccupancy];
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_VideoSourceStateOccupancy))
            {
                return false;
            }

            // The output is the reply's Data as pack.Data returns it.
            ipData = pack.Data;

            return true;
        }
        /// <summary>
        /// 读发送卡硬件屏显标识地址
        /// </summary>
        public static PackageRequestReadData ReadSender_HWScreenDisplayFlag(string portName, byte addr,
            int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The support flag is read from Sender_HWScreenDisplayBaseAddr.
            // WriteSender_HWScreenDisplayInfo writes to this same base address, while
            // WriteSender_HWScreenData uses Sender_HWScreenDisplayDataAddr instead.
            uint address = AddressMapping.Sender_HWScreenDisplayBaseAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.Sender_HWScreenDisplayFlagOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 写发送卡硬件屏显信息
        /// </summary>
        public static PackageRequestWriteData WriteSender_HWScreenDisplayInfo(string portName, byte addr,
            int timeout, string tag, bool bBoradcast,
            byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint address = AddressMapping.Sender_HWScreenDisplayBaseAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;
            // The display info write is sized by data.Length, so data must not be null.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, bBoradcast,
                data,data.Length,
                 beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 解析发送卡硬件屏显标识地址
        /// </summary>
        public static bool ParseSender_HWScreenDisplayFlag(PackageRequestReadData pack,out bool isSupport)
        {
            // isSupport is cleared before any check, so every false return also leaves it false.
            isSupport = false;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_HWScreenDisplayFlagOccupancy))
            {
                return false;
            }

            // Support is signalled by 0xA8 in the first reply byte. Both the return value and
            // isSupport carry that result.
            if (pack.Data[0] == 0xA8)
            {
                isSupport = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 写发送卡硬件屏显数据
        /// </summary>
        public static PackageRequestWriteData WriteSender_HWScreenData(string portName, byte addr,
            int timeout, string tag, bool bBoradcast,
            byte[] data,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Screen display data goes to its own data address, separate from the base address
            // that holds the flag and the info.
            uint address = AddressMapping.Sender_HWScreenDisplayDataAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, bBoradcast,
                data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return request;
        }
        /// <summary>
        /// 读主从机状态
        /// </summary>
        public static PackageRequestReadData ReadMasterOrSlaveState(string portName, byte addr,
                        int timeout, string tag,
                        BeginPackageRequestEventHandler beginRequestEvent,
                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The master/slave state is read with the same address and occupancy that
            // ParseSender_MasterOrSlaveState checks and SetMasterOrSlaveState writes.
            uint address = AddressMapping.MasterOrSlaveDeviceStateAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, AddressMapping.MasterOrSlaveDeviceStateOccupancy, beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 读取发送卡CPU ID
        /// </summary>
        public static PackageRequestReadData ReadSenderCPUIdData(string portName, byte addr,
            int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Both the address and the length are literals here: addrHigh 0 and addrLow 0x0020,
            // with a fixed 12-byte read.
            uint address = 0x00000020;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, 12, beginRequestEvent, recvReplyEvent);

            return request;
        }
        /// <summary>
        /// This reads a single byte from the literal address 0x02000017, which splits into addrHigh
        /// 0x0200 and addrLow 0x0017.
        /// </summary>
        public static PackageRequestReadData ReadSenderDVIStatus(string portName, byte addr,
            int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint address = 0x02000017;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, 1, beginRequestEvent, recvReplyEvent);

            return request;
        }
        /// <summary>
        /// 写主从机状态
        /// </summary>
        public static PackageRequestWriteData SetMasterOrSlaveState(string portName, byte addr,
                                        int timeout, string tag, DeviceStateTypes stateType,
            BeginPackageRequestEventHandler beginRequestEvent,
                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // GetCommond turns the requested state into a single command byte. For any
            // DeviceStateTypes value other than master, slave or initial, data stays null.
            byte[] data = null;
            GetCommond(stateType, out data);
            uint address = AddressMapping.MasterOrSlaveDeviceStateAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;
            // Broadcast is always false for this write. The length is the fixed occupancy, not the
            // size of the command array.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, false,
                data, AddressMapping.MasterOrSlaveDeviceStateOccupancy,
                beginRequestEvent, recvReplyEvent);

            return request;
            
        }

        /// <summary>
        /// The mapping is master to 0x5A, slave to 0xA5 and initial to 0xFF.
        /// ParseSender_MasterOrSlaveState decodes 0x5A and 0xA5 with the same meanings, but it does
        /// not test for 0xFF.
        /// </summary>
        private static void GetCommond(DeviceStateTypes stateType, out byte[] data)
        {
            data = null;
            if (stateType == DeviceStateTypes.master)
            {
                data = new byte[] { 0x5A };
            }
            else if (stateType == DeviceStateTypes.slave)
            {
                data = new byte[] { 0xA5 };
            }
            else if (stateType == DeviceStateTypes.initial)
            {
                data = new byte[] { 0xFF };
            }
        }
        /// <summary>
        /// The state is decoded from the first byte of the reply.
        /// </summary>
        public static bool ParseSender_MasterOrSlaveState(PackageRequestReadData pack, out DeviceStateTypes stateType)
        {
            // initial is the default, so a failed reply reports initial as well as returning
            // false.
            stateType = DeviceStateTypes.initial;
            // This buffer is replaced by pack.Data after the check; it only matters if something
            // reads it before that point.
            byte[] ipData = new byte[AddressMapping.MasterOrSlaveDeviceStateOccupancy];
            if (!IsPackageIntegrated(pack, AddressMapping.MasterOrSlaveDeviceStateOccupancy))
            {
                return false;
            }

            ipData = pack.Data;
            // Only 0x5A and 0xA5 are recognised. Any other byte, including 0xFF, leaves the state
            // as initial but still returns true, so true means the reply was intact, not that a
            // master or slave state was found.
            if (ipData[0] == 0x5A)
            {
                stateType = DeviceStateTypes.master;
            }
            else if (ipData[0] == 0xA5)
            {
                stateType = DeviceStateTypes.slave;
            }
            return true;
        }

              
        /// <summary>
        ///  写发送Fpga文件数据，文件大小请调用SetSender_FpgaProgramLength进行设置
        /// </summary>
        public static PackageRequestWriteFile SetSenderFirst_FPGA(string portName, byte addr,
            int timeout, string tag, bool bBroadcast,
            string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The whole-file write targets the first chip's program base address. fileName and
            // offset are handed to PackageRequestWriteFile unchanged.
            uint address = AddressMapping.Sender_FPGAProgramLengthFirstAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestWriteFile request = new PackageRequestWriteFile(
                portName, ComputerAddr, addr,
                0, 0, 0, addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);

            return request;
        }
        /// <summary>
        /// This is the same whole-file write as the first chip's, but at
        /// Sender_FPGAProgramLengthSecondAddr.
        /// </summary>
        public static PackageRequestWriteFile SetSenderSecond_FPGA(string portName, byte addr,
            int timeout, string tag, bool bBroadcast,
            string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint address = AddressMapping.Sender_FPGAProgramLengthSecondAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestWriteFile request = new PackageRequestWriteFile(
                portName, ComputerAddr, addr,
                0, 0, 0, addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// This is the same whole-file write again, at Sender_FPGAProgramLengthThirdAddr.
        /// </summary>
        public static PackageRequestWriteFile SetSenderThird_FPGA(string portName, byte addr,
            int timeout, string tag, bool bBroadcast,
            string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint address = AddressMapping.Sender_FPGAProgramLengthThirdAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestWriteFile request = new PackageRequestWriteFile(
                portName, ComputerAddr, addr,
                0, 0, 0, addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        ///  写发送MCU文件数据，文件大小请调用SetSender_McuProgramLength进行设置
        /// </summary>
        public static PackageRequestWriteFile SetSenderMCU(string portName, byte addr,
            int timeout, string tag, bool bBroadcast,
            string fileName, int offset,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The MCU image uses the same whole-file request, aimed at Sender_MCUrogramLengthAddr.
            uint address = AddressMapping.Sender_MCUrogramLengthAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            PackageRequestWriteFile request = new PackageRequestWriteFile(
                portName, ComputerAddr, addr,
                0, 0, 0, addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, fileName, offset,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// The total length goes to Sender_AllFileProgramLengthAddr as a 4-byte value sized by the
        /// array.
        /// </summary>
        public static PackageRequestWriteData SetSender_AllFileLength(string portName, byte addr,
            int timeout, string tag, bool bBroadcast, uint fileLen,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint address = AddressMapping.Sender_AllFileProgramLengthAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            //小端存储
            byte[] data = new byte[4];
            // The value is encoded least significant byte first. For example, fileLen 0x00012345
            // becomes {0x45, 0x23, 0x01, 0x00}.
            for (int i = 0; i < 4; ++i)
            {
                data[i] = (byte)(fileLen >> (i * 8));
            }

            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast,
                data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// The current file length uses the same 4-byte little-endian encoding, sent to
        /// Sender_CurFileProgramLengthAddr.
        /// </summary>
        public static PackageRequestWriteData SetSender_CurSendFileLength(string portName, byte addr,
            int timeout, string tag, bool bBroadcast, uint fileLen,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            uint address = AddressMapping.Sender_CurFileProgramLengthAddr;
            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            //小端存储
            byte[] data = new byte[4];
            for (int i = 0; i < 4; ++i)
            {
                data[i] = (byte)(fileLen >> (i * 8));
            }

            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                0, 0, 0,
                addrHigh, addrLow, 0,
                timeout, tag, bBroadcast,
                data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 发送进度为5c时第一个芯片文件的值（原名：SetSender_FPGA）
        /// </summary>
        /// <param name="curPackIndex">发送第几个包</param>
        /// <param name="max_OnePackLen">每个包的最大长度</param>
        public static PackageRequestWriteData SetSender5C_FPGA(string portName, byte addr,
            int timeout, string tag, bool bBroadcast,
            int curPackIndex, int max_OnePackLen, byte[] fileBytes,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The slice start is the slice number times the slice size. For example, slice 2 with
            // a 256-byte maximum starts at byte 512.
            int sendStartIndex = curPackIndex * max_OnePackLen;

            //checkpoint，如果该包已超出文件长度，则不用发送了,返回null
            if (sendStartIndex >= fileBytes.Length)
            {
                // Null tells the caller there are no slices left, so any sending loop must check
                // for null. With a 600-byte file and 256-byte slices, slice 3 starts at 768, which
                // is past the end, and returns null.
                return null;
            }

            // Adding the start position to the base address makes each slice land at its own
            // offset in the chip's program area, for example base + 512 for slice 2.
            uint address = AddressMapping.Sender_FPGAProgramLengthFirstAddr + (uint)sendStartIndex;

            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            // A full slice is copied when it fits; otherwise only the tail is. For a 600-byte
            // file, slice 2 has 512 + 256 = 768 > 600, so it copies 600 − 512 = 88 bytes.
            if (sendStartIndex + max_OnePackLen <= fileBytes.Length)
            {
                //拷贝最大数的字节                
                data = new byte[max_OnePackLen];
                Array.Copy(fileBytes, sendStartIndex, data, 0, max_OnePackLen);
            }
            else
            {
                //拷贝剩余字节
                data = new byte[fileBytes.Length - sendStartIndex];
                Array.Copy(fileBytes, sendStartIndex, data, 0, data.Length);
            }

            // The write length is always the copied slice size, so the last, shorter slice sends
            // only its real bytes.
            PackageRequestWriteData request = new PackageRequestWriteData(
                portName, ComputerAddr, addr,
                0, 0, 0, addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 发送进度为4c时第二个芯片文件的值（原名：SetSender_FPGA2）
        /// </summary>
        /// <param name="curPackIndex">发送第几个包</param>
        /// <param name="max_OnePackLen">每个包的最大长度</param>
        public static PackageRequestWriteData SetSender4C_FPGA(string portName, byte addr,
            int timeout, string tag, bool bBroadcast,
            int curPackIndex, int max_OnePackLen, byte[] fileBytes,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The slicing works exactly as in SetSender5C_FPGA: the start is the slice number
            // times the maximum slice size.
            int sendStartIndex = curPackIndex * max_OnePackLen;

            //checkpoint，如果该包已超出文件长度，则不用发送了,返回null
            if (sendStartIndex >= fileBytes.Length)
            {
                return null;
            }

            // The slice's start position is added to the second chip's base address, so
            // consecutive slices fill consecutive offsets.
            uint address = AddressMapping.Sender_FPGAProgramLengthSecondAddr + (uint)sendStartIndex;

            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            // Full-size slice or tail, chosen as for the first chip; the last slice holds whatever
            // bytes remain after the start.
            if (sendStartIndex + max_OnePackLen <= fileBytes.Length)
            {
                //拷贝最大数的字节                
                data = new byte[max_OnePackLen];
                Array.Copy(fileBytes, sendStartIndex, data, 0, max_OnePackLen);
            }
            else
            {
                //拷贝剩余字节
                data = new byte[fileBytes.Length - sendStartIndex];
                Array.Copy(fileBytes, sendStartIndex, data, 0, data.Length);
            }

            PackageRequestWriteData request = new PackageRequestWriteData(
                portName, ComputerAddr, addr,
                0, 0, 0, addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return request;
        }


        /// <summary>
        /// 发送进度为0x8028时第三个芯片文件的值（原名：SetSender_FPGA3）
        /// </summary>
        /// <param name="curPackIndex">发送第几个包</param>
        /// <param name="max_OnePackLen">每个包的最大长度</param>
        public static PackageRequestWriteData SetSender8028_FPGA(string portName, byte addr,
             int timeout, string tag, bool bBroadcast,
             int curPackIndex, int max_OnePackLen, byte[] fileBytes,
             BeginPackageRequestEventHandler beginRequestEvent,
             CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The third chip uses the same slicing, with null returned once the start passes the
            // end of the file.
            int sendStartIndex = curPackIndex * max_OnePackLen;

            //checkpoint，如果该包已超出文件长度，则不用发送了,返回null
            if (sendStartIndex >= fileBytes.Length)
            {
                return null;
            }

            // The slice start is added to Sender_FPGAProgramLengthThirdAddr, so the third image is
            // written at its own base plus the slice's position.
            uint address = AddressMapping.Sender_FPGAProgramLengthThirdAddr + (uint)sendStartIndex;

            ushort addrHigh = (ushort)(address >> 16);
            ushort addrLow = (ushort)address;

            // Full slice or tail as before. An exact multiple of the slice size, such as 512 bytes
            // with 256-byte slices, gives two full slices, and slice 2 returns null.
            if (sendStartIndex + max_OnePackLen <= fileBytes.Length)
            {
                //拷贝最大数的字节                
                data = new byte[max_OnePackLen];
                Array.Copy(fileBytes, sendStartIndex, data, 0, max_OnePackLen);
            }
            else
            {
                //拷贝剩余字节
                data = new byte[fileBytes.Length - sendStartIndex];
                Array.Copy(fileBytes, sendStartIndex, data, 0, data.Length);
            }

            PackageRequestWriteData request = new PackageRequestWriteData(
                portName, ComputerAddr, addr,
                0, 0, 0, addrHigh, addrLow, 0,
                timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);

            return request;
        }
    }
}
