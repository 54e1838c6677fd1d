/*
 * Drives a QSI CCD camera through the QSICameraLib driver object behind the ICameraController
 * interface: it lists attached devices by serial number, connects to one, runs exposures and turns
 * the driver's pixel array into 16-bit frames. Connecting selects the device, sets readout speed,
 * gain and cooling, and picks a per-model info object whose sizes later set the exposure window.
 * Capture and CaptureByNotJudgeMatrix start a worker thread (DoExposure or Exposure) that polls
 * ImageReady with a timeout and then saves through SaveData or SaveFile. Outcomes are reported
 * through CaptureImageEvent and, for SaveData, SendCaptureDataEvent, while CaptureByData does the
 * same wait synchronously and hands back the frame buffer. All three capture paths hold one lock,
 * so exposures run one at a time. The exposure time is kept as a string set by SetCameraTv and
 * parsed at each exposure.
 */
using System;
using Nova.Correct.Log;
using System.Collections.Generic;
using System.Threading;
using QSICameraLib;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Nova.Correct.CameraInterface;
using System.Diagnostics;
using System.Windows.Forms;

namespace CameraCtrl
{

    public class QSICameratrl : Nova.Correct.CameraInterface.ICameraController
    {
        /// <summary>
        /// The single driver object is created with the controller and kept for its whole life;
        /// which physical camera it talks to is chosen later by ConnectToCamera through
        /// QSISelectedDevice, and no code in this class assigns it again.
        /// </summary>
        private CCDCamera _currentCamera = new CCDCameraClass();  //实例化对象
        /// <summary>
        /// Holds the file name of the last exposure whose image became ready, set by DoExposure and
        /// Exposure once polling succeeds.
        /// </summary>
        private string _currentCaptureFileName = "";
        private int beginTime = 0;
        private int _beginTime = 0;
        private ImageSaveType _imageSaveType = ImageSaveType.File;
        public List<String> ImageQuality = new List<String>();
        public enum CameraGainEnum  //枚举
        {
            CameraGainHigh = 0,
            CameraGainLow = 1
        }

        /// <summary>
        /// Matches SaveFile's signature; Exposure wraps SaveFile in it and calls Invoke, which runs
        /// synchronously on the calling worker thread.
        /// </summary>
        private delegate bool MyShowDelegate(string szFile);

        #region 属性

        /// <summary>
        /// 获取设置图片保存方式
        /// </summary>
        public ImageSaveType ImageSaveType
        {
            get { return _imageSaveType; }
            set { _imageSaveType = value; }
        }

        /// <summary>
        /// 画质列表
        /// </summary>
        public List<string> ImageQualityValues
        {
            get { return ImageQuality; }
        }

        /// <summary>
        /// These four fallbacks (width, height, maximum and background) are returned only while
        /// _iCameraInfo is null, that is before a connect or when the driver's name matched no
        /// known model; once a model info object exists the getters read it and the setters no
        /// longer affect what is returned.
        /// </summary>
        private int _imageWidth=3326;
        /// <summary>
        /// 图像宽度
        /// </summary>
        public int ImageWidth
        {
            get { if (_iCameraInfo != null)return _iCameraInfo.NImageWidth; else return _imageWidth; }
            set { _imageWidth = value; }
        }

        private int _imageHeight=2504;
        /// <summary>
        /// 图像高度
        /// </summary>
        public int ImageHeight
        {
            get { if (_iCameraInfo != null)return _iCameraInfo.NImageHeight; else return _imageHeight; }
            set { _imageHeight = value; }
        }

        private double _maxLum=63680;
        /// <summary>
        /// 像素最大值
        /// </summary>
        public double MaxLum
        {
            get { if (_iCameraInfo != null)return _iCameraInfo.NMaxLum; else return _maxLum; }
            set { _maxLum = value; }
        }

        private double _backColor=320;
        /// <summary>
        /// 背景均值
        /// </summary>
        public double BackColor
        {
            get { if (_iCameraInfo != null)return _iCameraInfo.FBackground; else return _backColor; }
            set { _backColor = value; }
        }

        private string _av="22";
        /// <summary>
        /// esd相机当前光圈
        /// </summary>
        public string Av
        {
            get { return _av; }
            set { _av = value; }
        }
        /// <summary>
        /// AVSupport calls GetAvMode but returns this field, which holds the single entry "22".
        /// </summary>
        private string[] _avMode =new string[] { "22" };
        /// <summary>
        /// 相机参数
        /// </summary>
        public string[] AVSupport
        {
            get { GetAvMode(); return _avMode; }
        }

        /// <summary>
        /// TV
        /// </summary>
        public string[] TVSupport
        {
            // GetTvMode refreshes _tvMode only when the camera is connected; when disconnected or
            // when the call fails, the field is left as it was, so the previous list is returned.
            get { GetTvMode(); return _tvMode; }
        }
        /// <summary>
        /// Sized 100 with null entries until the first connected GetTvMode replaces it with the
        /// computed list.
        /// </summary>
        private string[] _tvMode =new string[100] ;
        private string[] _isoMode = new string[]{ "100" };

        /// <summary>
        /// iso
        /// </summary>
        public string[] ISOSupport
        {
            get { return _isoMode; }
        }

        private string _tv = "";
        /// <summary>
        /// esd相机当前对焦
        /// </summary>
        public string Tv
        {
            get { return _tv; }
            set { _tv = value; }
        }

        private string _iso = "100";
        /// <summary>
        /// 相机参数
        /// </summary>
        public string ISO
        {
            get { return _iso; }
            set { _iso = value; }
        }

