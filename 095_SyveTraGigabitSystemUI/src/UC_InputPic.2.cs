/*
 * A wrapper around ImageProcessControl lets the user choose a crop region of an input image and
 * reports it in input-image pixels. The selection is kept as _resultRect in input pixels and as
 * _LastUIRect in control pixels. SetSelectRect converts input pixels to control pixels, and
 * ProcessAreaChanged, reached through the control's DisplayLableEvent, converts the control's
 * selection back. FinishResultEvent carries the rectangle and a bitmap on mouse up, on double
 * click and from SetSelectRect. The minimum selection size is reconverted into control pixels
 * whenever the control size, InputSize or MinSize changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 输入源截取UI
    /// </summary>
    public partial class UC_InputPic : UserControl
    {
        /// <summary>
        /// 拼接区域变化事件
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <param name="bit">图片</param>
        public delegate void FinishResultHandler(Rectangle rect, Bitmap bit);
        /// <summary>
        /// 区域变化事件
        /// </summary>
        public event FinishResultHandler FinishResultEvent = null;
        /// <summary>
        /// 选择区域时发生更改
        /// </summary>
        public event FinishResultHandler SelectAreaChangedEvent = null;


        /// <summary>
        /// The bitmap last handed to FinishResultEvent; it is disposed before the next result is
        /// produced, so subscribers must not keep using it.
        /// </summary>
        private Bitmap _resultBit;
        /// <summary>
        /// The selection in input-image pixels.
        /// </summary>
        private Rectangle _resultRect;
        /// <summary>
        /// The selection in control pixels as last seen; ProcessAreaChanged compares against it to
        /// find edited components.
        /// </summary>
        private Rectangle _LastUIRect;
        /// <summary>
        /// Saved copies taken when a double click finds the full-screen state, and restored on a
        /// double click outside it.
        /// </summary>
        private Rectangle _resultFullRect;
        private Rectangle _LastUIFullRect;
        private bool _isManual = false;

        /// <summary>
        /// 输入显示源文本
        /// </summary>
        public string DisplaySource { get { return label_Source.Text; } set { label_Source.Text = value; imageProcessControl1.Label_Display = value; } }
        /// <summary>
        /// 是否支持截取
        /// </summary>
        public bool IsSupportCut { get { return imageProcessControl1.IsSupportCut; } set { imageProcessControl1.IsSupportCut = value; } }
        /// <summary>
        /// 是否允许重置
        /// </summary>
        public bool CanReset { get { return imageProcessControl1.CanReset; } set { imageProcessControl1.CanReset = value; } }

        private Size _panelSize;
        private Size _inputSize;
        /// <summary>
        /// 原图大小
        /// </summary>
        public Size InputSize 
        {
            get { return _inputSize; }
            set { 
                _inputSize = value;
                // The minimum selection is converted into control pixels at the current control
                // size, and each axis is reduced by one. MinSize and the SizeChanged handler
                // repeat this so the value follows all three inputs.
                Rectangle myRect = Common.Instance.GetExternalToUC(_panelSize, _inputSize, new Rectangle(0, 0, _minSize.Width, _minSize.Height));
                imageProcessControl1.MinSelectSize = new Size(myRect.Width - 1, myRect.Height - 1);       
            }
        }


        private Size _minSize;
        /// <summary>
        /// 最小选择区域大小
        /// </summary>
        public Size MinSize 
        {
            get { return _minSize; }
            set
            {
                _minSize = value;
                Rectangle myRect = Common.Instance.GetExternalToUC(_panelSize, _inputSize, new Rectangle(0, 0, _minSize.Width, _minSize.Height));
                imageProcessControl1.MinSelectSize = new Size(myRect.Width-1, myRect.Height-1);
            }
        }

        /// <summary>
        /// 当画图控件大小发生变化时更改左上角标签
        /// </summary>
        /// <returns>显示区域</returns>
        Rectangle imageProcessControl1_DisplayLableEvent()
        {
            // Each time the control asks for its label, the selection is converted back into input
            // pixels, so _resultRect follows the user's edits.
            ProcessAreaChanged();
            return _resultRect;
        }

        private Image _baseMap;
        /// <summary>
        /// 设置或获取需要控制的图片
        /// </summary>
        public Image BaseMap 
        {
            // The getter returns the control's copy, not _baseMap.
            get { return imageProcessControl1.BaseImage; }
            set 
            {
                // The previous image is disposed, and the new one is kept as _baseMap, which this
                // control then owns. The inner control receives a clone, and _baseMap is cloned
                // into it again on every resize.
                if (_baseMap != null)
                {
                    _baseMap.Dispose();
                }
                _baseMap = value; 
       
                if (_baseMap == null)
                {
                }
                else
                {
                    imageProcessControl1.BaseImage = (Image)_baseMap.Clone();
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public UC_InputPic()
        {
            InitializeComponent();
            // This callback is what keeps _resultRect in step with the selection made in the inner
            // control.
            imageProcessControl1.DisplayLableEvent += imageProcessControl1_DisplayLableEvent;
            imageProcessControl1.IsSupportClear = false;
            label_Source.Text = "";
            // The corner label panel starts hidden and empty.
            panel1.Visible = false;
        }

        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        private void imageProcessControl1_MouseUp(object sender, MouseEventArgs e)
        {
            // The bitmap from the previous result is released before a new one is made.
            if (_resultBit != null)
            {
                _resultBit.Dispose();
            }
            if (!imageProcessControl1.CanReset)
            { 
                //不做相应
            }
            else if (FinishResultEvent != null)
            {
                // A negative X or Y ends the handler without raising the event.
                if (_resultRect.X < 0 || _resultRect.Y < 0)
                {
                    return;
                }
                // When nothing is drawn, the whole base image is reported with a rectangle
                // covering the full input size, provided a base image exists.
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
        /// 绘图区域
        /// </summary>
        public Bitmap GetResultBmp() 
        {
            return imageProcessControl1.GetResultBmp();
        }

        private void UC_InputPic_SizeChanged(object sender, EventArgs e)
        {
            // The size is stored before the conversions that follow. The base image is cloned into
            // the control again, and the stored selection is reapplied at the new scale.
            _panelSize = this.Size;
            if (_baseMap != null)
            {
                imageProcessControl1.BaseImage = (Image)_baseMap.Clone();
            }
            Rectangle myRect = Common.Instance.GetExternalToUC(_panelSize, _inputSize, new Rectangle(0, 0, _minSize.Width, _minSize.Height));
            imageProcessControl1.MinSelectSize = new Size(myRect.Width-1, myRect.Height-1);       
            SetSelectRect(_resultRect);
        }
      
        /// <summary>
        /// 设置选择区域
        /// </summary>
        /// <param name="rect">选择区域</param>
        public void SetSelectRect(Rectangle rect)
        {
            // This clamps the rectangle into the input image. With an input width of 1920, X 1000
            // and width 1280, X becomes 640. A width above 1920 shrinks to 1920 at X 0, and height
            // is handled the same way.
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
            // Recording the converted rectangle in _LastUIRect means the next ProcessAreaChanged
            // sees every component as unchanged and keeps these input-pixel values.
            rect = Common.Instance.GetExternalToUC(_panelSize, _inputSize, rect);
            _LastUIRect = rect;
            imageProcessControl1.SetSelectRect(rect);
            if (FinishResultEvent != null)
            {
                  // Every call raises FinishResultEvent with a fresh bitmap from the control,
                  // including calls made from the SizeChanged handler.
                  FinishResultEvent(_resultRect, GetResultBmp());
            }
           
        }

        /// <summary>
        /// 清除内容,但会保存内容
        /// </summary>
        public void ClearDraw() 
        {
            imageProcessControl1.ClearDraw();
        }

        private void imageProcessControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!imageProcessControl1.CanReset)
            {
                //不做相应
            }
            else if (FinishResultEvent != null)
            {
                // In full-screen state the current pair of rectangles is saved and then refreshed
                // from the control; otherwise the saved pair is restored. The rest of the handler
                // follows the mouse-up path.
                if (imageProcessControl1.FullScreenState)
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
                if (_resultBit != null)
                {
                    _resultBit.Dispose();
                }
                if (_resultRect.X <0 ||_resultRect.Y <0)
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
        /// 区域发生变化
        /// </summary>
        private void ProcessAreaChanged()
        {
            Rectangle myUsingRect = imageProcessControl1.SelectedRectangle;
            bool isChangedWidth = false, isChangedHeight = false,isChangedX=false,isChangedY=false;
            // Negative coordinates are raised to 0, except the exact value -100, which is left as
            // it is.
            if(myUsingRect.X < 0 && myUsingRect.X!=-100)
		    {
				myUsingRect.X=0;
			}
			if(myUsingRect.Y <0 && myUsingRect.Y!=-100)
			{
				myUsingRect.Y=0;
			}
			
			
			// Each flag is true when that component equals the last control rectangle, meaning the
			// user did not change it.
			if (_LastUIRect.X == myUsingRect.X)
            {
                isChangedX = true;
            }      
			if (_LastUIRect.Y == myUsingRect.Y)
            {
                isChangedY = true;
            }
            if (_LastUIRect.Width == myUsingRect.Width)
            {
                isChangedWidth = true;
            }
            if (_LastUIRect.Height == myUsingRect.Height)
            {
                isChangedHeight = true;
            }
            _LastUIRect = myUsingRect;
            // After conversion, with _minSize passed along, every unchanged component is replaced
            // by the matching _resultRect value. Only edited components are recomputed, and
            // untouched ones keep their stored input-pixel value exactly.
            myUsingRect = Common.Instance.GetUCToExternal(_panelSize, _inputSize, myUsingRect, _minSize);
            if (isChangedX)
            {
                myUsingRect.X = _resultRect.X;
            }
            if (isChangedY)
            {
                myUsingRect.Y = _resultRect.Y;
            }
            if (isChangedWidth)
            {
                myUsingRect.Width = _resultRect.Width;
            }
            if (isChangedHeight)
            {
                myUsingRect.Height = _resultRect.Height;
            }
            // The rectangle is then clamped into the input image by the same rule as in
            // SetSelectRect before becoming the new selection.
            if (myUsingRect.X + myUsingRect.Width > _inputSize.Width)
            {
                myUsingRect.X = _inputSize.Width - myUsingRect.Width;
                if (myUsingRect.X < 0)
                {
                    myUsingRect.Width += myUsingRect.X;
                    myUsingRect.X = 0;
                }
            }
            if (myUsingRect.Y + myUsingRect.Height > _inputSize.Height)
            {
                myUsingRect.Y = _inputSize.Height - myUsingRect.Height;
                if (myUsingRect.Y < 0)
                {
                    myUsingRect.Height += myUsingRect.Y;
                    myUsingRect.Y = 0;
                }
            }
            _resultRect = myUsingRect;
        }


    }
}
