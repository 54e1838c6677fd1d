/*
 * Runs dead-pixel detection on a whole LED display or on one scan board through a
 * DetectPointPerformer and passes on its completion events as this class's own events.
 * InitAccesser must run first: it creates the performer for one COM port and gives it the server
 * proxy, and both StartCheck overloads use that performer without checking it. Each StartCheck
 * re-attaches the two relay handlers and then starts detection, and a start error is reported
 * through OnALLSpotCheckComplate with IsSucess false. GetSpotCheckConfig builds detection
 * parameters from the saved point-detect config file.
 */
using Monitor.HWAccesser.Common;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.Message.Client;
using ServerProxy;
using System;
using System.Threading;


namespace Monitor.HWAccesser
{
    public class SpotCheckAccesser:BaseAccesser
    {
        /// <summary>
        /// Null until InitAccesser runs; each later InitAccesser call replaces it with a new
        /// performer.
        /// </summary>
        DetectPointPerformer _detectpoint;
        public event EventHandler<ALLSpotCheckComplateEventArgs> OnALLSpotCheckComplate;
        public event EventHandler<ScanBDCheckComplateEventArgs> OnOneScanBDCheckComplate;
        public readonly string PointDetectConfigFileName = ConstValue.CONFIG_FOLDER + "PointDetectConfig.ini";
        public SpotCheckAccesser()
        {

        }
        /// <summary>
        /// 初始化一个测试点的实例
        /// </summary>
        /// <param name="com"></param>
        public void InitAccesser(string com)
        {
            // RamTable.bin is loaded from the CommonData folder in the parent of the application's
            // base directory.
            _detectpoint = new DetectPointPerformer(AppDomain.CurrentDomain.BaseDirectory + "..\\CommonData\\RamTable.bin");
            _detectpoint.ServerProxy = Proxy.GetRealProxy() as SyveTra.Message.Client.ILCTServerBaseProxy;
            _detectpoint.SelectedPortName = com;
        }
        private void _detectpoint_CompletedDetectAllScanBdEvent(object sender, CompletedDetectAllScanBdEventArgs e)
        {
            if (OnALLSpotCheckComplate != null)
            {
                // ComplateCount carries the performer's succeeded count and TotleSpotCheck its
                // total. For example, 18 succeeded out of 20 gives 18 and 20, and IsSucess is true
                // even though some failed.
                OnALLSpotCheckComplate(this, new ALLSpotCheckComplateEventArgs() { IsSucess=true, ComplateCount=e.SucceedCount,TotleSpotCheck=e.TotalDetectCount });
            }
        }
        private void _detectpoint_CompletedDetectOneScanBdEvent(object sender, CompletedDetectOneScanBdEventArgs e)
        {
            if (OnOneScanBDCheckComplate != null)
            {
                // Per-board result: the success flag, the board region and its error-point info
                // are passed on unchanged.
                OnOneScanBDCheckComplate(this, new ScanBDCheckComplateEventArgs() { IsSucess=e.IsDetectedSuccessful, ScanBDRegion=e.ScanBdInfo, ErrorPointInfo = e.ErrorPointInfo});
            }
        }
        /// <summary>
        /// 校测一个ILEDIsplayInfo
        /// </summary>
        /// <param name="configParams"></param>
        /// <param name="olddisplay"></param>
        public void StartCheck(DetectConfigParams configParams, ILEDDisplayInfo olddisplay)
        {
            // Removing before adding keeps exactly one subscription of each handler however often
            // StartCheck runs on the same performer; removing a handler that is not attached does
            // nothing.
            _detectpoint.CompletedDetectOneScanBdEvent -= _detectpoint_CompletedDetectOneScanBdEvent;
            _detectpoint.CompletedDetectAllScanBdEvent -= _detectpoint_CompletedDetectAllScanBdEvent;
            _detectpoint.CompletedDetectOneScanBdEvent += _detectpoint_CompletedDetectOneScanBdEvent;
            _detectpoint.CompletedDetectAllScanBdEvent += _detectpoint_CompletedDetectAllScanBdEvent;
            DetectPointError points = _detectpoint.DetectPoint(olddisplay, configParams);
            // Only a failed start is reported here, with IsSucess false and both counts left at 0.
            // After a successful start, results arrive through the performer's events.
            if (points != DetectPointError.Success)
            {
                if (OnALLSpotCheckComplate != null)
                {
                    OnALLSpotCheckComplate(this, new ALLSpotCheckComplateEventArgs() { IsSucess = false });
                }
            }
 
        }
        /// <summary>
        /// 校测指定扫描板的坏点
        /// </summary>
        /// <param name="configParams"></param>
        /// <param name="address"></param>
        public void StartCheck(DetectConfigParams configParams, ScanBoardRegionInfo address)
        {
            _detectpoint.CompletedDetectOneScanBdEvent -= _detectpoint_CompletedDetectOneScanBdEvent;
            _detectpoint.CompletedDetectAllScanBdEvent -= _detectpoint_CompletedDetectAllScanBdEvent;
            _detectpoint.CompletedDetectOneScanBdEvent += _detectpoint_CompletedDetectOneScanBdEvent;
            _detectpoint.CompletedDetectAllScanBdEvent += _detectpoint_CompletedDetectAllScanBdEvent;
            DetectPointError points  = _detectpoint.DetectPoint(address, configParams);
            if (points != DetectPointError.Success)
            {
                if (OnALLSpotCheckComplate != null)
                {
                    OnALLSpotCheckComplate(this, new ALLSpotCheckComplateEventArgs() { IsSucess = false });
                }
            }

        }

