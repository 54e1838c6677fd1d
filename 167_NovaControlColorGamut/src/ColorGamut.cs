/*
 * Draws an original and a target RGB gamut triangle over a chromaticity-diagram image and lets the
 * user move the target's vertices and its white point with the mouse or the arrow keys. Chroma
 * coordinates map to pixels through the origin CP and the scale Measure_Scale, both recomputed on
 * Load and in CheckOriginalAndTarget. Mouse and key handlers set selection flags and
 * _curLeftMouse, then call AddLedColorAndPoint or MoveCentreTriangle, which change _chromaList[1]
 * and redraw through RefreshArea. RefreshArea rebuilds the whole background bitmap and rebalances
 * the target luminances so that no primary exceeds the original's luminance-to-y ratio. Results
 * leave the control only through the public events, and most paths index _chromaList[0] and [1],
 * so ChromaList must hold both before the user interacts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Correct.ComputeCommon;
using Nova.Control.ColorGamut.Properties;

namespace Nova.Control.ColorGamut
{
    public partial class ColorGamut : UserControl
    {

        #region 变量
        /// <summary>
        /// Index 0 is the original gamut and index 1 the target; every drawing and luminance method
        /// reads index 1 directly, so once the list is non-empty it must hold at least two entries.
        /// </summary>
        private List<ColorTriangleObject> _chromaList = new List<ColorTriangleObject>();

        /// <summary>
        /// Brush colour for the "X:..,Y:.." text drawn next to the crosshair in
        /// DrawEllipseSignPosition.
        /// </summary>
        private Color _mouserHoverColor = Color.White;
        /// <summary>
        /// 当前鼠标所有区域
        /// </summary>
        private TrianglePoint _mouseInTriangle = new TrianglePoint();
        /// <summary>
        /// 当前圆心 范围
        /// </summary>
        private TrianglePoint _centreEllipseTriangle = new TrianglePoint();
        /// <summary>
        /// 标定范围 
        /// </summary>
        private TrianglePoint _mouseOutTriangle = new TrianglePoint();

        /// <summary>
        /// Read by the drag paths: ForbidDrag blocks moving the white marker, and any value other
        /// than None blocks moving the vertices.
        /// </summary>
        private ControlDragType _dragType;
        /// <summary>
        /// Pixels per chroma unit; integer arithmetic, so 540 * 512 / 512 = 540 for the designed
        /// 512-pixel width, and 540 * 300 / 512 = 316 for a 300-pixel width.
        /// </summary>
        private int Measure_Scale = 100;
        /// <summary>
        /// When true the white marker label shows the colour temperature, as in "W 6500K";
        /// otherwise only "W".
        /// </summary>
        private bool _isDrawColorTempertureValue;
        /// <summary>
        /// Latest pointer position in control pixels; the keyboard path replaces it by a one-pixel
        /// step, and GetIntersectionPoint can replace it by a point on the original triangle's edge
        /// before it is applied.
        /// </summary>
        private PointF _curLeftMouse = new PointF(0, 0);
        /// <summary>
        /// Last pixel seen by MouseMove, used to skip repeated events at the same pixel and as the
        /// crosshair position while the mouse, not the keyboard, moved last.
        /// </summary>
        private Point _currentMovePoint = new Point();
        /// <summary>
        /// True while the pointer is inside the plot rectangle tested by LimitInRectangle; Paint
        /// draws the crosshair only then.
        /// </summary>
        private bool _bShowCrossCursor;
        /// <summary>
        /// Pixel position of chroma (0, 0): (27, 483) for a 512 x 512 control, so y grows upward on
        /// screen by subtracting from CP.Y.
        /// </summary>
        private PointF CP;


        /// <summary>
        /// Supplies the white-point and colour-temperature conversions used by every luminance
        /// calculation in this control.
        /// </summary>
        CommonMethod commonMethod = new CommonMethod();
        /// <summary>
        /// 中心位置
        /// </summary>
        private PointF _centrePointF = new PointF(0, 0);
        /// <summary>
        /// Colour region recorded by the last AddLedColorAndPoint; RefreshEllipseSignPosition only
        /// follows a drag while the pointer stays in this same region.
        /// </summary>
        private LEDColorType _ledColorType = LEDColorType.None;
        //鼠标选择点/
        private PointF _selectedPointF = new PointF(0, 0);
        /// <summary>
        /// Pixel position of the white marker; CompareBrightValue converts it back to chroma to use
        /// as the target white point.
        /// </summary>
        private PointF _centreEllipsePointF = new PointF(0, 0);
        //鼠标点击区域类型 红，绿，蓝
        private ColorArea _isSelectedArea = ColorArea.None;
        //判断是否选中
        private bool _isSelected;
        //判断是否选中原点
        private bool _isSelectCenterEll;
        //是否键盘移动
        private bool _isKeyboardMove;
        //判断鼠标是否在三角形范围内和外
        private TabSelectedType _isEllpiseAireType = TabSelectedType.None;
        //判断是否移动原点
        private TabSelectedType _isClickType = TabSelectedType.None;
        //记录白光位置
        private PointF _orignalWhitePointF = new PointF(0, 0);

        /// <summary>
        /// 记录鼠标上次移动的位置
        /// </summary>
        private PointF _lastMovePointF = new PointF(0, 0);
        /// <summary>
        /// 记录正确位置
        /// </summary>
        private bool _isReleaseMouseLeft;
        /// <summary>
        /// While true, RefreshArea skips CompareBrightValue and the next DrawCenterEllipse places
        /// the white marker at the white point computed from the target primaries, then clears the
        /// flag.
        /// </summary>
        private bool _firstStart;
        /// <summary>
        /// Luminance of the original white, recomputed by GetOriginalWhiteLight; it is the starting
        /// value for each luminance search.
        /// </summary>
        private double _orignalWhiteLignt;
        /// <summary>
        /// Set when CompareBrightValue meets a negative primary luminance; the next arrow key
        /// restores the last good position from _lastMovePointF before stepping.
        /// </summary>
        private bool _isValueErroe;
        /// <summary>
        /// One instance is reused for every TargetInfoChangedEvent, so a handler that keeps the
        /// reference sees it change on later events.
        /// </summary>
        private TargetInfoChangedEventArgs _colourTemperature = new TargetInfoChangedEventArgs();

        #endregion 变量

        #region

        /// <summary>
        /// 三角区域集合 0号为原始 1号是目标
        /// </summary>
        public List<ColorTriangleObject> ChromaList
        {
            // Requires at least two entries: the original vertices become _mouseInTriangle, the
            // area inside which clicks and drags are accepted, and _firstStart makes the next
            // redraw snap the white marker to the target's computed white.
            set
            {
                _chromaList = value;

                _mouseInTriangle.Blue = value[0].Triangle.Blue;
                _mouseInTriangle.Green = value[0].Triangle.Green;
                _mouseInTriangle.Red = value[0].Triangle.Red;
                _firstStart = true;

                // Validates the new pair and raises TriangleObjecIinitializedEvent with clones of
                // both triangles; it does not redraw.
                SetControlGraphData();
            }
        }

        /// <summary>
        /// 鼠标悬停坐标文字颜色
        /// </summary>
        public Color MouserHoverColor
        {
            set { _mouserHoverColor = value; }
            get { return _mouserHoverColor; }
        }
        /// <summary>
        /// Overwritten from the target vertices by SetCentreTriangle before each white-marker drag
        /// test, so a value set here lasts only until then.
        /// </summary>
        public TrianglePoint CentreEllipseTriangle
        {
            set { _centreEllipseTriangle = value; }
        }
        private TrianglePoint MouseInTriangle
        {
            set { _mouseInTriangle = value; }
        }
        private TrianglePoint MouseOutTriangle
        {
            set { _mouseOutTriangle = value; }
        }
        /// <summary>
        /// None allows all dragging, ForbidDrag blocks the white marker and the vertices,
        /// ForbidDragPeak blocks only the vertices.
        /// </summary>
        public ControlDragType DragType
        {
            get { return _dragType; }
            set { _dragType = value; }
        }

        public bool IsDrawColorTempertureValue
        {
            set { _isDrawColorTempertureValue = value; }
            get { return _isDrawColorTempertureValue; }
        }
        #endregion

        #region IHandleEvent 处理自定义事件
        //事件
        public delegate void AddCxCyPointEventHandler(object sender, AddCxCyPointEventArgs Args);
        /// <summary>
        /// Raised by AddLedColorAndPoint after a target vertex is placed, with the region found and
        /// the chroma x and y of the point.
        /// </summary>
        public event AddCxCyPointEventHandler AddCxCyPointEvent;
        /// <summary>
        /// Each On... method raises its event only when at least one handler is attached.
        /// </summary>
        private void OnAddAddCxCyPointEvent(object sender, AddCxCyPointEventArgs Args)
        {
            if (AddCxCyPointEvent != null)
                AddCxCyPointEvent(sender, Args);
        }
        public delegate void TargetInfoChangedEventHandler(object sender, TargetInfoChangedEventArgs targetInfo);
        /// <summary>
        /// Raised after a vertex or the white marker moves, carrying a clone of the target, the
        /// colour temperature of its white point and whether the data is valid.
        /// </summary>
        public event TargetInfoChangedEventHandler TargetInfoChangedEvent;
        private void OnTargetInfoChangedEvent(object sender, TargetInfoChangedEventArgs targetInfo)
        {
            if (TargetInfoChangedEvent != null)
                TargetInfoChangedEvent(sender, targetInfo);
        }
        public delegate void ColorGamutValueHandler(object sender, ColorTriangleObject targetInfo);
        /// <summary>
        /// Raised from CompareBrightValue with a clone of the target holding the negative
        /// luminances it found, and only while a vertex is selected.
        /// </summary>
        public event ColorGamutValueHandler ColorGamutValueEvent;
        private void OnColorGamutValueEvent(object sender, ColorTriangleObject targetInfo)
        {
            if (ColorGamutValueEvent != null)
                ColorGamutValueEvent(sender, targetInfo);
        }
        public delegate void TriangleObjecIinitializedEventHandler(object sender, TriangleObjecIinitializedEventArgs targetInfo);
        /// <summary>
        /// Raised once per ChromaList assignment; IsEffectiveValue is true only if the target lies
        /// inside the original and a valid luminance balance was found.
        /// </summary>
        public event TriangleObjecIinitializedEventHandler TriangleObjecIinitializedEvent;
        private void OnTriangleObjecIinitializedEvent(object sender, TriangleObjecIinitializedEventArgs targetInfo)
        {
            if (TriangleObjecIinitializedEvent != null)
                TriangleObjecIinitializedEvent(sender, targetInfo);
        }
        public delegate void ColorTempertrueEventHandler(object sender, ColorTempertrueEventArgs targetInfo);
        /// <summary>
        /// Raised from every DrawCenterEllipse call, which is twice per redraw while the white
        /// marker is selected because IsMagnifyEllispse draws it in two sizes.
        /// </summary>
        public event ColorTempertrueEventHandler ColorTempertrueEvent;
        private void OnColorTempertrueEvent(object sender, ColorTempertrueEventArgs targetInfo)
        {
            if (ColorTempertrueEvent != null)
                ColorTempertrueEvent(sender, targetInfo);
        }
        #endregion

        #region
        /// <summary>
        ///检测颜色是否在范围内
        /// </summary>
        public bool CheckOriginalAndTarget(ColorTriangleObject original, ColorTriangleObject target, out LEDColorType errLedColor)
        {

            // Recomputed here so that the pixel mapping matches the current size even when this
            // runs before Load, as it does from the ChromaList setter.
            CP = new PointF((27f * Width / 512f), (483f * Height / 512f));
            Measure_Scale = (540 * (this.Width)) / 512;
            
            // Checks red, then green, then blue; the first target vertex outside the original
            // triangle is reported and the later ones are not checked.
            errLedColor = LEDColorType.None;
            PointF[] pointFs = new PointF[3];
            pointFs[0] = new PointF(original.Triangle.Red.X, original.Triangle.Red.Y);
            pointFs[1] = new PointF(original.Triangle.Green.X, original.Triangle.Green.Y);
            pointFs[2] = new PointF(original.Triangle.Blue.X, original.Triangle.Blue.Y);

            bool temp = ChromaPointLocator.PointInFences(target.Triangle.Red, pointFs);
            if (!temp)
            {
                errLedColor = LEDColorType.Red;
                return false;
            }
            temp = ChromaPointLocator.PointInFences(target.Triangle.Green, pointFs);
            if (!temp)
            {
                errLedColor = LEDColorType.Green;
                return false;
            }
            temp = ChromaPointLocator.PointInFences(target.Triangle.Blue, pointFs);
            if (!temp)
            {
                errLedColor = LEDColorType.Blue;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the chart from the resource image scaled to the control size, so every call
        /// draws the triangles from scratch rather than over the previous frame.
        /// </summary>
        public bool RefreshArea()
        {
            Image _panel = Resources.ChromaticDiagram;
            Bitmap _panelNew = new Bitmap(_panel, this.Width, this.Height);
            Graphics graphicsPanelNew = Graphics.FromImage(_panelNew);
            graphicsPanelNew.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen graphicsPen = new Pen(Color.White, 3);
            try
            {
                // With no triangles the plain chart is left untouched and the call still counts as
                // success.
                if (_chromaList.Count == 0)
                    return true;

                // Skipped on the first redraw after ChromaList is set, because the white marker
                // has no position yet for CompareBrightValue to read.
                if (_firstStart == false)
                {
                    CompareBrightValue();
                }

                // The pen starts white and 3 wide but each triangle overrides both with its own
                // ForeColor and TrigleLineWidth.
                for (int i = 0; i < _chromaList.Count; i++)
                {
                    graphicsPen.Color = _chromaList[i].ForeColor;
                    graphicsPen.Width = _chromaList[i].TrigleLineWidth;
                    graphicsPanelNew.DrawPolygon(graphicsPen, new PointF[] 
                       {
                           ChromaToCurCoordinate(_chromaList[i].Triangle.Red),
                           ChromaToCurCoordinate(_chromaList[i].Triangle.Green),
                           ChromaToCurCoordinate(_chromaList[i].Triangle.Blue)
                       });
                }
                // Vertex markers are drawn after the triangle outlines so they stay on top of the
                // lines.
                if (!DrawVertexSign(graphicsPanelNew))
                    return false;

                double wLum = 0, wCx = 0, wCy = 0;
                // The white marker also returns the white luminance and chroma computed from the
                // target primaries, which are then stored as the target's white.
                IsMagnifyEllispse(graphicsPanelNew, graphicsPen, ref wLum, ref wCx, ref wCy);
                _chromaList[1].Triangle.WhiteLum = wLum;
                _chromaList[1].Triangle.Whihte = new PointF((float)wCx, (float)wCy);
               
                // Any exception on the way returns false and leaves the previous background in
                // place, because the new bitmap is assigned only here.
                pictureBox_doubleBuffer.BackgroundImage = _panelNew;
                this.Refresh();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                graphicsPanelNew.Dispose();
                graphicsPen.Dispose();
            }
        }
        /// <summary>
        /// 坐标转换，将色度坐标转换为屏幕坐标
        /// </summary>
        private PointF ChromaToCurCoordinate(PointF pointIn)
        {
            // Example at 512 pixels: chroma (0.3, 0.3) becomes (27 + 0.3 * 540, 483 - 0.3 * 540) =
            // (189, 321).
            try
            {
                PointF curPointF = new PointF();
                curPointF.X = CP.X + pointIn.X * Measure_Scale;
                curPointF.Y = CP.Y - pointIn.Y * Measure_Scale;

                return curPointF;
            }
            catch (Exception)
            {
                return new PointF(0, 0);
            }
        }

        /// <summary>
        /// 坐标转换，将屏幕坐标转换为色度坐标
        /// </summary>
        private PointF CurCoordinateToChroma(PointF pointIn)
        {
            // Inverse of ChromaToCurCoordinate: pixel (189, 321) gives ((189 - 27) / 540, (483 -
            // 321) / 540) = (0.3, 0.3).
            try
            {
                PointF chroma = new PointF();
                chroma.X = (pointIn.X - CP.X) / Measure_Scale;
                chroma.Y = (CP.Y - pointIn.Y) / Measure_Scale;

                return chroma;
            }
            catch (Exception)
            {
                return new PointF(0, 0);
            }
        }

        /// <summary>
        ///控件重绘
        /// </summary>
        private void SetControlGraphData()
        {
            // IsEffectiveValue needs both tests; the luminance test runs only when the containment
            // test passes, because the && stops at the first false.
            TriangleObjecIinitializedEventArgs colorGamutSendEventArgs = new TriangleObjecIinitializedEventArgs();
            LEDColorType errLedColor = LEDColorType.None;
            if (CheckOriginalAndTarget(_chromaList[0], _chromaList[1], out errLedColor) && CompareSetBrightValueIsValid())
                colorGamutSendEventArgs.IsEffectiveValue = true;
            else
                colorGamutSendEventArgs.IsEffectiveValue = false;

            List<ColorTriangleObject> colorTriangleObjectList = new List<ColorTriangleObject>();
            // Clones are sent so handlers cannot change the control's own triangles through the
            // event.
            ColorTriangleObject c = _chromaList[0].Clone();
            colorTriangleObjectList.Add(c);
            c = _chromaList[1].Clone();
            colorTriangleObjectList.Add(c);
            colorGamutSendEventArgs.ColorTriangleObjectList = colorTriangleObjectList;
            OnTriangleObjecIinitializedEvent(this, colorGamutSendEventArgs);

        }

        /// <summary>
        /// Searches for target primary luminances that reproduce the target's stored white point
        /// without any primary gaining more luminance per unit of y than the original has; on
        /// success they are written into _chromaList[1].
        /// </summary>
        private bool CompareSetBrightValueIsValid()
        {
            GetOriginalWhiteLight();

            ColorTriangleObject temp = _chromaList[1];
            PointF originalPointF = CurCoordinateToChroma(_centreEllipsePointF);
            //目标亮度与原始亮度比例
            double redLumScale = _chromaList[0].Triangle.RedLum / _chromaList[0].Triangle.Red.Y;
            double greenLumScale = _chromaList[0].Triangle.GreenLum / _chromaList[0].Triangle.Green.Y;
            double blueLumScale = _chromaList[0].Triangle.BlueLum / _chromaList[0].Triangle.Blue.Y;

            double tempRedLum = 0, tempGreenLym = 0, tempBlueLum = 0;
            int count = 0;

            // The search starts from the original white luminance and overwrites the target's
            // white luminance with it first.
            _chromaList[1].Triangle.WhiteLum = _orignalWhiteLignt;
            //使用白光计算 大于影响目标色三角形
            double whiteLum = _chromaList[1].Triangle.WhiteLum;
            bool tempResult = false;
            // Each pass solves the target primaries for the current white; the loop ends only by
            // success or by a second negative result.
            while (!tempResult)
            {
                commonMethod.RGBCxCyFromWhiteCxCy(out tempRedLum, temp.Triangle.Red.X, temp.Triangle.Red.Y, out tempGreenLym, temp.Triangle.Green.X, temp.Triangle.Green.Y, out tempBlueLum, temp.Triangle.Blue.X, temp.Triangle.Blue.Y, whiteLum, temp.Triangle.Whihte.X, temp.Triangle.Whihte.Y);
                //目标亮度与原始亮度比例
                double tempredLumScale = tempRedLum / temp.Triangle.Red.Y;
                double tempgreenLumScale = tempGreenLym / temp.Triangle.Green.Y;
                double tempblueLumScale = tempBlueLum / temp.Triangle.Blue.Y;

                // A negative luminance means the white cannot be mixed from these primaries; the
                // first one only counts, and since whiteLum is unchanged the next pass repeats the
                // same case and returns false.
                if (tempRedLum < 0 || tempGreenLym < 0 || tempBlueLum < 0)
                {
                    if (count > 0)
                    {

                        tempResult = false;
                        return tempResult;

                    }
                    else
                        count++;
                }
                else if (redLumScale >= tempredLumScale && greenLumScale >= tempgreenLumScale && blueLumScale >= tempblueLumScale)
                {
                    _chromaList[1].Triangle.RedLum = tempRedLum;
                    _chromaList[1].Triangle.GreenLum = tempGreenLym;
                    _chromaList[1].Triangle.BlueLum = tempBlueLum;
                    _chromaList[1].Triangle.WhiteLum = whiteLum;
                    tempResult = true;
                }
                else
                {
                    // Otherwise the white is dimmed by 1 % and tried again: 100, 99, 98.01 and so
                    // on.
                    whiteLum = whiteLum - (whiteLum * 0.01);
                }
            }
            return tempResult;
        }

        /// <summary>
        /// Colour temperature of a chroma point, used for the TargetInfoChangedEvent payload.
        /// </summary>
        private double GetColourTemperatureValue(PointF point)
        {
            return commonMethod.GetColorTemperature(point.X, point.Y);
        }

        /// <summary>
        /// While the white marker is selected an 8 x 8 ring is drawn first and the normal 6 x 6
        /// marker on top of it, so the selection shows as a wider ring.
        /// </summary>
        private bool IsMagnifyEllispse(Graphics gph, Pen graphicsPen, ref double wLum, ref double wCx, ref double wCy)
        {
            Size ellipseSize;
            if (_isSelectCenterEll)
            {
                ellipseSize = new Size(8, 8);
                if (!DrawCenterEllipse(gph, graphicsPen, ref wLum, ref wCx, ref wCy, ellipseSize))
                    return false;
            }
            ellipseSize = new Size(6, 6);
            if (!DrawCenterEllipse(gph, graphicsPen, ref wLum, ref wCx, ref wCy, ellipseSize))
                return false;

            return true;
        }
        /// <summary>
        /// Computes the target white from the target primaries and their luminances, reports its
        /// colour temperature, then decides where the marker goes and draws it with its label.
        /// </summary>
        private bool DrawCenterEllipse(Graphics gph, Pen graphicsPen, ref double wLum, ref double wCx, ref double wCy, Size size)
        {
            try
            {
                commonMethod.RGBCxCyToWhiteCxCy(_chromaList[1].Triangle.RedLum, _chromaList[1].Triangle.Red.X, _chromaList[1].Triangle.Red.Y, _chromaList[1].Triangle.GreenLum, _chromaList[1].Triangle.Green.X, _chromaList[1].Triangle.Green.Y, _chromaList[1].Triangle.BlueLum, _chromaList[1].Triangle.Blue.X, _chromaList[1].Triangle.Blue.Y, out wLum, out wCx, out wCy);
                ColorTempertrueEventArgs colorTempertrueEventArgs = new ColorTempertrueEventArgs();
                colorTempertrueEventArgs.ColorTempertureValue = commonMethod.GetColorTemperature((float)wCx, (float)wCy);
                OnColorTempertrueEvent(this, colorTempertrueEventArgs);
                PointF p;
                // A drag of the selected white marker puts it at the pointer; CompareBrightValue
                // runs before _centreEllipsePointF is updated below, so it reads the marker's
                // previous position.
                if (_isSelectCenterEll && _isReleaseMouseLeft && _dragType != ControlDragType.ForbidDrag)
                {
                    p = _curLeftMouse;
                    CompareBrightValue();
                }
                else
                {
                    // Moving a vertex changes the target triangle, so the luminances are
                    // rebalanced for the current white marker.
                    if (_isSelected == true)
                    {
                        CompareBrightValue();
                    }
                    // On the first draw the marker is placed on the computed white, for example
                    // chroma (0.31, 0.33) at 512 pixels lands at (194.4, 304.8).
                    if (_firstStart == true)
                    {
                        p = new PointF(CP.X + ((float)wCx) * Measure_Scale, CP.Y - ((float)wCy) * Measure_Scale);
                        _firstStart = false;
                    }
                    else
                    {
                        p = _centreEllipsePointF;
                    }
                }
                // Both fields hold the same pixel point: _centrePointF is used for hit testing and
                // _centreEllipsePointF for the luminance search.
                _centreEllipsePointF = p;
                _centrePointF = p;

                graphicsPen.Color = Color.Gray;
                // Hovering over the marker draws it black and 12 x 12 regardless of the size asked
                // for.
                if (_isEllpiseAireType == TabSelectedType.CentreSign)
                {
                    graphicsPen.Color = Color.Black;
                    size = new Size(12, 12);
                }
                int w = size.Width / 2;
                int h = size.Height / 2;
                // The outline is drawn first and then filled white, which covers its inner half
                // and leaves a thin ring.
                gph.DrawEllipse(graphicsPen, p.X - w, p.Y - h, size.Width, size.Height);
                gph.FillEllipse(new SolidBrush(Color.White), p.X - w, p.Y - h, size.Width, size.Height);

                string p2 = "";
                if (_isDrawColorTempertureValue)
                {
                    // The colour temperature is truncated, not rounded: 6504.9 shows as "W 6504K".
                    p2 = "W " + ((int)colorTempertrueEventArgs.ColorTempertureValue).ToString() + "K";
                }
                else
                    p2 = "W";
                gph.DrawString(p2, new Font("宋体", 10), new SolidBrush(Color.Black), p.X - 12, p.Y);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same search as CompareSetBrightValueIsValid, but the target white chroma comes from the
        /// white marker's screen position and a negative result is reported before giving up.
        /// </summary>
        private bool CompareBrightValue()
        {

            GetOriginalWhiteLight();
            ColorTriangleObject temp = _chromaList[1];
            PointF originalPointF = CurCoordinateToChroma(_centreEllipsePointF);
            //目标亮度与原始亮度比例
            double redLumScale = _chromaList[0].Triangle.RedLum / _chromaList[0].Triangle.Red.Y;
            double greenLumScale = _chromaList[0].Triangle.GreenLum / _chromaList[0].Triangle.Green.Y;
            double blueLumScale = _chromaList[0].Triangle.BlueLum / _chromaList[0].Triangle.Blue.Y;

            double tempRedLum = 0, tempGreenLym = 0, tempBlueLum = 0;
            int count = 0;
            // Every search starts again from the original white luminance, so a dimmed result from
            // an earlier call is not carried over.
            double whiteLum = _orignalWhiteLignt;
            bool result = false;
            while (!result)
            {
                commonMethod.RGBCxCyFromWhiteCxCy(out tempRedLum, temp.Triangle.Red.X, temp.Triangle.Red.Y, out tempGreenLym, temp.Triangle.Green.X, temp.Triangle.Green.Y, out tempBlueLum, temp.Triangle.Blue.X, temp.Triangle.Blue.Y, whiteLum, originalPointF.X, originalPointF.Y);
                //目标亮度与原始亮度比例
                double tempredLumScale = tempRedLum / temp.Triangle.Red.Y;
                double tempgreenLumScale = tempGreenLym / temp.Triangle.Green.Y;
                double tempblueLumScale = tempBlueLum / temp.Triangle.Blue.Y;

                if (tempRedLum < 0 || tempGreenLym < 0 || tempBlueLum < 0)
                {
                    if (count > 0)
                    {                      
                        result = false;
                        return result;
                    }
                    // _chromaList[1] is the same object as temp, so these negative values are
                    // written into the target itself before the event sends a clone.
                    if (_isSelected == true)
                    {
                        temp.Triangle.RedLum = tempRedLum;
                        temp.Triangle.GreenLum = tempGreenLym;
                        temp.Triangle.BlueLum = tempBlueLum;
                        temp.Triangle.WhiteLum = whiteLum;
                        OnColorGamutValueEvent(this, temp.Clone());
                    }                  
                    // Lets the next arrow key step back to the last position that did not give
                    // negative luminance.
                    _isValueErroe = true;
                    count++;
                }
                else if (redLumScale >= tempredLumScale && greenLumScale >= tempgreenLumScale && blueLumScale >= tempblueLumScale)
                {
                    _chromaList[1].Triangle.RedLum = tempRedLum;
                    _chromaList[1].Triangle.GreenLum = tempGreenLym;
                    _chromaList[1].Triangle.BlueLum = tempBlueLum;
                    _chromaList[1].Triangle.WhiteLum = whiteLum;
                    result = true;
                }
                else
                {
                    whiteLum = whiteLum - (whiteLum * 0.01);
                }
            }
            return result;
        }      

        /// <summary>
        /// Plot rectangle at 512 pixels: x from 27 to 460 and y from 48 to 487; all four bounds
        /// scale with Width.
        /// </summary>
        private bool LimitInRectangle(PointF pointIn)
        {
            float X1 = CP.X;
            float X2 = 460f * Width / 512f;
            float Y1 = 48f * Width / 512f;
            float Y2 = 487f * Width / 512f;
            if (pointIn.X >= X1
                && pointIn.X <= X2
                && pointIn.Y >= Y1
                && pointIn.Y <= Y2)
                return true;
            return false;
        }

        // 三个区域标定范围标记
        private bool DrawVertexSign(Graphics graphics)
        {
            // The pen is shared by the three markers, which each set their own colour, and is
            // disposed even when drawing throws.
            Pen p = new Pen(Color.Gray, 3);
            try
            {

                return DrawThreeEllipseSign(graphics, p);
            }
            catch
            {
                return false;
            }
            finally
            {
                p.Dispose();
            }
        }

        /// <summary>
        /// A selected vertex is drawn 8 x 8 and the others 6 x 6, before SetEllipseDieplay applies
        /// the hover size.
        /// </summary>
        private bool DrawThreeEllipseSign(Graphics graphics, Pen graphicsPen)
        {
            Size middleEllipseSize = new Size(8, 8);
            Size secondCircleSize = new Size(6, 6);

            PointF point;

            #region 红色的范围标记
            // Markers sit on the target triangle's vertices, not the original's.
            point = _chromaList[1].Triangle.Red;
            if (_isSelectedArea == ColorArea.Red)
            {
                if (!SetEllipseDieplay(graphics, graphicsPen, point, middleEllipseSize, TabSelectedType.RedSign))
                    return false;

            }
            else
            {
                if (!SetEllipseDieplay(graphics, graphicsPen, point, secondCircleSize, TabSelectedType.RedSign))
                    return false;

            }
            #endregion 红色的范围标记

            #region 绿色的范围标记

            point = _chromaList[1].Triangle.Green;
            if (_isSelectedArea == ColorArea.Green)
            {
                if (!SetEllipseDieplay(graphics, graphicsPen, _chromaList[1].Triangle.Green, middleEllipseSize, TabSelectedType.GreenSign))
                    return false;
            }
            else
            {
                if (!SetEllipseDieplay(graphics, graphicsPen, _chromaList[1].Triangle.Green, secondCircleSize, TabSelectedType.GreenSign))
                    return false;
            }
            #endregion 绿色的范围标记

            #region 蓝色的范围标记
            point = _chromaList[1].Triangle.Blue;
            if (_isSelectedArea == ColorArea.Blue)
            {
                if (!SetEllipseDieplay(graphics, graphicsPen, _chromaList[1].Triangle.Blue, middleEllipseSize, TabSelectedType.BlueSign))
                    return false;
            }
            else
            {
                if (!SetEllipseDieplay(graphics, graphicsPen, _chromaList[1].Triangle.Blue, secondCircleSize, TabSelectedType.BlueSign))
                    return false;
            }
            #endregion 蓝色的范围标记

            return true;
        }

        /// <summary>
        /// 判断是红绿蓝区域类型
        /// </summary>
        private bool SetEllipseDieplay(Graphics graphics, Pen graphicsPen, PointF pointF, Size size, TabSelectedType tabSelectedType)
        {
            // The vertex under the pointer is drawn black at 10 x 10, replacing the size passed
            // in.
            if (tabSelectedType == _isEllpiseAireType)
            {
                graphicsPen.Color = Color.Black;
                size = new Size(10, 10);
                if (!DrawEllipseSign(graphics, graphicsPen, pointF, size))
                    return false;
            }
            else
            {
                graphicsPen.Color = Color.Gray;
                if (!DrawEllipseSign(graphics, graphicsPen, pointF, size))
                    return false;

            }
            return true;
        }

        /// <summary>
        /// Converts the chroma point to pixels and centres the ellipse on it; integer halving puts
        /// a 6-pixel marker 3 pixels either side.
        /// </summary>
        private bool DrawEllipseSign(Graphics graphics, Pen graphicsPen, PointF pointF, Size size)
        {
            try
            {
                PointF p2 = ChromaToCurCoordinate(pointF);
                graphics.DrawEllipse(graphicsPen, p2.X - (size.Width / 2), p2.Y - (size.Height / 2), size.Width, size.Height);
                graphics.FillEllipse(new SolidBrush(Color.White), p2.X - (size.Width / 2), p2.Y - (size.Height / 2), size.Width, size.Height);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
       
        //判断选择鼠标点击的区域
        private bool IsClickEllipseSign(PointF pointF)
        {
            // Hit boxes are 12 x 12 pixels around each target vertex, tested red, then green, then
            // blue, so where boxes overlap red wins.
            PointF point = pointF;
            Size selectedSize = new Size(12, 12);
            PointF temp = GetEllipsePoint(_chromaList[1].Triangle.Red);
            Region redIsVisible = new Region(new Rectangle(new Point((int)(temp.X - (selectedSize.Width / 2)), (int)(temp.Y - (selectedSize.Height / 2))), selectedSize));
            temp = GetEllipsePoint(_chromaList[1].Triangle.Green);
            Region greenIsVisible = new Region(new Rectangle(new Point((int)(temp.X - (selectedSize.Width / 2)), (int)(temp.Y - (selectedSize.Height / 2))), selectedSize));
            temp = GetEllipsePoint(_chromaList[1].Triangle.Blue);
            Region blueIsVisible = new Region(new Rectangle(new Point((int)(temp.X - (selectedSize.Width / 2)), (int)(temp.Y - (selectedSize.Height / 2))), selectedSize));
            if (redIsVisible.IsVisible(point))
            {
                _isSelectedArea = ColorArea.Red;
                _isSelected = true;
                _isSelectCenterEll = false;
                return true;
            }
            if (greenIsVisible.IsVisible(point))
            {
                _isSelectedArea = ColorArea.Green;
                _isSelected = true;
                _isSelectCenterEll = false;
                return true;
            }
            if (blueIsVisible.IsVisible(point))
            {
                _isSelected = true;
                _isSelectedArea = ColorArea.Blue;
                _isSelectCenterEll = false;
                return true;
            }
            else
            {
                // A miss clears the vertex selection but leaves _isSelectCenterEll as it was.
                _isSelected = false;
                _isSelectedArea = ColorArea.None;
                return false;
            }


        }

        /// <summary>
        /// Converts a chroma vertex to the pixel point used as a hit-box centre.
        /// </summary>
        private PointF GetEllipsePoint(PointF point)
        {
            point = ChromaToCurCoordinate(point);

            return point;
        }

        //判断是否选中原点
        private bool IsSelectedCenterEllipes(PointF pointF)
        {
            PointF point = pointF;
            // The white marker's hit box is 14 x 14, larger than the 12 x 12 vertex boxes; a hit
            // clears any vertex selection.
            Size selectedSize = new Size(14, 14);
            Region selectedIsVisible = new Region(new Rectangle(new Point((int)(_centrePointF.X - (selectedSize.Width / 2)), (int)(_centrePointF.Y - (selectedSize.Height / 2))), selectedSize));
            if (selectedIsVisible.IsVisible(point))
            {
                _isSelectedArea = ColorArea.None;
                _isSelected = false;
                _isSelectCenterEll = true;
                return true;
            }
            else
            {
                _isSelectCenterEll = false;
                return _isSelectCenterEll;
            }
        }
        /// <summary>
        /// Hover test only: sets _isEllpiseAireType, which the drawing code uses to darken and
        /// enlarge the marker under the pointer; it changes no selection.
        /// </summary>
        private void IsEllipseAire(PointF pointF)
        {
            PointF point = pointF;
            Size selectedSize = new Size(12, 12);
            PointF temp = GetEllipsePoint(_chromaList[1].Triangle.Red);
            Region redIsVisible = new Region(new Rectangle(new Point((int)(temp.X - (selectedSize.Width / 2)), (int)(temp.Y - (selectedSize.Height / 2))), selectedSize));
            temp = GetEllipsePoint(_chromaList[1].Triangle.Green);
            Region greenIsVisible = new Region(new Rectangle(new Point((int)(temp.X - (selectedSize.Width / 2)), (int)(temp.Y - (selectedSize.Height / 2))), selectedSize));
            temp = GetEllipsePoint(_chromaList[1].Triangle.Blue);
            Region blueIsVisible = new Region(new Rectangle(new Point((int)(temp.X - (selectedSize.Width / 2)), (int)(temp.Y - (selectedSize.Height / 2))), selectedSize));
            // The white marker is tested last, so a vertex box overlapping it wins.
            Region centreIsVisible = new Region(new Rectangle(new Point((int)(_centrePointF.X - (selectedSize.Width / 2)), (int)(_centrePointF.Y - (selectedSize.Height / 2))), selectedSize));
            if (redIsVisible.IsVisible(point))
            {
                _isEllpiseAireType = TabSelectedType.RedSign;
                return;
            }
            else if (greenIsVisible.IsVisible(point))
            {
                _isEllpiseAireType = TabSelectedType.GreenSign;
                return;
            }
            else if (blueIsVisible.IsVisible(point))
            {
                _isEllpiseAireType = TabSelectedType.BlueSign;
                return;
            }
            else if (centreIsVisible.IsVisible(point))
            {
                _isEllpiseAireType = TabSelectedType.CentreSign;
                return;
            }
            else
            {
                _isEllpiseAireType = TabSelectedType.None;
            }

        }
        //移动鼠标改变中心点范围
        private void SetCentreTriangle()
        {
            // The white marker may only be dragged inside the target triangle, so the test
            // triangle is copied from the target's current vertices.
            if (_chromaList.Count == 2)
            {
                _centreEllipseTriangle.Blue = _chromaList[1].Triangle.Blue;
                _centreEllipseTriangle.Green = _chromaList[1].Triangle.Green;
                _centreEllipseTriangle.Red = _chromaList[1].Triangle.Red;
            }
        }
        /// <summary>
        /// Builds a triangle from the original vertices with green's y divided by 3, blue's y
        /// multiplied by 3 and red's x divided by 3.
        /// </summary>
        private void SetTriangleSigeAire()
        {
            _mouseOutTriangle.Green = new PointF(_chromaList[0].Triangle.Green.X, _chromaList[0].Triangle.Green.Y / 3);
            _mouseOutTriangle.Blue = new PointF(_chromaList[0].Triangle.Blue.X, _chromaList[0].Triangle.Blue.Y * 3);
            _mouseOutTriangle.Red = new PointF(_chromaList[0].Triangle.Red.X / 3, _chromaList[0].Triangle.Red.Y);
        }

        #endregion
        #region 增加颜色值
        #region 鼠标左键移动或选中
        //增加测量点到列表
        private void AddLedColorAndPoint()
        {
            try
            {
                // JudgePointColor decides which primary the point belongs to, so a click anywhere
                // in a colour region moves that region's target vertex, not only a click on its
                // marker.
                PointF pointF = CurCoordinateToChroma(_curLeftMouse);
                LEDColorType ledColorType = ChromaPointLocator.JudgePointColor(pointF);//判断在在那个区域
                _ledColorType = ledColorType;
                _selectedPointF = _curLeftMouse;
                // With fewer than two triangles nothing is moved, and the index [1] below throws
                // into the empty catch, so no events are raised.
                if (_chromaList.Count == 2)
                {
                    switch (ledColorType)
                    {
                        case LEDColorType.Red:
                            _chromaList[1].Triangle.Red = pointF;
                            _isSelectedArea = ColorArea.Red;
                            _isSelected = true;
                            break;
                        case LEDColorType.Green:
                            _chromaList[1].Triangle.Green = pointF;
                            _isSelectedArea = ColorArea.Green;
                            _isSelected = true;
                            break;
                        case LEDColorType.Blue:
                            _chromaList[1].Triangle.Blue = pointF;
                            _isSelectedArea = ColorArea.Blue;
                            _isSelected = true;
                            break;
                        case LEDColorType.None:
                            _isSelectedArea = ColorArea.None;
                            _isSelected = false;
                            break;
                        default:
                            _isSelectedArea = ColorArea.None;
                            _isSelected = false;
                            break;
                    }
                }

                // Redraws before the events so the white point sent in them is the one just
                // recomputed.
                RefreshArea();

                _colourTemperature.ColorTriangleObjectValue = _chromaList[1].Clone();
                _colourTemperature.ColourTemperature = GetColourTemperatureValue((_chromaList[1].Triangle.Whihte));
                // Always reported as valid here, unlike the white-marker path, which checks
                // containment.
                _colourTemperature.IsReasonableData = true;
                OnTargetInfoChangedEvent(this, _colourTemperature);
                OnAddAddCxCyPointEvent(this, new AddCxCyPointEventArgs(ledColorType, pointF.X, pointF.Y));
            }
            catch (Exception)
            {

            }
        }

        //刷新选择点位置
        private void RefreshEllipseSignPosition()
        {

            try
            {
                PointF pointF = CurCoordinateToChroma(_curLeftMouse);
                // If the drag has crossed into another colour's region the point is ignored, so
                // one drag cannot move a different vertex.
                LEDColorType ledColorType = ChromaPointLocator.JudgePointColor(pointF);//判断在在那个区域

                if (_chromaList.Count == 2)
                {
                    if (ledColorType != _ledColorType)
                    {
                        return;
                    }
                    AddLedColorAndPoint();
                }
            }
            catch
            {

            }

        }
        #endregion 鼠标左键移动或选中
        #endregion 增加颜色值

        #region 鼠标绘图事件

        // 显示标定线，显示x,y
        private void DrawEllipseSignPosition(PaintEventArgs e, Point point, ref double _cx, ref double _cy)
        {

            // The crosshair spans the full control in both directions through the given pixel.
            e.Graphics.DrawLine(Pens.White, 0, point.Y, this.Width, point.Y);
            e.Graphics.DrawLine(Pens.White, point.X, 0, point.X, this.Height);

            // Chroma rounded to 3 decimals for display.
            _cx = Math.Round((double)CurCoordinateToChroma(point).X, 3);
            _cy = Math.Round((double)CurCoordinateToChroma(point).Y, 3);

            // The label is moved away from the chart edges: for (0.15, 0.06), 0.21 < 0.9 and 0.15
            // - 0.12 = 0.03 < 0.1, but 0.21 <= 0.3, so it goes 10 pixels right and 15 above the
            // pointer.
            if (_cx + _cy >= 0.9)
            {
                e.Graphics.DrawString("X:" + _cx.ToString() + ",Y:" + _cy.ToString(), new Font("宋体", 10), new SolidBrush(_mouserHoverColor), point.X - 100, point.Y + 10);
            }
            else if (_cx - (_cy * 2) >= 0.1)
            {
                e.Graphics.DrawString("X:" + _cx.ToString() + ",Y:" + _cy.ToString(), new Font("宋体", 10), new SolidBrush(_mouserHoverColor), point.X - 110, point.Y - 15);
            }
            else if (_cx + _cy <= 0.3)
            {
                e.Graphics.DrawString("X:" + _cx.ToString() + ",Y:" + _cy.ToString(), new Font("宋体", 10), new SolidBrush(_mouserHoverColor), point.X + 10, point.Y - 15);
            }
            else
            {
                e.Graphics.DrawString("X:" + _cx.ToString() + ",Y:" + _cy.ToString(), new Font("宋体", 10), new SolidBrush(_mouserHoverColor), point.X + 10, point.Y + 10);
            }
        }
        #endregion

        #region 鼠标移动时执行的方法

        //鼠标左键按住移动原点
        private void MoveCentreTriangle()
        {
            // Under ForbidDrag the marker stays where it is and the drag flag is cleared so the
            // next redraw does not move it.
            if (_dragType == ControlDragType.ForbidDrag)
            {
                _isReleaseMouseLeft = false;
                return;

            }
            SetCentreTriangle();
            // Inside the target triangle the marker follows the pointer: the flag makes
            // DrawCenterEllipse place it at _curLeftMouse during RefreshArea.
            bool result = ChromaPointLocator.PointInFences(CurCoordinateToChroma(_curLeftMouse), _centreEllipseTriangle.ToArray());
            if (result)
            {
                _isReleaseMouseLeft = true;
                RefreshArea();
                LEDColorType err;
                _colourTemperature.ColorTriangleObjectValue = _chromaList[1].Clone();
                _colourTemperature.ColourTemperature = GetColourTemperatureValue((_chromaList[1].Triangle.Whihte));
                // Validity depends on the target lying inside the original; a failing vertex
                // colour is reported in BeyondColorType.
                _colourTemperature.IsReasonableData = CheckOriginalAndTarget(_chromaList[0], _chromaList[1], out err);
                _colourTemperature.BeyondColorType = err;
                OnTargetInfoChangedEvent(this, _colourTemperature);
                return;
            }
            // Outside the target triangle the luminance search decides: if it fails the marker
            // still follows and the failure is reported, if it succeeds the marker stays put.
            bool compareresult = CompareBrightValue();
            if (!compareresult)
            {
                _isReleaseMouseLeft = true;               
                RefreshArea();
                LEDColorType err;
                _colourTemperature.ColorTriangleObjectValue = _chromaList[1].Clone();
                _colourTemperature.ColourTemperature = GetColourTemperatureValue((_chromaList[1].Triangle.Whihte));
                _colourTemperature.IsReasonableData = CheckOriginalAndTarget(_chromaList[0], _chromaList[1], out err);
                _colourTemperature.BeyondColorType = err;
                OnTargetInfoChangedEvent(this, _colourTemperature);
            }
            else
                _isReleaseMouseLeft = false;
        }

        //移动三个顶点
        private void MoveEllipseSign()
        {
            // Keyboard steps move a vertex only while the new point is inside the original
            // triangle and dragging is fully allowed.
            bool result2 = ChromaPointLocator.PointInFences(CurCoordinateToChroma(_curLeftMouse), _mouseInTriangle.ToArray());
            if (result2)
            {
                if (_dragType == ControlDragType.None)
                    RefreshEllipseSignPosition();
            }

        }

        //移动鼠标所有绘图执行方法
        private void MouseSelectedPoint(PointF point)
        {
            // A hit on the white marker only selects it and redraws; the marker moves on the
            // following drag or arrow key.
            if (IsSelectedCenterEllipes(point) && _dragType != ControlDragType.ForbidDrag)//判断是选择原点，移动原点
            {
                RefreshArea();

            }
            else
            {
                // Any drag restriction also blocks selecting or moving a vertex by click.
                if (_dragType != ControlDragType.None)
                {
                    return;
                }
                IsClickEllipseSign(point);//因为地方会强制转换，所以涉及鼠标点点是否在三角形范围内 
                AddLedColorAndPoint();//添加颜色值到列表里

            }
        }

        //鼠标单击判断填写类型方法
        private void MouseClickAire(PointF point)
        {
            // Remembers which primary region was clicked, used later to project drags that leave
            // the original triangle back onto its edge.
            PointF pointfTemp = CurCoordinateToChroma(point);
            LEDColorType ledColorType = ChromaPointLocator.JudgePointColor(pointfTemp);//判断在在那个区域
            if (_chromaList.Count == 2)
            {
                switch (ledColorType)
                {
                    case LEDColorType.Red:
                        _isClickType = TabSelectedType.RedSign;
                        break;
                    case LEDColorType.Green:
                        _isClickType = TabSelectedType.GreenSign;
                        break;
                    case LEDColorType.Blue:
                        _isClickType = TabSelectedType.BlueSign;
                        break;
                    case LEDColorType.None:
                        _isClickType = TabSelectedType.None;
                        break;
                    default:
                        _isClickType = TabSelectedType.None;
                        break;
                }
            }
        }
        //取得初始白光
        private void GetOriginalWhiteLight()
        {
            double originalCx = 0, originalCy = 0;
            // The original white is derived from the original primaries and stored on the original
            // triangle and in the fields, so each luminance search starts from up-to-date values.
            commonMethod.RGBCxCyToWhiteCxCy(_chromaList[0].Triangle.RedLum, _chromaList[0].Triangle.Red.X, _chromaList[0].Triangle.Red.Y, _chromaList[0].Triangle.GreenLum, _chromaList[0].Triangle.Green.X, _chromaList[0].Triangle.Green.Y, _chromaList[0].Triangle.BlueLum, _chromaList[0].Triangle.Blue.X, _chromaList[0].Triangle.Blue.Y, out _orignalWhiteLignt, out originalCx, out originalCy);
            _chromaList[0].Triangle.WhiteLum = _orignalWhiteLignt;
            _chromaList[0].Triangle.Whihte = new PointF((float)originalCx, (float)originalCy);
            _orignalWhitePointF = new PointF((float)originalCx, (float)originalCy);
        }

        // 点击修改控制端按钮后，移动鼠标，判断鼠标在三角形内部。则移动区域跟随，并限定条件。
        private void GetSelectedEllipseSign(PointF point)
        {
            // Only used when the pointer has left the original triangle: a line from another
            // target vertex through the pointer is cut with an edge of the original triangle, so
            // the dragged vertex lands on that edge.
            point = CurCoordinateToChroma(point);
            if (_isClickType == TabSelectedType.RedSign)
            {
                // Red on the lower side of the original red vertex follows the line from target
                // green to the red-blue edge; otherwise from target blue to the red-green edge.
                if (point.Y < _chromaList[0].Triangle.Red.Y)
                {
                    GetIntersectionPoint(_chromaList[1].Triangle.Green, point, _chromaList[0].Triangle.Red, _chromaList[0].Triangle.Blue);
                }
                else
                {
                    GetIntersectionPoint(_chromaList[1].Triangle.Blue, point, _chromaList[0].Triangle.Red, _chromaList[0].Triangle.Green);
                }
            }
            else if (_isClickType == TabSelectedType.GreenSign)
            {
                // Green left of the original green vertex projects onto the green-blue edge;
                // otherwise onto the red-green edge.
                if (point.X < _chromaList[0].Triangle.Green.X)
                {
                    GetIntersectionPoint(_chromaList[1].Triangle.Red, point, _chromaList[0].Triangle.Green, _chromaList[0].Triangle.Blue);
                }
                else
                {
                    GetIntersectionPoint(_chromaList[1].Triangle.Blue, point, _chromaList[0].Triangle.Red, _chromaList[0].Triangle.Green);
                }
            }
            else if (_isClickType == TabSelectedType.BlueSign)
            {
                // Blue right of the original blue vertex projects onto the red-blue edge;
                // otherwise onto the blue-green edge.
                if (point.X > _chromaList[0].Triangle.Blue.X) 
                {
                    GetIntersectionPoint(_chromaList[1].Triangle.Green, point, _chromaList[0].Triangle.Red, _chromaList[0].Triangle.Blue);
                }
                else
                {
                    GetIntersectionPoint(_chromaList[1].Triangle.Red, point, _chromaList[0].Triangle.Blue, _chromaList[0].Triangle.Green);
                }
            }
        }
        //求交叉点
        private void GetIntersectionPoint(PointF referenceValue, PointF MousePoint, PointF fixedPointOne, PointF fixedPointTwo)
        {
            double temp1_K = 0.0;
            double temp1_C = 0.0;
            double temp2_K = 0.0;
            double temp2_C = 0.0;
            PointF pointF = new PointF(0, 0);
            // A vertical line cannot be expressed as y = Kx + C, so the pointer position is left
            // unprojected.
            if (!GetStraightLine(referenceValue, MousePoint, ref temp1_K, ref temp1_C))
            {
                return;
            }
            if (!GetStraightLine(fixedPointOne, fixedPointTwo, ref temp2_K, ref temp2_C))//设置一个上限
            {
                return;
            }
            // Parallel lines have no intersection; again the pointer position is left as it was.
            bool resoult = SolveLinearSystem(temp1_K, temp1_C, temp2_K, temp2_C, ref pointF);
            if (!resoult)
                return;
            // Clamps the intersection to the original vertex if it runs past it along the edge.
            ComparePointPosition(ref pointF);

            // The result replaces _curLeftMouse, which RefreshEllipseSignPosition then applies.
            _curLeftMouse = ChromaToCurCoordinate(pointF);

        }
        private void ComparePointPosition(ref PointF point)
        {
            // Red may not go right of the original red vertex, green not above the original green
            // vertex, blue not below the original blue vertex; past those limits the point snaps
            // to the vertex.
            if (_isClickType == TabSelectedType.RedSign)
            {
                if (point.X > _chromaList[0].Triangle.Red.X)
                {
                    point = _chromaList[0].Triangle.Red;
                    return;
                }
            }
            else if (_isClickType == TabSelectedType.GreenSign)
            {
                if (point.Y > _chromaList[0].Triangle.Green.Y)
                {
                    point = _chromaList[0].Triangle.Green;
                    return;
                }
            }
            else if (_isClickType == TabSelectedType.BlueSign)
            {
                if (point.Y < _chromaList[0].Triangle.Blue.Y)
                {
                    point = _chromaList[0].Triangle.Blue;
                    return;
                }
            }
        }
        //求直线的  K  C 
        private bool GetStraightLine(PointF pointA, PointF pointB, ref double K, ref double C)
        {
            // Line through A and B as y = Kx + C: A (0, 0.1) and B (0.5, 0.6) give K = -0.5 / -0.5
            // = 1 and C = 0.1 - 1 * 0 = 0.1.
            float t = pointA.X - pointB.X;
            if (t == 0)
            {
                return false;
            }
            K = (pointA.Y - pointB.Y) / t;
            C = pointA.Y - K * pointA.X;
            return true;
        }
        private bool SolveLinearSystem(double slopeKOne, double constantCOne, double slopeKTwo, double constantCTwo, ref PointF point)
        {
            // Solves K1 x + C1 = K2 x + C2: with (1, 0.1) and (-1, 0.7), x = 0.6 / 2 = 0.3 and y =
            // 0.3 + 0.1 = 0.4.
            double temp = slopeKOne - slopeKTwo;
            if (temp == 0)
            {
                return false;
            }
            double x = (constantCTwo - constantCOne) / temp;
            point.X = (float)x;
            point.Y = (float)((x) * slopeKOne + constantCOne);
            return true;
        }

        #endregion 鼠标事件执行方法

        #region 鼠标移动

        public ColorGamut()
        {
            InitializeComponent();
            _selectedPointF = _curLeftMouse;
            // Makes the first redraw after construction place the white marker on the computed
            // white.
            _firstStart = true;
        }
        private void ToolStripMenuItem_add_Click(object sender, EventArgs e)
        {
            AddLedColorAndPoint();
        }
        private void pictureBox_doubleBuffer_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Takes focus so the following arrow keys reach ProcessCmdKey.
                this.Focus();
                _isKeyboardMove = false;
                _curLeftMouse = e.Location;               
                if (e.Button == MouseButtons.Left)
                {
                    PointF pointf = CurCoordinateToChroma(e.Location);
                    // Only presses inside the original triangle select or move anything.
                    bool result2 = ChromaPointLocator.PointInFences(pointf, _mouseInTriangle.ToArray());

                    if (_chromaList.Count == 0)
                        return;
                    if (result2)
                    {
                        PointF point = e.Location;
                        // Kept as the fallback position that ProcessCmdKey restores after a
                        // keyboard step gives negative luminance.
                        _lastMovePointF = point;
                        // The region must be recorded before MouseSelectedPoint, because later
                        // drags outside the triangle rely on it.
                        MouseClickAire(e.Location);

                        MouseSelectedPoint(point);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void pictureBox_doubleBuffer_MouseEnter(object sender, EventArgs e)
        {
            // Enter and leave both redraw so the hover highlight is applied or cleared.
            RefreshArea();
        }

        private void pictureBox_doubleBuffer_MouseLeave(object sender, EventArgs e)
        {
            RefreshArea();
        }
        private void pictureBox_doubleBuffer_MouseMove(object sender, MouseEventArgs e)
        {           
            // Skips repeated events at the same pixel, which would otherwise redraw the whole
            // bitmap again.
            if (e.X != _currentMovePoint.X || e.Y != _currentMovePoint.Y)
            {
                _isKeyboardMove = false;
               
                if (LimitInRectangle(e.Location))
                {
                    _bShowCrossCursor = true;
                    _currentMovePoint = e.Location;
                    this.Cursor = Cursors.Cross;
                    // Invalidates child controls too, so the picture box repaints and moves the
                    // crosshair.
                    this.Invalidate(true);
                }
                else
                {
                    _bShowCrossCursor = false;
                    this.Cursor = Cursors.Default;

                }
                PointF pointf = CurCoordinateToChroma(e.Location);
                bool result2 = ChromaPointLocator.PointInFences(pointf, _mouseInTriangle.ToArray());
                if (_chromaList.Count == 0)
                    return;
                if (result2)
                {
                    SetCentreTriangle();                 
                    // Uses _curLeftMouse before it is updated below, so the test is on the
                    // previous pointer position.
                    bool result3 = ChromaPointLocator.PointInFences(CurCoordinateToChroma(_curLeftMouse), _centreEllipseTriangle.ToArray());
                    if (result3 && e.Button == MouseButtons.Left)
                    {
                        _isReleaseMouseLeft = true;
                    }
                    else
                    {
                        _isReleaseMouseLeft = false;
                    }
                    IsEllipseAire(e.Location);
                    // Every move inside the original triangle redraws the full chart, which also
                    // refreshes the hover highlight.
                    RefreshArea();
                }
                _curLeftMouse = e.Location;

                if (result2 && e.Button == MouseButtons.Left)
                {
                    if (_isSelectCenterEll && _dragType != ControlDragType.ForbidDrag)
                    {
                        MoveCentreTriangle();
                    }
                    else
                    {
                        // Pressing elsewhere than on the white marker ends any marker drag.
                        _isSelectCenterEll = false;
                        if (_dragType != ControlDragType.None)
                        {
                            return;
                        }
                        RefreshEllipseSignPosition();
                    }
                }
                else if (!result2 && e.Button == MouseButtons.Left)
                {
                    if ((!_isSelectCenterEll))
                    {
                        if (_dragType != ControlDragType.None)
                        { return; }
                        GetSelectedEllipseSign(e.Location);
                        RefreshEllipseSignPosition();
                    }
                }
            }
        }
      
        private void pictureBox_doubleBuffer_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            double dx = 0;
            double dy = 0;
            {
                if ((_bShowCrossCursor))
                {
                   
                    // After a key step the crosshair follows the keyboard point, not the last
                    // mouse pixel.
                    if (_isKeyboardMove==false)
                    {
                        DrawEllipseSignPosition(e, _currentMovePoint, ref dx, ref dy);
                    }
                    else
                    {
                        Point point = new Point((int)(_curLeftMouse.X), (int)(_curLeftMouse.Y));
                        DrawEllipseSignPosition(e, point, ref dx, ref dy);
                    }
                }               
            }
        }

        private void ColorGamut_Load(object sender, EventArgs e)
        {
            // The mapping is fixed at load; a later resize keeps these values until
            // CheckOriginalAndTarget runs.
            CP = new PointF((27f * Width / 512f), (483f * Height / 512f));
            Measure_Scale = (540 * (this.Width)) / 512;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // A failed previous step is undone by starting this step from the last good point.
            if (_isValueErroe)
            {
                _selectedPointF = _lastMovePointF;
                _isValueErroe = false;
            }
            _lastMovePointF = _selectedPointF;
            _isKeyboardMove = true;
            bool IsSetSelictedLocation=false;
            if (keyData == Keys.Left)
            {
                // Each arrow moves one pixel from _selectedPointF; a vertex at (200, 100) becomes
                // (199, 100), and AddLedColorAndPoint stores the new point so repeated presses
                // keep moving.
                _curLeftMouse = new PointF(_selectedPointF.X - 1, _selectedPointF.Y);

                if (_isSelected)
                {
                    MoveEllipseSign();
                }
                else if (_isSelectCenterEll)
                {
                    // For the white marker the step starts from the marker's current pixel
                    // instead.
                    _selectedPointF = _centrePointF;
                    _curLeftMouse = new PointF(_selectedPointF.X - 1, _selectedPointF.Y);
                    MoveCentreTriangle();
                }
                IsSetSelictedLocation = true;

            }
            else if (keyData == Keys.Right)
            {
                _curLeftMouse = new PointF(_selectedPointF.X + 1, _selectedPointF.Y);
                if (_isSelected)
                {
                    MoveEllipseSign();
                }
                else if (_isSelectCenterEll)
                {
                    _selectedPointF = _centrePointF;
                    _curLeftMouse = new PointF(_selectedPointF.X + 1, _selectedPointF.Y);
                    MoveCentreTriangle();
                }

                IsSetSelictedLocation = true;

            }
            else if (keyData == Keys.Down)
            {
                _curLeftMouse = new PointF(_selectedPointF.X, _selectedPointF.Y + 1);
                if (_isSelected)
                {
                    MoveEllipseSign();
                }
                else if (_isSelectCenterEll)
                {
                    _selectedPointF = _centrePointF;
                    _curLeftMouse = new PointF(_selectedPointF.X, _selectedPointF.Y + 1);
                    MoveCentreTriangle();

                }

                IsSetSelictedLocation = true;

            }
            else if (keyData == Keys.Up)
            {
               
                // Screen up is y - 1, which raises chroma y by 1 / Measure_Scale.
                _curLeftMouse = new PointF(_selectedPointF.X, _selectedPointF.Y - 1);

                if (_isSelected)
                {
                    MoveEllipseSign();
                }
                else if (_isSelectCenterEll)
                {
                    _selectedPointF = _centrePointF;
                    _curLeftMouse = new PointF(_selectedPointF.X, _selectedPointF.Y - 1);
                    MoveCentreTriangle();

                }

                IsSetSelictedLocation = true;

            }
            else
            {
            }

            // Arrow keys are always consumed, even with nothing selected, so they never move
            // focus; other keys go to the base class.
            if (IsSetSelictedLocation)
            {
              
                return true;
            }
           
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion 鼠标移动

        /// <summary>
        /// Nothing is reset on release; the drag flag is recomputed on the next mouse move.
        /// </summary>
        private void pictureBox_doubleBuffer_MouseUp(object sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// What the pointer is over or last clicked: a target vertex, the white marker, or nothing.
        /// </summary>
        private enum TabSelectedType
        {
            None,
            GreenSign,
            CentreSign,
            BlueSign,
            RedSign
        }
        /// <summary>
        /// Which target vertex is selected; drives the larger marker drawn for it.
        /// </summary>
        private enum ColorArea
        {
            None,
            Red,
            Green,
            Blue
        }
        /// <summary>
        /// See DragType for which moves each value blocks.
        /// </summary>
        public enum ControlDragType
        {
            None,
            ForbidDrag,
            ForbidDragPeak
        }

    }
}