        /// <summary>
        /// Kept as text and parsed at each exposure; the capture paths multiply it by 1000 and
        /// divide by 100 to get a count of 100 ms polls, which treats it as seconds. While it is
        /// empty, every path except DoExposure fails its parse and reports failure.
        /// </summary>
        private string _exposureTime = "";
        /// <summary>
        /// ：曝光时间
        /// </summary>
        public string ExposureTime
        {
            get { return _exposureTime; }
            set { _exposureTime = value; }
        }

        private string _cameraID = "";
        /// <summary>
        /// 相机ID
        /// </summary>
        public string CameraID
        {
            get { return _cameraID; }
        }

        private string _cameraType = "";
        /// <summary>
        /// 相机类型
        /// </summary>
        public string CameraType
        {
            get { return _cameraType; }
        }

        private float _batteryLevel=1f;
        /// <summary>
    /// 相机电池电量（0.0-1.0）
    /// </summary>
        public float BatteryLevel
        {
            get { return _batteryLevel; }
        }

        private ImageFormatType _imageFormat = ImageFormatType.Cr2;
        /// <summary>
        /// 获取或设置要储存为的图像格式
        /// 目前设置的值有：.cr2\.jpg\jpg,_s\jpg_rgb
        /// </summary>
        public ImageFormatType ImageFormat
        {
            get { return _imageFormat; }
            set { _imageFormat = value; }
        }

        private WhiteBalanceType _cameraWhiteBalance = WhiteBalanceType.Daylight;
        /// <summary>
        /// 白平衡 ("晴天", "阴天", "钨丝灯", "荧光灯", "荧光灯H", "阴影", "闪光", "自定义")
        /// </summary>
        public WhiteBalanceType CameraWhiteBalance
        {
            get { return _cameraWhiteBalance; }
            set { _cameraWhiteBalance = value; }
        }

        private string _imagePath = "";
        /// <summary>
        /// 图片保存路径
        /// </summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set { _imagePath = value; }
        }

        private bool _isConnect = false;
        /// <summary>
        /// 相机是否已连接
        /// </summary>
        public bool IsConnect
        {
            // Reads the driver's live Connected flag on each get, giving false only when no driver
            // object exists; the value stored by the setter is not consulted.
            get { if (_currentCamera != null) { return _currentCamera.Connected; } else return false; }
            set { _isConnect = value; }
        }

        /// <summary>
        /// 过滤轮经度
        /// </summary>
        private short _postion = 0;
        /// <summary>
        /// Reads and writes the driver's filter-wheel Position with no connection check, so any
        /// driver exception reaches the caller; GetFilterWheelPosition and SetFilterWheelPosition
        /// wrap the same property and return -1 instead.
        /// </summary>
        public short Postion
        {
            get { return _currentCamera.Position; }
            set { _currentCamera.Position = value; }
        }

        /// <summary>
        /// Set true by Capture just before DoExposure starts; Exposure, CaptureByData and
        /// AbortCapture leave it unchanged.
        /// </summary>
        bool isCapturing = false;
        public bool IsCapturing
        {
            get { return isCapturing; }
            set { isCapturing = value; }
        }

        /// <summary>
        /// 开始采集的第几列
        /// </summary>
        int _captureCol = 384;
        public int CaptureCol
        {
            get { return _captureCol; }
        }

        /// <summary>
        /// 开始采集的第几行
        /// </summary>
        int _captureRow = 256;
        public int CaptureRow
        {
            get { return _captureRow; }
        }
        #endregion
        #region 方法

