/*
 * Wraps a camera driven through the EDSDK library behind ICameraController. GetCameraCount loads
 * the SDK and opens a session on the first listed camera. ConnectToCamera then configures that
 * camera, reads its aperture, shutter and ISO codes into string lists and lookup tables, and
 * starts a command thread and a transfer thread. Exposure setters queue named commands that the
 * command thread runs one at a time, while the caller pumps Windows messages until the command
 * reports done; when the queue is empty and live view is on, the same thread downloads preview
 * frames. Capture presses the shutter and counts the press; the transfer thread pairs each press
 * with an SDK object event, writes the image to the requested path plus .cr2 and raises
 * CaptureImageEvent, and FreeCamera drains the queue, stops both threads and closes the SDK.
 */
using System;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using EDSDKLib;
using CameraCtrl;
using Nova.Correct.Log;
using EDS = EDSDKLib.EDSDK;

namespace Nova.Correct.CameraInterface
{
    /// <summary>
    /// 内部封装相机接口
    /// </summary>
    public class CameraCtrl : ICameraController
    {
        /// <summary>
        /// 图像保存的路径还是Buffer
        /// </summary>
        public ImageSaveType ImageSaveType
        {
            get
            {
                return _imageSaveType;
            }
            set
            {
                _imageSaveType = value;
            }
        }
        /// <summary>
        /// 获取相机信息
        /// </summary>
        public ICameraInfo ICameraInfo
        {
            // Null until ConnectToCamera finds a model-specific info object, and null again after
            // a connect whose device description matches no case in GetCameraInfo.
            get
            {
                return _iCameraInfo;
            }
        }
        /// <summary>
        /// 相机图像质量list <string>
        /// </summary>
        public List<string> ImageQualityValues
        {
            // Returns the ImageQuality list instance itself, not a copy, so callers see later
            // changes to it and can modify it.
            get
            {
                return ImageQuality;
            }
        }
        /// <summary>
        /// Together with the next two fields this is the Av, Tv and ISO snapshot taken by
        /// FreezingParam; IsUpdateProperty compares fresh readings against these three strings.
        /// </summary>
        private string _avValue = "";
        private string _tvValue = "";
        private string _isoValue = "";
        private System.Threading.ManualResetEvent _manualWaitEvent = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// 国家信息
        /// </summary>
        private System.Globalization.CultureInfo _chinaInfo = new System.Globalization.CultureInfo("zh-CN");
        /// <summary>
        /// 实时拍摄状态
        /// </summary>
        private bool IsLiveViewOn = false;
        /// <summary>
        /// 命令线程
        /// </summary>
        private bool _isCommandContinue = false;
        /// <summary>
        /// 相机状态
        /// </summary>
        private bool bSDKLoad = false;
        /// <summary>
        /// 下载线程
        /// </summary>
        private  System.Threading.Thread _starttrans = null;
        /// <summary>
        /// 线程结束标识
        /// </summary>
        private  bool _bTeminateThread = true;
        private System.Threading.Thread thread;
        /// <summary>
        /// 命令执行线程
        /// </summary>
        private System.Threading.Thread _threadCommand;
        /// <summary>
        /// The three handler delegates are kept in fields so they stay reachable for the garbage
        /// collector while the SDK holds the native callbacks registered in SetCamera; a delegate
        /// held only by native code could be collected.
        /// </summary>
        private EDSDKLib.EDSDK.EdsObjectEventHandler myEdsObject;
        private EDSDKLib.EDSDK.EdsStateEventHandler handelStateEvnent;
        private EDSDKLib.EDSDK.EdsPropertyEventHandler propertyEventHandler;
        /// <summary>
        /// 线程锁
        /// </summary>
        private  object _mutexwaitThread = new Object();
        /// <summary>
        /// 线程锁
        /// </summary>
        private object _mutexWait = new Object();
        /// <summary>
        /// Presses not yet consumed by the transfer thread. Capture and AutoAutoFocus increment it
        /// under _mutexwaitThread, and StartImageTransFun decrements it under the same lock.
        /// </summary>
        private int _shutterCount = 0;
        /// <summary>
        /// Object events of the one code ObjectEventHandler reacts to that the transfer thread has
        /// not yet consumed; guarded by _mutexWait.
        /// </summary>
        private int _objectCount = 0;
        /// <summary>
        /// Holds the arguments of the most recent matching object event; SaveImage reads InRef from
        /// it, and StartImageTransFun also uses the object as the lock around each save.
        /// </summary>
        private InContext context = new InContext(0, IntPtr.Zero, IntPtr.Zero);
        /// <summary>
        /// Static, so all instances share the value; IsUpdateProperty stores its latest comparison
        /// result here.
        /// </summary>
        public static bool SettingRes = false;
        /// <summary>
        /// Static path prefix for the image being captured, shared by all instances. Capture sets
        /// it, and SaveImage reads it and appends the extension when the transfer thread saves.
        /// </summary>
        private static string StrCurrentCaptureImageFileName = "";
        /// <summary>
        /// 图像保存的路径还是Buffer
        /// </summary>
        private ImageSaveType _imageSaveType = ImageSaveType.File;
        /// <summary>
        /// Picks the ICameraInfo whose case string equals the device description exactly. Any
        /// description not listed, even one differing only in case or spacing, returns null, and
        /// the size, luminance and background properties then fall back to their stored fields.
        /// </summary>
        public ICameraInfo GetCameraInfo(string strCameraName)
        {
            ICameraInfo icameraInfo = null;
            switch (strCameraName)
            {
                case "Canon EOS 6D":
                    icameraInfo = new global::CameraCtrl.XPRawData6D();
                    break;
                case "Canon EOS 7D":
                    icameraInfo = new global::CameraCtrl.XPRawData7D();
                    break;
                case "Canon EOS 70D":
                    icameraInfo = new global::CameraCtrl.XPRawData70D();
                    break;
                case "Canon EOS 60D":
                    icameraInfo = new global::CameraCtrl.XPRawData60D();
                    break;
                case "Canon EOS 450D":
                    icameraInfo = new global::CameraCtrl.XPRawData450D();
                    break;
                case "Canon EOS 650D":
                    icameraInfo = new global::CameraCtrl.XPRawData650D();
                    break;
                case "Canon EOS 50D":
                    icameraInfo = new global::CameraCtrl.XPRawData50D();
                    break;
                case "Canon EOS 7D Mark II":
                    icameraInfo = new global::CameraCtrl.XPRawData7DMark2();
                    break;
                case "Canon EOS 5D Mark III":
                    icameraInfo = new global::CameraCtrl.XPRawData5DMark3();
                    break;
                case "Canon EOS 80D":
                    icameraInfo = new global::CameraCtrl.XPRawData80D();
                    break;
            }
            return icameraInfo;
        }
        /// <summary>
        /// 图像宽度
        /// </summary>
        private int _imageWidth = 5568;
        /// <summary>
        /// 图像宽度
        /// </summary>
        public int ImageWidth
        {
            get
            {
                // Returns the model value whenever ConnectToCamera found model info. The setter
                // only changes the fallback field, so a value set while model info exists is not
                // seen until _iCameraInfo is null again.
                if(_iCameraInfo != null)
                {
                    return _iCameraInfo.NImageWidth;
                }
                return _imageWidth;
            }
            set { _imageWidth = value; }
        }
        /// <summary>
        /// 图像长度
        /// </summary>
        private int _imageHeight = 3708;
        /// <summary>
        /// 图像长度
        /// </summary>
        public int ImageHeight
        {
            get 
            {
                if (_iCameraInfo != null)
                {
                    return _iCameraInfo.NImageHeight;
                }
                return _imageHeight; 
            }
            set { _imageHeight = value; }
        }
        /// <summary>
        /// 最大亮度
        /// </summary>
        private double _maxLum = 471.0;
        /// <summary>
        /// 最大亮度
        /// </summary>
        public double MaxLum
        {
            get 
            {
                // Follows the same rule as ImageWidth: the model value wins, and the field, 471.0
                // unless set, is used only when no model info was found.
                if (_iCameraInfo != null)
                {
                    return _iCameraInfo.NMaxLum;
                }
                return _maxLum; ;
            }
            set { _maxLum = value; }
        }
        /// <summary>
        /// 背景值
        /// </summary>
        private double _backColor = 63.5;
        /// <summary>
        /// 背景值
        /// </summary>
        public double BackColor
        {
            get 
            {
                if (_iCameraInfo != null)
                {
                    return _iCameraInfo.FBackground;
                }
                return _backColor; 
            }
            set { _backColor = value; }
        }
        /// <summary>
        /// 光圈值
        /// </summary>
        private string _av = "";
        /// <summary>
        /// 光圈值
        /// </summary>
        public string Av
        {
            get { return _av; }
            set { _av = value; }
        }
        /// <summary>
        /// 光度值
        /// </summary>
        private string[] _avMode = new string[20];
        /// <summary>
        /// 光度值
        /// </summary>
        public string[] AVSupport
        {
            get 
            {
                // Rebuilds the filtered, sorted array from AVMode on every read. Each read
                // therefore reflects the last mode enumeration and allocates a new array.
                GetAvMode();
                return _avMode; 
            }
        }
        /// <summary>
        /// 快门时间数组值
        /// </summary>
        private string[] _tvMode = new string[100];
        /// <summary>
        /// 快门时间数组值
        /// </summary>
        public string[] TVSupport
        {
            get 
            {
                // Like AVSupport, recomputes from TVMode on every read through GetTvMode, so the
                // array is filtered to 100 to 3200 and sorted numerically.
                GetTvMode();
                return _tvMode; 
            }
        }
        /// <summary>
        /// 感光度值数组
        /// </summary>
        private string[] _isoMode = new string[20];
        /// <summary>
        /// 感光度值数组
        /// </summary>
        public string[] ISOSupport
        {
            // Unlike the AV and TV arrays, returns _isoMode as GetCameraISOMode or GetIsoMode last
            // left it, without recomputing.
            get { return _isoMode; }
        }
        /// <summary>
        /// 光圈值数组
        /// </summary>
        public List<string> AVMode = new List<string>();
        /// <summary>
        /// 快门时间数组值
        /// </summary>
        public List<string> TVMode = new List<string>();
        /// <summary>
        /// 感光度值数组
        /// </summary>
        public List<string> ISOMode = new List<string>();
        /// <summary>
        /// 对应的相机模式值
        /// </summary>
        public List<string> AEMode = new List<string>();
        /// <summary>
        /// 相机设置质量
        /// </summary>
        public List<string> ImageQuality = new List<string>();
        /// <summary>
        /// 白平衡
        /// </summary>
        public List<string> WhiteBalance = new List<string>();
        /// <summary>
        /// 相机拍摄图像格式
        /// </summary>
        public List<string> ImageFormatAll = new List<string>();
        /// <summary>
        /// 状态值
        /// </summary>
        public List<string> BatteryLevelAll = new List<string>();
        /// <summary>
        /// AV与 相机数值对应表
        /// </summary>
        public Dictionary<string, int> AVModeValue = new Dictionary<string, int>();
        /// <summary>
        /// TV与相机数值对应表
        /// </summary>
        public Dictionary<string, int> TVModeValue = new Dictionary<string, int>();
        /// <summary>
        /// ISO与相机数值对应表
        /// </summary>
        public Dictionary<string, int> ISOModeValue = new Dictionary<string, int>();
        /// <summary>
        /// AE与相机数值对应表
        /// </summary>
        public Dictionary<string, int> AEModeValue = new Dictionary<string, int>();
        /// <summary>
        /// 图像质量与相机数值对应表
        /// </summary>
        public Dictionary<string,int> ImageQualityValue = new Dictionary<string,int>();
        /// <summary>
        /// 快门时间
        /// </summary>
        private string _tv = "";
        /// <summary>
        /// 快门时间
        /// </summary>
        public string Tv
        {
            get { return _tv; }
            set { _tv = value; }
        }
        /// <summary>
        /// 感光度
        /// </summary>
        private string _iso = "";
        /// <summary>
        /// 感光度
        /// </summary>
        public string ISO
        {
            get { return _iso; }
            set { _iso = value; }
        }
        /// <summary>
        /// 曝光时间
        /// </summary>
        private string _exposureTime = "";
        /// <summary>
        /// 曝光时间
        /// </summary>
        public string ExposureTime
        {
            get { return _exposureTime; }
            set { _exposureTime = value; }
        }
        /// <summary>
        /// 相机ID
        /// </summary>
        private string _cameraID = "";
        /// <summary>
        /// 相机ID
        /// </summary>
        public string CameraID
        {
            get { return _cameraID; }
        }
        /// <summary>
        /// 相机名称
        /// </summary>
        private string _cameraType = "";
        /// <summary>
        /// 相机名称
        /// </summary>
        public string CameraType
        {
            get { return _cameraType; }
        }
        /// <summary>
        /// 相机电池电量
        /// </summary>
        private float _batteryLevel = 1f;
        /// <summary>
        /// 相机电池电量
        /// </summary>
        public float BatteryLevel
        {
            get { return _batteryLevel; }
        }
        /// <summary>
        /// 图片格式
        /// </summary>
        private ImageFormatType _imageFormat = ImageFormatType.Cr2;
        /// <summary>
        /// 图片格式
        /// </summary>
        public ImageFormatType ImageFormat
        {
            get { return _imageFormat; }
            set { _imageFormat = value; }
        }
        /// <summary>
        /// 白平衡
        /// </summary>
        private WhiteBalanceType _cameraWhiteBalance = WhiteBalanceType.Daylight;
        /// <summary>
        /// 白平衡
        /// </summary>
        public WhiteBalanceType CameraWhiteBalance
        {
            get { return _cameraWhiteBalance; }
            set { _cameraWhiteBalance = value; }
        }
        /// <summary>
        /// 放置图片的路径
        /// </summary>
        private string _imagePath = "";
        /// <summary>
        /// 放置图片的路径
        /// </summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set { _imagePath = value; }
        }
        /// <summary>
        /// 滤光片位置 暂时不用
        /// </summary>
        private short _postion = 0;
        /// <summary>
        /// 滤光片位置 暂时不用
        /// </summary>
        public short Postion
        {
            get { return _postion; }
            set { _postion = value; }
        }
        /// <summary>
        /// 定义静态相机
        /// </summary>
        private static IntPtr camera;
        /// <summary>
        /// 相机信息
        /// </summary>
        private ICameraInfo _iCameraInfo = null;
        private string sCameraStr = "";
        private bool bResConnect = false;
        private bool bResDisconnect = false;
        private bool bResIsConnect = false;
        private bool bResCapture = false;
        private bool isOkSetAv = false;
        private bool isOkSetTv = false;
        private bool isOKSetIso = false;
        private bool isOKAE = false;
        /// <summary>
        /// Last label produced by GetRawValue. It starts as "RAW" and keeps its previous value when
        /// the ImageQuality read fails.
        /// </summary>
        private string strRaw = "RAW";
        /// <summary>
        /// Set to false by DownloadEvf from the property callback and set to true at the end of
        /// each DownLoadLiveView frame.
        /// </summary>
        private bool isEndLiveView = false;
        private bool isCapturing = false;
        private short sCount = 0;
        /// <summary>
        /// 向外开放 传出电量 
        /// </summary>
        public string Battery = "";
        /// <summary>
        /// 向外开放传出镜头编号
        /// </summary>
        public string Lens = "";
        /// <summary>
        /// Queue of command names that CommandExcute consumes from the front. Producers and the
        /// consumer lock the list itself when adding, reading or removing.
        /// </summary>
        private List<string> _commandsList = new List<string>();
        private ManualResetEvent _manualResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// The command thread sets this after any command other than EndLiveView has been removed
        /// from the queue; the exposure setters clear it and then poll it.
        /// </summary>
        private bool _isCommandOver = false;//线程命令是否完成
        private bool _isCommandOk = false;//当前命令处理是有成功

