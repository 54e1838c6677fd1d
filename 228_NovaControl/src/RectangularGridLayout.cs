/*
 * A WinForms user control that draws rectangular cells, kept in a key-to-info dictionary, onto an
 * inner panel and lets the user select them by click, Ctrl-click, drag box, right click, double
 * click or Ctrl+A. Each cell's Region is scaled by LengthForOnePixel and shifted by the scroll
 * offsets into a DrawRegion during paint, and hit tests and box selection read those results. The
 * paint handler first reruns the layout routine, which sizes the panel, shows or hides the scroll
 * bars and copies their values back into the offsets. MouseDown records a press point and an
 * operation mode, MouseMove turns a held press into a drag box, and MouseUp applies the selection
 * for that mode and resets to None. The public methods change the dictionary or the selected-key
 * list, then recompute extents, refresh and usually raise GridSelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Nova.Control
{
    public partial class RectangularGridLayout : UserControl
    {
        /// <summary>
        /// Public field read only in DrawGrid: when true, cells drawn with their normal style
        /// (neither selected nor focused) get a dotted border.
        /// </summary>
        public bool GridBorderLinePenDot = false;
        /// <summary>
        /// Operation mode for the current press. MouseDown, MouseMove and KeyDown set it; MouseUp
        /// and Paint read it; MouseUp and KeyUp put it back to None.
        /// </summary>
        private enum MouseOperateType
        {
            LeftMouseSelectGrid,//鼠标左键选择Grid
            LeftMouseSelectZoon,//鼠标左键选择Zoon
            CtrlKeySelectGrid,//ctrl键选择Grid
            RightMouseSelect,//鼠标右键选择Grid
            None = 255//没有任何选择动作
        }
        #region 属性

        /// <summary>
        /// 是否使用Ctrl键进行多选
        /// </summary>
        /// 
        public bool IsCtrlUse
        {
            get { return _isCtrlUse; }
            set { _isCtrlUse = value; }
        }
        /// <summary>
        /// When false, a press or release that finds the Ctrl mode set returns early, so holding
        /// Ctrl neither toggles cells nor records a drag start.
        /// </summary>
        private bool _isCtrlUse = true;

        #region Drwa方式，默认使用FocusStyle
        /// <summary>
        /// 是否使用FocusStyle中的Backcolor来渲染Grid
        /// </summary>
        private bool _isDrawFocusBackColor = true;


        /// <summary>
        /// 是否使用FocusStyle中的BoardColor和BoardWigth来渲染Grid边框
        /// </summary>
        private bool _isDrawFocusBoardLine = true;


        /// <summary>
        /// 是否使用SelectedStyle中的Backcolor来渲染Grid
        /// </summary>
        private bool _isDrawSelectedBackColor = true;


        /// <summary>
        /// 是否使用SelectedStyle中的BoardColor和BoardWigth来渲染Grid边框
        /// </summary>
        private bool _isDrawSelectedBoardLine = true;
        #endregion

        #region 滚动条位置信息
        /// <summary>
        /// Scroll offsets in drawn pixels. Paint subtracts them from each cell's scaled position
        /// and hit testing adds them to mouse coordinates. The layout routine overwrites both from
        /// the scroll bar values each time it runs.
        /// </summary>
        private int _hScrollPos = 0;
        private int _vScrollPos = 0;
        #endregion

        #region 画布绘制宽高信息
        /// <summary>
        /// Content extents in drawn pixels: the largest right and bottom edges over all cells,
        /// times LengthForOnePixel. For example, a cell at X 100 with width 50 at scale 2 gives
        /// 300.
        /// </summary>
        private float _drawWidth = 0F;
        private float _drawHeight = 0F;

        /// <summary>
        /// Inner panel size, refreshed by the layout routine. Every mouse helper uses it as the
        /// bounds test, and edge values equal to the width or height still count as inside.
        /// </summary>
        private int _zoonPanelWidth = 0;
        private int _zoonPanelHeight = 0;
        #endregion

        #region 鼠标移动详细信息

        /// <summary>
        /// 优化鼠标的MouseMove事件，如果当前移动点与上次移动点相同，则不发生鼠标移动事件
        /// </summary>
        private int _lastMouseMoveX = 0;
        /// <summary>
        /// Previous MouseMove position; an event at the same point is dropped before any hit test
        /// or repaint.
        /// </summary>
        private int _lastMouseMoveY = 0;


        private bool _isCanSelect = true;/*可否选择画标方块，
                                         设置为false，则没选中任何方块时，按下鼠标后移动不会增加方块，
                                         否则移动鼠标会添加移动中的方块。*/

        /// <summary>
        /// 表示是否可以选中Grid，false表示禁止选择移动中的、点击的Grid
        /// 用户可以自己调用代码实现方法，默认true
        /// </summary>
        public virtual bool IsCanSelect
        {
            // Setting false also clears the selection in place and repaints. On every set,
            // including an unchanged value, GridSelectionChanged is raised with null args.
            set
            {
                _isCanSelect = value;

                if (_isCanSelect == false)
                {
                    _selectGridKeyList.Clear();
                    this.Refresh();
                }

                //the grid selection has changed
                if (GridSelectionChanged != null)
                {
                    GridSelectionChanged(this, null);
                }
            }
            get { return _isCanSelect; }
        }

        private bool _isCanSelectMore = true;//如果用户设置选择多个Grid

        /// <summary>
        /// 表示是否可以选中多个Grid,如果设置为false，那么
        /// 当前情况下只能选中一个Grid,默认为true
        /// </summary>
        public virtual bool IsCanSelectMoreGrid
        {
            get { return _isCanSelectMore; }
            // Turning multi-select off keeps only the last key in the list; for example, [a, b, c]
            // becomes [c]. The event and the repaint happen on every set.
            set
            {
                _isCanSelectMore = value;

                //如果不能同时选择多个Grid，则
                if (!_isCanSelectMore)
                {
                    //如果选择的Grid数量大于一个，那么就是用最后选择的那个，这样做比较高效
                    if ((_selectGridKeyList != null) && (_selectGridKeyList.Count > 1))
                    {
                        string curKey = _selectGridKeyList[_selectGridKeyList.Count - 1];
                        _selectGridKeyList.Clear();
                        _selectGridKeyList.Add(curKey);
                    }
                }

                if (GridSelectionChanged != null)
                {
                    GridSelectionChanged(this, null);
                }

                this.Refresh();
            }
        }


        /// <summary>
        /// True from a left press (or any press in Ctrl mode) until the next release. MouseMove
        /// uses it to turn the press into a drag box, and Paint draws the box only while it is set.
        /// </summary>
        private bool _isLeftMouseDown = false;
        /// <summary>
        /// Set by the layout routine. While a flag is false, HScrollPos or VScrollPos reports 0 and
        /// SetScrollPosition refuses that orientation.
        /// </summary>
        private bool _vScrollVisible = false; // 垂直滚动条是否显示
        private bool _hScrollVisible = false; // 水平滚动条是否显示

        /// <summary>
        /// Panel coordinates of the left press and of the latest drag point. Paint draws the box
        /// between them, and MouseUp passes the press point to the selection helpers. All four are
        /// zeroed after every release.
        /// </summary>
        private int _leftMouseDownX = 0;
        private int _leftMouseDownY = 0;
        private int _leftMouseMoveX = 0;
        private int _leftMouseMoveY = 0;


        /// <summary>
        /// Right-press point, stored only when right-click selection is on; MouseUp selects at this
        /// point rather than at the release point.
        /// </summary>
        private int _rightMouseDownX = 0;//鼠标右键按下位置情况
        private int _rightMouseDownY = 0;
        private bool _isRightMouseClickToSelect = false;//是否在鼠标右键操作的时候就选中Grid，即是否将鼠标右键的响应范围扩展至Grid


        /// <summary>
        /// Wheel step multiplier: one 120-unit notch moves 120/60*2 = 4 pixels.
        /// </summary>
        private int _mouseWheelUnitPixels = 2;
        /// <summary>
        /// Set by the first Ctrl KeyDown and cleared by any KeyUp. It decides whether a click
        /// replaces or toggles the selection, and whether a drag box adds to the selection or
        /// starts it afresh.
        /// </summary>
        private bool _isCtrlKeyDown = false; // 是否按下Ctrl键
        #endregion
        #region Grid渲染信息
        /// <summary>
        /// Shared pen and brush that DrawGrid replaces for each cell. The pen's starting width of 2
        /// also seeds BoardWidth in all three default styles in the constructor.
        /// </summary>
        private Pen _gridBorderLinePen = new Pen(Color.Black, 2.0f);
        private SolidBrush _gridBrush = new SolidBrush(Color.Green);
        #endregion

        /// <summary>
        /// Args of the last left press, or of the last right press when right-click selection is
        /// on. GridMouseDoubleClick receives these, not the double-click args, and they are null
        /// before the first such press.
        /// </summary>
        private MouseEventArgs _mouseDownArgs = null;




        /// <summary>
        /// Drawn pixels per Region unit. Paint multiplies Region by it, and hit tests divide the
        /// mouse point plus the scroll offset by it.
        /// </summary>
        private float _lengthForOnePixel = 1.0f;//运行的时候用户可以修改
        /// <summary>
        /// 表示显示一个像素对应的实际长度
        /// </summary>
        public virtual float LengthForOnePixel
        {
            get 
            { 
                return _lengthForOnePixel; 
            }
            set 
            {
                // Negative values are dropped silently. Zero is accepted, but DrawGrid and the
                // hit-test helpers then return early, so nothing is drawn or hit.
                if (value < 0)
                {
                    return;
                }

                _lengthForOnePixel = value;
                // Extents depend on the scale, so they are recomputed before the refresh whose
                // layout pass resizes the scroll bars.
                GetZoonMaxWidthAndHeight();//重新计算最大像素长度


                this.Refresh();
            }
        }

        /// <summary>
        /// Pen for the rubber-band box drawn during a drag. The two properties below change its
        /// colour and width in place.
        /// </summary>
        private Pen _selectedZoneWidthByMove = new Pen(Color.Red, 3.0f);//跟随移动的节点包围框
        /// <summary>
        /// 表示跟随移动的Grid包围框颜色
        /// 设置的时候会自动进行刷新
        /// </summary>
        public virtual Color SelectedZoneColorByMove
        {
            get
            {
                return _selectedZoneWidthByMove.Color;
            }
            set
            {
                // Changes the shared pen in place and repaints at once, even when no drag is in
                // progress.
                _selectedZoneWidthByMove.Color = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 表示跟随移动的Grid包围框宽度
        /// 设置的时候会自动进行刷新
        /// </summary>
        public virtual float SelectedZoneBorderWidthByMove
        {
            get
            {
                return _selectedZoneWidthByMove.Width;
            }
            set
            {
                _selectedZoneWidthByMove.Width = value;
                this.Refresh();
            }
        }




        private MouseOperateType _mouseOperateType = MouseOperateType.None;

        /// <summary>
        /// DrawGrid reads the focus style straight from here for whichever cell has focus. The
        /// normal and selected styles are only the source of the Clone results given to cells added
        /// by key, and DrawGrid then reads each cell's own Style and SelectStyle.
        /// </summary>
        private RectangularGridStyle _defaultFocusStyle = new RectangularGridStyle();//焦点使用的Style，本界面不能更改，用户只能使用
        private RectangularGridStyle _defaultSelectedStyle = new RectangularGridStyle();//被选择的那个RectangularGrid使用的Style
        private RectangularGridStyle _defaultNormalStyle = new RectangularGridStyle();//没有选择，没有聚焦等情况下使用的RectangularGrid方块的Style


        /// <summary>
        /// Cell store keyed by cell key; drawing, hit testing and extents all iterate it. Among
        /// overlapping cells, the first one in enumeration order wins a hit test, and later ones
        /// paint over earlier ones.
        /// </summary>
        private Dictionary<string, RectangularGridInfo> _gridDic = new Dictionary<string, RectangularGridInfo>();



        /// <summary>
        /// Returns the stored object itself, not a clone, so changes made through it appear on the
        /// next paint; an unknown key gives null.
        /// </summary>
        public virtual RectangularGridInfo this[string key]
        {
            get
            {
                if (_gridDic.ContainsKey(key))
                {
                    return _gridDic[key];
                }
                else
                {
                    return null;
                }
            }
        }

        public virtual RectangularGridStyle DefaultStyle
        {
            get { return _defaultNormalStyle; }
        }
        public virtual RectangularGridStyle DefaultSelectedStyle
        {
            get { return _defaultSelectedStyle; }
        }
        public virtual RectangularGridStyle DefaultFocusStyle
        {
            get { return _defaultFocusStyle; }
        }
        /// <summary>
        /// 获取当前所有选中的Grid的详细信息，
        /// 用户可以通过循环访问列表中的RectangularGridInfo.Key来访问具体的Grid
        /// </summary>
        public virtual List<RectangularGridInfo> SelectedGrid
        {
            // Builds a new list from the Clone of each selected key that is still in the
            // dictionary, in selection order; keys no longer present are skipped.
            get
            {
                List<RectangularGridInfo> gridList = new List<RectangularGridInfo>();

                if (_gridDic == null || _selectGridKeyList == null)
                {
                    //do nothing
                }
                else
                {
                    string curKey = "";
                    for (int i = 0; i < _selectGridKeyList.Count; i++)
                    {
                        curKey = _selectGridKeyList[i];
                        if (_gridDic.ContainsKey(curKey)) 
                        {
                            gridList.Add((RectangularGridInfo)_gridDic[curKey].Clone());
                        }
                    }
                }
                return gridList;
            }
        }

        /// <summary>
        /// Selected keys in selection order. Several methods replace this list with a new instance
        /// instead of clearing it, so a reference taken earlier from SelectGridKeyList may no
        /// longer be the live list.
        /// </summary>
        private List<string> _selectGridKeyList = new List<string>();
        /// <summary>
        /// 当前选择的Grid列表，用户可以通过该操作进行删除操作，使用接口内部方法也可以删除
        /// </summary>
        public List<string> SelectGridKeyList
        {
            get { return _selectGridKeyList; }
            set { _selectGridKeyList = value; }
        }


        /// <summary>
        /// Key of the cell under the pointer while no button is held, empty when there is none.
        /// DrawGrid uses the focus style for it only when the cell is not also selected.
        /// </summary>
        private string _focusGridKey = string.Empty;
        /// <summary>
        /// Receives the hit-test result in MouseDown, MouseMove and MouseUp. It becomes null when
        /// no visible valid cell is under the point.
        /// </summary>
        private RectangularGridInfo _curTempOperateGrid = new RectangularGridInfo();


        public int HScrollPos
        {
            get
            {
                // A hidden bar reports 0 even if the stored offset was not yet reset.
                if (!_hScrollVisible)
                {
                    return 0;//表示没有滚动过
                }

                return this._hScrollPos;
            }
        }
        public int VScrollPos
        {
            get
            {
                if (!_vScrollVisible)
                {
                    return 0;
                }

                return this._vScrollPos;
            }
        }




        /// <summary>
        /// Largest right and bottom edges in unscaled Region units; -1 by -1 until the first
        /// computation. The getter below recomputes it on each read.
        /// </summary>
        private Size _curAllRegionRealMaxSize = new Size(-1, -1);
        /// <summary>
        /// 当前Grid的数量
        /// </summary>
        public int CurGridRegionCount
        {
            get
            {
                if (_gridDic == null)
                {
                    return 0;
                }
                return _gridDic.Count;
            }
        }
        public Size CurAllRegionRealMaxSize
        {
            get 
            {
                // Each read rescans every cell and also refreshes the scaled extents used by the
                // layout routine.
                GetZoonMaxWidthAndHeight();
                return _curAllRegionRealMaxSize; 
            }
        }

        /// <summary>
        /// 画布可视区域的大小
        /// </summary>
        public Size DrawPanelSize
        {
            get { return bufferPanel_DrawZoon.Size; }
        }
        public Panel DrawPanel
        {
            get { return bufferPanel_DrawZoon; }
        }
        /// <summary>
        /// 当前网格字典，Key为GridInfo.Key属性
        /// </summary>
        public Dictionary<string, RectangularGridInfo> GridDic
        {
            get { return _gridDic; }
            set { _gridDic = value; }
        }
        /// <summary>
        /// Visible rectangle in panel coordinates with its origin fixed at (0,0). DrawRegion is
        /// already shifted by the scroll offsets, so culling and box selection compare against this
        /// rectangle directly.
        /// </summary>
        private RectangleF _drawRectF = new RectangleF(0, 0, 0, 0);//可视绘制区域，初始化为0的矩形
        /// <summary>
        /// 当前控件可视区域,返回的是一个矩形
        /// </summary>
        public RectangleF EffectiveRegion
        {
            get
            {
                return new RectangleF(0, 0, _drawRectF.Width, _drawRectF.Height);
            }
        }

        #region Grid描绘方式
        /// <summary>
        /// 是否使用FocusStyle中的Backcolor来渲染Grid
        /// 设置的时候会重刷界面
        /// </summary>
        public bool IsDrawFocusBackColor
        {
            get { return _isDrawFocusBackColor; }
            // These four setters repaint immediately on every set, whether or not the value
            // changed.
            set
            {
                _isDrawFocusBackColor = value;
                this.Refresh();
            }
        }


        /// <summary>
        /// 是否使用FocusStyle中的BoardColor和BoardWigth来渲染Grid边框
        /// 设置的时候会重刷界面
        /// </summary>
        public bool IsDrawFocusBoardLine
        {
            get { return _isDrawFocusBoardLine; }
            set
            {
                _isDrawFocusBoardLine = value;
                this.Refresh();
            }
        }


        /// <summary>
        /// 是否使用SelectedStyle中的Backcolor来渲染Grid
        /// 设置的时候会重刷界面
        /// </summary>
        public bool IsDrawSelectedBackColor
        {
            get { return _isDrawSelectedBackColor; }
            set
            {
                _isDrawSelectedBackColor = value;
                this.Refresh();
            }
        }


        /// <summary>
        /// 是否使用SelectedStyle中的BoardColor和BoardWigth来渲染Grid边框
        /// 设置的时候会重刷界面
        /// </summary>
        public bool IsDrawSelectedBoardLine
        {
            get { return _isDrawSelectedBoardLine; }
            set
            {
                _isDrawSelectedBoardLine = value;
                this.Refresh();
            }
        }
        #endregion

        #region 客户端鼠标右键操作是否选中控件
        public bool IsRightMouseClickToSelected
        {
            get { return _isRightMouseClickToSelect; }
            // Read on each right press and again on release, so a change takes effect with the
            // next right click.
            set { _isRightMouseClickToSelect = value; }
        }
        #endregion
        #endregion 属性

        #region 事件委托

        /// <summary>
        /// Mouse events carry the hit cell, which is null when the point is on empty space.
        /// GridSelectionChanged is raised with null args.
        /// </summary>
        public event RectangularGridMouseEventHandler GridMouseDown = null;
        public event RectangularGridMouseEventHandler GridMouseMove = null;
        public event RectangularGridMouseEventHandler GridMouseUp = null;
        public event RectangularGridMouseEventHandler GridMouseDoubleClick = null;
        public event EventHandler GridSelectionChanged = null;
        public event ScrollEventHandler GridScrollEvent = null;
        public event PaintEventHandler AfterGridsPaint = null;
        #endregion 事件委托

        #region 构造函数
        /// <summary>
        /// 初始化界面
        /// </summary>
        public RectangularGridLayout()
        {
            // Must run first: it creates the panel and the scroll bars that the rest of the
            // constructor uses.
            InitializeComponent();

            _defaultFocusStyle.BackColor = Color.Gold;
            _defaultFocusStyle.BoardColor = Color.DarkGreen;
            // The cast truncates the pen width of 2.0 to 2.
            _defaultFocusStyle.BoardWidth = (int)_gridBorderLinePen.Width;
            _defaultFocusStyle.ForeColor = Color.Black;
            _defaultFocusStyle.GridFont = new Font("System", 12, FontStyle.Bold);


            _defaultSelectedStyle.BackColor = Color.Cyan;
            _defaultSelectedStyle.BoardColor = Color.Blue;
            _defaultSelectedStyle.BoardWidth = (int)_gridBorderLinePen.Width;
            _defaultSelectedStyle.ForeColor = Color.Red;
            _defaultSelectedStyle.GridFont = new Font("System", 12, FontStyle.Bold);

            _defaultNormalStyle.BackColor = Color.Wheat;
            _defaultNormalStyle.BoardColor = Color.Black;
            _defaultNormalStyle.BoardWidth = (int)_gridBorderLinePen.Width;
            _defaultNormalStyle.ForeColor = Color.Black;
            _defaultNormalStyle.GridFont = new Font("System", 12, FontStyle.Regular);
            #region 绑定Panel事件
            // KeyDown and KeyUp reach the panel only while it has focus, which MouseDown requests.
            // The wheel handler is attached to the control itself, so its coordinates are in the
            // same space as the panel's Bounds.
            bufferPanel_DrawZoon.KeyDown +=new KeyEventHandler(bufferPanel_DrawZoon_KeyDown);
            bufferPanel_DrawZoon.KeyUp += new KeyEventHandler(bufferPanel_DrawZoon_KeyUp);
            this.MouseWheel += new MouseEventHandler(RectangularGridLayout_MouseWheel);
            #endregion


            _isDrawFocusBoardLine = true;
            _isDrawFocusBackColor = true;

            // Seeds the panel size so bounds checks work before the first layout pass.
            _zoonPanelHeight = bufferPanel_DrawZoon.Height;
            _zoonPanelWidth = bufferPanel_DrawZoon.Width;

            // Sets both bars to a zero range at position 0, hides them and requests a repaint;
            // real ranges come from the layout routine.
            ClearDrawZoon();
        }
        #endregion 构造函数

        #region 公共方法

        #region 增加、删除、清除Grd方块调用函数
        /// <summary>
        /// 外部添加方块的时候使用该命令，
        /// 颜色、图形设置为系统默认
        /// </summary>
        /// <param name="region">方块的大小信息</param>
        /// <param name="key">方块的键值信息</param>
        /// <returns></returns>
        public virtual bool AddRectangularGrid(Rectangle region, string key, object customObj)
        {
            // Passes true for isValidGrid, so the new cell responds to the mouse.
            return AddRectangularGrid(region, key, true, customObj);
        }
        /// <summary>
        /// 外部添加方块的时候使用该命令，
        /// 颜色、图形设置为系统默认
        /// </summary>
        /// <param name="region">方块的大小信息</param>
        /// <param name="key">方块的键值信息</param>
        /// <param name="isValidGrid">是否可以响应用户鼠标事件</param>
        /// <returns></returns>
        public virtual bool AddRectangularGrid(Rectangle region, string key, bool isValidGrid, object customObj)
        {
            // Only the exact Rectangle.Empty is rejected; a zero-width rectangle at another
            // position passes. A null key passes this test and reaches ContainsKey, which throws
            // ArgumentNullException.
            if (region == Rectangle.Empty)
            {
                return false;
            }

            if (key == string.Empty)
            {
                return false;
            }

            if (_gridDic.ContainsKey(key))
            {
                return false;
            }

            RectangularGridInfo newInf = new RectangularGridInfo();

            newInf.Region = region;
            newInf.Style = (RectangularGridStyle)_defaultNormalStyle.Clone();
            newInf.SelectStyle = (RectangularGridStyle)_defaultSelectedStyle.Clone();
            newInf.Key = key;
            newInf.GridIsValid = isValidGrid;
            newInf.CustomObj = customObj;

            // Neither overload recomputes extents or repaints; call InvalidateDrawArea afterwards
            // so the scroll bars and the drawing pick up the new cell.
            _gridDic.Add(key, newInf);

            return true;
        }
        /// <summary>
        /// 给Panel添加一个新的Grid，外部设置的参数全部沿用
        /// </summary>
        /// <param name="gridInf"></param>
        /// <returns></returns>
        public virtual bool AddRectangularGrid(RectangularGridInfo gridInf)
        {
            if (gridInf == null)
            {
                return false;
            }
            if (_gridDic.ContainsKey(gridInf.Key))
            {
                return false;
            }

            // The key is read from the passed object, and the Clone result is stored rather than
            // the caller's object.
            _gridDic.Add(gridInf.Key, (RectangularGridInfo)gridInf.Clone());//维护一个独立的RectangularGridInfo列表

            return true;
        }
        /// <summary>
        /// 标记某个方块可响应/不可响应用户鼠标事件
        /// </summary>
        /// <param name="key"></param>
        public virtual bool SetOneGridIsValid(string key, bool isValid)
        {
            // With no cells at all this returns true before the key is checked; otherwise an
            // unknown key gives false.
            if (_gridDic == null || _gridDic.Count == 0)
            {
                return true;
            }
            if (!_gridDic.ContainsKey(key))// containsKey():判断是否包含特定键key
            {
                return false;
            }

            _gridDic[key].GridIsValid = isValid;

            //如果将当前的方块设置为不能响应用户事件，则将其从Selected和Focus中移除，重新刷新界面
            if (!isValid)
            {
                bool invalidGridInSelected = false;
                // The ref flag becomes true only when the key was selected, so the event fires
                // only when the selection actually changed; a matching focus key is cleared
                // without an event.
                RemoveInvalidGridFromSelectedAndFocus(key, ref invalidGridInSelected);//从选择列表和焦点中移除
                //激发事件选择改变事件
                if (invalidGridInSelected)
                {
                    if (GridSelectionChanged != null)
                    {
                        GridSelectionChanged(this, null);
                    }
                }
            }

            this.Refresh();

            return true;
        }
        /// <summary>
        /// 外部客户端代码用来设置滚动条位置
        /// </summary>
        /// <param name="type">滚动条类型</param>
        /// <param name="newValue">滚动条目标位置</param>
        /// <returns></returns>
        public virtual bool SetScrollPosition(ScrollOrientation type, int newValue)
        {
            if (type == ScrollOrientation.HorizontalScroll)
            {
                if (!_hScrollVisible || newValue > hScrollBar.Maximum || newValue < hScrollBar.Minimum)
                {
                    return false;
                }
                // Setting Value from code does not raise the bar's Scroll event, so the handler is
                // called directly with EndScroll, the old offset and the new value; that updates
                // the offset, repaints and raises GridScrollEvent.
                hScrollBar.Value = newValue;
                hScrollBar_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, _hScrollPos, newValue, ScrollOrientation.HorizontalScroll));
            }
            else if (type == ScrollOrientation.VerticalScroll)
            {
                if (!_vScrollVisible || newValue > vScrollBar.Maximum || newValue < vScrollBar.Minimum)
                {
                    return false;
                }
                vScrollBar.Value = newValue;
                vScrollBar_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, _vScrollPos, newValue, ScrollOrientation.VerticalScroll));
            }

            return true;
        }

        /// <summary>
        /// 根据键值删除界面中的Grid，
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public virtual bool RemoveRectangularGrid(string key)
        {
            //无Grid则无需删除Grid，返回成功
            if (_gridDic == null || _gridDic.Count == 0)
            {
                return true;
            }

            //指定Grid没有找到，返回False
            if (!_gridDic.ContainsKey(key))// containsKey():判断是否包含特定键key
            {
                return false;
            }

            //从选择控件列表中删除，从界面数据中删除
            if (_selectGridKeyList != null && _selectGridKeyList.Contains(key))
            {
                // The key leaves the selection before the dictionary entry is removed, so
                // GridSelectionChanged handlers still find the cell in GridDic.
                _selectGridKeyList.Remove(key);
                //激发选择改变事件
                if (GridSelectionChanged != null)
                {
                    GridSelectionChanged(this, null);
                }
            }

            _gridDic.Remove(key);

            // Removing the cell with the furthest edge can shrink the extents, and the refresh
            // then resizes or hides the scroll bars.
            GetZoonMaxWidthAndHeight();//重新计算实际最大宽度、高度
            this.Refresh();

            return true;
        }


        /// <summary>
        /// 根据Grid的键值给界面设置选中Grid
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public virtual bool AddOneSelectedGrid(string key)
        {
            //界面中无Grid，则无需添加
            if (_gridDic == null || _gridDic.Count == 0)
            {
                return true;
            }

            //界面中不含有指定的Grid，则无法选择，返回失败
            if (!_gridDic.ContainsKey(key))
            {
                return false;
            }

            if (_selectGridKeyList == null)
            {
                _selectGridKeyList = new List<string>();
            }
            else
            {
                // A key that is already selected returns true with no event. This path ignores
                // IsCanSelectMoreGrid, so code can select several cells even when the mouse can
                // select only one.
                if (_selectGridKeyList.Contains(key))
                {
                    return true;
                }
            }

            _selectGridKeyList.Add(key);

            //激发选择改变事件
            if (GridSelectionChanged != null)
            {
                GridSelectionChanged(this, null);
            }

            GetZoonMaxWidthAndHeight();//重新计算实际最大宽度、高度
            this.Refresh();

            return true;
        }
        /// <summary>
        /// 给控件设置当前Selected的Grid，会把之前选择的值清除，
        /// 并根据外部给定参数设置当前选择的Grid，如果给定的参数为Null，则不选择Grid
        /// </summary>
        /// <param name="keyList"></param>
        /// <returns></returns>
        public virtual bool SetSelectedGridList(List<string> keyList)
        {
            //界面中无Grid，则无需添加
            if (_gridDic == null || _gridDic.Count == 0)
            {
                return true;
            }

            // The list is cleared in place. Unknown keys in keyList are skipped, and a key listed
            // twice is added twice. With no cells at all, the method returns earlier and the old
            // selection stays.
            if (_selectGridKeyList == null)
            {
                _selectGridKeyList = new List<string>();
            }
            else
            {
                _selectGridKeyList.Clear();
            }

            //添加相关Grid从选择列表
            if (keyList != null && keyList.Count > 0)
            {
                // A null or empty keyList leaves the selection empty, yet the event still fires.
                for (int i = 0; i < keyList.Count; i++)
                {
                    //只添加存在的Grid
                    if (!_gridDic.ContainsKey(keyList[i]))
                    {
                        continue;
                    }
                    _selectGridKeyList.Add(keyList[i]);
                }
            }

            //激发选择改变事件
            if (GridSelectionChanged != null)
            {
                GridSelectionChanged(this, null);
            }

            GetZoonMaxWidthAndHeight();//重新计算实际最大宽度、高度
            this.Refresh();//刷新界面，显示选择Grid

            return true;
        }

        /// <summary>
        /// 根据Grid的键值给界面删除选中Grid
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public virtual bool RemoveOneSeletedGrid(string key)
        {
            // The event and the repaint fire even when the key was not selected.
            if (_selectGridKeyList == null)
            {
                return true;
            }

            if (_selectGridKeyList.Contains(key))
            {
                _selectGridKeyList.Remove(key);
            }

            //激发选择改变事件
            if (GridSelectionChanged != null)
            {
                GridSelectionChanged(this, null);
            }

            GetZoonMaxWidthAndHeight();//重新计算实际最大宽度、高度
            this.Refresh();

            return true;
        }
        /// <summary>
        /// 清除当前选择的Grid列表
        /// </summary>
        public virtual void ClearAllSelectedInfo()
        {
            // A new list replaces the old one, so a list obtained earlier through
            // SelectGridKeyList stops tracking the selection.
            _selectGridKeyList = new List<string>();


            GetZoonMaxWidthAndHeight();//重新计算实际最大宽度、高度

            //激发选择改变事件
            if (GridSelectionChanged != null)
            {
                GridSelectionChanged(this, null);
            }

            this.Refresh();
        }

        /// <summary>
        /// 删除已经选中的Grid
        /// </summary>
        public virtual void DeleteAllSelectedGrid()
        {
            // Each selected key still present is removed from the dictionary, and the selection is
            // then reset. The focus key is left as it is.
            if (_selectGridKeyList != null && _selectGridKeyList.Count != 0)
            {
                for (int i = 0; i < _selectGridKeyList.Count; i++)
                {
                    if (_gridDic.ContainsKey(_selectGridKeyList[i]))
                    {
                        _gridDic.Remove(_selectGridKeyList[i]);
                    }
                }
            }

            _selectGridKeyList = new List<string>();

            GetZoonMaxWidthAndHeight();//重新计算实际最大宽度、高度

            //激发选择改变事件
            if (GridSelectionChanged != null)
            {
                GridSelectionChanged(this, null);
            }

            this.Refresh();
        }

        /// <summary>
        /// 清除所有Grid及相关选择信息
        /// </summary>
        public virtual void ClearAllRectangularGrid()
        {
            // Both stores are replaced, so references obtained earlier from GridDic or
            // SelectGridKeyList become detached. The focus key is not cleared here.
            _selectGridKeyList = new List<string>();
            _gridDic = new Dictionary<string, RectangularGridInfo>();


            GetZoonMaxWidthAndHeight();//重新计算实际最大宽度、高度

            //激发选择改变事件
            if (GridSelectionChanged != null)
            {
                GridSelectionChanged(this, null);
            }

            this.Refresh();
        }

        /// <summary>
        /// 重新整理一下当前界面的数据，且更新到界面，
        /// 不管是增加Grid，删除Grid，设置相关Grid等，
        /// 如果用户觉得界面不够新，就执行一下这个函数就可以了
        /// </summary>
        public virtual void InvalidateDrawArea()
        {
            GetZoonMaxWidthAndHeight();//重新计算实际最大宽度、高度
            this.Refresh();
        }

        #endregion 调用函数

        #endregion 公共方法

        #region 保护方法
        /// <summary>
        /// 绘制实时移动Grid块时的范围块
        /// </summary>
        /// <param name="drawZoonGraphics"></param>
        /// <param name="beginX"></param>
        /// <param name="beginY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        private void DrawMouseMoveZoon(Graphics drawZoonGraphics, int beginX, int beginY, int endX, int endY)
        {
            // Normalising the corners keeps the size positive when the drag goes up or left. For
            // example, a press at (50,40) dragged to (10,90) gives x 10, y 40, width 40, height
            // 50.
            int zoonX = Math.Min(beginX, endX);
            int zoonY = Math.Min(beginY, endY);
            int zoonWidth = Math.Max(beginX, endX) - Math.Min(beginX, endX);
            int zoonHeight = Math.Max(beginY, endY) - Math.Min(beginY, endY);

            drawZoonGraphics.DrawRectangle(this._selectedZoneWidthByMove, new Rectangle(zoonX, zoonY, zoonWidth, zoonHeight));
        }

        /// <summary>
        /// 在Draw界面绘制一个Grid
        /// </summary>
        /// <param name="drawZoonGraphic">绘制对象</param>
        /// <param name="curGird">当前需要绘制的Grid</param>
        protected virtual void DrawGrid(Graphics drawZoonGraphic, RectangularGridInfo curGird)
        {
            // Saves the incoming pen, brush and dash style. The method puts a new pen and brush in
            // the shared fields for this cell and disposes the incoming pair at the end, so the
            // fields hold this cell's pair until the next call.
            DashStyle drawDashStyle = this._gridBorderLinePen.DashStyle;
            Pen oldPen = this._gridBorderLinePen;
            SolidBrush oldBrush = this._gridBrush;

            // An early return here skips the disposal below, so the shared pen and brush stay
            // usable.
            if (_lengthForOnePixel <= 0)
            {
                return;
            }

            {
                #region 渲染一个Grid相关操作
                //当前客户操作选择的Grid块，采用的绘制方式SelectStyle
                if (_selectGridKeyList != null && _selectGridKeyList.Contains(curGird.Key))
                {
                    // Selection beats focus: a selected cell under the pointer uses its own
                    // SelectStyle. Each IsDrawSelected flag chooses, for its part, between
                    // SelectStyle and the cell's normal Style.
                    if (_isDrawSelectedBoardLine)
                    {
                        this._gridBorderLinePen = new Pen(curGird.SelectStyle.BoardColor, curGird.SelectStyle.BoardWidth);
                    }
                    else
                    {
                        this._gridBorderLinePen = new Pen(curGird.Style.BoardColor, curGird.Style.BoardWidth);
                    }

                    if (_isDrawSelectedBackColor)
                    {
                        this._gridBrush = new SolidBrush(curGird.SelectStyle.BackColor);
                    }
                    else
                    {
                        this._gridBrush = new SolidBrush(curGird.Style.BackColor);
                    }
                }
                //当前鼠标聚焦的Grid，采用的绘制方式FocusStyle
                else if (_focusGridKey != string.Empty && _focusGridKey == curGird.Key)
                {
                    // The focus style comes from the control-wide default for every cell, not from
                    // the cell itself.
                    if (_isDrawFocusBoardLine)
                    {
                        this._gridBorderLinePen = new Pen(this._defaultFocusStyle.BoardColor, this._defaultFocusStyle.BoardWidth);
                    }
                    else
                    {
                        this._gridBorderLinePen = new Pen(curGird.Style.BoardColor, curGird.Style.BoardWidth);
                    }

                    if (_isDrawFocusBackColor)
                    {
                        this._gridBrush = new SolidBrush(_defaultFocusStyle.BackColor);
                    }
                    else
                    {
                        this._gridBrush = new SolidBrush(curGird.Style.BackColor);
                    }
                }
                //不存在焦点Grid，也没有鼠标选中某个Grid，则直接绘制如下
                else
                {
                    // The dotted border applies only in this branch, to cells that are neither
                    // selected nor focused.
                    this._gridBorderLinePen = new Pen(curGird.Style.BoardColor, curGird.Style.BoardWidth);
                    if (GridBorderLinePenDot)
                    {
                        this._gridBorderLinePen.DashStyle = DashStyle.Dot;
                    }
                    this._gridBrush = new SolidBrush(curGird.Style.BackColor);
                }

                // A back colour with alpha 0 skips the fill, so only the border is drawn.
                if (this._gridBrush ==null || this._gridBrush.Color.A > 0)
                {
                    drawZoonGraphic.FillRectangle(this._gridBrush, curGird.DrawRegion.X, curGird.DrawRegion.Y, curGird.DrawRegion.Width, curGird.DrawRegion.Height);
                }
                // The pen is centred on the outline, so offsetting by half the width and shrinking
                // by the full width keeps the stroke inside DrawRegion. For example, region
                // (10,10,100,50) with width 2 draws at (11,11,98,48), and the strokes span 10 to
                // 110.
                drawZoonGraphic.DrawRectangle(this._gridBorderLinePen, curGird.DrawRegion.X + this._gridBorderLinePen.Width / 2, 
                    curGird.DrawRegion.Y + this._gridBorderLinePen.Width / 2, curGird.DrawRegion.Width - this._gridBorderLinePen.Width, 
                    curGird.DrawRegion.Height - this._gridBorderLinePen.Width);
                // After drawing, the new pen takes the dash style the incoming pen had, so a
                // dotted style set above is not left on the stored pen.
                this._gridBorderLinePen.DashStyle = drawDashStyle;
                // Disposes the pair that was in the fields on entry; the pair just created stays
                // there.
                oldPen.Dispose();
                oldBrush.Dispose();
                #endregion
            }
        }


        #endregion 保护方法

        #region 内部方法
        /// <summary>
        /// 重新设置画布和滚动条信息
        /// </summary>
        private void ClearDrawZoon()
        {
            // Each bar gets a zero range at position 0 before it is hidden.
            vScrollBar.Maximum = 0;
            vScrollBar.LargeChange = 1;
            vScrollBar.Value = 0;
            vScrollBar.Minimum = 0;


            hScrollBar.Maximum = 0;
            hScrollBar.LargeChange = 1;
            hScrollBar.Value = 0;
            hScrollBar.Minimum = 0;

            vScrollBar.Hide();
            hScrollBar.Hide();

            this.Refresh();
        }

        /// <summary>
        /// 在鼠标抬起的时候选中Grid
        /// </summary>
        /// <param name="pixelX"></param>
        /// <param name="pixelY"></param>
        private bool GetLeftMouseClickGridInfo(int pixelX, int pixelY)
        {
            //鼠标点击位置不在画板上，返回失败
            if (pixelX < 0 || pixelX > _zoonPanelWidth || pixelY < 0 || pixelY > _zoonPanelHeight)
            {
                // Point-click selection used on release. A point outside the panel returns false
                // with the selection unchanged.
                return false;
            }

            if (_lengthForOnePixel <= 0)
            {
                // A non-positive scale drops the whole selection by replacing the list.
                this._selectGridKeyList = new List<string>();
                return false;
            }

            RectangularGridInfo mouseOperateGrid = null;
            // Only a visible, valid cell can come back from this hit test, and null means empty
            // space.
            GetGridInfoInMouseOperate(pixelX, pixelY, out mouseOperateGrid);

            //无效方块不进行响应
            if (mouseOperateGrid != null && !mouseOperateGrid.GridIsValid)
            {
                return false;
            }

            //选择的列表方块不为空
            if (mouseOperateGrid != null)
            {
                if (this._selectGridKeyList != null)
                {
                    // Without Ctrl, or with multi-select off, a click replaces the selection with
                    // the hit cell. With Ctrl and multi-select on, the cell is toggled; for
                    // example, Ctrl-clicking b in [a, b] leaves [a].
                    if ((!_isCtrlKeyDown) || (!IsCanSelectMoreGrid))
                    {
                        //如果处在一个RectangularGrid中，并且这个RectangularGrid已经选中，那么修改opearte类型
                        if (_selectGridKeyList.Contains(mouseOperateGrid.Key) && MouseOperateType.RightMouseSelect == this._mouseOperateType)
                        {
                            //不处理什么
                            return true;
                        }
                        // Reached only when the right-click check above did not apply: a right
                        // click on a cell that is already selected returns early and keeps the
                        // whole selection.
                        _selectGridKeyList.Clear();
                        _selectGridKeyList.Add(mouseOperateGrid.Key);
                    }
                    else
                    {
                        if (_selectGridKeyList.Contains(mouseOperateGrid.Key))
                        {
                            _selectGridKeyList.Remove(mouseOperateGrid.Key);
                        }
                        else
                        {
                            _selectGridKeyList.Add(mouseOperateGrid.Key);
                        }
                    }
                }
                else if (this._selectGridKeyList == null)
                {
                    _selectGridKeyList = new List<string>();
                    _selectGridKeyList.Add(mouseOperateGrid.Key);
                }
            }
            //选择的列表为空
            else
            {
                // Clicking empty space clears the selection and still returns true.
                if (_selectGridKeyList != null && _selectGridKeyList.Count > 0)
                {
                    _selectGridKeyList.Clear();
                }
            }
            return true;
        }


        /// <summary>
        /// 在鼠标移动和鼠标抬起的时候累积选Grid,如果存在的话，如果可选中多个的话，否则选择第一个
        /// </summary>
        /// <param name="beginX"></param>
        /// <param name="beginY"></param>
        /// <param name="endX"></param>
        /// <param name="endY"></param>
        private bool GetMoveDownMouseGridInfo(int beginX, int beginY, int endX, int endY)
        {
            // Returns false only when both corners are outside the panel, so a box that starts
            // inside and ends outside still selects.
            if ((beginX < 0 || beginX > _zoonPanelWidth || beginY < 0 || beginY > _zoonPanelHeight) &&
                (endX < 0 || endX > _zoonPanelWidth || endY < 0 || endY > _zoonPanelHeight))
            {
                return false;
            }


            // The box is in panel coordinates and is tested against DrawRegion, which is already
            // scroll-shifted. No offset is added here, unlike the point hit test, which works in
            // Region units.
            int zoonX = Math.Min(beginX, endX);
            int zoonY = Math.Min(beginY, endY);
            int zoonRight = Math.Max(beginX, endX);
            int zoonBottom = Math.Max(beginY, endY);
            RectangleF moveRecF = new RectangleF(zoonX, zoonY, zoonRight - zoonX, zoonBottom - zoonY);

            if (this._selectGridKeyList == null)
            {
                _selectGridKeyList = new List<string>();
            }
            else
            {
                // Without Ctrl the box replaces the selection; with Ctrl it toggles the cells it
                // touches.
                if (!_isCtrlKeyDown)//未按下Ctrl键时重新选择
                {
                    _selectGridKeyList.Clear();
                }
            }

            foreach (string curKey in _gridDic.Keys)
            {
                if (moveRecF.IntersectsWith(_gridDic[curKey].DrawRegion))
                {
                    // An unselected valid cell is added when multi-select is on, or when the list
                    // is still empty; otherwise the cell is removed. With multi-select off, only
                    // the first touched cell in dictionary order stays. With Ctrl held, boxing
                    // over selected cells deselects them.
                    if ((_isCanSelectMore || (!_isCanSelectMore && _selectGridKeyList.Count <= 0))
                        && !_selectGridKeyList.Contains(curKey))
                    {
                        //如果该方块不响应则不为Grid添加响应事件
                        if (!_gridDic[curKey].GridIsValid)
                        {
                            continue;
                        }
                        _selectGridKeyList.Add(curKey);
                    }
                    else
                    {
                        _selectGridKeyList.Remove(curKey);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 在按下Ctrl键的时候触发，用来动态的新增选中Grid，如果点击了Grid，
        /// 则判断当前队列中是否包含该Grid，如果没有则加入，如果有，则删除，
        /// 可以恢复到没有选中前的颜色。 
        /// </summary>
        /// <param name="pixelX"></param>
        /// <param name="pixelY"></param>
        private bool GetCtrlDownGridInfo(int pixelX, int pixelY)
        {
            //鼠标点击位置不在画板上，返回失败
            if (pixelX < 0 || pixelX > _zoonPanelWidth || pixelY < 0 || pixelY > _zoonPanelHeight)
            {
                return false;
            }

            if (_lengthForOnePixel <= 0)
            {
                this._selectGridKeyList = new List<string>();
                return false;
            }

            RectangularGridInfo mouseOperateGrid = null;
            GetGridInfoInMouseOperate(pixelX, pixelY, out mouseOperateGrid);

            if (mouseOperateGrid != null)
            {
                // Toggle rule: a key not in the list is added and a key in the list is removed; a
                // null or empty list is replaced by a new one holding the key. For example, [a]
                // then b gives [a, b], then a gives [b].
                if (_selectGridKeyList == null || _selectGridKeyList.Count == 0)
                {
                    _selectGridKeyList = new List<string>();
                    _selectGridKeyList.Add(mouseOperateGrid.Key);
                }
                else if (_selectGridKeyList.Count != 0 && !_selectGridKeyList.Contains(mouseOperateGrid.Key))
                {
                    _selectGridKeyList.Add(mouseOperateGrid.Key);
                }
                else if (_selectGridKeyList.Contains(mouseOperateGrid.Key))
                {
                    _selectGridKeyList.Remove(mouseOperateGrid.Key);
                }

                // True only when a cell was hit; this is the case in which MouseDown raises
                // GridSelectionChanged.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 设置水平滚动位置，超出范围时滚动到最右端
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool SetHScroll(int pos)
        {
            if (_gridDic == null || _gridDic.Count == 0)
            {
                return false;
            }

            if (_drawWidth <= _zoonPanelWidth)
            {
                return false;
            }

            if (pos <= _drawWidth - _zoonPanelWidth && pos >= 0)
            {
                _hScrollPos = pos;
            }
            else
            {
                _hScrollPos = (int)(_drawWidth - _zoonPanelWidth + 0.5);
            }

            hScrollBar.Value = _hScrollPos;
            this.Refresh();

            return true;
        }

        /// <summary>
        /// 设置垂直滚动位置，超出范围时滚动到最底端
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool SetVScroll(int pos)
        {
            // Does nothing and returns false when there are no cells or the content fits the panel
            // height.
            if (_gridDic == null || _gridDic.Count == 0)
            {
                return false;
            }

            if (_drawHeight <= _zoonPanelHeight)
            {
                return false;
            }

            if (pos <= _drawHeight - _zoonPanelHeight && pos >= 0)
            {
                _vScrollPos = pos;
            }
            else
            {
                // A target past the end, such as the wheel's clamp to Maximum, snaps to the last
                // position, truncated. For example, content 800.7 with a 300 panel gives 500.
                _vScrollPos = (int)(_drawHeight - _zoonPanelHeight);
            }

            // Setting Value from code does not raise Scroll, so the offset is stored above and the
            // repaint uses it. GridScrollEvent is not raised on this path.
            vScrollBar.Value = _vScrollPos;
            this.Refresh();

            return true;
        }

        /// <summary>
        /// 根据鼠标操作获取当前鼠标的位置所在的网格及其信息，
        /// 如果无法找到则返回空
        /// </summary>
        /// <param name="pixelX"></param>
        /// <param name="pixelY"></param>
        private void GetGridInfoInMouseOperate(int pixelX, int pixelY, out RectangularGridInfo mouseOperateGrid)
        {
            // The result starts as null, so a caller passing a field sees it cleared on a miss.
            mouseOperateGrid = null;
            //鼠标点击位置不在画板上，返回失败
            if (pixelX < 0 || pixelX > this._zoonPanelWidth || pixelY < 0 || pixelY > this._zoonPanelHeight)
            {
                return;
            }


            foreach (string curKey in _gridDic.Keys)
            {
                // Only cells visible in the last paint are considered, using the DrawRegion
                // computed then.
                if (!_drawRectF.IntersectsWith(_gridDic[curKey].DrawRegion))//可视区域
                {
                    continue;
                }

                if (_lengthForOnePixel <= 0)
                {
                    return;
                }


                //无效方块不进行响应
                if (!_gridDic[curKey].GridIsValid)
                {
                    // Invalid cells are never returned, so callers get either a valid cell or
                    // null.
                    continue;
                }

                //找到当前操作的方块
                if (_gridDic[curKey].Region.Contains(new Point((int)((pixelX + this._hScrollPos) / _lengthForOnePixel), (int)((pixelY + this._vScrollPos) / _lengthForOnePixel))))
                {
                    // The point is mapped back to Region units by adding the offset, dividing by
                    // the scale and truncating. For example, x 50 with offset 150 at scale 2 gives
                    // 100, which is inside a cell at X 100 with width 50, because
                    // Rectangle.Contains includes the left edge and excludes the right. The first
                    // match is returned as a Clone.
                    mouseOperateGrid = (RectangularGridInfo)_gridDic[curKey].Clone();
                    return;
                }
            }
        }

        /// <summary>
        /// 隐藏垂直滚动条
        /// </summary>
        private void HideVScroll()
        {
            // Hiding resets Value to 0, and the layout routine then copies that into the offset,
            // so hiding a bar also scrolls back to the start.
            vScrollBar.LargeChange = this.Height;
            vScrollBar.Maximum = this.Height;
            vScrollBar.SmallChange = 5;
            vScrollBar.Value = 0;
            vScrollBar.Hide();
        }
        /// <summary>
        /// 隐藏水平滚动条
        /// </summary>
        private void HideHScroll()
        {
            hScrollBar.LargeChange = this.Width;
            hScrollBar.Maximum = this.Width;
            hScrollBar.SmallChange = 5;
            hScrollBar.Value = 0;
            hScrollBar.Hide();
        }

        /// <summary>
        /// 显示垂直滚动条
        /// </summary>
        private void ShowVScroll()
        {
            // Maximum is the content height + 1 and LargeChange the panel height, so in WinForms
            // the highest reachable Value is Maximum - LargeChange + 1. For example, content 800
            // with a 300 panel gives Maximum 801 and top value 502.
            vScrollBar.Maximum = (int)(_drawHeight + 1);
            vScrollBar.LargeChange = this.bufferPanel_DrawZoon.Height; // 大块修改
            vScrollBar.SmallChange = 5; // 小块修改
            vScrollBar.Show();
            // If the offset would show past the end after a resize or a shrink, it is pulled back
            // to content - panel + 1; for example, content 800, panel 300 and offset 600 give 501.
            if (_vScrollPos + bufferPanel_DrawZoon.Height > _drawHeight)
            {
                vScrollBar.Value = (int)(_drawHeight - bufferPanel_DrawZoon.Height + 1);
            }
        }

        /// <summary>
        /// 显示水平滚动条
        /// </summary>
        private void ShowHScroll()
        {
            // Same sizing and clamping as the vertical bar, using widths.
            hScrollBar.Maximum = (int)(_drawWidth + 1);
            hScrollBar.LargeChange = this.bufferPanel_DrawZoon.Width;
            hScrollBar.SmallChange = 5;
            hScrollBar.Show();
            if (_hScrollPos + bufferPanel_DrawZoon.Width > _drawWidth)
            {
                hScrollBar.Value = (int)(_drawWidth - bufferPanel_DrawZoon.Width + 1);
            }
        }

        /// <summary>
        /// 重新修改实际横纵轴的长度，
        /// 确定一下当前的RectangularGrid中实际最大的横轴纵轴尺寸
        /// </summary>
        private void GetZoonMaxWidthAndHeight()
        {
            // Only the far edges count, so the empty space to the left of or above the cells is
            // included in the scrollable size. An empty store gives 0 by 0.
            int maxWidth = 0;
            int maxHeight = 0;

            int curRight = 0;//保存像素的单位，不算比例
            int curBottom = 0;//保存像素的单位，不算比例

            foreach (string key in _gridDic.Keys)
            {
                curRight = _gridDic[key].Region.Width + _gridDic[key].Region.X;
                curBottom = _gridDic[key].Region.Height + _gridDic[key].Region.Y;

                maxWidth = Math.Max(maxWidth, curRight);
                maxHeight = Math.Max(maxHeight, curBottom);
            }

            this._curAllRegionRealMaxSize = new Size(maxWidth, maxHeight);

            // Scaled to drawn pixels for the layout routine; for example, 150 by 80 at scale 2
            // gives 300 by 160.
            _drawWidth = maxWidth * _lengthForOnePixel;
            _drawHeight = maxHeight * _lengthForOnePixel;
        }


        /// <summary>
        /// 删除在DrawPanel_Paint()时碰到无效方块要删除的Grid
        /// </summary>
        /// <param name="key"></param>
        /// <param name="invalidGridInSelected"></param>
        private void RemoveInvalidGridFromSelectedAndFocus(string key, ref bool invalidGridInSelected)
        {
            //查看当前选择队列是否包含本Grid，如果
            if (this._selectGridKeyList != null)
            {
                // The flag is only ever set to true here, never back to false, so the paint loop
                // can collect it across many keys.
                if (_selectGridKeyList.Contains(key))
                {
                    _selectGridKeyList.Remove(key);
                    invalidGridInSelected = true;
                }
            }

            if (_focusGridKey != string.Empty)
            {
                if (_focusGridKey == key)
                {
                    _focusGridKey = string.Empty;
                }
            }
        }
        #endregion 内部方法

        #region 事件方法

        #region bufferPanel_DrawZoon鼠标相关操作
        /// <summary>
        /// 鼠标进入Paint控件所在的内核区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bufferPanel_DrawZoon_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 在Paint按钮内核区域鼠标按下，后续根据鼠标按下的类型判断是选择单个方块还是选择多个方块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bufferPanel_DrawZoon_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                bufferPanel_DrawZoon.Focus();//如果在局部控件区域中获取不到焦点，则不会触发Ctrl按键触发事件

                // GridMouseDown fires for every press, even when selection is off or the point is
                // on empty space.
                GetGridInfoInMouseOperate(e.X, e.Y, out _curTempOperateGrid);
                if (GridMouseDown != null)
                {
                    GridMouseDown(this, new RectangularGridMouseEventArgs(e, _curTempOperateGrid));
                }

                // Selection state is recorded only after listeners have seen the press.
                if (!_isCanSelect)
                {
                    return;
                }

                if ((_curTempOperateGrid != null) && (!_curTempOperateGrid.GridIsValid))
                {
                    return;
                }

                // The mode is set by KeyDown while Ctrl is held. A press toggles the cell at once,
                // and the mode is then cleared so the release does not toggle it back.
                if (_mouseOperateType == MouseOperateType.CtrlKeySelectGrid)
                {
                    if (!_isCtrlUse)
                    {
                        //不使用Ctrl键进行多选
                        return;
                    }
                    // With multi-select off, a Ctrl-click still toggles when nothing is selected
                    // or when the clicked cell is the selected one. Ctrl can therefore deselect
                    // the single cell but cannot add a second one.
                    if (this._isCanSelectMore || (!_isCanSelectMore && (this._selectGridKeyList == null || this._selectGridKeyList.Count == 0 || (_curTempOperateGrid != null && this._selectGridKeyList.Contains(_curTempOperateGrid.Key)))))
                    {
                        if (GetCtrlDownGridInfo(e.X, e.Y))
                        {
                            if (GridSelectionChanged != null)
                            {
                                GridSelectionChanged(this, null);
                            }
                        }
                    }

                    // Any button pressed in Ctrl mode is recorded as a left press, so a drag
                    // afterwards becomes a box selection in MouseMove.
                    _isLeftMouseDown = true;

                    _leftMouseDownX = e.X;
                    _leftMouseDownY = e.Y;
                    // KeyDown sets the mode only once per Ctrl hold. A later press with Ctrl still
                    // down takes the left-button branch and toggles on release through
                    // GetLeftMouseClickGridInfo instead.
                    _mouseOperateType = MouseOperateType.None;
                }
                else if (e.Button == MouseButtons.Left)//左键单击
                {
                    // For a plain left press, the selection is decided on release: by the press
                    // point if the pointer did not move, or by the box if it did.
                    _mouseOperateType = MouseOperateType.LeftMouseSelectGrid;
                    _isLeftMouseDown = true;

                    _leftMouseDownX = e.X;
                    _leftMouseDownY = e.Y;

                    this._mouseDownArgs = e;
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // Right presses are ignored for selection unless right-click selection is on;
                    // the point stored here is used on release.
                    if (_isRightMouseClickToSelect)
                    {
                        _mouseOperateType = MouseOperateType.RightMouseSelect;
                        _rightMouseDownX = e.X;
                        _rightMouseDownY = e.Y;

                        _mouseDownArgs = e;
                    }
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// 在Paint按钮内核区域鼠标滑动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bufferPanel_DrawZoon_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //去除连续两次同一个操作
                if (_lastMouseMoveX == e.X && _lastMouseMoveY == e.Y)
                {
                    return;
                }

                _lastMouseMoveX = e.X;
                _lastMouseMoveY = e.Y;

                // GridMouseMove fires before the selection gate, so listeners see movement even
                // when selection is off.
                GetGridInfoInMouseOperate(e.X, e.Y, out _curTempOperateGrid);
                if (GridMouseMove != null)
                {
                    GridMouseMove(this, new RectangularGridMouseEventArgs(e, _curTempOperateGrid));
                }

                if (!_isCanSelect)
                {
                    return;
                }
                if ((_curTempOperateGrid != null) && (!_curTempOperateGrid.GridIsValid))
                {
                    if (_isLeftMouseDown)
                    {
                        _leftMouseMoveX = e.X;
                        _leftMouseMoveY = e.Y;
                        _mouseOperateType = MouseOperateType.LeftMouseSelectZoon;

                        this.Refresh();
                    }
                    return;
                }

                // Any move after a left press turns the pending click into a box selection. With
                // multi-select off, Paint hides the box, but the release still selects the first
                // touched cell.
                if (_isLeftMouseDown)
                {
                    _leftMouseMoveX = e.X;
                    _leftMouseMoveY = e.Y;
                    _mouseOperateType = MouseOperateType.LeftMouseSelectZoon;
                }
                else
                {
                    // With no button held, this tracks hover. Off all cells, focus is cleared and
                    // the panel repaints. On the same cell as before, the handler returns without
                    // repainting.
                    if (_curTempOperateGrid == null)
                    {
                        _focusGridKey = string.Empty;
                        this.Refresh();
                        return;
                    }

                    if (_focusGridKey == _curTempOperateGrid.Key)
                    {
                        return;
                    }
                    _focusGridKey = _curTempOperateGrid.Key;
                }

                this.Refresh();
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// 在Paint按钮内核区域鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bufferPanel_DrawZoon_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (GridMouseUp != null)
                {
                    // The hit test runs only when GridMouseUp has a listener; otherwise the field
                    // keeps the value from the last move or press.
                    GetGridInfoInMouseOperate(e.X, e.Y, out _curTempOperateGrid);
                    GridMouseUp(this, new RectangularGridMouseEventArgs(e, _curTempOperateGrid));
                }

                // Cleared before the dispatch so that the repaint below stops drawing the drag
                // box.
                _isLeftMouseDown = false;

                if (_isCanSelect)
                {
                    if (_mouseOperateType == MouseOperateType.LeftMouseSelectZoon)
                    {
                        // The box runs from the press point to the release point, not to the last
                        // move point.
                        GetMoveDownMouseGridInfo(_leftMouseDownX, _leftMouseDownY, e.X, e.Y);

                        if (GridSelectionChanged != null)
                        {
                            GridSelectionChanged(this, null);
                        }
                    }
                    //鼠标左键选中时清除之前选中的Grid，然后设置当前选择的Grid
                    else if (_mouseOperateType == MouseOperateType.LeftMouseSelectGrid)
                    {
                        // Uses the press point, so a press on one cell released over another with
                        // no move in between selects the pressed cell.
                        GetLeftMouseClickGridInfo(_leftMouseDownX, _leftMouseDownY);

                        if (GridSelectionChanged != null)
                        {
                            GridSelectionChanged(this, null);
                        }
                    }
                    else if (_mouseOperateType == MouseOperateType.CtrlKeySelectGrid)
                    {
                        if (!_isCtrlUse)
                        {
                            this.Refresh();
                            _leftMouseDownX = 0;
                            _leftMouseDownY = 0;
                            _leftMouseMoveX = 0;
                            _leftMouseMoveY = 0;
                            _rightMouseDownX = 0;
                            _rightMouseDownY = 0;
                            //不使用Ctrl键进行多选
                            return;
                        }

                        // Reached when Ctrl goes down between press and release, because KeyDown
                        // overwrote the mode. The press point is then toggled, or selected alone
                        // when multi-select is off.
                        GetLeftMouseClickGridInfo(_leftMouseDownX, _leftMouseDownY);

                        if (GridSelectionChanged != null)
                        {
                            GridSelectionChanged(this, null);
                        }
                    }
                    else if (_mouseOperateType == MouseOperateType.RightMouseSelect)
                    {
                        if (_isRightMouseClickToSelect)
                        {
                            // A right click uses the same click rule at the right-press point, so
                            // a right click on an already selected cell keeps the selection.
                            GetLeftMouseClickGridInfo(_rightMouseDownX, _rightMouseDownY);

                            if (GridSelectionChanged != null)
                            {
                                GridSelectionChanged(this, null);
                            }
                        }
                    }
                }


                // Every release ends with a repaint, zeroed coordinates and mode None, so no drag
                // state carries into the next press.
                this.Refresh();
                _leftMouseDownX = 0;
                _leftMouseDownY = 0;
                _leftMouseMoveX = 0;
                _leftMouseMoveY = 0;
                _rightMouseDownX = 0;
                _rightMouseDownY = 0;

                _mouseOperateType = MouseOperateType.None;
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// 鼠标离开Paint控件所在的内核区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bufferPanel_DrawZoon_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the panel drops the hover highlight.
            _focusGridKey = string.Empty;
            this.Refresh();
        }

        private void bufferPanel_DrawZoon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)//左键单击
                {
                    if (_mouseOperateType == MouseOperateType.CtrlKeySelectGrid)
                    {
                        if (!_isCtrlUse)
                        {
                            //不使用Ctrl键进行多选
                            return;
                        }
                    }

                    _leftMouseDownX = e.X;
                    _leftMouseDownY = e.Y;

                    RectangularGridInfo mouseOperateGrid = null;
                    // The cell is looked up at this event's point, but the args passed on are
                    // those of the earlier press.
                    GetGridInfoInMouseOperate(_leftMouseDownX, _leftMouseDownY, out mouseOperateGrid);

                    if (this.GridMouseDoubleClick != null)
                    {
                        // The double-click event fires before the selection gate, even when
                        // selection is off.
                        this.GridMouseDoubleClick(this, new RectangularGridMouseEventArgs(_mouseDownArgs, mouseOperateGrid));
                    }

                    if (!_isCanSelect)
                    {
                        return;
                    }

                    //无效方块不进行响应
                    if (mouseOperateGrid != null)
                    {
                        if (!mouseOperateGrid.GridIsValid)
                        {
                            return;
                        }
                        // With multi-select off or an empty selection, a new list replaces the old
                        // one; the cell is then added if absent. With multi-select on, the double
                        // click adds to the existing selection. Nothing here raises
                        // GridSelectionChanged or repaints.
                        if ((this._selectGridKeyList == null || this._selectGridKeyList.Count == 0) || this._isCanSelectMore == false)
                        {
                            _selectGridKeyList = new List<string>();
                        }

                        if (_selectGridKeyList.Count == 0 || (_selectGridKeyList.Count > 0 && !_selectGridKeyList.Contains(mouseOperateGrid.Key)))
                        {
                            _selectGridKeyList.Add(mouseOperateGrid.Key);
                        }
                    }
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// 键盘按下时，如果时Ctrl键操作则改变Grid动态选择方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bufferPanel_DrawZoon_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!_isCanSelect)
                {
                    return;
                }

                //使用Ctrl+A进行全选操作,因为_selectGridKeyList为字符串，而RegionInf集合为DrawGrid集合，所以只能重新生成集合
                if (e.Control && e.KeyCode == Keys.A)
                {
                    // Ctrl+A selects every valid cell in dictionary order when multi-select is on,
                    // or when there is exactly one cell; otherwise it only repaints. It does not
                    // set the Ctrl mode.
                    if (_isCanSelectMore || (_gridDic != null && _gridDic.Count == 1))
                    {
                        this._selectGridKeyList = new List<string>();
                        foreach (string key in this._gridDic.Keys)
                        {
                            if (_gridDic[key] != null && !_gridDic[key].GridIsValid)
                            {
                                continue;
                            }
                            this._selectGridKeyList.Add(key);
                        }

                        if (GridSelectionChanged != null)
                        {
                            GridSelectionChanged(this, null);
                        }
                    }

                    this.Refresh();
                }
                else if (e.Control)
                {
                    // Holding Ctrl repeats KeyDown. The flag lets only the first one set the mode,
                    // so a press that has used the mode does not get it back until a key is
                    // released.
                    if (!_isCtrlKeyDown)
                    {
                        _mouseOperateType = MouseOperateType.CtrlKeySelectGrid;
                        _isCtrlKeyDown = true;
                    }
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// 鼠标滚轮进行滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RectangularGridLayout_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                //判断当前鼠标所在的位置是否位于Panel绘画区域内，如果是，则响应滚轮事件，否则不响应
                if (this.bufferPanel_DrawZoon.Bounds.Contains(e.X, e.Y))
                {
                    //鼠标滚轮向上滚动
                    if (e.Delta > 0)
                    {
                        //往上滚动而且垂直滚动条可见
                        if (this.vScrollBar.Visible && this.vScrollBar.Value > 0)
                        {
                            // A notch of 120 moves 120/60*2 = 4 pixels, and integer division means
                            // a Delta below 60 moves nothing. Scrolling up clamps at 0.
                            int newValue = this.vScrollBar.Value - (e.Delta / 60) * this._mouseWheelUnitPixels;
                            newValue = Math.Max(0, newValue);
                            this.SetVScroll(newValue);
                        }
                    }
                    //鼠标滚轮向下滚动
                    else
                    {
                        //往下滚动而且垂直滚动条可见
                        if (this.vScrollBar.Visible && this.vScrollBar.Value < this.vScrollBar.Maximum)
                        {
                            int newValue = this.vScrollBar.Value - (e.Delta / 60) * this._mouseWheelUnitPixels;
                            newValue = Math.Min(newValue, this.vScrollBar.Maximum);
                            this.SetVScroll(newValue);
                        }
                    }
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// 键盘按键弹起时重置相关的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bufferPanel_DrawZoon_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release, not only Ctrl, leaves Ctrl mode, so releasing another key while
            // Ctrl is still held also ends it.
            _mouseOperateType = MouseOperateType.None;
            _isCtrlKeyDown = false;
        }
        #endregion

        /// <summary>
        /// 增加一个是否正在改变值的变量，用来防止重复触发此函数
        /// </summary>
        private bool _isInDrawZoonSizeChanged = false;//是否当前已经触发过该事件
        /// <summary>
        /// The layout routine runs from the control's SizeChanged, from the panel's SizeChanged and
        /// at the start of every paint. Resizing the panel inside it raises the panel's SizeChanged
        /// again, and the flag turns that nested call into a no-op.
        /// </summary>
        private void bufferPanel_DrawZoon_SizeChanged(object sender, EventArgs e)
        {
            if (_isInDrawZoonSizeChanged)
            {
                //do nothing
            }
            else
            {
                _isInDrawZoonSizeChanged = true;
                try
                {
                    //是否显示垂直滚动条
                    if (_drawHeight > this.Height)
                    {
                        _vScrollVisible = true;
                    }
                    else
                    {
                        _vScrollVisible = false;
                    }
                    //是否显示水平滚动条
                    if (_drawWidth > this.Width)
                    {
                        _hScrollVisible = true;
                        // Showing one bar takes its thickness from the other direction, which can
                        // make the other bar necessary too.
                        if (!_vScrollVisible && _drawHeight > this.Height - hScrollBar.Height)//显示水平滚动条后高度不够的情况
                        {
                            _vScrollVisible = true;
                        }
                    }
                    else
                    {
                        if (_vScrollVisible && _drawWidth > this.Width - vScrollBar.Width)//显示垂直滚动条后宽度不够的情况
                        {
                            _hScrollVisible = true;
                        }
                        else
                        {
                            _hScrollVisible = false;
                        }
                    }
                    //对滚动条和绘画面板进行布局
                    if (_vScrollVisible && _hScrollVisible)
                    {
                        // The panel leaves room for each bar plus 1 pixel, and the bars sit at its
                        // right and bottom edges. For example, 326 by 289 with 20-pixel bars gives
                        // a 305 by 268 panel, a vertical bar at x 305 of height 269, and a
                        // horizontal bar at y 268 of width 306.
                        this.bufferPanel_DrawZoon.Height = this.Height - hScrollBar.Height - 1;
                        this.vScrollBar.Height = this.Height - hScrollBar.Height;
                        this.bufferPanel_DrawZoon.Width = this.Width - vScrollBar.Width - 1;
                        this.hScrollBar.Width = this.Width - vScrollBar.Width;

                        this.vScrollBar.Left = this.bufferPanel_DrawZoon.Right;
                        this.hScrollBar.Top = this.bufferPanel_DrawZoon.Bottom;

                        // Must follow the resize, because LargeChange and the end clamp read the
                        // new panel size.
                        ShowVScroll();
                        ShowHScroll();
                    }
                    else if (_vScrollVisible && !_hScrollVisible)
                    {
                        this.bufferPanel_DrawZoon.Height = this.Height;
                        this.vScrollBar.Height = this.Height;
                        this.bufferPanel_DrawZoon.Width = this.Width - vScrollBar.Width - 1;
                        this.hScrollBar.Width = this.Width - vScrollBar.Width;

                        this.vScrollBar.Left = this.bufferPanel_DrawZoon.Right;

                        ShowVScroll();
                        HideHScroll();
                    }
                    else if (_hScrollVisible && !_vScrollVisible)
                    {
                        this.bufferPanel_DrawZoon.Height = this.Height - hScrollBar.Height - 1;
                        this.vScrollBar.Height = this.Height - hScrollBar.Height;
                        this.bufferPanel_DrawZoon.Width = this.Width;
                        this.hScrollBar.Width = this.Width;

                        this.hScrollBar.Top = this.bufferPanel_DrawZoon.Bottom;

                        ShowHScroll();
                        HideVScroll();
                    }
                    else
                    {
                        this.bufferPanel_DrawZoon.Height = this.Height;
                        this.bufferPanel_DrawZoon.Width = this.Width;

                        HideHScroll();
                        HideVScroll();
                    }
                    //重新设置滚动条的值
                    this._vScrollPos = this.vScrollBar.Value;
                    // Both offsets are re-read after Show or Hide may have moved the bars, so a
                    // hidden bar puts its offset back to 0 and a clamped bar's offset matches the
                    // bar.
                    this._hScrollPos = this.hScrollBar.Value;


                    _zoonPanelHeight = bufferPanel_DrawZoon.Height;// 绘制界面的高度
                    _zoonPanelWidth = bufferPanel_DrawZoon.Width;// 绘制界面的宽度
                    // The new visible rectangle is used for culling in paint and in hit tests.
                    _drawRectF = new RectangleF(0, 0, _zoonPanelWidth, _zoonPanelHeight);
                }
                //控件尺寸过小时设置的尺寸可能为负值，引起ArgumentException
                catch (Exception)
                {
                }
                //如果不执行该值，则可能会永远无法执行本函数
                _isInDrawZoonSizeChanged = false;
            }
        }

        /// <summary>
        /// Paint是一个自定义控件在窗体上进行渲染的过程。不要直接调用Paint事件，需要调用Invalidate方法，如：
        /// 1.当控件强制重新绘制自己的时候。包含Invalidate, Update, 和Refresh。
        /// 2.当控件的尺寸有改变的时候。
        /// PaintEventArgs这里只需要Graphics对象，不需要其它的属性。
        /// 
        /// Graphics 类提供将对象绘制到显示设备的方法。Graphics 与特定的设备上下文关联。 
        /// 可以通过调用继承自 Control 的 CreateGraphics 方法来获取 Graphics 实例，或者在 
        /// Paint 事件中使用 PaintEventArgs 中包含的 Graphics 对象。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool _isRefresh = false;
        /// <summary>
        /// Draws cells, then the drag box, then raises AfterGridsPaint with the same Graphics, so
        /// listeners draw on top. A nested paint during one in progress is skipped, and any
        /// exception is swallowed.
        /// </summary>
        private void bufferPanel_DrawZoon_Paint(object sender, PaintEventArgs e)
        {
            if (_isRefresh)
            {
                //do nothing
            }
            else
            {
                _isRefresh = true;
                try
                {
                    // Layout runs first so the panel size, the visible rectangle and the offsets
                    // are current before the regions are computed.
                    bufferPanel_DrawZoon_SizeChanged(null, null);
                    e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                    e.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;

                    bool invalidGridInSelected = false; // 在选择无效的方块时候触发GridSelectionChanged 回调函数
                    List<string> inValidKeyList = new List<string>();

                    //为每一个Grid计算一个DrawRegion，作为渲染界面的显示区域
                    foreach (string key in _gridDic.Keys)
                    {
                        // DrawRegion is Region times the scale minus the offset; for example, X
                        // 100 at scale 2 with offset 150 gives 50. Hit tests and box selection
                        // read this later.
                        _gridDic[key].DrawRegion = new RectangleF((float)(_gridDic[key].Region.X * _lengthForOnePixel) - this._hScrollPos,
                            (float)(_gridDic[key].Region.Y * _lengthForOnePixel) - this._vScrollPos, 
                            (float)(_gridDic[key].Region.Width * _lengthForOnePixel),
                            (float)(_gridDic[key].Region.Height * _lengthForOnePixel));

                        //无效方块稍后渲染
                        if (!_gridDic[key].GridIsValid)
                        {
                            // Invalid cells leave the selection and focus here, so a cell marked
                            // invalid directly through GridDic also drops out of the selection on
                            // the next paint. They are drawn in a second pass, on top of valid
                            // cells.
                            RemoveInvalidGridFromSelectedAndFocus(key, ref invalidGridInSelected);
                            inValidKeyList.Add(key);
                            continue;
                        }

                        if (!_drawRectF.IntersectsWith(_gridDic[key].DrawRegion))//可视区域
                        {
                            continue;
                        }

                        this.DrawGrid(e.Graphics, _gridDic[key]);
                    }

                    // 将无效方块进行渲染
                    for (int i = 0; i < inValidKeyList.Count; i++)
                    {
                        // Only visible invalid cells are drawn; having left selection and focus
                        // above, they use their normal style.
                        string key = inValidKeyList[i];
                        if (!_drawRectF.IntersectsWith(_gridDic[key].DrawRegion))
                        {
                            continue;
                        }

                        this.DrawGrid(e.Graphics, _gridDic[key]);
                    }

                    //出现无效方块更新界面的时候激发选择改变接口
                    if (invalidGridInSelected)
                    {
                        if (GridSelectionChanged != null)
                        {
                            GridSelectionChanged(this, null);
                        }
                    }

                    #region 鼠标拖动选择时绘制选择块
                    // The box is drawn only during a left-button drag, and only when both
                    // selection and multi-select are on.
                    if (_isCanSelect && _isCanSelectMore && MouseOperateType.LeftMouseSelectZoon == _mouseOperateType && this._isLeftMouseDown)
                    {
                        this.DrawMouseMoveZoon(e.Graphics, _leftMouseDownX, _leftMouseDownY, _leftMouseMoveX, _leftMouseMoveY);


                    }
                    #endregion 绘制鼠标移动Zoon

                    //Grid绘制完成后通知外部
                    if (AfterGridsPaint != null)
                    {
                        // Listeners get the panel's paint args, with this control as sender.
                        AfterGridsPaint(this, e);
                    }

                }
                catch
                {
                    //do nothing
                }
                // Cleared outside the try so that a failed paint does not block all later paints.
                _isRefresh = false;
            }
        }
        #endregion

        #region 按钮


        /// <summary>
        /// 横向滚动条滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The offset changes only when the value moved, but the repaint and GridScrollEvent
            // happen on every Scroll event. The original sender is passed on, which is this
            // control when SetScrollPosition calls in.
            if (e.OldValue != e.NewValue)
            {
                _hScrollPos = e.NewValue;
            }

            this.Refresh();

            if (this.GridScrollEvent != null)
            {
                this.GridScrollEvent(sender, new ScrollEventArgs(e.Type, e.OldValue, e.NewValue, ScrollOrientation.HorizontalScroll));
            }
        }




        /// <summary>
        /// 纵向滚动条滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.OldValue != e.NewValue)//开始滚动值和结束值不相等的情况下，才对滚动值重新赋值
            {
                _vScrollPos = e.NewValue;
            }

            this.Refresh();

            if (this.GridScrollEvent != null)
            {
                this.GridScrollEvent(sender, new ScrollEventArgs(e.Type, e.OldValue, e.NewValue, ScrollOrientation.VerticalScroll));
            }
        }

        /// <summary>
        /// A control resize reruns the layout directly. The panel's own SizeChanged, raised when
        /// the layout resizes the panel, then hits the guard.
        /// </summary>
        private void RectangularGridLayout_SizeChanged(object sender, EventArgs e)
        {
            bufferPanel_DrawZoon_SizeChanged(null, null);
        }


        #endregion 事件方法
    }
}
