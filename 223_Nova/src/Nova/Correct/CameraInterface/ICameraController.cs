using CameraCtrl;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Nova.Correct.CameraInterface
{
    /// <summary>
    /// 相机控制接口
    /// </summary>
    public interface ICameraController
    {
        #region property

        /// <summary>
        ///  返回照片的方式 
        /// </summary>
        ImageSaveType ImageSaveType { get; set; }

        /// <summary>
        /// 相机参数信息
        /// </summary>
        ICameraInfo ICameraInfo { get; }

        /// <summary>
        /// 图像宽度
        /// </summary>
        int ImageWidth { get; set; }

        /// <summary>
        /// 图像长、高
        /// </summary>
        int ImageHeight { get; set; }
        
        /// <summary>
        /// 最大灰度
        /// </summary>
        double MaxLum { get; set; }

        /// <summary>
        /// 背景噪声 
        /// </summary>
        double BackColor { get; set; }
        
        /// <summary>
        ///  获取主镜头光圈
        /// </summary>
        string Av { get; set; }

        /// <summary>
        /// os support av mode
        /// </summary>
        string[] AVSupport { get; }

        /// <summary>
        /// 获取主镜头快门
        /// </summary>
        string Tv { get; set; }

        /// <summary>
        /// os support tv mode
        /// </summary>
        string[] TVSupport { get; }

        /// <summary>
        /// ISO travels as a string, like ISOSupport, GetCameraIso and SetCameraIso. It is not a
        /// number, so comparing values means comparing text.
        /// </summary>
        string ISO { get; set; }

        /// <summary>
        /// os support iso mode
        /// </summary>
        string[] ISOSupport { get; }

        /// <summary>
        /// 曝光时间
        /// </summary>
        string ExposureTime { get; set; }

        /// <summary>
        /// 相机的编号
        /// </summary>
        string CameraID { get; }

        /// <summary>
        /// 返回相机的类型
        /// </summary>
        string CameraType { get; }
        
        /// <summary>
        /// 用来测试相机电池的电量
        /// </summary>
        float BatteryLevel { get; }
        
        /// <summary>
        /// 保存的图像格式
        /// </summary>
        ImageFormatType ImageFormat { get; set; }

        /// <summary>
        /// 白平衡
        /// </summary>
        WhiteBalanceType CameraWhiteBalance { get; set; }

        /// <summary>
        /// 存储图片路径
        /// </summary>
        string ImagePath { get; set; }
        
        /// <summary>
        /// 获取图像质量控制值的列表
        /// </summary>
        List<string> ImageQualityValues { get;}
        
        /// <summary>
        /// 是否已经连接到了相机
        /// </summary>
        bool IsConnect { get; set; }
        
        /// <summary>
        /// 相机镜头的位置
        /// </summary>
        short Postion { get; set; }
        
        /// <summary>
        /// 相机是否正在进行曝光工作
        /// </summary>
        bool IsCapturing { get; set; }
        #endregion

        /// <summary>
        /// 相机自动对焦
        /// </summary>
        /// <returns></returns>
        bool AutoAutoFocus();
        
        /// <summary>
        /// Get counts of camera in computer
        /// </summary>
        /// <returns></returns>
        short GetCameraCount();//(要用到API里操作相机的功能函数)
        
        /// <summary>
        /// Takes a short, the same type that GetCameraCount returns and ConnectToCamera takes. The
        /// same index can be passed between these three calls without conversion.
        /// </summary>
        string EnumCamera(short index);

        /// <summary>
        /// Get Camera's Instance from API Camera object
        /// </summary>
        /// <param name="strCameraName"></param>
        /// <returns></returns>
        ICameraInfo GetCameraInfo(string strCameraName);

        /// <summary>
        /// 相机的初始化
        /// </summary>
        /// <returns></returns>
        List<string> InitialCamera();
        
        /// <summary>
        /// 返回相机的编号
        /// </summary>
        /// <returns></returns>
        string GetCameraID();
        
        /// <summary>
        /// 连接到相机
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        bool ConnectToCamera(short index);
        
        /// <summary>
        /// 断开相机的连接
        /// </summary>
        /// <returns></returns>
        bool DisconnectCamera();
        
        /// <summary>
        /// 返回相机的状态，是否已连接
        /// </summary>
        /// <returns></returns>
        bool IsConnected();
        
        /// <summary>
        /// 拍照
        /// </summary>
        /// <param name="szFile"></param>
        /// <returns></returns>
        bool Capture(string szFile);
        
        /// <summary>
        /// 连续拍照开始
        /// </summary>
        /// <param name="szPath"></param>
        /// <returns></returns>
        bool ContinuousShootingStart(string szPath);
        
        /// <summary>
        /// 连续拍照结束
        /// </summary>
        /// <returns></returns>
        bool ContinuousShootingEnd();
        
        /// <summary>
        /// 设置相机相关的参数
        /// </summary>
        void SetCameraProperty();

        /// <summary>
        /// 获取相机镜头光圈
        /// </summary>
        /// <returns></returns>
        string GetCameraAv();
        
        /// <summary>
        /// 获取相机镜头快门
        /// </summary>
        /// <returns></returns>
        string GetCameraTv();
        
        /// <summary>
        /// 获取相机镜头速度
        /// </summary>
        /// <returns></returns>
        string GetCameraIso();
        
        /// <summary>
        /// 获取相机镜头曝光时间
        /// </summary>
        /// <returns></returns>
        string GetExposureTime();
        
        /// <summary>
        /// 获取相机的原始值
        /// </summary>
        /// <returns></returns>
        string GetRawValue();

        /// <summary>
        /// 获取相机支持的镜头光圈模式
        /// </summary>
        /// <returns></returns>
        string[] GetAvMode();
        
        /// <summary>
        /// 获取相机支持的镜头快门模式
        /// </summary>
        /// <returns></returns>
        string[] GetTvMode();
        
        /// <summary>
        /// 获取相机支持的镜头速度模式
        /// </summary>
        /// <returns></returns>
        string[] GetIsoMode();

        /// <summary>
        /// 锁定参数
        /// </summary>
        /// <returns></returns>
        bool FreezingParam();
        
        /// <summary>
        /// 是否更新属性
        /// </summary>
        /// <returns></returns>
        bool IsUpdateProperty();

        /// <summary>
        /// 设置相机镜头速度
        /// </summary>
        /// <param name="iso"></param>
        /// <returns></returns>
        bool SetCameraIso(string iso);
        
        /// <summary>
        /// 设置相机曝光模式
        /// </summary>
        /// <param name="aeMode">aeMode 0为手动，1为自动</param>
        /// <returns></returns>
        bool SetCameraAEMode(int aeMode);
        
        /// <summary>
        /// 设置文件的输出格式
        /// </summary>
        /// <returns></returns>
        bool SetCamerakEdsPropID_ImageQuality();//"ctrlImageFormatComboBox"文件格式
        
        /// <summary>
        /// 设置文件的输出格式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetCamerakEdsPropID_ImageQuality(string value);//3种文件输出格式设置
        
        /// <summary>
        /// 设置相机镜头的快门
        /// </summary>
        /// <param name="tv"></param>
        /// <returns></returns>
        bool SetCameraTv(string tv);
        
        /// <summary>
        /// 设置相机镜头的光圈
        /// </summary>
        /// <param name="av"></param>
        /// <returns></returns>
        bool SetCameraAv(string av);
        
        /// <summary>
        /// 设置相机的实时预览的模式
        /// </summary>
        /// <returns></returns>
        bool StartLiveView();
        
        /// <summary>
        /// 结束相机的实时预览
        /// </summary>
        /// <returns></returns>
        bool EndLiveView();
        
        /// <summary>
        /// 开始实时预览，把预览的图片条显示在picturebox上
        /// </summary>
        /// <param name="pictureBox"></param>
        /// <returns></returns>
        bool StartLiveViewInptr(IntPtr pictureBox);

        /// <summary>
        /// 获取相机的光圈模式
        /// </summary>
        /// <returns></returns>
        uint GetCameraAvMode();
        
        /// <summary>
        /// 设置相机的镜头
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        int SetCameraLens(uint value);
        
        /// <summary>
        /// 设置相机的聚焦模式
        /// </summary>
        /// <param name="isLiveMode"></param>
        /// <returns></returns>
        bool SetAfMode(bool isLiveMode);
        
        /// <summary>
        /// 获取滤光轮的位置
        /// </summary>
        /// <returns></returns>
        short GetFilterWheelPosition();
        
        /// <summary>
        /// 设置滤光轮的位置
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        short SetFilterWheelPosition(short position);
        
        /// <summary>
        /// 相机的获取数据的模式
        /// </summary>
        /// <param name="szFile"></param>
        /// <returns></returns>
        bool CaptureByNotJudgeMatrix(string szFile); //对一副图像不进行取坐标矩阵直接进行计算处理

        /// <summary>
        /// 将接收的数据进行获取保持座标矩阵
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        bool CaptureByData(ref ushort[] data);

        /// <summary>
        /// 停止相机的运行
        /// </summary>
        /// <returns></returns>
        bool AbortCapture();

        #region event

        /// <summary>
        /// 相机镜头改变的时候
        /// </summary>
        event LensStatusChangeEventHandler LensStatusChangeEvent;

        /// <summary>
        /// 实时预览更新的时候
        /// </summary>
        event ImageUpdate LiveViewUpdated;

        /// <summary>
        /// 拍照成功的时候
        /// </summary>
        event CaptureEventHandler CaptureImageEvent;

        /// <summary>
        /// 更新属性的时候
        /// </summary>
        event EventHandler UpdatePropertyEvent;

        /// <summary>
        /// 相机关闭的时候
        /// </summary>
        event EventHandler ShutDownEvent;

        /// <summary>
        /// 相机即将关闭的时候
        /// </summary>
        event WillSoonShutDownEventHandler WillSoonShutDownEvent;

        /// <summary>
        /// 相机连接成功的时候
        /// </summary>
        event ConnectCameraEventHandler OpenSucceedEvent;
        
        /// <summary>
        /// 获取到相机数据的时候
        /// </summary>
        event SendCaptureData SendCaptureDataEvent;

        #endregion
    }
    
    /// <summary>
    /// 文件输出格式
    /// </summary>
    public enum ImageFormatType
    {
        /// <summary>
        /// No member has an explicit value, so each number follows declaration order, starting with
        /// Cr2 at 0. Inserting or reordering members shifts every later value and changes what any
        /// stored or cast integer means. Add new members at the end only.
        /// </summary>
        Cr2,        //Cr2
        Pgm,        //Pgm
        Jpg,        //Jpg
        Bmp,        //Bmp
        Jif,        //Jif
        Png,        //Png
        Raw,        //Raw
        /// <summary>
        /// The three Bayer members differ only in bit depth: 8, 10 and 12. Per-pixel data from them
        /// does not fit one fixed byte width, so readers must branch on the member.
        /// </summary>
        BitBAYRG8,  //8bit ，BAYRG8格式
        BitBAYRG10, //10bit，BAYRG10格式
        BitBAYRG12  //12bit，BAYRG12格式

    }
    
    /// <summary>
    /// 白平衡的类型
    /// </summary>
    public enum WhiteBalanceType
    {
        /// <summary>
        /// Auto is 0, so default(WhiteBalanceType) and an unset field both mean Auto. Reordering
        /// would silently change that default.
        /// </summary>
        Auto,       //自动模式
        Daylight,   //自然光
        Shade,      //阴影模式
        Cloudy,     //阴天模式
        Tungsten,   //钨灯模式
        Fluorescent,    //荧光灯
        Flash,      //闪光模式
        Manual,     //手动
        /// <summary>
        /// As the last member, ColorTemperature is 8. New members belong after it so that earlier
        /// values stay the same.
        /// </summary>
        ColorTemperature    //开尔文色温
    }
    
    /// <summary>
    /// 文件输出的类型
    /// </summary>
    public enum ImageSaveType 
    { 
        /// <summary>
        /// RawByteData is 0, so it is the default of an uninitialised ImageSaveType. The Bmp member
        /// here is separate from ImageFormatType.Bmp, even though the names match.
        /// </summary>
        RawByteData,
        Bmp,
        File
    }
    
    /// <summary>
    /// 实时预览的委托
    /// </summary>
    /// <param name="img"></param>
    public delegate void ImageUpdate(Image img);
    
    /// <summary>
    /// 亮度更新的委托
    /// </summary>
    /// <param name="Value"></param>
    public delegate void FloatUpdate(float Value);//亮度值更新
    
    /// <summary>
    /// 镜头状态更改的委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void LensStatusChangeEventHandler(object sender, LensStatusChangeEventArgs e);
    
    /// <summary>
    /// 拍照事件处理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CaptureEventHandler(object sender, CaptureEventArgs e);
    
    /// <summary>
    /// 即将关闭事件处理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void WillSoonShutDownEventHandler(object sender, WillSoonShutDownEventArgs e);
    
    /// <summary>
    /// 相机连接事件处理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ConnectCameraEventHandler(object sender, ConnectCameraResultEventArgs e);
    
    /// <summary>
    /// 向外传输数据
    /// </summary>
    /// <param name="data"></param>
    /// <param name="path"></param>
    public delegate void SendCaptureData(UInt16[] data, string path);
}
