/*
 * Builds request packages that read or write fixed memory regions on a scan board reached through
 * a receiver and a sub-port, and decodes the bytes those reads return. Each Read or Set method
 * splits a 32-bit address from AddressMapping into two 16-bit halves. It wraps that address in a
 * PackageRequestReadData or PackageRequestWriteData, together with a byte length and the caller's
 * port name, addresses, timeout, tag and begin/complete handlers. None of these methods sends
 * anything; they return the package for the caller. Every Parse method first checks the returned
 * pack with IsPackageIntegrated against the expected length, then turns the raw bytes into typed
 * values, returning false with default outputs when the check fails. Setters and parsers share
 * layouts: temperatures travel as counts of 0.5, structured records begin with a validity marker
 * byte, and single integers go through PatchDataWithoutUnLockCodes on the way out and ParseData on
 * the way back.
 */
using System;
using System.Linq;
using System.Text;
using Nova.Message.Common;
using System.Drawing.Imaging;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region 设置对比灰度表

        /// <summary>
        /// 设置对比灰度表
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="lowGrayCodeTable">对比灰度数据</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetScanner_LowGrayCodeTable(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] lowGrayCodeTable, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // AddressMapping addresses are 32-bit, but the package takes them as two 16-bit
            // halves. For example, an address of 0x00123456 gives a high half of 0x0012, from the
            // shift right by 16, and a low half of 0x3456, because the ushort cast keeps only the
            // lower 16 bits. Every builder below repeats this split for its own region.
            ushort vHighAddr = (ushort)(AddressMapping.LowGrayCodeTableAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.LowGrayCodeTableAddr;
            // The declared write length is the fixed LowGrayCodeTableOccupancy, not
            // lowGrayCodeTable.Length, so the size written does not follow the array the caller
            // passes. ComputerAddr, the 1 and the 0 are passed unchanged by every builder in this
            // file.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        lowGrayCodeTable, AddressMapping.LowGrayCodeTableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #endregion

        #region 设置刷新频率

        /// <summary>
        /// 设置刷新频率
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="autoRefreshRateData">刷新频率数据</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetScanner_AutoRefreshRate(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[]  autoRefreshRateData,  BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.AutoRefreshRateAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.AutoRefreshRateAddr;
            // Unlike the gray code table setter, the declared length here is
            // autoRefreshRateData.Length, so the caller's array decides how many bytes are
            // written. A null array throws at the Length access before any package is built.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        autoRefreshRateData, autoRefreshRateData.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #endregion

        #region 读取单片机空间自动模式数据

        /// <summary>
        /// 读取单片机空间自动模式数据
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadSingleChipMicyocoSpaceAuto(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.SingleChipMicyocoSpaceAutoAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.SingleChipMicyocoSpaceAutoAddr;
            // A read package carries no payload, only the address and how many bytes to fetch.
            // Here that count is SingleChipMicyocoSpaceAutoOccupancy, the same length
            // ParseSingleChipMicyocoSpaceAuto checks the reply against.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                        AddressMapping.SingleChipMicyocoSpaceAutoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析接收数据块
        /// </summary>
        /// <param name="pack">待解析的包</param>
        /// <param name="workType">工作类型</param>
        /// <param name="highTemp">高温报警温度</param>
        /// <param name="lowTemp">低温报警温度</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseSingleChipMicyocoSpaceAuto(PackageRequestReadData pack, out int workType, out float highTemp, out float lowTemp)
        {
            // All three outputs are set before the integrity check, so a caller that ignores a
            // false return still sees zeros rather than unassigned values.
            workType = 0;
            highTemp = 0.0F;
            lowTemp = 0.0F;
            if (!IsPackageIntegrated(pack, AddressMapping.SingleChipMicyocoSpaceAutoOccupancy))
                return false;
            // Layout of the reply: byte 0 is the work type, taken as-is. Bytes 1 and 2 are the
            // high and low temperatures stored as counts of 0.5. SetSingleChipMicyocoSpaceAuto
            // writes the same three offsets.
            workType = pack.Data[0];
            // Dividing by 2f turns the stored count into degrees, so a stored 75 becomes 37.5. The
            // rounding to one decimal is applied after the division; the low temperature on the
            // next line is decoded the same way.
            highTemp = (float)Math.Round((double)(pack.Data[1] / 2f), 1);
            lowTemp = (float)Math.Round((double)(pack.Data[2] / 2f), 1);
            return true;
        }
        #endregion

        #region 设置单片机空间自动模式数据

        /// <summary>
        /// 设置单片机空间自动模式数据
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="workType">工作类型</param>
        /// <param name="highTemp">高温温度</param>
        /// <param name="lowTemp">低温温度</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetSingleChipMicyocoSpaceAuto(string portName, byte addr, byte portAddr,
            ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            int workType, float highTemp, float lowTemp,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is built by hand in the layout ParseSingleChipMicyocoSpaceAuto reads:
            // work type, then the high and low temperatures each multiplied by two.
            byte[] data = new byte[3];
            data[0] = (byte)workType;
            // The float-to-byte cast drops the fraction. 37.5 gives 75 and reads back exactly, but
            // 37.3 gives 74.6, stored as 74, which reads back as 37.0. Only multiples of 0.5
            // survive a write and read unchanged.
            data[1] = (byte)(highTemp * 2);
            data[2] = (byte)(lowTemp * 2);
            // This writes to SingleChipMicyocoSpaceAutoAddr with the length from
            // SingleChipMicyocoSpaceAutoOccupancy, as the matching read does. Both come from
            // AddressMapping.
            ushort vHighAddr = (ushort)(AddressMapping.SingleChipMicyocoSpaceAutoAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.SingleChipMicyocoSpaceAutoAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        data, AddressMapping.SingleChipMicyocoSpaceAutoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #endregion

        #region 读取单片机空间

        /// <summary>
        /// 读取单片机空间
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadSingleChipMicyocoSpace(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.SingleChipMicyocoSpaceAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.SingleChipMicyocoSpaceAddr;
            // A plain read of the SingleChipMicyocoSpace region, fetching
            // SingleChipMicyocoSpaceOccupancy bytes, which is the length
            // ParseSingleChipMicyocoSpace later checks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                        AddressMapping.SingleChipMicyocoSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析单片机空间效据
        /// </summary>
        /// <param name="pack">待解析包</param>
        /// <param name="singleChipMicyocoSpace">倒数第二个设置数据</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseSingleChipMicyocoSpace(PackageRequestReadData pack, out int singleChipMicyocoSpace)
        {
            // The out value is zeroed first so it is defined when the integrity check fails.
            singleChipMicyocoSpace = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.SingleChipMicyocoSpaceOccupancy))
                return false;
            // ParseData turns the reply bytes into one integer. The relay temperature, record time
            // and config file ID parsers use the same shared helper, so these regions share one
            // integer encoding.
            ParseData(pack, out singleChipMicyocoSpace);
            return true;
        }
        #endregion

        #region 设置单片机空间

        /// <summary>
        /// 设置单片机空间
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="singleChipMicyocoSpace">倒数第二个参数值</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetSingleChipMicyocoSpace(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
                    int singleChipMicyocoSpace, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The integer is handed to the encoder as-is, with no scaling, unlike the relay
            // temperature setters below that double their input first.
            byte[] dataRequest;
            PatchDataWithoutUnLockCodes(out dataRequest, AddressMapping.ConnectRelayTemperatureOccupancy, singleChipMicyocoSpace);
            ushort vHighAddr = (ushort)(AddressMapping.SingleChipMicyocoSpaceAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.SingleChipMicyocoSpaceAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        dataRequest, AddressMapping.SingleChipMicyocoSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 读取吸合继电器温度

        /// <summary>
        /// 读取吸合继电器温度
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadConnectRelayTemperature(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.ConnectRelayTemperatureAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ConnectRelayTemperatureAddr;
            // Builds the read for the pull-in relay temperature region. Its reply is decoded by
            // ParseConnectRelayTemperature with the same ConnectRelayTemperatureOccupancy length.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                        AddressMapping.ConnectRelayTemperatureOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析吸合继电器温度数据
        /// </summary>
        /// <param name="pack">待解析包</param>
        /// <param name="connectRelayTemperature">吸合继电器温度</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseConnectRelayTemperature(PackageRequestReadData pack, out float connectRelayTemperature)
        {
            // The output is zeroed before the integrity check, so a failed parse reports 0.0
            // alongside false.
            connectRelayTemperature = 0.0F;
            int value = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.ConnectRelayTemperatureOccupancy))
                return false;
            ParseData(pack, out value);
            // The raw integer counts steps of 0.5, so a stored 75 gives 37.5. Because value is an
            // int, value / 2.0 is always a whole or half number, so rounding to one decimal leaves
            // it unchanged.
            connectRelayTemperature = (float)(Math.Round((value / 2.0), 1));
            return true;
        }

        #endregion

        #region 设置吸合继电器温度

        /// <summary>
        /// 设置吸合继电器温度
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="connectRelayTemperature">吸合温度</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetConnectRelayTemperature(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
                    float connectRelayTemperature, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This is the inverse of ParseConnectRelayTemperature: 37.5 becomes 75. The int cast
            // truncates toward zero, so 37.3 becomes 74 and reads back as 37.0, and -0.3 becomes
            // 0.
            int rawData = (int)(connectRelayTemperature * 2);
            byte[] dataRequest;
            // PatchDataWithoutUnLockCodes creates dataRequest from rawData for a region of
            // ConnectRelayTemperatureOccupancy bytes. That is the same length the package declares
            // and the parser checks.
            PatchDataWithoutUnLockCodes(out dataRequest, AddressMapping.ConnectRelayTemperatureOccupancy, rawData);
            ushort vHighAddr = (ushort)(AddressMapping.ConnectRelayTemperatureAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ConnectRelayTemperatureAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        dataRequest, AddressMapping.ConnectRelayTemperatureOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 读取分离继电器温度

        /// <summary>
        /// 读取分离继电器温度
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadDisConnectRelayTemperature(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.DisConnectRelayTemperatureAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.DisConnectRelayTemperatureAddr;
            // Same pattern as the pull-in relay read, but aimed at the release relay temperature
            // region with its own address and occupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                        AddressMapping.DisConnectRelayTemperatureOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析分离继电器温度数据
        /// </summary>
        /// <param name="pack">待解析包</param>
        /// <param name="disConnectRelayTemperature">分离继电器温度</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseDisConnectRelayTemperature(PackageRequestReadData pack, out float disConnectRelayTemperature)
        {
            // The output defaults to 0.0 so it is defined when the integrity check fails.
            disConnectRelayTemperature = 0.0F;
            int value = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.DisConnectRelayTemperatureOccupancy))
                return false;
            ParseData(pack, out value);
            // Same half-degree decoding as the pull-in relay: a stored 71 gives 35.5, and the
            // rounding has no effect on an int divided by 2.0.
            disConnectRelayTemperature = (float)(Math.Round((value / 2.0), 1));
            return true;
        }
        #endregion

        #region 设置分离继电器温度

        /// <summary>
        /// 设置分离继电器温度
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="disConnectRelayTemperature">分离温度</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetDisConnectRelayTemperature(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
                    float disConnectRelayTemperature, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The input is doubled and truncated toward zero, so 35.5 is stored as 71, while 35.2
            // becomes 70 and reads back as 35.0.
            int rawData = (int)(disConnectRelayTemperature * 2);
            byte[] dataRequest;
            // The payload is encoded for DisConnectRelayTemperatureOccupancy bytes, matching the
            // length declared in the package below and the length the parser checks.
            PatchDataWithoutUnLockCodes(out dataRequest, AddressMapping.DisConnectRelayTemperatureOccupancy, rawData);
            ushort vHighAddr = (ushort)(AddressMapping.DisConnectRelayTemperatureAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.DisConnectRelayTemperatureAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        dataRequest, AddressMapping.DisConnectRelayTemperatureOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 读取扫描记录时间

        /// <summary>
        /// 读取扫描记录时间
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadScannerRecordTime(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.ScannerRecordTimeAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerRecordTimeAddr;
            // Builds the read for the record time region, to be decoded by ParseScannerRecordTime
            // using ScannerRecordTimeOccupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                        AddressMapping.ScannerRecordTimeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描记录时间
        /// </summary>
        /// <param name="pack">待解析包</param>
        /// <param name="scannerRecordTime">扫描记录时间</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseScannerRecordTime(PackageRequestReadData pack, out int scannerRecordTime)
        {
            // The output is zeroed first so it is defined when the integrity check fails.
            scannerRecordTime = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerRecordTimeOccupancy))
                return false;
            // The stored value comes back as a raw integer from ParseData, with no unit conversion
            // applied here.
            ParseData(pack, out scannerRecordTime);
            return true;
        }
        #endregion

        #region 设置扫描记录时间

        /// <summary>
        /// 设置扫描记录时间
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetScannerRecordTime(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataRequest;
            // Unlike the other setters, this one takes no value from the caller. The payload is
            // always built from 0, so the call writes zero into the record-time region.
            PatchDataWithoutUnLockCodes(out dataRequest, AddressMapping.ScannerRecordTimeOccupancy, 0);
            ushort vHighAddr = (ushort)(AddressMapping.ScannerRecordTimeAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerRecordTimeAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        dataRequest, AddressMapping.ScannerRecordTimeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 读取各个反馈电源插座状态

        /// <summary>
        /// 读取电源工作开关状态
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="powerBackNumber">反馈电源数量</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadPowerWorkState(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, int powerBackNumber, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.PowerWorkStateAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.PowerWorkStateAddr;
            // The read length is the caller's powerBackNumber rather than an AddressMapping
            // occupancy. The caller decides how many state bytes to fetch and must pass the same
            // count to ParsePowerWorkState.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                powerBackNumber, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析电源工作开关状态
        /// </summary>
        /// <param name="pack">待解析包</param>
        /// <param name="powerWorkState">电源工作状态数组</param>
        /// <param name="powerBackNumber">反馈电源数量</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParsePowerWorkState(PackageRequestReadData pack, out byte[] powerWorkState, int powerBackNumber)
        {
            // The array is allocated before the integrity check, so on failure the caller gets a
            // zero-filled array of powerBackNumber bytes, not null. A negative count throws at
            // this allocation.
            powerWorkState = new byte[powerBackNumber];
            // The check uses powerBackNumber as the expected length, tying it to the count the
            // read request asked for.
            if (!IsPackageIntegrated(pack, powerBackNumber)) return false;
            // This is one byte per feedback power entry, copied from the start of the reply
            // without interpretation. With powerBackNumber 3, Data[0], Data[1] and Data[2] become
            // powerWorkState[0..2].
            Array.Copy(pack.Data, powerWorkState, powerWorkState.Length);
            return true;
        }
        #endregion

        #region 读取数码管显示开关值

        /// <summary>
        /// 读取数码管显示开关
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadScannerDigitalTubeSwitch(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.ScannerDigitalTubeSwitchAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerDigitalTubeSwitchAddr;
            // Builds the read for the digital tube display switch. Only byte 0 of the reply is
            // inspected by ParseScannerDigitalTubeSwitch.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                        AddressMapping.ScannerDigitalTubeSwitchOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析数码管显示开关
        /// </summary>
        /// <param name="pack">带解析包</param>
        /// <param name="isOpen">数码管开关状态</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseScannerDigitalTubeSwitch(PackageRequestReadData pack, out bool isOpen)
        {
            isOpen = false;//默认不显示
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerDigitalTubeSwitchOccupancy)) return false;
            // Only the exact value 0x16 in byte 0 counts as on. Any other value, including 0,
            // leaves isOpen false, and the method still returns true because the reply itself was
            // complete.
            if (pack.Data[0] == 0x16) isOpen = true;
            return true;
        }
        #endregion

        #region 设置数码管显示开关值

        /// <summary>
        /// 设置数码管显示开关
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="isOpen">是否值数码管显示</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetScannerDigitalTubeSwitch(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, bool isOpen, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer starts zero-filled. When isOpen is false every byte stays 0; when it is
            // true, only byte 0 is set to 0x16, the value ParseScannerDigitalTubeSwitch treats as
            // on.
            byte[] dataRequest = new byte[AddressMapping.ScannerDigitalTubeSwitchOccupancy];
            if (isOpen) dataRequest[0] = 0x16;
            ushort vHighAddr = (ushort)(AddressMapping.ScannerDigitalTubeSwitchAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerDigitalTubeSwitchAddr;
            // The declared length is ScannerDigitalTubeSwitchOccupancy, the same size the buffer
            // was allocated with, so the whole region is overwritten, including any bytes after
            // the first.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        dataRequest, AddressMapping.ScannerDigitalTubeSwitchOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #endregion

        #region 读取配置文件ID

        /// <summary>
        /// 读取配置文件ID
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadConfigFileID(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.ScannerConfigFileIDAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerConfigFileIDAddr;
            // Builds the read for the configuration file ID region. ParseConfigFileID decodes it
            // with the same ScannerConfigFileIDOccupancy length.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                        AddressMapping.ScannerConfigFileIDOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析配置文件ID
        /// </summary>
        /// <param name="pack">待解析包</param>
        /// <param name="configFileID">配置文件ID</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseConfigFileID(PackageRequestReadData pack, out int configFileID)
        {
            // configFileID is an out parameter, so it is assigned on both paths: 0 when the
            // integrity check fails, and through ParseData when it passes.
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerConfigFileIDOccupancy))
            {
                configFileID = 0;
                return false;
            }
            ParseData(pack, out configFileID);
            return true;
        }
        #endregion

        #region 设置配置文件ID

        /// <summary>
        /// 设置配置文件ID
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="configFileID">配置文件ID</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetConfigFileID(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            int configFileID, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataRequest;
            // The ID is passed straight to the shared integer encoder, mirroring the ParseData
            // call on the read side for the same region length.
            PatchDataWithoutUnLockCodes(out dataRequest, AddressMapping.ScannerConfigFileIDOccupancy, configFileID);
            ushort vHighAddr = (ushort)(AddressMapping.ScannerConfigFileIDAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerConfigFileIDAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        dataRequest, AddressMapping.ScannerConfigFileIDOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 读取红外距离柜体校正参数

        /// <summary>
        /// 读取红外距离柜体校正参数
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadScannerIrCabientCfg(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.ScannerIrCanbinetCfgAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerIrCanbinetCfgAddr;
            // Builds the read for the infrared distance cabinet correction table. Its reply is
            // returned as raw bytes by ParseScannerIrCabientCfg.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                AddressMapping.ScannerIrCanbinetCfgOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析红外距离柜体校正参数
        /// </summary>
        /// <param name="pack">待解析包</param>
        /// <param name="data">表格数据</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseScannerIrCabientCfg(PackageRequestReadData pack, out byte[] data)
        {
            // On failure, data is null rather than an empty array, so callers must check the
            // return value before using it.
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerIrCanbinetCfgOccupancy))
            {
                data = null;
                return false;
            }
            // The copy length is pack.DataLength as carried by the reply, not
            // ScannerIrCanbinetCfgOccupancy. The returned table is therefore as long as the data
            // the package reports.
            data = new byte[pack.DataLength];
            Array.Copy(pack.Data, data, data.Length);
            return true;
        }
        #endregion

        #region 设置红外距离柜体校正参数

        /// <summary>
        /// 设置红外距离柜体校正参数
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="data">表格数据</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetScannerIrCabientCfg(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.ScannerIrCanbinetCfgAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerIrCanbinetCfgAddr;
            // The table is written as given, with its own length as the declared size. The read
            // side always fetches ScannerIrCanbinetCfgOccupancy bytes, whereas here the length
            // follows data.Length. A null table throws at the Length access.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 读取ScannerID

        /// <summary>
        /// 读取ScannerID
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadScannerCabinetID(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.ScannerCabinetIDAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerCabinetIDAddr;
            // Builds the read for the cabinet ID region, which holds a validity marker, a GUID and
            // a user model ID string as decoded by ParseScannerCabinetID.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                        AddressMapping.ScannerCabinetIDOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析ScannerCabinetID
        /// </summary>
        /// <param name="pack">待解析包</param>
        /// <param name="scannerIDInfo">GUID信息</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseScannerCabinetID(PackageRequestReadData pack, out ScannerIDInfo scannerIDInfo)
        {
            // The output is null when the integrity check fails. Otherwise a new ScannerIDInfo is
            // always returned, even when the region is marked invalid.
            scannerIDInfo = null;
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerCabinetIDOccupancy))
                return false;
            scannerIDInfo = new ScannerIDInfo();
            // Layout: byte 0 is the validity marker, bytes 1 to 16 hold the GUID, and from byte 17
            // to the end of the region comes the user model ID as UTF-16 text, followed by zero
            // bytes when it is shorter than the space.
            const int GUID_BYTE_BLOCK_SIZE = 16;
            const int USER_MODEL_ID_START_INDEX = GUID_BYTE_BLOCK_SIZE + 1;
            // Any first byte other than 0x05 marks the stored ID as not valid. The method then
            // returns true with IsValid false and leaves ScannerGUID and UserModeID unassigned,
            // since the reply itself parsed fine.
            if (pack.Data[0] == 0x05)
                scannerIDInfo.IsValid = true;
            else
            {
                scannerIDInfo.IsValid = false;
                return true;
            }
            byte[] GUID_Data = new byte[GUID_BYTE_BLOCK_SIZE];
            // Everything after the GUID block belongs to the user model ID, so its buffer is the
            // region occupancy minus 17 bytes.
            byte[] UserModeId_Data = new byte[AddressMapping.ScannerCabinetIDOccupancy - USER_MODEL_ID_START_INDEX];
            Array.Copy(pack.Data, 1, GUID_Data, 0, GUID_Data.Length);
            Array.Copy(pack.Data, USER_MODEL_ID_START_INDEX, UserModeId_Data, 0, UserModeId_Data.Length);
            // The name ends at the first pair of zero bytes found at an even offset, which is a
            // UTF-16 null character. If no such pair exists, Count stays at the full length and
            // every byte is decoded. For example, bytes 41 00 42 00 00 00 stop the loop at i = 4,
            // giving Count 4.
            int i, Count = UserModeId_Data.Length;
            for (i = 0; i < UserModeId_Data.Length; i += 2)
            {
                if (UserModeId_Data[i] == 0x00 && UserModeId_Data[i + 1] == 0x00)
                {
                    Count = i;
                    break;
                }
            }
            byte[] UserModeId_Data_NoD = new byte[Count];
            Array.Copy(UserModeId_Data, 0, UserModeId_Data_NoD, 0, Count);
            // Guid(byte[]) requires exactly 16 bytes, which GUID_BYTE_BLOCK_SIZE supplies.
            // SetScannerCabinetID writes these bytes with Guid.ToByteArray, which uses the same
            // byte order this constructor reads.
            scannerIDInfo.ScannerGUID = new Guid(GUID_Data);
            // UnicodeEncoding.Unicode is little-endian UTF-16, so the four bytes from the example
            // above decode to "AB".
            scannerIDInfo.UserModeID = UnicodeEncoding.Unicode.GetString(UserModeId_Data_NoD);
            return true;
        }
        #endregion

        #region 设置ScannerID

        /// <summary>
        /// 设置ScannerID
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="scannerIDInfo">GUID信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetScannerCabinetID(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            ScannerIDInfo scannerIDInfo, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The write covers the whole cabinet ID region in one package, using the layout
            // ParseScannerCabinetID reads: marker, GUID, then the user model ID.
            ushort vHighAddr = (ushort)(AddressMapping.ScannerCabinetIDAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerCabinetIDAddr;
            // The buffer is zero-filled at the full region size. Bytes after a short name
            // therefore stay 0 and form the zero pair ParseScannerCabinetID stops at.
            byte[] dataRequest = new byte[AddressMapping.ScannerCabinetIDOccupancy];
            // The marker mirrors the parser: 0x05 when IsValid is set, 0x00 otherwise. The GUID
            // and name are copied in either case, so an invalid record still carries them.
            if (scannerIDInfo.IsValid)
                dataRequest[0] = 0x05;
            else
                dataRequest[0] = 0x00;
            byte[] GUID_Data = scannerIDInfo.ScannerGUID.ToByteArray();
            // Guid.ToByteArray always returns 16 bytes, so the name starts at index 17. That is
            // the same offset the parser holds in its USER_MODEL_ID_START_INDEX constant.
            int USER_MODEL_ID_START_INDEX = GUID_Data.Length + 1;
            // The name is encoded as little-endian UTF-16, two bytes per character for ordinary
            // text, to match UnicodeEncoding.Unicode on the read side. A null UserModeID makes
            // GetBytes throw.
            byte[] UserModeId_Data = System.Text.UnicodeEncoding.Unicode.GetBytes(scannerIDInfo.UserModeID);
            // The name is cut to the space left after the GUID, so a long name is truncated
            // instead of overrunning dataRequest. When a name fills the whole space, no zero pair
            // follows it, and the parser then decodes every remaining byte.
            int LenUsed = Math.Min(UserModeId_Data.Length, AddressMapping.ScannerCabinetIDOccupancy - USER_MODEL_ID_START_INDEX);
            Array.Copy(GUID_Data, 0, dataRequest, 1, GUID_Data.Length);
            Array.Copy(UserModeId_Data, 0, dataRequest, USER_MODEL_ID_START_INDEX, LenUsed);
            // The declared length is dataRequest.Length, which equals ScannerCabinetIDOccupancy,
            // so the full region, padding included, is overwritten on every call.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        dataRequest, dataRequest.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 读取柜体矫正大小

        /// <summary>
        /// 读取柜体矫正大小
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadScannerCabinetCorrectLocationSize(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.ScannerCabinetCorrectLocationSizeAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerCabinetCorrectLocationSizeAddr;
            // Builds the read for the cabinet correction rectangle region.
            // ParseScannerCabinetCorrectLocationSize decodes the reply using the same
            // ScannerCabinetCorrectLocationSizeOccupancy length.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                AddressMapping.ScannerCabinetCorrectLocationSizeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析柜体矫正大小
        /// </summary>
        /// <param name="pack">待解析包</param>
        /// <param name="scannerCabinetCorrectLocationSize">柜体矫正大小</param>
        /// <returns>true-代表解析成功,false-表示解析失败</returns>
        public static bool ParseScannerCabinetCorrectLocationSize(PackageRequestReadData pack, out ScannerCabinetCorrectLocationSize scannerCabinetCorrectLocationSize)
        {
            // The output is null when the integrity check fails. Otherwise a new object is
            // returned even when the region is marked invalid.
            scannerCabinetCorrectLocationSize = null;
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerCabinetCorrectLocationSizeOccupancy)) return false;
            scannerCabinetCorrectLocationSize = new ScannerCabinetCorrectLocationSize();
            // As with the cabinet ID, only a first byte of 0x05 marks the data as valid. Any other
            // value returns true with IsValid false and leaves the four dimensions unassigned.
            if (pack.Data[0] == 0x05)
                scannerCabinetCorrectLocationSize.IsValid = true;
            else
            {
                scannerCabinetCorrectLocationSize.IsValid = false;
                return true;
            }
            int startCol;
            // Four 4-byte integers follow the marker at offsets 1, 5, 9 and 13: start column,
            // start row, width and height. Together with the marker, the layout spans bytes 0
            // through 16.
            ParseDataByLength(pack.Data, 1, 4, out startCol);
            scannerCabinetCorrectLocationSize.StartCol = startCol;
            int startRow;
            ParseDataByLength(pack.Data, 5, 4, out startRow);
            scannerCabinetCorrectLocationSize.StartRow = startRow;
            int width;
            ParseDataByLength(pack.Data, 9, 4, out width);
            scannerCabinetCorrectLocationSize.Width = width;
            int height;
            ParseDataByLength(pack.Data, 13, 4, out height);
            scannerCabinetCorrectLocationSize.Height = height;
            return true;
        }
        #endregion

        #region 设置柜体矫正大小

        /// <summary>
        /// 设置柜体矫正大小
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="scannerCabinetCorrectLocationSize">柜体矫正对象</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestWriteData SetScannerCabinetCorrectLocationSize(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            ScannerCabinetCorrectLocationSize scannerCabinetCorrectLocationSize, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.ScannerCabinetCorrectLocationSizeAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.ScannerCabinetCorrectLocationSizeAddr;
            // The buffer is zero-filled at the full region size, and byte 0 then receives the same
            // 0x05 or 0x00 marker the parser checks.
            byte[] dataRequest = new byte[AddressMapping.ScannerCabinetCorrectLocationSizeOccupancy];
            if (scannerCabinetCorrectLocationSize.IsValid)
                dataRequest[0] = 0x05;
            else
                dataRequest[0] = 0x00;
            byte[] temp = new byte[4];
            // Each field is encoded into a 4-byte array by PatchDataWithoutUnLockCodes and then
            // copied into its slot after the marker.
            PatchDataWithoutUnLockCodes(out temp, 4, scannerCabinetCorrectLocationSize.StartCol);
            Array.Copy(temp, 0, dataRequest, 1, temp.Length);
            PatchDataWithoutUnLockCodes(out temp, 4, scannerCabinetCorrectLocationSize.StartRow);
            // The destination 1 + temp.Length * n puts field n after the marker. With 4-byte
            // fields that gives StartCol at 1, StartRow at 5, Width at 9 and Height at 13, the
            // offsets ParseScannerCabinetCorrectLocationSize reads.
            Array.Copy(temp, 0, dataRequest, 1 + temp.Length, temp.Length);
            PatchDataWithoutUnLockCodes(out temp, 4, scannerCabinetCorrectLocationSize.Width);
            Array.Copy(temp, 0, dataRequest, 1 + temp.Length * 2, temp.Length);
            PatchDataWithoutUnLockCodes(out temp, 4, scannerCabinetCorrectLocationSize.Height);
            Array.Copy(temp, 0, dataRequest, 1 + temp.Length * 3, temp.Length);
            // The declared length is dataRequest.Length, the full occupancy, so any bytes after
            // offset 16 are written as zero.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag, bBroadcast,
                        dataRequest, dataRequest.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region 读取数特别帧验频率

        /// <summary>
        /// 读取特别帧验频率
        /// </summary>
        /// <param name="portName">串口号</param>
        /// <param name="addr">接收端地址</param>
        /// <param name="portAddr">发送端口(子端口)</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="timeout">超时</param>
        /// <param name="tag">数据附加信息</param>
        /// <param name="beginRequestEvent">启动包处理</param>
        /// <param name="recvReplyEvent">完成包处理</param>
        public static PackageRequestReadData ReadSpecialFrameRate(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort vHighAddr = (ushort)(AddressMapping.SpecialFrameRateAddr >> 16);
            ushort vLowAddr = (ushort)AddressMapping.SpecialFrameRateAddr;
            // Builds a read of SpecialFrameRateOccupancy bytes at SpecialFrameRateAddr. This
            // method returns only the request and decodes nothing itself.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, vHighAddr, vLowAddr, 0, timeout, tag,
                AddressMapping.SpecialFrameRateOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

    }
}
