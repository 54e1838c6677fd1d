/*
 * Wraps an ImageProcessControl that shows a base image and lets the user select a region, and
 * translates that selection between panel coordinates and the input resolution held in InputSize.
 * ProcessAreaChanged reads the control's SelectedRectangle, converts it with
 * Common.Instance.GetUCToExternal and clamps it into _resultRect. SetSelectRect goes the other way
 * through GetExternalToUC. Mouse up, double click and SetSelectRect raise FinishResultEvent with
 * the input-space rectangle and a bitmap: the result from GetResultBmp, or a clone of the whole
 * base image when nothing is drawn. _panelSize is set only in the SizeChanged handler, so
 * conversions use the size from the last resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 其中的指示位置"Size"表示是经过变换处理的,在UC界面下的表示方法
    /// </summary>
    public partial class UC_InputPic : UserControl
    {
        /// <summary>
        /// rect is in input coordinates; bit comes from the control's GetResultBmp or is a clone of
        /// its base image.
        /// </summary>
        public delegate void FinishResultHandler(Rectangle rect, Bitmap bit);
        public event FinishResultHandler FinishResultEvent;
        /// <summary>
        /// Last bitmap passed to FinishResultEvent by the mouse handlers; it is disposed before
        /// each replacement and in ReleasePreviewBitmaps.
        /// </summary>
        private Bitmap _resultBit;
        /// <summary>
        /// Selection in input coordinates, clamped to InputSize.
        /// </summary>
        private Rectangle _resultRect;
        /// <summary>
        /// Panel rectangle of the last selection; ProcessAreaChanged compares against it to see
        /// which values did not change.
        /// </summary>
        private Rectangle _LastUIRect;
        /// <summary>
        /// This pair is saved on a double click while FullScreenState is true and restored on the
        /// next double click when it is false.
        /// </summary>
        private Rectangle _resultFullRect;
        private Rectangle _LastUIFullRect;

        #region  界面控件预览参数设置

        private Size _panelSize;//预览控件范围
        private Size _inputSize;//输入范围
        private Size _minSize;//输入范围最小范围
        private Image _baseMap;//待选图片

        #endregion

        public UC_InputPic()
        {
            InitializeComponent();
            // The display-label callback recomputes the selection each time the control asks for
            // it.
            imageProcessControl1.DisplayLableEvent += new ImageProcessControl.DisplayLableHandler(imageProcessControl1_DisplayLableEvent);
            imageProcessControl1.IsSupportClear = false;
            label_Source.Text = "";
            panel1.Visible = false;
        }

        public string DisplaySource//展示信号源
        {
            get { return label_Source.Text; }
            set 
            { 
                label_Source.Text = value;
                imageProcessControl1.Label_Display = value;//设置输入信号源
            }
        }
        /// <summary>
        /// 是否支持自动截取
        /// </summary>
        public bool IsSupportCut
        {
            get { return imageProcessControl1.IsSupportCut;}
            set{imageProcessControl1.IsSupportCut = value;}
        }
        public bool CanReset
        {
            get { return imageProcessControl1.CanReset; }
            set { imageProcessControl1.CanReset = value; }
        }
        /// <summary>
        /// 输入屏大小
        /// </summary>
        public Size InputSize
        {
            get { return _inputSize; }
            set
            {
                _inputSize = value;
                // The minimum size is converted to panel space and reduced by 1 on each side, so a
                // converted 64x32 becomes a MinSelectSize of 63x31. InputSize and MinSize both
                // recompute it, so either may be set first.
                Rectangle reg = Common.Instance.GetExternalToUC(_panelSize, _inputSize, new Rectangle(0, 0, _minSize.Width, _minSize.Height));
                imageProcessControl1.MinSelectSize = new Size(reg.Width-1, reg.Height-1);//预留边界位置
            }
        }
        /// <summary>
        /// 截取最小范围
        /// </summary>
        public Size MinSize
        {
            get { return _minSize; }
            set
            {
                _minSize = value;
                Rectangle reg = Common.Instance.GetExternalToUC(_panelSize, _inputSize, new Rectangle(0, 0, _minSize.Width, _minSize.Height));
                imageProcessControl1.MinSelectSize = new Size(reg.Width - 1, reg.Height - 1);//预留边界位置
            }
        }
        /// <summary>
        /// Returns the input-space rectangle for the current selection to ImageProcessControl after
        /// recomputing it.
        /// </summary>
        private Rectangle imageProcessControl1_DisplayLableEvent()
        {
            ProcessAreaChanged();
            return _resultRect;
        }


        public Image BaseMap
        {
            get { return _baseMap; }
            set 
            {
                // A null value is ignored and the current map is kept. Otherwise this control
                // takes ownership of value, disposing it when it is replaced or released, and
                // gives the display its own clone.
                if (value != null)
                {
                    if (_baseMap != null)
                    {
                        _baseMap.Dispose();
                    }
                    _baseMap = value;
                    imageProcessControl1.BaseImage = (Image)_baseMap.Clone();
                }
            }

        }
        private void imageProcessControl1_MouseUp(object sender, MouseEventArgs e)
        {
            // The previous result is disposed first, even when the handler then returns early.
            if (_resultBit != null)
            {
                _resultBit.Dispose();
            }
            if (!imageProcessControl1.CanReset)
            {
                return;
            }
            if (FinishResultEvent != null)
            {
                // A negative X or Y in the stored rectangle suppresses the event.
                if (_resultRect.X < 0 || _resultRect.Y < 0)
                {
                    return;
                }
               // With no selection drawn, the whole base image is reported with the rectangle set
               // to (0,0) and the full InputSize.
               if(!imageProcessControl1.IsDrawed)
               {
                   if (imageProcessControl1.BaseImage == null)
                   {
                       return;
                   }
                   _resultBit = (Bitmap)imageProcessControl1.BaseImage.Clone();
                   _resultRect.X = 0;
                   _resultRect.Y = 0;
                   _resultRect.Width = _inputSize.Width;
                   _resultRect.Height = _inputSize.Height;
               }
               else
               {
                   _resultBit = imageProcessControl1.GetResultBmp();
               }
               FinishResultEvent(_resultRect, _resultBit);
            }
        }
        public Bitmap GetResultBmp()
        {
            return imageProcessControl1.GetResultBmp();
        }


        /// <summary>
        /// Called from Dispose when disposing is true.
        /// </summary>
        private void ReleasePreviewBitmaps()
        {
            if (_baseMap != null)
            {
                _baseMap.Dispose();
                _baseMap = null;
            }
            if (_resultBit != null)
            {
                _resultBit.Dispose();
            }
            _resultBit = null;
        }

        private void UC_InputPic_SizeChanged(object sender, EventArgs e)
        {
            // Skips zero-size events, such as when the control is minimized, and repeats of the
            // same size.
            if (this.Width > 0 && this.Height > 0)
            {
                if (_panelSize != this.Size)
                {
                    _panelSize = this.Size;
                    if (_baseMap != null)
                    {
                        // The display gets a fresh clone of the base map for the new size; the
                        // minimum size and the selection are then re-derived from the input-space
                        // values, which stay unchanged.
                        imageProcessControl1.BaseImage = (Image)_baseMap.Clone();
                    }
                    Rectangle reg = Common.Instance.GetExternalToUC(_panelSize, _inputSize, new Rectangle(0, 0, _minSize.Width, _minSize.Height));
                    imageProcessControl1.MinSelectSize = new Size(reg.Width - 1, reg.Height - 1);//预留边界位置
                    // Re-applying _resultRect also raises FinishResultEvent.
                    SetSelectRect(_resultRect);
                }
            }
        }
        /// <summary>
        /// 设置截取范围
        /// </summary>
        /// <param name="rect">真实区域</param>
        public void SetSelectRect(Rectangle rect)
        {

            // Clamp example: with input width 1920, X 1700 and width 400 gives X 1520; a width of
            // 2400 gives X -480, so the width becomes 1920 and X becomes 0.
            if (rect.X + rect.Width > _inputSize.Width)
            {
                rect.X = _inputSize.Width - rect.Width;
                if (rect.X < 0)
                {
                    rect.Width += rect.X;
                    rect.X = 0;

                }
            }
            if (rect.Y + rect.Height > _inputSize.Height)
            {
                rect.Y = _inputSize.Height - rect.Height;
                if (rect.Y < 0)
                {
                    rect.Height += rect.Y;
                    rect.Y = 0;
                }
            }
            _resultRect = rect;
            rect = Common.Instance.GetExternalToUC(_panelSize, _inputSize, rect);
            _LastUIRect = rect;
            imageProcessControl1.SetSelectRect(rect);
            if (FinishResultEvent != null)
            {
                // GetResultBmp is called anew here rather than reusing _resultBit.
                FinishResultEvent(_resultRect, GetResultBmp());
            }
        }

        /// <summary>
        /// 清除截取
        /// </summary>
        public void ClearDraw()
        {
            imageProcessControl1.ClearDraw();
        }

        private void imageProcessControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!imageProcessControl1.CanReset)
            {
                return;
            }
            if (FinishResultEvent != null)
            {
                // When FullScreenState is true, the current rectangles are saved and the selection
                // is recomputed; otherwise the saved pair is restored before reporting.
                if (imageProcessControl1.FullScreenState == true)
                {
                    _resultFullRect = _resultRect;
                    _LastUIFullRect = _LastUIRect;
                    ProcessAreaChanged();
                }

                else
                {
                    _resultRect = _resultFullRect;
                    _LastUIRect = _LastUIFullRect;
                }

                // From here on, the steps match the MouseUp handler.
                if (_resultBit != null)
                {
                    _resultBit.Dispose();
                }
                if (_resultRect.X < 0 || _resultRect.Y < 0)
                {
                    return;
                }
                if (!imageProcessControl1.IsDrawed)
                {
                    if (imageProcessControl1.BaseImage == null)
                    {
                        return;
                    }
                    _resultBit = (Bitmap)imageProcessControl1.BaseImage.Clone();
                    _resultRect.X = 0;
                    _resultRect.Y = 0;
                    _resultRect.Width = _inputSize.Width;
                    _resultRect.Height = _inputSize.Height;
                }
                else
                {
                    _resultBit = imageProcessControl1.GetResultBmp();
                }
                FinishResultEvent(_resultRect, _resultBit);
            }
        }
        /// <summary>
        /// 显示区域改变调用方法
        /// </summary>
        private void ProcessAreaChanged()
        {
            Rectangle _tempRect = imageProcessControl1.SelectedRectangle;
            bool isSameWidth = false;
            bool isSameHeight = false;
            bool isSameX = false;
            bool isSameY = false;
            // Negative coordinates are clamped to 0, except a value of exactly -100, which is left
            // as it is.
            if (_tempRect.X < 0 && _tempRect.X != -100)
            {
                _tempRect.X = 0;
            }
            if (_tempRect.Y < 0 && _tempRect.Y != -100)
            {
                _tempRect.Y = 0;
            }
            // Each value that equals the last panel value takes its previous input-space value
            // after conversion, so an unchanged X, Y, width or height keeps its exact earlier
            // value instead of a re-converted one.
            if (_LastUIRect.X == _tempRect.X)
            {
                isSameX = true;
            }
            if (_LastUIRect.Y == _tempRect.Y)
            {
                isSameY = true;
            }
            if (_LastUIRect.Width == _tempRect.Width)
            {
                isSameWidth = true;
            }
            if (_LastUIRect.Height == _tempRect.Height)
            {
                isSameHeight = true;
            }
            
            // Stored before conversion, so the next call compares panel values with panel values.
            _LastUIRect = _tempRect;
            _tempRect = Common.Instance.GetUCToExternal(_panelSize, _inputSize, _tempRect, _minSize);
            if (isSameX)
            {
                _tempRect.X = _resultRect.X;
            }
            if (isSameY)
            {
                _tempRect.Y = _resultRect.Y;
            }
            if (isSameWidth)
            {
                _tempRect.Width = _resultRect.Width;
            }
            if (isSameHeight)
            {
                _tempRect.Height = _resultRect.Height;
            }
            // The same clamp to InputSize as in SetSelectRect.
            if (_tempRect.X + _tempRect.Width > _inputSize.Width)
            {
                _tempRect.X = _inputSize.Width - _tempRect.Width;
                if (_tempRect.X < 0)
                {
                    _tempRect.Width += _tempRect.X;
                    _tempRect.X = 0;

                }
            }
            if (_tempRect.Y + _tempRect.Height > _inputSize.Height)
            {
                _tempRect.Y = _inputSize.Height - _tempRect.Height;
                if (_tempRect.Y < 0)
                {
                    _tempRect.Height += _tempRect.Y;
                    _tempRect.Y = 0;
                }
            }
            _resultRect = _tempRect;
        }

    }
}
