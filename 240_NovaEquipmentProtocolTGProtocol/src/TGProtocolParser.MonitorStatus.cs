/*
 * Builds read requests for the monitoring data a scan card reports about itself and its attached
 * monitor card, and turns the replies into typed values. Each Read method splits a 32-bit register
 * address from AddressMapping into high and low 16-bit halves. It then wraps the address with the
 * port, card and board addresses, timeout, tag, expected reply length and callbacks in a
 * PackageRequestReadData. The matching Parse method takes the answered package back, checks it
 * with IsPackageIntegrated and decodes its Data using ParseData or ParseDataByLength, InfoIsValid
 * for the validity flag, and the DeleteValidParamter and DeleteSymbolsParamter masks. The
 * all-status path reads one contiguous block and finds each field by subtracting the block's base
 * address from the field's register address; every Parse method assigns all its out values even
 * when it returns false.
 */
using System;
using System.Collections.Generic;


using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 分卡通讯协议
    /// 解析的内容到MonitorInfoCardInfo、CommandStatusCardtInfo、ControlCardInfo和ScanCardBasicInfo对应的类、静态对象或者ScanCardPramInfo列表中
    /// 这些对象会更新到LedLib或LedScanCardWorkParam中
    /// 协议参考版本：“GT2-Q-V2.4.170-SOFT-1200-2044_块接收卡软件协议”
    /// </summary>
    public partial class TGProtocolParser
    {
        #region 扫描卡的监控卡在位状态
        /// <summary>
        /// 解析监控卡在位状态
        /// </summary>
        public static bool ParseAttachedMonitorCardExist(PackageRequestReadData pack, out bool attachedMonitorCardExist)
        {
            // Checked against the same occupancy the presence read asks for; on failure the flag
            // is false and the method returns false, so callers must look at the return value
            // before trusting the flag.
            if(!IsPackageIntegrated(pack, AddressMapping.AttachedMonitorCardExistOccupancy))
            {
                attachedMonitorCardExist = false;
                return false;
            }

            int exit = 0;
            ParseData(pack, out exit);

            // Only the exact value 0xFF counts as present; 0 and any other value, such as 0x01 or
            // 0xFE, are reported as absent.
            if(exit == 0xFF)//是0,则监控卡不在位，监控卡在位则为0xFF，
            {
                attachedMonitorCardExist = true;//有监控卡
            }
            else
            {
                attachedMonitorCardExist = false;
            }
            // True here means the package was decoded, not that a monitor card is attached;
            // presence is carried only by the out flag.
            return true;
        }
        #endregion

        #region 扫描卡的监控卡型号
        /// <summary>
        /// 读扫描卡的监控卡型号
        /// </summary>
        public static PackageRequestReadData ReadAttachedMonitorCardModle(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The 32-bit register address is split into two 16-bit halves: for an address of
            // 0x0A001234 the right shift gives 0x0A00 and the cast truncates to the low word
            // 0x1234. Every Read method in this file uses the same split.
            UInt16 highAddr = (UInt16)((AddressMapping.AttachedMonitorCardModleAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.AttachedMonitorCardModleAddr);

            // The occupancy passed as the reply length is the same one
            // ParseAttachedMonitorCardModle later hands to IsPackageIntegrated, so request and
            // parser must keep using the same constant.
            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, AddressMapping.AttachedMonitorCardModleOccupancy
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 解析监控卡的型号
        /// </summary>
        public static bool ParseAttachedMonitorCardModle(PackageRequestReadData pack, out int attachedMonitorCardModle)
        {
            // On an incomplete package the model is set to 0, which can only be told apart from a
            // decoded model of 0 by the false return value.
            if(!IsPackageIntegrated(pack, AddressMapping.AttachedMonitorCardModleOccupancy))
            {
                attachedMonitorCardModle = 0;
                return false;
            }

            // The model is the raw integer from ParseData, with no validity flag, masking or
            // scaling.
            ParseData(pack, out attachedMonitorCardModle);
            return true;
        }
        #endregion

        #region 扫描卡的监控卡程序版本号
        /// <summary>
        /// 读扫描卡的监控卡程序版本号
        /// </summary>
        public static PackageRequestReadData ReadAttachedMonitorCardProgramVersion(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // High and low halves of the version register address, split the same way as for the
            // model read.
            UInt16 highAddr = (UInt16)((AddressMapping.AttachedMonitorCardProgramVersionAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.AttachedMonitorCardProgramVersionAddr);

            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, AddressMapping.AttachedMonitorCardProgramVersionOccupancy
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 解析监控卡的程序版本号
        /// </summary>
        public static bool ParseAttachedMonitorCardProgramVersion(PackageRequestReadData pack, out int attachedMonitorCardProgramVersion)
        {
            // A false return with version 0 means the package was incomplete, not that the card
            // reported version 0.
            if(!IsPackageIntegrated(pack, AddressMapping.AttachedMonitorCardProgramVersionOccupancy))
            {
                attachedMonitorCardProgramVersion = 0;
                return false;
            }

            // The version is returned as the raw integer from ParseData without any decoding.
            ParseData(pack, out attachedMonitorCardProgramVersion);
            return true;
        }
        #endregion

        #region 扫描卡的监控卡数据

        #region 温度
        /// <summary>
        /// 读扫描卡的监控卡温度
        /// </summary>
        public static PackageRequestReadData ReadTempInfoOfMonitorCard(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_TempInfoOfMonitorCardAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_TempInfoOfMonitorCardAddr);

            // The parser splits this reply into a validity and sign field at offset 0 followed by
            // the temperature magnitude.
            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, AddressMapping.Scanner_TempInfoOfMonitorCardOccupancy
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 解析监控卡的温度信息
        /// </summary>
        public static bool ParseTempInfoOfMonitorCard(PackageRequestReadData pack, out ValueInfo tempValidInfo)
        {
            // Created before the integrity check so a failed parse still hands back a non-null
            // ValueInfo with default fields.
            tempValidInfo = new ValueInfo();
            if(!IsPackageIntegrated(pack, AddressMapping.Scanner_TempInfoOfMonitorCardOccupancy))
            {
                return false;
            }

            // Despite their names, speedPeriod receives the validity and sign field and
            // speedNumOfOnce receives the temperature magnitude.
            int speedPeriod = 0;
            int speedNumOfOnce = 0;
            ParseDataByLength(pack.Data, 0, AddressMapping.Scanner_TempValidOfMonitorCardOccupancy, out speedPeriod);
            // The magnitude starts directly after the validity field, at offset
            // Scanner_TempValidOfMonitorCardOccupancy.
            ParseDataByLength(pack.Data, AddressMapping.Scanner_TempValidOfMonitorCardOccupancy, AddressMapping.Scanner_TempValueOfMonitorCardOccupancy, out speedNumOfOnce);
            tempValidInfo.IsValid = InfoIsValid(speedPeriod);
            // Example: a magnitude of 45 gives 22.5; if the sign bits are set in the validity
            // field the next step turns it into -22.5.
            tempValidInfo.Value = speedNumOfOnce * 0.5f;//单位精度是0.5
            // The sign comes from the validity field, not from the magnitude, which is scaled as a
            // plain integer first.
            if((speedPeriod & DeleteSymbolsParamter) != 0)//负值
            {
                tempValidInfo.Value = 0 - tempValidInfo.Value;
            }
            return true;
        }

        #endregion

        #region 湿度

        /// <summary>
        /// 读扫描卡的监控卡信息
        /// </summary>
        public static PackageRequestReadData ReadHumiOfMonitorCard(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_HumiOfMonitorCardAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_HumiOfMonitorCardAddr);

            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, AddressMapping.Scanner_HumiOfMonitorCardOccupancy
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 解析监控卡的湿度信息
        /// </summary>
        public static bool ParseHumiOfMonitorCard(PackageRequestReadData pack, out ValueInfo humidityInfo)
        {
            // Created up front so the caller gets a non-null result even when the package check
            // fails.
            humidityInfo = new ValueInfo();
            if(!IsPackageIntegrated(pack, AddressMapping.Scanner_HumiOfMonitorCardOccupancy))
            {
                return false;
            }

            int temp = 0;
            // One field carries both the validity flag and the humidity; InfoIsValid reads the
            // flag and DeleteValidParamter masks it away.
            ParseData(pack, out temp);
            humidityInfo.IsValid = InfoIsValid(temp);
            // Humidity is the masked value with no scaling, unlike the 0.1 and 0.5 steps used for
            // voltage and temperature.
            humidityInfo.Value = temp & DeleteValidParamter;

            return true;
        }

        #endregion

        #region 烟雾

        /// <summary>
        /// 读扫描卡的监控卡信息
        /// </summary>
        public static PackageRequestReadData ReadSmokeWarningOfMonitorCard(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_SmokeWarningOfMonitorCardAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_SmokeWarningOfMonitorCardAddr);

            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, AddressMapping.Scanner_SmokeWarningOfMonitorCardOccupancy
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 解析监控卡的烟雾信息
        /// </summary>
        public static bool ParseSmokeWarningOfMonitorCard(PackageRequestReadData pack, out SmokeAlarmInfo smokeWarnInfo)
        {
            // Created first; on an incomplete package both flags are then set explicitly to false
            // before returning.
            smokeWarnInfo = new SmokeAlarmInfo();
            if(!IsPackageIntegrated(pack, AddressMapping.Scanner_SmokeWarningOfMonitorCardOccupancy))
            {
                smokeWarnInfo.IsValid = false;
                smokeWarnInfo.IsSmokeAlarm = false;
                return false;
            }

            int temp = 0;
            ParseData(pack, out temp);
            // Validity and alarm are decoded independently, so an alarm bit can be reported even
            // when the validity flag says the reading is not valid.
            smokeWarnInfo.IsValid = InfoIsValid(temp);
            // The alarm uses the same DeleteSymbolsParamter mask that marks negative temperatures;
            // any bit set under that mask means smoke.
            if((temp & DeleteSymbolsParamter) != 0)
            {
                smokeWarnInfo.IsSmokeAlarm = true;
            }
            else
            {
                smokeWarnInfo.IsSmokeAlarm = false;
            }

            return true;
        }

        #endregion

        #region 风扇转速
        /// <summary>
        /// 读扫描卡的监控卡的风扇信息
        /// </summary>
        public static PackageRequestReadData ReadFanSpeedOfMonitorCard(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag
            , int beginIdnexOfFan, int readCountOfFan
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Fans are laid out as consecutive records of Scanner_FanSpeedOfMonitorCardOccupancy
            // bytes, so with a record size of 2 and beginIdnexOfFan 3 the read starts 6 bytes past
            // the base. The offset is added before the split so a carry out of the low word
            // reaches the high word.
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_FanSpeedOfMonitorCardAddr + AddressMapping.Scanner_FanSpeedOfMonitorCardOccupancy * beginIdnexOfFan) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_FanSpeedOfMonitorCardAddr + AddressMapping.Scanner_FanSpeedOfMonitorCardOccupancy * beginIdnexOfFan);

            // The reply length is one record per requested fan; ParseFanSpeedOfMonitorCard derives
            // the fan count back from this length.
            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, AddressMapping.Scanner_FanSpeedOfMonitorCardOccupancy * readCountOfFan
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 解析监控卡的风扇转速信息
        /// </summary>
        public static bool ParseFanSpeedOfMonitorCard(PackageRequestReadData pack, out List<ValueInfo> fanSpeedInfoList)
        {
            fanSpeedInfoList = new List<ValueInfo>();
            // Checked against the length stored in the request rather than a fixed occupancy,
            // because the caller chose how many fans to read.
            if(!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }


            int tempForScan = 0;
            ValueInfo onceFanSpeedInfo;
            // Integer division: a 7-byte reply with 2-byte records yields 3 fans and the trailing
            // byte is ignored.
            for(int i = 0; i < pack.ReplyDataLength / AddressMapping.Scanner_FanSpeedOfMonitorCardOccupancy; i++)
            {
                onceFanSpeedInfo = new ValueInfo();

                ParseDataByLength(pack.Data, AddressMapping.Scanner_FanSpeedOfMonitorCardOccupancy * i
                    , AddressMapping.Scanner_FanSpeedOfMonitorCardOccupancy, out tempForScan);
                onceFanSpeedInfo.IsValid = InfoIsValid(tempForScan);
                // Example: a masked value of 24 becomes 1200 revolutions per minute.
                onceFanSpeedInfo.Value = (tempForScan & DeleteValidParamter) * 50;//单位精度是50转每分钟
                // List order follows record order, so element 0 is the fan at beginIdnexOfFan from
                // the request, not necessarily fan 0.
                fanSpeedInfoList.Add(onceFanSpeedInfo);
            }

            return true;
        }

        #endregion

        #region 电压
        /// <summary>
        /// 读扫描卡的监控卡的电压信息
        /// </summary>
        public static PackageRequestReadData ReadVoltageOfMonitorCard(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag
              , int beginIdnexOfValtage, int readCountOfValtage
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same record arithmetic as the fan read: the start moves by
            // Scanner_VoltageOfMonitorCardOccupancy bytes for each skipped channel.
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_VoltageOfMonitorCardAddr + AddressMapping.Scanner_VoltageOfMonitorCardOccupancy * beginIdnexOfValtage) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_VoltageOfMonitorCardAddr + AddressMapping.Scanner_VoltageOfMonitorCardOccupancy * beginIdnexOfValtage);

            // The reply length covers readCountOfValtage channel records and is what
            // ParseVoltageOfMonitorCard later divides back into channels.
            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, AddressMapping.Scanner_VoltageOfMonitorCardOccupancy * readCountOfValtage
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 解析监控卡的电压信息
        /// </summary>
        public static bool ParseVoltageOfMonitorCard(PackageRequestReadData pack, out List<ValueInfo> valtageInfoList)
        {
            valtageInfoList = new List<ValueInfo>();
            // Uses the request's own reply length because the channel count was chosen by the
            // caller.
            if(!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }


            int tempForScan = 0;
            ValueInfo onceValtageInfo;
            // Each whole record becomes one entry in channel order, starting at the channel given
            // to ReadVoltageOfMonitorCard; a partial trailing record is dropped.
            for(int i = 0; i < pack.ReplyDataLength / AddressMapping.Scanner_VoltageOfMonitorCardOccupancy; i++)
            {
                onceValtageInfo = new ValueInfo();

                ParseDataByLength(pack.Data, AddressMapping.Scanner_VoltageOfMonitorCardOccupancy * i
                    , AddressMapping.Scanner_VoltageOfMonitorCardOccupancy, out tempForScan);
                onceValtageInfo.IsValid = InfoIsValid(tempForScan);
                // Example: a masked value of 50 gives about 5.0 V; the float multiplication by
                // 0.1f can leave a small rounding error.
                onceValtageInfo.Value = (tempForScan & DeleteValidParamter) * 0.1f;//单位精度是0.1v
                valtageInfoList.Add(onceValtageInfo);
            }

            return true;
        }

        #endregion

        #region 所有监控卡的性能信息
        /// <summary>
        /// 读监控卡的所有信息
        /// </summary>
        public static PackageRequestReadData ReadAllStatus(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the whole monitor block in one request with its fixed length, the same length
            // ParseAllStatusByPackage and ParseMonitorDataByBytes require.
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_AllMonitorDataAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_AllMonitorDataAddr);

            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, AddressMapping.Scanner_AllMonitorDataOccupancy
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 读监控卡的所有信息
        /// </summary>
        public static PackageRequestReadData ReadAllStatus(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag, int readLength
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_AllMonitorDataAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_AllMonitorDataAddr);

            // readLength replaces the fixed block length. ParseMonitorDataByBytes rejects any
            // buffer whose length is not Scanner_AllMonitorDataOccupancy, so a shorter or longer
            // reply cannot be decoded by that parser.
            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, readLength
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 读监控卡的所有模组信息
        /// </summary>
        public static PackageRequestReadData ReadAllModuelStatus(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag, int readLength
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Starts at the module-data base address instead of the monitor-data base, with a
            // reply length chosen by the caller.
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_AllMonitorModuelDataAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_AllMonitorModuelDataAddr);

            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                , timeout, tag, readLength
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }




        /// <summary>
        /// 解析监控集合
        /// </summary>
        public static bool ParseMonitorDataByBytes(byte[] monitorData,
            out ValueInfo tempInfoInScanCard, out ValueInfo humidityInfoInScanCard, out ValueInfo voltageInfoInScanCard,
            out bool isConnectMonitorCard, out ValueInfo tempInfoInMonitorCard, out ValueInfo humidityInfoInMonitorCard,
            out SmokeAlarmInfo smokeWarnInfo, out List<ValueInfo> fanSpeedInfoListMonitorCard
            , out List<ValueInfo> valtageInfoListMonitorCard
            , out byte[] analogInputData
            , out byte generalStatus, out byte[] moduleStatus)
        {
            // Every output is assigned before validation so a false return still leaves defined,
            // non-null values.
            isConnectMonitorCard = false;
            tempInfoInScanCard = new ValueInfo();
            humidityInfoInScanCard = new ValueInfo();
            voltageInfoInScanCard = new ValueInfo();
            tempInfoInMonitorCard = new ValueInfo();
            humidityInfoInMonitorCard = new ValueInfo();
            fanSpeedInfoListMonitorCard = new List<ValueInfo>();
            valtageInfoListMonitorCard = new List<ValueInfo>();
            smokeWarnInfo = new SmokeAlarmInfo();
            // Sized by the analog input count, one byte each, matching the Array.Copy length
            // further down.
            analogInputData = new byte[AddressMapping.Scanner_AnalogInputOfMonitorCardNum];
            generalStatus = 0;
            // Holds the row/column bytes first and the module status bytes after them, so its size
            // is the sum of both lengths.
            moduleStatus = new byte[AddressMapping.Scanner_RowLineRelatedInfoOfModuleStatusOccupancy + AddressMapping.Scanner_ModuleStatusOfMonitorCardBytesCnt];
            
            // Only a buffer of exactly the full block length is accepted; every offset below
            // assumes the buffer starts at Scanner_AllMonitorDataAddr.
            if (monitorData == null || monitorData.Length != AddressMapping.Scanner_AllMonitorDataOccupancy)
            {
                return false;
            }

            int temp = 0;
            int parseTemp = 0;
            int index = 0;

            //监控卡是否在位
            index = AddressMapping.AttachedMonitorCardExistAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // Each field's position is its register address minus the block's base address; a
            // field at base + 0x10 is read from index 16.
            ParseDataByLength(monitorData, index, AddressMapping.Scanner_TempValidOfScanCardOccupancy, out parseTemp);
            // Same rule as ParseAttachedMonitorCardExist: only 0xFF means a monitor card is
            // present.
            if (parseTemp == 0xFF)//是0,则监控卡不在位
            {
                isConnectMonitorCard = true;//有监控卡
            }
            else
            {
                isConnectMonitorCard = false;
            }

            //扫描卡的温度
            index = AddressMapping.Scanner_TempInfoOfScanCardhAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // Scan card temperature uses the same two-part layout as the monitor card: a validity
            // and sign field, then the magnitude right after it.
            ParseDataByLength(monitorData, index, AddressMapping.Scanner_TempValidOfScanCardOccupancy, out temp);
            ParseDataByLength(monitorData, index + AddressMapping.Scanner_TempValidOfScanCardOccupancy, AddressMapping.Scanner_TempValueOfScanCardOccupancy, out parseTemp);
            tempInfoInScanCard.IsValid = InfoIsValid(temp);
            // Half-degree steps, negated below when the sign bits are set, the same decoding as
            // ParseTempInfoOfMonitorCard.
            tempInfoInScanCard.Value = parseTemp * 0.5f;//单位精度是0.5
            if ((temp & DeleteSymbolsParamter) != 0)//负值
            {
                tempInfoInScanCard.Value = 0 - tempInfoInScanCard.Value;
            }

            //扫描卡的湿度
            int tempForScan = 0;
            index = AddressMapping.Scanner_HumiOfScanCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // Decoded like ParseHumiOfMonitorCard: flag through InfoIsValid, value with the flag
            // masked off and no scaling.
            ParseDataByLength(monitorData, index, AddressMapping.Scanner_HumiOfScanCardOccupancy, out tempForScan);
            humidityInfoInScanCard.IsValid = InfoIsValid(tempForScan);
            humidityInfoInScanCard.Value = tempForScan & DeleteValidParamter;

            //扫描卡的电压
            int voltageForScan = 0;
            index = AddressMapping.Scanner_VoltageOfScanCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // Scan card voltage uses 0.1 V steps, like the per-channel monitor card voltages.
            ParseDataByLength(monitorData, index, AddressMapping.Scanner_VoltageOfScanCardOccupancy, out voltageForScan);
            voltageInfoInScanCard.IsValid = InfoIsValid(voltageForScan);
            voltageInfoInScanCard.Value = (voltageForScan & DeleteValidParamter) * 0.1f;//单位精度是0.1v

            //监控卡的温度
            index = AddressMapping.Scanner_TempInfoOfMonitorCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // Same decoding as ParseTempInfoOfMonitorCard, but offsets are measured from the block
            // base instead of from the start of a single-field reply.
            ParseDataByLength(monitorData, index, AddressMapping.Scanner_TempValidOfMonitorCardOccupancy, out temp);
            // temp and parseTemp still hold the scan card temperature parts; both are overwritten
            // here before they are read again.
            ParseDataByLength(monitorData, AddressMapping.Scanner_TempValidOfMonitorCardOccupancy + index, AddressMapping.Scanner_TempValueOfMonitorCardOccupancy, out parseTemp);
            tempInfoInMonitorCard.IsValid = InfoIsValid(temp);
            tempInfoInMonitorCard.Value = parseTemp * 0.5f;//单位精度是0.5
            if ((temp & DeleteSymbolsParamter) != 0)//负值
            {
                tempInfoInMonitorCard.Value = 0 - tempInfoInMonitorCard.Value;
            }

            //监控卡的湿度
            int tempForMonitor = 0;
            index = AddressMapping.Scanner_HumiOfMonitorCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            ParseDataByLength(monitorData, index, AddressMapping.Scanner_HumiOfMonitorCardOccupancy, out tempForMonitor);
            humidityInfoInMonitorCard.IsValid = InfoIsValid(tempForMonitor);
            humidityInfoInMonitorCard.Value = tempForMonitor & DeleteValidParamter;

            //烟感
            int smokeVal = 0;
            index = AddressMapping.Scanner_SmokeWarningOfMonitorCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // Decoded with the same bit test as ParseSmokeWarningOfMonitorCard.
            ParseDataByLength(monitorData, index, AddressMapping.Scanner_SmokeWarningOfMonitorCardOccupancy, out smokeVal);

            smokeWarnInfo.IsValid = InfoIsValid(smokeVal);
            if ((smokeVal & DeleteSymbolsParamter) != 0)
            {
                smokeWarnInfo.IsSmokeAlarm = true;
            }
            else
            {
                smokeWarnInfo.IsSmokeAlarm = false;
            }

            //监控卡的多路风扇信息解析
            int tempForCarddFan = 0;
            index = AddressMapping.Scanner_FanSpeedOfMonitorCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            ValueInfo onceFanSpeedInfoForCard;
            // Unlike ParseFanSpeedOfMonitorCard, the count is the fixed
            // Scanner_FanSpeedOfMonitorCardNum, so the list holds exactly that many entries,
            // starting at fan 0.
            for (int i = 0; i < AddressMapping.Scanner_FanSpeedOfMonitorCardNum; i++)
            {
                onceFanSpeedInfoForCard = new ValueInfo();
                ParseDataByLength(monitorData, index + i * AddressMapping.Scanner_FanSpeedOfMonitorCardOccupancy
                    , AddressMapping.Scanner_FanSpeedOfMonitorCardOccupancy, out tempForCarddFan);
                onceFanSpeedInfoForCard.IsValid = InfoIsValid(tempForCarddFan);
                onceFanSpeedInfoForCard.Value = (tempForCarddFan & DeleteValidParamter) * 50;//单位精度是50转每分钟
                fanSpeedInfoListMonitorCard.Add(onceFanSpeedInfoForCard);
            }

            //监控卡的的多路电压信息解析
            int tempForValtage = 0;
            index = AddressMapping.Scanner_VoltageOfMonitorCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            ValueInfo onceValtageInfoForCard;
            // Voltage channels likewise use the fixed Scanner_VoltageOfMonitorCardNum count,
            // starting at channel 0.
            for (int i = 0; i < AddressMapping.Scanner_VoltageOfMonitorCardNum; i++)
            {
                onceValtageInfoForCard = new ValueInfo();
                ParseDataByLength(monitorData, index + i * AddressMapping.Scanner_VoltageOfMonitorCardOccupancy
                    , AddressMapping.Scanner_VoltageOfMonitorCardOccupancy, out tempForValtage);
                onceValtageInfoForCard.IsValid = InfoIsValid(tempForValtage);
                onceValtageInfoForCard.Value = (tempForValtage & DeleteValidParamter) * 0.1f;//单位精度是0.1v
                valtageInfoListMonitorCard.Add(onceValtageInfoForCard);
            }


            //拷贝多路开关量集合
            index = AddressMapping.Scanner_AnalogInputOfMonitorCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // Analog input bytes are copied raw, without any validity check or scaling.
            Array.Copy(monitorData, index, analogInputData, 0, AddressMapping.Scanner_AnalogInputOfMonitorCardNum);

            //监控卡整体状态值
            index = AddressMapping.Scanner_GeneralStatusOfMonitorCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // Only this single byte is taken; interpreting its bits is left to the caller.
            generalStatus = monitorData[index];//最低位为0 里面有温度太高报警信息。（bit0 温度过高报警，0正常1过温）


            //监控卡模组状态值
            //原数据先是行列信息1字节，后是模组电流检测15字节
            int copyTotalforModuleStatus = 0;
            index = AddressMapping.Scanner_RowLineRelatedInfoOfModuleStatusAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            copyTotalforModuleStatus = AddressMapping.Scanner_RowLineRelatedInfoOfModuleStatusOccupancy;
            Array.Copy(monitorData, index, moduleStatus, 0, copyTotalforModuleStatus);//开始ADDR指向行列信息
            index = AddressMapping.Scanner_ModuleStatusOfMonitorCardAddr - AddressMapping.Scanner_AllMonitorDataAddr;
            // The module status bytes come from a separate address and are placed directly after
            // the row/column bytes, at offset copyTotalforModuleStatus.
            Array.Copy(monitorData, index, moduleStatus, copyTotalforModuleStatus, AddressMapping.Scanner_ModuleStatusOfMonitorCardBytesCnt);



            return true;
        }


        /// <summary>
        /// 通过包监控卡的所有信息解析
        /// </summary>
        public static bool ParseAllStatusByPackage(PackageRequestReadData pack,
            out ValueInfo tempInfoInScanCard, out ValueInfo humidityInfoInScanCard, out ValueInfo voltageInfoInScanCard,
            out bool isConnectMonitorCard, out ValueInfo tempInfoInMonitorCard, out ValueInfo humidityInfoInMonitorCard,
            out SmokeAlarmInfo smokeWarnInfo, out List<ValueInfo> fanSpeedInfoListMonitorCard
            , out List<ValueInfo> valtageInfoListMonitorCard, out byte[] analogInputData
            , out byte generalStatusIsClose, out byte[] moduleStatusIsOk)
        {
            // Checked against the full block length; ParseMonitorDataByBytes then also insists on
            // that exact length for pack.Data.
            if(!IsPackageIntegrated(pack, AddressMapping.Scanner_AllMonitorDataOccupancy))
            {
                isConnectMonitorCard = false;
                tempInfoInScanCard = new ValueInfo();
                humidityInfoInScanCard = new ValueInfo();
                voltageInfoInScanCard = new ValueInfo();
                tempInfoInMonitorCard = new ValueInfo();
                humidityInfoInMonitorCard = new ValueInfo();
                fanSpeedInfoListMonitorCard = new List<ValueInfo>();
                valtageInfoListMonitorCard = new List<ValueInfo>();
                smokeWarnInfo = new SmokeAlarmInfo();
                analogInputData = new byte[AddressMapping.Scanner_AnalogInputOfMonitorCardNum];
                generalStatusIsClose = 0;
                moduleStatusIsOk = new byte[AddressMapping.Scanner_ModuleStatusOfMonitorCardBytesCnt];
                return false;
            }

            // Decoding is delegated so raw bytes and packaged replies share one layout; its return
            // value, including false for a wrong data length, is passed straight through.
            return ParseMonitorDataByBytes(pack.Data,
            out tempInfoInScanCard, out humidityInfoInScanCard, out voltageInfoInScanCard,
            out isConnectMonitorCard, out tempInfoInMonitorCard, out humidityInfoInMonitorCard,
             out smokeWarnInfo, out fanSpeedInfoListMonitorCard, out valtageInfoListMonitorCard, out analogInputData
             , out generalStatusIsClose, out moduleStatusIsOk);
        }


        #endregion

        #endregion

        #region 级联卡QX1监控状态
        /// <summary>
        /// 读级联卡的QX1监控状态
        /// </summary>
        public static PackageRequestReadData ReadHubMonitorStatus(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same address split as the other Read methods; this overload fixes the reply length
            // at Scanner_HubMonitorDataOccupancy.
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_HubMonitorAllDataAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_HubMonitorAllDataAddr);

            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                ,timeout, tag, AddressMapping.Scanner_HubMonitorDataOccupancy
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }


        /// <summary>
        /// 读级联卡的QX1监控状态
        /// </summary>
        public static PackageRequestReadData ReadHubMonitorStatus(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , int timeout, string tag, int readLength
           , BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 highAddr = (UInt16)((AddressMapping.Scanner_HubMonitorAllDataAddr) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Scanner_HubMonitorAllDataAddr);

            // Same start address as the fixed-length overload; only the reply length differs and
            // is supplied by the caller.
            PackageRequestReadData reqPack = new PackageRequestReadData(portName, ComputerAddr
                , addr, 1, portAddr, scanBoardAddr
                , highAddr, lowAddr, 0
                ,timeout, tag, readLength
                , beginRequestEvent, recvReplyEvent);
            return reqPack;
        }
        #endregion
    }
}
