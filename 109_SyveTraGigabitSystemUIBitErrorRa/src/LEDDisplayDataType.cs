/*
 * Supports a bit-error-rate monitoring grid: screen and scan-board binding objects carry the
 * position and serial-port data that the grid layout uses, and ScanCarInfo identifies one scan
 * board by its sender, port and connect indices. CommonDatas first narrows the raw request records
 * to the scan boards of one screen, matching the serial port name and then the three indices. It
 * then copies a matching record into a ScanCarInfo's MonitorData. StatisticsMonitorInfo and
 * GetMonitorColorAndValue classify that MonitorData with the same checks in the same order: null,
 * failed request, unsupported, nonzero error count, and otherwise normal. The result is a state
 * enum value, a display color, and notice strings.
 */
namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// Screen层级容器类，用来生成GridLayout结构的IGridBiningObject对象。
    /// </summary>
    public class ScreenGridBindObj : IGridBiningObject
    {
        /// <summary>
        /// 大屏索引
        /// </summary>
        public byte ScreenIndex;

        /// <summary>
        /// 获取Grid类型，区分显示时使用。
        /// </summary>
        public GridType Type
        {
            // The fixed ScreenGrid value lets display code tell a screen-level cell apart from a
            // scan-board cell.
            get { return GridType.ScreenGrid; }
        }

        /// <summary>
        /// Screen对应的串口名称
        /// </summary>
        public string CommPortName = "";

        /// <summary>
        /// Screen在容器中的显示范围，用于Grid显示。
        /// </summary>
        public System.Drawing.Rectangle ScreenRect = System.Drawing.Rectangle.Empty;

        /// <summary>
        /// 检查当前大屏是否有一个扫描卡被选中。
        /// </summary>
        public bool ScreenIsValid = true;
    }

    /// <summary>
    /// ScanCar层级容器类，用来生成GridLayout结构的IGridBiningObject对象。
    /// </summary>
    public class ScanBoardGridBindObj : IGridBiningObject
    {
        /// <summary>
        /// 获取Grid类型，区分显示时使用。
        /// </summary>
        public GridType Type
        {
            // The fixed ScanBoardGird value marks this object as a scan-board cell for the grid
            // display.
            get { return GridType.ScanBoardGird; }
        }

        /// <summary>
        /// ScanCar在Screen中的行列位置、显示位置、以及X坐标在屏体中的起始位置和X坐标在屏体中的终止位置
        /// </summary>
        public ScanCarInfo ScanBoardAndMonitorInfo = new ScanCarInfo();
    }

    /// <summary>
    /// 定义单个大屏中的箱门数量、电源电压范围及接收卡故障信息
    /// </summary>
    public class StatisticsMonitorInfo
    {
        /// <summary>
        /// 大屏可支持检测箱体门数量，只有等于CurCabintDoorCount时箱体门才存在开状态报警
        /// </summary>
        public static byte CurCabintDoorCount = 1;
        /// <summary>
        /// 电源电压最大值[超过这个电压值就报警]
        /// </summary>
        public static readonly float MAXSUPPLYVOLTAGE = (float)5.5;
        /// <summary>
        /// 电源电压最小值[小于这个电压值就报警]
        /// </summary>
        public static readonly float MINXSUPPLYVOLTAGE = (float)3.3;

        /// <summary>
        /// 获取接收卡的故障信息    
        /// </summary>
        public static void GetSBStatusFaultInfo(MonitorBitErrorRateData monitorData,
                                                out CommonStaticValue.BitErrorRateStateType resType,
                                                out int bitErrorRateCount)
        {
            // Both out values are set before any return; the count stays 0 in every case except
            // Exist.
            bitErrorRateCount = 0;

            // NoSupport is the default, so a null monitorData leaves the method reporting
            // NoSupport.
            resType = CommonStaticValue.BitErrorRateStateType.NoSupport;

            if (null == monitorData)
            {
                return;
            }

            // A failed request is checked before support, so a failed read reports ReadFailure
            // even when IsSupportBER is false.
            if (!monitorData.IsSuccessRequest)
            {
                resType = CommonStaticValue.BitErrorRateStateType.ReadFailure;
                return;
            }

            if (!monitorData.IsSupportBER)
            {
                resType = CommonStaticValue.BitErrorRateStateType.NoSupport;
                return;
            }

            // Any nonzero value, negative ones included, counts as Exist; for example BitErrorRate
            // 7 gives Exist with a count of 7.
            if (monitorData.BitErrorRate != 0)
            {
                bitErrorRateCount = monitorData.BitErrorRate;
                resType = CommonStaticValue.BitErrorRateStateType.Exist;
                return;
            }

            resType = CommonStaticValue.BitErrorRateStateType.Normal;
        }
    }

    /// <summary>
    /// 获取监控界面中改变监控值显示颜色值属性的函数
    /// </summary>
    public class GetMonitorColorAndValue
    {
        /// <summary>
        /// 获取单个接收卡的监控状态颜色和故障提示的状态值
        /// </summary>
        public static void GetSBStatusColorAndStr(MonitorBitErrorRateData monitorData,
                                                  ref System.Drawing.Color clr)
        {
            // Colors follow the same order as GetSBStatusFaultInfo: null or unsupported gives
            // gray, a failed request gives red, a nonzero error count gives yellow, and otherwise
            // green. The caller's incoming color is always overwritten.
            clr = System.Drawing.Color.Gray;

            if (null == monitorData)
            {
                clr = System.Drawing.Color.Gray;
                return;
            }

            if (!monitorData.IsSuccessRequest)
            {
                clr = System.Drawing.Color.Red;
                return;
            }

            if(!monitorData.IsSupportBER)
            {
                clr = System.Drawing.Color.Gray;
                return;
            }

            if (0 != monitorData.BitErrorRate)
            {
                clr = System.Drawing.Color.Yellow;
                return;
            }

            clr = System.Drawing.Color.Green;
        }

        /// <summary>
        /// 获取关于接收卡故障信息的公告栏状态值和故障项
        /// </summary>
        public static System.Collections.Generic.List<string> GetSBStatusNoticeStr(
                                                MonitorBitErrorRateData monitorData)
        {
            // The list holds one line, or two when bit errors exist.
            System.Collections.Generic.List<string> listInfo =
                new System.Collections.Generic.List<string>();

            int bitErrorRateCount = 0;

            // The first line starts with the label in DisplayTypeStr[0] followed by a colon.
            string strInfo = CommonStaticValue.DisplayTypeStr[0] + ":";

            CommonStaticValue.BitErrorRateStateType resType = CommonStaticValue.BitErrorRateStateType.NoSupport;

            StatisticsMonitorInfo.GetSBStatusFaultInfo(monitorData, out resType, out bitErrorRateCount);

            // The enum's integer value indexes BitErrorRateState, so that array needs an entry for
            // every state that GetSBStatusFaultInfo can return.
            strInfo += CommonStaticValue.BitErrorRateState[(int)resType];

            listInfo.Add(strInfo);

            // For Exist a second line adds the count; for example 12 errors gives the Exist text
            // followed by ":12".
            if (resType == CommonStaticValue.BitErrorRateStateType.Exist)
            {
                string strtemp = CommonStaticValue.BitErrorRateState[(int)resType] + ":";

                strtemp += bitErrorRateCount.ToString();

                listInfo.Add(strtemp);
                return listInfo;
            }

            return listInfo;
        }
    }

    /// <summary>
    /// Pairs a scan board's region info with an error count.
    /// </summary>
    public class ScanBitErrorRateRegionInfo
    {
        /// <summary>
        /// 扫描板信息
        /// </summary>
        public ScanBoardRegionInfo ScanBordInfo { set; get; }


        public int BitErrorRateCount;
    }

    /// <summary>
    /// BitErrorRate 扫描板监控数据
    /// </summary>
    public class MonitorBitErrorRateData
    {
        /// <summary>
        /// These three values are copied from a request record by
        /// IntegratedMonitoBitErrorRateDataForScanCarInfo.
        /// </summary>
        public bool IsSupportBER { set; get; }

        public bool IsSuccessRequest { set; get; }

        public int BitErrorRate { set; get; }
    }
    
    public class ScanCarInfo
    {
        /// <summary>
        /// Separator placed between the index parts of SBAddress and SBRectKey.
        /// </summary>
        private static readonly char SCANBORDADDR_SEPERATE = '-';

        /// <summary>
        /// Stays null until IntegratedMonitoBitErrorRateDataForScanCarInfo finds a matching record,
        /// and a null value is shown as gray.
        /// </summary>
        public MonitorBitErrorRateData MonitorData { set; get; }

        private MonitorBitErrorRateData _monitorData;

        /// <summary>
        /// ScanCar X坐标索引
        /// </summary>
        public int SBColIndex{ set; get; }

        /// <summary>
        /// ScanCar Y坐标索引
        /// </summary>
        public int SBRowIndex{ set; get; }

        /// <summary>
        /// 串口名
        /// </summary>
        public string CommPortName { set; get; }

        /// <summary>
        /// 大屏ID
        /// </summary>
        public byte ScreenIndex { set; get; }

        /// <summary>
        /// 扫描板信息
        /// </summary>
        public ScanBoardRegionInfo ScanBordInfo = null;

        /// <summary>
        /// Format slot {0} is the separator and is placed between the indices; for example sender
        /// 1, port 2 and connect 3 give "1-2-3". Without region info the result is null.
        /// </summary>
        public string SBAddress
        {
            get
            {
                if (null == ScanBordInfo)
                {
                    return null;
                }

                return string.Format("{1}{0}{2}{0}{3}",
                    SCANBORDADDR_SEPERATE,
                    ScanBordInfo.SenderIndex,
                    ScanBordInfo.PortIndex,
                    ScanBordInfo.ConnectIndex);
            }
        }


        /// <summary>
        /// Puts the port name in front of the SBAddress parts, for example "COM3-1-2-3", so boards
        /// with equal indices on different ports get distinct keys. ScanBordInfo must be set before
        /// this property is read.
        /// </summary>
        public string SBRectKey
        {
            get 
            {
                return string.Format("{1}{0}{2}{0}{3}{0}{4}", SCANBORDADDR_SEPERATE, 
                    CommPortName,
                    ScanBordInfo.SenderIndex, 
                    ScanBordInfo.PortIndex, 
                    ScanBordInfo.ConnectIndex);
            }
        }

        /// <summary>
        /// 克隆函数，如果克隆失败返回null
        /// </summary>
        public object Clone()
        {
            // Builds an empty instance and fills it through CopyTo; a false result from CopyTo
            // makes Clone return null.
            ScanCarInfo info = new ScanCarInfo();

            bool res = CopyTo(info);

            if (!res)
            {
                return null;
            }

            return info;
        }


        /// <summary>
        /// 把当前对象Copy到obj中
        /// </summary>
        public bool CopyTo(object obj)
        {
            // A null or non-ScanCarInfo target returns false and nothing is written.
            if (!(obj is ScanCarInfo))
            {
                return false;
            }

            ScanCarInfo dest = (ScanCarInfo)obj;

            // Only the indices, port name, screen index and region info are copied; MonitorData is
            // not, so a clone starts without monitor data.
            dest.SBColIndex = SBColIndex;

            dest.SBRowIndex = SBRowIndex;

            dest.CommPortName = CommPortName;

            dest.ScreenIndex = ScreenIndex;

            if (null != ScanBordInfo)
            {
                // Uses ScanBoardRegionInfo.Clone rather than assigning the same reference to the
                // destination.
                dest.ScanBordInfo = (SyveTra.GigabitSystem.Common.ScanBoardRegionInfo)ScanBordInfo.Clone();
            }
            else
            {
                dest.ScanBordInfo = null;
            }

            return true;
        }
    }

    /// <summary>
    /// 公用数据类
    /// </summary>
    public class CommonDatas
    {
        /// <summary>
        /// 获取制定大屏的所有接收卡的状态信息
        /// </summary>
        public static bool GetCurrentScreenAllBitErrorRateInfo(
            string screenSN,
            System.Collections.Generic.List<SyveTra.GigabitSystem.BERDetection.ScreenDisplay> screenDisplays,
            System.Collections.Generic.List<SyveTra.GigabitSystem.BERDetection.BitErrorRateRequestData> bitErrorRateRequestDataList,
            out System.Collections.Generic.List<SyveTra.GigabitSystem.BERDetection.BitErrorRateRequestData> screenScanBitErrorRateList,
            out int berCount,
            out int scanCount)
        {
            // The counters and the output list are reset on every call, so the results never carry
            // values over from an earlier call.
            berCount = 0;
            scanCount = 0;

            screenScanBitErrorRateList =
                    new System.Collections.Generic.List<SyveTra.GigabitSystem.BERDetection.BitErrorRateRequestData>();

            // The search is nested: the screen with a matching serial number, then each of its LED
            // displays, then each request record whose CommPort equals the display's ComeName,
            // then each region of that display with matching indices.
            foreach (SyveTra.GigabitSystem.BERDetection.ScreenDisplay screenDisplay in
                                                                        screenDisplays)
            {
                if (screenDisplay.ScreenSN == screenSN) //查找找到对应的屏体
                {
                    foreach (SyveTra.GigabitSystem.BERDetection.LEDDisplay ledDisplay in
                                                                 screenDisplay.LedDisplayInfoList)
                    {
                        foreach (SyveTra.GigabitSystem.BERDetection.BitErrorRateRequestData bitErrorRateData in
                                                                                bitErrorRateRequestDataList)
                        {
                            if (bitErrorRateData.CommPort == ledDisplay.ComeName)//查找对应的串口
                            {
                                foreach (SyveTra.GigabitSystem.Common.ScanBoardRegionInfo
                                    scanInfo in ledDisplay.ScanBoardRegionInfoList)
                                {
                                    // The request's ScanIndex is compared with the region's
                                    // ConnectIndex, while sender and port indices are compared by
                                    // name.
                                    if (scanInfo.PortIndex   == bitErrorRateData.PortIndex && 
                                        scanInfo.SenderIndex == bitErrorRateData.SenderIndex &&
                                        scanInfo.ConnectIndex== bitErrorRateData.ScanIndex)//查找对应的扫描卡信息
                                    {
                                        // Counts region matches rather than distinct records, so a
                                        // record that matches two regions is counted and added
                                        // twice.
                                        scanCount++;

                                        // Only supported, successful reads add to the total; for
                                        // example records with 3 errors, 5 errors but a failed
                                        // read, and 2 errors give berCount 5.
                                        if (bitErrorRateData.IsSupportBER && bitErrorRateData.IsSuccessRequest)
                                        {
                                            berCount += bitErrorRateData.BitErrorRate;
                                        }

                                        screenScanBitErrorRateList.Add(bitErrorRateData);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (null != screenScanBitErrorRateList)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 把一个扫描板的监控状态数据整合到扫描板显示容器中
        /// </summary>
        public static bool IntegratedMonitoBitErrorRateDataForScanCarInfo(
            ScanCarInfo scanBoardMonitorInfo,
            System.Collections.Generic.List<SyveTra.GigabitSystem.BERDetection.BitErrorRateRequestData>
            screenScanBitErrorRateList)
        {
            // With a null list the method returns false and MonitorData is left unchanged.
            if (null == screenScanBitErrorRateList)
            {
                return false;
            }

            foreach (SyveTra.GigabitSystem.BERDetection.BitErrorRateRequestData bitErrorData in
                                                            screenScanBitErrorRateList)
            {
                // Only the three indices are compared, not the port name, so the list passed in
                // decides which screen's boards can match. Each match replaces MonitorData with a
                // new object, so the last matching record wins.
                if (bitErrorData.ScanIndex == 
                    scanBoardMonitorInfo.ScanBordInfo.ConnectIndex &&
                    bitErrorData.SenderIndex == scanBoardMonitorInfo.ScanBordInfo.SenderIndex &&
                    bitErrorData.PortIndex == scanBoardMonitorInfo.ScanBordInfo.PortIndex)
                {
                    scanBoardMonitorInfo.MonitorData = new MonitorBitErrorRateData();

                    scanBoardMonitorInfo.MonitorData.IsSupportBER = bitErrorData.IsSupportBER;

                    scanBoardMonitorInfo.MonitorData.IsSuccessRequest = bitErrorData.IsSuccessRequest;

                    scanBoardMonitorInfo.MonitorData.BitErrorRate = bitErrorData.BitErrorRate;
                }
            }

            // Returns true for any non-null list, even when no record matched and MonitorData is
            // left unchanged.
            return true;
        }
    }
}
