/*
 * Hosts a list of rectangular grid records, each with a region in unscaled units plus sender, port
 * and connect indices, and paints them on a double-buffered inner panel at LengthForOnePixel
 * pixels per unit, with state colours, labels, optional module cells, optional chain lines between
 * grids sharing a sender and port, and an optional ruler. Callers fill and edit the list through
 * the Add, Set, Reset and Remove methods, then call InvallidateDraw, which sizes the panel from
 * the grids' bounds before repainting. Mouse handlers hit-test by scaling each region, keep
 * _selectedGridIndex in step and raise the Grid events with clones of the hit record. A drag runs
 * in a fixed order: MouseDown picks _dragGrid and builds the snapping service, MouseMove moves and
 * snaps that record and repaints locally, and MouseUp reports the final position and clears the
 * drag state; arrow keys move the selected grid one unit at a time.
 */
using Nova.Control.Adsorption;
using Nova.Control.DoubleBufferControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Nova.Control
{
    public partial class DragScreenRectangleGrid : UserControl
    {
        //控件大小
        private static Size ProposedSize = Size.Empty;
        /// <summary>
        /// Text drawn in place of a grid's name when that name is null or empty.
        /// </summary>
        private static String DefaultName = "?";
        /// <summary>
        /// Extra pixels added to the draw panel's width and height beyond the scaled far edges of
        /// all grids, so there is empty room past the rightmost and bottom grids to drag into.
        /// </summary>
        private static int DrawZoonSizeOffset = 100;

        /// <summary>
        /// Smallest width and height, in unscaled units, that the edge-drag helpers leave a
        /// rectangle with.
        /// </summary>
        private readonly int MIN_WIDTH = 5;//grid最小移动距离
        private readonly int MIN_HEIGHT = 5;
        //选中状态Grid Style
        private RectGridStyle _selectedStyle = null;
        //滑过状态时Grid Style
        private RectGridStyle _focusStyle = null;
        //一般状态Gird Style
        private RectGridStyle _normalStyle = null;
        //控件是否相应Grid的选中状态
        private bool _isCanSelect = false;
        //是否绘制各Module之间有连线
        public bool IsConnectLine = true;
        /// <summary>
        /// Returns the style object itself, not a copy, so a caller can change its colours or font
        /// and the next paint picks them up.
        /// </summary>
        public RectGridStyle SelectedStyle
        {
            get
            {
                return _selectedStyle;
            }
        }

        /// <summary>
        /// Style used for the grid at _focusGridIndex; like SelectedStyle, the live object is
        /// returned.
        /// </summary>
        public RectGridStyle FocusStyle
        {
            get
            {
                return _focusStyle;
            }
        }

        /// <summary>
        /// Style for grids that are neither selected nor focused; only its border, font and text
        /// colours are used, since the fill comes from each grid's own BackgroundColor.
        /// </summary>
        public RectGridStyle NormalStyle
        {
            get
            {
                return _normalStyle;
            }
        }
        //设置默认的Grid Size
        private Size _gridDefaultSize = new Size(100, 100);
        /// <summary>
        /// Size used by AddDefaultSizeGrid and restored by ResetGridInfo and ResetAllGridInfo;
        /// changing it doesn't resize grids that already exist.
        /// </summary>
        public Size DefaultGridSize
        {
            get
            {
                return _gridDefaultSize;
            }
            set
            {
                _gridDefaultSize = value;
            }
        }

        /// <summary>
        /// 获取控件是否可以响应Gird的选中状态
        /// </summary>
        public bool IsCanSelect
        {
            // The constructor sets this true. When false, MouseDown still raises GridMouseDown but
            // doesn't change the selection, and PreviewKeyDown ignores arrow keys.
            get
            {
                return _isCanSelect;
            }
        }

        /// <summary>
        /// Master list of grid records in unscaled units. List order is paint order and hit-test
        /// priority, and every stored index (selected, focus, operate) is a position in this list,
        /// so removals must shift those indices.
        /// </summary>
        private List<DragRectGridInfo> _curGridInfoList = null;

        //当前选中的record信息
        private int _selectedGridIndex = -1;
        /// <summary>
        /// Index drawn with FocusStyle, -1 for none; RemoveGrid shifts it and MouseLeave clears it.
        /// </summary>
        private int _focusGridIndex = -1;
        //设置Grid显示
        //边框color
        private Pen _gridBorderLinePen = new Pen(Color.Black, 2);
        /// <summary>
        /// These drawing objects are disposed and recreated on every DrawGrid call to match that
        /// grid's state, so the values set here only seed the first disposal.
        /// </summary>
        private SolidBrush _gridBrush = new SolidBrush(Color.Green);
        private Font _gridNameFont = new Font("System", 10, FontStyle.Bold);
        private Font _gridPosFont = new Font("System", 6, FontStyle.Bold);
        private Color _gridNameForeColor = Color.Black;
        //边框内框颜色
        private Pen _gridEdgeLinePen = new Pen(Color.Silver, 2);
        //Grid Number color
        private Color _gridNumberColor = Color.Black;

        //描述显示content的区域
        private Rectangle _layoutUCRectF = Rectangle.Empty;

        //所有Grid的范围
        private Rectangle _allGridReion = Rectangle.Empty;

        //当前拖动的Grid
        private DragRectGridInfo _dragGrid = null;
        //拖动起始位置
        private Nullable<Point> _mouseDragStartPos = null;
        //当前操作的Grid索引
        private int _operateGridIndex = -1;
        //吸附服务
        private AdsorptionService _adsorptionService = null;

        /// <summary>
        /// 缩放比率
        /// </summary>
        private float _lengthForOnePixel = 1;
        /// <summary>
        /// Screen pixels per unscaled unit: every region is multiplied by it for painting and
        /// hit-testing, and mouse offsets are divided by it. Example: a grid at X = 200 with scale
        /// 0.5 is painted at pixel 100.
        /// </summary>
        public float LengthForOnePixel
        {
            get
            {
                return _lengthForOnePixel;
            }
            set
            {
                // Values outside (0, 2] are ignored without error and the previous scale stays;
                // for example 0 or 2.5 changes nothing.
                if (value <= 0 || value > 2)
                {
                    return;
                }
                _lengthForOnePixel = value;
                // Keeps GridAdsorb's scale in step first; InvallidateDraw then resizes the draw
                // panel for the new scale and repaints, and the ruler is repainted so its tick
                // spacing matches.
                GridAdsorb.LengthForOnePixel = _lengthForOnePixel;
                InvallidateDraw();
                if (panel_Ruler.Visible)
                {
                    panel_Ruler.Refresh();
                }
            }
        }


        /// <summary>
        /// 获取当前实时显示的GridInfo列表
        /// </summary>
        public List<DragRectGridInfo> CurGridInfoList
        {
            get
            {
                // Returns the live list, so a caller's edits act directly on what is painted and
                // hit-tested.
                return _curGridInfoList;
            }
        }

        /// <summary>
        /// Grid Index属性
        /// </summary>
        public int SelectedGridIndex
        {
            get
            {
                return _selectedGridIndex;
            }
            // Accepts any value with no range check, no GridSelectionChanged event and no repaint;
            // Paint draws no selected grid when the index is outside the list.
            set
            {
                _selectedGridIndex = value;
            }
        }

        /// <summary>
        /// 是否支持拖动Item表项
        /// </summary>
        [DefaultValue(false)]
        public bool IsSupportDragItem { get; set; }
        
        /// <summary>
        /// 赋予由 DoubleBufferControl.DoubleBufferPanel 派生的对象得图形缓冲区
        /// </summary>
        public DoubleBufferPanel DrawPannel
        {
            // Exposes the inner panel that grids are painted on; its client coordinates are the
            // scaled pixel space that hit tests use.
            get { return doubleBufferPanel_Draw; }
        }

        /// <summary>
        /// GridMouseDown 事件
        /// </summary>
        public event DragRectGridMouseEventHandler GridMouseDown = null;

        /// <summary>
        /// GridMouseUp 事件
        /// </summary>
        public event DragRectGridMouseEventHandler GridMouseUp = null;
        /// <summary>
        /// GridMouseDoubleCilick 事件
        /// </summary>
        public event DragRectGridMouseEventHandler GridMouseDoubleClick = null;

        /// <summary>
        /// GridPositonChanged 事件
        /// </summary>
        public event DragRectGridMouseEventHandler GridPositonChanged = null;

        /// <summary>
        /// GridSelectionChanged 事件
        /// </summary>
        public event EventHandler GridSelectionChanged = null;

        /// <summary>
        /// grid Clicke 事件
        /// </summary>
        public event MouseEventHandler GridMouseClick = null;

        /// <summary>
        /// Only the Load handler acts on this to hide the ruler, and the mouse-enter, mouse-leave
        /// and scroll handlers read it, so it has to be set before the control loads to take
        /// effect.
        /// </summary>
        [DefaultValue(false)]
        public bool IsShowRuler
        {
            get { return _isShowRuler; }
            set { _isShowRuler = value; }
        }
        private bool _isShowRuler = false;

        /// <summary>
        /// Fill colour used for every grid, whatever its state, when IsSupportDragItem is true; the
        /// default Transparent lets the panel show through.
        /// </summary>
        public Color ItemBackColor
        {
            get { return _itemBackColor; }
            set { _itemBackColor = value; }

        }
        private Color _itemBackColor = Color.Transparent;
        
        public DragScreenRectangleGrid()
        {
            // Builds the child panels and wires their event handlers before the styles and list
            // are set up.
            InitializeComponent();
            //双缓冲，防止控件闪烁
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            // An unbounded proposed size makes GetStrSize measure text without a width limit. The
            // field is static, so every instance assigns the same value.
            ProposedSize = new Size(Int32.MaxValue, Int32.MaxValue);
            _curGridInfoList = new List<DragRectGridInfo>();
            _selectedGridIndex = -1;
            _focusGridIndex = -1;
            _isCanSelect = true;

            // Three state styles: focus is gold with a dark green border, selected is cyan
            // (DrawGrid sets its border to yellow when drawing), normal has a black border. Each
            // gets its own 9-point bold font.
            _focusStyle = new RectGridStyle();
            _focusStyle.BackColor = Color.Gold;
            _focusStyle.BoardColor = Color.DarkGreen;
            _focusStyle.BoardWidth = 1;
            _focusStyle.NameForeColor = Color.Black;
            _focusStyle.GridNumberColor = Color.Blue;
            _focusStyle.GridFont = new Font("System", 9, FontStyle.Bold);

            _selectedStyle = new RectGridStyle();
            _selectedStyle.BackColor = Color.Cyan;
            _selectedStyle.BoardColor = Color.Blue;
            _selectedStyle.BoardWidth = 1;
            _selectedStyle.NameForeColor = Color.Blue;
            _selectedStyle.GridNumberColor = Color.Blue;
            _selectedStyle.GridFont = new Font("System", 9, FontStyle.Bold);

            _normalStyle = new RectGridStyle();
            _normalStyle.BackColor = Color.Wheat;
            _normalStyle.BoardColor = Color.Black;
            _normalStyle.BoardWidth = 1;
            _normalStyle.NameForeColor = Color.Black;
            _normalStyle.GridNumberColor = Color.Blue;
            _normalStyle.GridFont = new Font("System", 9, FontStyle.Bold);
        }

        /// <summary>
        /// 是否需要在双击时转到雪片加载界面
        /// </summary>
        private Boolean _is_PingBossReloadShow = false;
        
        /// <summary>
        /// Only read by PingBossReloadShowAux; it must be true before that call for the handlers to
        /// be detached.
        /// </summary>
        public Boolean IsPingBossReloadShow
        {
            get { return _is_PingBossReloadShow; }
            set { _is_PingBossReloadShow = value; }
        }

        /// <summary>
        /// 去掉双击转到雪片加载界面
        /// </summary>
        public void PingBossReloadShowAux()
        {
            // Detaches the mouse and key handlers that InitializeComponent attached to the draw
            // panel, leaving only Paint and Scroll, so grids are still drawn but clicks, drags,
            // arrow keys and double-clicks no longer raise any Grid event. Removing a handler that
            // isn't attached does nothing, so a repeat call has no further effect.
            if (IsPingBossReloadShow)
            {
                doubleBufferPanel_Draw.MouseClick -= new MouseEventHandler(doubleBufferPanel_Draw_MouseClick);            //鼠标点击事件
                doubleBufferPanel_Draw.MouseDoubleClick -= new MouseEventHandler(doubleBufferPanel_Draw_MouseDoubleClick);  //鼠标双击事件
                doubleBufferPanel_Draw.MouseDown -= new MouseEventHandler(doubleBufferPanel_Draw_MouseDown);                //鼠标按下事件
                doubleBufferPanel_Draw.MouseEnter -= new EventHandler(doubleBufferPanel_Draw_MouseEnter);                   //鼠标进入控件事件                
                doubleBufferPanel_Draw.MouseLeave -= new EventHandler(doubleBufferPanel_Draw_MouseLeave);                   //鼠标离开控件事件
                doubleBufferPanel_Draw.MouseMove -= new MouseEventHandler(doubleBufferPanel_Draw_MouseMove);                //鼠标移动事件
                doubleBufferPanel_Draw.MouseUp -= new MouseEventHandler(doubleBufferPanel_Draw_MouseUp);                    //鼠标弹起事件
                doubleBufferPanel_Draw.PreviewKeyDown -= new PreviewKeyDownEventHandler(doubleBufferPanel_Draw_PreviewKeyDown); //键盘按下事件
            }
        }

        private void DragScreenRectangleGrid_Load(object sender, EventArgs e)
        {
            // Without a ruler, the ruler panel stops painting and is hidden, and the draw panel
            // moves from (30,30), where the designer puts it to clear the ruler strips, to the
            // origin.
            if (!_isShowRuler)
            {
                panel_Ruler.Paint -= new PaintEventHandler(panel_Ruler_Paint);
                panel_Ruler.Visible = false;
                doubleBufferPanel_Draw.Location = new Point(0, 0);
            }
        }

        /// <summary>
        /// 添加一个默认尺寸的Grid
        /// </summary>
        /// <param name="gridLocation"></param>
        /// <returns></returns>
        public bool AddDefaultSizeGrid(Point gridLocation)
        {
            // The location is in unscaled units. Sender, port and connect values aren't set here
            // and the name is empty, which paints as "?". Nothing is redrawn; call InvallidateDraw
            // afterwards. The result is always true.
            DragRectGridInfo gridInfo = new DragRectGridInfo();            
            gridInfo.Name = "";            
            gridInfo.Region = new Rectangle(gridLocation.X, gridLocation.Y, _gridDefaultSize.Width, _gridDefaultSize.Height);
            gridInfo.CustomObj = null;

            _curGridInfoList.Add(gridInfo);
            
            return true;
        }

        /// <summary>
        /// 添加一个Grd
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="gridRect"></param>
        /// <param name="customObj"></param>
        /// <returns></returns>
        public bool AddGrid(string name, byte senderIndex, byte portIndex, UInt16 connectIndex, bool taginfo, Color tagInfo_Color, Rectangle gridRect, object customObj, Color? backgroundColor = null, bool? isShowModle = null, List<ModuleInfo> moduleInfos = null)
        {
            // Appends without repainting and always returns true. Optional values apply only when
            // given: backgroundColor replaces the record's default fill, and moduleInfos is stored
            // only when isShowModle is true and the list is non-null.
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            gridInfo.Name = name;
            gridInfo.SenderIndex = senderIndex;
            gridInfo.PortIndex = portIndex;
            gridInfo.ConnectIndex = connectIndex;
            gridInfo.TagInfo = taginfo;
            gridInfo.TagInfo_Color = tagInfo_Color;

            gridInfo.Region = gridRect;
            gridInfo.CustomObj = customObj;
            if (backgroundColor != null)
            {
                gridInfo.BackgroundColor = (Color)backgroundColor;
            }
            if (isShowModle != null)
            {
                gridInfo.IsShowModule = (bool)isShowModle;
                if ((bool)isShowModle && moduleInfos != null)
                {
                    gridInfo.ModuleInfos = moduleInfos;   
                }
            }

            _curGridInfoList.Add(gridInfo);

            return true;
        }


        /// <summary>
        /// 获取index的grid信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="gridInfo"></param>
        /// <returns></returns>
        public bool GetGridValidInfo(int index, out DragRectGridInfo gridInfo)
        {
            // The list is left untouched; a clone is returned, or null with false when the index
            // is past the end.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                gridInfo = null;
                return false;
            }

            // The clone's region is made relative to the top-left of _allGridReion, which is
            // recomputed only by GetDrawZoonSize during a resize or redraw. Example: bounds
            // starting at (10,10) turn a grid at (50,200) into (40,190).
            gridInfo = (DragRectGridInfo)_curGridInfoList[index].Clone();
            gridInfo.Region.X -= _allGridReion.X;
            gridInfo.Region.Y -= _allGridReion.Y;
            return true;
        }

        /// <summary>
        /// 获取index的grid信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="gridInfo"></param>
        /// <returns></returns>
        public bool GetGridInfo(int index, out DragRectGridInfo gridInfo)
        {
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                gridInfo = null;
                return false;
            }

            // Unlike GetGridValidInfo, the clone keeps the stored region with no shift.
            gridInfo = (DragRectGridInfo)_curGridInfoList[index].Clone();
            return true;
        }

        /// <summary>
        /// 移除指定grid
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool RemoveGrid(int index)
        {
            // An out-of-range index or missing list changes nothing and still returns true.
            if (_curGridInfoList == null || index < 0 || index >= _curGridInfoList.Count)
            {
                return true;
            }

            _curGridInfoList.RemoveAt(index);

            // Later grids shift down by one, so stored indices are adjusted to keep pointing at
            // the same grid. Example: selected 3, remove index 1, selected becomes 2.
            // GridSelectionChanged fires, with null sender and args, only when the removed grid
            // was the selected one.
            if (_selectedGridIndex == index)
            {
                _selectedGridIndex = -1;
                if (GridSelectionChanged != null)
                {
                    GridSelectionChanged(null, null);
                }
            }
            else if (_selectedGridIndex > index)
            {
                _selectedGridIndex--;
            }
            if (_focusGridIndex == index)
            {
                _focusGridIndex = -1;
            }
            else if (_focusGridIndex > index)
            {
                _focusGridIndex--;
            }
            return true;
        } 
        

        /// <summary>
        /// 设置Grid信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="gridSize"></param>
        /// <param name="customObj"></param>
        /// <returns></returns>
        public bool SetGridInfo(int index, string name, byte senderIndex, byte portIndex, UInt16 connectIndex, UInt16 x, UInt16 y, Size gridSize, object customObj)
        {
            // Overwrites name, geometry, sender, port, connect and custom object in place; tag,
            // background and module data are kept. x and y are UInt16, so a position lies between
            // 0 and 65535. No repaint happens here.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                return false;
            }            
            _curGridInfoList[index].Name = name;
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

        /// <summary>
        /// 重置当前Grid信息
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool ResetGridInfo(int index)
        {
            // Clears name and custom object and restores the default size, but keeps position and
            // the sender, port and connect values, so the grid stays in its chain.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                return false;
            }

            _curGridInfoList[index].Name = "";
            _curGridInfoList[index].Region.Width = _gridDefaultSize.Width;
            _curGridInfoList[index].Region.Height = _gridDefaultSize.Height;
            _curGridInfoList[index].CustomObj = null;

            return true;
        }

        /// <summary>
        /// 重置全部Grid信息
        /// </summary>
        /// <returns></returns>
        public bool ResetAllGridInfo()
        {
            // Applies the same reset as ResetGridInfo to each grid; an empty or missing list is
            // fine and the result is always true.
            if (_curGridInfoList != null && _curGridInfoList.Count > 0)
            {
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    _curGridInfoList[i].Name = "";
                    _curGridInfoList[i].Region.Width = _gridDefaultSize.Width;
                    _curGridInfoList[i].Region.Height = _gridDefaultSize.Height;
                    _curGridInfoList[i].CustomObj = null;
                }
            }
            return true;
        }

        public void DeleteAllGrid()
        {
            // Clears the list but keeps the list object, so references from CurGridInfoList stay
            // valid.
            if (_curGridInfoList != null)
            {
                _curGridInfoList.Clear();
            }
            _selectedGridIndex = -1;
            _focusGridIndex = -1;
            // GridSelectionChanged fires even when nothing was selected. Nothing is repainted; the
            // next InvallidateDraw also shrinks the panel, since the bounds of an empty list are
            // (0,0,0,0).
            if (GridSelectionChanged != null)
            {
                GridSelectionChanged(null, null);
            }
        }

        public void InvallidateDraw()
        {
            // The panel is resized first so it has room for grids that moved or grew before
            // Refresh repaints it at once.
            GetDrawPannelSize();
            doubleBufferPanel_Draw.Refresh();
        }

        public void InvaChangeNameShow(string _width, string _height)
        {
            // Rebuilds every name as "sender-port-connect,widthLabel：W,heightLabel：H" from the
            // current region, replacing any custom name, then redraws. Example: sender 1, port 2,
            // connect 3, labels "W" and "H", a 100×50 region gives "1-2-3,W：100,H：50". The lock
            // only coordinates with code that also locks on this list.
            lock (_curGridInfoList)
            {
                foreach (DragRectGridInfo item in _curGridInfoList)
                {
                    item.Name = item.SenderIndex.ToString() + "-" + item.PortIndex.ToString() + "-" + item.ConnectIndex.ToString() + "," + _width + "：" + (item.Region.Width).ToString()
                        + "," + _height + "：" + (item.Region.Height).ToString();
                }

                InvallidateDraw();
            }
        }
        /// <summary>
        /// 画布局图
        /// </summary>
        /// <param name="g"></param>
        private void DrawGrid(Graphics drawZoonGraphic, int gridIndex, String name, Point pos, RectangleF rectF, Boolean tag, Color tagInfoColor)
        {
            // Paints one grid: optional module cells, the fill, a border and inner edge kept
            // inside rectF, an optional star tag, then a centred label whose content depends on
            // the scale. rectF is already scaled, while pos is the unscaled location shown as
            // text.
            if (_lengthForOnePixel <= 0)
            {
                return;
            }
            // Disposes the previous call's objects and makes new ones for this grid's state;
            // selected takes priority over focus. The selected branch sets SelectedStyle's border
            // colour to yellow each time before building the pen.
            _gridBorderLinePen.Dispose();
            _gridBrush.Dispose();
            _gridNameFont.Dispose();
            if (_selectedGridIndex == gridIndex)
            {
                _selectedStyle.BoardColor = Color.Yellow;
                _gridBorderLinePen = new Pen(_selectedStyle.BoardColor, _selectedStyle.BoardWidth);
                _gridBrush = new SolidBrush(_selectedStyle.BackColor);
                _gridNameFont = (Font)_selectedStyle.GridFont.Clone();
                _gridNameForeColor = _selectedStyle.NameForeColor;
                _gridNumberColor = _selectedStyle.GridNumberColor;
            }
            else if (_focusGridIndex == gridIndex)
            {
                _gridBorderLinePen = new Pen(_focusStyle.BoardColor, _focusStyle.BoardWidth);
                _gridBrush = new SolidBrush(_focusStyle.BackColor);
                _gridNameFont = (Font)_focusStyle.GridFont.Clone();
                _gridNameForeColor = _focusStyle.NameForeColor;
                _gridNumberColor = _focusStyle.GridNumberColor;
            }
            else
            {
                _gridBorderLinePen = new Pen(_normalStyle.BoardColor, _normalStyle.BoardWidth);
                // Normal grids fill with their own BackgroundColor rather than
                // NormalStyle.BackColor.
                _gridBrush = new SolidBrush(_curGridInfoList[gridIndex].BackgroundColor);
                _gridNameFont = (Font)_normalStyle.GridFont.Clone();
                _gridNameForeColor = _normalStyle.NameForeColor;
                _gridNumberColor = _normalStyle.GridNumberColor;
            }

            // Each module is filled with its own colour, outlined with the current state's border
            // pen and labelled in blue at its centre, before the grid's own fill is drawn.
            if (_curGridInfoList[gridIndex].IsShowModule)
            {
                _curGridInfoList[gridIndex].ModuleInfos.ForEach(module =>
                {
                    float x = (rectF.X + module.ModulsePos.X) * _lengthForOnePixel;
                    float y = (rectF.Y + module.ModulsePos.Y) * _lengthForOnePixel;
                    float width = module.ModulsePos.Width * _lengthForOnePixel;
                    float height = module.ModulsePos.Height * _lengthForOnePixel;

                    using (SolidBrush moduleBrush = new SolidBrush(module.BackgroundColor))
                    {
                        drawZoonGraphic.FillRectangle(moduleBrush, x, y, width, height);
                    }
                    drawZoonGraphic.DrawRectangle(_gridBorderLinePen, x + _gridBorderLinePen.Width / 2f, y + _gridBorderLinePen.Width / 2f, width - _gridBorderLinePen.Width, height - _gridBorderLinePen.Width);

                    DrawStrForCenter(drawZoonGraphic, module.Text, _gridNameFont, Color.Blue, new RectangleF(x, y, width, height));
                });
            }

            // With dragging enabled, every grid is filled with ItemBackColor inset by one pixel,
            // so the state fill colour isn't used and only the border shows the state.
            if (IsSupportDragItem)
            {
                using (SolidBrush itemBrush = new SolidBrush(_itemBackColor))
                {
                    drawZoonGraphic.FillRectangle(itemBrush, rectF.X + 1, rectF.Y + 1, rectF.Width - 2, rectF.Height - 2);
                }
            }
            else
            {
                drawZoonGraphic.FillRectangle(_gridBrush, rectF.X, rectF.Y, rectF.Width, rectF.Height);
            }
            // A pen of width w strokes centred on its path, so insetting by w/2 and shrinking by w
            // keeps the stroke inside rectF. The silver edge sits just inside that: with border 1
            // and edge 2, its path starts at X + 2 with width W − 4.
            drawZoonGraphic.DrawRectangle(_gridBorderLinePen, rectF.X + _gridBorderLinePen.Width / 2, rectF.Y + _gridBorderLinePen.Width / 2, rectF.Width - _gridBorderLinePen.Width, rectF.Height - _gridBorderLinePen.Width);
            drawZoonGraphic.DrawRectangle(_gridEdgeLinePen, rectF.X + _gridBorderLinePen.Width + _gridEdgeLinePen.Width / 2, rectF.Y + _gridBorderLinePen.Width + _gridEdgeLinePen.Width / 2,
                                                            rectF.Width - _gridBorderLinePen.Width * 2 - _gridEdgeLinePen.Width, rectF.Height - _gridBorderLinePen.Width * 2 - _gridEdgeLinePen.Width);

            // The star is drawn at the top-right of an 18-pixel band starting 2 pixels below the
            // grid's top, and only when its measured size is under half the grid's width and
            // height, so small grids show no star.
            if (tag)
            {
                //display type of a box tag information
                using (Font tagInfoFont = new Font("宋体", 13, FontStyle.Bold))
                {
                    StringFormat format = new StringFormat();
                    format.LineAlignment = StringAlignment.Near;
                    format.Alignment = StringAlignment.Far;

                    string tagStr = "☆";

                    RectangleF rf = new RectangleF((float)(rectF.X), (rectF.Y + 2), rectF.Width, 18);

                    SizeF sizeF = GetStrSize(drawZoonGraphic, tagStr, tagInfoFont);
                    if (sizeF.Width * 2 < rectF.Width && sizeF.Height * 2 < rectF.Height)
                    {
                        SolidBrush tagInfoForeBrush = new SolidBrush(tagInfoColor);
                        drawZoonGraphic.DrawString(tagStr, tagInfoFont, tagInfoForeBrush, rf, format);

                        tagInfoForeBrush.Dispose(); 
                    }
                    
                }
            }

            // Builds the label: the name, or "?" if empty, then the unscaled position "(X，Y)" only
            // when dragging is supported. Every ASCII comma, both the separator and any inside the
            // name, becomes a line break; the full-width comma in the position stays. Example:
            // name "A,B" at (10,20) gives the lines A, B and (10，20).
            StringBuilder tempBuilder = new StringBuilder();
            String gridName = string.IsNullOrEmpty(name) ? DefaultName : name;
            String strPos = IsSupportDragItem ? tempBuilder.AppendFormat("({0}，{1})", pos.X, pos.Y).ToString() : string.Empty;
            tempBuilder.Clear();
            String drawStr = tempBuilder.Append(gridName).Append(",").Append(strPos).Replace(",", Environment.NewLine).ToString();

            // Scale decides how much text fits: below 1.2 only the name up to its first comma is
            // used, with the position line added under it above 0.5 and left out at 0.5 or less;
            // from 1.2 up the full multi-line label is drawn. Example: at scale 1.0 the grid shows
            // "A" plus its position, at 1.5 all lines.
            if (_lengthForOnePixel < 1.2)
            {
                int commaIndex = gridName.IndexOf(',');
                string drawStrForChar = commaIndex >= 0 ? gridName.Substring(0, commaIndex) : gridName;
                //小于1.2 比较小的时候显示固定位置
                if (_lengthForOnePixel > 0.5)
                {
                    tempBuilder.Clear();
                    DrawStrForCenter(drawZoonGraphic, tempBuilder.AppendFormat("{0}{1}{2}", drawStrForChar, Environment.NewLine, strPos).ToString(), _gridNameFont, Color.Black, rectF);
                }
                else
                {
                    DrawStrForCenter(drawZoonGraphic, drawStrForChar, _gridNameFont, Color.Black, rectF);
                }
            }
            else
            {
                DrawStrForCenter(drawZoonGraphic, drawStr, _gridNameFont, Color.Black, rectF);
            }
        }

        /// <summary>
        /// 文字在绘制区域正中画出
        /// </summary>
        /// <param name="drawZoonGraphic"></param>
        /// <param name="drawStr"></param>
        /// <param name="drawFont"></param>
        /// <param name="foreColor"></param>
        /// <param name="drawRegion"></param>
        private void DrawStrForCenter(Graphics drawZoonGraphic, string drawStr, Font drawFont, Color foreColor, RectangleF drawRegion)
        {
            // TextRenderer draws with GDI, centred both ways and with no padding.
            // Rectangle.Ceiling rounds each of X, Y, width and height up, e.g. (10.2, 5.5, 20.1,
            // 10) becomes (11, 6, 21, 10).
            TextFormatFlags textFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
            Rectangle drawRect = Rectangle.Ceiling(drawRegion);//向上取整
            TextRenderer.DrawText(drawZoonGraphic, drawStr, drawFont, drawRect, foreColor, textFlags);
        }

        /// <summary>
        /// 文字画在左上角位置
        /// </summary>
        /// <param name="drawZoonGraphic"></param>
        /// <param name="drawStr"></param>
        /// <param name="drawFont"></param>
        /// <param name="foreColor"></param>
        /// <param name="drawRegion"></param>
        private void DrawStrForLeftTop(Graphics drawZoonGraphic, string drawStr, Font drawFont, Color foreColor, RectangleF drawRegion)
        {
            // Casting truncates each value toward zero, e.g. 10.8 becomes 10, unlike the rounding
            // up in DrawStrForCenter.
            TextFormatFlags textFlags = TextFormatFlags.NoPadding;
            Rectangle drawRect = new Rectangle((int)drawRegion.X, (int)drawRegion.Y,
                                                (int)drawRegion.Width, (int)drawRegion.Height);
            TextRenderer.DrawText(drawZoonGraphic, drawStr, drawFont, drawRect, foreColor, textFlags);
        }

        /// <summary>
        /// 获取字符串所占大小
        /// </summary>
        /// <param name="drawZoonGraphic"></param>
        /// <param name="drawStr"></param>
        /// <param name="drawFont"></param>
        /// <returns></returns>
        private SizeF GetStrSize(Graphics drawZoonGraphic, string drawStr, Font drawFont)
        {
            // Measures with the same GDI renderer and flags used for drawing, against the
            // unbounded ProposedSize, so the result is the unwrapped size of the string.
            TextFormatFlags textFlags = TextFormatFlags.NoPadding;
            return TextRenderer.MeasureText(drawZoonGraphic, drawStr, drawFont, ProposedSize, textFlags);
        }

        //获取当前Grid绘制的区域
        private void GetDrawPannelSize()
        {
            // Only the far edges count: width = Right × scale + 100 + rulerSize. Example: bounds
            // Right 150 at scale 0.5 give 75 + 100 + 30 = 205 pixels. The 30 is added even when
            // the ruler is hidden.
            GetDrawZoonSize();
            doubleBufferPanel_Draw.Width = (int)(_allGridReion.Right * _lengthForOnePixel + DrawZoonSizeOffset+rulerSize);
            doubleBufferPanel_Draw.Height = (int)(_allGridReion.Bottom * _lengthForOnePixel + DrawZoonSizeOffset+rulerSize);
        }

        //获取_allGridReion值
        private void GetDrawZoonSize()
        {
            // Minimums start from the first grid, but maximums start at 0, so Right and Bottom
            // never drop below 0; an empty list gives (0,0,0,0). Example: grids (10,10,100,100)
            // and (50,200,100,100) give (10,10,140,290).
            int minX = 0;
            int minY = 0;
            int maxX = 0;
            int maxY = 0;
            for (int i = 0; i < _curGridInfoList.Count; i++)
            {
                if (i == 0)
                {
                    minX = _curGridInfoList[i].Region.X;
                    minY = _curGridInfoList[i].Region.Y;
                }
                else
                {
                    minX = Math.Min(minX, _curGridInfoList[i].Region.X);
                    minY = Math.Min(minY, _curGridInfoList[i].Region.Y);
                }
                maxX = Math.Max(maxX, _curGridInfoList[i].Region.Right);
                maxY = Math.Max(maxY, _curGridInfoList[i].Region.Bottom);
            }
            _allGridReion = new Rectangle(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// 获取小像素对应的record信息索引
        /// </summary>
        /// <param name="pixelX"></param>
        /// <param name="pixelY"></param>
        /// <returns>index == -1， 表示没有映射出正确的索引</returns>
        private bool GetGridIndexByPixel(int pixelX, int pixelY, out int index)
        {
            // Pixels are draw-panel coordinates tested against each region scaled by
            // LengthForOnePixel. Searching from the end makes a later grid win where grids
            // overlap. Example: at scale 0.5, region (100,100,40,40) covers pixels 50 up to but
            // not including 70, so (60,60) hits it. On a miss the index stays -1 and false is
            // returned.
            index = -1;
            RectangleF rect;
            int len = _curGridInfoList.Count;

            for (int i = len - 1; i >= 0; i--)
            {
                rect = new RectangleF((_curGridInfoList[i].Region.X) * _lengthForOnePixel,
                               (_curGridInfoList[i].Region.Y) * _lengthForOnePixel,
                               _curGridInfoList[i].Region.Width * _lengthForOnePixel,
                               _curGridInfoList[i].Region.Height * _lengthForOnePixel);

                if (rect.Contains(pixelX, pixelY))
                {
                    index = i;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shifts X without letting it go below 0; positive moves have no upper limit. Example: X =
        /// 3 with −10 gives Max(−10, −3) = −3, so X becomes 0; at X = 0 any negative offset returns
        /// at once.
        /// </summary>
        private void MoveX(ref Rectangle rect, int offsetX)
        {
            if (rect.X == 0 && offsetX < 0)
            {
                return;
            }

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

        }

        /// <summary>
        /// Same rule as MoveX for Y: the top edge stops at 0 and downward moves are unlimited.
        /// </summary>
        private void MoveY(ref Rectangle rect, int offsetY)
        {
            if (rect.Y == 0 && offsetY < 0)
            {
                return;
            }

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
        }

        /// <summary>
        /// Moves the left edge with the right edge fixed: X grows by the offset and width shrinks
        /// by it. Rightward moves stop at MIN_WIDTH, leftward ones at X = 0. Example: X = 10, width
        /// 20, offset +30 gives Min(30, 15) = 15, so X = 25 and width 5.
        /// </summary>
        private void LeftDrag(ref Rectangle rect, int offsetX)
        {
            if (offsetX < 0 && rect.Left == 0)
            {
                return;
            }

            if (offsetX > 0 && rect.Width <= MIN_WIDTH)
            {
                return;
            }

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
        /// Moves the top edge with the bottom fixed, stopping at MIN_HEIGHT or Y = 0. Example: Y =
        /// 4, height 50, offset −10 gives Max(−10, −4) = −4, so Y = 0 and height 54.
        /// </summary>
        private void TopDrag(ref Rectangle rect, int offsetY)
        {
            if (offsetY < 0 && rect.Top == 0)
            {
                return;
            }

            if (offsetY > 0 && rect.Height <= MIN_HEIGHT)
            {
                return;
            }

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
        /// Moves the right edge, trimming so Right stays within this control's Width, compared
        /// directly with no scaling, then raising the width back to 5 if it fell below. Example:
        /// control width 300, X = 250, width 40, +30 gives width 70 and Right 320, trimmed to width
        /// 50.
        /// </summary>
        private void WidthDrag(ref Rectangle rect, int offsetX)
        {
            rect.Width += offsetX;
            if (rect.Right >= this.Width)
            {
                rect.Width -= (rect.Right - this.Width);
            }
            if (rect.Width < MIN_HEIGHT)//限制拖动后的最小宽高
            {
                rect.Width = MIN_WIDTH;
            }
        }

        /// <summary>
        /// Moves the bottom edge, trimming so Bottom stays within this control's Height and then
        /// raising the height to MIN_HEIGHT if needed. Example: control height 200, Y = 180, height
        /// 10, +30 gives Bottom 220, trimmed to height 20.
        /// </summary>
        private void HeightDrag(ref Rectangle rect, int offsetY)
        {
            rect.Height += offsetY;
            if (rect.Bottom >= this.Height)
            {
                rect.Height -= (rect.Bottom - this.Height);
            }
            if (rect.Height < MIN_HEIGHT)//限制拖动后的最小宽高
            {
                rect.Height = MIN_HEIGHT;
            }
        }

        //在布局图绘制之间的连线
        private Boolean UpdateConnectLine(Graphics graphics)
        {
            // Groups grids by "sender-port" and, for each group with more than one grid, draws
            // lines between grid centres in ConnectIndex order, an arrow on each segment and S/E
            // markers on the first and last grids. Lines are drawn after all grids, so they lie on
            // top.
            Dictionary<string, List<DragRectGridInfo>> scanerInfoList;
            FindAllScanerInfoList(out scanerInfoList);

            int senderNum = 0;
            int portNum = 0;
            int colorNo =0;
            int length = 16;
            Color clr = Color.Black;
            int height = 0;
            int width = 0;
            int offset = 0;
            int startY=0;

            if (scanerInfoList != null && scanerInfoList.Count > 0)
            {
                foreach (string key in scanerInfoList.Keys)
                {
                    ParseSenderPort(key, out senderNum, out portNum);
                    // Skips the "0-0" key, any key with sender or port 255, and single-grid
                    // groups. Example: keys "0-0", "255-1" and "2-255" draw nothing.
                    if (key != GetSenderPortStr(0, 0) && senderNum != 255 && portNum != 255 && scanerInfoList[key].Count > 1)
                    {                      
                        //对接收卡相同端口号的grid按照离屏号大小正序排序
                        scanerInfoList[key].Sort(((DragRectGridInfo first, DragRectGridInfo second) =>
                        {
                            // Ascending by ConnectIndex; List.Sort isn't stable, so grids with
                            // equal ConnectIndex can come out in either order.
                            if (first.ConnectIndex < second.ConnectIndex)
                            {
                                return -1;
                            }
                            else if (first.ConnectIndex > second.ConnectIndex)
                            {
                                return 1;
                            }
                            else
                            {
                                return 0;
                            }
                        }));

                        //判断连线的颜色
                        colorNo = portNum % 4;
                        // Line colour follows the port number modulo 4: remainder 1 green, 2
                        // yellow, 3 blue, 0 black. Example: port 5 is green, port 4 black.
                        switch (colorNo)
                        {
                            case 1:
                                {
                                    clr=Color.FromArgb(58,179,0);
                                    break;
                                }
                            case 2:
                                {
                                    clr = Color.Yellow;
                                    break;
                                }
                            case 3:
                                {
                                    clr = Color.Blue;
                                    break;
                                }
                            case 4:
                                {
                                    clr = Color.Cyan;
                                    break;
                                }
                            default:
                                {
                                    clr = Color.Black;
                                    break;
                                }
                        }
                       
                        // The pen is disposed in finally even if drawing throws.
                        Pen temPen = new Pen(clr, 3);
                        try
                        {
                            // Segment i joins grids i and i + 1 through the centres of their
                            // scaled regions. Example: region (10,20,100,50) at scale 0.5 becomes
                            // (5,10,50,25) with centre (30,22).
                            int len = scanerInfoList[key].Count;

                            for (int i = 0; i < len - 1; ++i)
                            {
                                //获取相邻的两个传感器Grid的中心坐标
                                Rectangle currentRect = new Rectangle((int)(scanerInfoList[key][i].Region.X * _lengthForOnePixel),
                                                                (int)(scanerInfoList[key][i].Region.Y * _lengthForOnePixel),
                                                                (int)(scanerInfoList[key][i].Region.Width * _lengthForOnePixel),
                                                                (int)(scanerInfoList[key][i].Region.Height * _lengthForOnePixel));
                                Rectangle nextRect = new Rectangle((int)(scanerInfoList[key][i + 1].Region.X * _lengthForOnePixel),
                                                                (int)(scanerInfoList[key][i + 1].Region.Y * _lengthForOnePixel),
                                                                (int)(scanerInfoList[key][i + 1].Region.Width * _lengthForOnePixel),
                                                                (int)(scanerInfoList[key][i + 1].Region.Height * _lengthForOnePixel));

                                int curX = currentRect.X + currentRect.Width / 2;
                                int curY = currentRect.Y + currentRect.Height / 2;

                                int nextX = nextRect.X + nextRect.Width / 2;
                                int nextY = nextRect.Y + nextRect.Height / 2;

                                // offset stays 0 here, so a segment is drawn only when both
                                // centres have non-negative coordinates.
                                if(curX>=offset&&curY>=offset&&nextX>=offset&&nextY>=offset)
                                {
                                    //绘制两个传感器之间的连线
                                    graphics.DrawLine(temPen, curX, curY, nextX, nextY);
                                    //箭头
                                    width = scanerInfoList[key][i].Region.Width;
                                    height = scanerInfoList[key][i].Region.Height;
                                    DrawArrowsForConnectLine(graphics, new Point(curX, curY), new Point(nextX, nextY), height, width, clr);
                                }

                                //显示开始和结束
                                if (i == 0)//在开始处显示S
                                {
                                    // The first segment puts a 16-pixel green-yellow disc with a
                                    // magenta "S" centred on the first grid; with only two grids,
                                    // the E marker is added in the same pass.
                                    using (SolidBrush sb = new SolidBrush(Color.GreenYellow))
                                    {
                                        startY = currentRect.Y + currentRect.Height / 2 - length / 2;
                                        //如果还没判断自己是不是接受卡就开始画输入头部会挡住ABCD点
                                        RectangleF temRectangleF = new RectangleF((float)(currentRect.X + currentRect.Width / 2 - length / 2),(float)(startY), length, length);
                                        // A marker whose rectangle has X or Y exactly 0 is not
                                        // drawn.
                                        if (temRectangleF.X != 0 && temRectangleF.Y != 0)
                                        {
                                            graphics.FillEllipse(sb, temRectangleF);
                                            DrawString(graphics, temRectangleF, "S", Color.Magenta);
                                        }
                                    }
                                }
                                // i = len − 2 is the last segment, so its next grid ends the chain
                                // and gets a magenta disc with a green-yellow "E".
                                if (i == len - 2)//在结尾处显示E
                                {
                                    using (SolidBrush sb = new SolidBrush(Color.Magenta))
                                    {
                                        startY = nextRect.Y + nextRect.Height / 2 - length / 2;
                                        RectangleF temRectangleF = new RectangleF((float)(nextRect.X + nextRect.Width / 2 - length / 2), (float)(startY), length, length);
                                        if (temRectangleF.X != 0 && temRectangleF.Y != 0)
                                        {
                                            graphics.FillEllipse(sb, temRectangleF);
                                            DrawString(graphics, temRectangleF, "E", Color.GreenYellow);
                                        }
                                    }
                                }
                            }
                        }
                        finally { if (temPen!=null) temPen.Dispose(); }
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// Builds a 10-pixel triangle pointing up (apex 10 above midPoint, base 10 wide), then
        /// rotates it about midPoint to point from p1 toward p2. Atan of the slope gives the acute
        /// angle to the horizontal, and the quadrant checks turn it into a clockwise rotation from
        /// "up". Example: p1 (0,0), p2 (10,10) gives 45°, then 135°, pointing down-right.
        /// </summary>
        private Boolean DrawArrowsForConnectLine(Graphics graphics, Point p1, Point p2, int cellHeight, int cellWidth, Color clr)
        {
            PointF[] points = new PointF[3];
            int len = 10;
            Size size = new Size(10, 10);
            Point midPoint = new Point(0, 0);
            GraphicsPath gp = new GraphicsPath();
            Matrix mtrix = new Matrix();

            SolidBrush sb = new SolidBrush(Color.Tomato);
            try
            {

                //计算
                double angle1;
                double angle2 = 0;
                // For a vertical segment the X difference is 0, so the double division gives
                // ±infinity and Atan gives ±90°, which Abs turns into 90; a downward segment then
                // rotates 180°, an upward one 0°.
                angle1 = Math.Atan((double)(p2.Y - p1.Y) / (double)(p2.X - p1.X)) * 180 / Math.PI;
                angle1 = Math.Abs(angle1);
                if (p2.Y >= p1.Y && p2.X >= p1.X)
                {
                    angle2 = angle1 + 90;
                }
                else if (p2.Y >= p1.Y && p2.X < p1.X)
                {
                    angle2 = -(angle1 + 90);
                }
                else if (p2.Y < p1.Y && p2.X >= p1.X)
                {
                    angle2 = 90 - angle1;
                }
                else if (p2.Y < p1.Y && p2.X < p1.X)
                {
                    angle2 = -(90 - angle1);
                }
                //计算end
                if (p1.X == p2.X)
                {
                    if (p1.Y > p2.Y)
                    {
                        //箭头在靠真个左边
                        midPoint = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 + len);
                    }
                    else if (p1.Y < p2.Y)
                    {
                        midPoint = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 - len);
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (p1.Y == p2.Y)
                {
                    if (p1.X > p2.X)
                    {
                        midPoint = new Point((p1.X + p2.X) / 2 + len, (p1.Y + p2.Y) / 2);
                    }
                    else if (p1.X < p2.X)
                    {
                        midPoint = new Point((p1.X + p2.X) / 2 - len, (p1.Y + p2.Y) / 2);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    midPoint = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
                }
                points[0].X = (float)(midPoint.X);
                points[0].Y = (float)(midPoint.Y - size.Height);
                points[1].X = (float)(midPoint.X - size.Width / 2);
                points[1].Y = (float)(midPoint.Y);
                points[2].X = (float)(midPoint.X + size.Width / 2);
                points[2].Y = (float)(midPoint.Y);

                gp.AddPolygon(points);

                PointF rotatePoint = new PointF((float)midPoint.X, (float)midPoint.Y);
                // Matrix.RotateAt takes degrees; with screen Y pointing down, positive angles turn
                // clockwise.
                mtrix.RotateAt((float)angle2, rotatePoint);
                gp.Transform(mtrix);
                graphics.FillPath(sb, gp);
            }
            finally { if (sb!=null) sb.Dispose(); gp.Dispose(); mtrix.Dispose(); }

            return true;
        }

        /// <summary>
        /// Draws text centred in the rectangle with a 13-point bold font created and disposed on
        /// each call; used for the S and E marker letters.
        /// </summary>
        private void DrawString(Graphics graphics, RectangleF rectangleF, string str, Color clr)
        {
            using (Font sf = new Font("宋体", 13, FontStyle.Bold))
            {
                using (SolidBrush sb = new SolidBrush(clr))
                {
                    using (StringFormat sf1 = new StringFormat())
                    {
                        sf1.Alignment = StringAlignment.Center;
                        sf1.LineAlignment = StringAlignment.Center;
                        graphics.DrawString(str, sf, sb, rectangleF, sf1);
                    }
                }
            }
        }

        //必须和GetStrKey配合使用
        private Boolean ParseSenderPort(string info,out int sender,out int port)
        {
            //info:senderIndex-portIndex
            sender = 0;
            port = 0;

            // Splits "sender-port" into two integers, the format GetStrKey builds; any other part
            // count or a non-integer part returns false. Outputs can be partly set on failure:
            // "3-x" leaves sender 3 and port 0.
            string[] list = info.Split(new char[] { '-' });
            if(list.Length==2){
                try
                {
                    sender = Int32.Parse(list[0]);
                    port = Int32.Parse(list[1]);
                }
                catch
                {
                    return false;
                }
            }
            else{
                return  false;
            }

            return true;
        }

        private string GetSenderPortStr(int sender, int port)
        {
            // Same format as GetStrKey, so GetSenderPortStr(0, 0) matches the key of grids with
            // sender 0 and port 0.
            return sender + "-" + port;
        }

        //获取接收卡中的Grid
        private bool FindAllScanerInfoList(out Dictionary<string,List<DragRectGridInfo>> scanerInfoList)
        {
            // Groups clones of every grid under their "sender-port" key in list order. The
            // dictionary and lists are new, so UpdateConnectLine can sort them without reordering
            // _curGridInfoList. Always returns true, with an empty dictionary for an empty list.
            scanerInfoList=new Dictionary<string,List<DragRectGridInfo>>();
            DragRectGridInfo gridInfo;

            string key="";
            if (_curGridInfoList!=null&&_curGridInfoList.Count>0)
            {
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    key = GetStrKey(_curGridInfoList[i].SenderIndex, _curGridInfoList[i].PortIndex);
                    List<DragRectGridInfo> infoList = new List<DragRectGridInfo>();

                    gridInfo = (DragRectGridInfo)_curGridInfoList[i].Clone();
                    if (!scanerInfoList.ContainsKey(key))
                    {
                        infoList.Add(gridInfo);
                        scanerInfoList.Add(key, infoList);//不存在相同的key的情况下加入扫描卡信息
                    }
                    else
                    {
                        scanerInfoList[key].Add(gridInfo);
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// 返回字典的key
        /// </summary>
        /// <param name="SenderIndex"></param>
        /// <param name="PortIndex"></param>
        /// <returns></returns>
        private string GetStrKey(Byte SenderIndex, Byte PortIndex)
        {
            // Byte values print in decimal, e.g. sender 3 and port 12 give "3-12".
            string stringKey = SenderIndex.ToString() + "-" + PortIndex.ToString();
            return stringKey;
        }

        /// <summary>
        /// 绘制布局图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_Paint(object sender, PaintEventArgs e)
        {
            // Draws every grid except the selected one in list order, then the selected one last
            // so it sits on top, then the connection lines. Any exception ends the paint quietly,
            // leaving what was drawn so far.
            try
            {
                RectangleF gridRectangleF;

                #region            
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    if (_selectedGridIndex == i)
                    {
                        continue;
                    }

                    gridRectangleF = new RectangleF((_curGridInfoList[i].Region.X) * _lengthForOnePixel,
                                            (_curGridInfoList[i].Region.Y) * _lengthForOnePixel,
                                            _curGridInfoList[i].Region.Width * _lengthForOnePixel,
                                            _curGridInfoList[i].Region.Height * _lengthForOnePixel);
                    DragRectGridInfo currentInfo = _curGridInfoList[i]; ;
                    DrawGrid(e.Graphics, i, currentInfo.Name, currentInfo.Region.Location, gridRectangleF, currentInfo.TagInfo, currentInfo.TagInfo_Color);
                }

                // Range check, because SelectedGridIndex can be set to any value from outside.
                if (_selectedGridIndex != -1 && _selectedGridIndex < _curGridInfoList.Count)
                {
                    gridRectangleF = new RectangleF(_curGridInfoList[_selectedGridIndex].Region.X * _lengthForOnePixel,
                                            _curGridInfoList[_selectedGridIndex].Region.Y * _lengthForOnePixel,
                                            _curGridInfoList[_selectedGridIndex].Region.Width * _lengthForOnePixel,
                                            _curGridInfoList[_selectedGridIndex].Region.Height * _lengthForOnePixel);
                    DragRectGridInfo selectedInfo = _curGridInfoList[_selectedGridIndex]; ;
                    DrawGrid(e.Graphics, _selectedGridIndex, selectedInfo.Name, selectedInfo.Region.Location, gridRectangleF, selectedInfo.TagInfo, selectedInfo.TagInfo_Color);
                }

                #endregion
                //绘制连线
                if (IsConnectLine)
                {
                    UpdateConnectLine(e.Graphics);
                }

            }
            catch (Exception ee)
            {
                ee.ToString();
            }
        }

        /// <summary>
        /// MouseDown对应的响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseDown(object sender, MouseEventArgs e)
        {
            DragRectGridInfo gridInfo;
            // The hit test writes straight into _operateGridIndex, leaving −1 on a miss. On a hit
            // with dragging enabled and the left button, the grid becomes the drag target, the
            // press point the drag origin, and a new AdsorptionService is built from every other
            // grid's unscaled region for snapping in MouseMove.
            if (GetGridIndexByPixel(e.X, e.Y, out _operateGridIndex))
            {
                DragRectGridInfo itemOperate = _curGridInfoList[_operateGridIndex];
                gridInfo = (DragRectGridInfo)itemOperate.Clone();
                //拖动block响应鼠标拖动事件，将选中效果放在鼠标弹起操作中（避免拖动产生闪烁）
                if (IsSupportDragItem && (e.Button == MouseButtons.Left) && itemOperate != null)
                {
                    _dragGrid = itemOperate;//若找到，则为瞬时表项赋值
                    _mouseDragStartPos = e.Location;

                    ///block中选择表项和其他block为参照物，向四周吸附
                    List<RectangleF> referenceRectangels = _curGridInfoList.Where(item => !(item == itemOperate)).Select(item => (RectangleF)item.Region).ToList();
                    _adsorptionService = new AdsorptionService(referenceRectangels);
                }
                
            }
            else
            {
                gridInfo = null;
            }

            // GridMouseDown fires before the selection changes, so handlers still see the previous
            // SelectedGridIndex; a press on empty space passes a null grid.
            if (GridMouseDown != null)
            {
                GridMouseDown(sender, new DragRectGridMouseEventArgs(e, gridInfo));
            }

            if (!_isCanSelect)
            {
                return;
            }


            // A left or right press on a different grid selects it and raises
            // GridSelectionChanged; pressing empty space or the already-selected grid leaves the
            // selection as is.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                if (gridInfo != null && _selectedGridIndex != _operateGridIndex)
                {
                    _selectedGridIndex = _operateGridIndex;
                    if (GridSelectionChanged != null)
                    {
                        GridSelectionChanged(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Last pointer position seen by MouseMove, used to ignore repeated move messages at the
        /// same point.
        /// </summary>
        private Nullable<Point> _lastDragPos = null;
        /// <summary>
        /// Mouse Move响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseMove(object sender, MouseEventArgs e)
        {
            if (_lastDragPos == null || e.Location != _lastDragPos)
            {
                _lastDragPos = e.Location;
            }
            else if (e.Location == _lastDragPos)
            {
                return;
            }

            if (IsSupportDragItem && e.Button == MouseButtons.Left)
            {
                // Dragging needs both the target and origin set by MouseDown; MouseUp or leaving
                // the panel clears them.
                if (_mouseDragStartPos != null && _dragGrid != null)
                {

                    //若鼠标移出当前布局图面板，则拖动无效
                    if (!doubleBufferPanel_Draw.ClientRectangle.Contains(e.Location))
                    {                                                                  
                        // Leaving the panel ends the drag: the grid keeps its last position and no
                        // GridPositonChanged is raised, because MouseUp only raises it while
                        // _dragGrid is set.
                        _dragGrid = null; 
                        _mouseDragStartPos = null;
                        return;
                    }

                    //计算偏移量
                    int offsetX = e.X - _mouseDragStartPos.Value.X;
                    int offsetY = e.Y - _mouseDragStartPos.Value.Y;

                    // Offsets are screen pixels; moves no larger than one unit's worth of pixels
                    // on both axes are skipped, and since the origin isn't updated they add up
                    // until one passes. Each offset is then divided by the scale and truncated to
                    // whole units. Example: at scale 0.5, 7 pixels become 14 units; at scale 2, 3
                    // pixels become 1 unit.
                    if (Math.Abs(offsetX) > _lengthForOnePixel || Math.Abs(offsetY) > _lengthForOnePixel)
                    {
                        int offsetXWithoutScale = (int)(offsetX / _lengthForOnePixel);
                        int offsetYWithoutScale = (int)(offsetY / _lengthForOnePixel);

                        //产生一个tempRect，在当前表项对应区域拖动时，如果吸附了，必须保证对应区域移动了相同的xy（解决网格区域bug）
                        Rectangle tempRect = _dragGrid.Region;
                        // The move is applied to a copy so snapping adjusts the same rectangle
                        // that was moved; MoveX and MoveY keep X and Y at 0 or above.
                        if (Math.Abs(offsetX) > _lengthForOnePixel)
                        {
                            MoveX(ref tempRect, offsetXWithoutScale);
                        }
                        if (Math.Abs(offsetY) > _lengthForOnePixel)
                        {
                            MoveY(ref tempRect, offsetYWithoutScale);
                        }

                        //根据偏移量移动块
                        if (offsetXWithoutScale != 0 || offsetYWithoutScale != 0)
                        {
                            // The unsnapped position is stored first, then replaced when TryAdsorb
                            // reports a snap, whose offset is added as whole units.
                            Rectangle oldRect = _dragGrid.Region;
                            _dragGrid.Region = tempRect;

                            PointF adsorptionOffset; //adsorption-吸附
                            if (_adsorptionService.TryAdsorb(tempRect, PointF.Empty, out adsorptionOffset))
                            {
                                tempRect.Offset(new Point((int)adsorptionOffset.X, (int)adsorptionOffset.Y));
                                _dragGrid.Region = tempRect;
                            }

                            //获取偏移后的绘制区域
                            Rectangle oriRect = getRect(tempRect);

                            //若绘制区域在面板内部
                            if (oriRect.Location.X + oriRect.Width < doubleBufferPanel_Draw.Width && oriRect.Location.Y + oriRect.Height < doubleBufferPanel_Draw.Height)
                            {
                                // If the moved grid's scaled rectangle still ends inside the
                                // panel, only a local area is repainted: the old region joined
                                // with the previous and next grids of the same sender/port chain,
                                // so the lines connecting them are redrawn too.
                                Rectangle allRect = oldRect;

                                //若有同连displayMap其他区域，则将其他区域一起刷新
                                //获取grid要连接到的上一个和下一个Grid
                                if (_dragGrid.ConnectIndex > 0 && _dragGrid.PortIndex > 0 && _dragGrid.ConnectIndex != 255 && _dragGrid.PortIndex != 255)
                                {
                                    // Neighbours are looked up only for ConnectIndex and PortIndex
                                    // above 0 and not 255; the previous one is the highest smaller
                                    // ConnectIndex, the next the lowest larger one.
                                    IOrderedEnumerable<DragRectGridInfo> ordGrids = _curGridInfoList.Where(grid => grid.SenderIndex == _dragGrid.SenderIndex
                                        && grid.PortIndex == _dragGrid.PortIndex).OrderBy(item => item.ConnectIndex);
                                    DragRectGridInfo lastGrid = ordGrids.LastOrDefault(item => item.ConnectIndex < _dragGrid.ConnectIndex);
                                    DragRectGridInfo nextGrid = ordGrids.FirstOrDefault(item => item.ConnectIndex > _dragGrid.ConnectIndex);

                                    if (lastGrid != null)
                                    {
                                        allRect = Rectangle.Union(allRect, lastGrid.Region);
                                    }
                                    if (nextGrid != null)
                                    {
                                        allRect = Rectangle.Union(allRect, nextGrid.Region);
                                    }
                                }

                                // The area is padded by 40/scale units on each side, which getRect
                                // turns back into about 40 pixels; e.g. at scale 0.5, 80 units
                                // become 40 pixels. Update paints it at once rather than waiting
                                // for the next message loop pass.
                                doubleBufferPanel_Draw.Invalidate(getRect(new Rectangle(allRect.X - (int)(40 / _lengthForOnePixel),
                                    allRect.Y - (int)(40 / _lengthForOnePixel), allRect.Width + (int)(80 / _lengthForOnePixel),
                                    allRect.Height + (int)(80 / _lengthForOnePixel))));

                                doubleBufferPanel_Draw.Update();

                            }
                            else
                            {
                                // Otherwise the panel is resized to the new bounds and fully
                                // repainted.
                                GetDrawPannelSize();
                                doubleBufferPanel_Draw.Refresh();
                            }

                            // The origin moves to the current point only after a move is applied,
                            // so the next offset counts from here.
                            _mouseDragStartPos = e.Location;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取画在屏幕上的放大后的实际区域
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        private Rectangle getRect(Rectangle rect)
        {
            // Scales an unscaled rectangle into panel pixels, truncating each value; e.g.
            // (15,15,25,25) at 0.5 becomes (7,7,12,12).
            return new Rectangle((int)(rect.Location.X * _lengthForOnePixel), (int)(rect.Location.Y * _lengthForOnePixel),
                (int)(rect.Size.Width * _lengthForOnePixel), (int)(rect.Size.Height * _lengthForOnePixel));
        }
        /// <summary>
        /// Mouse Up事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseUp(object sender, MouseEventArgs e)
        {
            // Ending a drag reports the final region as a clone, with the draw panel as sender,
            // whether or not the grid moved, then repaints fully and clears the drag state.
            if (IsSupportDragItem && e.Button == MouseButtons.Left)
            {
                if (_dragGrid != null)
                {
                    //传入 DoubleBufferPanel GridRegion
                    if (GridPositonChanged != null)
                    {
                        GridPositonChanged(doubleBufferPanel_Draw, new DragRectGridMouseEventArgs(null, (DragRectGridInfo)_dragGrid.Clone()));
                    }
                }

                doubleBufferPanel_Draw.Refresh();

                _mouseDragStartPos = null;
                _dragGrid = null;
            }

            DragRectGridInfo gridInfo;
            // The hit test runs again at the release point, which may be a different grid from the
            // one pressed, and GridMouseUp carries a clone of that grid or null.
            if (GetGridIndexByPixel(e.X, e.Y, out _operateGridIndex))
            {
                gridInfo = (DragRectGridInfo)_curGridInfoList[_operateGridIndex].Clone();
            }
            else
            {
                gridInfo = null;
            }

            if (GridMouseUp != null)
            {
                GridMouseUp(sender, new DragRectGridMouseEventArgs(e, gridInfo));
            }
        }
        /// <summary>
        /// 鼠标点击事件对应响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseClick(object sender, MouseEventArgs e)
        {
            // Forwards the panel's raw mouse arguments with no hit test.
            if (GridMouseClick != null)
            {
                GridMouseClick(sender, e);
            }
        }

        /// <summary>
        /// 鼠标双击事件对应响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DragRectGridInfo gridInfo;
            // Same hit test as MouseUp; GridMouseDoubleClick gets a clone of the grid under the
            // pointer, or null on empty space.
            if (GetGridIndexByPixel(e.X, e.Y, out _operateGridIndex))
            {
                gridInfo = (DragRectGridInfo)_curGridInfoList[_operateGridIndex].Clone();
            }
            else
            {
                gridInfo = null;
            }

            if (GridMouseDoubleClick != null)
            {
                GridMouseDoubleClick(sender, new DragRectGridMouseEventArgs(e, gridInfo));
            }
        }

        /// <summary>
        /// 图形绘制面板MouseLeave事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseLeave(object sender, EventArgs e)
        {
            // Clears the focus highlight; with no ruler, repaints the whole control and hands
            // focus to the parent, so arrow keys stop reaching the panel.
            _focusGridIndex = -1;
            if (!_isShowRuler)
            {
                this.Refresh();
                this.Parent.Focus();
            }
            
        }

        /// <summary>
        /// 图形绘制面板KeyDown对应响应事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //若控件不能相应Grid的选中状态，则直接返回
            //若未选中任何GRID，则直接返回
            if (!_isCanSelect)
            {
                return;
            }
            else if (_selectedGridIndex == -1 || _selectedGridIndex >= _curGridInfoList.Count)
            {
                return;
            }

            // KeyValue ignores modifiers but KeyData includes them, so Shift+Up passes this check
            // yet matches none of the moves below and raises no event.
            if (e.KeyValue == (int)Keys.Up || e.KeyValue == (int)Keys.Down ||
                e.KeyValue == (int)Keys.Left || e.KeyValue == (int)Keys.Right)
            {

                if (IsSupportDragItem)
                {
                    // Arrow keys move the selected grid one unscaled unit; MoveX and MoveY stop at
                    // 0, no snapping applies, and the panel repaints fully.
                    Rectangle oriRect = _curGridInfoList[_selectedGridIndex].Region;

                    if (e.KeyData == Keys.Up)
                    {
                        MoveY(ref oriRect, -1);
                    }
                    else if (e.KeyData == Keys.Down)
                    {
                        MoveY(ref oriRect, 1);
                    }
                    else if (e.KeyData == Keys.Left)
                    {
                        MoveX(ref oriRect, -1);
                    }
                    else if (e.KeyData == Keys.Right)
                    {
                        MoveX(ref oriRect, 1);
                    }

                    _curGridInfoList[_selectedGridIndex].Region = oriRect;
                    doubleBufferPanel_Draw.Refresh();
                }

                // GridPositonChanged is raised for a plain arrow key even when dragging is off or
                // the grid couldn't move, and here the arguments carry the stored list object
                // rather than a clone as in MouseUp.
                if (e.KeyData == Keys.Up || e.KeyData == Keys.Down || e.KeyData == Keys.Left || e.KeyData == Keys.Right)
                {
                    if (GridPositonChanged != null)
                    {
                        GridPositonChanged(doubleBufferPanel_Draw, new DragRectGridMouseEventArgs(null, _curGridInfoList[_selectedGridIndex]));
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标进入图形绘制面板事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseEnter(object sender, EventArgs e)
        {
            if (!_isShowRuler)
            {
                // Taking focus on entry lets the panel receive PreviewKeyDown for the arrow keys;
                // with the ruler shown this focus change doesn't happen.
                doubleBufferPanel_Draw.Focus();
            }
        }

        /// <summary>
        /// 鼠标滚动事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_Scroll(object sender, ScrollEventArgs e)
        {
            if (!_isShowRuler)
            {
                // Recomputes the panel size and repaints on scroll, only when the ruler is hidden.
                GetDrawPannelSize();
                this.Refresh();
            }

        }

        /// <summary>
        /// 控件大小变面板随变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragRectangleGridLayout_SizeChanged(object sender, EventArgs e) 
        {
            // Keeps the scrolling container the same size as the control.
            doubleBufferPanel_Scroll.Width = Width;
            doubleBufferPanel_Scroll.Height = Height;
        }

        /// <summary>
        /// 阻止键盘事件冒泡
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys.KeyCode strips modifiers, so plain and modified arrows are reported as handled
            // here and the form doesn't use them to move focus between controls; the moves
            // themselves happen in the panel's PreviewKeyDown handler.
            Keys key = (keyData & Keys.KeyCode);

            switch (key)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        //工程设置中布局图标尺
        private const int rulerSize = 30;
        /// <summary>
        /// Ruler pen and font live as long as the control and are reused on every ruler paint.
        /// </summary>
        private Pen rulerPen = new Pen(Color.Black);
        private Font rulerFont = new Font("宋体", 8);

        private void panel_Ruler_Paint(object sender, PaintEventArgs e)
        {
            Graphics objGraphics = e.Graphics;
            // The frame starts at (29,29), just inside the 30-pixel strips on the top and left
            // that hold the ticks and labels.
            Rectangle recDotChart = new Rectangle(rulerSize - 1, rulerSize - 1, panel_Ruler.Width - rulerSize, panel_Ruler.Height - rulerSize);
            objGraphics.DrawRectangle(rulerPen, recDotChart);
            setXAxis(ref objGraphics);
            setYAxis(ref objGraphics);
        }

        private void setXAxis(ref Graphics objGraphics)
        {
            // Ticks fall every 10 unscaled units, i.e. 10 × scale pixels, from x = 30 until past
            // the ruler's width. Every tenth is full height with a label counting up by 100 units,
            // every fifth starts at y 11, the rest at y 20, all ending at y 30. Example: at scale
            // 0.5 ticks are 5 pixels apart and "100" sits left of the tick at x 80.
            int x = rulerSize;
            int xS = rulerSize;
            int startY = 5;
            int stopY = rulerSize;
            float alldisplayValue = 0;
            float displayValue = alldisplayValue * _lengthForOnePixel;
            int num = 0; //0-10进制标志位
            double displayValueofNum = 0;//标尺显示数值

            //每一米的刻度线上有5格，每小格为10cm
            while (displayValue <= panel_Ruler.Width - rulerSize)
            {
                if (num == 10)
                {
                    objGraphics.DrawLine(rulerPen, x + displayValue, startY, xS + displayValue, stopY);
                    num = 0;
                    displayValueofNum += 100;//30控件大小,1m
                    objGraphics.DrawString(displayValueofNum.ToString(), rulerFont, Brushes.Black, x + displayValue - 15, 0);
                }
                else if (num == 5)
                {
                    objGraphics.DrawLine(rulerPen, x + displayValue, startY + 6,
                        xS + displayValue, stopY);
                }
                else
                {
                    objGraphics.DrawLine(rulerPen, x + displayValue, startY + 15,
                        xS + displayValue, stopY);
                }
                num++;
                alldisplayValue += 10;
                displayValue = alldisplayValue * _lengthForOnePixel;
            }
        }

        private void setYAxis(ref Graphics objGraphics)
        {
            // Same spacing and tick pattern as setXAxis, turned on its side: ticks run from x 5,
            // 11 or 20 to x 30, and labels are drawn at x 0, 8 pixels below the unshifted tick
            // offset.
            int startX = 5;
            int stopX = rulerSize;
            int y = rulerSize;
            int yE = rulerSize;
            int num = 0;
            float alldisplayValue = 0;
            float displayValue = alldisplayValue * _lengthForOnePixel;
            double displayValueofNum = 0;//标尺显示数值

            //每一米的坐标线上有5格，每小格为10cm
            StringFormat strFormat = new StringFormat();
            // DirectionVertical makes the label text run downward beside the ticks.
            strFormat.FormatFlags = StringFormatFlags.DirectionVertical;//垂直排列
            while (displayValue <= panel_Ruler.Height - rulerSize)
            {
                if (num == 10)
                {
                    objGraphics.DrawLine(rulerPen, startX, y + displayValue, stopX, yE + displayValue);
                    num = 0;
                    displayValueofNum += 100;//,30控件大小
                    objGraphics.DrawString(displayValueofNum.ToString(), rulerFont, Brushes.Black, 0, displayValue + 8, strFormat);//高度与X轴对应
                }
                else if (num == 5)
                {
                    objGraphics.DrawLine(rulerPen, startX + 6, y + displayValue,
                        stopX, yE + displayValue);
                }
                else
                {
                    objGraphics.DrawLine(rulerPen, startX + 15, y + displayValue,
                        stopX, yE + displayValue);
                }

                num++;
                alldisplayValue += 10;
                displayValue = alldisplayValue * _lengthForOnePixel;
            }
        }
    }
}
