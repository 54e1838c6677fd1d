/*
 * Builds request packets that read or write device registers on a scan board reached through a
 * port, and decodes the replies to reads. Every builder splits a 32-bit AddressMapping constant
 * into high and low 16-bit words. It passes them, with the caller's routing values, ComputerAddr
 * and both callbacks, to a PackageRequestReadData or PackageRequestWriteData constructor.
 * Single-value registers take their length from an AddressMapping occupancy constant; array
 * registers take it from the caller's array or a caller-given read length. Each Parse method
 * accepts a read packet and checks it with IsPackageIntegrated before extracting a byte, an int or
 * a byte array; on failure it returns false with a zero or null result.
 */
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>低灰补偿值Two5253读取协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadLowAshCompensationTwo5253Value(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Shifting right by 16 keeps the upper half of the address, and the ushort cast limits
            // it to 16 bits. For example, an address of 0x00030020 gives a high word of 0x0003.
            ushort startAddrHigh = (ushort)(AddressMapping.LowAshCompensationTwo5253Addr >> 16);
            // The cast alone drops the upper 16 bits, so 0x00030020 gives a low word of 0x0020.
            // Both halves must come from the same constant, or the packet points at an address no
            // register has.
            ushort startAddrLow = (ushort)(AddressMapping.LowAshCompensationTwo5253Addr);
            // The read length is LowAshCompensationTwo5253Occupancy, the same constant that
            // ParseLowAshCompensationTwo5253Value checks the reply against. Changing the length
            // here without changing it there makes every parse fail.
            PackageRequestReadData request =  new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, 
                AddressMapping.LowAshCompensationTwo5253Occupancy, beginRequestEvent, recvReplyEvent);
            // The packet is only built here, not sent; the callbacks run later, at whatever stage
            // the caller's transport invokes them.
            return request;
        }

        /// <summary>解析低灰补偿值Two5253数据
        /// 
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="LowAshCompensationTwo5253Value">低灰补偿值Two5253</param>
        /// <returns>true：成功；false：失败</returns>
        public static bool ParseLowAshCompensationTwo5253Value(PackageRequestReadData pack, out byte LowAshCompensationTwo5253Value)
        {
            // The reply is validated against the occupancy used to build the read. If the check
            // fails, the out value is set to 0, so a failed read can be told apart from a stored 0
            // only by the false return.
            if (!IsPackageIntegrated(pack, AddressMapping.LowAshCompensationTwo5253Occupancy))
            {
                LowAshCompensationTwo5253Value = 0;
                return false;
            }
            // Only the first reply byte is taken. If the occupancy is ever more than one byte, the
            // remaining bytes are ignored.
            LowAshCompensationTwo5253Value = pack.Data[0];
            return true;
        }

        /// <summary>设置低灰补偿值Two5253协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="LowAshCompensationTwo5253Value">低灰补偿值Two5253</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetLowAshCompensationTwo5253Value(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte LowAshCompensationTwo5253Value, 
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer is sized by the occupancy, so the write covers exactly the register width
            // and any bytes after index 0 stay zero. An occupancy of 0 would make iData[0] throw
            // IndexOutOfRangeException.
            byte[] iData = new byte[AddressMapping.LowAshCompensationTwo5253Occupancy];
            iData[0] = LowAshCompensationTwo5253Value;

            // This address split is identical to the one in ReadLowAshCompensationTwo5253Value, so
            // the write and the read target the same register.
            ushort startAddrHigh = (ushort)(AddressMapping.LowAshCompensationTwo5253Addr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.LowAshCompensationTwo5253Addr);

            // The length passed is the occupancy constant, which equals iData.Length because the
            // buffer was sized from it. bBroadcast is passed through unchanged.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, 
                iData, AddressMapping.LowAshCompensationTwo5253Occupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>设置配置寄存器7协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="data">值</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetConfigRegisterWrite7(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data, 
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // ConfigRegisterWriteAddr7 has no matching read builder in this file, so the register
            // can only be written from here.
            ushort startAddrHigh = (ushort)(AddressMapping.ConfigRegisterWriteAddr7 >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.ConfigRegisterWriteAddr7);

            // The caller's data goes in as given, but its length is fixed by
            // WriteConfigRegisterOccupancy7, not taken from data.Length. Nothing here checks that
            // the two agree.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag,
                bBroadcast, data, AddressMapping.WriteConfigRegisterOccupancy7, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>读deltaT值协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadDeltaTValue(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // DeltaTAddr is split the same way as in SetDeltaTValue, so reads and writes of deltaT
            // meet at one address.
            ushort startAddrHigh = (ushort)(AddressMapping.DeltaTAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.DeltaTAddr);
            // DeltaTOccupancy sets the read length and is also the size ParseDeltaTValue expects,
            // so the two stay consistent only while both use this constant.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, AddressMapping.DeltaTOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>解析deltaT值数据
        /// 
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="deltaTValue">deltaT值</param>
        /// <returns>true:成功；false:失败</returns>
        public static bool ParseDeltaTValue(PackageRequestReadData pack, out byte deltaTValue)
        {
            // On a failed integrity check, deltaTValue is 0 and the method returns false. Callers
            // must check the return value before trusting the 0.
            if (!IsPackageIntegrated(pack, AddressMapping.DeltaTOccupancy))
            {
                deltaTValue = 0;
                return false;
            }
            // deltaT is one byte taken from the first reply byte. Any further bytes covered by the
            // occupancy are dropped.
            deltaTValue = pack.Data[0];
            return true;            
        }

        /// <summary>写deltaT值协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="deltaT">deltaT值</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetDeltaTValue(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte deltaT,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer size comes from DeltaTOccupancy and the value goes into byte 0, mirroring
            // how ParseDeltaTValue reads it back from Data[0].
            byte[] iData = new byte[AddressMapping.DeltaTOccupancy];
            iData[0] = deltaT;

            // The same DeltaTAddr split as in ReadDeltaTValue.
            ushort startAddrHigh = (ushort)(AddressMapping.DeltaTAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.DeltaTAddr);

            // The write length is DeltaTOccupancy, matching the buffer just allocated.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast,
                iData, AddressMapping.DeltaTOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>读DHT协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadDHTValue(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // DHTAddr is shared with SetDHTValue, so this read returns the register that setter
            // writes.
            ushort startAddrHigh = (ushort)(AddressMapping.DHTAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.DHTAddr);
            // DHTOccupancy is the read length here and the integrity length in ParseDHTValue.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, AddressMapping.DHTOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>解析DHT数据
        /// 
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="dhtValue">DHT值</param>
        /// <returns>true:成功；false:失败</returns>
        public static bool ParseDHTValue(PackageRequestReadData pack, out byte dhtValue)
        {
            // A failed integrity check yields dhtValue = 0 with a false return, the same
            // convention as the other single-byte parsers.
            if (!IsPackageIntegrated(pack, AddressMapping.DHTOccupancy))
            {
                dhtValue = 0;
                return false;
            }
            // Only Data[0] carries the DHT value.
            dhtValue = pack.Data[0];
            return true;
        }

        /// <summary>写DHT值协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="dht">DHT值</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetDHTValue(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte dht,
           BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The one-byte value sits at index 0 of a buffer sized by DHTOccupancy; any extra
            // bytes stay zero.
            byte[] iData = new byte[AddressMapping.DHTOccupancy];
            iData[0] = dht;

            // The same DHTAddr split as the read builder.
            ushort startAddrHigh = (ushort)(AddressMapping.DHTAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.DHTAddr);

            // The occupancy is used as the write length, equal to iData.Length by construction.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast,
                iData, AddressMapping.DHTOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>设置SUM2033Gamma开关状态协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="mutiChipRamA">Gamma开关状态</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData WriteSUM2033GammaSwitchState(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The length defaults to 0, so a null array gives a zero-length write instead of
            // throwing on .Length. The null reference itself is still passed on to the
            // constructor.
            int len = 0;
            if (mutiChipRamA == null)
            {
                len = 0;
            }
            else
            {
                len = mutiChipRamA.Length;
            }
            // ReadSUM2033GammaSwitchState uses this same SUM2033WriteGammaSwitchStateAddr
            // constant, so reads and writes of the Gamma switch state share one address.
            ushort startAddrHigh = (ushort)(AddressMapping.SUM2033WriteGammaSwitchStateAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.SUM2033WriteGammaSwitchStateAddr);

            // The payload length is the caller's array length, not a fixed occupancy, so the size
            // of the write is whatever the caller supplies.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, mutiChipRamA,len, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>解析SUM2033Gamma开关状态数据
        /// 
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="mutiChipRamA">SUM2033Gamma开关状态</param>
        /// <param name="length">数据长度</param>
        /// <returns>true：成功；false：失败</returns>
        public static bool ParseSUM2033GammaSwitchState(PackageRequestReadData pack, out byte[] mutiChipRamA, out int length)
        {
            // The outputs are assigned before the check so that the early return leaves null and
            // 0, as C# requires every out parameter to be set.
            mutiChipRamA = null;
            length = 0;
            // The expected length comes from the packet's own ReplyDataLength rather than from a
            // constant, so the check measures the reply against the length this packet records.
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            // Copying the reply bytes into the out array is left to ParseBytes.
            ParseBytes(pack, out mutiChipRamA);
            // The reported length is ReplyDataLength, not mutiChipRamA.Length, so callers receive
            // the length the packet records.
            length = pack.ReplyDataLength;
            return true;
        }

        /// <summary>读SUM2033Gamma开关状态协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadSUM2033GammaSwitchState(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,int readLength,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is the same as in WriteSUM2033GammaSwitchState.
            ushort startAddrHigh = (ushort)(AddressMapping.SUM2033WriteGammaSwitchStateAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.SUM2033WriteGammaSwitchStateAddr);
            // readLength is entirely caller-chosen. For example, passing 8 requests 8 bytes, and
            // ParseSUM2033GammaSwitchState then validates against the packet's recorded reply
            // length.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag,readLength, beginRequestEvent, recvReplyEvent);
            return request;
        }



        /// <summary>设置MBI5252通道开关协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="mutiChipRamA">MBI5252通道开关状态</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetMBI5252ChannelState(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The null-to-zero length rule is the same as in WriteSUM2033GammaSwitchState. A null
            // array is allowed and gives a length of 0.
            int len = 0;
            if (mutiChipRamA == null)
            {
                len = 0;
            }
            else
            {
                len = mutiChipRamA.Length;
            }
            // MBI5252SetChannelStateAddr is used only by this builder in this file.
            ushort startAddrHigh = (ushort)(AddressMapping.MBI5252SetChannelStateAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.MBI5252SetChannelStateAddr);

            // The payload and its length both come straight from the caller's array.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, mutiChipRamA, len, beginRequestEvent, recvReplyEvent);
            return request;
        }

        //设置MBI5252自动手动输出
        public static PackageRequestWriteData SetMBI5252AutoResetState(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null array is mapped to length 0 instead of throwing.
            int len = 0;
            if (mutiChipRamA == null)
            {
                len = 0;
            }
            else
            {
                len = mutiChipRamA.Length;
            }
            // MBI5252SetResetStateAddr is distinct from the ManualReset, AutoReset and
            // AutoResetTime addresses used by the builders below, so each MBI5252 setting goes to
            // its own register.
            ushort startAddrHigh = (ushort)(AddressMapping.MBI5252SetResetStateAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.MBI5252SetResetStateAddr);

            // The write length is the caller's array length.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, mutiChipRamA, len, beginRequestEvent, recvReplyEvent);
            return request;
        }

        //设置手动输出
        public static PackageRequestWriteData SetMBI5252ManualReset(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is fixed inside the method: one byte holding 1. The caller supplies no
            // data.
            byte[] channel= {1 };

            // len is always 1 because channel is a one-element literal.
            int len = channel.Length;
            // The address comes from MBI5252SetManualResetAddr, split the same way as in every
            // other builder.
            ushort startAddrHigh = (ushort)(AddressMapping.MBI5252SetManualResetAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.MBI5252SetManualResetAddr);

            // Each call sends the same one-byte write; only the routing, timeout, tag and
            // broadcast flag vary.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, channel, len, beginRequestEvent, recvReplyEvent);
            return request;
        }

        //设置MBI5252输出时间
        public static PackageRequestWriteData SetMBI5252AutoReset(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Null is mapped to length 0, as in the other array writers.
            int len = 0;
            if (mutiChipRamA == null)
            {
                len = 0;
            }
            else
            {
                len = mutiChipRamA.Length;
            }
            // This builder uses MBI5252SetAutoResetAddr, while SetMBI5252AutoResetTime below uses
            // MBI5252SetAutoResetTimeAddr. The names are close but the constants are separate.
            ushort startAddrHigh = (ushort)(AddressMapping.MBI5252SetAutoResetAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.MBI5252SetAutoResetAddr);

            // The caller's array and its length go into the packet unchanged.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, mutiChipRamA, len, beginRequestEvent, recvReplyEvent);
            return request;
        }


        //设置自动或手动
        public static PackageRequestWriteData SetMBI5252AutoResetTime(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null array gives a zero-length write.
            int len = 0;
            if (mutiChipRamA == null)
            {
                len = 0;
            }
            else
            {
                len = mutiChipRamA.Length;
            }
            // MBI5252SetAutoResetTimeAddr is also read by ReadMBI5252AutoResetTime, so this write
            // and that read target the same register.
            ushort startAddrHigh = (ushort)(AddressMapping.MBI5252SetAutoResetTimeAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.MBI5252SetAutoResetTimeAddr);

            // The write length follows the caller's array, whereas the matching read uses a fixed
            // occupancy.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, mutiChipRamA, len, beginRequestEvent, recvReplyEvent);
            return request;
        }

        //读取自动或手动
        public static PackageRequestReadData ReadMBI5252AutoResetTime(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is the same as in SetMBI5252AutoResetTime.
            ushort startAddrHigh = (ushort)(AddressMapping.MBI5252SetAutoResetTimeAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.MBI5252SetAutoResetTimeAddr);
            // The read length is fixed at MBI5252SetAutoResetTimeOccupancy, unlike the array-sized
            // write to the same address.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, 
                AddressMapping.MBI5252SetAutoResetTimeOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }


        //解析自动或手动
        public static bool ParseMBI5252AutoResetTime(PackageRequestReadData pack, out byte[] mutiChipRamA, out int length)
        {
            // The outputs get default values first so the failure return leaves null and 0.
            mutiChipRamA = null;
            length = 0;
            // The reply is checked against the packet's ReplyDataLength, not against
            // MBI5252SetAutoResetTimeOccupancy directly. The occupancy matters here only if it is
            // what the packet records as its reply length.
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            // ParseBytes fills mutiChipRamA from the reply.
            ParseBytes(pack, out mutiChipRamA);
            // The length reported to the caller is the packet's ReplyDataLength.
            length = pack.ReplyDataLength;
            return true;

        }

        /// <summary>读扫描板Mould状态协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadScannerMouldeState(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, int readLength,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads go to SUM6060ReadMouldeStateAddr, while WriteScannerMouldeState uses the
            // separate SUM6060WriteMouldeStateAddr. Read and write use different constants for
            // this state.
            ushort startAddrHigh = (ushort)(AddressMapping.SUM6060ReadMouldeStateAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.SUM6060ReadMouldeStateAddr);
            // The read length is the caller's readLength, so the caller decides how many bytes of
            // Mould state to request.
            PackageRequestReadData request =  new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag,
                readLength, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>解析扫描板Mould状态数据
        /// 
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="mutiChipRamA">mould状态</param>
        /// <param name="length">数据长度</param>
        /// <returns>true：成功；false：失败</returns>
        public static bool ParseScannerMouldeState(PackageRequestReadData pack, out byte[] mutiChipRamA, out int length)
        {
           // The outputs default to null and 0 before the integrity check.
           mutiChipRamA = null;
           length = 0;
            // The expected length comes from the packet's ReplyDataLength, as in the other array
            // parsers.
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            // ParseBytes extracts the reply bytes.
            ParseBytes(pack, out mutiChipRamA);
            // ReplyDataLength is returned as the length.
            length = pack.ReplyDataLength;
            return true;
        }

        /// <summary>设置扫描板Mould状态协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="mutiChipRamA">Mould状态</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData WriteScannerMouldeState(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA, 
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null array produces a zero-length write.
            int len = 0;
            if (mutiChipRamA == null)
            {
                len = 0;
            }
            else
            {
                len = mutiChipRamA.Length;
            }
            // The write address SUM6060WriteMouldeStateAddr differs from the read address used by
            // ReadScannerMouldeState.
            ushort startAddrHigh = (ushort)(AddressMapping.SUM6060WriteMouldeStateAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.SUM6060WriteMouldeStateAddr);

            // The caller's array and its length form the payload.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, mutiChipRamA, len, beginRequestEvent, recvReplyEvent);
            return request;
        }

        // 读扫描芯片RT5958消影协议封包
        public static PackageRequestReadData ReadScannerRT5958TinyAfterglow(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, int readLength,
          BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // ReadRT5958TinyAfterglowAddr is also the address used by
            // WriteScannerRT5958TinyAfterglow.
            ushort startAddrHigh = (ushort)(AddressMapping.ReadRT5958TinyAfterglowAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.ReadRT5958TinyAfterglowAddr);
            // The caller's readLength sets how many bytes are requested.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag,
                readLength, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>解析扫描芯片RT5958消影数据
        /// 
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="mutiChipRamA">消影状态</param>
        /// <param name="length">数据长度</param>
        /// <returns>true：成功；false：失败</returns>
        public static bool ParseScannerRT5958TinyAfterglow(PackageRequestReadData pack, out byte[] mutiChipRamA, out int length)
        {
            // Null and 0 are preset for the failure path.
            mutiChipRamA = null;
            length = 0;
            // The reply is checked against the length recorded in the packet itself.
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            // ParseBytes fills the out array from the reply.
            ParseBytes(pack, out mutiChipRamA);
            // The length reported is ReplyDataLength.
            length = pack.ReplyDataLength;
            return true;
        }

        /// <summary>设置扫描芯片RT5958消影协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="mutiChipRamA">消影状态</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData WriteScannerRT5958TinyAfterglow(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null array maps to length 0.
            int len = 0;
            if (mutiChipRamA == null)
            {
                len = 0;
            }
            else
            {
                len = mutiChipRamA.Length;
            }
            // The write builder uses ReadRT5958TinyAfterglowAddr, the same constant as
            // ReadScannerRT5958TinyAfterglow, so both operations address one location.
            ushort startAddrHigh = (ushort)(AddressMapping.ReadRT5958TinyAfterglowAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.ReadRT5958TinyAfterglowAddr);

            // The payload length follows the caller's array.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, mutiChipRamA, len, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>读扫描芯片RT5958轻微余辉协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadScannerRT5958TinyLineFeed(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, int readLength,
          BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // ReadRT5958TinyLineFeedAddr is shared with WriteScannerRT5958TinyLineFeed.
            ushort startAddrHigh = (ushort)(AddressMapping.ReadRT5958TinyLineFeedAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.ReadRT5958TinyLineFeedAddr);
            // The number of bytes requested is the caller's readLength.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag,
                readLength, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>解析扫描芯片RT5958轻微余辉数据
        /// 
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="mutiChipRamA">余辉状态</param>
        /// <param name="length">数据长度</param>
        /// <returns>true：成功；false：失败</returns>
        public static bool ParseScannerRT5958TinyLineFeed(PackageRequestReadData pack, out byte[] mutiChipRamA, out int length)
        {
            // The outputs are preset so the early return leaves null and 0.
            mutiChipRamA = null;
            length = 0;
            // The expected length comes from the packet's ReplyDataLength.
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }
            // ParseBytes copies out the reply data.
            ParseBytes(pack, out mutiChipRamA);
            // ReplyDataLength becomes the reported length.
            length = pack.ReplyDataLength;
            return true;
        }

        /// <summary>设置扫描芯片RT5958轻微余辉协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="mutiChipRamA">余辉状态</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData WriteScannerRT5958TinyLineFeed(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] mutiChipRamA,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null array gives a zero-length write instead of an exception.
            int len = 0;
            if (mutiChipRamA == null)
            {
                len = 0;
            }
            else
            {
                len = mutiChipRamA.Length;
            }
            // The write uses ReadRT5958TinyLineFeedAddr, the same constant as the read builder.
            ushort startAddrHigh = (ushort)(AddressMapping.ReadRT5958TinyLineFeedAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.ReadRT5958TinyLineFeedAddr);

            // The caller's array is the payload, with its own length.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast, mutiChipRamA, len, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>读扫描卡改模块是否启用
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadScanCardModle(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // ScanCardModleAddr is read with a fixed ScanCardModleOccupancy length.
            ushort startAddrHigh = (ushort)(AddressMapping.ScanCardModleAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.ScanCardModleAddr);
            // The occupancy here matches what ParseScanCardModle checks against.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag,
                AddressMapping.ScanCardModleOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>解析扫描卡改模块是否启用数据
        /// 
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="scanCardModle">是否启用</param>
        /// <returns>true：成功；false：失败</returns>
        public static bool ParseScanCardModle(PackageRequestReadData pack, out int scanCardModle)
        {
            // On failure, scanCardModle is 0 and the method returns false, so a 0 result counts
            // only when the return is true.
            if (!IsPackageIntegrated(pack, AddressMapping.ScanCardModleOccupancy))
            {
                scanCardModle = 0;
                return false;
            }
            // Unlike the byte parsers, the value is an int produced by ParseData from the reply,
            // not a single Data[0] byte.
            ParseData(pack, out scanCardModle);
            return true;
        }

        /// <summary>读扫描卡改模块是否启管脚定义用
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadA4ScanCardModle(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A4ScanCardModleAddr is a separate address from ScanCardModleAddr, with its own
            // A4ScanCardModleOccupancy length.
            ushort startAddrHigh = (ushort)(AddressMapping.A4ScanCardModleAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.A4ScanCardModleAddr);
            // The read length is fixed by A4ScanCardModleOccupancy.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag,
                AddressMapping.A4ScanCardModleOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>读扫描板黄金固件版本协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadScanCardGoldenFPGAProgramVerion(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The version is read from ScanCardGoldenFPGAProgramVerionAddr over a fixed occupancy.
            ushort startAddrHigh = (ushort)(AddressMapping.ScanCardGoldenFPGAProgramVerionAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.ScanCardGoldenFPGAProgramVerionAddr);
            // ScanCardGoldenFPGAProgramVerionOccupancy is also the length
            // ParseScanCardGoldenFPGAProgramVerion validates against.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag,
                AddressMapping.ScanCardGoldenFPGAProgramVerionOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>解析扫描板黄金固件版本数据
        /// 
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="scanCardGoldenFPGAProgramVerion">黄金固件版本</param>
        /// <returns>true：成功；false：失败</returns>
        public static bool ParseScanCardGoldenFPGAProgramVerion(PackageRequestReadData pack, out int scanCardGoldenFPGAProgramVerion)
        {
            // A failed check yields version 0 and false.
            if (!IsPackageIntegrated(pack, AddressMapping.ScanCardGoldenFPGAProgramVerionOccupancy))
            {
                scanCardGoldenFPGAProgramVerion = 0;
                return false;
            }
            // ParseData turns the reply into the int version value.
            ParseData(pack, out scanCardGoldenFPGAProgramVerion);
            return true;
        }

        /// <summary>设置扫描卡实物组协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="realPhysical">实物组数</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetRealPhysicalGroup(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte realPhysical,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The one-byte buffer is built locally and its length comes from data.Length, which is
            // always 1, rather than from an occupancy constant.
            byte[] data = new byte[1];
            data[0] = realPhysical;
            // RealPhysicalGroupNumAddr is split into high and low words like the other addresses.
            ushort startAddrHigh = (ushort)(AddressMapping.RealPhysicalGroupNumAddr >>16);
            ushort startAddrLow = (ushort)(AddressMapping.RealPhysicalGroupNumAddr );

            // A single byte holding realPhysical is written.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast,
                data, data.Length, beginRequestEvent, recvReplyEvent);
            return request;

        }

        /// <summary>设置异形屏选组协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="data">个数+第一个实物组+网口列表起始+网口列表长度+第二个数据组+数据组偏移+数据组宽。。。</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetIrregularCabinetRealGroup(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
           BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The same IrRegular_RealPhysicalGroupsAddr is used by ReadIrregularCabinetRealGroup,
            // so reading back returns this layout.
            ushort startAddrHigh = (ushort)(AddressMapping.IrRegular_RealPhysicalGroupsAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.IrRegular_RealPhysicalGroupsAddr);
            // data.Length is evaluated here, so a null data throws NullReferenceException in this
            // method, unlike the array writers above that turn null into length 0.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast,
                data, data.Length, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>读异形屏选组协议封包
        /// 
        /// </summary>
        /// <param name="portName">端口号名，Tcp为"IP:Port"</param>
        /// <param name="addr">目的地址</param>
        /// <param name="portAddr">通讯端口地址</param>
        /// <param name="scanBoardAddr">扫描板跳线地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">附加数据</param>
        /// <param name="dataLength">数据长度</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadIrregularCabinetRealGroup(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,int dataLength,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is shared with SetIrregularCabinetRealGroup.
            ushort startAddrHigh = (ushort)(AddressMapping.IrRegular_RealPhysicalGroupsAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.IrRegular_RealPhysicalGroupsAddr);
            // dataLength is caller-supplied, so the caller must know how many bytes the written
            // group layout occupies.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, 
                dataLength, beginRequestEvent, recvReplyEvent);
            return request;
        }

        //设置数据组分配输出信息
        public static PackageRequestWriteData SetIrregularCabinetDataGroupOutputInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] data,
          BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // IrRegular_DataGroupOutputInfoAddr is shared with
            // ReadIrregularCabinetDataGroupOutputInfo.
            ushort startAddrHigh = (ushort)(AddressMapping.IrRegular_DataGroupOutputInfoAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.IrRegular_DataGroupOutputInfoAddr);
            // The length is data.Length, so data must not be null here either.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, bBroadcast,
                data, data.Length, beginRequestEvent, recvReplyEvent);
            return request;
        }

        //读数据组分配输出信息
        public static PackageRequestReadData ReadIrregularCabinetDataGroupOutputInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, int dataLength,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address matches SetIrregularCabinetDataGroupOutputInfo.
            ushort startAddrHigh = (ushort)(AddressMapping.IrRegular_DataGroupOutputInfoAddr >> 16);
            ushort startAddrLow = (ushort)(AddressMapping.IrRegular_DataGroupOutputInfoAddr);
            // The caller-given dataLength sets how many bytes are read back.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                1, portAddr, scanBoardAddr, startAddrHigh, startAddrLow, 0, timeout, tag, 
                dataLength, beginRequestEvent, recvReplyEvent);
            return request;
        }
    }
}
