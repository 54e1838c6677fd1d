/*
 * Holds one shared set of data for the upper layers: the registration request, screen topology,
 * module parameters, monitor packets, update config and device info. Each object starts as an
 * empty instance and is replaced through its setter. Monitor packets also go through a handshake.
 * setMonitorData stores the list and raises a refresh flag. getMonitorData waits for that flag,
 * then clears it, so each store is normally matched by one read. UpdataConfigInfo is a plain
 * record of screen and card settings.
 */
using Nova.Care.Service;
using Nova.Monitoring.Common;
using Nova.Monitoring.SystemMessageManager;
using System.Collections.Generic;
using System.Threading;
namespace Nova.Monitoring.MonitorDataManager
{
    public sealed class ExportMonitorData
    {
        #region 按订阅公开方法
        #region Subscriber:IDeviceRegister
        /// <summary>
        /// Default instances mean readers get an empty object rather than null before any producer
        /// assigns one.
        /// </summary>
        private LedRegistationRequest _LedRegistationRequest = new LedRegistationRequest();
        public LedRegistationRequest register
        {
            get { return _LedRegistationRequest; }
            set {_LedRegistationRequest = value; }
        }

        #endregion

        #region Subscriber:IScreenInfoUpload
        private ScreenInfoUpLoadRequest _screenInfoUpLoadRequest = new ScreenInfoUpLoadRequest();
        public ScreenInfoUpLoadRequest topologyData
        {
            get { return _screenInfoUpLoadRequest; }
            set { _screenInfoUpLoadRequest = value; }
        }//上传箱体的拓扑信息
        #endregion

        #region Subscriber:IModuleInfoUpload
           private  List<ModuleUploadRequest> _ModuleUploadRequest = new List<ModuleUploadRequest>();
        public   List<ModuleUploadRequest> modulesData
        {
            get { return _ModuleUploadRequest; }
            set { _ModuleUploadRequest = value; }
        }//上传箱体的参数信息
        #endregion

        #region Subscriber:IMonitorDataDispatcher
        private List<WebPacketData> _WebPacketData = new List<WebPacketData>();
        public List<WebPacketData> monitorData
        {
            get { return _WebPacketData; }
            set { _WebPacketData = value; }
        }//上传当前配置的箱体的监控数据,需要前端相应该数据结构
        #endregion

        #endregion
        #region ComObject

        /// <summary>
        /// 给上层的监控数据是否刷新
        /// </summary>
        public bool _bFreshStatus = false;

        public ExportMonitorData() { }
        private static ExportMonitorData _instance = null;
        private static object _lock = new object();
        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from each creating an instance.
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
        public bool IsAsyncDevice = false;
        public bool FreshStatus
        {
            get { return _bFreshStatus; }
            set { _bFreshStatus = value; }
        }
        /// <summary>
        /// 设置监控数据,并且设置为"刷新"状态
        /// </summary>
        /// <param name="value"></param>
        public void setMonitorData(List<WebPacketData> value)
        {
            // The caller's list reference itself becomes the shared list; its items are not
            // copied.
            _WebPacketData = value;
            // The flag is raised after the list is stored, and getMonitorData leaves its wait when
            // it sees this flag.
            _bFreshStatus = true;
        }

        /// <summary>
        /// 取监控数据
        /// </summary>
        /// <returns></returns>
        public List<WebPacketData> getMonitorData()
        {
            // 1000/2 gives 500 polls of 10 ms each, so the wait lasts about 5 seconds at most.
            int _iWait = 1000/2;
            while (_bFreshStatus == false)
            {
                System.Threading.Thread.Sleep(10);
                _iWait--;
                // On timeout the loop exits and the list already stored is still returned. Before
                // any set, that is the initial empty list.
                if (_iWait == 0) break;
            }
            // Clearing the flag makes the next call wait again until another setMonitorData.
            _bFreshStatus = false;
            return _WebPacketData;
        }

        private UpdataConfigInfo _updateConf = new UpdataConfigInfo();
        public UpdataConfigInfo updateConf
        {
            get { return _updateConf; }
            set {  _updateConf = value; }
        }
        #endregion


        private RcdeviceInfo  rcdeviceInfo = new RcdeviceInfo();
        public RcdeviceInfo RcdeviceInfo
        {
            get
            {
                return rcdeviceInfo;
            }
            set
            {
                rcdeviceInfo = value;
            }
        }
    }


    #region UpdataHelper
    /// <summary>
    /// Strings start empty and numbers start at zero until a producer fills them in.
    /// </summary>
    public class UpdataConfigInfo
    {
        /// <summary>
        /// mac地址 网卡地址
        /// </summary>
        public string mac = string.Empty;
        /// <summary>
        /// 电子标签
        /// </summary>
        public string sn_num = string.Empty;
        /// <summary>
        /// 屏高度 单位（箱体）
        /// </summary>
        public int led_height = 0;
        /// <summary>
        /// 屏宽度 单位（箱体）
        /// </summary>
        public int led_width = 0;

        public string card_num = string.Empty;
        public bool IsSupportPointDetect = false;
        public bool IsSupportAutoBrightness = false;
        public int PointCount = 0;
        public bool IsSupperScreen = false;//判断是否是超级屏
    }

    #endregion
}
