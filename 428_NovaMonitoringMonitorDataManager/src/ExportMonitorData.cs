/*
 * Holds monitoring data shared across the program: a registration request, screen topology, module
 * uploads, monitor packets, update configuration and one device info record. Instance() lazily
 * creates a shared ExportMonitorData. Most properties hand out and replace their backing objects
 * directly. setMonitorData and getMonitorData form a handshake through the FreshStatus flag: the
 * setter stores a list and raises the flag, and the getter waits for it, lowers it and returns the
 * list.
 */
using System.Collections.Generic;
using Nova.Monitoring.Common;
using Nova.Care.Service;
using Nova.Monitoring.ColudSupport;

/// <summary>
/// Plain bag of device configuration values, with no checks on any field.
/// </summary>
public class UpdataConfigInfo
{
    public string mac;
    public string sn_num;
    public int led_height;
    public int led_width;
    public string card_num;
    public bool IsSupportPointDetect;//是否支持单点检测
    public bool IsSupportAutoBrightness;//是否支持自动调节亮度
    public int PointCount;//检测点数
    public bool IsSupperScreen;//是否为大屏，即非自研卡
}

namespace Nova.Monitoring.MonitorDataManager
{
    public class RcdeviceInfo
    {
        public string Identifier { get; set; }
        public string Timestamp { get; set; }
        public string SequenceNumber { get; set; }
        public string DataPointCollection;
        [Newtonsoft.Json.JsonIgnore]
        public Dictionary<string, string> DataPointCollectionDic { get { return dataPointCollection; } }
        Dictionary<string,string> dataPointCollection =new Dictionary<string,string>();
    }

    public sealed class ExportMonitorData
    {
        private static ExportMonitorData _instance = null;
        private static object _lock = new object();

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once created, and the inner test
        /// stops two threads that both saw null from each building an instance.
        /// </summary>
        public static ExportMonitorData Instance()
        {
            if (_instance == null)
            {
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = new ExportMonitorData();
                    }
                }
            }

            return _instance;
        }

        /// <summary>
        /// Public, so an object built here shares no state with the one from Instance().
        /// </summary>
        public ExportMonitorData()
        {
        }

        LedRegistationRequest _LedRegistationRequest = new LedRegistationRequest();
        public bool IsAsyncDevice = false;
        public LedRegistationRequest register
        {
            get { return _LedRegistationRequest; }
            set { _LedRegistationRequest = value; }
        }

        ScreenInfoUpLoadRequest _screenInfoUpLoadRequest = new ScreenInfoUpLoadRequest();
        public ScreenInfoUpLoadRequest topologyData
        {
            get { return _screenInfoUpLoadRequest; }
            set { _screenInfoUpLoadRequest = value; }
        }

        List<ModuleUploadRequest> _ModuleUploadRequest = new List<ModuleUploadRequest>();
        public List<ModuleUploadRequest> modulesData
        {
            get { return _ModuleUploadRequest; }
            set { _ModuleUploadRequest = value; }
        }

        List<WebPacketData> _WebPacketData = new List<WebPacketData>();
        public List<WebPacketData> monitorData
        {
            get { return _WebPacketData; }
            set { _WebPacketData = value; }
        }

        public bool _bFreshStatus;
        public bool FreshStatus
        {
            get { return _bFreshStatus; }
            set { _bFreshStatus = value; }
        }
        /// <summary>
        /// Stores the caller's list reference, then raises the flag a waiting getMonitorData looks
        /// for.
        /// </summary>
        public void setMonitorData(List<WebPacketData> value)
        {
            _WebPacketData = value;
            _bFreshStatus = true;
        }
        /// <summary>
        /// Polls every 10 ms, at most 500 times (about 5 s). On timeout it still returns the last
        /// stored list, so the caller cannot tell stale data from fresh.
        /// </summary>
        public List<WebPacketData> getMonitorData()
        {
            int iTimeOut = 500;
            while (!_bFreshStatus)
            {
                System.Threading.Thread.Sleep(10);
                if (--iTimeOut == 0)
                    break;
            }
            // Lowering the flag makes the next call wait for another setMonitorData.
            _bFreshStatus = false;
            return _WebPacketData;
        }

        UpdataConfigInfo _updateConf = new UpdataConfigInfo();
        public UpdataConfigInfo updateConf
        {
            get { return _updateConf; }
            set { _updateConf = value; }
        }

        private RcdeviceInfo rcdeviceInfo = new RcdeviceInfo();

        public RcdeviceInfo RcdeviceInfo
        {
            get { return rcdeviceInfo; }
            set { rcdeviceInfo = value; }
        }
    }
}