        #region 线程AVTVISO设置参数
        /// <summary>
        /// Argument slots for the queued SetAv, SetTv and SetIso commands. A setter writes its slot
        /// before queueing the name, and the command thread reads the slot when it runs that
        /// command.
        /// </summary>
        private string _commandAv = "";
        private string _commandTv = "";
        private string _commandIso = "";
        #endregion


        #region ICameraController 成员

        /// <summary>
        /// 枚举相机--找到相机的份数
        /// </summary>
        /// <param name="index">枚举号--从0开始</param>
        /// <returns>对于枚举号返回相机种类名称</returns>
        public string EnumCamera(short index)
        {
            // Ignores index and returns the device description of the camera picked by
            // GetCameraCount, which is the first camera in the SDK list.
            return GetCameraType();
        }
        /// <summary>
        /// 联接相机--连接对应枚举号的相机
        /// </summary>
        /// <param name="index">枚举号--从0开始</param>
        /// <returns>返回连接结果--true为成功，false为失败</returns>
        public bool ConnectToCamera(short index)
        {
            // Requires GetCameraCount to have opened a session first. The camera handle and
            // bSDKLoad come from there, and the mode enumerations in SetCamera return early
            // without filling anything when bSDKLoad is false.
            InitialCamera();
            // Clearing here keeps reconnects consistent: GetCameraTvMode and GetCameraISOMode
            // append without clearing, and ISOModeValue.Add throws on a key that is already
            // present.
            AVMode.Clear();
            TVMode.Clear();
            ISOMode.Clear();
            ImageQuality.Clear();
            WhiteBalance.Clear();
            AVModeValue.Clear();
            TVModeValue.Clear();
            ISOModeValue.Clear();
            AEModeValue.Clear();
            ImageQualityValue.Clear();
            string cameraType = GetCameraType();
            _cameraType = cameraType;
            // A null result is accepted here; the dimension, luminance and background properties
            // then use their fallback fields.
            _iCameraInfo = GetCameraInfo(cameraType);
            // Any nonzero result from SetCamera is reported to OpenSucceedEvent listeners as a
            // failed connection before returning false.
            if (SetCamera() != 0)
            {
                ErrMessageWrite.OutputErrorString("SetCamera为0<<<<<<<<<<<<<<");
                OnOpenSucceed(new ConnectCameraResultEventArgs(false));
                return false;
            }
            // For every other model, AEModeSelect is written with 3 once more after SetCamera has
            // already done so.
            if (_iCameraInfo is XPRawData60D) { }//92版本由于设计问题在60D中不能设置3模式采图

            else
            {
                uint err = 0;
                int cnt1;
                EDSDKLib.EDSDK.EdsDataType dataType;
                err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_AEModeSelect, 0, out dataType, out cnt1);
                err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_AEModeSelect, 0, cnt1, 3);
                if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
                {
                    ErrMessageWrite.OutputErrorString("EdsSetPropertyData的err为0<<<<<<<<<<<<<<");
                    // This failure returns false without raising OpenSucceedEvent.
                    return false;
                }
            }

            OnOpenSucceed(new ConnectCameraResultEventArgs(true));
            return true;
        }
        public bool DisconnectCamera()
        {
            try
            {
                // Live view exit is only queued here. FreeCamera then waits for the queue to
                // drain, so the output-device reset runs before the command thread is stopped.
                // Only exceptions thrown in this block become false; SDK error codes inside
                // FreeCamera are logged, not returned.
                EndLiveView();
                FreeCamera();
                return true;
            }
            catch (System.Exception ex)
            {
                ErrMessageWrite.OutputErrorString("DisconnectCamera 异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 判断是否已经联接相机
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            // Reflects bSDKLoad. GetCameraCount sets it, and the shutdown callback and FreeCamera
            // clear it; ConnectToCamera does not change it.
            return bSDKLoad;
        }


        /// <summary>
        /// 执行自动聚焦
        /// </summary>
        /// <returns></returns>
        public bool AutoAutoFocus()
        {
            if (!bSDKLoad)
                return false;
            // A half press followed by a release. The method returns true only if both commands
            // succeed.
            uint err = EDSDKLib.EDSDK.EdsSendCommand(camera, EDSDKLib.EDSDK.CameraCommand_PressShutterButton, (int)EDSDKLib.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Halfway);
            if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                ErrMessageWrite.OutputErrorString("自动对焦失败。。。。");
                return false;
            }
            else
            {
                err = EDSDKLib.EDSDK.EdsSendCommand(camera, EDSDKLib.EDSDK.CameraCommand_PressShutterButton, 0);
                if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
                {
                    ErrMessageWrite.OutputErrorString("自动对焦后发off失败。。。。");
                    return false;
                }
                else
                {
                    // The half press is counted like a capture, so the transfer thread will next
                    // wait for an object event to pair with it.
                    lock (_mutexwaitThread)
                    {
                        _shutterCount++;
                        Monitor.Pulse(_mutexwaitThread);
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// 采集图像
        /// </summary>
        /// <param name="szFile">保存文件名</param>
        /// <returns>返回采集状态</returns>
        public bool Capture(string szFile)
        {
            ErrMessageWrite.OutputErrorString("采集开始:" + szFile);
            if (!bSDKLoad)
            {
                ErrMessageWrite.OutputErrorString(">>>>>>>>>>>bSDKLoad等于false");
                return false;
            }
            // Stored before the shutter is pressed so that the transfer thread saves the resulting
            // image under this name.
            StrCurrentCaptureImageFileName = szFile;
            uint err = 0;
            {
                // A full press without autofocus, followed by a release. Only the press result
                // decides success; the release result is discarded.
                err = EDSDKLib.EDSDK.EdsSendCommand(camera, EDSDKLib.EDSDK.CameraCommand_PressShutterButton,
                    (int)EDSDKLib.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Completely_NonAF);
                EDSDKLib.EDSDK.EdsSendCommand(camera, EDSDKLib.EDSDK.CameraCommand_PressShutterButton,
                    (int)EDSDKLib.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_OFF);
            }
            ErrMessageWrite.OutputErrorString("new capture......");
            if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                ErrMessageWrite.OutputErrorString("采集失败 captureErr" + err.ToString());
                return false;
            }
            else
            {
                // Returns as soon as the press is counted. The image is saved later on the
                // transfer thread and reported through CaptureImageEvent.
                lock (_mutexwaitThread)
                {
                    _shutterCount++;
                    Monitor.Pulse(_mutexwaitThread);
                }
                return true;
            }
        }

        /// <summary>
        /// 设置相机滤光片--暂时不用
        /// </summary>
        /// <param name="value">0,1,2</param>
        /// <returns>1 ：成功-1：参数错误 -100：相机未初始化</returns>
        public int SetCameraLens(uint value)
        {
            if (!bSDKLoad)
                return -100; //相机未初始化
            // Returns -100 when no session is open; otherwise returns the SDK error code as an
            // int, which is 0 on success.
            uint err = EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_DriveLensEvf, (int)value);
            return (int)err;
        }
        public bool SetAfMode(bool isLiveMode)
        {
            EDSDKLib.EDSDK.EdsDataType dataType;
            int temp;
            // The property size is read first and passed to the write. Live mode writes 0 to
            // Evf_Mode and any other mode writes 2; false means the SDK rejected the write.
            uint err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_Evf_Mode, 0, out dataType, out temp);
            if (isLiveMode)
            {
                err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_Evf_Mode, 0, temp, 0);
                if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
                {
                    return false;
                }
            }
            else
            {
                err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_Evf_Mode, 0, temp, 2);
                if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
                {
                    return false;
                }
            }
            return true;
        }

        public bool ContinuousShootingStart(string szPath)
        { return false; }
        public bool ContinuousShootingEnd()
        { return false; }
        /// <summary>
        /// 设置相机的属性--未实现
        /// </summary>
        public void SetCameraProperty()
        {
        }

        /// <summary>
        /// 获取当前光圈值
        /// </summary>
        /// <returns></returns>
        public string GetCameraAv()
        {
            if (!bSDKLoad)
                return "-1";
            uint err = 0;
            EDSDKLib.EDSDK.EdsDataType dataType;
            int temp;
            // Reads the raw Av code. The property size sets the buffer length, and the bytes are
            // copied out of unmanaged memory and assembled little-endian.
            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_Av, 0, out dataType, out temp);
            IntPtr pData1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
            byte[] data = new byte[temp];
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pData1);
            pData1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
            data = new byte[temp];

            err = EDSDKLib.EDSDK.EdsGetPropertyData(camera, EDSDKLib.EDSDK.PropID_Av, 0, temp, pData1);
            System.Runtime.InteropServices.Marshal.Copy(pData1, data, 0, temp);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pData1);
            uint iData = 0;
            if (temp == 4)
            {
                // For example, bytes 80,0,0,0 give 80, which ChangeToAv turns into "22". A
                // property size other than 4 leaves iData at 0, which ChangeToAv also reports as
                // "22" because that is its default.
                iData = data[0] + (uint)data[1] * 256 + (uint)data[2] * 65536 + (uint)data[3] * 16777216;
            }
            // Caches the reading in _av, which is what the Av property then returns.
            _av = ChangeToAv((int)iData).ToString();
            return _av;

        }

        /// <summary>
        /// 设置相机光度
        /// </summary>
        /// <param name="av"></param>
        /// <returns></returns>
        public bool SetCameraAv(string av)
        {
            // Queues the request for the command thread. The loop below pumps Windows messages so
            // the UI stays responsive while waiting for _isCommandOver. A queued EndLiveView does
            // not set that flag, so _isCommandOk then holds the result of this setter's command.
            if (_threadCommand == null || !_threadCommand.IsAlive)
            {
                return false;
            }
            // The argument slot is filled and _isCommandOver is cleared before the name is queued,
            // so the name is visible to the command thread only after its value is in place.
            _commandAv = av;
            _isCommandOver = false;
            lock (_commandsList)
            {
                _commandsList.Add("SetAv");
            }
            _manualResetEvent.Reset();
            while (!_isCommandOver)
            {
                Thread.Sleep(5);
                Application.DoEvents();
            }
            if (!_isCommandOk)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 获得当前快门时间
        /// </summary>
        /// <returns></returns>
        public string GetCameraTv()
        {
            if (!bSDKLoad)
                return "-1";
            uint err = 0;
            EDSDKLib.EDSDK.EdsDataType dataType;
            int temp;
            // Uses the same read pattern as GetCameraAv. A code that ChangeCameraTv does not list,
            // including 0 from a size other than 4, yields "-1", and that value is stored in _tv.
            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_Tv, 0, out dataType, out temp);
            IntPtr pData1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
            byte[] data = new byte[temp];
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pData1);
            pData1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
            data = new byte[temp];

            err = EDSDKLib.EDSDK.EdsGetPropertyData(camera, EDSDKLib.EDSDK.PropID_Tv, 0, temp, pData1);
            System.Runtime.InteropServices.Marshal.Copy(pData1, data, 0, temp);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pData1);
            uint iData = 0;
            if (temp == 4)
            {
                iData = data[0] + (uint)data[1] * 256 + (uint)data[2] * 65536 + (uint)data[3] * 16777216;
            }
            _tv = ChangeCameraTv((int)iData).ToString();
            return _tv;
        }

        /// <summary>
        /// 设置快门时间
        /// </summary>
        /// <param name="tv"></param>
        /// <returns></returns>
        public bool SetCameraTv(string tv)
        {
            if (_threadCommand == null || !_threadCommand.IsAlive)
            {
                return false;
            }
            // Uses the same queue-and-wait protocol as SetCameraAv. The string must exactly match
            // a TVModeValue key such as "1000", or the command thread reports failure.
            _commandTv = tv;
            _isCommandOver = false;
            lock (_commandsList)
            {
                _commandsList.Add("SetTv");
            }
            _manualResetEvent.Reset();
            while (!_isCommandOver)
            {
                Thread.Sleep(5);
                Application.DoEvents();
            }
            if (!_isCommandOk)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获得感光度
        /// </summary>
        /// <returns></returns>
        public string GetCameraIso()
        {
            if (!bSDKLoad)
                return "-1";
            uint err = 0;
            EDSDKLib.EDSDK.EdsDataType dataType;
            int temp;
            // Uses the same read pattern again; for example code 72 gives "100". ChangeISO maps
            // unknown codes, including 0, to "-1".
            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_ISOSpeed, 0, out dataType, out temp);
            IntPtr pData1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
            byte[] data = new byte[temp];
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pData1);
            pData1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
            data = new byte[temp];

            err = EDSDKLib.EDSDK.EdsGetPropertyData(camera, EDSDKLib.EDSDK.PropID_ISOSpeed, 0, temp, pData1);
            System.Runtime.InteropServices.Marshal.Copy(pData1, data, 0, temp);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pData1);
            uint iData = 0;
            if (temp == 4)
            {
                iData = data[0] + (uint)data[1] * 256 + (uint)data[2] * 65536 + (uint)data[3] * 16777216;
            }
            _iso = ChangeISO((int)iData).ToString();
            return _iso;
        }

        /// <summary>
        /// 设置Iso
        /// </summary>
        /// <param name="iso"></param>
        /// <returns></returns>
        public bool SetCameraIso(string iso)
        {
            if (_threadCommand == null || !_threadCommand.IsAlive)
            {
                return false;
            }
            // Uses the same protocol; the string must exactly match an ISOModeValue key such as
            // "100".
            _commandIso = iso;
            _isCommandOver = false;
            lock (_commandsList)
            {
                _commandsList.Add("SetIso");
            }
            _manualResetEvent.Reset();
            while (!_isCommandOver)
            {
                Thread.Sleep(5);
                System.Windows.Forms.Application.DoEvents();
            }
            if (!_isCommandOk)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置相机的AE曝光模式--未确定
        /// </summary>
        /// 1 ：全手动--- 2  光圈优先--- 3快门优先
        /// <returns></returns>
        public bool SetCameraAEMode(int aeMode)
        {
            return true;

        }

        /// <summary>
        /// 获得相机的Raw类型
        /// </summary>
        /// <returns></returns>
        public string GetRawValue()
        {
            uint err = 0;
            uint data;
            // Reads ImageQuality into a uint and maps it to a readable label. When the read fails,
            // the method returns whatever strRaw already held, which is "RAW" at first.
            err = EDSDKLib.EDSDK.EdsGetPropertyData(camera, EDSDKLib.EDSDK.PropID_ImageQuality, 0, out data);
            if (err == EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                EDSDKLib.EDSDK.ImageQuality imageQ = (EDSDKLib.EDSDK.ImageQuality)data;
                switch (imageQ)
                {
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LJ: strRaw = "Jpeg Large";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_M1J: strRaw = "Jpeg Middle1";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_M2J: strRaw = "Jpeg Middle2";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SJ: strRaw = "Jpeg Small";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LJN: strRaw = "Jpeg Large Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LJF: strRaw = "Jpeg Large Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MJN: strRaw = "Jpeg Middle Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MJF: strRaw = "Jpeg Middle Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SJN: strRaw = "Jpeg Small Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SJF: strRaw = "Jpeg Small Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_S1JN: strRaw = "Jpeg Small1 Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_S1JF: strRaw = "Jpeg Small1 Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_S2JF: strRaw = "Jpeg Small2";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_S3JF: strRaw = "Jpeg Small3";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LR: strRaw = "RAW";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRLJ: strRaw = "RAW + Jpeg Large";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRLJF: strRaw = "RAW + Jpeg Large Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRLJN: strRaw = "RAW + Jpeg Large Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRM1J: strRaw = "RAW + Jpeg Middle1";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRM2J: strRaw = "RAW + Jpeg Middle2";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRMJF: strRaw = "RAW + Jpeg Middle Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRMJN: strRaw = "RAW + Jpeg Middle Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRS1JF: strRaw = "RAW + Jpeg Small1 Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRS1JN: strRaw = "RAW + Jpeg Small1 Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRS2JF: strRaw = "RAW + Jpeg Small2";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRS3JF: strRaw = "RAW + Jpeg Small3";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRSJ: strRaw = "RAW + Jpeg Small";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRSJF: strRaw = "RAW + Jpeg Small Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_LRSJN: strRaw = "RAW + Jpeg Small Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MR: strRaw = "MRAW(SRAW1)";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRLJ: strRaw = "MRAW(SRAW1) + Jpeg Large";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRLJF: strRaw = "MRAW(SRAW1) + Jpeg Large Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRLJN: strRaw = "MRAW(SRAW1) + Jpeg Large Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRM1J: strRaw = "MRAW(SRAW1) + Jpeg Middle1";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRM2J: strRaw = "MRAW(SRAW1) + Jpeg Middle2";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRMJF: strRaw = "MRAW(SRAW1) + Jpeg Middle Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRMJN: strRaw = "MRAW(SRAW1) + Jpeg Middle Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRS1JF: strRaw = "MRAW(SRAW1) + Jpeg Small1 Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRS1JN: strRaw = "MRAW(SRAW1) + Jpeg Small1 Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRS2JF: strRaw = "MRAW(SRAW1) + Jpeg Small2";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRS3JF: strRaw = "MRAW(SRAW1) + Jpeg Small3";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRSJ: strRaw = "MRAW(SRAW1) + Jpeg Small";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRSJF: strRaw = "MRAW(SRAW1) + Jpeg Small Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_MRSJN: strRaw = "MRAW(SRAW1) + Jpeg Small Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SR: strRaw = "SRAW(SRAW2)";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRLJ: strRaw = "SRAW(SRAW2) + Jpeg Large";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRLJF: strRaw = "SRAW(SRAW2) + Jpeg Large Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRLJN: strRaw = "SRAW(SRAW2) + Jpeg Large Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRM1J: strRaw = "SRAW(SRAW2) + Jpeg Middle1";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRM2J: strRaw = "SRAW(SRAW2) + Jpeg Middle2";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRMJF: strRaw = "SRAW(SRAW2) + Jpeg Middle Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRMJN: strRaw = "SRAW(SRAW2) + Jpeg Middle Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRS1JF: strRaw = "SRAW(SRAW2) + Jpeg Small1 Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRS1JN: strRaw = "SRAW(SRAW2) + Jpeg Small1 Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRS2JF: strRaw = "SRAW(SRAW2) + Jpeg Small2";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRS3JF: strRaw = "SRAW(SRAW2) + Jpeg Small3";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRSJ: strRaw = "SRAW(SRAW2) + Jpeg Small";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRSJF: strRaw = "SRAW(SRAW2) + Jpeg Small Fine";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_SRSJN: strRaw = "SRAW(SRAW2) + Jpeg Small Normal";
                        break;
                    case EDSDKLib.EDSDK.ImageQuality.EdsImageQuality_Unknown: strRaw = "Unknown";
                        break;
                    // Codes that match none of the listed enum members get "Unknown", the same
                    // label as the explicit Unknown member.
                    default: strRaw = "Unknown";
                        break;
                }

            }
            return strRaw;
        }

        /// <summary>
        /// 设置当前相机拍摄的图像为Raw+JpegLarge----未确定
        /// </summary>
        public bool SetCamerakEdsPropID_ImageQuality()
        {
            // Writes the same fixed ImageQuality code that SetCamera writes, then reads the
            // property back into a byte array. Success requires the write to succeed and, when the
            // readback is non-empty, its third byte to equal 100.
            EDSDKLib.EDSDK.EdsDataType dataType;
            int temp;
            //ImageQuality Raw + Jpeg Large_Fine_6557455  Raw_16719375
            uint err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_ImageQuality, 0, out dataType, out temp);
            object obj = 6557455;
            err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_ImageQuality, 0, temp, 6618895);
            if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                return false;
            }
            else
            {
                System.IntPtr pdata1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
                byte[] data = new byte[temp];
                err = EDSDKLib.EDSDK.EdsGetPropertyData(camera, EDSDKLib.EDSDK.PropID_ImageQuality, 0, temp, pdata1);
                System.Runtime.InteropServices.Marshal.Copy(pdata1, data, 0, temp);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pdata1);
                if (data.Length > 0)
                {
                    if (data[2] != 100) //100可能是「Quality」值，数值越大图像质量越高
                    {
                        return false;
                    }
                }
                return true;
            }

        }

        public bool SetCamerakEdsPropID_ImageQuality(string value)
        {
            return true;
        }
        /// <summary>
        /// 获取当前曝光时间
        /// </summary>
        /// <returns></returns>
        public string GetExposureTime()
        {
            return _exposureTime;
        }
        #endregion

        /// <summary>
        /// 获得相机支持的光圈值
        /// </summary>
        /// <returns></returns>
        public string[] GetAvMode()
        {
            // Parsing runs under the zh-CN culture, whose decimal separator is a dot, so strings
            // such as "5.6" parse the same whatever the thread's own culture is. The old culture
            // is restored before returning.
            CultureInfo oldInfo = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = _chinaInfo;
            double temp = 0;
            List<string> tempAvMode = new List<string>();
            for (int i = 0; i < AVMode.Count; i++)
            {
                // Strings that fail to parse leave temp at 0 and are dropped, along with every
                // value outside 4.0 to 45.0.
                double.TryParse(AVMode[i], out temp);
                if (temp >= 4.0 && temp <= 45.0)
                {
                    tempAvMode.Add(AVMode[i]);
                }
            }
            int length = tempAvMode.Count;
            // A bubble sort by numeric value, not by text, so "22" lands after "5.6". Example:
            // AVMode "5.6","22","4.0","1.4" becomes "4.0","5.6","22".
            for (int i = 0; i <= length - 1; i++)
            {
                for (int j = length - 1; j > i; j--)
                {
                    if (double.Parse(tempAvMode[j]) < double.Parse(tempAvMode[j - 1]))
                    {
                        string exc = tempAvMode[j];
                        tempAvMode[j] = tempAvMode[j - 1];
                        tempAvMode[j - 1] = exc;
                    }
                }
            }

            // Replaces _avMode, the same field that GetCameraAvMode fills, so the two methods
            // overwrite each other's array.
            _avMode = tempAvMode.ToArray();
            Thread.CurrentThread.CurrentCulture = oldInfo;
            return _avMode;
        }

        /// <summary>
        /// 获得相机支持的快门时间
        /// </summary>
        /// <returns></returns>
        public string[] GetTvMode()
        {
            // Builds the shutter list from TVMode. It keeps values from 100 to 3200 and maps "10",
            // "6" and "5" to "100", "160" and "200".
            List<string> tempAvMode = new List<string>();
            string testInt = "";
            double testInt1 = 100;
            CultureInfo oldInfo = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = _chinaInfo;
            for (int i = 0; i < TVMode.Count; i++)
            {
                // These three strings are below 100, so the range check below drops them and only
                // the mapped value is added. Example: "10" and "500" give "100" and "500".
                if (TVMode[i] == "10")
                {
                    tempAvMode.Add("100");
                }
                if (TVMode[i] == "6")
                {
                    tempAvMode.Add("160");
                }
                if (TVMode[i] == "5")
                {
                    tempAvMode.Add("200");
                }

                testInt = TVMode[i];
                if (double.TryParse(testInt, out testInt1))
                {
                    if (testInt1 <= 3200 && testInt1 >= 100)
                    {
                        tempAvMode.Add(((int)testInt1).ToString());
                    }
                }
            }
            // The culture is restored before the integer pass, because int.Parse only sees digit
            // strings produced by int.ToString above.
            Thread.CurrentThread.CurrentCulture = oldInfo;
            List<int> temp = new List<int>();
            for (int i = 0; i < tempAvMode.Count; i++)
            {
                temp.Add(int.Parse(tempAvMode[i]));
            }

            // Sorted as integers so that "1000" comes after "200", which a text sort would
            // reverse. Duplicates are kept; for example a "10" and a "100" both yield "100".
            int length = temp.Count;
            for (int i = 0; i <= length - 1; i++)
            {
                for (int j = length - 1; j > i; j--)
                {
                    if (temp[j] < temp[j - 1])
                    {
                        int exc = temp[j];
                        temp[j] = temp[j - 1];
                        temp[j - 1] = exc;
                    }
                }
            }
            tempAvMode.Clear();
            for (int i = 0; i < temp.Count; i++)
            {
                tempAvMode.Add(temp[i].ToString());
            }

            _tvMode = tempAvMode.ToArray();

            return _tvMode;
        }
        /// <summary>
        /// 获得相机支持的感光度
        /// </summary>
        /// <returns></returns>
        public string[] GetIsoMode()
        {
            // Copies ISOMode into _isoMode position by position and returns that array. Slots past
            // ISOMode.Count keep whatever they held, and an _isoMode shorter than ISOMode makes
            // the copy throw IndexOutOfRangeException.
            for (int i = 0; i < ISOMode.Count; i++)
            {
                _isoMode[i] = ISOMode[i];
            }
            return _isoMode;
        }

        /// <summary>
        /// 采集前的初始化相机参数canon中为设置的初始化
        /// </summary>
        /// <returns></returns>
        public bool FreezingParam()
        {
            // Takes the reference snapshot for IsUpdateProperty. Each getter returns "-1" when no
            // session is open, so without a session the snapshot is "-1" three times.
            _avValue = GetCameraAv();
            _tvValue = GetCameraTv();
            _isoValue = GetCameraIso();
            if (_avValue != null || _tvValue != null || _isoValue != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 判断由相机初始化后相机参数值是否发生变化
        /// </summary>
        /// <returns></returns>
        public bool IsUpdateProperty()
        {
            // Re-reads all three values, which also refreshes the Av, Tv and ISO properties. It
            // reports true if any value differs from the FreezingParam snapshot; for example, a
            // snapshot Tv of "1000" and a current reading of "500" gives true.
            _av = GetCameraAv();
            _tv = GetCameraTv();
            _iso = GetCameraIso();
            if (_avValue != _av || _tvValue != _tv || _isoValue != _iso)
            {
                SettingRes = true;
                return SettingRes;
            }
            else
            {
                SettingRes = false;
                return SettingRes;
            }

        }


        /// <summary>
        /// 开始实时拍摄
        /// </summary>
        /// <returns></returns>
        public bool StartLiveView()
        {
            // The flag is cleared first so that a failed start leaves live view off. Once
            // IsLiveViewOn is true, each idle pass of the command thread downloads a preview
            // frame.
            IsLiveViewOn = false;
            uint error = SetSetting(EDSDKLib.EDSDK.PropID_Evf_OutputDevice, EDSDKLib.EDSDK.EvfOutputDevice_PC);
            if (error != EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                return false;
            }
            SetSetting(EDSDKLib.EDSDK.PropID_Evf_DepthOfFieldPreview, 0);
            IsLiveViewOn = true;
            return true;
        }
        /// <summary>
        /// 退出相机实时拍摄
        /// </summary>
        /// <returns></returns>
        public bool EndLiveView()
        {
            // Only queues the request; the command thread clears IsLiveViewOn and resets the
            // output device when it reaches it, and that command does not touch _isCommandOver.
            // Returns true even when live view was off and nothing was queued.
            if (IsLiveViewOn)
            {
                lock (_commandsList)
                {
                    _commandsList.Add("EndLiveView");
                }
            }
            return true;
        }

        /// <summary>
        /// 相机实时拍摄
        /// </summary>
        /// <param name="pictureBox"> 不用</param>
        /// <returns></returns>
        public bool StartLiveViewInptr(IntPtr pictureBox)
        {
            return false;
        }

        /// <summary>
        /// 当前相机的连接状态
        /// </summary>
        public bool IsConnect
        {
            get { return bSDKLoad; }
            // Assignment stores the given value.
            set { bSDKLoad = value; }
        }
        /// <summary>
        /// 是否正在采图
        /// </summary>
        public bool IsCapturing
        {
            get { return isCapturing; }
            // Assignment stores the given value.
            set { isCapturing = value; }
        }
        /// <summary>
        /// 采图设置 没有判断参数矩阵下的采图
        /// </summary>
        /// <param name="szFile"></param>
        /// <returns></returns>
        public bool CaptureByNotJudgeMatrix(string szFile)
        {
            throw new Exception("Unable to CaptureByNotJudgeMatrix");
        }
        /// <summary>
        /// 采图时传出的数据值  实现全自动修改图像值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool CaptureByData(ref UInt16[] data)
        {
            return false;
        }
        /// <summary>
        /// 初始化相机
        /// </summary>
        /// <returns></returns>
        public List<string> InitialCamera()
        {
            // Returns a new empty list and touches no state; ConnectToCamera calls it without
            // using the result.
            List<string> modlist = new List<string>();
            return modlist;
        }

        /// <summary>
        /// 获取当前相机数量
        /// </summary>
        /// <returns></returns>
        public short GetCameraCount()
        {
            // Loads the SDK and opens a session on the first listed camera when bSDKLoad is false.
            // With a session already open it only re-reads the list and the first camera. Returns
            // the number of cameras found, or 0 after terminating the SDK on a failed step.
            ErrMessageWrite.OutputErrorString("***********************GetCameraCount*******************");
            uint err;
            if (!bSDKLoad)
            {
                err = (EDSDKLib.EDSDK.EdsInitializeSDK());
                if (0 != err) //打开SDK失败
                {
                    EDSDKLib.EDSDK.EdsTerminateSDK();
                    return 0;
                }
            }
            IntPtr list;
            err = EDSDKLib.EDSDK.EdsGetCameraList(out list);
            if (0 != err) //获得设备列表失败
            {
                EDSDKLib.EDSDK.EdsTerminateSDK();
                return 0;
            }
            int count;
            err = EDSDKLib.EDSDK.EdsGetChildCount(list, out count);
            // An empty list is turned into a not-found error so that it takes the same cleanup
            // path as a failed count.
            if (count == 0)
            {
                err = EDSDKLib.EDSDK.EDS_ERR_DEVICE_NOT_FOUND;
            }
            if (0 != err) //获得设备个数失败
            {
                EDSDKLib.EDSDK.EdsRelease(list);
                EDSDKLib.EDSDK.EdsTerminateSDK();
                bSDKLoad = false;
                return 0;
            }

            // Whatever the count, the first camera in the list is the one every later call uses.
            err = EDSDKLib.EDSDK.EdsGetChildAtIndex(list, 0, out camera);

            EDSDKLib.EDSDK.EdsRelease(list);
            // A session is opened only when this same call also initialized the SDK.
            if (!bSDKLoad)
            {
                err = EDSDKLib.EDSDK.EdsOpenSession(camera);
                ErrMessageWrite.OutputErrorString("***********************EdsOpenSession*******************" + err.ToString());
                if (0 != err) //打开与相机的通信失败
                {
                    EDSDKLib.EDSDK.EdsTerminateSDK();
                    return 0;
                }
            }

            bSDKLoad = true;
            return (short)count;
        }
        /// <summary>
        /// 获得相机ID
        /// </summary>
        /// <returns></returns>
        public string GetCameraID()
        {
            string temp;
            // Reads the body ID as text. Numeric text is reformatted as an unsigned 10-digit
            // number, any other text is returned unchanged, and a failed read gives "0".
            uint err = EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_BodyIDEx, 0, out temp);
            if (err != EDSDK.EDS_ERR_OK)
            {
                return "0";
            }
            int iID;
            if (int.TryParse(temp, out iID))
            {
                // Examples: "123" gives "0000000123", and "-1" is reinterpreted as 4294967295.
                return ((uint)iID).ToString("d10");
            }
            return temp;
        }
        /// <summary>
        /// 断开相机
        /// </summary>

        public void FreeCamera()
        {
            // Queued commands are let finish, then the command thread is stopped so it cannot send
            // SDK calls while the handlers and session are being torn down.
            while (_threadCommand != null && _threadCommand.IsAlive && _commandsList.Count > 0)
            {
                Thread.Sleep(5);
                Application.DoEvents();
            }
            _isCommandContinue = false;
            if (_threadCommand != null)
            {
                _threadCommand.Abort();
                _threadCommand = null;
            }
            lock (_commandsList)
            {
                _commandsList.Clear();
            }

            // Unregisters the object and state callbacks by passing null, retrying the object one
            // once on error. It then closes the session, releases the camera and terminates the
            // SDK; each of those three steps is retried once on error and otherwise only logged.
            uint err = EDSDK.EdsSetObjectEventHandler(camera, EDSDK.ObjectEvent_All, null, IntPtr.Zero);
            if (err != EDSDK.EDS_ERR_OK)
            {
                ErrMessageWrite.OutputErrorString("......................>>>>>>>>>>>>>>>>>DisconnectCamera>>>>>EdsSetObjectEventHandler>>>>" + err.ToString());
                err = EDSDKLib.EDSDK.EdsSetObjectEventHandler(camera, EDSDK.ObjectEvent_All, null,
                    IntPtr.Zero);
            }
            err = EDSDKLib.EDSDK.EdsSetCameraStateEventHandler(camera, EDSDK.StateEvent_All, null,
                IntPtr.Zero);
            err = EDSDKLib.EDSDK.EdsSetPropertyEventHandler(camera, EDSDK.PropertyEvent_All, propertyEventHandler, IntPtr.Zero);
            err = EDSDKLib.EDSDK.EdsCloseSession(camera);
            if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                ErrMessageWrite.OutputErrorString("......................>>>>>>>>>>>>>>>>>DisconnectCamera>>>>>EdsCloseSession>>>>" + err.ToString());
                err = EDSDKLib.EDSDK.EdsCloseSession(camera);
            }
            err = EDSDKLib.EDSDK.EdsRelease(camera);
            if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                ErrMessageWrite.OutputErrorString("......................>>>>>>>>>>>>>>>>>DisconnectCamera>>>>>EdsRelease>>>>" + err.ToString());
                err = EDSDKLib.EDSDK.EdsRelease(camera);
            }
            err = EDSDK.EdsTerminateSDK();
            if (err != EDS.EDS_ERR_OK)
            {
                ErrMessageWrite.OutputErrorString("......................>>>>>>>>>>>>>>>>>DisconnectCamera>>>>>EdsTerminateSDK>>>>" + err.ToString());
                err = EDSDK.EdsTerminateSDK();
            }
            // Setting the flag alone cannot end the transfer thread while it is blocked in
            // Monitor.Wait, so the thread is also aborted. bSDKLoad is cleared last; after that
            // the getters return "-1" and GetCameraCount starts from scratch.
            _bTeminateThread = true;
            Thread.Sleep(10);
            if (_starttrans != null)
                _starttrans.Abort();
            _starttrans = null;
            bSDKLoad = false;
        }

        /// <summary>
        /// 获得相机类型
        /// </summary>
        /// <returns></returns>
        private string GetCameraType()
        {
            // Returns the description text from the device info. ConnectToCamera and EnumCamera
            // use it, and GetCameraInfo compares it exactly against its cases.
            EDSDK.EdsDeviceInfo deviceInfo;
            EDSDK.EdsGetDeviceInfo(camera, out deviceInfo);
            return deviceInfo.szDeviceDescription;
        }

        /// <summary>
        /// 相机通知事件处理器
        /// </summary>
        /// <param name="inEvent"></param>
        /// <param name="inPropertyID"></param>
        /// <param name="inParam"></param>
        /// <param name="inContext"></param>
        /// <returns></returns>
        private uint EdsPropertyEventHandler(uint inEvent, uint inPropertyID, uint inParam, IntPtr inContext)
        {
            // SDK callback for property changes. An output-device change while live view is on
            // resets isEndLiveView, a lens-status change raises LensStatusChangeEvent with the
            // property ID, and every property ID is logged; the callback always returns
            // EDS_ERR_OK.
            if (inPropertyID == EDSDK.PropID_Evf_OutputDevice)
            {
                if (IsLiveViewOn == true)
                {
                    DownloadEvf();
                }
            }
            if (inPropertyID == EDSDK.PropID_LensStatus)
            {
                OnLensStatusChangeEvent(new LensStatusChangeEventArgs(inPropertyID));
            }
            ErrMessageWrite.OutputErrorString("......................>>>>>>>>>>>>>>>>>" + inPropertyID.ToString());
            return EDSDK.EDS_ERR_OK;
        }
        /// <summary>
        /// 相机状态事件处理器
        /// </summary>
        /// <param name="inEvent"></param>
        /// <param name="inParameter"></param>
        /// <param name="inContext"></param>
        /// <returns></returns>
        private uint EdsStateEventHandler(uint inEvent, uint inParameter, IntPtr inContext)
        {
            // A shutdown event clears bSDKLoad, so the getters then return "-1" and Capture
            // returns false, and it raises ShutDownEvent with null event args. The soon-shutdown
            // event forwards its parameter to WillSoonShutDownEvent.
            if (inEvent == EDSDK.StateEvent_Shutdown)
            {
                bSDKLoad = false;
                OnShutDown(null);

            }
            if (inEvent == EDSDK.StateEvent_WillSoonShutDown)
            {
                ErrMessageWrite.OutputErrorString("--------------相机电池电量不足----" + inParameter);
                OnWillSoonShutDown(new WillSoonShutDownEventArgs(inParameter));
            }
            return EDSDK.EDS_ERR_OK;
        }
        public uint ObjectEventHandler(uint inEvent, IntPtr inRef, System.IntPtr inContext)
        {
            // Only this one event code is acted on. Its reference is stored in context and counted
            // under _mutexWait so the transfer thread can pair it with a shutter press; context
            // keeps only the most recent event's values.
            if (inEvent == 0x00000208)
            {
                context.InEvent = inEvent;
                context.InRef = inRef;
                context.inContext = inContext;
                lock (_mutexWait)
                {
                    _objectCount++;
                    Monitor.Pulse(_mutexWait);
                }
            }
            return EDSDK.EDS_ERR_OK;
        }
        /// <summary>
        /// 通用相机初始化
        /// </summary>

        /// <returns></returns>
        private uint SetCamera()
        {
            // Configures a freshly opened session and returns 0 on success, or 1 at the first
            // failed check. The command thread starts first because SetCameraAv, SetCameraTv and
            // SetCameraIso below return false at once when it is not running; a new thread is
            // created only when _threadCommand is null, which FreeCamera restores.
            _isCommandContinue = true;
            if (_threadCommand == null)
            {
                _threadCommand = new Thread(CommandExcute);
                _threadCommand.Start();
            }
            uint err;

            EDSDKLib.EDSDK.EdsDataType dataType;
            int temp;
            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_AEModeSelect, 0, out dataType, out temp);

            // AEModeSelect is written with 3, read back into a buffer, and written with 3 again;
            // none of these results decide the return value.
            uint pData = 3;
            err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_AEModeSelect, 0, temp, 3);

            System.IntPtr pdata1 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
            byte[] data = new byte[temp];
            err = EDSDKLib.EDSDK.EdsGetPropertyData(camera, EDSDKLib.EDSDK.PropID_AEModeSelect, 0, temp, pdata1);
            System.Runtime.InteropServices.Marshal.Copy(pdata1, data, 0, temp);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pdata1);
            pData = 3;
            err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_AEModeSelect, 0, temp, pData);
            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_SaveTo, 0, out dataType, out temp);
            object objDriveMode = 2;
            // SaveTo is written with 2 and read back, and a first byte other than 2 fails the
            // setup. The same write-and-check runs a second time below.
            err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_SaveTo, 0, temp, objDriveMode);

            IntPtr pdata2 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
            byte[] data1 = new byte[temp];
            err = EDSDKLib.EDSDK.EdsGetPropertyData(camera, EDSDKLib.EDSDK.PropID_SaveTo, 0, temp, pdata2);
            System.Runtime.InteropServices.Marshal.Copy(pdata2, data1, 0, temp);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pdata2);

            if (data1.Length > 0)
            {
                if (data1[0] != 2)
                {
                    return 1;
                }
            }

            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_SaveTo, 0, out dataType, out temp);
            objDriveMode = 2;
            err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_SaveTo, 0, temp, objDriveMode);

            pdata2 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
            data1 = new byte[temp];
            err = EDSDKLib.EDSDK.EdsGetPropertyData(camera, EDSDKLib.EDSDK.PropID_SaveTo, 0, temp, pdata2);
            System.Runtime.InteropServices.Marshal.Copy(pdata2, data1, 0, temp);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pdata2);

            if (data1.Length > 0)
            {
                if (data1[0] != 2)
                {
                    return 1;
                }
            }


            // Sends the camera a capacity of Int32.MaxValue free clusters of 4096 bytes each, with
            // the reset flag set; the result of the call is not checked.
            EDSDK.EdsCapacity capacity = new EDSDK.EdsCapacity();
            capacity.NumberOfFreeClusters = Int32.MaxValue;
            capacity.BytesPerSector = 4096;
            capacity.Reset = 1;

            err = EDSDKLib.EDSDK.EdsSetCapacity(camera, capacity);

            // Fills AVMode/AVModeValue, TVMode/TVModeValue and ISOMode/ISOModeValue from the codes
            // the camera reports, and the setters below look up their arguments in these tables.
            // GetCameraImageMode changes nothing.
            GetCameraAvMode();
            GetCameraTvMode();
            GetCameraISOMode();
            GetCameraImageMode();

            // Sets the starting exposure. The f-number "22" must be in AVModeValue, and the
            // shutter is set to the first TVMode entry in the camera's reported order; an empty
            // TVMode fails the setup.
            if (!SetCameraAv("22"))
            {
                return 1;
            }
            //采图后快门回位
            if (TVMode.Count > 0)
            {
                if (!SetCameraTv(TVMode[0]))
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }
            //ISO值需要判断下是否存在
            string isoVa = "100";
            // Uses ISO "100" when the camera offers it, otherwise the first key the dictionary
            // enumerates. An empty ISOModeValue leaves "100", which SetIsoCommand then rejects, so
            // the setup returns 1.
            if (!ISOModeValue.ContainsKey(isoVa))
            {
                foreach (string temp1 in ISOModeValue.Keys)
                {
                    isoVa = temp1;
                    break;
                }
            }
            if (!SetCameraIso(isoVa))
            {
                return 1;
            }

            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_ImageQuality, 0, out dataType, out temp);
            //ImageQuality Raw + Jpeg Large_Fine_6557455  Raw_16719375
            object objLarge_Fine = 6557455;
            // Runs the same quality write and third-byte check as
            // SetCamerakEdsPropID_ImageQuality.
            err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_ImageQuality, 0, temp, 6618895);
            if (err != EDSDKLib.EDSDK.EDS_ERR_OK)
            {
                return 1;
            }
            else
            {
                System.IntPtr pdata21 = System.Runtime.InteropServices.Marshal.AllocHGlobal(temp);
                byte[] data2 = new byte[temp];
                err = EDSDKLib.EDSDK.EdsGetPropertyData(camera, EDSDKLib.EDSDK.PropID_ImageQuality, 0, temp, pdata21);
                System.Runtime.InteropServices.Marshal.Copy(pdata21, data2, 0, temp);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pdata21);
                if (data2.Length > 0)
                {
                    if (data2[2] != 100)// 100可能是「Quality」值，数值越大图像质量越高
                    {
                        return 1;
                    }
                }
            }

            //产生线程对象
            _bTeminateThread = false;
            // The counters are reset before the transfer thread starts and before the object
            // callback is registered, so presses or events left over from an earlier session are
            // not paired.
            _shutterCount = 0;
            _objectCount = 0;
            #region 下载线程启动
            // The transfer thread is created only when setup gets this far, and a new one is
            // created on each successful SetCamera.
            _starttrans = new Thread(StartImageTransFun);
            _starttrans.Start();
            #endregion
            #region setObjectEvent
            // The callbacks are registered last; if a registration fails, SetCamera returns 1 with
            // the transfer thread already running.
            myEdsObject = ObjectEventHandler;
            err = EDSDKLib.EDSDK.EdsSetObjectEventHandler(camera, EDSDKLib.EDSDK.ObjectEvent_All, myEdsObject, IntPtr.Zero);
            if (EDS.EDS_ERR_OK != err)
            {
                return 1;//订阅相机对象通知事件失败
            }
            #endregion
            #region EdsStateEventHandler
            handelStateEvnent = EdsStateEventHandler;
            err = EDSDKLib.EDSDK.EdsSetCameraStateEventHandler(camera, EDSDKLib.EDSDK.StateEvent_All, handelStateEvnent, IntPtr.Zero);
            if (0 != err) //订阅相机属性状态事件失败
            {
                return 1;
            }
            #endregion
            #region EdsPropertyEventHandler
            propertyEventHandler = EdsPropertyEventHandler;
            err = EDSDK.EdsSetPropertyEventHandler(camera, EDSDK.PropertyEvent_All, propertyEventHandler, IntPtr.Zero);
            if (0 != err) //订阅相机属性通知事件失败
            {
                return 1;
            }
            #endregion
            return 0;
        }


        /// <summary>
        /// 获得AV支持的Av模式
        /// </summary>
        /// <returns></returns>
        public uint GetCameraAvMode()
        {
            // Maps every reported Av code through ChangeToAv. The first code for each string wins
            // in AVModeValue, and AVMode keeps each string once; for example, codes 12 and 13 both
            // map to "1.2", so AVModeValue["1.2"] is 12.
            if (!bSDKLoad)
                return EDS.EDS_ERR_OK;
            uint err = 0;
            AVMode.Clear();
            AVModeValue.Clear();
            EDSDKLib.EDSDK.EdsPropertyDesc propertyDesc;
            err = EDSDKLib.EDSDK.EdsGetPropertyDesc(camera, EDSDKLib.EDSDK.PropID_Av, out propertyDesc);
            if (err == EDSDK.EDS_ERR_OK)
            {
                int iNum = propertyDesc.NumElements;
                // _avMode is replaced with one entry per reported code, duplicates included.
                _avMode = new string[iNum];
                for (int i = 0; i < iNum; i++)
                {
                    _avMode[i] = ChangeToAv(propertyDesc.PropDesc[i]);
                    ErrMessageWrite.OutputErrorString("AV:" + propertyDesc.PropDesc[i].ToString());
                    if (!AVModeValue.ContainsKey(_avMode[i]))
                    {
                        AVModeValue.Add(_avMode[i], propertyDesc.PropDesc[i]);
                    }
                    if (AVMode.Contains(_avMode[i]))
                    {
                        continue;
                    }
                    AVMode.Add(_avMode[i]);
                }
            }
            return err;
        }

        /// <summary>
        /// 获得AV支持的快门模式
        /// </summary>
        /// <returns></returns>
        public uint GetCameraTvMode()
        {
            // Appends to TVMode and TVModeValue without clearing them, which ConnectToCamera does
            // instead. Codes that ChangeCameraTv maps to "-1" are skipped, and a string already
            // known keeps its first code; for example, 83 and 84 both give "100" and only 83 is
            // stored.
            if (!bSDKLoad)
                return EDS.EDS_ERR_OK;
            uint err = 0;
            EDSDKLib.EDSDK.EdsPropertyDesc propertyDesc;
            err = EDSDK.EdsGetPropertyDesc(camera, EDSDK.PropID_Tv, out propertyDesc);
            if (err == EDSDK.EDS_ERR_OK)
            {
                int iNum = propertyDesc.NumElements;
                List<string> tvTemp = new List<string>();
                string temp;
                for (int i = 0; i < iNum; i++)
                {
                    temp = ChangeCameraTv(propertyDesc.PropDesc[i]);
                    if (temp != "-1")
                    {
                        if (tvTemp.Contains(temp)|| TVModeValue.ContainsKey(temp))
                        {
                            continue;
                        }
                        tvTemp.Add(temp);
                        TVModeValue.Add(temp, propertyDesc.PropDesc[i]);
                        TVMode.Add(temp);
                    }
                }
                // _tvMode gets the strings that are new in this call, in reported order.
                _tvMode = tvTemp.ToArray();
            }
            return err;
        }

        /// <summary>
        /// 获得AV支持的ISO模式
        /// </summary>
        /// <returns></returns>
        public uint GetCameraISOMode()
        {
            // Appends without clearing and without a duplicate check. ChangeISO gives each listed
            // code its own string, but a code reported twice, or a rerun without ConnectToCamera's
            // clearing, makes ISOModeValue.Add throw ArgumentException.
            if (!bSDKLoad)
                return EDS.EDS_ERR_OK;
            uint err = 0;
            EDSDKLib.EDSDK.EdsPropertyDesc propertyDesc;
            err = EDSDK.EdsGetPropertyDesc(camera, EDSDK.PropID_ISOSpeed, out propertyDesc);
            if (err == EDSDK.EDS_ERR_OK)
            {
                int iNum = propertyDesc.NumElements;
                List<string> isoTemp = new List<string>();
                string temp;
                for (int i = 0; i < iNum; i++)
                {
                    temp = ChangeISO(propertyDesc.PropDesc[i]);
                    if (temp != "-1")
                    {
                        isoTemp.Add(temp);
                        ISOModeValue.Add(temp, propertyDesc.PropDesc[i]);
                        ISOMode.Add(temp);
                    }
                }
                _isoMode = isoTemp.ToArray();
            }
            return err;
        }
        /// <summary>
        /// 获得相机的支持的图像类型
        /// </summary>
        /// <returns></returns>
        public uint GetCameraImageMode()
        {
            if (!bSDKLoad)
                return EDS.EDS_ERR_OK;
            uint err = 0;
            return err;
        }
        /// <summary>
        /// 获得滤光片位置--未实现
        /// </summary>
        /// <returns></returns>
        public short GetFilterWheelPosition()
        {
            throw new Exception("Unable to Get FilterWheel Position");
        }
        /// <summary>
        /// 设置滤光片位置--未实现
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public short SetFilterWheelPosition(short position)
        {
            throw new Exception("Unable to Set FilterWheel Position");
        }
        /// <summary>
        /// 镜头状态
        /// </summary>
        public event LensStatusChangeEventHandler LensStatusChangeEvent;

        /// <summary>
        /// 实时拍摄画面更新事件
        /// </summary>
        public event ImageUpdate LiveViewUpdated;
        /// <summary>
        /// 采图事件
        /// </summary>
        public event CaptureEventHandler CaptureImageEvent;
        /// <summary>
        /// 属性值改变事件
        /// </summary>
        public event EventHandler UpdatePropertyEvent;
        /// <summary>
        /// 关闭相机事件
        /// </summary>
        public event EventHandler ShutDownEvent;
        /// <summary>
        /// 电池电量改变事件
        /// </summary>
        public event WillSoonShutDownEventHandler WillSoonShutDownEvent;
        /// <summary>
        /// 联接相机事件
        /// </summary>
        public event ConnectCameraEventHandler OpenSucceedEvent;

        public event Nova.Correct.CameraInterface.SendCaptureData SendCaptureDataEvent;

        /// <summary>
        /// 采集事件
        /// </summary>
        /// <param name="e"></param>
        public void OnCapture(CaptureEventArgs e)
        {
            // These raisers invoke handlers synchronously on the calling thread. OnCapture runs on
            // the transfer thread, so CaptureImageEvent handlers have to marshal to the UI thread
            // before touching controls.
            if (CaptureImageEvent != null)
            {
                CaptureImageEvent(this, e);
            }
        }
        /// <summary>
        /// 返回更新参数值事件
        /// </summary>
        /// <param name="e"></param>
        public void OnUpdateProperty(EventArgs e)
        {
            if (UpdatePropertyEvent != null)
            {
                UpdatePropertyEvent(this, e);
            }
        }
        /// <summary>
        /// 相机关闭事件
        /// </summary>
        /// <param name="e"></param>
        public void OnShutDown(EventArgs e)
        {
            // Called from the SDK state callback with null as the event args.
            if (ShutDownEvent != null)
            {
                ShutDownEvent(this, e);
            }
        }
        /// <summary>
        /// 电池电量改变事件
        /// </summary>
        /// <param name="e"></param>
        public void OnWillSoonShutDown(WillSoonShutDownEventArgs e)
        {
            if (WillSoonShutDownEvent != null)
            {
                WillSoonShutDownEvent(this, e);
            }
        }
        /// <summary>
        /// 相机打开事件
        /// </summary>
        /// <param name="e"></param>
        public void OnOpenSucceed(ConnectCameraResultEventArgs e)
        {
            if (OpenSucceedEvent != null)
            {
                OpenSucceedEvent(this, e);
            }
        }
        public void OnLensStatusChangeEvent(LensStatusChangeEventArgs e)
        {
            if (LensStatusChangeEvent != null)
                LensStatusChangeEvent(this, e);
        }
        /// <summary>
        /// Reverse lookup: returns the key whose value equals strValue, the last match if several
        /// keys share it, or "" if none does.
        /// </summary>
        private string GetProertyValue(Dictionary<string, int> dicValue, int strValue)
        {
            string value = "";
            foreach (string strService in dicValue.Keys)
            {
                if (dicValue[strService] == strValue)
                {
                    value = strService;

                }
            }
            return value;
        }
        /// <summary>
        /// 获得AV
        /// </summary>
        /// <param name="av"></param>
        /// <returns></returns>
        public string ChangeToAv(int av)
        {
            // Converts an SDK aperture code to an f-number string, and unlisted codes return "22".
            // Neighbouring codes can share a string; for example, 20 and 21 both give "1.8", and
            // 36 and 37 both give "3.5".
            string str = "22";
            switch (av)
            {
                case 8: str = "1.0";
                    break;
                case 11: str = "1.1"; ; break;
                case 12: str = "1.2"; break;//new add
                case 13: str = "1.2"; break;//new 
                case 16: str = "1.4"; break;
                case 19: str = "1.6"; break;
                case 20: str = "1.8"; break;
                case 21: str = "1.8"; break;//new 1.8
                case 24: str = "2.0"; break;
                case 27: str = "2.2"; break;
                case 28: str = "2.5"; break;
                case 29: str = "2.5"; break;//new 2.5
                case 32: str = "2.8"; break;
                case 35: str = "3.2"; break;
                case 36: str = "3.5"; break;
                case 37: str = "3.5"; break;//new 3.5
                case 40: str = "4.0"; break;
                case 43: str = "4.5"; break;
                case 44: str = "4.5"; break;//new 4.5
                case 45: str = "5.0"; break;//new 5.0
                case 48: str = "5.6"; break;
                case 51: str = "6.3"; break;
                case 53: str = "7.1"; break;
                case 56: str = "8.0"; break;
                case 59: str = "9.0"; break;//new 9.0
                case 60: str = "9.5"; break;//new 9.5
                case 61: str = "10"; break;//new 10
                case 64: str = "11"; break;
                case 67: str = "13"; break;
                case 68: str = "13"; break;//new 
                case 69: str = "14"; break;//new 14.0
                case 72: str = "16"; break;
                case 75: str = "18"; break;
                case 76: str = "19"; break;//new 19
                case 77: str = "20"; break;//new 20.0
                case 80: str = "22"; break;
                case 83: str = "25"; break;
                case 84: str = "27"; break;//new 27
                case 85: str = "29"; break;//new 29
                case 88: str = "32"; break;
                case 91: str = "36"; break;
                case 92: str = "40"; break;//new 40.0
                case 96: str = "45"; break;
                case 99: str = "51"; break;
                case 100: str = "54"; break;//new 54.0
                case 101: str = "57"; break;//new 57.0
                case 104: str = "64"; break;
                case 107: str = "72"; break;
                case 108: str = "76"; break;//new 76
                case 109: str = "80"; break;//new 80
                case 112: str = "91"; break;
            }
            return str;
        }
        /// <summary>
        /// 获得快门时间
        /// </summary>
        /// <param name="tv"></param>
        /// <returns></returns>
        public string ChangeCameraTv(int tv)
        {
            // Converts a shutter code to the string used in TVMode; for example, 56 gives "1000"
            // and 43 gives "3200". Unlisted codes give "-1", which GetCameraTvMode skips, and the
            // pairs 83/84, 76/77 and 68/69 each share one string.
            string str = "100";
            switch (tv)
            {
                case 83:
                    str = "100";
                    break;
                case 84:
                    str = "100";

                    break;
                case 76:
                    str = "160";
                    break;
                case 77:
                    str = "160";
                    break;
                case 75:
                    str = "200";

                    break;
                case 68:
                    str = "300";
                    break;
                case 69:
                    str = "300";
                    break;
                case 64:
                    str = "500";
                    break;
                case 61:
                    str = "600";
                    break;
                case 60:
                    str = "700";
                    break;
                case 59:
                    str = "800";
                    break;
                case 56:
                    str = "1000";
                    break;
                case 53:
                    str = "1300";
                    break;
                case 52:
                    str = "1500";
                    break;
                case 51:
                    str = "1600";
                    break;
                case 48:
                    str = "2000";
                    break;
                case 45:
                    str = "2500";
                    break;
                case 44:
                    str = "3000";
                    break;
                case 43:
                    str = "3200";
                    break;
                default:
                    str = "-1";
                    break;
            }
            return str;
        }
        /// <summary>
        /// 获得感光度
        /// </summary>
        /// <param name="iso"></param>
        /// <returns></returns>
        private string ChangeISO(int iso)
        {
            // Converts an ISO code to its string; for example, 72 gives "100" and 96 gives "800".
            // Each listed code has its own string, and unlisted codes give "-1", which
            // GetCameraISOMode skips.
            string str = "100";
            switch (iso)
            {
                case 64:
                    str = "50";
                    break;
                case 72:
                    str = "100";
                    break;
                case 75:
                    str = "125";
                    break;
                case 77:
                    str = "160";
                    break;
                case 80:
                    str = "200";
                    break;
                case 83:
                    str = "250";
                    break;
                case 85:
                    str = "320";
                    break;
                case 88:
                    str = "400";
                    break;
                case 91:
                    str = "500";
                    break;
                case 93:
                    str = "640";
                    break;
                case 96:
                    str = "800";
                    break;
                case 99:
                    str = "1000";
                    break;
                case 101:
                    str = "1250";
                    break;
                case 104:
                    str = "1600";
                    break;
                case 107:
                    str = "2000";
                    break;
                case 109:
                    str = "2500";
                    break;
                case 112:
                    str = "3200";
                    break;
                case 115:
                    str = "4000";
                    break;
                case 117:
                    str = "5000";
                    break;
                case 120:
                    str = "6400";
                    break;
                case 123:
                    str = "8000";
                    break;
                case 125:
                    str = "10000";
                    break;
                case 128:
                    str = "12800";
                    break;
                case 136:
                    str = "25600";
                    break;
                case 144:
                    str = "51200";
                    break;
                case 152:
                    str = "102400";
                    break;
                default:
                    str = "-1";
                    break;
            }
            return str;
        }
        /// <summary>
        /// 实时画面下载标识复位
        /// </summary>
        private void DownloadEvf()
        {
            // Called from the property callback; DownLoadLiveView sets the flag back to true after
            // each frame it finishes.
            isEndLiveView = false;
        }
        /// <summary>
        /// 下载相机实时画面并传给前端
        /// </summary>
        unsafe private void DownLoadLiveView()
        {
            uint err;
            IntPtr pointerData;
            IntPtr stream = IntPtr.Zero;
            IntPtr evfImageRef = IntPtr.Zero;
            System.IO.UnmanagedMemoryStream st1;
            ulong length;
            // Runs on the command thread between commands. A memory stream is created with size 0
            // and handed to an EVF image ref, the frame is downloaded into it, and the stream's
            // buffer is then wrapped read-only without copying.
            err = EDSDK.EdsCreateMemoryStream(0, out stream);
            // Create EvfImageRef.
            err = EDSDK.EdsCreateEvfImageRef(stream, out evfImageRef);
            // Download EVF data.
            err = EDSDK.EdsDownloadEvfImage(camera, evfImageRef);
            err = EDSDK.EdsGetPointer(stream, out pointerData);
            err = EDSDK.EdsGetLength(stream, out length);
            // unsafe is needed for the byte pointer. The wrapper reads length bytes directly from
            // the SDK's buffer, which stays valid until the stream is released below.
            st1 = new System.IO.UnmanagedMemoryStream((byte*)pointerData.ToPointer(), (long)length, (long)length, System.IO.FileAccess.Read);
            try
            {
                if (LiveViewUpdated != null)
                {
                    using (System.Drawing.Image frame = System.Drawing.Image.FromStream(st1))
                    {
                        // Handlers get a new Bitmap copy because the decoded frame is disposed
                        // when the using block ends. The handler owns the copy, and it runs on the
                        // command thread.
                        LiveViewUpdated(new System.Drawing.Bitmap(frame));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("Camera liveview error! " + ex.ToString());
            }
            finally
            {
                st1.Close();
            }

            // The stream is released only after the wrapper is closed, because the wrapper reads
            // the stream's memory directly.
            if (stream != IntPtr.Zero)
            {
                err = EDSDK.EdsRelease(stream);
            }
            if (evfImageRef != IntPtr.Zero)
            {
                err = EDSDK.EdsRelease(evfImageRef);
            }
            isEndLiveView = true;
        }

        /// <summary>
        /// 设置相机属性值
        /// </summary>
        /// <param name="PropID">属性ID</param>
        /// <param name="Value">属性值</param>
        /// <returns></returns>
        private uint SetSetting(uint PropID, uint Value)
        {
            // Writes a property only when its value differs from currentValue, and only
            // Evf_OutputDevice is read first. For any other property currentValue stays 0, so a
            // requested 0 is not written and any other value is; the method returns 0 whenever it
            // does not throw.
            if (camera != IntPtr.Zero)
            {
                uint err;
                int propSize;
                EDSDKLib.EDSDK.EdsDataType propType;
                uint currentValue = 0;
                err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, PropID, 0, out propType, out propSize);
                if (PropID == EDSDKLib.EDSDK.PropID_Evf_OutputDevice)
                {
                    EDSDKLib.EDSDK.EdsGetPropertyData(camera, PropID, 0, out currentValue);
                }
                if (currentValue != Value)
                {
                    err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, PropID, 0, propSize, Value);
                }
            }
            else
            {
                // A zero camera handle, as before any camera was obtained, throws
                // ArgumentNullException.
                throw new ArgumentNullException("Camera or camera reference is null/zero");
            }
            return 0;
        }

        /// <summary>
        /// 传输线程函数
        /// </summary>
        private  void StartImageTransFun()
        {
            // Runs until _bTeminateThread is set, and formats under zh-CN like the rest of the
            // class.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
            ErrMessageWrite.OutputErrorString("HHH---StartImageTransFun----_bTeminateThread为" + _bTeminateThread.ToString());
            while (!_bTeminateThread)
            {
                ErrMessageWrite.OutputErrorString("下载1");
                lock (_mutexwaitThread)
                {
                    // Capture and AutoAutoFocus count each press in _shutterCount before pulsing
                    // _mutexwaitThread, so a press made while this loop is busy saving the
                    // previous image is still handled on the next pass.
                    while (_shutterCount == 0)
                    {
                        Monitor.Wait(_mutexwaitThread);
                    }
                    _shutterCount--;
                }
                ErrMessageWrite.OutputErrorString("下载2");
                // After taking one press, the thread waits for one matching object event, so each
                // save consumes one press and one event, whichever of the two arrived first.
                lock (_mutexWait)
                {
                    while (_objectCount == 0)
                    {
                        Monitor.Wait(_mutexWait);
                    }
                    _objectCount--;
                }
                ErrMessageWrite.OutputErrorString("下载3");
                // Any exception from SaveImage is caught and reported as a failed capture. Only an
                // IOException also checks free disk space, and the event is raised in every case.
                lock (context)
                {
                    bool tempRes = false;
                    bool tempDisk = false;
                    try
                    {
                        tempRes = SaveImage();
                    }
                    catch (System.IO.IOException except)
                    {
                        ErrMessageWrite.OutputErrorString("保存相机图像时异常，信息：" + except.Message);
                        if (IsMyDocumentLowDisk(StrCurrentCaptureImageFileName)) //磁盘空间不足，则停止相机采集图像
                        {
                            tempDisk = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrMessageWrite.OutputErrorString(ex.ToString());
                    }

                    // Raised on this thread with the path prefix (without .cr2), the save result
                    // and the low-disk flag.
                    OnCapture(new CaptureEventArgs(StrCurrentCaptureImageFileName, tempRes, tempDisk));
                    ErrMessageWrite.OutputErrorString("相机库采集图像保存完成并通知完成:" + StrCurrentCaptureImageFileName);
                }
            }
        }

        /// <summary>
        /// 判断用户文档存放的磁盘是否空间不足
        /// </summary>
        /// <param name="directory">用户文档所在的文件夹全路径</param>
        /// <returns>磁盘空间不足返回true，否则返回false</returns>
        private bool IsMyDocumentLowDisk(string directory)
        {
            try
            {
                // Returns true when the drive holding the path has less than 120 MiB free; for
                // example, 100 MiB is 104857600 bytes, and 100 < 120 gives true. A path that makes
                // GetDirectoryRoot or DriveInfo throw yields false.
                string disk = Directory.GetDirectoryRoot(directory); //根据传入的路径，取得盘符格式为： C:\

                DriveInfo di_System = new DriveInfo(disk);

                long availFreeSpace = di_System.TotalFreeSpace;

                if (availFreeSpace / 1024.0 / 1024 < 120)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("获取我的文档所在磁盘空间异常，异常信息：" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 保存图像
        /// </summary>
        /// <returns></returns>
        private bool SaveImage()
        {
            EDS.EdsDirectoryItemInfo dirItemInfo;
            // Transfers the object referenced by the latest object event. Its size sets the memory
            // stream size, the download fills the stream, and the camera is told the download is
            // complete before the bytes are read out; each failed SDK step after the stream exists
            // releases it and returns false.
            uint err = EDS.EdsGetDirectoryItemInfo(context.InRef, out dirItemInfo);
            if (0 != err) //获得相机中图像数据信息失败
            {
                return false;
            }

            IntPtr stream;
            err = EDS.EdsCreateMemoryStream(dirItemInfo.Size, out stream);
            if (0 != err) //创建内存流失败
            {
                return false;
            }

            System.Windows.Forms.Application.DoEvents();
            {
                err = EDS.EdsDownload(context.InRef, dirItemInfo.Size, stream);
            }
            if (0 != err) //相机中图像数据下载失败
            {
                ErrMessageWrite.OutputErrorString("________________________EdsDownload 失败__________________________");
                EDS.EdsRelease(stream);
                return false;
            }

            if (0 == err)
            {
                err = EDS.EdsDownloadComplete(context.InRef); //图像已经传输到PC机上后，需要判断现具时如何操作
            }

            if (0 != err) //图像已经传输到PC机上后通知相机图像下载完成失败“
            {
                EDS.EdsRelease(stream);
                return false;
            }

            ulong length = 0;

            //以只读方式打开内存，并获取内存中的数据
            IntPtr pData;
            err = EDS.EdsGetPointer(stream, out pData);
            if (0 != err) //获得内存数据区指针失败
            {
                EDS.EdsRelease(stream);
                return false;
            }
            err = EDS.EdsGetLength(stream, out length);
            if (0 != err) //获得内存数据长度失败
            {
                EDS.EdsRelease(stream);
                return false;
            }
            byte[] data = new byte[dirItemInfo.Size];
            // Copies dirItemInfo.Size bytes from the stream's buffer into a managed array.
            Marshal.Copy(pData, data, 0, (int)dirItemInfo.Size);

            FileStream streamFile;
            // Creates the target directory if it is missing. A bare file name gives an empty
            // directory name, which makes CreateDirectory throw, and the caller then reports
            // failure.
            string path = System.IO.Path.GetDirectoryName(StrCurrentCaptureImageFileName);
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            string path1 = "";
            string index = ".cr2";
            // The extension is always .cr2, and FileMode.Create overwrites any existing file with
            // this name.
            path1 = StrCurrentCaptureImageFileName + index;
            try
            {
                streamFile = new System.IO.FileStream(path1, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                try
                {
                    streamFile.Write(data, 0, (int)dirItemInfo.Size);
                }
                finally
                {
                    streamFile.Close();
                }
            }
            finally
            {
                // The SDK stream is released whether or not the file write throws; an exception
                // still propagates to StartImageTransFun.
                EDS.EdsRelease(stream);
            }
            if (data != null) //20120823释放内存
            {
                data = null;
            }
            // Forces a collection after the large image buffer is dropped.
            GC.Collect();
            ErrMessageWrite.OutputErrorString("相机库采集图像保存完成:" + path1);
            return true;
        }

        /// <summary>
        /// 相机命令执行
        /// </summary>
        private  void CommandExcute()
        {
            // A single worker that serializes SDK access for the setters and for live view. Each
            // pass checks _isCommandContinue, sleeps 5 ms and pumps messages, then either runs the
            // front command or, when the queue is empty and live view is on, downloads one preview
            // frame.
            while (true)
            {
                if (_isCommandContinue == false)
                {
                    return;
                }
                Thread.Sleep(5);
                Application.DoEvents();
                // The command is read under the lock but executed outside it, so producers can
                // keep queueing while the SDK call runs; the command stays at the front until it
                // is removed below.
                if (_commandsList.Count > 0)
                {
                    ErrMessageWrite.OutputErrorString("__________________cameraCommand___________");
                    string str;
                    lock (_commandsList)
                    {
                        str = _commandsList[0];
                    }
                    if (str == "SetAv") //设置光圈值
                    {
                        _isCommandOk = SetAvCommand();
                    }
                    if (str == "SetTv") //设置快门值
                    {
                        _isCommandOk = SetTvCommand();
                    }
                    if (str == "SetIso") //设置感光度
                    {
                        _isCommandOk = SetIsoCommand();
                    }
                    if (str == "EndLiveView") //退出实时拍摄
                    {
                        IsLiveViewOn = false;
                        ErrMessageWrite.OutputErrorString("------退出实时拍摄");
                        SetSetting(EDSDKLib.EDSDK.PropID_Evf_OutputDevice, 0);
                    }
                    // The command is removed before _isCommandOver is set, so a waiting setter
                    // resumes only after the queue has shrunk; FreeCamera's drain loop also waits
                    // on the queue count.
                    lock (_commandsList)
                    {
                        _commandsList.RemoveAt(0);
                    }

                    // EndLiveView has no caller waiting on it, so it leaves _isCommandOver alone,
                    // and _isCommandOk keeps the result of the last setter command.
                    if (str != "EndLiveView")
                    {
                        _isCommandOver = true;
                    }
                }
                else
                {
                    //卡纸的时候还是IsLiveViewOn为true
                    if (IsLiveViewOn)
                    {
                        // Downloads one frame per idle pass, about every 5 ms plus the download
                        // time, until an EndLiveView command is processed.
                        DownLoadLiveView();
                    }
                }
            }
        }
        /// <summary>
        /// 设置Av值
        /// </summary>
        /// <returns></returns>
        private bool SetAvCommand()
        {
            // Looks up the f-number string in AVModeValue and writes its code; for example, "22"
            // writes whichever code GetCameraAvMode stored first for "22". _av is updated before
            // the SDK write.
            if (!AVModeValue.ContainsKey(_commandAv))
            {
                return false;
            }

            if (!bSDKLoad)
                return false;
            _av = _commandAv;
            uint err = 0;
            EDSDKLib.EDSDK.EdsDataType dataType;
            int temp;
            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_Av, 0, out dataType, out temp);

            err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_Av, 0, temp, AVModeValue[_commandAv]);
            if (err == EDSDK.EDS_ERR_OK)
                return true;
            return false;
        }
        /// <summary>
        /// 设置Tv值
        /// </summary>
        /// <returns></returns>
        private bool SetTvCommand()
        {
            ErrMessageWrite.OutputErrorString("设置相机TV：" + _commandTv);
            if (!bSDKLoad)
                return false;
            uint err = 0;
            EDSDKLib.EDSDK.EdsDataType dataType;
            int temp;
            // Lookup is by exact string in TVModeValue, so "1000" matches but "1000.0" does not.
            CultureInfo oldInfo = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = _chinaInfo;
            double tempDouble = 0.0;
            double.TryParse(_commandTv, out tempDouble);
            ErrMessageWrite.OutputErrorString("设置相机TV：" + _commandTv);
            if (!TVModeValue.ContainsKey(_commandTv))
            {
                ErrMessageWrite.OutputErrorString("设置相机TV：Tv值不存在");
                return false;
            }
            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_Tv, 0, out dataType, out temp);
            err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_Tv, 0, temp, TVModeValue[_commandTv]);
            _tv = _commandTv;
            Thread.CurrentThread.CurrentCulture = oldInfo;
            if (err == EDSDK.EDS_ERR_OK)
                return true;
            return false;
        }
        /// <summary>
        /// 设置ISO值
        /// </summary>
        /// <returns></returns>
        private bool SetIsoCommand()
        {
            if (!bSDKLoad)
                return false;
            // The ISO string must exactly match an ISOModeValue key, such as "100", and is checked
            // only when a session is open.
            if (!ISOModeValue.ContainsKey(_commandIso))
            {
                ErrMessageWrite.OutputErrorString("设置相机ISO：ISO值不存在");
                return false;
            }
            _iso = _commandIso;
            uint err = 0;
            EDSDKLib.EDSDK.EdsDataType dataType;
            int temp;
            err = EDSDKLib.EDSDK.EdsGetPropertySize(camera, EDSDKLib.EDSDK.PropID_ISOSpeed, 0, out dataType, out temp);
            err = EDSDKLib.EDSDK.EdsSetPropertyData(camera, EDSDKLib.EDSDK.PropID_ISOSpeed, 0, temp, ISOModeValue[_commandIso]);
            if (err == EDSDK.EDS_ERR_OK)
                return true;
            return false;
        }
        /// <summary>
        /// 为了目前代码而写 暂时没有作用
        /// </summary>
        /// <returns></returns>

        public bool AbortCapture()
        {
            return false;
        }

        /// <summary>
        /// Private delegate types declared with the signatures of several public operations, such
        /// as Capture, ConnectToCamera and GetCameraCount.
        /// </summary>
        private delegate bool CaptureDel(string szFile);
        private delegate bool ConnectToCameraDel(short index);
        private delegate bool DisconnectCameraDel();
        private delegate string EnumCameraDel(short index);
        private delegate short GetCameraCountDel();
        private delegate string GetCameraIDDel();
        private delegate string GetConfigDel();
        private delegate List<string> InitialCameraDel();
        private delegate bool IsConnectedDel();
        private delegate bool SetConfigDel(string value);
        private delegate bool SetConfigFromIntDel(int value);
        private delegate bool SetConfigNoValueDel();

    }
}
