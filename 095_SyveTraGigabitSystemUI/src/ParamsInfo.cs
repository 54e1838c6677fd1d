/*
 * Plain data holders describe an input signal, an output screen, crop and splice regions, and the
 * bitmaps drawn for them. ParamsInfo and ReadHardInfo recompute derived values each time InputDPI
 * or ScreenDPI is assigned, so those values reflect the latest pair of resolutions. ParamsInfo
 * keeps its results on itself, while ReadHardInfo writes them into an AuxiliaryUIControl that it
 * creates on first use. The bitmap properties on ParamsInfo and InterceptInfo dispose the bitmap
 * they held before storing a new one, so the holder owns whatever bitmap was last assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 数据信息记录
    /// </summary>
    public class ParamsInfo
    {
        /// <summary>
        /// Only OutputMinSize gets a default here (128 by 64); the dictionaries, JointManage and
        /// OutputBitmap stay null until a caller assigns them.
        /// </summary>
        public ParamsInfo()
        {
            OutputMinSize = new Size(128, 64);
        }

        /// <summary>
        /// Starts as an empty size; until InputDPI or ScreenDPI is set, PanelMapSize, ScreenMapDPI
        /// and both width/height flags keep their default values.
        /// </summary>
        private Size _intputDPI = new Size();
        /// <summary>
        /// 输入信号源分辨率
        /// </summary>
        public Size InputDPI
        {
            get { return _intputDPI; }
            // Every assignment recomputes the derived map sizes and flags, even when the same size
            // is assigned again.
            set { _intputDPI = value; SetCanvasSize(); }
        }

        /// <summary>
        /// 绘图区域大小
        /// </summary>
        public Size PanelSize { get; set; }

        private Rectangle _screenDPI = new Rectangle();
        /// <summary>
        /// 输出信号源分辨率
        /// </summary>
        public Rectangle ScreenDPI
        {
            get { return _screenDPI; }
            // Setting the screen rectangle also recomputes; its X and Y are carried into
            // ScreenMapDPI unchanged, and only its size takes part in the comparisons.
            set { _screenDPI = value; SetCanvasSize(); }
        }

        /// <summary>
        /// 异关屏线数据区域
        /// </summary>
        public Dictionary<int, Rectangle> SenderAreaDic { get; set; }

        /// <summary>
        /// 画杜绘图区域大小
        /// </summary>
        public Size PanelMapSize { get; set; }
        /// <summary>
        /// 屏在输入区域映射矩形
        /// </summary>
        public Rectangle ScreenMapDPI { get; set; }
        /// <summary>
        /// 输入信号源宽度是否大于输出信号源宽度
        /// </summary>
        public bool IsScreenWidthBig { get; set; }
        /// <summary>
        /// 输入信号源高度是否大于输出信号源高度
        /// </summary>
        public bool IsScreenHeightBig { get; set; }
        /// <summary>
        /// 输出信号源拉伸方式
        /// </summary>
        public ScalingMode ScreenZoomType { get; set; }
        /// <summary>
        /// 输入视频源类型
        /// </summary>
        public InputVedioSourceType InputSource { get; set; }
        /// <summary>
        /// 截取区域信息
        /// </summary>
        public Dictionary<int, InterceptInfo> InterceptInfos { get; set; }
        /// <summary>
        /// 拼接管理
        /// </summary>
        public JointManager JointManage { get;set; }


        /// <summary>
        /// Backing field owned by this instance; it is released through the setter when replaced.
        /// </summary>
        private Bitmap _outputBitmap;

        public Bitmap OutputBitmap
        {
            get { return _outputBitmap; }
            set
            {
                // The previous bitmap is disposed before the new one is stored, so any code still
                // holding the old bitmap must not use it after the property is reassigned.
                if (_outputBitmap != null)
                {
                    _outputBitmap.Dispose();
                }
                _outputBitmap = value; 
            }
        }

        /// <summary>
        /// 数据区域
        /// </summary>
        public Dictionary<int, Rectangle> OutputAreas { get; set; }
        /// <summary>
        /// 可控制区域最小外框大小
        /// </summary>
        public Size OutputMinSize { get; set; }

        /// <summary>
        /// 自动计算信号源与绘图区域的映射图大小
        /// </summary>
        private void SetCanvasSize()
        {
            // PanelMapSize takes the larger of input and screen on each axis, and ScreenMapDPI
            // takes the smaller size at the screen's origin. Example: input 1920x1080 and screen
            // (0,0,1280,1440) give PanelMapSize 1920x1440 and ScreenMapDPI (0,0,1280,1080).
            PanelMapSize = new Size(Math.Max(_intputDPI.Width, ScreenDPI.Width),Math.Max(_intputDPI.Height, ScreenDPI.Height));

            ScreenMapDPI = new Rectangle(_screenDPI.X, _screenDPI.Y, Math.Min(_intputDPI.Width, ScreenDPI.Width), Math.Min(_intputDPI.Height, ScreenDPI.Height));
        
            // The flag is set only when the screen is strictly larger than the input on that axis,
            // and equal sizes give false. In the example above, the width flag is false and the
            // height flag is true.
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
    /// 拼接管理类
    /// </summary>
    public class JointManager
    {
        /// <summary>
        /// 是否需要拼接
        /// </summary>
        public bool IsSplitJoint { get; set; }
        /// <summary>
        /// 水平子信号源个数
        /// </summary>
        public int TotalX { get; set; }
        /// <summary>
        /// 垂直子信号源个数
        /// </summary>
        public int TotalY { get; set; }

        /// <summary>
        /// 拼接分个源区域
        /// </summary>
        public Dictionary<int, InterceptInfo> JointAreaRects{ get; set; }
    }

    /// <summary>
    /// 截取区域信息
    /// </summary>
    public class InterceptInfo
    {
        /// <summary>
        /// 截取区域纯色图
        /// </summary>
        private Bitmap _interceptBitmap;
    
        /// <summary>
        /// 截取区域
        /// </summary>
        public Rectangle Rect { get; set; }

        public Bitmap InterceptBitmap
        {
            get { return _interceptBitmap; }
            set {
                // This follows the same ownership rule as ParamsInfo.OutputBitmap: the old bitmap
                // is disposed when it is replaced.
                if (_interceptBitmap != null)
                {
                    _interceptBitmap.Dispose();
                }
                _interceptBitmap = value; 
            }
        }
    }

    /// <summary>
    /// 下位机输出信息
    /// </summary>
    public class OutputInfo
    {
        /// <summary>
        /// 信号源拉伸模式
        /// </summary>
        public ScalingMode ScreenZoomType { get; set; }
        /// <summary>
        /// 水平偏移量
        /// </summary>
        public int OffsetX { get; set; }
        /// <summary>
        /// 垂直偏移量
        /// </summary>
        public int OffsetY { get; set; }
        /// <summary>
        /// 截取区域
        /// </summary>
        public Dictionary<int, Rectangle> InterceptRects { get; set; }
        /// <summary>
        /// 拼接管理
        /// </summary>
        public JointManager JointManage { get; set; }
        /// <summary>
        /// 数据区域
        /// </summary>
        public Dictionary<int, Rectangle> OutputAreas { get; set; }
        /// <summary>
        /// 输入视频源类型
        /// </summary>
        public InputVedioSourceType InputVedioSource { get; set; }
    }

    /// <summary>
    /// 读取下位机信息
    /// </summary>
    public class ReadHardInfo
    {
        /// <summary>
        /// 屏缩放类型
        /// </summary>
        public ScalingMode ScreenScalingType { get; set; }

        private Size _intputDPI = new Size();
        /// <summary>
        /// 输入分辨率
        /// </summary>
        public Size InputDPI
        {
            get { return _intputDPI; }
            // SetCanvasSize must run first because it creates HelpUIControl when it is null. If
            // the order were reversed, the first assignment would dereference a null
            // HelpUIControl. The input size then also becomes the maximum crop size.
            set { _intputDPI = value; SetCanvasSize(); HelpUIControl.InputCutMaxSize = _intputDPI; }
        }
        /// <summary>
        /// 输入源类型
        /// </summary>
        public InputVedioSourceType InputSource { get; set; }
      
        /// <summary>
        /// 输入源刷新率
        /// </summary>
        public int SourceRate { get; set; }
      
        private Rectangle _screenDPI = new Rectangle();
        /// <summary>
        /// 屏幕分辨率
        /// </summary>
        public Rectangle ScreenDPI
        {
            get { return _screenDPI; }
            // The order matches InputDPI; only the screen's size, not its location, is pushed as
            // OutputMaxSize.
            set { _screenDPI = value; SetCanvasSize(); HelpUIControl.OutputMaxSize = _screenDPI.Size; }
        }   
    
        /// <summary>
        /// 屏的起始X坐标
        /// </summary>
        public short ScreenOffsetX { get; set; }
          
        /// <summary>
        /// 屏的起始Y坐标
        /// </summary>
        public short ScreenOffsetY { get; set; }
     
        /// <summary>
        /// 视频源截取区域，多个表示拼接
        /// </summary>
        public Dictionary<int, Rectangle> RealDVIRect { get; set; }
        /// <summary>
        /// 输入截取区域
        /// </summary>
        public InterceptInfo InputInterceptInfo { get; set; }
        /// <summary>
        /// 拼接管理
        /// </summary>
        public JointManager JointManage { get; set; }

        /// <summary>
        /// 输出视频源区域，多个表示异关屏区域
        /// </summary>
        public Dictionary<int, Rectangle> OutputAreas { get; set; }
    
        /// <summary>
        /// 辅助UI控制
        /// </summary>
        public AuxiliaryUIControl HelpUIControl { get; set; }

        /// <summary>
        /// 自动计算信号源与绘图区域的映射图大小
        /// </summary>
        private void SetCanvasSize()
        {
            // Created on demand so that InputDPI or ScreenDPI can be assigned before any
            // HelpUIControl exists. An instance assigned later by a caller replaces this one and
            // does not carry these computed values.
            if (HelpUIControl == null)
            {
                HelpUIControl = new AuxiliaryUIControl();
            }
            int dpiMaxWidth = 0, dpiMaxHeight = 0;
            // A positive difference means the screen is larger on that axis, and the map then
            // spans the screen plus the excess; otherwise it is just the input size. Example:
            // screen 2560x1080 and input 1920x1080 give a width difference of 640, which becomes
            // 640+2560 = 3200 with IsScreenWidthBig true. The height difference of 0 falls back to
            // 1080 with the flag false, so InputMapSize is 3200x1080.
            dpiMaxWidth = _screenDPI.Width - _intputDPI.Width;
            dpiMaxHeight = _screenDPI.Height - _intputDPI.Height;
            if (dpiMaxWidth > 0)
            {
                dpiMaxWidth += _screenDPI.Width;
                HelpUIControl.IsScreenWidthBig = true;
            }
            else
            {
                dpiMaxWidth = _intputDPI.Width;
                HelpUIControl.IsScreenWidthBig = false;
            }
            if (dpiMaxHeight > 0)
            {
                dpiMaxHeight += _screenDPI.Height;
                HelpUIControl.IsScreenHeightBig = true;
            }
            else
            {
                dpiMaxHeight = _intputDPI.Height;
                HelpUIControl.IsScreenHeightBig = false;
            }

            // Only the computed width and height are published; the screen rectangle's X and Y
            // play no part here.
            HelpUIControl.InputMapSize=new Size(dpiMaxWidth,dpiMaxHeight);
       
        }
    }
}
