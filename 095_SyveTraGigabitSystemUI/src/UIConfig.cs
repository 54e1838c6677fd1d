/*
 * Plain settings classes passed between the preview controls. ParamsInfo and ReadHardInfo store
 * the input and screen resolutions, and whenever either resolution setter runs they recompute the
 * derived sizes and the flags that say whether the screen is larger than the input on each axis.
 * ReadHardInfo also copies these results into its AuxiliaryUIControl, creating that object when it
 * is missing. Bitmap-valued properties dispose the bitmap they hold when a new one is assigned, so
 * each object owns the bitmap last given to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Nova.Xml.Serialization;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public class ParamsInfo
    {
        /// <summary>
        /// 输入DVI分辨率
        /// </summary>
        private Size _intputDPI;
        /// <summary>
        /// 屏分辨率
        /// </summary>
        private Rectangle _screenDPI;
        /// <summary>
        /// 图片输出空间
        /// </summary>
        private Bitmap _outputBitmap;

        public ParamsInfo()
        {

            // The default smallest cut size is 128 wide and 64 high.
            OutputMinSize = new Size(128, 64);
        }

        /// <summary>
        /// 输入定制分辨率变更保证预览不变
        /// </summary>
        public Size InputDPI
        {
            get { return _intputDPI; }
            set
            {
                _intputDPI = value;
                // Both resolution setters recompute the canvas, so either may be set first; the
                // first call sees the other resolution still at its default of zero.
                SetCanvasSize();
            }
        }
        /// <summary>
        /// 预览界面显示大小
        /// </summary>
        public Size PanelSize
        {
            get;
            set;
        }
        /// <summary>
        /// 屏幕分辨率
        /// </summary>
        public Rectangle ScreenDPI
        {
            get { return _screenDPI; }
            set
            {
                _screenDPI = value;
                SetCanvasSize();
            }
        }
        /// <summary>
        /// 发送卡裁剪显示关系
        /// </summary>
        public Dictionary<int, Rectangle> SenderAreaDic
        {
            get;
            set;
        }
        /// <summary>
        /// 预览控件在这个值里所占的比例
        /// </summary>
        public Size PanelMapSize
        {
            get;
            set;
        }
        /// <summary>
        /// 屏幕在这个值里所占的范围
        /// </summary>
        public Rectangle ScreenMapDPI
        {
            get;
            set;
        }
        /// <summary>
        /// 带载能力内屏幕分辨率是否大于输入分辨率
        /// </summary>
        public bool IsScreenWidthBig
        {
            get;
            set;
        }
        /// <summary>
        /// 带载能力内屏幕分辨率是否大于输入分辨率
        /// </summary>
        public bool IsScreenHeightBig
        {
            get;
            set;
        }
        /// <summary>
        /// 全屏点阵缩放类型
        /// </summary>
        public ScalingMode ScreenZoomType
        {
            get;
            set;
        }
        /// <summary>
        /// 带载分辨率
        /// </summary>
        public InputVedioSourceType InputSource
        {
            get;
            set;
        }
        /// <summary>
        /// 所有接收卡显示信息
        /// </summary>
        public Dictionary<int, InterceptInfo> InterceptInfos
        {
            get;
            set;
        }
        /// <summary>
        /// 获取无缝拼接管理信息
        /// </summary>
        public JointManager JointManage
        {
            get;
            set;
        }
        /// <summary>
        /// 无缝拼接的图片
        /// </summary>
        public Bitmap OutputBitmap
        {
            get { return _outputBitmap; }
            set 
            {
                // The held bitmap is disposed on replacement, even when the same instance is
                // assigned again.
                if (_outputBitmap != null)
                {
                    _outputBitmap.Dispose();
                }
                _outputBitmap = value; 
            }
        }
        /// <summary>
        /// 无缝拼接区域
        /// </summary>
        public Dictionary<int, Rectangle> OutputAreas
        {
            get;
            set;
        }
        /// <summary>
        ///  截取最小宽度高度
        /// </summary>
        public Size OutputMinSize
        {
            get;
            set;
        }

        /// <summary>
        /// Example: input 1920x1080 and screen 2560x1080 at (0,0) give PanelMapSize 2560x1080,
        /// ScreenMapDPI (0,0,1920,1080), IsScreenWidthBig true and IsScreenHeightBig false, since
        /// equal sizes do not count as bigger.
        /// </summary>
        private void SetCanvasSize()
        {
            PanelMapSize = new Size(Math.Max(_intputDPI.Width, ScreenDPI.Width), Math.Max(_intputDPI.Height, ScreenDPI.Height));
            ScreenMapDPI = new Rectangle(_screenDPI.X, _screenDPI.Y, Math.Min(_intputDPI.Width, ScreenDPI.Width), Math.Min(_intputDPI.Height, ScreenDPI.Height));

            if (_intputDPI.Width < ScreenDPI.Width)
            {
                IsScreenWidthBig = true;
            }
            else
            {
                IsScreenWidthBig = false;
            }
            if (_intputDPI.Height < ScreenDPI.Height)
            {
                IsScreenHeightBig = true;
            }
            else
            {
                IsScreenHeightBig = false;
            }
        }
    }
    /// <summary>
    /// 拼接管理
    /// </summary>
    public class JointManager
    {
        /// <summary>
        /// 是否为无缝拼接
        /// </summary>
        public bool IsSplitJoint { get; set; }
        public int TotalX{get;set;}
        public int TotalY{get;set;}
        /// <summary>
        /// 无缝拼接管理
        /// </summary>
        public Dictionary<int, InterceptInfo> JointAreaRects { get; set; }
    }

    /// <summary>
    /// 发送卡截取信息配置
    /// </summary>
    public class InterceptInfo
    {
        /// <summary>
        /// Owned bitmap, disposed when InterceptBitmap is replaced.
        /// </summary>
        private Bitmap _interceptBitmap;
        /// <summary>
        /// 发送卡截取在屏幕中的范围
        /// </summary>
        public Rectangle Rect
        {
            get;
            set;
        }

        public Bitmap InterceptBitmap
        {
            get { return _interceptBitmap; }
            set 
            {
                if (_interceptBitmap != null)
                {
                    _interceptBitmap.Dispose();
                }
                _interceptBitmap = value; 
            }
        }
    }
    #region 主预览控件传递参数

    /// <summary>
    /// 主界面输出面板设置信息
    /// </summary>
    public class OutputInfo
    {

        //主界面显示参数
        /// <summary>
        /// 全屏点阵缩放类型
        /// </summary>
        public ScalingMode ScreenZoomType { get; set; }
        /// <summary>
        /// 图片位置调整参数
        /// </summary>
        public int OffsetX { get; set; }
        public int OffsetY { get; set; }

        /// <summary>
        /// 发送卡截取
        /// </summary>
        public Dictionary<int, Rectangle> InterceptRects { get; set; }
        /// <summary>
        /// 拼接管理
        /// </summary>
        public JointManager JointManage { get; set; }
        /// <summary>
        /// 无缝拼接区域
        /// </summary>
        public Dictionary<int, Rectangle> OutputAreas { get; set; }
        /// <summary>
        /// 输入分辨率
        /// </summary>
        public InputVedioSourceType InputVedioSource { get; set; }
    }

    #endregion

    #region 辅助UI控件配置参数

    /// <summary>
    /// 从读卡得来的参数
    /// </summary>
    public class ReadHardInfo
    {
        /// <summary>
        /// 输入DVI分辨率
        /// </summary>
        private Size _intputDPI; 
        /// <summary>
        /// 屏分辨率
        /// </summary>
        private Rectangle _screenDPI;
        /// <summary>
        /// 全屏点阵缩放类型
        /// </summary>
        public ScalingMode ScreenScalingType
        {
            get;
            set;
        }
        /// <summary>
        /// 输入定制分辨率变更保证预览不变
        /// </summary>
        public Size InputDPI
        {
            get { return _intputDPI; }
            set
            {
                _intputDPI = value;
                // SetCanvasSize runs before HelpUIControl is used because it creates the object
                // when it is null.
                SetCanvasSize();
                HelpUIControl.InputCutMaxSize = _intputDPI;
            }
        }
        /// <summary>
        /// 带载分辨率
        /// </summary>
        public InputVedioSourceType InputSource
        {
            get;
            set;
        }
        /// <summary>
        /// 带载刷新率
        /// </summary>
        public int SourceRate
        {
            get;
            set;
        }
        /// <summary>
        /// 屏幕分辨率
        /// </summary>
        public Rectangle ScreenDPI
        {
            get{return _screenDPI;}
            set
            {
                _screenDPI = value;
                // As in InputDPI, SetCanvasSize runs first so that HelpUIControl exists before
                // OutputMaxSize is written.
                SetCanvasSize();
                HelpUIControl.OutputMaxSize = _screenDPI.Size;
            }
        }
        /// <summary>
        /// 屏幕X轴偏移量
        /// </summary>
        public Int16 ScreenOffsetX
        {
            get;
            set;
        }
        /// <summary>
        /// 屏幕Y轴偏移量
        /// </summary>
        public Int16 ScreenOffsetY
        {
            get;
            set;
        }
        /// <summary>
        /// 获取发送真实分辨率对应的范围
        /// </summary>
        public Dictionary<int, Rectangle> RealDVIRect
        {
            get;
            set;
        }
        /// <summary>
        /// 输入截取
        /// </summary>
        public InterceptInfo InputInterceptInfo
        {
            get;
            set;
        }
        /// <summary>
        /// 拼接管理
        /// </summary>
        public JointManager JointManage { get; set; }
        /// <summary>
        /// 无缝拼接区域
        /// </summary>
        public Dictionary<int, Rectangle> OutputAreas { get; set; }
        /// <summary>
        /// 辅助界面控制需要的参数设置
        /// </summary>
        public AuxiliaryUIControl HelpUIControl { get; set; }
        /// <summary>
        /// Computes the input map size per axis. Where the screen is not larger, the input size is
        /// used; where it is larger, the excess is added to the screen size. For example, screen
        /// 2560 and input 1920 give 640 + 2560 = 3200 with the width flag true, while screen 1280
        /// and input 1920 give 1920 with the flag false.
        /// </summary>
        private void SetCanvasSize()
        {
            if (HelpUIControl == null)
            {
                HelpUIControl = new AuxiliaryUIControl();
            }
            int a = 0;
            int b = 0;
            a = _screenDPI.Width - _intputDPI.Width;
            b = _screenDPI.Height - _intputDPI.Height;

            if (a <= 0)
            {
                a = _intputDPI.Width;
                HelpUIControl.IsScreenWidthBig = false;
            }
            else
            {
                a = a + _screenDPI.Width;
                HelpUIControl.IsScreenWidthBig = true;
            }
            if (b <= 0)
            {
                b = _intputDPI.Height;
                HelpUIControl.IsScreenHeightBig = false;
            }
            else
            {
                b = b + _screenDPI.Height;
                HelpUIControl.IsScreenHeightBig = true;
            }
            // Each value passes through LimitExtent, with the screen dimension as the fallback.
            HelpUIControl.InputMapSize = new Size(LimitExtent(a, _screenDPI.Width), LimitExtent(b, _screenDPI.Height));
        }

        /// <summary>
        /// Returns value when it lies strictly between 0 and 65535, otherwise fallback under the
        /// same test, otherwise 128. Before any resolution is set both are 0, so the result is 128.
        /// </summary>
        private static Int32 LimitExtent(Int32 value, Int32 fallback)
        {
            if (value > 0 && value < UInt16.MaxValue)
            {
                return value;
            }

            if (fallback > 0 && fallback < UInt16.MaxValue)
            {
                return fallback;
            }

            return 128;
        }
    }
    #endregion
}
