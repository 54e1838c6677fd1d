/*
 * Builds read and write request packets for function-card and monitor-card registers, and turns
 * their replies into ValueInfo, SmokeAlarmInfo, DateTime and PowerOperateType results. Each Read
 * or Set method splits a register address into high and low 16-bit halves and passes it to a
 * PackageRequestReadData or PackageRequestWriteData, with a byte length taken from AddressMapping.
 * Most come in pairs: the second form passes 0x02 instead of 0x00 and forwards portAddr and
 * funcCardAddr. A Parse method decodes the reply to the request that reads the same block. It
 * first checks the packet with IsPackageIntegrated, then reads each field at the field address
 * minus the block address. Every Parse method assigns all its out values before that check, so
 * callers get default values even when it returns false.
 */
using System;
using System.Collections.Generic;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    //功能卡
    public partial class TGProtocolParser
    {
        /// <summary>
        /// Splits a voltage reply into fixed-size entries. Unlike the other parsers here, it checks
        /// the packet against pack.ReplyDataLength instead of a fixed occupancy, so the reply's own
        /// length decides how many entries come back.
        /// </summary>
        public static bool FuncCard_ParseVoltageOfMonitorCard(PackageRequestReadData pack, out List<ValueInfo> valtageInfoList)
        {
            //初始化
            valtageInfoList = new List<ValueInfo>();

            //监控后续数据包完整性校验
            if (!IsPackageIntegrated(pack, pack.ReplyDataLength))
            {
                return false;
            }

            // Integer division drops any partial entry. With a reply of 10 bytes and an entry size
            // of 4, count is 2 and the last 2 bytes are ignored. A zero-length reply gives an
            // empty list, and the method still returns true.
            int count = pack.ReplyDataLength / AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy;
            int data = 0;
            ValueInfo voltageInfo;
            for (int i = 0; i < count; i++)
            {
                voltageInfo = new ValueInfo();
                // Entry i starts at byte i times the entry size, so the entries must be packed
                // back to back with no gaps.
                ParseDataByLength(pack.Data, AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy * i, AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy, out data);
                voltageInfo.IsValid = InfoIsValid(data);
                // The validity bits are masked off before scaling, so a masked reading of 125
                // becomes 12.5.
                voltageInfo.Value = (data & DeleteValidParamter) * 0.1f;
                valtageInfoList.Add(voltageInfo);
            }

            return true;
        }

        public static PackageRequestReadData FuncCard_ReadFuncCardAllStatus(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The 32-bit register address is split for the packet. For a hypothetical address
            // 0x00120034, Addr_8 is 0x0012 (the bits shifted down by 16) and Addr_16 is 0x0034
            // (the low 16 bits, truncated by the cast).
            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_FuncCardAllStatusAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_FuncCardAllStatusAddr;
            // The request reads FuncCard_FuncCardAllStatusOccupancy bytes.
            // FuncCard_ParseFuncCardAllStatus checks for the same length, so both must keep using
            // the same constant.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_FuncCardAllStatusOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestReadData FuncCard_ReadFuncCardAllStatus(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_FuncCardAllStatusAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_FuncCardAllStatusAddr;
            // This matches the overload above except for the 0x02, portAddr and funcCardAddr
            // arguments. The reply decodes with the same parser.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_FuncCardAllStatusOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 全局状态信息(也就是监视卡所有接入功能卡信息)(对照接受数据包内容格式解析)            3.自组协议文件 2.2.2.3
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="tempInfo"></param>
        /// <param name="humidityInfo"></param>
        /// <param name="voltageInfo"></param>
        /// <returns></returns>
        public static bool FuncCard_ParseFuncCardAllStatus(PackageRequestReadData pack, out ValueInfo tempInfo, out ValueInfo humidityInfo, out ValueInfo voltageInfo)
        {
            //初始化
            tempInfo = new ValueInfo();
            humidityInfo = new ValueInfo();
            voltageInfo = new ValueInfo();

            //nova2数据包完整性校验           
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_FuncCardAllStatusOccupancy))
            {
                return false;
            }

            // Each field's offset is its own address minus FuncCard_FuncCardAllStatusAddr. These
            // reads are only correct for a reply to the all-status block, and only while
            // AddressMapping keeps every field inside FuncCard_FuncCardAllStatusOccupancy.
            int tempOffset = 0;
            int tempValid = (int)InformationError.None;
            int tempValue = 0;
            int humidityVlid = (int)InformationError.None; ;
            int voltageVlid = (int)InformationError.None;

            //温度状态        
            tempOffset = AddressMapping.FuncCard_TempInfoOfFuncCardAddr - AddressMapping.FuncCard_FuncCardAllStatusAddr;
            ParseDataByLength(pack.Data, tempOffset, AddressMapping.FuncCard_TempValidOfFuncCardOccupancy, out tempValid);
            // Temperature uses two adjacent fields: a validity and sign word, then the magnitude
            // directly after it. The magnitude is in half-degree steps, so a raw 51 becomes 25.5.
            ParseDataByLength(pack.Data, tempOffset + AddressMapping.FuncCard_TempValidOfFuncCardOccupancy, AddressMapping.FuncCard_TempValueOfFuncCardOccupancy, out tempValue);
            tempInfo.IsValid = InfoIsValid(tempValid);
            tempInfo.Value = tempValue * 0.5f;
            // The value is negated only when the sign mask applied to the validity word gives
            // exactly 1. A raw 51 with that bit set becomes -25.5.
            if ((tempValid & DeleteSymbolsParamter) == 1)
            {
                tempInfo.Value = -tempInfo.Value;
            }

            //湿度状态信息      
            tempOffset = AddressMapping.FuncCard_HumidityOfFuncCardAddr - AddressMapping.FuncCard_FuncCardAllStatusAddr;
            ParseDataByLength(pack.Data, tempOffset, AddressMapping.FuncCard_HumidityOfFuncCardOccupancy, out humidityVlid);
            humidityInfo.IsValid = InfoIsValid(humidityVlid);
            // Humidity is masked but not scaled, so a masked 60 is reported as 60.
            humidityInfo.Value = humidityVlid & DeleteValidParamter;

            //电压状态信息
            tempOffset = AddressMapping.FuncCard_VoltageOfFuncCardAddr - AddressMapping.FuncCard_FuncCardAllStatusAddr;
            ParseDataByLength(pack.Data, tempOffset, AddressMapping.FuncCard_VoltageOfFuncCardOccupancy, out voltageVlid);
            voltageInfo.IsValid = InfoIsValid(voltageVlid);
            // The voltage uses the same 0.1 scale as the monitor-card voltages. A masked 50
            // becomes 5.0.
            voltageInfo.Value = (voltageVlid & DeleteValidParamter) * 0.1f;

            return true;
        }

        /// <summary>
        /// 读取监控卡所有信息包
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns> MC有效，且对应的功能卡序号有效</returns>
        public static PackageRequestReadData FuncCard_ReadMonitorCardAllInfo(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the whole monitor-card info block in one request, sized by
            // FuncCard_MonitorCardAllInfoOccupancy. FuncCard_ParseMonitorCardAllInfo checks
            // against that same size.
            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_MonitorCardAllInfoAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_MonitorCardAllInfoAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_MonitorCardAllInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取监控卡所有信息包
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns> MC有效，且对应的功能卡序号有效</returns>
        public static PackageRequestReadData FuncCard_ReadMonitorCardAllInfo(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_MonitorCardAllInfoAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_MonitorCardAllInfoAddr;
            // This matches the overload above except for the 0x02, portAddr and funcCardAddr
            // routing arguments.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_MonitorCardAllInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Decodes the info-block reply. The link-state word is read first, and the sensor fields
        /// are decoded only when that word reports a connected monitor card. All offsets are taken
        /// relative to FuncCard_MonitorCardAllInfoAddr.
        /// </summary>
        public static bool FuncCard_ParseMonitorCardAllInfo(PackageRequestReadData pack, out bool isConnectMC, out ValueInfo tempInfo, out ValueInfo humidityInfo, out SmokeAlarmInfo smokeWarnInfo, out List<ValueInfo> fanSpeedInfoList, out List<ValueInfo> valtageInfoList)
        {
            //初始化
            isConnectMC = false;
            tempInfo = new ValueInfo();
            humidityInfo = new ValueInfo();
            smokeWarnInfo = new SmokeAlarmInfo();
            fanSpeedInfoList = new List<ValueInfo>();
            valtageInfoList = new List<ValueInfo>();            

            //nova2数据包完整性校验           
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_MonitorCardAllInfoOccupancy))
            {
                return false;
            }

            int data = 0;
            int tempOffset = 0;            
            int temp = (int)InformationError.None;
            int tempValue = 0;
            int humidity = (int)InformationError.None;
            int smokeValid = (int)InformationError.None;
            int fanValue = 0;
            int voltageValue = 0;

            //MC链接状态
            tempOffset = AddressMapping.FuncCard_LinkStateOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllInfoAddr;
            ParseDataByLength(pack.Data, tempOffset, AddressMapping.FuncCard_LinkStateOfMonitorCardOccupancy, out data);
            // Only a link word of zero counts as connected. Any other value leaves isConnectMC
            // false.
            if (data == 0)
            {
                isConnectMC = true;
            }

            // When the card is not connected, every output keeps its default, both lists stay
            // empty, and the method still returns true. Callers must therefore check isConnectMC,
            // not just the return value.
            if (isConnectMC)
            {
                //温度状态      
                tempOffset = AddressMapping.FuncCard_TempInfoOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllInfoAddr;
                // The validity length here comes from a Scanner_ constant, while the magnitude
                // offset on the next line uses the FuncCard_ validity length. The layout is
                // correct only while the two constants are equal.
                ParseDataByLength(pack.Data, tempOffset, AddressMapping.Scanner_TempValidOfMonitorCardOccupancy, out temp);
                ParseDataByLength(pack.Data, AddressMapping.FuncCard_TempValidOfMonitorCardOccupancy + tempOffset, AddressMapping.FuncCard_TempValueOfMonitorCardOccupancy, out tempValue);
                tempInfo.IsValid = InfoIsValid(temp);
                // A raw magnitude of 40 becomes 20.0, or -20.0 if the sign test below passes.
                tempInfo.Value = tempValue * 0.5f;
                if ((temp & DeleteSymbolsParamter) == 1)
                {
                    tempInfo.Value = -tempInfo.Value;
                }

                //湿度状态信息      
                tempOffset = AddressMapping.FuncCard_HumiOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllInfoAddr;
                ParseDataByLength(pack.Data, tempOffset, AddressMapping.FuncCard_HumiOfMonitorCardOccupancy, out humidity);
                humidityInfo.IsValid = InfoIsValid(humidity);
                humidityInfo.Value = humidity & DeleteValidParamter;

                //烟雾报警信息状态   
                tempOffset = AddressMapping.FuncCard_SmokeWarningOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllInfoAddr;
                ParseDataByLength(pack.Data, tempOffset, AddressMapping.FuncCard_SmokeWarningOfMonitorCardOccupancy, out smokeValid);
                smokeWarnInfo.IsValid = InfoIsValid(smokeValid);
                // The alarm flag comes from the sign-mask test, and IsValid is set separately from
                // InfoIsValid. An entry can therefore carry an alarm state while also being marked
                // invalid.
                if ((smokeValid & DeleteSymbolsParamter) == 1)
                {
                    smokeWarnInfo.IsSmokeAlarm = true;
                }
                else
                {
                    smokeWarnInfo.IsSmokeAlarm = false;
                }

                //风扇状态
                ValueInfo fanInfo;
                tempOffset = AddressMapping.FuncCard_FanSpeedOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllInfoAddr;
                // The fan count is the fixed FuncCard_FanNumOfMonitorCard, not the reply length.
                // Each speed is masked and multiplied by 50, so a raw 24 becomes 1200.
                for (int i = 0; i < AddressMapping.FuncCard_FanNumOfMonitorCard; i++)
                {
                    fanInfo = new ValueInfo();
                    ParseDataByLength(pack.Data, tempOffset + i * AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy, AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy, out fanValue);
                    fanInfo.IsValid = InfoIsValid(fanValue);
                    fanInfo.Value = (fanValue & DeleteValidParamter) * 50;
                    fanSpeedInfoList.Add(fanInfo);
                }

                //电压信息
                ValueInfo voltageInfo;
                tempOffset = AddressMapping.FuncCard_VoltageOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllInfoAddr;
                // The number of voltages is fixed by FuncCard_VoltageNumOfMonitorCard, unlike
                // FuncCard_ParseVoltageOfMonitorCard, which counts from the reply length. Each
                // masked reading is scaled by 0.1.
                for (int i = 0; i < AddressMapping.FuncCard_VoltageNumOfMonitorCard; i++)
                {
                    voltageInfo = new ValueInfo();
                    ParseDataByLength(pack.Data, tempOffset + i * AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy, AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy, out voltageValue);
                    voltageInfo.IsValid = InfoIsValid(voltageValue);
                    voltageInfo.Value = (voltageValue & DeleteValidParamter) * 0.1f;
                    valtageInfoList.Add(voltageInfo);
                }
            }

            return true;
        }

        /// <summary>
        /// 全局状态信息(也就是监视卡所有接入功能卡信息)(与上面类似)
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadMonitorCardAllStatus(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the monitor-card status block, whose size comes from
            // FuncCard_MonitorCardAllStatusOccupancy. The reply is decoded by
            // FuncCard_ParseMonitorCardAllStatus.
            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_MonitorCardAllStatusAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_MonitorCardAllStatusAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_MonitorCardAllStatusOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestReadData FuncCard_ReadMonitorCardAllStatus(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_MonitorCardAllStatusAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_MonitorCardAllStatusAddr;
            // This matches the overload above except for the 0x02, portAddr and funcCardAddr
            // routing arguments.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr,funcCardAddr, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_MonitorCardAllStatusOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Decodes the status block with the same field layout and scaling as
        /// FuncCard_ParseMonitorCardAllInfo. The differences are that offsets are relative to
        /// FuncCard_MonitorCardAllStatusAddr and there is no link-state check, so every field is
        /// always decoded once the packet passes.
        /// </summary>
        public static bool FuncCard_ParseMonitorCardAllStatus(PackageRequestReadData pack, out ValueInfo tempInfo, out ValueInfo humidityInfo, out SmokeAlarmInfo smokeWarnInfo, out List<ValueInfo> fanSpeedInfoList, out List<ValueInfo> valtageInfoList)
        {
            //初始化
            tempInfo = new ValueInfo();
            humidityInfo = new ValueInfo();
            smokeWarnInfo = new SmokeAlarmInfo();
            fanSpeedInfoList = new List<ValueInfo>();
            valtageInfoList = new List<ValueInfo>();

            //nova2数据包完整性校验           
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_MonitorCardAllStatusOccupancy))
            {
                return false;
            }

            int tempOffset = 0;
            int temp = (int)InformationError.None;
            int tempValue = 0;
            int humidity = (int)InformationError.None;
            int smokeValid = (int)InformationError.None;
            int fanValue = 0;
            int voltageValue = 0;

            //温度状态      
            tempOffset = AddressMapping.FuncCard_TempInfoOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllStatusAddr;
            // The same Scanner_ and FuncCard_ validity-length pairing as in the info parser
            // applies here, so the two constants must stay equal.
            ParseDataByLength(pack.Data, tempOffset, AddressMapping.Scanner_TempValidOfMonitorCardOccupancy, out temp);
            ParseDataByLength(pack.Data, AddressMapping.FuncCard_TempValidOfMonitorCardOccupancy + tempOffset, AddressMapping.FuncCard_TempValueOfMonitorCardOccupancy, out tempValue);
            tempInfo.IsValid = InfoIsValid(temp);
            tempInfo.Value = tempValue * 0.5f;
            if ((temp & DeleteSymbolsParamter) == 1)
            {
                tempInfo.Value = -tempInfo.Value;
            }

            //湿度状态信息      
            tempOffset = AddressMapping.FuncCard_HumiOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllStatusAddr;
            ParseDataByLength(pack.Data, tempOffset, AddressMapping.FuncCard_HumiOfMonitorCardOccupancy, out humidity);
            humidityInfo.IsValid = InfoIsValid(humidity);
            humidityInfo.Value = humidity & DeleteValidParamter;

            //烟雾报警信息状态   
            tempOffset = AddressMapping.FuncCard_SmokeWarningOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllStatusAddr;
            ParseDataByLength(pack.Data, tempOffset, AddressMapping.FuncCard_SmokeWarningOfMonitorCardOccupancy, out smokeValid);
            smokeWarnInfo.IsValid = InfoIsValid(smokeValid);
            // Sets IsSmokeAlarm to true only when the sign mask gives exactly 1. Every other value
            // sets it to false.
            if ((smokeValid & DeleteSymbolsParamter) == 1)
            {
                smokeWarnInfo.IsSmokeAlarm = true;
            }
            else
            {
                smokeWarnInfo.IsSmokeAlarm = false;
            }

            //风扇状态
            ValueInfo fanInfo;
            tempOffset = AddressMapping.FuncCard_FanSpeedOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllStatusAddr;
            // A raw fan value of 30 becomes 1500. A raw voltage below, masked to 240, becomes
            // 24.0.
            for (int i = 0; i < AddressMapping.FuncCard_FanNumOfMonitorCard; i++)
            {
                fanInfo = new ValueInfo();
                ParseDataByLength(pack.Data, tempOffset + i * AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy, AddressMapping.FuncCard_FanSpeedOfMonitorCardOccupancy, out fanValue);
                fanInfo.IsValid = InfoIsValid(fanValue);
                fanInfo.Value = (fanValue & DeleteValidParamter) * 50;
                fanSpeedInfoList.Add(fanInfo);
            }

            //电压信息
            ValueInfo voltageInfo;
            tempOffset = AddressMapping.FuncCard_VoltageOfMonitorCardAddr - AddressMapping.FuncCard_MonitorCardAllStatusAddr;
            for (int i = 0; i < AddressMapping.FuncCard_VoltageNumOfMonitorCard; i++)
            {
                voltageInfo = new ValueInfo();
                ParseDataByLength(pack.Data, tempOffset + i * AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy, AddressMapping.FuncCard_VoltageOfMonitorCardOccupancy, out voltageValue);
                voltageInfo.IsValid = InfoIsValid(voltageValue);
                voltageInfo.Value = (voltageValue & DeleteValidParamter) *0.1f;
                valtageInfoList.Add(voltageInfo);
            }

            return true;
        }

        /// <summary>
        /// Reads the card clock register, which is FuncCard_TimeOnFuncCardOccupancy bytes long.
        /// FuncCard_ParseTimeOnFuncCard decodes the reply.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadTimeOnFuncCard(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_TimeOnFuncCardAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_TimeOnFuncCardAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_TimeOnFuncCardOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestReadData FuncCard_ReadTimeOnFuncCard(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_TimeOnFuncCardAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_TimeOnFuncCardAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_TimeOnFuncCardOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// On any false return, timeOnfuncCard stays at midnight of the local current date and
        /// dayOfWeek stays Sunday. dayOfWeek is assigned only after the date has been built
        /// successfully.
        /// </summary>
        public static bool FuncCard_ParseTimeOnFuncCard(PackageRequestReadData pack, out DateTime timeOnfuncCard, out DayOfWeek dayOfWeek)
        {
            //初始化
            timeOnfuncCard = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            dayOfWeek = DayOfWeek.Sunday;

            //数据包完整性校验
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_TimeOnFuncCardOccupancy))
            {
                return false;
            }

            //星期1-7
            if (pack.Data[AddressMapping.FuncCard_TimeWeekDayStartIndex] < 1
                || pack.Data[AddressMapping.FuncCard_TimeWeekDayStartIndex] > 7)
            {
                // The weekday byte is range-checked before BCD conversion. For 1 to 7 the raw byte
                // and its BCD value are the same, so the check holds either way.
                return false;
            }

            // Each field is BCD, so 0x25 reads as 25. The year byte is added to YearBaseValue. A
            // BCD month, day or hour outside the range DateTime accepts makes this constructor
            // throw ArgumentOutOfRangeException, and the method then returns false.
            try
            {
                timeOnfuncCard = new DateTime(YearBaseValue + BCD2INT(pack.Data[AddressMapping.FuncCard_TimeYearStartIndex]), BCD2INT(pack.Data[AddressMapping.FuncCard_TimeMonthStartIndex]), BCD2INT(pack.Data[AddressMapping.FuncCard_TimeDayStartIndex])
                                        , BCD2INT(pack.Data[AddressMapping.FuncCard_TimeHourStartIndex]), BCD2INT(pack.Data[AddressMapping.FuncCard_TimeMinuteStartIndex]), BCD2INT(pack.Data[AddressMapping.FuncCard_TimeSecondStartIndex]));
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            // The card counts weekdays from 1, while DayOfWeek starts at Sunday as 0. So 1 maps to
            // Sunday and 7 maps to Saturday.
            dayOfWeek = (DayOfWeek)(BCD2INT(pack.Data[AddressMapping.FuncCard_TimeWeekDayStartIndex]) - 1);
            return true;
        }

        public static PackageRequestWriteData FuncCard_SetTimeOnFuncCard(string portName, byte addr, int timeout, string tag, bool bBroadcast, DateTime timeOnfuncCard, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBuffer = null;
            // MakeTimeOnFuncCardBytes fills dataBuffer from the given DateTime. The buffer is sent
            // as FuncCard_TimeOnFuncCardOccupancy bytes to the same register the read methods use.
            MakeTimeOnFuncCardBytes(timeOnfuncCard, out dataBuffer);

            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_TimeOnFuncCardAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_TimeOnFuncCardAddr;
            // bBroadcast is forwarded unchanged into the write packet, together with the clock
            // bytes.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0,
                                                                            Addr_8, Addr_16, 0, timeout,
                                                                            tag, bBroadcast, dataBuffer, AddressMapping.FuncCard_TimeOnFuncCardOccupancy,
                                                                            beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestWriteData FuncCard_SetTimeOnFuncCard(string portName, byte addr, byte portAddr, ushort funcCardAddr, int timeout, string tag, bool bBroadcast,DateTime timeOnfuncCard, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBuffer = null;
            // This matches the overload above except for the 0x02, portAddr and funcCardAddr
            // routing arguments.
            MakeTimeOnFuncCardBytes(timeOnfuncCard, out dataBuffer);

            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_TimeOnFuncCardAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_TimeOnFuncCardAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr,
                                                                            Addr_8, Addr_16, 0, timeout,
                                                                            tag, bBroadcast, dataBuffer, AddressMapping.FuncCard_TimeOnFuncCardOccupancy,
                                                                            beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestReadData FuncCard_ReadPowerPortCtrl(string portName, byte addr, int powerIndex, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Each power port has its own register, found at the base plus powerIndex times the
            // port size. For example, index 2 with a port size of 1 gives base plus 2. The sum is
            // computed as an int before splitting, so a carry past 16 bits lands in Addr_8.
            ushort Addr_8 = (ushort)((AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy) >> 16);
            ushort Addr_16 = (ushort)(AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_PowerPortCtrlOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestReadData FuncCard_ReadPowerPortCtrl(string portName, byte addr, byte portAddr, ushort funcCardAddr, int powerIndex, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort Addr_8 = (ushort)((AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy) >> 16);
            ushort Addr_16 = (ushort)(AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy);
            // This matches the overload above except for the 0x02, portAddr and funcCardAddr
            // routing arguments. The port address is computed the same way.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr,funcCardAddr, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_PowerPortCtrlOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Maps the port register to a power mode: 0 reads as PowerUp and any other value as
        /// PowerDown. PowerDown is also what callers see when the packet fails the check.
        /// </summary>
        public static bool FuncCard_ParsePowerPortCtrl(PackageRequestReadData pack, out PowerOperateType powerCtrlMode)
        {
            powerCtrlMode = PowerOperateType.PowerDown;

            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_PowerPortCtrlOccupancy))
            {
                return false;
            }

            int data;
            // ParseData reads the value from the whole reply packet, which the read request sizes
            // to exactly one port register.
            ParseData(pack, out data);
            if (data == 0)
            {
                powerCtrlMode = PowerOperateType.PowerUp;
            }
            else
            {
                powerCtrlMode = PowerOperateType.PowerDown;
            }

            return true;
        }

        /// <summary>
        /// 开关指定功能卡的指定电源口
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="powerIndex"></param>
        /// <param name="powerCtrlMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData FuncCard_SetPowerPortCtrl(string portName, byte addr, int timeout, string tag, bool bBroadcast, int powerIndex, PowerOperateType powerCtrlMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBuffer;
            // The enum's numeric value is written directly into a buffer of one port-register
            // size. Because the parser reads 0 back as PowerUp, the numeric values of
            // PowerOperateType decide what the card actually receives.
            PatchDataWithoutUnLockCodes(out dataBuffer, AddressMapping.FuncCard_PowerPortCtrlOccupancy, (int)powerCtrlMode);

            ushort Addr_8 = (ushort)((AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy) >> 16);
            ushort Addr_16 = (ushort)(AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy);
            // The port register address is computed the same way as in FuncCard_ReadPowerPortCtrl,
            // so a given powerIndex reads and writes the same register.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0,
                                                                            Addr_8, Addr_16, 0, timeout,
                                                                            tag, bBroadcast, dataBuffer, AddressMapping.FuncCard_PowerPortCtrlOccupancy,
                                                                            beginRequestEvent, recvReplyEvent);
            return pack;
        }

        public static PackageRequestWriteData FuncCard_SetPowerPortCtrl(string portName, byte addr,byte portAddr,ushort funcCardAddr, int timeout, string tag, bool bBroadcast, int powerIndex, PowerOperateType powerCtrlMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] dataBuffer;
            // This matches the overload above except for the 0x02, portAddr and funcCardAddr
            // routing arguments.
            PatchDataWithoutUnLockCodes(out dataBuffer, AddressMapping.FuncCard_PowerPortCtrlOccupancy, (int)powerCtrlMode);

            ushort Addr_8 = (ushort)((AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy) >> 16);
            ushort Addr_16 = (ushort)(AddressMapping.FuncCard_PowerPortCtrlAddr + powerIndex * AddressMapping.FuncCard_PowerPortCtrlOccupancy);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr,
                                                                            Addr_8, Addr_16, 0, timeout,
                                                                            tag, bBroadcast, dataBuffer, AddressMapping.FuncCard_PowerPortCtrlOccupancy,
                                                                            beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取指定功能卡所有电源端口的开关机状态
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData FuncCard_ReadAllPowerPortCtrl(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Starts at the register for index 0 and reads the port size times
            // FuncCard_PowerPortCtrlNum bytes in one request. The reply therefore holds every
            // port's register back to back, with the same stride used for powerIndex above.
            ushort Addr_8 = (ushort)(AddressMapping.FuncCard_PowerPortCtrlAddr >> 16);
            ushort Addr_16 = (ushort)AddressMapping.FuncCard_PowerPortCtrlAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0, Addr_8, Addr_16, 0, timeout, tag, AddressMapping.FuncCard_PowerPortCtrlOccupancy * AddressMapping.FuncCard_PowerPortCtrlNum, beginRequestEvent, recvReplyEvent);
            return pack;
        }
    }
}
