/*
 * Builds read and write request packages for function-card and monitor-card registers and turns
 * their replies into value objects. Each request method splits a 32-bit register address from
 * AddressMapping into two 16-bit halves. It passes those halves, with the register's byte length
 * (its occupancy), to a PackageRequestReadData or PackageRequestWriteData constructor. Most
 * registers have two overloads: one sends to addr with zeros in the three forwarding fields, and
 * the other passes 0x02, portAddr and funcCardAddr so a control card relays the request. The Parse
 * methods take a filled read package, check its length with IsPackageIntegrated, pull validity
 * bits and raw numbers out of pack.Data and scale them. A reply should go to the Parse method of
 * the same register it was read from, because each parser checks against that register's own
 * length.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 设置功能卡重启APPFPGA程序
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        /// <param name="bBroadcast">是否广播】【注意：参数true表示广播命令，不需要回复；false表示单播命令，需要回复；如果是广播命令，参数isSend无须置位】</param>
        public static PackageRequestWriteData FuncCard_SetRebootAppFpgaProgram(string portName, byte addr, byte portAddr,
         UInt16 funcCardAddr, int timeout, string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            // Builds the write payload from the register's occupancy and the card model. The same
            // occupancy goes to the constructor again as the data length, so both uses must name
            // the same constant.
            PatchDataWithoutUnLockCodes(out dataArray, AddressMapping.FuncCard_RebootAppFpgaProgramOccupancy, funcCardModle);
            // A 32-bit register address travels as two UInt16 halves. Shifting right by 16 gives
            // the high word, so 0x00012345 gives 0x0001.
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_RebootAppFpgaProgramAddr >> 16);
            // The cast keeps only the low 16 bits, so 0x00012345 becomes 0x2345. Both halves must
            // come from the same address constant or the request points at a mixed address.
            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_RebootAppFpgaProgramAddr);
            // 0x02, portAddr and funcCardAddr fill the forwarding fields that the direct overloads
            // leave at 0x00, 0x00, 0x0000. This reboot command exists only in the forwarded form.
            // bBroadcast is passed through unchanged; per its parameter note, a broadcast gets no
            // reply.
            var req = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr, funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, bBroadcast, dataArray, AddressMapping.FuncCard_RebootAppFpgaProgramOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 将FLALLFPGA中的BOOTFPGA程序存储到FLASH中App程序区
        /// 单播
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        /// <param name="bBroadcast">是否广播】【注意：参数true表示广播命令，不需要回复；false表示单播命令，需要回复；如果是广播命令，参数isSend无须置位】</param>
        public static PackageRequestWriteData FuncCard_SetStoreFpgaBootProgram(string portName, byte addr, int timeout,
            string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            // Same payload step as the reboot command, sized by the store-boot register's
            // occupancy and shaped by funcCardModle.
            PatchDataWithoutUnLockCodes(out dataArray, AddressMapping.FuncCard_StoreFpgaBootProgramOccupancy, funcCardModle);
            // Address split as in the reboot command; the store-boot register constant must be
            // used for both halves.
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_StoreFpgaBootProgramAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_StoreFpgaBootProgramAddr);
            // Zeros in the three forwarding fields send the command straight to the card at addr
            // instead of through a control card. This is the only difference from the overload
            // below.
            var req = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, bBroadcast, dataArray, AddressMapping.FuncCard_StoreFpgaBootProgramOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 将FLALLFPGA中的BOOTFPGA程序存储到FLASH中App程序区
        /// 控制卡转发
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        /// <param name="bBroadcast">是否广播】【注意：参数true表示广播命令，不需要回复；false表示单播命令，需要回复；如果是广播命令，参数isSend无须置位】</param>
        public static PackageRequestWriteData FuncCard_SetStoreFpgaBootProgram(string portName, byte addr, byte portAddr, UInt16 funcCardAddr, int timeout,
    string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            // Payload built exactly as in the direct overload, so a change to the register
            // constants must be made in both places.
            PatchDataWithoutUnLockCodes(out dataArray, AddressMapping.FuncCard_StoreFpgaBootProgramOccupancy, funcCardModle);
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_StoreFpgaBootProgramAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_StoreFpgaBootProgramAddr);
            // Forwarded form: 0x02 with portAddr and funcCardAddr routes the store-boot write
            // through a control card to the function card at funcCardAddr.
            var req = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr, funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, bBroadcast, dataArray, AddressMapping.FuncCard_StoreFpgaBootProgramOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 将SDRAM中的APPFPGA程序存储到FLASH中App程序区
        /// 单播
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        /// <param name="bBroadcast">是否广播】【注意：参数true表示广播命令，不需要回复；false表示单播命令，需要回复；如果是广播命令，参数isSend无须置位】</param>
        public static PackageRequestWriteData FuncCard_SetStoreFpgaAppProgram(string portName, byte addr, int timeout, string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            // The payload length follows the store-app register's occupancy, which the constructor
            // receives again as the data length.
            PatchDataWithoutUnLockCodes(out dataArray, AddressMapping.FuncCard_StoreFpgaAppProgramOccupancy, funcCardModle);
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_StoreFpgaAppProgramAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_StoreFpgaAppProgramAddr);
            // Direct form with zeroed forwarding fields; the response, if any, reaches
            // recvReplyEvent just as it does for the forwarded form.
            var req = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, bBroadcast, dataArray, AddressMapping.FuncCard_StoreFpgaAppProgramOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 将SDRAM中的APPFPGA程序存储到FLASH中App程序区
        /// 控制卡转发
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        /// <param name="bBroadcast">是否广播】【注意：参数true表示广播命令，不需要回复；false表示单播命令，需要回复；如果是广播命令，参数isSend无须置位】</param>
        public static PackageRequestWriteData FuncCard_SetStoreFpgaAppProgram(string portName, byte addr, byte portAddr, UInt16 funcCardAddr, int timeout, string tag, bool bBroadcast, int funcCardModle, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataArray;
            // Same payload step as the direct store-app overload; both must keep the same
            // occupancy and address constants.
            PatchDataWithoutUnLockCodes(out dataArray, AddressMapping.FuncCard_StoreFpgaAppProgramOccupancy, funcCardModle);
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_StoreFpgaAppProgramAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_StoreFpgaAppProgramAddr);
            // Forwarded store-app write, routed by 0x02, portAddr and funcCardAddr.
            var req = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr, funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, bBroadcast, dataArray, AddressMapping.FuncCard_StoreFpgaAppProgramOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 读功能卡0输出通道的表面温度
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        public static PackageRequestReadData FuncCard_ReadTempInfoOfFuncCard(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads carry no payload. Only the split address and the expected reply length are
            // sent.
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_TempInfoOfFuncCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_TempInfoOfFuncCardAddr);
            // The occupancy given here becomes the reply length that
            // FuncCard_ParseTempInfoOfFuncCard later checks with IsPackageIntegrated. Changing one
            // without the other makes every reply fail the check.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_TempInfoOfFuncCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Forwarded form of the function-card temperature read: same register and reply length,
        /// routed through a control card by 0x02, portAddr and funcCardAddr.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadTempInfoOfFuncCard(string portName, byte addr, byte portAddr,
           UInt16 funcCardAddr, int timeout, string tag,
           BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_TempInfoOfFuncCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_TempInfoOfFuncCardAddr);
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr, funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_TempInfoOfFuncCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 解析
        /// </summary> 
        public static bool FuncCard_ParseTempInfoOfFuncCard(PackageRequestReadData pack, out ValueInfo tempInfo)
        {
            // The out value is created before the check, so callers get a default ValueInfo even
            // when the reply is rejected.
            tempInfo = new ValueInfo();
            // A reply whose length does not match the temperature register's occupancy is refused,
            // and the method returns false.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_TempInfoOfFuncCardOccupancy))
            {
                return false;
            }
            int validBits = 0;
            int Value = 0;
            // The reply starts with a validity field of TempValid occupancy at offset 0. The value
            // field follows at once, so the second read begins where the first one ends.
            ParseDataByLength(pack.Data, 0, AddressMapping.FuncCard_TempValidOfFuncCardOccupancy, out validBits);
            ParseDataByLength(pack.Data, AddressMapping.FuncCard_TempValidOfFuncCardOccupancy, AddressMapping.FuncCard_TempValueOfFuncCardOccupancy, out Value);

            tempInfo.IsValid = InfoIsValid(validBits);
            // The raw value counts half-degree steps: a raw 45 gives 22.5.
            tempInfo.Value = Value * 0.5F;

            // The sign is kept in the validity field, not in the value. Only when masking with
            // DeleteSymbolsParamter gives exactly 1 is the result negated, turning raw 45 into
            // -22.5.
            if ((validBits & DeleteSymbolsParamter) == 1)
            {
                tempInfo.Value = -tempInfo.Value;
            }
            return true;
        }

        /// <summary>
        /// 读功能卡湿度
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        public static PackageRequestReadData FuncCard_ReadHumiOfFuncCard(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Humidity register address, split into halves like every fixed register in this
            // class.
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_HumidityOfFuncCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_HumidityOfFuncCardAddr);
            // Direct read sized by the humidity occupancy, which FuncCard_ParseHumiOfFuncCard
            // checks on the reply.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr,
                0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_HumidityOfFuncCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Forwarded form of the function-card humidity read, routed through a control card.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadHumiOfFuncCard(string portName, byte addr, byte portAddr,
           UInt16 funcCardAddr, int timeout, string tag,
           BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_HumidityOfFuncCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_HumidityOfFuncCardAddr);
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr,
                0x02, portAddr, funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_HumidityOfFuncCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 解析
        /// </summary> 
        public static bool FuncCard_ParseHumiOfFuncCard(PackageRequestReadData pack, out ValueInfo humidityInfo)
        {
            // A default ValueInfo is assigned first so the out parameter is set on the failure
            // path too.
            humidityInfo = new ValueInfo();
            // Rejects replies whose length differs from the humidity occupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_HumidityOfFuncCardOccupancy))
            {
                return false;
            }
            int Data;
            // ParseData turns the whole reply into one integer, so the validity bits and the
            // reading share Data.
            TGProtocolParser.ParseData(pack, out Data);

            // Validity is judged by InfoIsValid on the unmasked word, before the reading is
            // separated out.
            humidityInfo.IsValid = InfoIsValid(Data);
            // Masking with DeleteValidParamter removes the validity bits and leaves the reading
            // unscaled, unlike temperature and voltage.
            humidityInfo.Value = Data & DeleteValidParamter;
            return true;
        }

        /// <summary>
        /// 读功能卡电压
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        public static PackageRequestReadData FuncCard_ReadVoltageOfFuncCard(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Voltage register address split into high and low halves.
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_VoltageOfFuncCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_VoltageOfFuncCardAddr);
            // Direct voltage read; its reply length is the voltage occupancy that the parser
            // checks.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_VoltageOfFuncCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Forwarded form of the function-card voltage read.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadVoltageOfFuncCard(string portName, byte addr, byte portAddr,
           UInt16 funcCardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_VoltageOfFuncCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_VoltageOfFuncCardAddr);
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr,
                funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_VoltageOfFuncCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 解析
        /// </summary> 
        public static bool FuncCard_ParseVoltageOfFuncCard(PackageRequestReadData pack, out ValueInfo voltageInfo)
        {
            voltageInfo = new ValueInfo();
            // A length mismatch leaves voltageInfo at its default and returns false.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_VoltageOfFuncCardOccupancy))
            {
                return false;
            }
            int Data;
            // The whole reply is decoded into one integer holding both the validity bits and the
            // reading.
            TGProtocolParser.ParseData(pack, out Data);

            voltageInfo.IsValid = InfoIsValid(Data);
            // Voltage is counted in tenths: a masked raw 120 gives 12.0.
            voltageInfo.Value = (Data & DeleteValidParamter) * 0.1F;
            return true;
        }

        /// <summary>
        /// 监控卡是否在线
        /// </summary> 
        public static PackageRequestReadData FuncCard_ReadLinkStateOfMonitorCard(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Link-state register address of the monitor card, split as usual.
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_LinkStateOfMonitorCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_LinkStateOfMonitorCardAddr);
            // Direct read of the monitor-card link state, sized by its occupancy.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_LinkStateOfMonitorCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Forwarded form of the link-state read through a control card.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadLinkStateOfMonitorCard(string portName, byte addr, byte portAddr,
           UInt16 funcCardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_LinkStateOfMonitorCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_LinkStateOfMonitorCardAddr);
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr, funcCardAddr,
                regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_LinkStateOfMonitorCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 解析
        /// </summary> 
        public static bool FuncCard_ParseLinkStateOfMonitorCard(PackageRequestReadData pack, out bool isConnectMC)
        {
            // Starts as not connected, which is also what a rejected reply leaves behind.
            isConnectMC = false;

            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_LinkStateOfMonitorCardOccupancy))
            {
                return false;
            }
            int funcCardMCLinkState = 0;
            // Decodes the reply into one integer; no validity mask is applied to this register.
            TGProtocolParser.ParseData(pack, out funcCardMCLinkState);

            // Only a raw 0 means connected. Any other value leaves isConnectMC false while the
            // method still returns true, so the return value reports a successful parse, not the
            // link state.
            if (funcCardMCLinkState == 0x00)
            {
                isConnectMC = true;
            }
            return true;
        }

        /// <summary>
        /// 监控卡温度
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        public static PackageRequestReadData FuncCard_ReadTempInfoOfMonitorCard(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Monitor-card temperature register address, split into halves.
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_TempInfoOfMonitorCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_TempInfoOfMonitorCardAddr);
            // Direct read sized by the monitor-card temperature occupancy, which
            // FuncCard_ParseTempInfoOfMonitorCard checks.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_TempInfoOfMonitorCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Forwarded form of the monitor-card temperature read.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadTempInfoOfMonitorCard(string portName, byte addr, byte portAddr,
           UInt16 funcCardAddr, int timeout, string tag,
           BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_TempInfoOfMonitorCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_TempInfoOfMonitorCardAddr);
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr, funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_TempInfoOfMonitorCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 解析
        /// </summary> 
        public static bool FuncCard_ParseTempInfoOfMonitorCard(PackageRequestReadData pack, out ValueInfo tempInfo)
        {
            tempInfo = new ValueInfo();
            // Refuses a reply whose length differs from the monitor-card temperature occupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_TempInfoOfMonitorCardOccupancy))
            {
                return false;
            }
            int validBits = 0;
            int Value = 0;
            // Same layout as the function-card temperature: a validity field at offset 0, then the
            // value, but measured with the monitor-card field lengths.
            ParseDataByLength(pack.Data, 0, AddressMapping.FuncCard_TempValidOfMonitorCardOccupancy, out validBits);
            ParseDataByLength(pack.Data, AddressMapping.FuncCard_TempValidOfMonitorCardOccupancy, AddressMapping.FuncCard_TempValueOfMonitorCardOccupancy, out Value);

            tempInfo.IsValid = InfoIsValid(validBits);
            // Half-degree steps again: a raw 60 gives 30.0.
            tempInfo.Value = Value * 0.5F;

            // The sign comes from the validity field; a masked result of exactly 1 negates the
            // reading, so raw 60 becomes -30.0.
            if ((validBits & DeleteSymbolsParamter) == 1)
            {
                tempInfo.Value = -tempInfo.Value;
            }
            return true;
        }
        /// <summary>
        /// 读监控卡湿度
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        public static PackageRequestReadData FuncCard_ReadHumiOfMonitorCard(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Monitor-card humidity register address, split into halves.
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_HumiOfMonitorCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_HumiOfMonitorCardAddr);
            // Direct read sized by the monitor-card humidity occupancy.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_HumiOfMonitorCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Forwarded form of the monitor-card humidity read.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadHumiOfMonitorCard(string portName, byte addr, byte portAddr,
           UInt16 funcCardAddr, int timeout, string tag,
           BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_HumiOfMonitorCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_HumiOfMonitorCardAddr);
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr, funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_HumiOfMonitorCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }
        /// <summary>
        /// 解析
        /// </summary>   
        public static bool FuncCard_ParseHumiOfMonitorCard(PackageRequestReadData pack, out ValueInfo humidityInfo)
        {
            humidityInfo = new ValueInfo();
            // A length mismatch leaves humidityInfo at its default and returns false.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_HumiOfMonitorCardOccupancy))
            {
                return false;
            }
            int Data;
            // One integer carries both the validity bits and the reading.
            TGProtocolParser.ParseData(pack, out Data);

            humidityInfo.IsValid = InfoIsValid(Data);
            // Validity bits are masked off and the reading is kept unscaled, as for the
            // function-card humidity.
            humidityInfo.Value = Data & DeleteValidParamter;
            return true;
        }

        /// <summary>
        /// 读监控卡烟雾报警
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        public static PackageRequestReadData FuncCard_ReadSmokeWarningOfMonitorCard(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Smoke-alarm register address, split into halves.
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_SmokeWarningOfMonitorCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_SmokeWarningOfMonitorCardAddr);
            // Direct read sized by the smoke-alarm occupancy.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_SmokeWarningOfMonitorCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }
        /// <summary>
        /// Forwarded form of the smoke-alarm read.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadSmokeWarningOfMonitorCard(string portName, byte addr, byte portAddr,
           UInt16 funcCardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 regAddrHigh = (UInt16)(AddressMapping.FuncCard_SmokeWarningOfMonitorCardAddr >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_SmokeWarningOfMonitorCardAddr);
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr,
                0x02, portAddr, funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_SmokeWarningOfMonitorCardOccupancy, beginRequestEvent, recvReplyEvent);
            return req;
        }
        /// <summary>
        /// 解析
        /// </summary>  
        public static bool FuncCard_ParseSmokeWarningOfMonitorCard(PackageRequestReadData pack, out SmokeAlarmInfo smokeWarnInfo)
        {
            smokeWarnInfo = new SmokeAlarmInfo();
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_SmokeWarningOfMonitorCardOccupancy))
            {
                // On a rejected reply both flags are set false before returning false, so callers
                // never see an alarm from a bad package.
                smokeWarnInfo.IsValid = false;
                smokeWarnInfo.IsSmokeAlarm = false;
                return false;
            }
            int Data;
            // The alarm flag and the validity bits are read from the same decoded word.
            TGProtocolParser.ParseData(pack, out Data);

            smokeWarnInfo.IsValid = InfoIsValid(Data);
            // Masking with DeleteSymbolsParamter and getting exactly 1 means the alarm is raised;
            // any other result means no alarm, whatever the validity.
            if ((Data & DeleteSymbolsParamter) == 1)
            {
                smokeWarnInfo.IsSmokeAlarm = true;
            }
            else
            {
                smokeWarnInfo.IsSmokeAlarm = false;
            }
            return true;
        }

        /// <summary>
        /// 读监控卡风扇转速
        /// </summary>
        /// <param name="portName">串口名或端口名</param>
        /// <param name="addr">目的地址</param>
        /// <param name="timeout">读超时</param>
        public static PackageRequestReadData FuncCard_ReadFanSpeedOfMonitorCard(string portName, byte addr, int timeout, string tag, int beginIdnexOfFan, int readCountOfFan, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Clamps the count so the range ends at the last fan. With a fan count of 8, a start
            // of 6 and a count of 4, the count becomes 2.
            if (beginIdnexOfFan + readCountOfFan > AddressMapping.FuncCard_FanNumOfMonitorCard)
            {
                // Only the count is reduced; beginIdnexOfFan is used as given.
                readCountOfFan = AddressMapping.FuncCard_FanNumOfMonitorCard - beginIdnexOfFan;
            }
            // The start address moves one fan slot per index: base + occupancy * beginIdnexOfFan.
            // With a slot of 2 and a start of 3, the address is base + 6, then split into halves
            // like the fixed registers.
            UInt16 regAddrHigh = (UInt16)((AddressMapping.FuncCard_FanSpeedOfMonitorCardAddr + AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy * beginIdnexOfFan) >> 16);

            // The low half is taken from the same offset sum, so both halves point at the first
            // requested fan.
            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_FanSpeedOfMonitorCardAddr + AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy * beginIdnexOfFan);
            // The reply length is occupancy times the clamped count, so one request covers several
            // neighbouring fans; the parser later divides it back into slots.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr,
                0x00, 0x00, 0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy * readCountOfFan, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Forwarded form of the fan-speed read, with the same clamping and offset rules.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadFanSpeedOfMonitorCard(string portName, byte addr, byte portAddr,
           UInt16 funcCardAddr, int timeout, string tag, int beginIdnexOfFan, int readCountOfFan, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same clamp as the direct overload: start plus count may not pass the fan total.
            if (beginIdnexOfFan+readCountOfFan > AddressMapping.FuncCard_FanNumOfMonitorCard)
            {
                readCountOfFan = AddressMapping.FuncCard_FanNumOfMonitorCard - beginIdnexOfFan;
            }
            // Start address offset by one slot per skipped fan, as in the direct overload.
            UInt16 regAddrHigh = (UInt16)((AddressMapping.FuncCard_FanSpeedOfMonitorCardAddr + AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy * beginIdnexOfFan) >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_FanSpeedOfMonitorCardAddr + AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy * beginIdnexOfFan);
            // The reply length is again slot size times the clamped count.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr,
                funcCardAddr, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy * readCountOfFan, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// 解析
        /// </summary> 
        public static bool FuncCard_ParseFanSpeedOfMonitorCard(PackageRequestReadData pack, out List<ValueInfo> fanSpeedInfoList)
        {
            fanSpeedInfoList = new List<ValueInfo>();
            // Fan reads vary in length, so the check uses the package's own ReplyDataLength
            // instead of a fixed occupancy.
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }

            int Data;
            ValueInfo Info; 
            // Integer division gives the number of whole fan slots. A reply of 6 with a slot of 2
            // yields 3 entries, and a trailing partial slot would be skipped.
            for (int ii = 0; ii < pack.ReplyDataLength / AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy; ii++)
            {
                Info = new ValueInfo();
                // Each slot is decoded at offset occupancy * ii, so entries follow the order of
                // the fans from the request's start index.
                TGProtocolParser.ParseDataByLength(pack.Data, AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy * ii, AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy, out Data);
                // Each fan carries its own validity bits, so one bad fan does not mark the others
                // invalid.
                Info.IsValid = InfoIsValid(Data);
                // Speed is counted in units of 50: a masked raw 30 gives 1500.
                Info.Value = (Data & DeleteValidParamter) * 50;
                fanSpeedInfoList.Add(Info);
            }
            return true;
        }

        /// <summary>
        /// 读监控卡电压
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadVoltageOfMonitorCard(string portName, byte addr, int timeout, string tag, int beginIdnexOfValtage,int readCountOfValtage, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Clamps the voltage count so the range ends at the last voltage channel. With 4
            // channels, a start of 1 and a count of 5, the count becomes 3.
            if (beginIdnexOfValtage + readCountOfValtage>AddressMapping.FuncCard_VoltageNumOfMonitorCard)
            {
                readCountOfValtage = AddressMapping.FuncCard_VoltageNumOfMonitorCard - beginIdnexOfValtage;
            }
            // The start address steps one voltage slot per index from the base voltage register.
            UInt16 regAddrHigh = (UInt16)((AddressMapping.FuncCard_VoltageOfMonitorCardAddr + AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy * beginIdnexOfValtage) >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_VoltageOfMonitorCardAddr + AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy * beginIdnexOfValtage);
            // The reply length is slot size times the clamped count, so several channels come back
            // in one reply.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x00, 0x00,
                0x0000, regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy * readCountOfValtage, beginRequestEvent, recvReplyEvent);
            return req;
        }

        /// <summary>
        /// Forwarded form of the monitor-card voltage read, routed through a control card.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadVoltageOfMonitorCard(string portName, byte addr, byte portAddr,
          UInt16 funcCardAddr, int timeout, string tag, int beginIdnexOfValtage, int readCountOfValtage, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same clamp as the direct overload, keeping start plus count within the channel
            // total.
            if (beginIdnexOfValtage + readCountOfValtage > AddressMapping.FuncCard_VoltageNumOfMonitorCard)
            {
                readCountOfValtage = AddressMapping.FuncCard_VoltageNumOfMonitorCard - beginIdnexOfValtage;
            }
            // Start address offset by occupancy * beginIdnexOfValtage, then split into halves.
            UInt16 regAddrHigh = (UInt16)((AddressMapping.FuncCard_VoltageOfMonitorCardAddr + AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy * beginIdnexOfValtage) >> 16);

            UInt16 regAddrLow = (UInt16)(AddressMapping.FuncCard_VoltageOfMonitorCardAddr + AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy * beginIdnexOfValtage);
            // Forwarded request covering the clamped number of voltage slots from the start
            // address.
            var req = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 0x02, portAddr, funcCardAddr,
                regAddrHigh, regAddrLow, 0, timeout, tag, AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy * readCountOfValtage, beginRequestEvent, recvReplyEvent);
            return req;
        }
    }
}