        #region 方法
        /// <summary>
        /// 自动聚焦
        /// </summary>
        public bool AutoAutoFocus()
        {
            return true;
        }
        /// <summary>
        /// 获取相机个数
        /// </summary>
        /// <returns></returns>
        public Int16 GetCameraCount()
        {
            try
            {
                if (_currentCamera != null)
                {
                    // QSIDeviceCount is narrowed to short; any driver exception is logged and
                    // reported as zero cameras.
                    return (short)(_currentCamera.QSIDeviceCount);
                }
                return 0;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("GetCameraCount 捕获异常，返回个数0，异常：" + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// 枚举相机
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string EnumCamera(short index)
        {
            try
            {
                if (_currentCamera != null)
                {
                    int cameraCount = _currentCamera.QSISerialNumbers.Length;
                    // The index must be below the number of serials; a negative index passes this
                    // test but GetValue then throws, which the catch turns into "-1", the same
                    // sentinel used for an out-of-range index or a missing driver object.
                    if (cameraCount > index && cameraCount > 0)
                    {
                        string serial = (string)(_currentCamera.QSISerialNumbers.GetValue(index));
                        return serial;
                    }
                    return "-1";
                }
                return "-1";
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("EnumCamera 捕获异常，返回相机类型-1，异常：" + ex.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Stays null until ConnectToCamera recognises the model; ImageWidth, ImageHeight, MaxLum
        /// and BackColor then switch from their fallbacks to this object, and DoExposure and
        /// CaptureByData read its image size to set the exposure window.
        /// </summary>
        private ICameraInfo _iCameraInfo = null;
        /// <summary>
        /// 相机信息
        /// </summary>
        public ICameraInfo ICameraInfo
        {
            get { return _iCameraInfo; }
        }

        /// <summary>
        /// 相机名称
        /// </summary>
        /// <param name="strCameraName"></param>
        public ICameraInfo GetCameraInfo(string strCameraName)
        {
            // Maps the exact driver-reported Name to a model info object and records the short
            // model type; any other name returns null and leaves CameraType as it was, and the
            // capture paths that read the info's size then throw inside their try blocks and
            // report failure.
            ICameraInfo icameraInfo = null;
            switch (strCameraName)
            {
                case "QSI 683 Series Camera":
                    _cameraType = "683";
                    icameraInfo = new QSI683();
                    break;
                case "QSI 6120 Series Camera":
                    _cameraType = "6120";
                    icameraInfo = new QSI6120();
                    break;
            }
            return icameraInfo;
        }
        /// <summary>
        /// 初始化相机
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<string> InitialCamera()
        {
            return new List<string>();
        }


        /// <summary>
        /// 获取相机ID
        /// </summary>
        /// <returns></returns>
        public string GetCameraID()
        {
            try
            {
                if (_currentCamera != null)
                {
                    // Returns the driver's SerialNumber for the selected device; "-1" is returned
                    // when the driver throws.
                    return _currentCamera.SerialNumber;
                }
                return "-1";
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString(ex.Message);
                return "-1"; 
            }
        }

        /// <summary>
        /// Row-major 16-bit frame buffer reused between captures while its length still equals
        /// width times height; filled by CaptureByData and SaveData, released on disconnect.
        /// </summary>
        private ushort[]  priewData=null;
        /// <summary>
        /// 连接相机
        /// </summary>
        /// <returns></returns>
        public bool ConnectToCamera(short index)
        {
            try
            {
                if (_currentCamera != null)
                {
                    int cameraCount = _currentCamera.QSISerialNumbers.Length;
                    // Same bounds test as EnumCamera; a negative index reaches GetValue, throws
                    // and returns false through the catch.
                    if (cameraCount > index && cameraCount > 0)
                    {
                        string serial = (string)(_currentCamera.QSISerialNumbers.GetValue(index));
                        _currentCamera.QSISelectedDevice = serial;//这句话和连接语句的顺序决定成败！
                        serial = _currentCamera.QSISelectedDevice;
                        // Connection is requested only after the serial has been selected; readout
                        // speed and gain are then set on the connected device, using
                        // QSICameraLib's own gain enum.
                        _currentCamera.Connected = true;
                        _currentCamera.ReadoutSpeed = ReadoutSpeedEnum.FastReadout;
                        _currentCamera.CameraGain = QSICameraLib.CameraGainEnum.CameraGainHigh;
                        string cameraName = _currentCamera.Name;
                        ErrMessageWrite.OutputErrorString("--------------------"+cameraName);
                        // Model info is looked up from the connected device's Name; an
                        // unrecognised name leaves _iCameraInfo null.
                        _iCameraInfo = GetCameraInfo(cameraName);
                        // The cooler is switched on with a setpoint of 5 only when the driver
                        // reports the temperature can be set; otherwise cooling is left as the
                        // driver has it.
                        if (_currentCamera.CanSetCCDTemperature)
                        {
                            _currentCamera.SetCCDTemperature = 5;
                            _currentCamera.CoolerOn = true;
                        }
                        // OpenSucceedEvent is raised with success before the connection is checked
                        // again; the returned value is the live Connected flag read afterwards by
                        // IsConnected.
                        OnOpenSucceed(new ConnectCameraResultEventArgs(true));
                        return this.IsConnected();
                    }
                    // Reached when the index is not below the serial count, including when no
                    // cameras are listed.
                    ErrMessageWrite.OutputErrorString("ConnectToCamera 捕获异常,numCam异常：" + cameraCount.ToString());
                    return false;

                }
                ErrMessageWrite.OutputErrorString("ConnectToCamera 捕获异常,异常：currentCamera= null");
                return false;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("ConnectToCamera 捕获异常，返回false，异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Two-dimensional copy of the driver's ImageArray read as [x, y], reused by CaptureByData
        /// and SaveData while its dimensions match NumX and NumY.
        /// </summary>
        private int[,] pixels = null;
        /// <summary>
        /// Little-endian byte image built by SaveData, two bytes per pixel; it is released after
        /// each file write attempt, so it survives between captures only when no file name is
        /// given.
        /// </summary>
        private byte[] data = null;
        /// <summary>
        /// 断开相机
        /// </summary>
        /// <returns></returns>
        public bool DisconnectCamera()
        {
            try
            {
                if (_currentCamera == null)
                {
                    return false;
                }
                else
                {
                    // Disconnect is requested only when the driver still reports a connection;
                    // either way the buffers are released and true is returned, so the next
                    // capture reallocates them.
                    if (_currentCamera.Connected)
                    {
                        _currentCamera.Connected = false;
                    }

                    priewData = null;
                    pixels = null;
                    data = null;

                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("DisconnectCamera 捕获异常，返回false，异常：" + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 判断相机是否有效
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            try
            {
                if (_currentCamera == null)
                {
                    return false;
                }
                if (_currentCamera.Connected)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("IsConnected 捕获异常，返回false，异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 拍照
        /// </summary>
        /// <returns></returns>
        public bool Capture(string szFile)
        {
            if (_currentCamera != null)
            {
                // The flag is raised and the start tick recorded before the thread runs, so a
                // caller reading IsCapturing right after this returns already sees true.
                isCapturing = true;
                _beginTime = Environment.TickCount;

                    // DoExposure runs on a new foreground thread with the file name as its object
                    // argument; true here only means the thread was started, and the real outcome
                    // arrives through CaptureImageEvent or SendCaptureDataEvent.
                    Thread th = new Thread(DoExposure);
                    th.Start(szFile);//传入参数

                return true;
            }
            else
            {
                // Failure is reported synchronously on the caller's thread when no driver object
                // exists.
                OnCapture(new CaptureEventArgs(szFile, false, false));
                return false;
            }

        }

        // <summary>
        // 拍照
        // </summary>
        // <returns></returns>
        public bool CaptureByNotJudgeMatrix(string szFile)
        {
            if (_currentCamera != null)
            {
            }
            _beginTime = Environment.TickCount;
            // Exposure does not set binning or the read window, so it captures with whatever NumX
            // and NumY the last DoExposure or CaptureByData left on the driver.
            Thread th = new Thread(Exposure);
            th.Start(szFile);//传入参数
            return true;
        }

        /// <summary>
        /// 开始连拍
        /// </summary>
        /// <param name="szPath"></param>
        /// <returns></returns>
        public bool ContinuousShootingStart(string szPath)
        {
            try
            {
                // Starts a single asynchronous capture through Capture; nothing here repeats it,
                // so any sequence of shots must be driven by the caller.
                if (!Capture(szPath))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("ContinuousShootingStart 捕获异常，返回false，异常：" + ex.Message);
                return false;
            }           
        }

        /// <summary>
        /// 结束连拍
        /// </summary>
        public bool ContinuousShootingEnd()
        {
            try
            {
                if (_currentCamera != null)
                {
                    if (_currentCamera.Connected)
                    {
                        // StopExposure is called only when the driver says it supports it;
                        // otherwise the refusal is logged and false returned.
                        if (_currentCamera.CanStopExposure)
                        {
                            _currentCamera.StopExposure();
                            return true;
                        }
                        ErrMessageWrite.OutputErrorString("Unable to Stop Exposure\n");
                        return false;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 换镜头的时候，需要将相机的值更新跟刷新一下
        /// </summary>
        public void SetCameraProperty()
        {
        }

        /// <summary>
        /// 获取相机当前光圈
        /// </summary>
        /// <returns></returns>
        public string GetCameraAv()
        {
            return "22";
        }

        /// <summary>
        /// 获取相机当前对焦时间值
        /// </summary>
        /// <returns></returns>
        public string GetCameraTv()
        {
            try
            {
                if (_currentCamera != null)
                {
                    if (_currentCamera.Connected)
                    {
                        // Returns the string stored by SetCameraTv, not a value read from the
                        // driver; "-1" means not connected or a driver error.
                        return _exposureTime;
                    }

                    return "-1";
                }
                return "-1";
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("GetCameraTv 捕获异常，返回TV -1，异常：" + ex.Message);
                return "-1";
            }

        }

        /// <summary>
        /// 获取相机当前ISO
        /// </summary>
        /// <returns></returns>
        public string GetCameraIso()
        {
            return "100";
        }

        /// <summary>
        /// 使用fits数据时，采用此函数获取拍摄的曝光时间值
        /// </summary>
        /// <returns></returns>
        public string GetExposureTime()
        {
            return _exposureTime;
        }

        /// <summary>
        /// 获取Raw值
        /// </summary>
        /// <returns></returns>
        public string GetRawValue()
        {
            return "Raw";
        }

        /// <summary>
        /// 获取支持的相机参数列表
        /// </summary>
        /// <returns></returns>
        public string[] GetAvMode()
        {
            return new string[]{"22"};
        }

        /// <summary>
        /// 获取支持的相机参数列表
        /// </summary>
        /// <returns></returns>
        public string[] GetTvMode()
        {
            try
            {
                if (_currentCamera != null)
                {
                    if (_currentCamera.Connected)
                    {
                        List<string> lstTv = new List<string>();
                        // MinExposureTime is multiplied by 1000 before being truncated to an int.
                        // For example, 0.03 becomes 30, then is raised to the floor of 100.
                        // The list is then 100, 200 … 3200, which is 32 entries.
                        int minTv = (int)(_currentCamera.MinExposureTime * 1000);
                        if (minTv < 100)
                        {
                            minTv = 100;
                        }
                        for (int i = minTv; i <= 3200; i = i + 100)
                        {
                            lstTv.Add(i.ToString());
                        }
                        // The computed list is cached in _tvMode, which TVSupport then returns.
                        _tvMode = lstTv.ToArray();
                        return _tvMode;
                    }
                    // A disconnected camera gives an empty array and keeps the previous _tvMode.
                    return new string[] { };
                }
                return new string[] { };
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("GetTvMode 捕获异常，返回个数0，异常：" + ex.Message);
                return new string[]{ };
            }
        }

        /// <summary>
        /// 获取支持的相机参数列表
        /// </summary>
        /// <returns></returns>
        public string[] GetIsoMode()
        {
            return new string[] { "100" };
        }


        /// <summary>
        /// 相机冻结相机参数
        /// </summary>
        /// <returns></returns>
        public bool FreezingParam()
        {
            throw new Exception("Unable to FreezingParam");
        }

        /// <summary>
        /// or not update the camera propertys
        /// </summary>
        /// <returns></returns>
        public bool IsUpdateProperty()
        {

            return false;
        }
        /// <summary>
        /// 设置相机ISO
        /// </summary>
        /// <param name="iso"></param>
        /// <returns></returns>
        public bool SetCameraIso(string iso)
        {
            return true;

        }

        /// <summary>
        /// 设置相机的相机
        /// </summary>
        /// <param name="aeMode"></param>
        /// <returns></returns>
        public bool SetCameraAEMode(int aeMode)
        {
           return true;
        }

        /// <summary>
        /// 设置相机画质为默认值；
        /// </summary>
        /// <returns></returns>
        public bool SetCamerakEdsPropID_ImageQuality()
        {
            return true;
        }

        /// <summary>
        /// 设置相机画质
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetCamerakEdsPropID_ImageQuality(string value)
        {

            return true;
        }

        /// <summary>
        /// 设置像机的对焦时间
        /// </summary>
        /// <param name="tv"></param>
        /// <returns></returns>
        public bool SetCameraTv(string tv)
        {
            try
            {
                // A connected camera is required only to store the value; the text is not
                // validated here, so a value that does not parse fails later in each capture path
                // except DoExposure, which falls back to 1000.
                if (!_currentCamera.Connected)
                {
                    ErrMessageWrite.OutputErrorString("SetCameraTv _currentCamera.Connected =false");
                    return false;
                }
                _exposureTime = tv;
                return true;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("SetCameraTv 捕获异常，返回设置曝光时间失败，异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置像机的光圈数
        /// </summary>
        /// <param name="av"></param>
        /// <returns></returns>
        public bool SetCameraAv(string av)
        {
            return true;
        }

        /// <summary>
        /// 开启之前的相机调整实时预览功能
        /// </summary>
        public bool StartLiveView()
        {
            try
            {
                if (_currentCamera != null)
                {
                    if (_currentCamera.Connected)
                    {
                        // Starts one light exposure with the stored time; no image is read back
                        // here, and an unparseable time ends in the catch.
                        _currentCamera.StartExposure(double.Parse(_exposureTime), true);
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("StartLiveView 捕获异常，返回开启实时预览失败，异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 关闭之前的相机调整实时预览功能
        /// </summary>
        public bool EndLiveView()
        {
            try
            {
                if (_currentCamera != null)
                {
                    if (_currentCamera.Connected)
                    {
                        // AbortExposure is attempted only when the driver reports it can abort.
                        if (_currentCamera.CanAbortExposure)
                        {
                            System.Diagnostics.Debug.WriteLine("可以中断相机");
                            _currentCamera.AbortExposure();
                            return true;
                        }
                        else
                        {
                            System.Diagnostics.Debug.WriteLine("-----不能中断相机");
                            return false;
                        }
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("EndLiveView 捕获异常，返回关闭实时预览失败，异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 开始实时预览
        /// </summary>
        /// <param name="pictureBox"></param>
        public bool StartLiveViewInptr(IntPtr pictureBox)
        {
            throw new Exception("Unable to StartLiveViewInptr");
        }

        /// <summary>
        /// 获取相机光圈数
        /// </summary>
        /// <returns></returns>
        public uint GetCameraAvMode()
        {
            return 0;
        }

        /// <summary>
        /// 设置镜头
        /// </summary>
        /// <param name="value"></param>
        public int SetCameraLens(uint value)
        {
            throw new Exception("Unable to set the Lens");
        }

        /// <summary>
        /// 设置对焦
        /// </summary>
        /// <param name="isLiveMode"></param>
        public bool SetAfMode(bool isLiveMode)
        {
            throw new Exception("Unable to set AfMode");
        }

        /// <summary>
        /// 获取滤片位置
        /// </summary>
        /// <returns></returns>
        public short GetFilterWheelPosition()
        {
            try
            {
                if (_currentCamera != null)
                {
                    if (_currentCamera.Connected)
                    {
                        return _currentCamera.Position;
                    }

                    return -1;
                }
                return -1;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("GetFilterWheelPosition 捕获异常，返回滤片位置-1，异常：" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 设置滤片位置
        /// </summary>
        /// <param name="position"></param>
        /// <returns>实际设置的滤片位</returns>
        public short SetFilterWheelPosition(short position)
        {
            try
            {
                if (_currentCamera != null)
                {
                    if (_currentCamera.Connected)
                    {
                        // The position is written and then read back, so the return value is where
                        // the driver reports the wheel to be, not simply the requested value.
                        _currentCamera.Position = position;
                        return _currentCamera.Position;
                    }
                    return -1;
                }
                return -1;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("SetFilterWheelPosition 捕获异常，返回滤片位置-1，异常：" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 拍照并直接返回图像数据
        /// </summary>
        /// <param name="data">图像数据</param>
        /// <returns></returns>
        public bool CaptureByData(ref ushort[] data)
        {
            // Runs the whole exposure synchronously on the caller's thread; the connection is
            // checked before the lock is taken.
            if (_currentCamera.Connected)
            {
                // Shares _lockCapture with DoExposure and Exposure, so a call made while a
                // threaded capture is running waits until that capture has finished saving.
                lock (_lockCapture)
                {
                try
                {
                    // Full-resolution window: 1x1 binning and the model's width and height;
                    // _iCameraInfo must be set or this throws and returns false.
                    _currentCamera.BinX = 1;
                    _currentCamera.BinY = 1;
                    _currentCamera.NumX = _iCameraInfo.NImageWidth;
                    _currentCamera.NumY = _iCameraInfo.NImageHeight;
                    ErrMessageWrite.OutputErrorString("开始采集---1");
                    _currentCamera.StartExposure(double.Parse(_exposureTime), true);
                    // Worked timeout: an exposure of "2" gives delay 20, so the loop gives up once
                    // time exceeds 40, after 41 polls or roughly 4.1 s; the 20 extra polls allow
                    // about 2 s for readout.
                    int delay = (int)((double.Parse(_exposureTime) * 1000) / 100);
                    int time = 0;
                    while (!_currentCamera.ImageReady)
                    {
                        Thread.Sleep(100);
                        // DoEvents keeps the caller's message loop running during the wait when
                        // this is called from a UI thread; a timeout returns false from inside the
                        // lock, which the lock statement releases.
                        System.Windows.Forms.Application.DoEvents();
                        time++;
                        if (time > 20 + delay)
                        {
                            ErrMessageWrite.OutputErrorString("拍照超时！");
                            return false;
                        }
                    }
                    ErrMessageWrite.OutputErrorString("结束采集");
                    int numX = _currentCamera.NumX;
                    int numY = _currentCamera.NumY;
                    int numCamImg = numX * numY;
                    // The two-dimensional buffer is reallocated only when the driver's size
                    // differs from the previous capture.
                    if (pixels == null || pixels.Rank != 2 || pixels.GetLength(0) != numX || pixels.GetLength(1) != numY)
                    {
                        pixels = new int[numX, numY];
                    }
                    // Array.Copy treats both arrays as flat sequences and copies numX*numY
                    // elements in order; the loops below then read pixels as [x, y].
                    Array.Copy((Array)_currentCamera.ImageArray, pixels, numX * numY);
                    if (priewData == null || priewData.Length != numCamImg)
                    {
                        priewData = new ushort[numCamImg];
                    }
                    // The parameter data hides the byte field of the same name; the caller
                    // receives priewData itself, not a copy, so the next CaptureByData or SaveData
                    // overwrites the array it holds.
                    data = priewData;
                    for (int i = 0; i < numY; i++)
                    {
                        for (int j = 0; j < numX; j++)
                        {
                            // Transposes to row-major order: with numX 4, the pixel at x 2, y 1
                            // lands at 1*4+2 = 6. Values are cast straight to ushort, so anything
                            // outside 0 to 65535 wraps.
                            priewData[i * numX + j] = (ushort)pixels[j, i];
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    ErrMessageWrite.OutputErrorString("startExposure异常：" + ex.Message);
                    ErrMessageWrite.OutputErrorString(ex.StackTrace);
                    return false;
                }
                }
            }
            else
            {
                ErrMessageWrite.OutputErrorString("Unable to connect to camera\n");
                return false;
            }
        }

        #endregion

        #endregion

        public event LensStatusChangeEventHandler LensStatusChangeEvent;
        public event ImageUpdate LiveViewUpdated;
        /// <summary>
        /// Raised through OnCapture with the file name and a success flag; the third argument is
        /// true only in SaveData's low-disk failure path.
        /// </summary>
        public event CaptureEventHandler CaptureImageEvent;
        public event EventHandler UpdatePropertyEvent;
        public event EventHandler ShutDownEvent;
        public event WillSoonShutDownEventHandler WillSoonShutDownEvent;

        public event ConnectCameraEventHandler OpenSucceedEvent;

        /// <summary>
        /// Handlers are started one by one with BeginInvoke, so they run on thread-pool threads and
        /// receive either a cloned frame with the file name, or a null frame after a DoExposure
        /// failure with an empty file name.
        /// </summary>
        public event SendCaptureData SendCaptureDataEvent;


        #region 事件触发辅助方法

        /// <summary>
        /// Raises the event synchronously on the calling thread; ConnectToCamera is the only caller
        /// in this class.
        /// </summary>
        public void OnOpenSucceed(ConnectCameraResultEventArgs e)
        {
            if (OpenSucceedEvent != null)
                OpenSucceedEvent(this, e);
        }

        public void OnShutDown(EventArgs e)
        {
            if (ShutDownEvent != null)
                ShutDownEvent(this, e);
        }

        /// <summary>
        /// Raises synchronously; from the capture workers it runs on the worker thread, so UI
        /// handlers must marshal to their own thread.
        /// </summary>
        public void OnCapture(CaptureEventArgs e)
        {
            if (CaptureImageEvent != null)
                CaptureImageEvent(this, e);
        }
        #endregion

        /// <summary>
        /// One lock object serializes DoExposure, Exposure and CaptureByData, so only one exposure
        /// and readout uses the driver at a time.
        /// </summary>
        private readonly object _lockCapture = new object();


        /// <summary>
        /// Worker-thread body started by Capture: it sets a full-resolution window, exposes, polls
        /// for the image and hands the readout to SaveData, reporting failures through OnCapture or
        /// SendCaptureDataEvent.
        /// </summary>
        private void DoExposure(object szFile)
        {
            //部分Canon相机有拍摄动力死机的情况，拍摄时必须上锁
            lock (_lockCapture)
            {
                if (_currentCamera.Connected)
                {
                    try
                    {
                        _currentCamera.BinX = 1;
                        _currentCamera.BinY = 1;
                        _currentCamera.NumX = _iCameraInfo.NImageWidth / 1;
                        _currentCamera.NumY = _iCameraInfo.NImageHeight / 1;
                        ErrMessageWrite.OutputErrorString("开始采集---2");
                        // An unparseable or empty exposure string falls back to 1000, which gives
                        // delay 10000 and a wait limit of roughly 1002 s before the timeout fires.
                        double exposureTime = 1000;
                        if(!double.TryParse(_exposureTime,out exposureTime))
                        {
                            exposureTime=1000;
                        }
                        _currentCamera.StartExposure(exposureTime, true);
                        int delay = (int)((exposureTime * 1000) / 100);
                        int time = 0;
                        // Unlike CaptureByData and Exposure, this loop does not pump messages,
                        // since it runs on its own thread.
                        while (!_currentCamera.ImageReady)
                        {
                            Debug.WriteLine("相机状态:" + _currentCamera.ImageReady);
                            Thread.Sleep(100);

                            time++;
                            if (time > 20 + delay)
                            {
                                ErrMessageWrite.OutputErrorString("拍照超时！");
                                // isCapturing is cleared on timeout, after a good readout, in the
                                // catch path and in the not-connected path.
                                isCapturing = false;
                                // On timeout the failure goes to CaptureImageEvent even when the
                                // file name is empty.
                                OnCapture(new CaptureEventArgs((string)szFile, false, false));
                                return;
                            }
                        }
                        // IsCapturing is cleared before saving, so it can read false while
                        // SaveData is still writing the file and raising events.
                        _currentCaptureFileName = (string)szFile;
                        isCapturing = false;
                        
                        SaveData((string)szFile);
                        return;
                    }
                    catch (Exception ex)
                    {
                        isCapturing = false;
                        ErrMessageWrite.OutputErrorString("HHHHHHHHHHHHHHHHHHHHHHH------------" + ex.Message);
                        ErrMessageWrite.OutputErrorString("拍照失败---------" + ex.Message);
                        ErrMessageWrite.OutputErrorString(ex.StackTrace);
                        // Failure goes to CaptureImageEvent when a file name was given; with an
                        // empty name the SendCaptureData listeners get a null frame instead,
                        // asynchronously.
                        if (!string.IsNullOrEmpty((string)szFile))
                        {
                            OnCapture(new CaptureEventArgs((string)szFile, false, false));
                        }
                        else
                        {
                            if (SendCaptureDataEvent != null)
                                foreach (SendCaptureData handler in SendCaptureDataEvent.GetInvocationList())
                                    handler.BeginInvoke(null, (string)szFile, null, null);
                        }

                        return;
                    }
                }
                else
                {
                    isCapturing = false;
                    ErrMessageWrite.OutputErrorString("Unable to connect to camera\n");
                    // With an empty file name and no connection, no event is raised; only the log
                    // records it.
                    if (!string.IsNullOrEmpty((string)szFile))
                    {
                        OnCapture(new CaptureEventArgs((string)szFile, false, false));
                    }
                }
            }//lock
        }

        /// <summary>
        /// Worker-thread body started by CaptureByNotJudgeMatrix: it exposes with the window the
        /// driver already has, waits under the shared lock and saves through SaveFile, without
        /// touching IsCapturing.
        /// </summary>
        private void Exposure(object szFile)
        {
            lock (_lockCapture)
            {
            if (_currentCamera.Connected)
            {
                try
                {
                    ErrMessageWrite.OutputErrorString("开始采集---3");
                    _currentCamera.StartExposure(double.Parse(_exposureTime), true);//
                    // Same timeout rule as CaptureByData: 20 polls of 100 ms beyond the exposure
                    // length.
                    int delay = (int)((double.Parse(_exposureTime) * 1000) / 100);
                    int time = 0;
                    while (!_currentCamera.ImageReady)
                    {
                        Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        time++;
                        if (time > 20 + delay)
                        {
                            ErrMessageWrite.OutputErrorString("拍照超时！");
                            OnCapture(new CaptureEventArgs((string)szFile, false, false));
                            return;
                        }
                    }

                    // The delegate is stored in a field and invoked synchronously, so SaveFile
                    // runs on this worker thread while the lock is still held;
                    // _currentCaptureFileName is updated only after SaveFile returns.
                    myShowDelegate = new MyShowDelegate(SaveFile);
                    myShowDelegate.Invoke((string)szFile);
                    _currentCaptureFileName = (string)szFile;
                }
                catch (Exception ex)
                {
                    ErrMessageWrite.OutputErrorString(ex.Message);
                    OnCapture(new CaptureEventArgs((string)szFile, false, false));
                }
            }
            else
            {
                ErrMessageWrite.OutputErrorString("Unable to connect to camera\n");
                OnCapture(new CaptureEventArgs((string)szFile, false, false));
            }
            }
        }

        private MyShowDelegate myShowDelegate = null;
        /// <summary>
        /// Writes the frame as a BinaryFormatter-serialized ushort array rather than raw bytes, so
        /// a reader needs the same formatter to load it.
        /// </summary>
        private bool SaveFile(string szFile)
        {
            int numX = _currentCamera.NumX;
            int numY = _currentCamera.NumY;
            int numCamImg = numX * numY; 
            // These locals hide the shared pixels and data fields and are allocated fresh on every
            // call.
            int[,] pixels = new int[numX, numY];
            ushort[] data = new ushort[numCamImg];
            Array.Copy((Array)_currentCamera.ImageArray,pixels, numX * numY);


            // With an empty file name nothing is written, yet success is still reported through
            // OnCapture.
            if (!string.IsNullOrEmpty(szFile))
            {
                try
                {
                    if (File.Exists(szFile))
                    {
                        //将旧文件删除
                        File.Delete(szFile);
                    }
                }
                catch (Exception e)
                {
                    data = null;
                    pixels = null;
                    ErrMessageWrite.OutputErrorString(e.Message);
                    OnCapture(new CaptureEventArgs(szFile, false, false));
                    return false;
                }

                // Column-major layout, unlike SaveData and CaptureByData: with numY 3, the pixel
                // at x 1, y 2 goes to 1*3+2 = 5.
                for (int i = 0; i < numX; i++)
                {
                    for (int j = 0; j < numY; j++)
                    {
                        data[i * numY + j] = (ushort)pixels[i, j];
                    }
                }

                BinaryFormatter formatter = new BinaryFormatter();
                // If Serialize throws, the stream is disposed and the exception escapes to
                // Exposure's catch.
                FileStream fs = new FileStream(szFile, FileMode.Create);
                try
                {
                    formatter.Serialize(fs, data);
                }
                finally
                {
                    fs.Dispose();
                }
                data = null;
                pixels = null;
            }

            beginTime = Environment.TickCount;

            OnCapture(new CaptureEventArgs(szFile, true, false));
            return true;
        }

        /// <summary>
        /// Converts the last readout into the shared buffers, sends a cloned row-major frame to
        /// SendCaptureData listeners, then, when a file name is given, writes raw little-endian
        /// bytes and reports through CaptureImageEvent.
        /// </summary>
        private bool SaveData(string szFile)
        {
            int numX = _currentCamera.NumX;
            int numY = _currentCamera.NumY;

            int numCamImg = numX * numY;


            if (pixels == null || pixels.Rank != 2 || pixels.GetLength(0) != numX || pixels.GetLength(1) != numY)
            {
                pixels = new int[numX, numY];
            }            
            // Two bytes per pixel, so the byte buffer must hold exactly twice the pixel count; a 4
            // by 3 frame needs 24 bytes.
            if (data == null || data.Length != numCamImg * 2)
            {
                data = new byte[numCamImg * 2];
            }
            Array.Copy((Array)_currentCamera.ImageArray, pixels, numCamImg);
            ErrMessageWrite.OutputErrorString("开始保存");

            for (int i = 0; i < numY; i++)
            {
                for (int j = 0; j < numX; j++)
                {

                    // Row-major, low byte first: a pixel value of 300 at x 1, y 0 with numX 4
                    // gives index 2, data[2] = 44 and data[3] = 1, since 1*256 + 44 = 300.
                    int index = (i * numX + j) * 2;
                    data[index] = (byte)pixels[j, i];
                    data[index + 1] = (byte)((ushort)pixels[j, i] >> 8);
                }
            }

            // The preview buffer is the same object passed out by CaptureByData. Listeners get
            // a copy of it, so the next capture does not overwrite the frame they read
            // asynchronously.
            if(priewData==null|| priewData.Length!=numX*numY)
            {
                priewData = new ushort[numX * numY];
            }
            for (int i = 0; i < numY; i++)
            {
                for (int j = 0; j < numX; j++)
                {
                    priewData[i * numX + j] = (ushort)pixels[j, i];
                }
            }
            if (SendCaptureDataEvent != null)
            {
                Debug.WriteLine("$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$SendCaptureDataEvent  priewData"+priewData);
                ushort[] frame = (ushort[])priewData.Clone();
                foreach (SendCaptureData handler in SendCaptureDataEvent.GetInvocationList())
                {
                    handler.BeginInvoke(frame, szFile, null, null);
                }
            }

            // An empty file name ends here with success and no CaptureImageEvent; the buffers are
            // kept for reuse.
            if (string.IsNullOrEmpty(szFile))
            {
                return true;
            }

            try
            {
                if (File.Exists(szFile))
                {
                    //将旧文件删除
                    File.Delete(szFile);
                }
            }
            catch (Exception e)
            {
                ErrMessageWrite.OutputErrorString(e.Message);
                OnCapture(new CaptureEventArgs(szFile, false, false));
                return false;
            }
            FileStream fs = null;
            try
            {
                // Writes the bytes with no header, so the reader must know the width and height;
                // WriteAllBytes creates or overwrites the file itself.
                File.WriteAllBytes(szFile, data);
            }
            catch(IOException ieException)
            {
                if(fs != null)
                {
                    fs.Dispose();
                }
                ErrMessageWrite.OutputErrorString("保存相机图像时异常，信息："+ieException.Message);

                // An IO failure on a drive with less than 120 MiB free is reported with the
                // low-disk flag set; other failures report it clear.
                if(IsMyDocumentLowDisk(szFile))
                {
                    OnCapture(new CaptureEventArgs(szFile, false, true));
                    return false;
                }
                OnCapture(new CaptureEventArgs(szFile, false, false));
                return false;
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Dispose();
                }
                ErrMessageWrite.OutputErrorString(ex.ToString());
                OnCapture(new CaptureEventArgs(szFile, false, false));
                return false;
            }
            finally
            {
                // Runs after every write attempt, including the failure returns above, so the next
                // SaveData allocates fresh buffers.
                pixels = null;
                data = null;
            }

            beginTime = Environment.TickCount;
            ErrMessageWrite.OutputErrorString("结束保存");

            OnCapture(new CaptureEventArgs(szFile, true, false));
            return true;
        }

        /// <summary>
        /// 判断User的My Document磁盘空间是否不足
        /// </summary>
        /// <returns></returns>
        private bool IsMyDocumentLowDisk(string directory)
        {
            try
            {
                // The argument is the file path being saved; GetDirectoryRoot reduces it to its
                // drive root, and any error there or in DriveInfo yields false.
                string root = System.IO.Directory.GetDirectoryRoot(directory);
                var driver = new DriveInfo(root); 
                var totalSize = driver.TotalFreeSpace;
                // Free bytes become MiB: 125829120 bytes is exactly 120 MiB and is not low, while
                // one byte less is.
                double dFree = (double)totalSize / 1024 / 1024;
                if (dFree < 120)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ErrMessageWrite.OutputErrorString("获取我的文档所在磁盘空间异常，异常信息："+ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Does not take _lockCapture, so it can act while a capture thread is waiting on
        /// ImageReady; it leaves IsCapturing unchanged.
        /// </summary>
        public bool AbortCapture()
        {
            // AbortExposure is only called when the camera reports it can abort, as in
            // EndLiveView.
            if (_currentCamera.Connected && _currentCamera.CanAbortExposure)
            {
                _currentCamera.AbortExposure();
                return true;
            }
            return false;
        }
    }
}