        /// <summary>
        /// 获取坏点检测的参数
        /// </summary>
        /// <param name="com"></param>
        /// <param name="screenIndex"></param>
        /// <returns></returns>
        public DetectConfigParams GetSpotCheckConfig(string com, int screenIndex, VirtualModeType vtype, ChipType cype)
        {
            ProgramConfig c;
            ProgramConfig.LoadConfigFile(PointDetectConfigFileName, out c);
            // Null is returned when the file holds no configs at all, or none for this COM, screen
            // index and chip type.
            if (c.PointDetectConfigDict != null && c.PointDetectConfigDict.Count>0)
            {
                string key = PointDetectConfig.GetKey(com, screenIndex, cype);
                if (c.PointDetectConfigDict.ContainsKey(key))
                {
                    PointDetectConfig detectconfig = c.PointDetectConfigDict[key];
                    bool isvirtual = false;
                    // Only the WidthSuper and WidthLow modes count as virtual.
                    if (vtype == VirtualModeType.WidthSuper || vtype == VirtualModeType.WidthLow)
                    {
                        isvirtual = true;
                    }
                    HWDetectPointType detectype= HWDetectPointType.DetectSingle;
                    // Smart and any type not listed map to single-point detection; only liangdian
                    // selects bright detection.
                    switch (detectconfig.DetectType)
                    {
                        case DetectPointType.Smart:
                            detectype = HWDetectPointType.DetectSingle;
                            break;
                        case DetectPointType.liangdian:
                            detectype = HWDetectPointType.DetectBright;
                            break;
                        default:
                            detectype = HWDetectPointType.DetectSingle;
                            break;
                    }
                    // Gain steps are shifted left by 2, which multiplies them by 4, and then cast
                    // to byte, so only steps 0 to 63 keep their value. Step 5 gives 20, while step
                    // 64 gives 256, which the cast turns into 0.
                    byte red = (byte)(detectconfig.DetectRedGainStep << 2);
                    byte green = (byte)(detectconfig.DetectGreenGainStep << 2);
                    byte blue = (byte)(detectconfig.DetectBlueGainStep << 2);
                    DetectConfigParams configParams = new DetectConfigParams(cype, isvirtual, detectconfig.DetectThreshold,detectype , detectconfig.IsUseGain, red, green, blue, red);
                    return configParams;
                }
                return null;
            }
            return null;
        }
    }
    /// <summary>
    /// Raised with real counts when the performer finishes all boards, and with only IsSucess false
    /// when either StartCheck fails to start.
    /// </summary>
    public class ALLSpotCheckComplateEventArgs : EventArgs
    {
        public bool IsSucess
        {
            get;
            set;
        }
        /// <summary>
        /// 完成数量
        /// </summary>
        public int ComplateCount
        {
            get;
            set;
        }
        /// <summary>
        /// 检测总数量
        /// </summary>
        public int TotleSpotCheck
        {
            get;
            set;
        }
    }
}
