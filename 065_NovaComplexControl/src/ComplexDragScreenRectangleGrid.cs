/*
 * Provides a scrollable WinForms editor for cabinets. Each cabinet is a DragRectGridInfo record
 * stored in panel units and drawn on an inner double-buffered panel, scaled by LengthForOnePixel.
 * Cabinets are selected by click or rubber band, moved by mouse drag or arrow keys, and joined by
 * arrowed lines within each sender-port group. Callers fill the list through the AddGrid and
 * Update/Remove methods, then call InvallidateDraw, which resizes the panel to fit the cabinets
 * and forces a repaint of the visible window. The panel's Paint draws the cabinets and lines, and
 * the control's own Paint draws background grid lines one scale unit apart. Mouse, key and wheel
 * handlers share the selection list, the drag state and the remembered scroll offsets, and they
 * write those offsets back into AutoScrollPosition after resizes and focus changes.
 */
using Nova.Control.DoubleBufferControl;
using Nova.ComplexControl.Adsorption;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control.IrRegularCabinet;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Nova.ComplexControl
{
    /// <summary>
    /// Two coordinate systems meet here. Each cabinet's Region is in panel units, while everything
    /// drawn or hit-tested uses that value times _lengthForOnePixel in panel pixels. Mouse
    /// positions and scroll values are pixels, so any new feature must convert in the same
    /// direction as the existing handlers do.
    /// </summary>
    public class ComplexDragScreenRectangleGrid : UserControl
    {
        /// <summary>
        /// Panel-pixel point where the current cabinet drag started. It is reset to the latest
        /// mouse position after each applied move step and set back to null when the drag ends on
        /// mouse up.
        /// </summary>
        private Point? _mouseDragStartPos = null;
        /// <summary>
        /// Bounding box of the selected cabinets in panel pixels during a drag. It is built through
        /// getRect on mouse down and shifted by each applied step, and it is the box the edge
        /// clamping in MouseMove tests.
        /// </summary>
        private Rectangle? _mouseDragRectangle = null;
        /// <summary>
        /// Pixel area set by a drag step just before its repaint. The panel's Paint handler
        /// intersects the visible window with it to decide which cabinets to redraw, then clears
        /// it, also on error.
        /// </summary>
        private Rectangle? refreshRectangle = null;
        public string _boxWidthString = "宽度";
        public string _boxHeightString = "高度";
        /// <summary>
        /// Set when any cabinet that is both a box and an alien screen is added, or by
        /// InitBackGround. Nothing in this class sets it back to false. While it is set, every
        /// cabinet caption is drawn in white instead of black.
        /// </summary>
        private bool m_isBoxAndAlienScreen = false;
        /// <summary>
        /// Invoked at the end of RemoveGridInfoList whenever a non-empty list was processed,
        /// including the Delete-key path in PreviewKeyDown.
        /// </summary>
        public Action OnDeleteSelectedGridsCallBack = null;
        public const int SRCCOPY = 13369376;
        /// <summary>
        /// Native GDI declarations for bit-block transfer between device contexts, and for
        /// creating, selecting into and deleting memory device contexts and GDI objects.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdcPtr);
        [DllImport("gdi32.dll", ExactSpelling = true)]
        public static extern IntPtr SelectObject(IntPtr hdcPtr, IntPtr hObject);
        [DllImport("gdi32.dll", ExactSpelling = true)]
        public static extern bool DeleteDC(IntPtr hdcPtr);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// Returns the inner panel's current size packed into a Point, with X as width and Y as
        /// height. It is not a fixed minimum, since the panel grows and shrinks with the content.
        /// </summary>
        public Point MinWidthHeight => new Point() { X = doubleBufferPanel_Draw.Width, Y = doubleBufferPanel_Draw.Height };
        /// <summary>
        /// Smallest width and height, in panel units, that LeftDrag, TopDrag and HeightDrag will
        /// leave a rectangle. WidthDrag lifts a too-narrow rectangle back to MIN_WIDTH.
        /// </summary>
        readonly int MIN_WIDTH = 5;
        readonly int MIN_HEIGHT = 5;
        /// <summary>
        /// One-pixel black pen for the background grid lines that the control's own Paint handler
        /// draws.
        /// </summary>
        private Pen _gridEdgeLinePen = new Pen(Color.Black, 1);
        private SolidBrush m_boxBackColor = new SolidBrush(Color.FromArgb(61, 160, 114));
        /// <summary>
        /// Fill for the vector cells of a selected irregular cabinet. It is used both on screen in
        /// DrawGrid and for every cell in GetSelectedGridBMP.
        /// </summary>
        private SolidBrush m_selectBoxColor = new SolidBrush(Color.FromArgb(0, 127, 161));
        /// <summary>
        /// Border pen for cabinets. DrawGrid disposes it and builds a new one from the selected or
        /// normal style on each call, so the white pen that the AddGrid methods store here lasts
        /// only until the next cabinet is drawn.
        /// </summary>
        private Pen _gridBorderLinePen = new Pen(Color.Black, 2);
        private SolidBrush _gridBrush = new SolidBrush(Color.Green);
        /// <summary>
        /// Caption font. DrawGrid disposes it and stores a clone of the active style's font before
        /// each cabinet, so drawing never disposes the Font object held by a style.
        /// </summary>
        private Font _gridNameFont = new Font("System", 10.0F, FontStyle.Bold);
        private Color _gridNameForeColor = Color.Black;
        private Color _gridNumberColor = Color.Black;
        /// <summary>
        /// Styles read by DrawGrid. Selected cabinets take _selectedStyle's border colour, border
        /// width, font and caption colours, and every other cabinet takes _normalStyle's.
        /// </summary>
        private RectGridStyle _selectedStyle = new RectGridStyle()
        {
            BackColor = Color.Cyan,
            BoardColor = Color.Blue,
            BoardWidth = 1,
            NameForeColor = Color.Blue,
            GridNumberColor = Color.Blue,
            GridFont = new Font("System", 9, FontStyle.Bold)
        };
        private RectGridStyle _focusStyle = new RectGridStyle()
        {
            BackColor = Color.Gold,
            BoardColor = Color.DarkGreen,
            BoardWidth = 1,
            NameForeColor = Color.Black,
            GridNumberColor = Color.Blue,
            GridFont = new Font("System", 9, FontStyle.Bold)
        };
        private RectGridStyle _normalStyle = new RectGridStyle()
        {
            BackColor = Color.Wheat,
            BoardColor = Color.Green,
            BoardWidth = 1,
            NameForeColor = Color.Black,
            GridNumberColor = Color.Blue,
            GridFont = new Font("System", 9, FontStyle.Bold)
        };
        /// <summary>
        /// When true, connection lines take a colour per port and the first cabinet of each chain
        /// gets a circular marker showing its port number. When false, all lines are white and no
        /// marker is drawn.
        /// </summary>
        public bool ShowStartAndEndLetter { get; set; } = true;
        /// <summary>
        /// Switches connection-line drawing in the panel's Paint handler. A mouse press on a
        /// cabinet turns it off for the duration of the drag, and the previous value is kept in
        /// connectLinerember for mouse up.
        /// </summary>
        public bool IsConnectLine = true;
        /// <summary>
        /// Panel pixels per panel unit. The setter accepts values above 0 and below 11, and maps 0
        /// to 0.5.
        /// </summary>
        private float _lengthForOnePixel = 1f;
        /// <summary>
        /// Live cabinet list. Paint follows list order, so later entries are drawn over earlier
        /// ones, and the hit tests therefore scan from the end.
        /// </summary>
        private List<DragRectGridInfo> _curGridInfoList = new List<DragRectGridInfo>();
        /// <summary>
        /// Filled by Ctrl+C with references to the selected cabinets, not with copies. Moving an
        /// original between Ctrl+C and Ctrl+V therefore changes where its pasted copy lands.
        /// </summary>
        public List<DragRectGridInfo> ConpiedGridInfoList { get; set; } = new List<DragRectGridInfo>();
        /// <summary>
        /// Selected cabinets, holding the same objects as the main list. On Delete it is passed by
        /// ref to RemoveGridInfoList, which empties it.
        /// </summary>
        public List<DragRectGridInfo> CurSelectedGridInfoList = new List<DragRectGridInfo>();
        /// <summary>
        /// Set to the last remaining cabinet after a Delete-key removal, and to null by
        /// RemoveAllGridInfo.
        /// </summary>
        public DragRectGridInfo CurFocusedGridInfo { get; set; } = new DragRectGridInfo();
        #region public event System.Windows.Forms.MouseEventHandler GridMouseClick;
        /// <summary>
        /// Raised with the panel as sender for every mouse click on the inner panel, whether or not
        /// a cabinet was hit.
        /// </summary>
        public event MouseEventHandler GridMouseClick;
        #endregion
        #region RectGridStyle
        /// <summary>
        /// 获取选中的Style
        /// </summary>
        public RectGridStyle SelectedStyle
        {
            // Returns the live style object, so changing its properties affects the next cabinet
            // DrawGrid paints in that state.
            get { return _selectedStyle; }
        }

        /// <summary>
        /// 获取获得焦点的Style
        /// </summary>
        public RectGridStyle FocusStyle
        {
            get { return _focusStyle; }
        }

        /// <summary>
        /// 获取正常的Style
        /// </summary>
        public RectGridStyle NormalStyle
        {
            get { return _normalStyle; }
        }
        #endregion

        #region 显示方格名称

        /// <summary>
        /// IsShowLocation appends the cabinet's panel-unit position to its caption. IsShowStr adds
        /// the RcfgxName line, when that is not blank, and the Name line.
        /// </summary>
        public bool IsShowLocation { get; set; }
        public bool IsShowStr { get; set; }
        #endregion
        #region 每个方格的像素长度
        /// <summary>
        /// 每个方格的像素长度
        /// </summary>
        public float LengthForOnePixel
        {
            get { return _lengthForOnePixel; }
            // Values strictly between 0 and 11 take effect only if they differ from the current
            // scale. They are passed to GridAdsorb and, when cabinets exist, trigger a full redraw
            // that also resizes the panel. Negative values and values of 11 or more are ignored,
            // so setting 12 leaves the scale unchanged.
            set
            {
                if (value < 11 && value > 0)
                {
                    if (_lengthForOnePixel != value)
                    {
                        _lengthForOnePixel = value;
                        GridAdsorb.LengthForOnePixel = _lengthForOnePixel;
                        // A full redraw is needed because every scaled rectangle and the panel
                        // extent change with the scale.
                        if (CurGridInfoList != null && CurGridInfoList.Count() > 0)
                        {
                            InvallidateDraw(true);
                        }
                    }
                }
                else if (value == 0)
                {
                    // Zero is treated as the smallest scale instead of being rejected. GridAdsorb
                    // is not updated on this path.
                    _lengthForOnePixel = 0.5f;
                    if (CurGridInfoList != null && CurGridInfoList.Count() > 0)
                    {
                        InvallidateDraw();
                    }
                }

            }
        }
        #endregion

        #region 固定框
        [Browsable(true)]
        public bool ShowWholeRectangleLine { get; set; }

        /// <summary>
        /// When true, removing cabinets renumbers the connect indices within each port through
        /// AutoOrderLine.
        /// </summary>
        [Browsable(true)]
        public bool IsAutoOrderLine { get; set; }
        #endregion
        /// <summary>
        /// Returns the live list itself. Orientation replaces the field with a newly sorted list,
        /// so a reference taken before Orientation no longer reflects the control's contents.
        /// </summary>
        public List<DragRectGridInfo> CurGridInfoList
        {
            get
            {
                return _curGridInfoList;
            }
        }
        /// <summary>
        /// Must be true for a left click on a cabinet to select it or start dragging it. With it
        /// false, such clicks change nothing, while clicks on empty space still start a rubber
        /// band.
        /// </summary>
        [DefaultValue(false)]
        public bool IsSupportDragItem { get; set; }

        private Color _itemBackColor = Color.Transparent;
        /// <summary>
        /// Fill used inside the border of every cabinet that is not an alien-screen box. The
        /// default Transparent leaves those cabinets visually unfilled.
        /// </summary>
        public Color ItemBackColor
        {
            get { return _itemBackColor; }
            set { _itemBackColor = value; }
        }

        #region 构造函数
        /// <summary>
        /// Key and wheel handlers are attached to both the control and the inner panel, so the
        /// shortcuts work whichever of the two has focus. The panel's mouse, paint and scroll
        /// handlers are attached inside InitializeComponent.
        /// </summary>
        public ComplexDragScreenRectangleGrid()
        {
            InitializeComponent();

            // AllPaintingInWmPaint with OptimizedDoubleBuffer makes the control paint off-screen
            // in a single pass. ResizeRedraw repaints the background grid lines on every resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            KeyDown += DoubleBufferPanel_Draw_KeyDown;
            KeyUp += DoubleBufferPanel_Draw_KeyUp;
            MouseWheel += DoubleBufferPanel_Draw_MouseWheel;

            doubleBufferPanel_Draw.KeyDown += DoubleBufferPanel_Draw_KeyDown;
            doubleBufferPanel_Draw.KeyUp += DoubleBufferPanel_Draw_KeyUp;
            doubleBufferPanel_Draw.MouseWheel += DoubleBufferPanel_Draw_MouseWheel;



        }
        /// <summary>
        /// Raised with the new OffsetValue after each Ctrl+wheel step.
        /// </summary>
        public event Action<int> InfoOffsetValueEvent;
        /// <summary>
        /// Scale times 100, stepped by ScrollOffset and capped at 1500.
        /// </summary>
        public int OffsetValue { get; set; }

        /// <summary>
        /// Handles Ctrl+C, Ctrl+A and Ctrl+V. ModifierKeys is read from the current keyboard state
        /// rather than from e. The three checks are separate ifs, but KeyCode holds one key, so
        /// each press runs at most one branch.
        /// </summary>
        private void DoubleBufferPanel_Draw_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && ((ModifierKeys & Keys.Control) == Keys.Control))
            {
                SystemLogCtrl.Info("【复制】");
                // Copy replaces the clipboard list with the current selection and repaints without
                // resizing the panel.
                if (ConpiedGridInfoList != null)
                {
                    if (ConpiedGridInfoList.Count > 0)
                    {
                        ConpiedGridInfoList.Clear();
                    }
                    foreach (var item in CurSelectedGridInfoList)
                    {
                        ConpiedGridInfoList.Add(item);
                    }
                    InvallidateDraw(false);
                }
            }

            if (e.KeyCode == Keys.A && ((ModifierKeys & Keys.Control) == Keys.Control))
            {
                SystemLogCtrl.Info("【全选】");

                // Select-all refills the selection with every cabinet, in list order.
                if (CurSelectedGridInfoList != null)
                {
                    if (CurSelectedGridInfoList.Count > 0)
                    {
                        CurSelectedGridInfoList.Clear();
                    }
                    foreach (var item in CurGridInfoList)
                    {
                        CurSelectedGridInfoList.Add(item);
                    }
                    InvallidateDraw(false);
                }
            }

            if (e.KeyCode == Keys.V && ((ModifierKeys & Keys.Control) == Keys.Control))
            {
                SystemLogCtrl.Info("【粘贴】");
                // Paste places the copied set to the right of everything already present, keeping
                // each copy's Y and the copies' relative X offsets. Example: the rightmost
                // existing edge is 200 and the leftmost copied X is 40, so a copy at X 60 lands at
                // 200 - 40 + 60 = 220. With no cabinets, maxX is 0 and the copies shift until the
                // leftmost sits at X 0.
                if (ConpiedGridInfoList != null && ConpiedGridInfoList.Count > 0)
                {
                    var lastRect = CurGridInfoList
                        .OrderByDescending(p => ((p.Region.X + p.Region.Width)))
                        .FirstOrDefault();
                    int maxX = lastRect == null ? 0 : lastRect.Region.X + lastRect.Region.Width;
                    int minX = ConpiedGridInfoList.OrderBy(p => (p.Region.X)).FirstOrDefault().Region.X;
                    foreach (var item in ConpiedGridInfoList)
                    {
                        Rectangle vs = new Rectangle(maxX - minX + item.Region.X, item.Region.Y, item.Region.Width, item.Region.Height);
                        // Pasted cabinets get 255 for sender, port and connect index, which
                        // CheckLineEnd treats as unrouted. Their CustomObj is null, and they are
                        // always added as alien-screen boxes. The vector list is copied into a new
                        // list and the scan-board property is cloned, while a null property stays
                        // null.
                        AddGrid(item.RcfgxName, 255, 255, 255, item.TagInfo, item.TagInfo_Color, vs, null, item.SectorPoint, null, null, null, null, true, false, item.ScreenVectorList == null ? null : new List<Point>(item.ScreenVectorList), item.CoordinateForCabinetJsonStr, isBox: true, scanBoardProperty: (ScanBoardProperty)item.ScanBoardProperty?.Clone(), IsSector : item.IsSector);
                    }
                    // Full redraw with panel resize, so the widened content becomes reachable by
                    // scrolling.
                    InvallidateDraw();

                }
            }
        }

        private void DoubleBufferPanel_Draw_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+wheel changes the scale and notifies listeners, then returns before recording any
        /// scroll position. A plain wheel only records the current scroll values, so that later
        /// redraws restore them.
        /// </summary>
        private void DoubleBufferPanel_Draw_MouseWheel(object sender, MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                ScrollOffset(e);
                InfoOffsetValueEvent?.Invoke(OffsetValue);
                return;
            }
            doubleBufferPanelHorizontalScroll = HorizontalScroll.Value;
            doubleBufferPanelVerticalScroll = VerticalScroll.Value;

        }

        /// <summary>
        /// Steps OffsetValue by 100 per wheel notch and derives the scale from it. Example:
        /// OffsetValue 300 rolled up becomes 400, giving scale 4, and rolled down becomes 200,
        /// giving scale 2.
        /// </summary>
        private void ScrollOffset(MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                OffsetValue = OffsetValue >= 1500 ? 1500 : OffsetValue + 100;
            }
            else if (e.Delta < 0)
            {
                // Rolling down from 0 or below jumps to 100, which is scale 1, instead of going
                // negative. Rolling down from 100 reaches 0, which the setter turns into 0.5.
                OffsetValue = OffsetValue <= 0 ? 100 : OffsetValue - 100;
            }
            // At 1500 the method returns without touching the scale. Because the setter rejects 11
            // and above, OffsetValue 1100 to 1400 also leave the scale at its last accepted value,
            // which is 10 when stepping up from 1000.
            if (OffsetValue == 1500)
                return;
            LengthForOnePixel = OffsetValue / 100f;

        }

        #endregion
        #region 箱体绘制相关
        /// <summary>
        /// Only raises the flag that makes captions white. It draws nothing and triggers no
        /// repaint.
        /// </summary>
        public void InitBackGround()
        {
            m_isBoxAndAlienScreen = true;
        }
        /// <summary>
        /// Appends a new cabinet record built from the arguments and always returns true. There is
        /// no duplicate check, so adding the same rectangle twice gives two overlapping cabinets.
        /// Nothing is repainted here, so callers follow with InvallidateDraw.
        /// </summary>
        public bool AddGrid(string rcfgxName, byte senderIndex, byte portIndex, ushort connectIndex, bool taginfo, Color tagInfo_Color, Rectangle gridRect, object customObj
            , Color? backgroundColor = null
            , bool? isShowModle = null
            , List<ModuleInfo> moduleInfos = null
            , List<Point> screenPoint = null, bool isAlienScreen = false, bool isShowPortIndex = false, List<Point> vectorList = null, bool isBox = false, ScanBoardProperty scanBoardProperty = null)
        {
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            gridInfo.RcfgxName = rcfgxName;
            gridInfo.SenderIndex = senderIndex;
            gridInfo.PortIndex = portIndex;
            gridInfo.ConnectIndex = connectIndex;
            gridInfo.TagInfo = taginfo;
            gridInfo.TagInfo_Color = tagInfo_Color;
            gridInfo.Region = gridRect;
            gridInfo.CustomObj = customObj;
            gridInfo.ScreenVectorList = vectorList;
            gridInfo.ScanBoardProperty = scanBoardProperty;
            gridInfo.IsAlienScreen = isAlienScreen;
            gridInfo.IsBox = isBox;
            // A cabinet that is both a box and an alien screen switches the whole control into
            // white-caption mode and replaces the shared border pen with a white two-pixel pen.
            if (isBox & isAlienScreen)
            {
                m_isBoxAndAlienScreen = true;
                this._gridBorderLinePen = new Pen(Color.White, 2);
                this.InitBackGround();
            }
            // Without a colour, the record keeps its own default BackgroundColor.
            if (backgroundColor.HasValue)
            {
                gridInfo.BackgroundColor = backgroundColor.Value;
            }
            _curGridInfoList.Add(gridInfo);
            return true;
        }
        /// <summary>
        /// Works like the first AddGrid, but also stores the cabinet JSON string, the sector flag
        /// and the sector point, and installs a one-pixel white pen instead of a two-pixel one.
        /// This is the overload Ctrl+V uses.
        /// </summary>
        public bool AddGrid(string rcfgxName, byte senderIndex, byte portIndex, ushort connectIndex, bool taginfo, Color tagInfo_Color, Rectangle gridRect, object customObj,Point SectorPoint
            , Color? backgroundColor = null
            , bool? isShowModle = null
            , List<ModuleInfo> moduleInfos = null
            , List<Point> screenPoint = null, bool isAlienScreen = false, bool isShowPortIndex = false, List<Point> vectorList = null, string coordinateForCabinetJsonStr = "", bool isBox = false, ScanBoardProperty scanBoardProperty = null,bool IsSector = false)
        {
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            gridInfo.RcfgxName = rcfgxName;
            gridInfo.SenderIndex = senderIndex;
            gridInfo.PortIndex = portIndex;
            gridInfo.ConnectIndex = connectIndex;
            gridInfo.TagInfo = taginfo;
            gridInfo.TagInfo_Color = tagInfo_Color;
            gridInfo.Region = gridRect;
            gridInfo.CustomObj = customObj;
            gridInfo.ScreenVectorList = vectorList;
            gridInfo.CoordinateForCabinetJsonStr = coordinateForCabinetJsonStr;
            gridInfo.ScanBoardProperty = scanBoardProperty;
            gridInfo.IsAlienScreen = isAlienScreen;
            gridInfo.IsBox = isBox;
            if (isBox & isAlienScreen)
            {
                m_isBoxAndAlienScreen = true;
                this._gridBorderLinePen = new Pen(Color.White, 1);
                this.InitBackGround();
            }
            if (backgroundColor.HasValue)
            {
                gridInfo.BackgroundColor = backgroundColor.Value;
            }
            gridInfo.IsSector = IsSector;
            gridInfo.SectorPoint = SectorPoint;
            _curGridInfoList.Add(gridInfo);
            return true;
        }
        /// <summary>
        /// Works like the first AddGrid with its two-pixel white pen, and also stores the cabinet
        /// JSON string. It sets no sector data.
        /// </summary>
        public bool AddGridNew(string rcfgxName, byte senderIndex, byte portIndex, ushort connectIndex, bool taginfo, Color tagInfo_Color, Rectangle gridRect, object customObj
            , Color? backgroundColor = null
            , bool? isShowModle = null
            , List<ModuleInfo> moduleInfos = null
            , List<Point> screenPoint = null, bool isAlienScreen = false, bool isShowPortIndex = false, List<Point> vectorList = null, string coordinateForCabinetJsonStr = "", bool isBox = false, ScanBoardProperty scanBoardProperty = null)
        {
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            gridInfo.RcfgxName = rcfgxName;
            gridInfo.SenderIndex = senderIndex;
            gridInfo.PortIndex = portIndex;
            gridInfo.ConnectIndex = connectIndex;
            gridInfo.TagInfo = taginfo;
            gridInfo.TagInfo_Color = tagInfo_Color;
            gridInfo.Region = gridRect;
            gridInfo.CustomObj = customObj;
            gridInfo.ScreenVectorList = vectorList;
            gridInfo.CoordinateForCabinetJsonStr = coordinateForCabinetJsonStr;
            gridInfo.ScanBoardProperty = scanBoardProperty;
            gridInfo.IsAlienScreen = isAlienScreen;
            gridInfo.IsBox = isBox;
            if (isBox & isAlienScreen)
            {
                m_isBoxAndAlienScreen = true;
                this._gridBorderLinePen = new Pen(Color.White, 2);
                this.InitBackGround();
            }
            if (backgroundColor.HasValue)
            {
                gridInfo.BackgroundColor = backgroundColor.Value;
            }
            _curGridInfoList.Add(gridInfo);
            return true;
        }

        /// <summary>
        /// 按箱体信息找到对应的箱体更新
        /// </summary>
        /// <param name="gridInfo">箱体信息</param>
        /// <param name="senderIndex">发送卡几口</param>
        /// <param name="connectIndex">箱体连接顺序</param>
        /// <returns></returns>
        public bool UpdateGridInfo(DragRectGridInfo gridInfo, string name, byte senderIndex, byte portIndex, ushort connectIndex, ushort x, ushort y, Size gridSize, object customObj)
        {
            // Looks the cabinet up by Id rather than by reference, so a clone with the same Id
            // updates the original entry. Returns false for an empty list or no match. Position
            // and size are written directly in panel units, and the caller must repaint.
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return false;
            }

            int index = _curGridInfoList.FindIndex(p => p.Id == gridInfo.Id);
            if (index != -1)
            {
                _curGridInfoList[index].Region.Width = gridSize.Width;
                _curGridInfoList[index].Region.Height = gridSize.Height;
                _curGridInfoList[index].Region.X = x;
                _curGridInfoList[index].Region.Y = y;

                _curGridInfoList[index].SenderIndex = senderIndex;
                _curGridInfoList[index].PortIndex = portIndex;
                _curGridInfoList[index].ConnectIndex = connectIndex;
                _curGridInfoList[index].CustomObj = customObj;

                return true;
            }
            return false;
        }

        /// <summary>
        /// 按箱体信息找到对应的箱体更新
        /// </summary>
        /// <param name="gridInfo">箱体信息</param>
        /// <param name="senderIndex">发送卡几口</param>
        /// <param name="connectIndex">箱体连接顺序</param>
        /// <returns></returns>
        public bool updateGridInfo(DragRectGridInfo gridInfo, byte senderIndex, byte portIndex, ushort connectIndex, object customObj)
        {
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return false;
            }

            // Uses the same Id lookup as UpdateGridInfo but changes only the routing fields and
            // CustomObj, leaving the region as it was.
            int index = _curGridInfoList.FindIndex(p => p.Id == gridInfo.Id);
            if (index != -1)
            {
                _curGridInfoList[index].SenderIndex = senderIndex;
                _curGridInfoList[index].PortIndex = portIndex;
                _curGridInfoList[index].ConnectIndex = connectIndex;
                _curGridInfoList[index].CustomObj = customObj;

                return true;
            }
            return false;
        }
        /// <summary>
        /// Sets the port of every selected cabinet and repaints without resizing the panel. With
        /// nothing selected it returns without repainting. Connect indices are not renumbered here.
        /// </summary>
        public void UpdateGridInfoNetPort(byte port)
        {
            if (CurSelectedGridInfoList == null || CurSelectedGridInfoList.Count <= 0)
            {
                return;
            }
            foreach (var item in CurSelectedGridInfoList)
            {
                item.PortIndex = port;
            }
            InvallidateDraw(false);
        }
        /// <summary>
        /// Draws nothing. Instead it marks each given cabinet unrouted, with 255 in all three
        /// routing fields, and points its CustomObj at the cabinet itself, which is the state
        /// RemberRefresh later requires. A null list is ignored.
        /// </summary>
        public void DrawAllGrid(List<DragRectGridInfo> selectedGridInfo)
        {

            if (selectedGridInfo != null)
            {
                for (int i = 0; i < selectedGridInfo?.Count; i++)
                {
                    selectedGridInfo[i].SenderIndex = 255;
                    selectedGridInfo[i].PortIndex = 255;
                    selectedGridInfo[i].ConnectIndex = 255;
                    selectedGridInfo[i].CustomObj = selectedGridInfo[i];
                }
            }
        }
        public void InvaChangeNameShow(string _width, string _height)
        {
            lock (_curGridInfoList)
            {
                foreach (var item in _curGridInfoList)
                {
                }
            }
        }

        /// <summary>
        /// 按箱体信息找到对应的箱体删除
        /// </summary>
        /// <param name="gridInfo">箱体信息</param>
        /// <returns></returns>
        public bool RemoveGridInfo(DragRectGridInfo gridInfo)
        {
            // An empty list counts as success. Removal works by reference through Contains and
            // Remove, unlike the Id lookups of the update methods.
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return true;
            }

            if (_curGridInfoList.Contains(gridInfo))
            {
                // The cabinet's cached vector images are disposed as it leaves the main list.
                if (gridInfo.ScreenVectorImg != null)
                {
                    gridInfo.ScreenVectorImg.Dispose();
                }
                if (gridInfo.SelectScreenVectorImg != null)
                {
                    gridInfo.SelectScreenVectorImg.Dispose();
                }
                _curGridInfoList.Remove(gridInfo);
            }
            // A selected cabinet is also dropped from the selection list.
            if (CurSelectedGridInfoList.Contains(gridInfo))
            {
                if (gridInfo.ScreenVectorImg != null)
                {
                    gridInfo.ScreenVectorImg.Dispose();
                }
                if (gridInfo.SelectScreenVectorImg != null)
                {
                    gridInfo.SelectScreenVectorImg.Dispose();
                }
                CurSelectedGridInfoList.Remove(gridInfo);
            }

            // Renumbering closes the gap the removed cabinet leaves in its port's connect order.
            // No repaint happens here.
            if (IsAutoOrderLine)
            {
                AutoOrderLine();
            }

            return true;

        }

        /// <summary>
        /// 删除选中的多个Grid信息并释放Grid占用的资源
        /// </summary>
        /// <param name="gridInfoList">选中要删除的Grid信息</param>
        /// <returns></returns>
        public bool RemoveGridInfoList(ref List<DragRectGridInfo> gridInfoList)
        {
            // Returns true without touching the given list when the control has no cabinets, and
            // false when the given list is null or empty.
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return true;
            }
            if (gridInfoList != null && gridInfoList.Count > 0)
            {
                // Walks backwards because entries of the given list are set to null during the
                // walk.
                for (int i = gridInfoList.Count - 1; i >= 0; i--)
                {
                    var gridInfo = gridInfoList[i];
                    if (_curGridInfoList.Contains(gridInfo))
                    {
                        if (gridInfo.ScreenVectorImg != null)
                        {
                            gridInfo.ScreenVectorImg.Dispose();
                        }
                        if (gridInfo.SelectScreenVectorImg != null)
                        {
                            gridInfo.SelectScreenVectorImg.Dispose();
                        }
                        // The record itself is disposed together with its images before it leaves
                        // the main list.
                        gridInfo.Dispose();
                        _curGridInfoList.Remove(gridInfo);
                    }
                    // Unhooking the scan-board handler throws when ScanBoardProperty or its module
                    // property is null, and clearing throws when ScreenVectorList is null. The
                    // empty catch then skips the remaining cleanup steps for that cabinet only,
                    // and the loop continues with the next one.
                    try
                    {

                        // 取消订阅
                        gridInfoList[i].ScanBoardProperty.StandardLedModuleProp.PropertyChanged -= gridInfoList[i].ScanBoardProperty.StandardLedModuleProp_PropertyChanged;
                        gridInfoList[i] = null;
                        gridInfo.ScanBoardProperty.StandardLedModuleProp.PropertyChanged -= gridInfo.ScanBoardProperty.StandardLedModuleProp_PropertyChanged;
                        gridInfo.ScanBoardProperty = null;
                        gridInfo.ScreenVectorList.Clear();
                        gridInfo = null;
                    }
                    catch
                    {

                    }
                    // Renumbering runs once per removed cabinet, inside the loop.
                    if (IsAutoOrderLine)
                    {
                        AutoOrderLine();
                    }
                }
                // When the caller passed CurSelectedGridInfoList, as the Delete key does, this
                // empties the selection.
                gridInfoList.Clear();
                OnDeleteSelectedGridsCallBack?.Invoke();

                return true;
            }
            return false;
        }

        /// <summary>
        /// 清除所有Grid信息
        /// </summary>
        /// <returns></returns>
        public bool RemoveAllGridInfo()
        {
            // Releases every cabinet's images, empties both lists and drops the focused cabinet.
            // Unlike RemoveGridInfoList, it does not dispose the records or unhook their handlers,
            // and no repaint happens.
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return true;
            }
            for (int i = _curGridInfoList.Count - 1; i >= 0; i--)
            {
                var gridInfo = _curGridInfoList[i];
                if (gridInfo.ScreenVectorImg != null)
                {
                    gridInfo.ScreenVectorImg.Dispose();
                }
                if (gridInfo.SelectScreenVectorImg != null)
                {
                    gridInfo.SelectScreenVectorImg.Dispose();
                }
                _curGridInfoList[i] = null;
            }
            _curGridInfoList.Clear();
            for (int i = CurSelectedGridInfoList.Count - 1; i >= 0; i--)
            {
                var gridInfo = CurSelectedGridInfoList[i];
                if (gridInfo.ScreenVectorImg != null)
                {
                    gridInfo.ScreenVectorImg.Dispose();
                }
                if (gridInfo.SelectScreenVectorImg != null)
                {
                    gridInfo.SelectScreenVectorImg.Dispose();
                }
                CurSelectedGridInfoList[i] = null;
            }
            CurSelectedGridInfoList.Clear();
            CurFocusedGridInfo = null;

            if (IsAutoOrderLine)
            {
                AutoOrderLine();
            }

            return true;
        }
        /// <summary>
        /// Tests panel pixels against each cabinet's scaled bounding rectangle, from the last
        /// cabinet to the first, so the one painted on top wins. Example: scale 2 and region
        /// (10,5,20,10) give pixels (20,10,40,20), which contain (25,13). Unlike
        /// GetGridIndexByPixel, it ignores vector cells.
        /// </summary>
        public bool GetGridInfoByPixel(int pixelX, int pixelY, out DragRectGridInfo gridInfo)
        {
            gridInfo = null;
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return false;
            }

            for (int i = _curGridInfoList.Count - 1; i >= 0; i--)
            {
                RectangleF rect = new RectangleF(_curGridInfoList[i].Region.X * _lengthForOnePixel, _curGridInfoList[i].Region.Y * _lengthForOnePixel,
                    _curGridInfoList[i].Region.Width * _lengthForOnePixel, _curGridInfoList[i].Region.Height * _lengthForOnePixel);
                if (rect.Contains(pixelX, pixelY))
                {
                    gridInfo = _curGridInfoList[i];
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns null, not an empty list, when there are no cabinets. Otherwise it returns the
        /// Clone results in the same order.
        /// </summary>
        public List<DragRectGridInfo> GridInfoListClone()
        {
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return null;
            }
            List<DragRectGridInfo> gridInfoList = new List<DragRectGridInfo>();
            _curGridInfoList.ForEach(item => { gridInfoList.Add((DragRectGridInfo)item.Clone()); });
            return gridInfoList;
        }
        /// <summary>
        /// True only when at least one cabinet exists and no cabinet has 255 in all three routing
        /// fields.
        /// </summary>
        public bool CheckLineEnd()
        {
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return false;
            }
            var grids = _curGridInfoList.FindAll(c => c.SenderIndex == 0xFF && c.PortIndex == 0xFF && c.ConnectIndex == 0xFF);
            if (grids != null && grids.Count > 0)
            {//有箱体没有走线
                return false;
            }
            return true;
        }


        /// <summary>
        /// Renumbers ConnectIndex from 1 within each sender-port group while keeping the existing
        /// relative order. Example: a group with indices 3, 7 and 9 becomes 1, 2 and 3. Equal
        /// indices keep list order because OrderBy is stable. A cabinet with only one of sender or
        /// port at 255 is still renumbered.
        /// </summary>
        private bool AutoOrderLine()
        {
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return false;
            }
            foreach (var porInfo in _curGridInfoList.GroupBy(c => new { c.SenderIndex, c.PortIndex }))
            {
                // The unrouted group keeps its 255 marker.
                if (porInfo.Key.SenderIndex == 0xFF && porInfo.Key.PortIndex == 0xFF)
                {
                    continue;
                }
                int count = 1;
                foreach (var gridInfo in porInfo.OrderBy(a => a.ConnectIndex))
                {
                    gridInfo.ConnectIndex = (byte)(count++);
                }
            }
            return true;
        }
        #endregion
        #region 记住刷新
        /// <summary>
        /// Replaces each list entry with the DragRectGridInfo held in its CustomObj, but only when
        /// every cabinet has a non-null CustomObj. Otherwise it changes nothing and returns false,
        /// which is the case after a paste. A CustomObj of another type makes the cast throw
        /// InvalidCastException after earlier entries were already replaced.
        /// </summary>
        public bool RemberRefresh()
        {
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return false;
            }
            if (_curGridInfoList.Count() != _curGridInfoList.FindAll(c => c.CustomObj != null).Count())
            {
                return false;
            }
            for (int i = 0; i < _curGridInfoList.Count; i++)
            {
                if (_curGridInfoList[i].CustomObj != null)
                {
                    _curGridInfoList[i] = (DragRectGridInfo)_curGridInfoList[i].CustomObj;
                }
            }
            return true;
        }
        #endregion
        #region 刷新屏幕
        /// <summary>
        /// 重绘屏幕
        /// </summary>
        /// <param name="drawScrollPanel">是否重新绘制设备面板(当网口扫描器无箱体连接时)</param>
        public void InvallidateDraw(bool drawScrollPanel = true)
        {if (this.InvokeRequired)
			{
				// Calls from other threads are marshalled with the blocking Invoke, so the caller
				// waits until the repaint has run on the UI thread.
				this.Invoke(new Action(() =>
				{
                    InvallidateDrawForInvokeRequired(drawScrollPanel);
                }));
			}
			else
			{
                InvallidateDrawForInvokeRequired(drawScrollPanel);
			}
           
        }

		/// <summary>
		/// With drawScrollPanel set, the panel is first resized to the cabinets' extent. The
		/// invalidated rectangle is the visible window in panel coordinates, which start at the
		/// scroll offsets. Update then paints it at once instead of waiting for the message loop.
		/// </summary>
		private void InvallidateDrawForInvokeRequired(bool drawScrollPanel = true)
		{
			if (drawScrollPanel)
			{
				SetDrawPannelSize();
			}

			var currentView = new Rectangle(this.HorizontalScroll.Value, this.VerticalScroll.Value, this.ClientRectangle.Width, this.ClientRectangle.Height);
			this.doubleBufferPanel_Draw.Invalidate(currentView);
			doubleBufferPanel_Draw.Update();//强制刷新
			// Writes back the remembered scroll position in case resizing the panel moved it.
			if (this.AutoScrollPosition != new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll))
			{
				this.AutoScrollPosition = new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll);
			}
		}

		
		/// <summary>
		/// Partial repaint used by drag steps. The given pixel rectangle is clipped to the visible
		/// window, and null means the whole window. It does not marshal to the UI thread, and the
		/// Paint handler reads refreshRectangle separately, so the drag code sets that field as
		/// well.
		/// </summary>
		public void InvallidateDraw(Rectangle? refreshRec, bool drawScrollPanel = true)
        {
            if (drawScrollPanel)
            {
                SetDrawPannelSize();
            }
            var currentView = new Rectangle(this.HorizontalScroll.Value, this.VerticalScroll.Value, this.ClientRectangle.Width, this.ClientRectangle.Height);
            refreshRec = refreshRec.HasValue ? Rectangle.Intersect(currentView, refreshRec.Value) : currentView;


            this.doubleBufferPanel_Draw.Invalidate(refreshRec.Value);
            doubleBufferPanel_Draw.Update();//强制刷新
            if (this.AutoScrollPosition != new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll))
            {
                this.AutoScrollPosition = new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll);
            }

        }

        #endregion
        #region 滚轮移动
        /// <summary>
        /// Enlarges the panel by 10% in each direction, truncating, so a width of 346 becomes 380.
        /// The next SetDrawPannelSize may shrink it again.
        /// </summary>
        public void DragScreenRectangleGridExpend()
        {
            this.doubleBufferPanel_Draw.Width = (int)(this.doubleBufferPanel_Draw.Width * 1.1);
            this.doubleBufferPanel_Draw.Height = (int)(this.doubleBufferPanel_Draw.Height * 1.1);

        }
        #endregion
        #region 选择屏幕的大小
        /// <summary>
        /// 获取选择屏幕的矩形大小
        /// </summary>
        /// <returns></returns>
        public Rectangle GetSelectedSize()
        {
            // Returns the selection's bounds in panel units, not pixels. An empty selection gives
            // an empty rectangle at the origin.
            return GetDrawZoonSize(CurSelectedGridInfoList);
        }
        #endregion
        #region 获取全部屏幕的大小
        /// <summary>
        /// 获取全部屏幕的大小
        /// </summary>
        /// <returns></returns>
        public Rectangle GetDrawSize()
        {
            // Returns the panel size in pixels, placed at (1,1).
            return new Rectangle(1, 1, this.doubleBufferPanel_Draw.Width, this.doubleBufferPanel_Draw.Height);
        }
        #endregion
        #region 获取对应大小的编辑区图像

        #region 设计图片的网格结构
        /// <summary>
        /// 获取选择编辑区图像
        /// </summary>
        /// <param name="GridInfoList">箱体集合</param>
        /// <returns>返回对应大小的图像</returns>
        public Bitmap GetSelectedGridBMP(List<DragRectGridInfo> GridInfoList)
        {
            // Renders the vector cells of the given cabinets into a bitmap the size of their
            // combined bounds in panel units, one pixel per cell, ignoring the current scale.
            // Example: with bounds starting at (5,0), cell (2,3) of a cabinet at (10,4) fills
            // pixel (7,7). Cabinets without vector points leave their area transparent. An empty
            // list returns null, and the caller owns the returned bitmap.
            Rectangle rect = GetDrawZoonSize(GridInfoList);
            if (!rect.IsEmpty)
            {
                Bitmap drawBitmap = new Bitmap(rect.Width, rect.Height);
                using (Graphics drawZoonGraphic = Graphics.FromImage(drawBitmap))
                {
                    List<RectangleF> Rectangles = new List<RectangleF>() { };
                    foreach (DragRectGridInfo info in GridInfoList)
                    {
                        if (info.ScreenVectorList != null && info.ScreenVectorList.Count > 0)
                        {
                            for (int i = 0; i < info.ScreenVectorList.Count; i++)
                            {
                                RectangleF tempRecF = new RectangleF(info.ScreenVectorList[i].X + info.Region.X - rect.X
                                                          , info.ScreenVectorList[i].Y + info.Region.Y - rect.Y
                                                          , 1, 1);
                                Rectangles.Add(tempRecF);
                            }
                        }

                    }
                    if (Rectangles != null && Rectangles.Count > 0)
                    {
                        drawZoonGraphic.FillRectangles(m_selectBoxColor, Rectangles.ToArray());
                    }
                }
                return drawBitmap;
            }
            return null;

        }
        #endregion
        #endregion

        #region 普通箱体绘制
        /// <summary>
        /// Draws one cabinet at its scaled position. Alien-screen boxes get a vector-cell bitmap
        /// and a border, every other cabinet gets a filled inner rectangle, and then the optional
        /// caption is centred over it.
        /// </summary>
        private void DrawGrid(Graphics drawZoonGraphic, DragRectGridInfo gridInfo)
        {
            // A zero or negative scale would give an empty rectangle, so the cabinet is skipped
            // with a warning.
            if (_lengthForOnePixel <= 0)
            {
                SystemLogCtrl.Warn("箱体像素长度过小>>>" + _lengthForOnePixel.ToString());
                return;
            }
            RectangleF rect = new RectangleF(gridInfo.Region.X * _lengthForOnePixel, gridInfo.Region.Y * _lengthForOnePixel,
                gridInfo.Region.Width * _lengthForOnePixel, gridInfo.Region.Height * _lengthForOnePixel);
            bool isSelect = false;
            // The previous pen, brush and font are released before new ones are created.
            _gridBorderLinePen?.Dispose();
            _gridBrush?.Dispose();
            _gridNameFont?.Dispose();
            // Whether the cabinet is selected decides the border colour and width, the font and
            // the caption colours. The brush always uses the cabinet's own BackgroundColor.
            if (CurSelectedGridInfoList != null && CurSelectedGridInfoList.Count() > 0)
            {
                if (CurSelectedGridInfoList.Contains(gridInfo))
                {
                    isSelect = true;
                    _gridBorderLinePen = new Pen(_selectedStyle.BoardColor, _selectedStyle.BoardWidth);
                    _gridBrush = new SolidBrush(gridInfo.BackgroundColor);
                    _gridNameFont = (Font)_selectedStyle.GridFont.Clone();
                    _gridNameForeColor = _selectedStyle.NameForeColor;
                    _gridNumberColor = _selectedStyle.GridNumberColor;
                }
                else
                {
                    _gridBorderLinePen = new Pen(_normalStyle.BoardColor, _normalStyle.BoardWidth);
                    _gridBrush = new SolidBrush(gridInfo.BackgroundColor);
                    _gridNameFont = (Font)_normalStyle.GridFont.Clone();
                    _gridNameForeColor = _normalStyle.NameForeColor;
                    _gridNumberColor = _normalStyle.GridNumberColor;
                }
            }
            else
            {
                _gridBorderLinePen = new Pen(_normalStyle.BoardColor, _normalStyle.BoardWidth);
                _gridBrush = new SolidBrush(gridInfo.BackgroundColor);
                _gridNameFont = (Font)_normalStyle.GridFont.Clone();
                _gridNameForeColor = _normalStyle.NameForeColor;
                _gridNumberColor = _normalStyle.GridNumberColor;
            }
            // Each vector point becomes a square with side _lengthForOnePixel, placed at point
            // times scale inside a temporary bitmap, which is then drawn at the cabinet's position
            // and disposed. Example: at scale 2, point (3,1) fills (6,2,2,2). The Bitmap
            // constructor throws for a scaled size under one pixel, and a ColorByPort that is not
            // a SolidBrush passes null to FillRectangles. The Paint handler's catch logs either
            // case.
            if (gridInfo.IsAlienScreen && gridInfo.IsBox)
            {
                if (gridInfo.ScreenVectorList != null && gridInfo.ScreenVectorList.Count > 0)
                {
                    SystemLogCtrl.Info("图片数据(ScreenVectorList)绘制");
                    Bitmap bigmap = new Bitmap((int)rect.Width, (int)rect.Height);
                    using (Graphics srceenVectorGraphic = Graphics.FromImage(bigmap))
                    {
                        List<RectangleF> Rectangles = new List<RectangleF>() { };
                        for (int i = 0; i < gridInfo.ScreenVectorList.Count; i++)
                        {
                            RectangleF tempRecF = new RectangleF(gridInfo.ScreenVectorList[i].X * _lengthForOnePixel
                                                      , gridInfo.ScreenVectorList[i].Y * _lengthForOnePixel
                                                      , _lengthForOnePixel, _lengthForOnePixel);
                            Rectangles.Add(tempRecF);
                        }
                        srceenVectorGraphic.FillRectangles(
                            isSelect ? m_selectBoxColor : (gridInfo.ColorByPort as SolidBrush), Rectangles.ToArray());
                    }
                    drawZoonGraphic.DrawImage(bigmap, rect.X, rect.Y, rect.Width, rect.Height);
                    bigmap.Dispose();

                }
                else
                {
                    SystemLogCtrl.Info("图片数据(ScreenVectorList)不存在");
                }

            }
            else
            {
                // The fill is inset by one pixel on each side so it does not cover the edge line.
                drawZoonGraphic.FillRectangle(new SolidBrush(_itemBackColor), rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
            }
            if (gridInfo.IsAlienScreen && gridInfo.IsBox)
            {
                // Only alien-screen boxes get a border. The rectangle is inset by half the pen
                // width so the stroke, which is centred on its path, stays inside the cabinet.
                // With width 1 it starts at X + 0.5 and is one pixel narrower.
                drawZoonGraphic.DrawRectangle(_gridBorderLinePen, rect.X + _gridBorderLinePen.Width / 2, rect.Y + _gridBorderLinePen.Width / 2, rect.Width - _gridBorderLinePen.Width, rect.Height - _gridBorderLinePen.Width);  //绘制箱体边框
            }


            // Caption lines follow the order RcfgxName, Name, then position. Nothing is drawn when
            // both flags are off.
            string showStr = string.Empty;
            if (IsShowStr)
            {
                if (!string.IsNullOrWhiteSpace(gridInfo.RcfgxName))
                {
                    showStr += gridInfo.RcfgxName + Environment.NewLine;
                }
                showStr += gridInfo.Name + Environment.NewLine;
            }

            if (IsShowLocation)
            {
                showStr += string.Format("({0}，{1})", gridInfo.Region.Location.X, gridInfo.Region.Location.Y);
            }

            if (!string.IsNullOrEmpty(showStr))
            {
                DrawStrForCenter(drawZoonGraphic, showStr, _gridNameFont,
                    m_isBoxAndAlienScreen ? Color.White : Color.Black,
                    rect);
            }
        }
        /// <summary>
        /// Reads the bitmap as 24-bit RGB and copies each even row over the row below it. Rows
        /// therefore come in identical pairs, and the image keeps only half its vertical detail.
        /// The same bitmap is modified and returned.
        /// </summary>
        private Bitmap ClearSawtooth(Bitmap bit)// 去锯齿
        {
            int totalByte = bit.Width * bit.Height * 3;
            BitmapData bmpData = bit.LockBits(new Rectangle(0, 0, bit.Width, bit.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte[] rgbValues = new byte[totalByte];
            Marshal.Copy(bmpData.Scan0, rgbValues, 0, totalByte);
            for (int i = 0; i < bit.Height; i += 2)
                Array.Copy(rgbValues, i * bit.Width * 3, rgbValues, (i + 1) * bit.Width * 3, bit.Width * 3);
            Marshal.Copy(rgbValues, 0, bmpData.Scan0, totalByte);
            bit.UnlockBits(bmpData);
            return bit;

        }

        /// <summary>
        /// 绘制居中的箱体说明
        /// </summary>
        /// <param name="drawZoonGraphic">Graphic句柄</param>
        /// <param name="drawStr">绘制的文本</param>
        /// <param name="drawFont">绘制文本的字体</param>
        /// <param name="foreColor">绘制文本的颜色</param>
        /// <param name="drawRegion">绘制文本的区域</param>
        private void DrawStrForCenter(Graphics drawZoonGraphic, string drawStr, Font drawFont, Color foreColor, RectangleF drawRegion)
        {
            // The text is centred both ways inside the cabinet. Ceiling rounds each of X, Y, width
            // and height up, so (10.5, 4.2, 20.3, 8) becomes (11, 5, 21, 8).
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
            Rectangle rect = Rectangle.Ceiling(drawRegion);//Rectangle.Ceiling只取正数，且小数默认进位
            TextRenderer.DrawText(drawZoonGraphic, drawStr, drawFont, rect, foreColor, flags);
        }

        /// <summary>
        /// 绘制居上的箱体说明
        /// </summary>
        /// <param name="drawZoonGraphic">Graphic句柄</param>
        /// <param name="drawStr">绘制的文本</param>
        /// <param name="drawFont">绘制文本的字体</param>
        /// <param name="foreColor">绘制文本的颜色</param>
        /// <param name="drawRegion">绘制文本的区域</param>
        private void DrawStrForLeftTop(Graphics drawZoonGraphic, string drawStr, Font drawFont, Color foreColor, RectangleF drawRegion)
        {
            // The casts truncate each component, so (10.5, 4.2, 20.3, 8) becomes (10, 4, 20, 8),
            // and the text starts at the top-left corner with no padding.
            TextFormatFlags flags = TextFormatFlags.NoPadding;
            Rectangle rect = new Rectangle((int)drawRegion.X, (int)drawRegion.Y, (int)drawRegion.Width, (int)drawRegion.Height);
            TextRenderer.DrawText(drawZoonGraphic, drawStr, drawFont, rect, foreColor, flags);
        }
        #endregion
        #region 设备面板大小
        /// <summary>
        /// 设置设备面板大小
        /// </summary>
        private void SetDrawPannelSize()
        {
            // Sizes the panel from the cabinets' right and bottom edges times the scale. It grows
            // to 1.1 times the content once the content reaches the panel edge, and shrinks to 1.3
            // times the content while that is still larger than the control. Example with a
            // 346-pixel control at scale 2: right edge 300 gives 600 pixels, so the width becomes
            // 660. A later right edge of 200 gives 400, and 520 passes both tests, so the width
            // becomes 520. A right edge of 100 gives 260, which is not above 346, so the width
            // stays 520.
            Rectangle rect = GetDrawZoonSize(_curGridInfoList);
            SystemLogCtrl.Debug("当前像素比例>>>" + "_lengthForOnePixel:" + _lengthForOnePixel.ToString() + ";");
            SystemLogCtrl.Debug("获取现有箱体矩形ZoonSize>>>" + "Top:" + rect.Top.ToString() + ";Left:" + rect.Left.ToString() + ";Right:" + rect.Right.ToString() + ";Bottom:" + rect.Bottom.ToString());
            SystemLogCtrl.Debug("获取现有箱体矩形ZoonSize>>>" + "X:" + rect.X.ToString() + ";Y:" + rect.Y.ToString() + ";Width:" + rect.Width.ToString() + ";Height:" + rect.Height.ToString());
            // The panel is kept at least as large as the control. With no cabinets it is reset to
            // the control size plus one pixel in each direction.
            if (this.doubleBufferPanel_Draw.Width < this.Width || this.doubleBufferPanel_Draw.Height < this.Height || rect.IsEmpty)
            {
                this.doubleBufferPanel_Draw.Width = this.Width + 1;  //+1为滚动条准备
                this.doubleBufferPanel_Draw.Height = this.Height + 1;//+1为滚动条准备
            }
            if (rect.Right * _lengthForOnePixel >= this.doubleBufferPanel_Draw.Width)
            {
                this.doubleBufferPanel_Draw.Width = (int)(rect.Right * _lengthForOnePixel * 1.1);
            }
            else if (rect.Right * _lengthForOnePixel * 1.3 < this.doubleBufferPanel_Draw.Width
                && rect.Right * _lengthForOnePixel * 1.3 > this.Width)
            {
                this.doubleBufferPanel_Draw.Width = (int)(rect.Right * _lengthForOnePixel * 1.3);
            }

            // Height follows the same grow and shrink rules, using the bottom edge and the
            // control's Height.
            if (rect.Bottom * _lengthForOnePixel >= this.doubleBufferPanel_Draw.Height)
            {
                this.doubleBufferPanel_Draw.Height = (int)(rect.Bottom * _lengthForOnePixel * 1.1);
            }
            else if (rect.Bottom * _lengthForOnePixel * 1.3 < this.doubleBufferPanel_Draw.Height
                && rect.Bottom * _lengthForOnePixel * 1.3 > this.Height)
            {
                this.doubleBufferPanel_Draw.Height = (int)(rect.Bottom * _lengthForOnePixel * 1.3);
            }
            // Resizing can move the scroll position, so the remembered offsets are written back.
            if (this.AutoScrollPosition != new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll))
            {
                this.AutoScrollPosition = new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll);
            }
        }

        /// <summary>
        /// 获取箱体矩形ZoonSize
        /// </summary>
        /// <param name="listGridInfo">箱体集合</param>
        /// <returns>返回像素大小</returns>
        private Rectangle GetDrawZoonSize(List<DragRectGridInfo> listGridInfo)
        {
            // Returns the union of the regions in panel units. Left and top start from the first
            // entry and then take minimums, while right and bottom start at 0 and take maximums.
            // Example: (5,5,10,10) and (20,0,5,5) give left 5, top 0, right 25 and bottom 15, so
            // the result is (5,0,20,15). An empty list gives an empty rectangle at the origin, and
            // a null list throws.
            int left = 0;
            int top = 0;
            int right = 0;
            int bottom = 0;
            for (int i = 0; i < listGridInfo.Count; i++)
            {
                if (i == 0)
                {
                    left = listGridInfo[i].Region.X;
                    top = listGridInfo[i].Region.Y;
                }
                else
                {
                    left = Math.Min(left, listGridInfo[i].Region.X);
                    top = Math.Min(top, listGridInfo[i].Region.Y);
                }
                right = Math.Max(right, listGridInfo[i].Region.Right);
                bottom = Math.Max(bottom, listGridInfo[i].Region.Bottom);
            }
            Rectangle rect = new Rectangle(left, top, right - left, bottom - top);
            return rect;
        }


        /// <summary>
        /// 获取按照像素位置找到对应箱体的索引
        /// </summary>
        private bool GetGridIndexByPixel(int pixelX, int pixelY, out int index)
        {
            // Scans from the last cabinet down, so the one painted on top is hit first.
            index = -1;
            int gridInfoCount = _curGridInfoList.Count;
            for (int i = gridInfoCount - 1; i >= 0; i--)
            {
                RectangleF rect = new RectangleF(_curGridInfoList[i].Region.X * _lengthForOnePixel, _curGridInfoList[i].Region.Y * _lengthForOnePixel,
                _curGridInfoList[i].Region.Width * _lengthForOnePixel, _curGridInfoList[i].Region.Height * _lengthForOnePixel);
                if (rect.Contains(pixelX, pixelY))
                {
                    // When a cabinet has a ScreenVectorList, a hit requires the clicked cell to be
                    // one of its points, not just inside its bounding box. Clicks on empty cells of an
                    // irregular cabinet fall through to cabinets below. At scale 2, pixel (25,13)
                    // tests cell (12,6) in panel units.
                    if (_curGridInfoList[i].ScreenVectorList == null || _curGridInfoList[i].ScreenVectorList.FindIndex(p => p.X + _curGridInfoList[i].Region.X == (int)(pixelX / _lengthForOnePixel) && p.Y + _curGridInfoList[i].Region.Y == (int)(pixelY / _lengthForOnePixel)) > -1)
                    {
                        index = i;
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #region 移动箱体方法

        /// <summary>
        /// 格子水平移动
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="offsetX">偏移量</param>
        private void MoveX(ref Rectangle rect, int offsetX)
        {
            // Moves the rectangle horizontally without letting X drop below 0, while positive
            // moves are not limited. Example: X 3 with offset -5 gives Math.Max(-5, -3) = -3, so X
            // ends at 0. A negative move at X 0 returns before logging.
            if (rect.X == 0 && offsetX < 0)
                return;
            int offset;
            if (offsetX > 0)
            {
                offset = offsetX;
            }
            else
            {
                offset = Math.Max(offsetX, 0 - rect.X);
            }
            rect.X += offset;
            SystemLogCtrl.Info("格子移动后的X位置为:" + rect.X.ToString());
        }
        /// <summary>
        /// 格子垂直移动
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="offsetY">偏移量</param>
        private void MoveY(ref Rectangle rect, int offsetY)
        {
            // Vertical counterpart of MoveX: Y is clamped at 0 and downward moves are unlimited.
            // Example: Y 2 with offset -4 gives Y 0.
            if (rect.Y == 0 && offsetY < 0)
                return;
            int offset;
            if (offsetY > 0)
            {
                offset = offsetY;
            }
            else
            {
                offset = Math.Max(offsetY, 0 - rect.Y);
            }
            rect.Y += offset;
            SystemLogCtrl.Info("格子移动后的Y位置为:" + rect.Y.ToString());
        }

        /// <summary>
        /// 左箱体宽度缩放
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="offsetX">偏移量</param>
        private void LeftDrag(ref Rectangle rect, int offsetX)
        {
            // Moves the left edge while the right edge stays put. Shrinking stops at MIN_WIDTH and
            // growing stops at X 0. Example: X 10, width 20 and offset 18 give Math.Min(18, 15) =
            // 15, so X becomes 25 and width 5. Offset -15 gives Math.Max(-15, -10) = -10, so X
            // becomes 0 and width 30.
            if (offsetX < 0 && rect.Left == 0)
                return;
            if (offsetX > 0 && rect.Width <= MIN_WIDTH)
                return;
            int offset = 0;
            if (offsetX > 0)
            {
                offset = Math.Min(offsetX, rect.Width - MIN_WIDTH);
            }
            else
            {
                offset = Math.Max(offsetX, 0 - rect.Left);
            }

            rect.X += offset;
            rect.Width -= offset;
        }

        /// <summary>
        /// 箱体顶部缩放
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="offsetY">偏移量</param>
        private void TopDrag(ref Rectangle rect, int offsetY)
        {
            // Same rules as LeftDrag for the top edge. Example: Y 4, height 12 and offset 10 give
            // Math.Min(10, 7) = 7, so Y becomes 11 and height 5.
            if (offsetY < 0 && rect.Top == 0)
                return;
            if (offsetY > 0 && rect.Height <= MIN_HEIGHT)
                return;
            int offset = 0;
            if (offsetY > 0)
            {
                offset = Math.Min(offsetY, rect.Height - MIN_HEIGHT);
            }
            else
            {
                offset = Math.Max(offsetY, 0 - rect.Top);
            }
            rect.Y += offset;
            rect.Height -= offset;
        }

        /// <summary>
        /// 水平缩放
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="offsetX">偏移量</param>
        private void WidthDrag(ref Rectangle rect, int offsetX)
        {
            // Grows or shrinks from the right edge, caps Right at the control's Width, and then
            // lifts a too-small width to MIN_WIDTH. Example: control width 346, X 300, width 40
            // and offset 20 give a right edge of 360, which is trimmed by 14 to a width of 46.
            rect.Width += offsetX;
            if (rect.Right >= this.Width)
            {
                rect.Width -= rect.Right - this.Width;
            }
            if (rect.Width < MIN_HEIGHT)
            {
                rect.Width = MIN_WIDTH;
            }
        }

        /// <summary>
        /// 垂直缩放
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="offsetY">偏移量</param>
        private void HeightDrag(ref Rectangle rect, int offsetY)
        {
            // Same as WidthDrag for the height, measured against the control's Height, with a
            // minimum of MIN_HEIGHT.
            rect.Height += offsetY;
            if (rect.Bottom >= this.Height)
            {
                rect.Height -= rect.Bottom - this.Height;
            }

            if (rect.Height < MIN_HEIGHT)
            {
                rect.Height = MIN_HEIGHT;
            }
        }

        #endregion
        #region 布局、排布、网口接口函数
        /// <summary>
        /// 方向排布
        /// </summary>
        /// <param name="orientationStyle">方向,[左上右下]</param>
        public void Orientation(OrientationStyle orientationStyle)
        {

            // Sorts the list by the chosen edge and replaces _curGridInfoList with the sorted
            // copy. The first cabinet keeps its place and every later one is moved onto a single
            // point. For Top and Bottom that point is X 0 and the first cabinet's Y, because left
            // is never updated in those branches. For Left and Right it is the first cabinet's X
            // and Y 0. Example for Top with cabinets at (5,10), (40,30) and (80,50): the result is
            // (5,10), (0,10), (0,10).
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return;
            }
            int left = 0;
            int top = 0;
            #region 对齐
            switch (orientationStyle)
            {
                case OrientationStyle.Top:
                    _curGridInfoList = _curGridInfoList.OrderBy(item => item.Region.Y).ToList();
                    for (int j = 0; j < _curGridInfoList.Count; j++)
                    {
                        if (j > 0)
                        {
                            _curGridInfoList[j].Region.Y = top;
                            _curGridInfoList[j].Region.X = left;
                        }
                        top = _curGridInfoList[j].Region.Y;
                    }
                    break;
                case OrientationStyle.Bottom:
                    _curGridInfoList = _curGridInfoList.OrderByDescending(item => item.Region.Y).ToList();
                    for (int j = 0; j < _curGridInfoList.Count; j++)
                    {
                        if (j > 0)
                        {
                            _curGridInfoList[j].Region.Y = top;
                            _curGridInfoList[j].Region.X = left;
                        }
                        top = _curGridInfoList[j].Region.Y;
                    }
                    break;
                case OrientationStyle.Left:
                    _curGridInfoList = _curGridInfoList.OrderBy(item => item.Region.X).ToList();
                    for (int i = 0; i < _curGridInfoList.Count; i++)
                    {
                        if (i > 0)
                        {
                            _curGridInfoList[i].Region.Y = top;
                            _curGridInfoList[i].Region.X = left;
                        }
                        left = _curGridInfoList[i].Region.X;
                    }
                    break;
                case OrientationStyle.Right:
                    _curGridInfoList = _curGridInfoList.OrderByDescending(item => item.Region.X).ToList();
                    for (int i = 0; i < _curGridInfoList.Count; i++)
                    {
                        if (i > 0)
                        {
                            _curGridInfoList[i].Region.Y = top;
                            _curGridInfoList[i].Region.X = left;
                        }
                        left = _curGridInfoList[i].Region.X;
                    }
                    break;
                default:
                    break;
            }
            #endregion
            // Repaints without resizing the panel.
            InvallidateDraw(false);
        }
        /// <summary>
        /// 设备对齐
        /// </summary>
        /// <param name="alignStyle">对齐方式，[左上右下对齐]</param>
        public void Alignment(AlignStyle alignStyle)
        {
            // Moves every cabinet to one coordinate taken from the current set. Left and Top use
            // the smallest X or Y, while Right and Bottom use the largest X or Y, which are left
            // and top edges, not right and bottom ones. Example: X values 5, 40 and 80 with Right
            // all become 80. Widths and heights are not changed.
            if (_curGridInfoList == null || _curGridInfoList.Count <= 0)
            {
                return;
            }

            switch (alignStyle)
            {
                case AlignStyle.Left:
                    {
                        int achorXInCabinetLeft = _curGridInfoList.Min(module => module.Region.X);
                        _curGridInfoList.ForEach(module => { module.Region.X = achorXInCabinetLeft; });
                        break;
                    }
                case AlignStyle.Right:
                    {
                        int achorXInCabinetRight = _curGridInfoList.Max(module => module.Region.X);
                        _curGridInfoList.ForEach(module => { module.Region.X = achorXInCabinetRight; });
                        break;
                    }
                case AlignStyle.Top:
                    {

                        int achorYInCabinet = _curGridInfoList.Min(module => module.Region.Y);
                        _curGridInfoList.ForEach(module => { module.Region.Y = achorYInCabinet; });
                        break;
                    }
                case AlignStyle.Bottom:
                    {

                        int achorXInCabinetBottom = _curGridInfoList.Max(module => module.Region.Y);
                        _curGridInfoList.ForEach(module => { module.Region.Y = achorXInCabinetBottom; });
                        break;
                    }
                default:
                    break;
            }
            InvallidateDraw(false);
        }
        #endregion
        #region 走线绘制
        /// <summary>
        /// Draws connection lines over the cabinets. Cabinets are grouped by sender and port, each
        /// group is ordered by ConnectIndex, and consecutive centres are joined by a two-pixel line
        /// with an arrow near its middle. Groups keyed 0-0, groups with sender or port 255, and
        /// single-cabinet groups get no line. The method always returns true.
        /// </summary>
        private bool UpdateConnectLine(System.Drawing.Graphics graphics)
        {
            var xx = FindAllScanerInfoList();
            if (xx != null && xx.Count > 0)
            {
                int count = 0, sender = 0, port = 0, cardCount = 0;
                // Diameter in pixels of the start marker drawn on the first cabinet of each chain.
                int indexColor = 32;
                Rectangle rect1;
                Rectangle rect2;
                RectangleF rectF;
                Color startColor = Color.Black;
                int cellHeight = 0, cellWidth = 0, centerX1 = 0, centerY1 = 0, centerX2 = 0, centerY2 = 0;
                // Only the origin of this rectangle is used below, to skip segments that have a
                // negative centre.
                Rectangle rectAll = new Rectangle(0, 0
                                    , this.doubleBufferPanel_Draw.Width, this.doubleBufferPanel_Draw.Height);
                Point rectAllCenter = new Point(0, 0);

                foreach (var item in xx)
                {
                    // Keys built by GetStrKey always have the form sender-port, so both parts
                    // parse into sender and port here.
                    ParseSenderPort(item.StrKey, out sender, out port);
                    if (item.StrKey == GetSenderPortStr(0, 0) || sender == 0xFF || port == 0xFF || item.DragRectGridInfoList.Count == 1)
                    {
                        continue;
                    }
                    //已知箱体宽度，箱体坐标，箱体发送卡口，以及箱体连接顺序
                    //绘制箱体按网口设置不同颜色
                    //同一组箱体按出线顺序将中心坐标连线，并绘制箭头
                    item.DragRectGridInfoList.Sort((first, second) => { return first.ConnectIndex == second.ConnectIndex ? 0 : first.ConnectIndex > second.ConnectIndex ? 1 : -1; });
                    // The in-place sort above is not stable, so cabinets with equal connect
                    // indices may be joined in any order. Port colours repeat every four ports:
                    // port 5 has remainder 1 and gets the same dark orange as port 1.
                    switch (port % 4)
                    {
                        case 1:
                            startColor = ShowStartAndEndLetter ? Color.FromArgb(179, 58, 0) : Color.White;//第一口深橙色
                            break;
                        case 2:
                            startColor = ShowStartAndEndLetter ? Color.Yellow : Color.White;//第二口黄色
                            break;
                        case 3:
                            startColor = ShowStartAndEndLetter ? Color.Purple : Color.White;//第三口紫色
                            break;
                        // Remainder 0.
                        case 0:
                            startColor = ShowStartAndEndLetter ? Color.Cyan : Color.White;//第四口青色
                            break;
                        default:
                            startColor = ShowStartAndEndLetter ? Color.Black : Color.White;//其他口为黑色
                            break;
                    }

                    // One pen per group, disposed in the finally even if drawing throws.
                    Pen pen = new Pen(startColor, 2);
                    try
                    {
                        count = item.DragRectGridInfoList.Count;
                        // For n cabinets there are n - 1 segments, each joining the centre of
                        // cabinet i to the centre of cabinet i + 1 in scaled pixels. Example: at
                        // scale 2, regions (0,0,10,10) and (20,0,10,10) give centres (10,10) and
                        // (50,10).
                        for (int i = 0; i < count - 1; i++)
                        {
                            //以相邻两个箱体中心连线
                            rect1 = new Rectangle((int)(item.DragRectGridInfoList[i].Region.X * _lengthForOnePixel), (int)(item.DragRectGridInfoList[i].Region.Y * _lengthForOnePixel),
                                (int)(item.DragRectGridInfoList[i].Region.Width * _lengthForOnePixel), (int)(item.DragRectGridInfoList[i].Region.Height * _lengthForOnePixel));
                            rect2 = new Rectangle((int)(item.DragRectGridInfoList[i + 1].Region.X * _lengthForOnePixel), (int)(item.DragRectGridInfoList[i + 1].Region.Y * _lengthForOnePixel),
                                (int)(item.DragRectGridInfoList[i + 1].Region.Width * _lengthForOnePixel), (int)(item.DragRectGridInfoList[i + 1].Region.Height * _lengthForOnePixel));

                            centerX1 = rect1.X + rect1.Width / 2;
                            centerY1 = rect1.Y + rect1.Height / 2;
                            centerX2 = rect2.X + rect2.Width / 2;
                            centerY2 = rect2.Y + rect2.Height / 2;

                            // A segment with any negative centre coordinate is skipped, and so is
                            // its start marker when it is the first segment.
                            if (centerX1 < rectAll.X || centerY1 < rectAll.Y || centerX2 < rectAll.X || centerY2 < rectAll.Y)
                            {
                                continue;
                            }

                            graphics.DrawLine(pen, centerX1, centerY1, centerX2, centerY2);
                            cellWidth = item.DragRectGridInfoList[i].Region.Width;
                            cellHeight = item.DragRectGridInfoList[i].Region.Height;
                            DrawArrowsForConnectLine(graphics, new System.Drawing.Point(centerX1, centerY1), new Point(centerX2, centerY2), cellHeight, cellWidth, startColor);
                            if (i == 0 && ShowStartAndEndLetter)//始端出提示，方便扫描卡估计线扣的顺序
                            {
                                System.Drawing.SolidBrush forstFigureBrush = new System.Drawing.SolidBrush(System.Drawing.Color.GreenYellow);
                                try
                                {
                                    // The marker is a 32-pixel circle centred on the first cabinet
                                    // and labelled P followed by its PortIndex. It is skipped when
                                    // its corner lands exactly on X 0 or Y 0, as with a first
                                    // centre at (16, 40).
                                    rectF = new RectangleF(rect1.X + rect1.Width / 2 - indexColor / 2, rect1.Y + rect1.Height / 2 - indexColor / 2, indexColor, indexColor);
                                    if (rectF.X != 0 && rectF.Y != 0)
                                    {
                                        graphics.FillEllipse(forstFigureBrush, rectF);
                                        byte idx = item.DragRectGridInfoList[i].PortIndex;
                                        DrawString(graphics, rectF, ("P" + idx.ToString()), Color.Magenta);
                                    }
                                }
                                finally
                                {
                                    if (forstFigureBrush != null)
                                    { forstFigureBrush.Dispose(); }
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (pen != null)
                        { pen.Dispose(); }
                    }

                }
            }
            return true;
        }
        /// <summary>
        /// 隔箱体大小为连接线添加箭头
        /// </summary>
        /// <param name="graphics">画布</param>
        /// <param name="p1">首点坐标</param>
        /// <param name="p2">尾点坐标</param>
        /// <param name="cellHeight">箱体高度</param>
        /// <param name="cellWidth">箱体宽度</param>
        /// <param name="clr"></param>
        /// <returns></returns>
        private bool DrawArrowsForConnectLine(Graphics graphics, Point p1, Point p2, int cellHeight, int cellWidth, Color clr)
        {
            // Builds a triangle pointing up, 10 pixels wide and 10 tall, with its base centred on
            // an anchor point. It then rotates the triangle about the anchor so it points from p1
            // toward p2, and fills it in tomato red. Returns false for identical points.
            Point[] pList = new Point[3];//箭头的三个点坐标
            int sqrtSum = 10;//根号下一半
            Size arrowsSize = new Size(10, 10);//箭头的长宽
            Point pointCenter = new Point(0, 0);//p1-p2连接线用于定位的中点坐标
            GraphicsPath gpth = new GraphicsPath();
            Matrix mtrx = new Matrix();
            PointF rotatePointF;
            SolidBrush hatchBrush = new SolidBrush(Color.Tomato);
            try
            {
                //求边与其x轴正方向的夹角---根据夹角计算箭头旋转角度
                double rotateHeightDegree = Math.Atan((p2.Y - p1.Y) / (double)(p2.X - p1.X)) * 180 / Math.PI;
                rotateHeightDegree = Math.Abs(rotateHeightDegree);
                double rotateWidthDegree = 0;
                if (p2.Y >= p1.Y && p2.X >= p1.X)
                {
                    rotateWidthDegree = rotateHeightDegree + 90;
                }
                else if (p2.Y >= p1.Y && p2.X < p1.X)
                {
                    rotateWidthDegree = -(rotateHeightDegree + 90);
                }
                else if (p2.Y < p1.Y && p2.X >= p1.X)
                {
                    rotateWidthDegree = 90 - rotateHeightDegree;
                }
                else if (p2.Y < p1.Y && p2.X < p1.X)
                {
                    rotateWidthDegree = -(90 - rotateHeightDegree);
                }

                //确定箭头的定位点坐标--x值避免两点间垂直水平产生的连线查询最大值错误
                if (p1.X == p2.X)
                {
                    // On vertical and horizontal lines the anchor is moved 10 pixels back toward
                    // p1, which is the triangle's height, so after rotation the tip sits on the
                    // midpoint. Diagonal lines put the base on the midpoint instead. Example: p1
                    // (0,0) and p2 (100,0) give anchor (40,0) and a rotation of 90, which puts the
                    // tip at (50,0).
                    if (p1.Y > p2.Y)
                    {
                        pointCenter = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 + sqrtSum);
                    }
                    else if (p1.Y < p2.Y)
                    {
                        pointCenter = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 - sqrtSum);
                    }
                    else
                    {
                        // Identical points give no direction to point in, so nothing is drawn.
                        return false;
                    }
                }
                else if (p1.Y == p2.Y)
                {
                    if (p1.X > p2.X)
                    {
                        pointCenter = new Point((p1.X + p2.X) / 2 + sqrtSum, (p1.Y + p2.Y) / 2);
                    }
                    else if (p1.X < p2.X)
                    {
                        pointCenter = new Point((p1.X + p2.X) / 2 - sqrtSum, (p1.Y + p2.Y) / 2);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    pointCenter = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
                }
                // Triangle points: the tip is 10 pixels above the anchor, and the two base corners
                // are 5 pixels to either side on the anchor's row.
                pList[0].X = pointCenter.X;
                pList[0].Y = pointCenter.Y - arrowsSize.Height;
                pList[1].X = pointCenter.X - arrowsSize.Width / 2;
                pList[1].Y = pointCenter.Y;
                pList[2].X = pointCenter.X + arrowsSize.Width / 2;
                pList[2].Y = pointCenter.Y;

                gpth.AddPolygon(pList);//将创建的箭头点添加到GraphicsPath示例
                rotatePointF = new PointF(pointCenter.X, pointCenter.Y);//将该实例旋转的定位点
                mtrx.RotateAt((float)rotateWidthDegree, rotatePointF);//将矩阵实例进行旋转
                gpth.Transform(mtrx);//调用GP的Transform方法实现矩阵旋转，转入矩阵实例
                graphics.FillPath(hatchBrush, gpth);//填充
            }
            finally
            {
                if (hatchBrush != null)
                { hatchBrush.Dispose(); }
                gpth.Dispose();
                mtrx.Dispose();
            }
            return true;
        }
        /// <summary>
        /// Draws text centred both ways in the given rectangle, using a 13-point bold font that is
        /// created and disposed on each call.
        /// </summary>
        private void DrawString(Graphics graphics, RectangleF rectangleF, string str, Color clr)
        {
            using (Font fontRender = new Font("宋体", 13, FontStyle.Bold))
            {
                using (SolidBrush brStringNormal = new SolidBrush(clr))
                {
                    using (StringFormat stringFormat = new StringFormat())
                    {
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.LineAlignment = StringAlignment.Center;
                        graphics.DrawString(str, fontRender, brStringNormal, rectangleF, stringFormat);
                    }
                }
            }
        }
        /// <summary>
        /// Splits on '-' and parses both halves as integers, so '3-2' gives sender 3 and port 2.
        /// Any other number of parts, or a part that int.Parse rejects, returns false. The outputs
        /// keep whatever was set before the failure, so '3-x' leaves sender 3 and port 0.
        /// </summary>
        private bool ParseSenderPort(string info, out int sender, out int port)
        {
            sender = 0;
            port = 0;
            string[] strs = info.Split('-');
            if (strs.Length == 2)
            {
                try
                {
                    sender = int.Parse(strs[0]);
                    port = int.Parse(strs[1]);
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 箱体根据发送卡端口分组
        /// </summary>
        /// <param name="scanerInfoList">//箱体根据发送卡端口分组</param>
        /// <returns>返回箱体是否分组完成</returns>
        private bool FindAllScanerInfoList(out Dictionary<string, List<DragRectGridInfo>> scanerInfoList)
        {
            // Groups the Clone results of all cabinets into a dictionary keyed by GetStrKey. It
            // returns true even when there are no cabinets.
            scanerInfoList = new Dictionary<string, List<DragRectGridInfo>>();
            DragRectGridInfo tempGridInfo;
            string tempStr = "";
            if (_curGridInfoList != null && _curGridInfoList.Count > 0)
            {
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    tempStr = GetStrKey(_curGridInfoList[i].SenderIndex, _curGridInfoList[i].PortIndex);
                    List<DragRectGridInfo> tempGridInfoList = new List<DragRectGridInfo>();
                    tempGridInfo = (DragRectGridInfo)_curGridInfoList[i].Clone();
                    if (!scanerInfoList.ContainsKey(tempStr))
                    {
                        tempGridInfoList.Add(tempGridInfo);
                        scanerInfoList.Add(tempStr, tempGridInfoList);
                    }
                    else
                    {
                        scanerInfoList[tempStr].Add(tempGridInfo);
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// 箱体根据发送卡端口分组
        /// </summary>
        /// <returns>返回按网口分组的箱体集合</returns>
        private List<DragRectGridInfoByNetPort> FindAllScanerInfoList()
        {
            // Groups the cabinet objects themselves by sender-port key, keeping groups in the
            // order their key first appears. UpdateConnectLine sorts these group lists in place,
            // which leaves the order of the control's own list unchanged.
            string tempStr = string.Empty;
            DragRectGridInfo tempGridInfo;
            List<DragRectGridInfoByNetPort> scanerInfoList = new List<DragRectGridInfoByNetPort> { };
            if (_curGridInfoList != null && _curGridInfoList.Count > 0)
            {
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    tempStr = GetStrKey(_curGridInfoList[i].SenderIndex, _curGridInfoList[i].PortIndex);
                    List<DragRectGridInfo> tempGridInfoList = new List<DragRectGridInfo>();
                    tempGridInfo = _curGridInfoList[i];
                    int index = scanerInfoList.FindIndex(item => { if (item.StrKey.Equals(tempStr)) { return true; } return false; });
                    if (index == -1)
                    {
                        tempGridInfoList.Add(tempGridInfo);
                        scanerInfoList.Add(new DragRectGridInfoByNetPort() { StrKey = tempStr, DragRectGridInfoList = tempGridInfoList });
                    }
                    else
                    {
                        scanerInfoList[index].DragRectGridInfoList.Add(tempGridInfo);
                    }
                }
            }
            return scanerInfoList;
        }

        /// <summary>
        /// 取得发送卡端口的key值
        /// </summary>
        /// <param name="SenderIndex">发送卡Index</param>
        /// <param name="PortIndex">端口Index</param>
        /// <returns></returns>
        private string GetStrKey(byte SenderIndex, byte PortIndex)
        {
            // Key format shared with GetSenderPortStr: sender 3 and port 2 give '3-2'. Byte inputs
            // keep keys at most '255-255'.
            return SenderIndex.ToString() + "-" + PortIndex.ToString();
        }
        /// <summary>
        /// Builds the same text as GetStrKey from ints, so GetSenderPortStr(0, 0) equals the key of
        /// cabinets with sender 0 and port 0.
        /// </summary>
        private string GetSenderPortStr(int sender, int port)
        {
            return sender.ToString() + "-" + port.ToString();
        }
        /// <summary>
        /// 箱体连接控制器Info
        /// </summary>
        private class DragRectGridInfoByNetPort
        {
            /// <summary>
            /// StrKey holds the sender-port key, and DragRectGridInfoList holds that group's
            /// cabinets.
            /// </summary>
            public string StrKey { get; set; }
            public List<DragRectGridInfo> DragRectGridInfoList { get; set; } = new List<DragRectGridInfo>();
        }

        #endregion
        #region 拖动屏幕
        /// <summary>
        /// Value of IsConnectLine saved when a drag starts and restored on mouse up, because lines
        /// are turned off while dragging.
        /// </summary>
        private bool connectLinerember;
        /// <summary>
        /// Erases the previous rubber band, recomputes its size from the panel-pixel point minus
        /// the scroll offsets, and draws it again. Width and height become negative when dragging
        /// up or left. Example: horizontal scroll 100, point X 250 and band left 50 give width 100.
        /// </summary>
        private void ResizeToRectangle(Point p)
        {
            DrawRectangle();//先把之前的矩形刷新删掉
            this.MouseRect.Width = p.X - this.HorizontalScroll.Value - this.MouseRect.Left;
            this.MouseRect.Height = p.Y - this.VerticalScroll.Value - this.MouseRect.Top;
            DrawRectangle();//再把当前矩形画出来
        }

        /// <summary>
        /// ControlPaint.DrawReversibleFrame inverts screen pixels, so drawing the same rectangle
        /// twice restores the screen. The band is erased and redrawn this way instead of through a
        /// repaint. MouseRect is in this control's client coordinates.
        /// </summary>
        private Rectangle DrawRectangle()
        {
            Rectangle cliRec = RectangleToScreen(MouseRect);
            //设置绘制选择矩形区域的颜色为黑色，样式为在屏幕上持续显示的虚线矩形
            ControlPaint.DrawReversibleFrame(cliRec, Color.Black, FrameStyle.Dashed);
            return cliRec;
        }

        /// <summary>
        /// Captures the mouse on the panel, confines the cursor to the visible part of the panel,
        /// and resets MouseRect to a zero-size band at the start point converted from panel pixels
        /// to control coordinates. Mouse up calls it again before releasing the capture and the
        /// clip, which leaves MouseRect at zero size.
        /// </summary>
        private Rectangle DrawStart(Point StartPoint)
        {

            doubleBufferPanel_Draw.Capture = true;//设置客户端捕获鼠标

            Rectangle clip = new Rectangle(doubleBufferPanel_Draw.ClientRectangle.X, doubleBufferPanel_Draw.ClientRectangle.Y,
                doubleBufferPanel_Draw.ClientRectangle.Width > this.Width
                ? this.Width : doubleBufferPanel_Draw.ClientRectangle.Width,
                doubleBufferPanel_Draw.ClientRectangle.Height > this.Height
                ? this.Height : doubleBufferPanel_Draw.ClientRectangle.Height);
            Cursor.Clip = RectangleToScreen(clip);//取得鼠标移动的活动范围，范围为当前的整个绘制窗体（设置为当前窗体大小也可）
            MouseRect = new Rectangle(StartPoint.X - this.HorizontalScroll.Value, StartPoint.Y - this.VerticalScroll.Value, 0, 0);//设置初始矩形画的开始坐标，长宽为0
            return MouseRect;
        }
        #endregion

        #region private void doubleBufferPanel_Draw_Paint(object sender, PaintEventArgs e)
        /// <summary>
        /// Draws every cabinet whose scaled bounds meet the visible window, in list order, then
        /// draws the connection lines when IsConnectLine is on.
        /// </summary>
        private void doubleBufferPanel_Draw_Paint(object sender, PaintEventArgs e)
        {
            // Errors are logged below.
            try
            {
                if (_curGridInfoList != null && _curGridInfoList.Count > 0)
                {
                    // Visible window in panel pixels. A pending incremental rectangle narrows
                    // which cabinets are redrawn, and if the two do not meet, the intersection is
                    // empty and no cabinet is drawn, though the lines still are.
                    var rect = new RectangleF(this.HorizontalScroll.Value, this.VerticalScroll.Value, this.ClientRectangle.Width, this.ClientRectangle.Height);

                    //增量刷新
                    if (refreshRectangle.HasValue)
                    {
                        rect = RectangleF.Intersect(rect, refreshRectangle.Value);
                    }
                    for (int i = 0; i < _curGridInfoList.Count; i++)
                    {
                        RectangleF rect2 = new RectangleF(_curGridInfoList[i].Region.X * _lengthForOnePixel, _curGridInfoList[i].Region.Y * _lengthForOnePixel,
                _curGridInfoList[i].Region.Width * _lengthForOnePixel, _curGridInfoList[i].Region.Height * _lengthForOnePixel);

                        if (!RectangleF.Intersect(rect, rect2).IsEmpty)
                        {
                            SystemLogCtrl.Info("绘制箱体>>>" + _curGridInfoList[i].Name);
                            DrawGrid(e.Graphics, _curGridInfoList[i]);
                        }

                    }
                    // Cleared after use so the next paint covers the whole window.
                    refreshRectangle = null;
                    if (IsConnectLine)
                    {
                        if (!UpdateConnectLine(e.Graphics))
                        {
                            SystemLogCtrl.Error("走线失败");
                        }
                    }
                }
                else
                {
                    SystemLogCtrl.Info("箱体数量为空");
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the incremental rectangle is dropped.
                SystemLogCtrl.Error(ex.ToString());
                refreshRectangle = null;
            }
        }
        #endregion

        #region private void doubleBufferPanel_Draw_MouseDown(object sender, MouseEventArgs e)
        /// <summary>
        /// Hit-tests the press point, including vector cells. A left press on a cabinet with
        /// IsSupportDragItem on either toggles its selection when Ctrl is held, or turns lines off
        /// and starts a drag. The drag covers the whole selection when the cabinet is already in
        /// it, or that cabinet alone after the selection is replaced. A left press on empty space
        /// clears the selection and starts a rubber band. Other buttons change nothing.
        /// </summary>
        private void doubleBufferPanel_Draw_MouseDown(object sender, MouseEventArgs e)
        {
            DragRectGridInfo dragRectGridInfo = null;
            int index;
            if (GetGridIndexByPixel(e.X, e.Y, out index))
            {
                if (index >= 0)
                {
                    dragRectGridInfo = _curGridInfoList[index];
                }
                else
                {
                    SystemLogCtrl.Info("无效箱体索引>>>" + index.ToString());
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                if (dragRectGridInfo != null)
                {
                    if (IsSupportDragItem)
                    {
                        if ((ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            if (!CurSelectedGridInfoList.Contains(dragRectGridInfo))
                            {
                                CurSelectedGridInfoList.Add(dragRectGridInfo);
                            }
                            else
                            {
                                CurSelectedGridInfoList.Remove(dragRectGridInfo);
                            }
                        }
                        else
                        {
                            connectLinerember = IsConnectLine;
                            IsConnectLine = false;
                            if (CurSelectedGridInfoList.Count() > 0)
                            {
                                if (CurSelectedGridInfoList.Contains(dragRectGridInfo))//点击了已选中
                                {
                                    GridDrag = true;
                                    _mouseDragStartPos = e.Location;
                                    // The drag box is the selection's bounds converted to pixels
                                    // with getRect, and MouseMove clamps against it.
                                    _mouseDragRectangle = getRect(GetDrawZoonSize(CurSelectedGridInfoList));
                                }
                                else//点击其他未选中的
                                {
                                    GridDrag = true;
                                    _mouseDragStartPos = e.Location;
                                    CurSelectedGridInfoList.Clear();
                                    CurSelectedGridInfoList.Add(dragRectGridInfo);
                                    _mouseDragRectangle = getRect(GetDrawZoonSize(CurSelectedGridInfoList));
                                }
                            }
                            else//按下的时候已经选中了箱体单拖一个箱体
                            {
                                CurSelectedGridInfoList.Add(dragRectGridInfo);
                                GridDrag = true;
                                _mouseDragStartPos = e.Location;
                                _mouseDragRectangle = getRect(GetDrawZoonSize(CurSelectedGridInfoList));
                            }
                        }
                    }
                }
                else//按下的时候没有选中箱体
                {
                    CurSelectedGridInfoList.Clear();
                    DrawRectangle();//按下的时候把矩形刷新删掉
                    MouseSelect = true;
                    DrawStart(e.Location);

                }
            }
        }
        #endregion
        /// <summary>
        /// Rubber-band rectangle in this control's client coordinates, as drawn on screen.
        /// </summary>
        Rectangle MouseRect;
        /// <summary>
        /// True while a rubber-band selection is in progress.
        /// </summary>
        bool MouseSelect = false;
        /// <summary>
        /// True while the selected cabinets are being dragged.
        /// </summary>
        bool GridDrag;
        /// <summary>
        /// Last mouse position seen by MouseMove, used to ignore repeated move events at the same
        /// point.
        /// </summary>
        Point? _lastDragPos;
        #region private void doubleBufferPanel_Draw_MouseMove(object sender, MouseEventArgs e)
        private void doubleBufferPanel_Draw_MouseMove(object sender, MouseEventArgs e)
        {
            // A move to the same point as the previous event returns at once, so repeated move
            // messages do no work.
            if (_lastDragPos == null || (_lastDragPos.HasValue && e.Location != _lastDragPos.Value))
            {
                _lastDragPos = e.Location;
            }
            //拖动悬浮箱体屏幕
            else if ((_lastDragPos.HasValue && e.Location == _lastDragPos.Value))
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (GridDrag)
                {
                    SystemLogCtrl.Info("MouseMove>>>拖拽");
                    if (_mouseDragStartPos != null)
                    {
                        #region 拖动with日志打印
                        SystemLogCtrl.Info("拖拽起始坐标("
                                + _mouseDragStartPos.Value.X
                                + ","
                                + _mouseDragStartPos.Value.Y
                                + ");终止坐标("
                                + e.Location.X
                                + ","
                                + e.Location.Y
                                + ");滚轮>>>水平"
                                + HorizontalScroll.Value
                                + ",垂直"
                                + VerticalScroll.Value
                                + ";_lengthForOnePixel>>>"
                                + _lengthForOnePixel
                                );
                        #endregion
                        // Pointer movement since the last applied step, in panel pixels. Nothing
                        // happens until it reaches one scale unit on either axis.
                        int moveWidth = e.X - _mouseDragStartPos.Value.X;
                        int moveHeight = e.Y - _mouseDragStartPos.Value.Y;
                        if (Math.Abs(moveWidth) >= _lengthForOnePixel || Math.Abs(moveHeight) >= _lengthForOnePixel)
                        {
                            SystemLogCtrl.Info("MouseMove>>>【超过像素单位】;moveWidth>>>" + moveWidth +
                                ",moveHeight>>>" + moveHeight +
                                ";_lengthForOnePixel>>>" + _lengthForOnePixel
                                );
                            // Conversion to panel units truncates toward zero. Example: at scale
                            // 2, a 5-pixel move gives 2 units, which move the cabinets 4 pixels.
                            int widthPixelMove = (int)(moveWidth / _lengthForOnePixel);//为0则认为未拖动
                            int heightPixelMove = (int)(moveHeight / _lengthForOnePixel);//为0则认为未拖动
                            if (CurSelectedGridInfoList != null && CurSelectedGridInfoList.Count > 0)
                            {
                                // If no box was stored at press time, it is built here from the
                                // current selection.
                                if (!_mouseDragRectangle.HasValue)
                                {
                                    _mouseDragRectangle = getRect(GetDrawZoonSize(CurSelectedGridInfoList));
                                }
                                var tempRect = _mouseDragRectangle.Value;
                                // Returns early when the box is already flush with two edges at a
                                // corner and the move pushes into both, for example left 0 and top
                                // 0 while moving up and left.
                                if (tempRect.Left == 0 && (widthPixelMove * _lengthForOnePixel < 0) &&
                                    tempRect.Top == 0 && (heightPixelMove * _lengthForOnePixel < 0) ||
                                    tempRect.Top == 0 && (heightPixelMove * _lengthForOnePixel < 0) &&
                                        tempRect.Right == this.doubleBufferPanel_Draw.ClientRectangle.Width && (widthPixelMove * _lengthForOnePixel > 0) ||
                                    tempRect.Right == this.doubleBufferPanel_Draw.ClientRectangle.Width && (widthPixelMove * _lengthForOnePixel > 0) &&
                                        tempRect.Bottom == this.doubleBufferPanel_Draw.ClientRectangle.Height && (heightPixelMove * _lengthForOnePixel > 0) ||
                                    tempRect.Bottom == this.doubleBufferPanel_Draw.ClientRectangle.Height && (heightPixelMove * _lengthForOnePixel > 0) &&
                                        tempRect.Left == 0 && (widthPixelMove * _lengthForOnePixel < 0)
                                        )
                                {
                                    SystemLogCtrl.Info("箱体集合已经靠边不能托动" +
                                        "(Top>>>" + tempRect.Top +
                                        ",Bottom>>>" + tempRect.Bottom +
                                        ",Left>>>" + tempRect.Left +
                                        ",Right>>>" + tempRect.Right +
                                        ");移动(widthPixelMove>>>" + widthPixelMove +
                                        ",heightPixelMove>>>" + heightPixelMove +
                                        ");像素长度>>>" + _lengthForOnePixel);
                                    return;
                                }

                                // Otherwise each axis is clamped so the box stays inside the
                                // panel. With left 6, scale 2 and a move of -5 units, 6 - 10 is
                                // below 0, so the move becomes -(6 / 2) = -3.
                                if (tempRect.Left + widthPixelMove * _lengthForOnePixel < 0)
                                {
                                    widthPixelMove = ((int)(-tempRect.Left / _lengthForOnePixel));
                                }
                                else if (tempRect.Right + widthPixelMove * _lengthForOnePixel > this.doubleBufferPanel_Draw.ClientRectangle.Width)
                                {
                                    widthPixelMove = ((int)((this.doubleBufferPanel_Draw.ClientRectangle.Width - tempRect.Right) / _lengthForOnePixel));
                                }
                                if (tempRect.Top + heightPixelMove * _lengthForOnePixel < 0)
                                {
                                    heightPixelMove = ((int)(-tempRect.Top / _lengthForOnePixel));
                                }
                                else if (tempRect.Bottom + heightPixelMove * _lengthForOnePixel > this.doubleBufferPanel_Draw.ClientRectangle.Height)
                                {
                                    heightPixelMove = ((int)((this.doubleBufferPanel_Draw.ClientRectangle.Height - tempRect.Bottom) / _lengthForOnePixel));
                                }
                                if (widthPixelMove != 0 || heightPixelMove != 0)
                                {
                                    SystemLogCtrl.Info("箱体集合实际移动;widthPixelMove>>>" + widthPixelMove + ",heightPixelMove>>>" + heightPixelMove);
                                    // Every selected cabinet moves by the same number of units,
                                    // and MoveX and MoveY also stop each cabinet at 0 on its own.
                                    for (int i = 0; i < CurSelectedGridInfoList.Count(); i++)
                                    {
                                        Rectangle rect = CurSelectedGridInfoList[i].Region;

                                        if (widthPixelMove != 0)
                                        {
                                            MoveX(ref rect, widthPixelMove);
                                        }
                                        if (heightPixelMove != 0)
                                        {
                                            MoveY(ref rect, heightPixelMove);
                                        }
                                        CurSelectedGridInfoList[i].Region = rect;
                                    }
                                    // The repaint area covers the box before and after the move
                                    // plus one pixel. Example: box (20,10,40,20) moved 4 pixels
                                    // right gives (20,10,45,21).
                                    refreshRectangle = new Rectangle(
                                                            Math.Min(tempRect.X, tempRect.X + (int)(widthPixelMove * _lengthForOnePixel)),
                                                            Math.Min(tempRect.Y, tempRect.Y + (int)(heightPixelMove * _lengthForOnePixel)),
                                                            tempRect.Width + Math.Abs((int)(widthPixelMove * _lengthForOnePixel)) + 1,
                                                            tempRect.Height + Math.Abs((int)(heightPixelMove * _lengthForOnePixel)) + 1
                                                            ); //增量刷新
                                    if (widthPixelMove != 0)
                                    {
                                        MoveX(ref tempRect, (int)(widthPixelMove * _lengthForOnePixel));
                                    }
                                    if (heightPixelMove != 0)
                                    {
                                        MoveY(ref tempRect, (int)(heightPixelMove * _lengthForOnePixel));
                                    }
                                    // The box and the start point advance to the current position,
                                    // so any remainder below one unit is dropped instead of being
                                    // carried to the next step.
                                    _mouseDragRectangle = tempRect;
                                    _mouseDragStartPos = e.Location;
                                    InvallidateDraw(refreshRectangle, false);
                                }
                                else
                                {
                                    SystemLogCtrl.Info("箱体集合移动距离不全为0;widthPixelMove>>>" + widthPixelMove + ",heightPixelMove>>>" + heightPixelMove);
                                }
                            }
                            else
                            {
                                SystemLogCtrl.Info("未选中箱体");
                            }

                        }
                        else
                        {
                            SystemLogCtrl.Info(
                                "【小于像素单位】;moveWidth>>>" + moveWidth +
                                ",moveHeight>>>" + moveHeight +
                                ";_lengthForOnePixel>>>" + _lengthForOnePixel
                                );
                        }
                    }
                    else
                    {
                        SystemLogCtrl.Info("拖拽未找到起始坐标");
                    }

                }
                else//拖选箱体
                {
                    if (MouseSelect)
                    {
                        ResizeToRectangle(e.Location);//每移动一次就ReSize一次矩形区域
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Scales a panel-unit rectangle to pixels, truncating each part: (5,0,20,15) at scale 1.5
        /// becomes (7,0,30,22).
        /// </summary>
        private Rectangle getRect(Rectangle rect)
        {
            return new Rectangle((int)(rect.Location.X * _lengthForOnePixel), (int)(rect.Location.Y * _lengthForOnePixel),
                (int)(rect.Size.Width * _lengthForOnePixel), (int)(rect.Size.Height * _lengthForOnePixel));
        }
        #region private void doubleBufferPanel_Draw_MouseUp(object sender, MouseEventArgs e) 
        /// <summary>
        /// Ends a drag by restoring the connection-line setting and repainting. Ends a rubber band
        /// by selecting the cabinets it covers, releasing the capture and the cursor clip, and
        /// repainting.
        /// </summary>
        private void doubleBufferPanel_Draw_MouseUp(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                if (GridDrag)//拖动选中的箱体群
                {
                    if (_mouseDragStartPos != null)
                    {
                        SystemLogCtrl.Info("起始位置不为空");
                        IsConnectLine = connectLinerember;
                        InvallidateDraw(false);
                        _mouseDragStartPos = null;
                        _mouseDragRectangle = null;
                        GridDrag = false;
                    }
                    else
                    {

                        SystemLogCtrl.Info("起始位置【为空】");
                    }
                }
                else
                {
                    if (MouseSelect)
                    {
                        try
                        {
                            // The band is converted back to panel pixels by adding the scroll
                            // offsets. A zero width or height selects nothing and leaves the
                            // selection as the press cleared it.
                            Rectangle screen = new Rectangle(MouseRect.X + this.HorizontalScroll.Value, MouseRect.Y + this.VerticalScroll.Value, MouseRect.Width, MouseRect.Height);

                            if (screen.Width != 0 && screen.Height != 0)
                            {

                                if (_curGridInfoList != null && _curGridInfoList.Count() > 0)
                                {
                                    Rectangle mRect = new Rectangle(screen.X, screen.Y
                                        , screen.Width, screen.Height);
                                    // A band dragged up or left has a negative size and is
                                    // normalised by moving its origin, so X 100 with width -40
                                    // becomes X 60 with width 40.
                                    if (screen.Width > 0 && screen.Height > 0)
                                    {
                                        mRect = new Rectangle(screen.X, screen.Y
                                        , screen.Width, screen.Height);
                                    }
                                    else if (screen.Width > 0 && screen.Height < 0)
                                    {
                                        mRect = new Rectangle(screen.X, screen.Y + screen.Height
                                        , screen.Width, Math.Abs(screen.Height));
                                    }
                                    else if (screen.Width < 0 && screen.Height > 0)
                                    {
                                        mRect = new Rectangle(screen.X + screen.Width, screen.Y
                                       , Math.Abs(screen.Width), screen.Height);
                                    }
                                    else if (screen.Width < 0 && screen.Height < 0)
                                    {
                                        mRect = new Rectangle(screen.X + screen.Width, screen.Y + screen.Height
                                        , Math.Abs(screen.Width), Math.Abs(screen.Height));
                                    }
                                    CurSelectedGridInfoList.Clear();
                                    foreach (var p in _curGridInfoList)
                                    {
                                        // A cabinet with a vector list is selected only if at least
                                        // one of its vector cells lies inside the box. Touching its
                                        // bounding rectangle alone is not enough.
                                        if (!Rectangle.Intersect(mRect, new Rectangle((int)(p.Region.X * _lengthForOnePixel), (int)(p.Region.Y * _lengthForOnePixel)
                                            , (int)(p.Region.Width * _lengthForOnePixel), (int)(p.Region.Height * _lengthForOnePixel))).IsEmpty)
                                        {
                                            // A cabinet without a vector list is selected by its bounds.
                                            if (p.ScreenVectorList == null)
                                            {
                                                CurSelectedGridInfoList.Add(p);
                                                continue;
                                            }
                                            foreach (var r in p.ScreenVectorList)
                                            {
                                                if (mRect.Contains(
                                                        (int)((r.X + p.Region.X) * _lengthForOnePixel),
                                                        (int)((r.Y + p.Region.Y) * _lengthForOnePixel)
                                                        )
                                                    )
                                                {
                                                    CurSelectedGridInfoList.Add(p);
                                                    break;
                                                }
                                            }

                                        }
                                    }
                                    // Logs each selected cabinet's routing as sender-port-connect.
                                    foreach (var item in CurSelectedGridInfoList)
                                    {
                                        SystemLogCtrl.Info("选择了【" + item.SenderIndex + "-" + item.PortIndex + "-" + item.ConnectIndex + "】");
                                    }

                                }
                            }
                            else
                            {
                                SystemLogCtrl.Info("箱体宽高为0");
                            }

                        }
                        finally
                        {
                            // Runs even if the selection step throws. It resets the band to zero
                            // size, after which the capture and cursor clip are released.
                            DrawStart(e.Location);
                            doubleBufferPanel_Draw.Capture = false;
                            Cursor.Clip = Rectangle.Empty;
                            MouseSelect = false;
                        }
                        InvallidateDraw(false);
                    }
                    else
                    {
                        InvallidateDraw(false);
                    }
                }
            }
            // Reached with MouseSelect still set when a button other than the left one is released
            // during a rubber band. The band then ends without changing the selection.
            if (MouseSelect)
            {
                DrawStart(e.Location);
                doubleBufferPanel_Draw.Capture = false;
                Cursor.Clip = Rectangle.Empty;
                MouseSelect = false; //选择鼠标不进行拖动的状态
            }
        }
        #endregion
        #region private void doubleBufferPanel_Draw_MouseClick(object sender, MouseEventArgs e)
        private void doubleBufferPanel_Draw_MouseClick(object sender, MouseEventArgs e)
        {
            // Forwards the panel's click, in panel-pixel coordinates, to GridMouseClick
            // subscribers.
            GridMouseClick?.Invoke(sender, e);

        }

        #endregion

        #region private void doubleBufferPanel_Draw_MouseDoubleClick(object sender, MouseEventArgs e)
        private void doubleBufferPanel_Draw_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region private void doubleBufferPanel_Draw_MouseLeave(object sender, EventArgs e) 
        private void doubleBufferPanel_Draw_MouseLeave(object sender, EventArgs e)
        {
            // Writes back the remembered scroll position when the pointer leaves the panel.
            if (this.AutoScrollPosition != new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll))
            {
                this.AutoScrollPosition = new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll);
            }
        }
        #endregion

        #region private void doubleBufferPanel_Draw_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        /// <summary>
        /// Key values 38, 40, 37 and 39 nudge the selection one panel unit in the direction given
        /// by KeyData, and key value 46 removes the selected cabinets. Nothing happens when the
        /// control has no cabinets.
        /// </summary>
        private void doubleBufferPanel_Draw_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (_curGridInfoList != null && _curGridInfoList.Count > 0)
            {
                if (e.KeyValue == 38
                    || e.KeyValue == 40
                    || e.KeyValue == 37
                    || e.KeyValue == 39)
                {
                    if (CurSelectedGridInfoList != null && CurSelectedGridInfoList.Count > 0)
                    {
                        var rect = GetDrawZoonSize(CurSelectedGridInfoList);
                        rect = getRect(rect);
                        // The move is refused for the whole selection when its scaled bounds would
                        // cross a panel edge. For example, at scale 2 a selection with pixel left
                        // 1 cannot move left, since 1 - 2 is below 0. A key held with a modifier
                        // changes KeyData, so no direction matches and nothing moves.
                        if (e.KeyData == Keys.Left && (-1 * _lengthForOnePixel + rect.Left < 0))
                        {
                            return;
                        }
                        if (e.KeyData == Keys.Up && (-1 * _lengthForOnePixel + rect.Top < 0))
                        {
                            return;
                        }
                        if (e.KeyData == Keys.Right && ((1 * _lengthForOnePixel + rect.Right) > this.doubleBufferPanel_Draw.ClientRectangle.Width))
                        {
                            return;
                        }
                        if (e.KeyData == Keys.Down && ((1 * _lengthForOnePixel + rect.Bottom) > this.doubleBufferPanel_Draw.ClientRectangle.Height))
                        {
                            return;
                        }
                        for (int i = 0; i < CurSelectedGridInfoList.Count(); i++)
                        {
                            Rectangle rectInfo = CurSelectedGridInfoList[i].Region;
                            if (e.KeyData == Keys.Up)
                            {
                                MoveY(ref rectInfo, -1);
                            }
                            else if (e.KeyData == Keys.Down)
                            {
                                MoveY(ref rectInfo, 1);
                            }
                            else if (e.KeyData == Keys.Left)
                            {
                                MoveX(ref rectInfo, -1);
                            }
                            else if (e.KeyData == Keys.Right)
                            {
                                MoveX(ref rectInfo, 1);
                            }
                            CurSelectedGridInfoList[i].Region = rectInfo;
                        }
                        // Only the visible window is invalidated, without Update, so the repaint
                        // waits for the message loop.
                        var currentView = new Rectangle(this.HorizontalScroll.Value, this.VerticalScroll.Value, this.ClientRectangle.Width, this.ClientRectangle.Height);

                        //增量更新
                        SystemLogCtrl.Debug("!!!!!!键盘移动-界面刷新!!!!!!");
                        SystemLogCtrl.Debug("当前箱体面板>>>" +
                            "this.Width:" + this.Width + ";" +
                            "this.Height" + this.Height
                            );
                        SystemLogCtrl.Debug("当前箱体面板>>>" +
                            "this.doubleBufferPanel_Draw.Width:" + this.doubleBufferPanel_Draw.Width + ";" +
                            "this.doubleBufferPanel_Draw.Height" + this.doubleBufferPanel_Draw.Height
                            );
                        SystemLogCtrl.Debug("键盘选择矩形>>>" +
                            "currentView.X:" + currentView.X + ";" +
                            "currentView.Y" + currentView.Y + ";" +
                            "currentView.Width:" + currentView.Width + ";" +
                            "currentView.Height:" + currentView.Height
                            );
                        SystemLogCtrl.Debug("键盘选择矩形>>>" +
                            "currentView.Top:" + currentView.Top + ";" +
                            "currentView.Left" + currentView.Left + ";" +
                            "currentView.Right:" + currentView.Right + ";" +
                            "currentView.Bottom:" + currentView.Bottom
                            );
                        this.doubleBufferPanel_Draw.Invalidate(currentView);

                    }
                }
                else if (e.KeyValue == 46)
                {
                    // Passing the selection by ref makes RemoveGridInfoList clear it. Renumbering
                    // then runs once more here, and focus moves to the last remaining cabinet.
                    RemoveGridInfoList(ref CurSelectedGridInfoList);
                    if (IsAutoOrderLine)
                    {
                        AutoOrderLine();
                    }
                    if (CurGridInfoList != null && CurGridInfoList.Count > 0)
                    {
                        CurFocusedGridInfo = _curGridInfoList.LastOrDefault();
                    }
                    InvallidateDraw(false);
                }
            }

        }
        #endregion

        #region private void doubleBufferPanel_Draw_MouseEnter(object sender, EventArgs e) 
        /// <summary>
        /// Focusing the panel on entry lets it receive key events. Focusing can scroll it into
        /// view, so the remembered scroll position is restored afterwards.
        /// </summary>
        private void doubleBufferPanel_Draw_MouseEnter(object sender, EventArgs e)
        {
            doubleBufferPanel_Draw.Focus();
            if (this.AutoScrollPosition != new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll))
            {
                this.AutoScrollPosition = new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll);
            }
        }
        #endregion
        /// <summary>
        /// Scroll offsets remembered from the control's Scroll event and from plain wheel events.
        /// Many handlers write them back into AutoScrollPosition to keep the view steady.
        /// </summary>
        private int doubleBufferPanelHorizontalScroll;
        private int doubleBufferPanelVerticalScroll;
        #region  private void doubleBufferPanel_Draw_Scroll(object sender, ScrollEventArgs e)
        /// <summary>
        /// Resizes the panel and invalidates the visible window, without forcing an immediate
        /// paint.
        /// </summary>
        private void doubleBufferPanel_Draw_Scroll(object sender, ScrollEventArgs e)
        {
            SetDrawPannelSize();
            var currentView = new Rectangle(this.HorizontalScroll.Value, this.VerticalScroll.Value, this.ClientRectangle.Width, this.ClientRectangle.Height);

            SystemLogCtrl.Debug("!!!!!!滚轮移动-界面刷新!!!!!!");
            SystemLogCtrl.Debug("当前面板>>>" +
                "this.Width:" + this.Width + ";" +
                "this.Height" + this.Height
                );
            SystemLogCtrl.Debug("当前箱体面板>>>" +
                "this.doubleBufferPanel_Draw.Width:" + this.doubleBufferPanel_Draw.Width + ";" +
                "this.doubleBufferPanel_Draw.Height" + this.doubleBufferPanel_Draw.Height
                );
            SystemLogCtrl.Debug("选择矩形>>>" +
                "currentView.X:" + currentView.X + ";" +
                "currentView.Y" + currentView.Y + ";" +
                "currentView.Width:" + currentView.Width + ";" +
                "currentView.Height:" + currentView.Height
                );
            SystemLogCtrl.Debug("选择矩形>>>" +
                "currentView.Top:" + currentView.Top + ";" +
                "currentView.Left" + currentView.Left + ";" +
                "currentView.Right:" + currentView.Right + ";" +
                "currentView.Bottom:" + currentView.Bottom
                );
            //增量更新
            this.doubleBufferPanel_Draw.Invalidate(currentView);
        }

        /// <summary>
        /// Records the new scroll position for later restores.
        /// </summary>
        private void ComplexDragScreenRectangleGrid_Scroll(object sender, ScrollEventArgs e)
        {
            doubleBufferPanelHorizontalScroll = this.HorizontalScroll.Value;
            doubleBufferPanelVerticalScroll = this.VerticalScroll.Value;
        }

        #endregion
        /// <summary>
        /// Recomputes the panel size so the panel does not stay smaller than the control.
        /// </summary>
        private void ComplexDragScreenRectangleGrid_SizeChanged(object sender, EventArgs e)
        {
            SetDrawPannelSize();
        }
        private void DragScreenRectangleGrid_Load(object sender, EventArgs e)
        {
            if (this.AutoScrollPosition != new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll))
            {
                this.AutoScrollPosition = new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll);
            }
        }

        private void ComplexDragScreenRectangleGrid_Paint(object sender, PaintEventArgs e)
        {
            // BackColor is set to green on every paint, replacing any value a caller assigned.
            this.BackColor = Color.Green;
            var vScroll = this.VerticalScroll.Value;
            var hScroll = this.HorizontalScroll.Value;

            try
            {
                if (_lengthForOnePixel >= 1)
                {
                    var hBitMap = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
                    var hGraph = Graphics.FromImage(hBitMap);

                    var yRem = vScroll % (int)_lengthForOnePixel;
                    do
                    {
                        hGraph.DrawLine(_gridEdgeLinePen
                                       , 0, yRem
                                       , this.ClientRectangle.Width, yRem);
                        yRem += (int)_lengthForOnePixel;
                    } while (yRem < this.ClientRectangle.Height);

                    var xRem = hScroll % (int)_lengthForOnePixel;
                    do
                    {
                        hGraph.DrawLine(_gridEdgeLinePen
                                       , xRem, 0
                                       , xRem, this.ClientRectangle.Height);
                        xRem += (int)_lengthForOnePixel;
                    } while (xRem < this.ClientRectangle.Width);
                    e.Graphics.DrawImage(hBitMap, 0, 0);
                    hGraph.Dispose();
                    hBitMap.Dispose();
                }
            }
            finally
            {
                e.Graphics.Flush();
            }
            if (this.AutoScrollPosition != new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll))
            {
                this.AutoScrollPosition = new Point(doubleBufferPanelHorizontalScroll, doubleBufferPanelVerticalScroll);
            }
        }

        /// <summary>
        /// Reports arrow keys as handled, with or without modifiers, so they are not used for focus
        /// navigation. The panel's PreviewKeyDown handler receives them before this runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            Keys i = keyData & Keys.KeyCode;
            if (i == Keys.Up || i == Keys.Left || i == Keys.Right || i == Keys.Down)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 组件设计器生成的代码
        private IContainer components = null;
        private ContextMenuStrip customContextMenuStrip;
        private ToolStripMenuItem toolUpdateHub;
        private DoubleBufferPanel doubleBufferPanel_Draw;
        private static int DrawZoonSizeOffset = 100;

        /// <summary>
        /// Releases the designer container, which owns the context menu, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the inner DoubleBufferPanel at the origin with the same 346 by 342 size as the
        /// control and wires its paint, mouse, scroll and preview-key handlers. The control scrolls
        /// over that panel through AutoScroll.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.customContextMenuStrip = new ContextMenuStrip(this.components);
            this.toolUpdateHub = new ToolStripMenuItem();
            this.doubleBufferPanel_Draw = new DoubleBufferPanel();
            this.customContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // customContextMenuStrip
            // 
            this.customContextMenuStrip.ImageScalingSize = new Size(24, 24);
            this.customContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolUpdateHub});
            this.customContextMenuStrip.Name = "customContextMenuStrip";
            this.customContextMenuStrip.Size = new Size(137, 26);
            // 
            // toolUpdateHub
            // 
            this.toolUpdateHub.Name = "toolUpdateHub";
            this.toolUpdateHub.Size = new Size(136, 22);
            this.toolUpdateHub.Text = "更改Hub口";
            // 
            // doubleBufferPanel_Draw
            // 
            this.doubleBufferPanel_Draw.BackColor = Color.Transparent;
            this.doubleBufferPanel_Draw.Location = new Point(0, 0);
            this.doubleBufferPanel_Draw.Margin = new Padding(3, 2, 3, 2);
            this.doubleBufferPanel_Draw.Name = "doubleBufferPanel_Draw";
            this.doubleBufferPanel_Draw.Size = new Size(346, 342);
            this.doubleBufferPanel_Draw.TabIndex = 0;
            this.doubleBufferPanel_Draw.Scroll += new ScrollEventHandler(this.doubleBufferPanel_Draw_Scroll);
            this.doubleBufferPanel_Draw.Paint += new PaintEventHandler(this.doubleBufferPanel_Draw_Paint);
            this.doubleBufferPanel_Draw.MouseClick += new MouseEventHandler(this.doubleBufferPanel_Draw_MouseClick);
            this.doubleBufferPanel_Draw.MouseDown += new MouseEventHandler(this.doubleBufferPanel_Draw_MouseDown);
            this.doubleBufferPanel_Draw.MouseEnter += new EventHandler(this.doubleBufferPanel_Draw_MouseEnter);
            this.doubleBufferPanel_Draw.MouseLeave += new EventHandler(this.doubleBufferPanel_Draw_MouseLeave);
            this.doubleBufferPanel_Draw.MouseMove += new MouseEventHandler(this.doubleBufferPanel_Draw_MouseMove);
            this.doubleBufferPanel_Draw.MouseUp += new MouseEventHandler(this.doubleBufferPanel_Draw_MouseUp);
            this.doubleBufferPanel_Draw.PreviewKeyDown += new PreviewKeyDownEventHandler(this.doubleBufferPanel_Draw_PreviewKeyDown);
            // 
            // ComplexDragScreenRectangleGrid
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.doubleBufferPanel_Draw);
            this.DoubleBuffered = true;
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "ComplexDragScreenRectangleGrid";
            this.Size = new Size(346, 342);
            this.Load += new EventHandler(this.DragScreenRectangleGrid_Load);
            this.Scroll += new ScrollEventHandler(this.ComplexDragScreenRectangleGrid_Scroll);
            this.SizeChanged += new EventHandler(this.ComplexDragScreenRectangleGrid_SizeChanged);
            this.Paint += new PaintEventHandler(this.ComplexDragScreenRectangleGrid_Paint);
            this.customContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
