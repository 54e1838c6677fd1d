/*
 * Draws a list of rectangular cells, stored in logical units, onto a double-buffered canvas panel
 * inside a scrolling panel. Every position is scaled by LengthForOnePixel (pixels = logical value
 * × scale), and the view can be framed by top and left rulers drawn from a cached bitmap. List
 * order is also z-order: painting runs from index 0 upward and hit tests run from the end, so the
 * last cell is on top, while selected cells are skipped in the first pass and painted last. Mouse
 * handlers turn presses into click selection, Ctrl toggling, Shift or empty-area box selection, or
 * a drag of the selected cells with optional snapping through AdsorptionService, and report the
 * results through the Grid* events. Selection lives in _selectedGridIndex (the primary) plus
 * _selectedGridIndices, and the methods that reorder or remove cells remap both.
 * BeginUpdate/EndUpdate suspend InvallidateDraw, which otherwise resizes the canvas to the cells'
 * bounding box and repaints synchronously.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using System.Reflection;
using System.Drawing.Text;
using Nova.Control.DoubleBufferControl;
using Nova.Control.Adsorption;

namespace Nova.Control
{
    /// <summary>
    /// 箱体选择方式。
    /// </summary>
    public enum GridSelectionSource
    {
        /// <summary>
        /// Api is recorded by SetSelectedGridIndices (and so by SelectAllGrids) and also by the
        /// Ctrl-click toggle on mouse-up. Click is recorded by a committed plain click, or by a
        /// click on an already selected draggable cell. BoxSelect is recorded by FinishBoxSelect,
        /// including the tiny-frame case that clears the selection.
        /// </summary>
        Api,
        Click,
        BoxSelect
    }

    /// <summary>
    /// 可拖动矩形显示控件。
    /// 支持持用鼠标拖动矩形块，添加矩形块等操作。
    /// </summary>
    public class DragScreenRectangleGrid : UserControl
    {
        #region 变量

        /// <summary>
        /// The three styles are built in the constructor and exposed read-only. DrawGrid takes
        /// fonts, text colours and some fills from them, while selected borders and the selected
        /// fill brush come from the cached pens and brushes made in EnsureCachedDrawTools.
        /// </summary>
        private RectGridStyle  _selectedStyle;
        private RectGridStyle  _focusStyle;
        private RectGridStyle  _normalStyle;
        /// <summary>
        /// Only the constructor assigns this (true). It gates right-click selection, committing a
        /// pending click, the Ctrl toggle and arrow-key movement.
        /// </summary>
        private bool           _isCanSelect;    
        /// <summary>
        /// Cells in list order, which is also z-order: painting walks upward from index 0 and hit
        /// tests walk down from the last index, so a later cell covers an earlier one. Region
        /// values are logical units; multiply them by _lengthForOnePixel to get canvas pixels.
        /// </summary>
        private List<DragRectGridInfo> _curGridInfoList; 
        /// <summary>
        /// Lower bounds in logical units, used by the edge-drag helpers so a rectangle keeps at
        /// least 5 units on that axis.
        /// </summary>
        private readonly int MIN_WIDTH = 5;
        private readonly int MIN_HEIGHT = 5;  

        /// <summary>
        /// When true, paint draws the sender/port connection lines after the cells, except while
        /// items are being dragged.
        /// </summary>
        public bool IsConnectLine = true;   //是否绘制连线

        /// <summary>
        /// Primary selection, -1 for none. Paths that set the whole selection (SetSelectionIndices,
        /// the Ctrl toggle) make it the first entry of _selectedGridIndices. RemoveGrid,
        /// BringGridToFront and SendGridToBack shift it along with the list.
        /// </summary>
        private int _selectedGridIndex = -1;//用于标记当前用户正在拖动的矩形块
        /// <summary>
        /// Index drawn with the focus style when that cell is not selected. RemoveGrid clears or
        /// shifts it the same way it treats the selection, and mouse leave resets it to -1.
        /// </summary>
        private int _focusGridIndex = -1;   //用于获取可选择矩形块        
        /// <summary>
        /// All selected indices, primary included. The same list instance is handed out by
        /// SelectedGridIndices, so callers see later changes, and any edits they make land here.
        /// </summary>
        private readonly List<int> _selectedGridIndices = new List<int>();
        /// <summary>
        /// Nesting counter behind BeginUpdate/EndUpdate. The bool mirrors count &gt; 0 and is the
        /// value that InvallidateDraw, DeleteAllGrid and the LengthForOnePixel setter check.
        /// </summary>
        private bool _suspendInvalidate;
        private int _suspendInvalidateCount;
        /// <summary>
        /// Box-selection state; the start point and the current frame are canvas client pixels.
        /// _boxSelectStart also stores the press point of a pending click, so the same origin
        /// measures the 6 px threshold that turns a click into a box selection.
        /// </summary>
        private bool _isBoxSelecting;
        private Point _boxSelectStart;
        private Rectangle _boxSelectClientRect = Rectangle.Empty;
        /// <summary>
        /// Set when the left button goes down on a cell that will not start a drag. The selection
        /// is committed on mouse-up unless the pointer first moves more than GestureThresholdPx.
        /// </summary>
        private bool _pendingClickSelect;
        private int _pendingClickIndex = -1;
        /// <summary>
        /// DrawGrid reassigns these drawing fields for each cell, pointing them at the cached pens
        /// and brushes or at style fonts, so the objects created here are only starting values.
        /// </summary>
        private  Pen   _gridBorderLinePen        = new Pen(Color.Black , 2);   //矩形块边界颜色
        private  SolidBrush  _gridBrush          = new SolidBrush(Color.Green);  //矩形块填充颜色
        private  Font  _gridNameFont             = new Font("System", 10, FontStyle.Bold);  //矩形块上文本的字体
        private  Font  _gridPosFont              = new Font("System", 6, FontStyle.Bold);   //矩形块上文本的字体
        private  Color _gridNameForeColor        = Color.Black;               //矩形块上文本的颜色
        private  Pen   _gridEdgeLinePen          = new Pen(Color.Silver, 2);               //矩形块边界和箱体边界的细线
        private  Color _gridNumberColor          = Color.Black;               //矩形块上编号文本的颜色
        private  Rectangle _layoutUCRectF        = Rectangle.Empty;           //画图区域的大小和位置
        /// <summary>
        /// Bounding box of all cell regions in logical units, refreshed by GetDrawZoonSize on each
        /// GetDrawPannelSize call. GetGridValidInfo offsets by its corner, so it reflects the last
        /// size update.
        /// </summary>
        private  Rectangle _allGridReion         = Rectangle.Empty;           //矩形块的最大区域
        /// <summary>
        /// Size used by AddDefaultSizeGrid, ResetGridInfo and ResetAllGridInfo.
        /// </summary>
        private Size _gridDefaultSize            = new Size(100, 100);        //矩形块的缺省大小
        /// <summary>
        /// Mouse position at the press that armed a drag; the 6 px threshold for starting the drag
        /// is measured from it.
        /// </summary>
        private Point? _mouseDragStartPos;
        /// <summary>
        /// Starting regions, matched by position to _multiDragGrids. Each move rebuilds the regions
        /// from these plus one delta, so truncation does not accumulate from one mouse move to the
        /// next.
        /// </summary>
        private List<Rectangle> _multiDragStartRegions;
        /// <summary>拖动起点（鼠标位置）；配合实时缩放计算位移，避免以「已改过 Region」反复摆。</summary>
        private Point _dragMouseOrigin;
        /// <summary>
        /// Live reference (not a clone) to the cell pressed when the drag was armed. It is the
        /// preferred pivot for snapping and the cell reported by GridPositonChanged after a real
        /// drag.
        /// </summary>
        private DragRectGridInfo _dragGrid;         //当前操作对象

        // 实时移动吸附服务
        private AdsorptionService _adsorptionService;
        /// <summary>
        /// True only after an armed drag has moved past the threshold. While set, paint uses the
        /// fast cell renderer without clip culling, hides connection lines and draws snap guides.
        /// </summary>
        private bool _isDraggingItems;

        /// <summary>
        /// 是否启用移动时的吸附
        /// </summary>
        [DefaultValue(true)]
        public bool EnableAdsorption { get; set; } = true;
        /// <summary>
        /// 拖动期间跳过吸附，仅 MouseUp 后以正式坐标触发回调（大屏下避免每帧 O(n) 吸附与拉伸）
        /// </summary>
        private bool _skipAdsorbDuringDrag;
        /// <summary>
        /// Snap guide positions in logical units, null when no guide is shown. ApplyGroupAdsorption
        /// clears them on each move and UpdateAdsorbGuides sets them.
        /// </summary>
        private float? _adsorbGuideLogicX;
        private float? _adsorbGuideLogicY;
        /// <summary>
        /// Out target of TryResolveOperateGridIndex in the mouse handlers; holds the cell resolved
        /// at the latest press, release or double-click.
        /// </summary>
        private int _operateGridIndex=-1;   
        /// <summary>
        /// Cell to toggle on mouse-up after a Ctrl+left press; -1 when no toggle is pending.
        /// </summary>
        private int _pendingCtrlToggleIndex = -1;

        /// <summary>
        /// Cached drawing tools, created lazily by EnsureCachedDrawTools and released by
        /// DisposeCachedGdiResources. Because creation is lazy, they come back on the next draw
        /// after disposal.
        /// </summary>
        private Pen _penSelectedBorder;
        private Pen _penSelectedBorderPrimary;
        private Pen _penNormalBorder;
        private Pen _penEdge;
        private SolidBrush _brushSelectedFill;
        private SolidBrush _brushTempFill;

        /// <summary>
        /// _dragArmed is set by pressing on a selected cell in drag mode, and _dragMoved turns true
        /// when the drag actually starts. Mouse-up uses the pair to tell a click on a selection
        /// from a finished drag.
        /// </summary>
        private bool _dragArmed;
        private bool _dragMoved;
        /// <summary>
        /// Movement must exceed 6 px on either axis (strictly greater), so a 6 px wobble still
        /// counts as a click.
        /// </summary>
        private const int GestureThresholdPx = 6;

        /// <summary>
        /// Pixel of the last right press that hit a cell. Any other press clears the flag, so
        /// TryGetLastRightClickPixel reports only the latest right click on a cell.
        /// </summary>
        private Point _lastRightClickPixel;
        private bool _hasLastRightClickPixel;
        /// <summary>
        /// Live references to the cells moved by the current drag: the whole multi-selection, or
        /// just the pressed cell. Also used to exclude those cells from snap targets and guides.
        /// </summary>
        private List<DragRectGridInfo> _multiDragGrids;
        /// <summary>
        /// True while a FlushQueuedDragRepaint call is posted, so many mouse moves within one
        /// message-loop turn cost a single invalidation.
        /// </summary>
        private bool _dragRepaintQueued;

        #region 标尺
        /// <summary>
        /// Ruler band thickness in pixels. With rulers shown, the scroll panel is inset by this
        /// amount on the left and top, and the canvas size grows by it.
        /// </summary>
        private int rulerSize = 22;    
        private Pen rulerPen = new Pen(Color.Black);
        private Font rulerFont = new Font("宋体", 8f);
        /// <summary>
        /// Ruler bitmap and the key it was drawn for. InvalidateRulerCache sets NaN and
        /// int.MinValue sentinels that cannot match a real scale or scroll offset (NaN compares
        /// unequal even to itself), which forces a redraw.
        /// </summary>
        private Bitmap _rulerCache;
        private Size _rulerCacheSize = Size.Empty;
        private float _rulerCacheScale = float.NaN;
        private int _rulerCacheScrollX = int.MinValue;
        private int _rulerCacheScrollY = int.MinValue;
        private GridSelectionSource _lastSelectionSource;
        /// <summary>
        /// Timer used by ResetViewToOrigin for a final delayed reset; it is created on first use
        /// and disposed with the control.
        /// </summary>
        private Timer _resetOriginTimer;
        /// <summary>
        /// Tick start offsets designed for a 30 px ruler and scaled to rulerSize in
        /// GetRulerTickOffsets.
        /// </summary>
        private const int LegacyRulerDesignSize = 30;
        private const int LegacyTickMajorFromEdge = 5;
        private const int LegacyTickMidFromEdge = 11;
        private const int LegacyTickMinorFromEdge = 20;
        #endregion


        /// <summary>
        /// Scale factor: a logical value times this gives canvas pixels, so a region at X 200 with
        /// 0.5 lands at pixel 100. The setter accepts only values in (0, 2].
        /// </summary>
        private float _lengthForOnePixel         = 1; //布局控件中的一像素所代表的大小， 1 = 1/16；的像素所代表的大小
        private bool _isShowRuler                = false; //是否显示标尺

        /// <summary>
        /// Measuring size for GetStrSize. The constructor sets it to int.MaxValue in both
        /// directions so measured text is not constrained; the field is static, so every instance
        /// shares it.
        /// </summary>
        private static Size ProposedSize = Size.Empty;
        /// <summary>
        /// Name given to cells created by AddDefaultSizeGrid or reset by
        /// ResetGridInfo/ResetAllGridInfo.
        /// </summary>
        private static string DefaultName = "?";
        /// <summary>
        /// Pixel margin added beyond the cells' far edges when sizing the canvas, so the canvas
        /// extends 100 px past the right and bottom of the content.
        /// </summary>
        private static int DrawZoonSizeOffset = 100;
        /// <summary>
        /// Background for the control, for both panels, and for each paint of the canvas clip.
        /// </summary>
        private static readonly Color TopologyCanvasBackColor = SystemColors.AppWorkspace;

        public int RulerSize => rulerSize;

        /// <summary>鼠标在 UC 中按下（事件坐标为 UC 本地客户区）。</summary>
        public event DragRectGridMouseEventHandler GridMouseDown;
        /// <summary>鼠标在 UC 中松开。</summary>
        public event DragRectGridMouseEventHandler GridMouseUp;
        /// <summary>双击。</summary>
        public event DragRectGridMouseEventHandler GridMouseDoubleClick;
        /// <summary>箱体位置改变。</summary>
        public event DragRectGridMouseEventHandler GridPositonChanged;
        /// <summary>选中项改变。</summary>
        public event EventHandler GridSelectionChanged;
        /// <summary>拖动箱体期间持续回调。</summary>
        public event EventHandler GridDragging;
        /// <summary>滚轮事件透传。</summary>
        public event MouseEventHandler GridMouseWheel;
        /// <summary>单击事件透传。</summary>
        public event MouseEventHandler GridMouseClick;

        public RectGridStyle SelectedStyle
        {
            get { return _selectedStyle; }
        }
        public RectGridStyle FocusStyle
        {
            get { return _focusStyle; }
        }
        public RectGridStyle NormalStyle
        {
            get { return _normalStyle; }
        }        
        /// <summary>
        /// 矩形块的缺省大小。
        /// </summary>
        public Size DefaultGridSize
        {
            get { return _gridDefaultSize; }
            set { _gridDefaultSize = value; }
        }        
        /// <summary>
        /// 矩形块是否允许被选择
        /// </summary>
        public bool IsCanSelect
        {
            get { return _isCanSelect; }            
        }  
        /// <summary>
        /// 一个像素点的所代表的坐标值。
        /// 1 = 1/16；：0.0625
        /// </summary>
        public float LengthForOnePixel
        {
            get { return _lengthForOnePixel; }
            set
            {
                // Values of 0 or less, or above 2, are ignored silently and the old scale stays.
                // An accepted value is also pushed to GridAdsorb.LengthForOnePixel; then the ruler
                // cache is dropped and the canvas is resized and repainted.
                if (value <= 0f || value > 2f)
                {
                    return;
                }

                _lengthForOnePixel = value;
                GridAdsorb.LengthForOnePixel = _lengthForOnePixel;
                InvalidateRulerCache();
                InvallidateDraw();
                // InvallidateDraw already invalidates the ruler. Refresh here paints it at once,
                // but only when updates are not suspended.
                if (!_suspendInvalidate && panel_Ruler.Visible)
                {
                    panel_Ruler.Refresh();
                }
            }
        }  
        /// <summary>
        /// 矩形块中存储的各种信息列表
        /// </summary>
        public List<DragRectGridInfo> CurGridInfoList
        {
            get { return _curGridInfoList; }
        }

        /// <summary>
        /// 当前用户选择的矩形块索引号（主选中）。
        /// </summary>
        public int SelectedGridIndex
        {
            get { return _selectedGridIndex; }
            set
            {
                // Setting the primary collapses any multi-selection to just this index. There is
                // no range check, no GridSelectionChanged and no repaint; callers call
                // InvallidateDraw themselves.
                _selectedGridIndex = value;
                SyncPrimarySelectionToList();
            }
        }

        /// <summary>
        /// 是否允许 Ctrl 多选（自拼模式使用）。
        /// </summary>
        public bool EnableMultiSelect { get; set; }

        /// <summary>
        /// 当前选中的所有箱体索引（含主选中）。
        /// </summary>
        public List<int> SelectedGridIndices
        {
            get { return _selectedGridIndices; }
        }

        /// <summary>
        /// 最近一次选择是由哪种方式触发。
        /// </summary>
        public GridSelectionSource LastSelectionSource
        {
            get { return _lastSelectionSource; }
        }

        /// <summary>
        /// 按索引批量设置选中项（屏/外发屏 2D Grid 使用）。
        /// </summary>
        public void SetSelectedGridIndices(List<int> indices, bool fireEvent)
        {
            // The source is marked before storing, so GridSelectionChanged handlers raised inside
            // SetSelectionIndices already see Api. Invalid and duplicate indices are dropped, and
            // the first valid one becomes primary.
            _lastSelectionSource = GridSelectionSource.Api;
            SetSelectionIndices(indices, fireEvent);
            InvallidateDraw();
        }

        /// <summary>
        /// 选中当前全部箱体（小箱体间隙等空白区点击，避免误判为大背景模块）。
        /// </summary>
        public void SelectAllGrids(bool fireEvent)
        {
            // Builds 0..Count-1 and goes through SetSelectedGridIndices, so the source becomes Api
            // and index 0 becomes primary. An empty list yields an empty selection with a primary
            // of -1.
            List<int> indices = new List<int>();
            if (_curGridInfoList != null)
            {
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    indices.Add(i);
                }
            }

            SetSelectedGridIndices(indices, fireEvent);
        }

        /// <summary>
        /// 批量更新箱体外观时挂起重绘，结束时统一刷新一次。
        /// </summary>
        public void BeginUpdate()
        {
            // Calls nest: each BeginUpdate needs a matching EndUpdate, and drawing resumes only
            // when the outermost EndUpdate runs.
            _suspendInvalidateCount++;
            _suspendInvalidate = true;
        }

        public void EndUpdate(bool invalidate = true)
        {
            // Surplus EndUpdate calls do not drive the counter below zero. Only the call that
            // reaches zero clears the flag and, if invalidate is true, redraws once; passing false
            // leaves the repaint to the caller.
            if (_suspendInvalidateCount > 0)
            {
                _suspendInvalidateCount--;
            }
            if (_suspendInvalidateCount == 0)
            {
                _suspendInvalidate = false;
                if (invalidate)
                {
                    InvallidateDraw();
                }
            }
        }

        /// <summary>
        /// 重绘后补画箱体标尺（在屏体绘制结束后调用，避免被覆盖）。
        /// </summary>
        public void RefreshRulerOverlay()
        {
            // Unhooking before hooking the Paint handler keeps exactly one subscription, even
            // after DragScreenRectangleGrid_Load removed it or this method already ran. Layout
            // runs before the cache is dropped, so the next paint uses the new panel size.
            if (!_isShowRuler || panel_Ruler == null)
            {
                return;
            }
            panel_Ruler.Paint -= panel_Ruler_Paint;
            panel_Ruler.Paint += panel_Ruler_Paint;
            panel_Ruler.Visible = true;
            LayoutScrollAndRuler();
            InvalidateRulerCache();
            panel_Ruler.Invalidate();
        }

        /// <summary>
        /// Stops the reset timer before disposing it so no tick runs afterwards, then drops the
        /// ruler bitmap and the cached pens and brushes. The fields are null again, so
        /// EnsureCachedDrawTools rebuilds them if drawing happens later.
        /// </summary>
        private void DisposeCachedGdiResources()
        {
            if (_resetOriginTimer != null)
            {
                _resetOriginTimer.Stop();
                _resetOriginTimer.Dispose();
                _resetOriginTimer = null;
            }

            InvalidateRulerCache();

            if (_penSelectedBorder != null)
            {
                _penSelectedBorder.Dispose();
                _penSelectedBorder = null;
            }
            if (_penSelectedBorderPrimary != null)
            {
                _penSelectedBorderPrimary.Dispose();
                _penSelectedBorderPrimary = null;
            }
            if (_penNormalBorder != null)
            {
                _penNormalBorder.Dispose();
                _penNormalBorder = null;
            }
            if (_penEdge != null)
            {
                _penEdge.Dispose();
                _penEdge = null;
            }
            if (_brushSelectedFill != null)
            {
                _brushSelectedFill.Dispose();
                _brushSelectedFill = null;
            }
            if (_brushTempFill != null)
            {
                _brushTempFill.Dispose();
                _brushTempFill = null;
            }
        }

        /// <summary>
        /// 重置视口与滚动条（等效滚动「最左上」）。
        /// 纯逻辑画布内容起点为 0,0，因此画布 Location 也归零；仅在 AutoScrollPosition 变化时滚动，避免闪屏。
        /// </summary>
        public void ResetViewToOrigin()
        {
            // KeepScrollAtOriginOnFocus stays true until resetOriginTimer_Tick clears it, so the
            // scroll panel is held at the origin through the whole staged reset.
            if (doubleBufferPanel_Scroll != null)
            {
                doubleBufferPanel_Scroll.KeepScrollAtOriginOnFocus = true;
            }

            // WinForms: 第一次调用尽量在当前生命周期里把状态写对
            ResetViewToOriginCore();

            // 有些场景 ClientSize/ScrollBars 需要在后续消息/布局后才稳定（比如 Tab 切换、从 Collapsed 到 Visible）
            // 延后再做一次归零，保证“哪怕第2次调用放到别的消息循环/lc定时器之后也有效”
            if (IsHandleCreated)
            {
                // Three more resets follow the immediate one: after one posted message, after a
                // second, and once more from the 50 ms timer. Without a window handle BeginInvoke
                // cannot be used, so only the immediate reset runs and the focus setting made
                // above stays on.
                BeginInvoke((MethodInvoker)(() =>
                {
                    ResetViewToOriginCore();
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        ResetViewToOriginCore();
                        // 最终固定期：在短时间内持续归零，确保 WinForms 延迟布局/滚动恢复不把视口拉回奇怪位置。
                        ScheduleResetViewToOriginTimer();
                    }));
                }));
            }
        }

        private void ScheduleResetViewToOriginTimer()
        {
            if (_resetOriginTimer == null)
            {
                // A System.Windows.Forms timer, so Tick runs on the UI thread. The tick handler
                // stops it, which makes each start a single 50 ms shot.
                _resetOriginTimer = new Timer();
                _resetOriginTimer.Interval = 50;
                _resetOriginTimer.Tick += resetOriginTimer_Tick;
            }

            // 每次调用重新计时，避免多次拖入/切换时互相打架
            _resetOriginTimer.Stop();
            // Stop followed by Start restarts the 50 ms interval, so repeated calls within that
            // time produce one tick.
            _resetOriginTimer.Start();
        }

        private void resetOriginTimer_Tick(object sender, EventArgs e)
        {
            if (_resetOriginTimer != null)
            {
                _resetOriginTimer.Stop();
            }

            // One final reset; after it, the KeepScrollAtOriginOnFocus setting made by
            // ResetViewToOrigin is released.
            ResetViewToOriginCore();

            // 这时再关闭保护，避免某些 WinForms 内部滚动恢复把刚重置的 AutoScrollPosition 拉回旧值
            DoubleBufferPanelUnScroll panel = doubleBufferPanel_Scroll;
            if (panel != null)
            {
                panel.KeepScrollAtOriginOnFocus = false;
            }
        }

        private void ResetViewToOriginCore()
        {
            // The steps run in this order: put the canvas at 0,0, size the canvas for the current
            // cells, lay out the scroll panel, and reset the scroll position through non-public
            // and public paths. Then the ruler cache is dropped and both panels are repainted.
            if (doubleBufferPanel_Scroll == null)
            {
                return;
            }

            try
            {
                // Canvas 已归零则不要重复赋 Location/Invalidate，减轻归零阶段的反复重绘
                if (doubleBufferPanel_Draw != null && doubleBufferPanel_Draw.Location != Point.Empty)
                {
                    doubleBufferPanel_Draw.Location = Point.Empty;
                }

                // Sizing the canvas first keeps the scroll range in step with the content before
                // the position is reset.
                GetDrawPannelSize();
                doubleBufferPanel_Scroll.PerformLayout();

                // 先彻底关滚动条，避免 NativeSetScrollInfo“抢跑”把刚重置的 0,0 又拉回旧视口
                bool savedAuto = doubleBufferPanel_Scroll.AutoScroll;
                // The AutoScroll setting is switched off and then restored to its saved value.
                doubleBufferPanel_Scroll.AutoScroll = false;
                doubleBufferPanel_Scroll.AutoScroll = savedAuto;

                // SetDisplayRectLocation and SyncScrollbars are non-public ScrollableControl
                // members reached by reflection. If either is not found, only a warning is logged
                // and the public AutoScrollPosition path below still runs.
                MethodInfo mSetDisplayRect = typeof(ScrollableControl).GetMethod("SetDisplayRectLocation", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo mSync = typeof(ScrollableControl).GetMethod("SyncScrollbars", BindingFlags.Instance | BindingFlags.NonPublic);

                if (mSetDisplayRect != null)
                {
                    mSetDisplayRect.Invoke(doubleBufferPanel_Scroll, new object[] { 0, 0 });
                    if (mSync != null)
                    {
                        mSync.Invoke(doubleBufferPanel_Scroll, new object[] { true });
                    }
                    else
                    {
                        SystemLogCtrl.Warn("DragScreenRectangleGrid >> ResetViewToOriginCore >> SyncScrollbars reflection miss");
                    }
                }
                else
                {
                    SystemLogCtrl.Warn("DragScreenRectangleGrid >> ResetViewToOriginCore >> SetDisplayRectLocation reflection miss");
                }

                doubleBufferPanel_Scroll.AutoScrollPosition = new Point(0, 0);
                doubleBufferPanel_Scroll.AutoScrollPosition = new Point(0, 0);

                try
                {
                    // 双保险：滚动条可见时把 Value 直接设到 Minimum，防止显示矩形与控件位置不同步
                    if (doubleBufferPanel_Scroll.HorizontalScroll.Visible)
                    {
                        // Scrollbar values are set only for visible bars. A failure here is logged
                        // on its own and does not reach the outer handler.
                        doubleBufferPanel_Scroll.HorizontalScroll.Value = doubleBufferPanel_Scroll.HorizontalScroll.Minimum;
                    }
                    if (doubleBufferPanel_Scroll.VerticalScroll.Visible)
                    {
                        doubleBufferPanel_Scroll.VerticalScroll.Value = doubleBufferPanel_Scroll.VerticalScroll.Minimum;
                    }
                }
                catch (Exception exScroll)
                {
                    SystemLogCtrl.Warn("DragScreenRectangleGrid >> ResetViewToOriginCore >> scroll >> " + exScroll.ToString());
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("DragScreenRectangleGrid >> ResetViewToOriginCore >> " + ex.ToString());
            }

            // Runs whether or not the reset threw, so the ruler and canvas repaint for the new
            // position.
            InvalidateRulerCache();
            if (_isShowRuler && panel_Ruler != null && panel_Ruler.Visible)
            {
                panel_Ruler.Invalidate();
            }
            if (doubleBufferPanel_Draw != null)
            {
                doubleBufferPanel_Draw.Invalidate();
            }
        }

        /// <summary>
        /// 获取画图区的DrawPannel
        /// </summary>
        public DoubleBufferPanel DrawPannel
        {
            get { return this.doubleBufferPanel_Draw; }
        }

        /// <summary>
        /// 是否支持拖动 真：支持拖动、缩放、移动  假：仅仅支持移动
        /// </summary>
        [DefaultValue(false)]
        public bool IsSupportDragItem { get; set; }

        /// <summary>
        /// 可选的鼠标命中过滤器；返回 true 表示优先选中该箱体（叠放场景）。
        /// </summary>
        [Browsable(false)]
        public Predicate<DragRectGridInfo> PreferredHitFilter { get; set; }

        /// <summary>
        /// 方向键是否移动当前选中箱体。
        /// </summary>
        [DefaultValue(true)]
        public bool ArrowKeysMoveItem { get; set; } = true;
        /// <summary>
        /// 是否显示标尺
        /// </summary>
        [DefaultValue(false)]
        public bool IsShowRuler
        {
            get { return _isShowRuler; }
            set { _isShowRuler = value; }
        }

        private Color _itemBackColor = Color.Transparent;

        /// <summary>
        /// 背景 传入透明则表示 随机绘制颜色
        /// </summary>
        public Color ItemBackColor
        {
            get { return _itemBackColor; }
            set { _itemBackColor = value; }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 初始化
        /// </summary>
        public DragScreenRectangleGrid()
        {
            // 初始化内部变量
            _curGridInfoList = new List<DragRectGridInfo>();            

            // 初始化元素
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer paints the user
            // control in one buffered pass without a separate background erase. ResizeRedraw
            // repaints on every resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);//禁止擦除背景。
            UpdateStyles(); 

            // 设置缺省大小
            ProposedSize = new Size(int.MaxValue, int.MaxValue);

            // 用于标记当前用户正在拖动的矩形块
            _selectedGridIndex      = -1;
            _focusGridIndex         = -1;

            // 默认允许选择
            _isCanSelect = true;
            // Needs panel_Ruler from InitializeComponent. It reparents the ruler, turns on the
            // ruler's double buffering and hooks the scroll events that refresh the ruler.
            ConfigureRulerPaintOptimization();

            // TabStop lets the canvas take focus, so PreviewKeyDown sees the arrow keys.
            if (doubleBufferPanel_Draw != null)
            {
                doubleBufferPanel_Draw.TabStop = true;// 允许使用控件接受焦点
                ApplyTopologyCanvasBackColor();
                // Removing before adding keeps a single MouseWheel subscription.
                doubleBufferPanel_Draw.MouseWheel -= doubleBufferPanel_Draw_MouseWheel;
                doubleBufferPanel_Draw.MouseWheel += doubleBufferPanel_Draw_MouseWheel;
            }
            
            #region 初始化可拖动矩形块的样式
            // 获得焦点矩形块的样式
            _focusStyle = new RectGridStyle();
            _focusStyle.BackColor              = Color.Gold;      //放置矩形块的填充色
            _focusStyle.BoardColor             = Color.DarkGreen;      //放置矩形块的边框色
            _focusStyle.BoardWidth             = 1;                    //放置矩形块的边框宽度
            _focusStyle.NameForeColor          = Color.Black;          //放置矩形块的名称的颜色
            _focusStyle.GridNumberColor        = Color.Blue;           //矩形块上编号文本的颜色
            _focusStyle.GridFont               = new Font("System", 9, FontStyle.Bold); //放置矩形块的名称的字体

            // 被选择的矩形块样式
            _selectedStyle = new RectGridStyle();
            _selectedStyle.BackColor          = Color.FromArgb(160, 200, 255);      //放置矩形块的填充色/* 箱体大格底色 #A0C8FF */
            _selectedStyle.BoardColor         = Color.FromArgb(30, 90, 200);      //放置矩形块的边框色
            _selectedStyle.BoardWidth         = 2;                  //放置矩形块的边框宽度
            _selectedStyle.NameForeColor      = Color.Black;     //放置矩形块的名称的颜色
            _selectedStyle.GridNumberColor    = Color.Black;     //矩形块上编号文本的颜色
            _selectedStyle.GridFont           = new Font("System", 9, FontStyle.Bold); //放置矩形块的名称的字体

            // 正常显示矩形块样式
            _normalStyle = new RectGridStyle();
            _normalStyle.BackColor            = Color.Wheat; //放置矩形块的填充色
            _normalStyle.BoardColor           = Color.Green; //放置矩形块的边框色
            _normalStyle.BoardWidth           = 1;                 //放置矩形块的边框宽度
            _normalStyle.NameForeColor        = Color.Black; //放置矩形块的名称的颜色
            _normalStyle.GridNumberColor      = Color.Blue;           //矩形块上编号文本的颜色
            _normalStyle.GridFont             = new Font("System", 9, FontStyle.Bold);  //放置矩形块的名称的字体
            #endregion

            // Creates the cached pens and brushes up front, so the first paint does not allocate
            // them.
            EnsureCachedDrawTools();
        }

        private void EnsureCachedDrawTools()
        {
            // Only missing objects are created. The selected border and fill colours are fixed
            // here instead of read from _selectedStyle, and the primary and secondary selected
            // pens share colour and width.
            Color selectedBorder = Color.FromArgb(30, 90, 200);
            Color selectedFill = Color.FromArgb(160, 200, 255);

            if (_penSelectedBorder == null)
            {
                _penSelectedBorder = new Pen(selectedBorder, 2f);
            }
            if (_penSelectedBorderPrimary == null)
            {
                _penSelectedBorderPrimary = new Pen(selectedBorder, 2f);
            }
            if (_penNormalBorder == null)
            {
                _penNormalBorder = new Pen(Color.Green, 1f);
            }
            if (_penEdge == null)
            {
                _penEdge = new Pen(Color.Silver, 1f);
            }
            if (_brushSelectedFill == null)
            {
                _brushSelectedFill = new SolidBrush(selectedFill);
            }
            if (_brushTempFill == null)
            {
                _brushTempFill = new SolidBrush(Color.Wheat);
            }
        }

        /// <summary>
        /// 屏幕特有（谨慎使用）
        /// </summary>
        public bool IsPingBossReloadShow
        {
            get;
            set;
        }
        /// <summary>
        /// 屏特有（谨慎使用）
        /// </summary>
        public void PingBossReloadShowAux()
        {
            // With the flag set, this detaches the canvas mouse and key handlers wired in
            // InitializeComponent. The canvas then stops selecting, dragging and raising Grid
            // mouse events, while Paint and Scroll keep working; nothing here re-attaches them.
            if (IsPingBossReloadShow)
            {
                doubleBufferPanel_Draw.MouseClick -= doubleBufferPanel_Draw_MouseClick;
                doubleBufferPanel_Draw.MouseDoubleClick -= doubleBufferPanel_Draw_MouseDoubleClick;
                doubleBufferPanel_Draw.MouseDown -= doubleBufferPanel_Draw_MouseDown;
                doubleBufferPanel_Draw.MouseEnter -= doubleBufferPanel_Draw_MouseEnter;
                doubleBufferPanel_Draw.MouseLeave -= doubleBufferPanel_Draw_MouseLeave;
                doubleBufferPanel_Draw.MouseMove -= doubleBufferPanel_Draw_MouseMove;
                doubleBufferPanel_Draw.MouseUp -= doubleBufferPanel_Draw_MouseUp;
                doubleBufferPanel_Draw.PreviewKeyDown -= doubleBufferPanel_Draw_PreviewKeyDown;
            }
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void DragScreenRectangleGrid_Load(object sender, EventArgs e)
        {
            // With rulers off, the ruler panel is hidden and its Paint handler removed;
            // LayoutScrollAndRuler then docks the scroll panel to fill the control.
            if (!_isShowRuler)
            {
                panel_Ruler.Paint -= panel_Ruler_Paint;
                panel_Ruler.Visible = false;
            }

            LayoutScrollAndRuler();
        }

        /// <summary>
        /// 增加一个矩形显示块
        /// </summary>
        /// <param name="gridLocation">矩形的位置。</param>
        public bool AddDefaultSizeGrid(Point gridLocation)
        {
            // Adds at the end of the list, so the new cell is on top. The location is in logical
            // units; nothing is redrawn and the result is always true.
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            gridInfo.Name          = DefaultName;
            gridInfo.Region        = new Rectangle(gridLocation.X, gridLocation.Y, _gridDefaultSize.Width, _gridDefaultSize.Height);

            gridInfo.CustomObj     = null;
            _curGridInfoList.Add(gridInfo);
            return true;
        }

        /// <summary>
        /// 增加一个矩形显示块
        /// </summary>
        /// <param name="name">显示的字符串。</param>
        /// <param name="gridRect">矩形块的位置，宽和高。</param>
        /// <param name="customObj">矩形块的附加信息。</param>
        public bool  AddGrid(string name, byte senderIndex, byte portIndex, ushort connectIndex, bool taginfo, Color tagInfo_Color, Rectangle gridRect, object customObj, Color? backgroundColor = null, bool? isShowModle = null, List<ModuleInfo> moduleInfos = null)
        {
            // Adds a cell at the top of the z-order without redrawing. BackgroundColor is set only
            // when given. ModuleInfos is assigned only when isShowModle is true and a list is
            // passed, and DrawGrid reads that list whenever IsShowModule is true.
            DragRectGridInfo gridInfo = new DragRectGridInfo();
            gridInfo.Name           = name;
            gridInfo.SenderIndex    = senderIndex;
            gridInfo.PortIndex      = portIndex;
            gridInfo.ConnectIndex   = connectIndex;
            gridInfo.TagInfo        = taginfo;
            gridInfo.TagInfo_Color  = tagInfo_Color;
            gridInfo.Region         = gridRect;
            gridInfo.CustomObj      = customObj;
            if (backgroundColor != null)
            {
                gridInfo.BackgroundColor = (Color)backgroundColor;
            }
            if (isShowModle != null)
            {
                gridInfo.IsShowModule = (bool)isShowModle;
                if (((bool)isShowModle) && moduleInfos != null)
                {
                    gridInfo.ModuleInfos = moduleInfos;
                }
            }
            _curGridInfoList.Add(gridInfo);

            return true;
        }

        /// <summary>
        /// 获得矩形块的信息。
        /// </summary>
        /// <param name="index">矩形块索引。</param>
        /// <param name="gridLocation">矩形的大小。</param>
        public bool GetGridValidInfo(int index, out DragRectGridInfo gridInfo)
        {
            // Returns a clone whose position is relative to the top-left of the bounding box from
            // the last size update. With that box at (100, 50), a cell at (160, 70) comes back at
            // (60, 20); width and height are unchanged.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                gridInfo = null;
                return false;
            }
              
            gridInfo        = (DragRectGridInfo)_curGridInfoList[index].Clone();
            gridInfo.Region.X = gridInfo.Region.X - _allGridReion.X;
            gridInfo.Region.Y = gridInfo.Region.Y - _allGridReion.Y;
            return true;
        }

        /// <summary>
        /// 获得矩形块的信息。
        /// </summary>
        /// <param name="index">矩形块索引。</param>
        /// <param name="gridInfo">矩形的大小。</param>
        public bool GetGridInfo(int index, out DragRectGridInfo gridInfo)
        {
            // Returns a clone, so edits by the caller do not change the stored cell.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                gridInfo = null;
                return false;
            }

            gridInfo = (DragRectGridInfo)_curGridInfoList[index].Clone();
            return true;
        }

        /// <summary>
        /// 删除矩形显示块。
        /// </summary>
        /// <param name="index">矩形块索引。</param>
        public bool RemoveGrid(int index)
        {
            // An out-of-range index is ignored but still returns true. After removal, every
            // tracked index above the removed one drops by one: selection {2, 5} with index 2
            // removed becomes {4}. GridSelectionChanged fires only when the primary was removed,
            // and nothing is redrawn.
            if (_curGridInfoList == null || index < 0 || index >= _curGridInfoList.Count)
            {
                return true;
            }

            _curGridInfoList.RemoveAt(index);
            _selectedGridIndices.Remove(index);
            // The shift runs after the removed index itself has been taken out, so no entry equal
            // to index remains to be decremented.
            for (int i = 0; i < _selectedGridIndices.Count; i++)
            {
                if (_selectedGridIndices[i] > index)
                {
                    _selectedGridIndices[i]--;
                }
            }
            // The event fires after the index list has been shifted and with the primary already
            // at -1.
            if (_selectedGridIndex == index)
            {
                _selectedGridIndex = -1;                
                if (GridSelectionChanged != null)
                {
                    GridSelectionChanged.Invoke(this, EventArgs.Empty);
                }
            }
            if (_selectedGridIndex > index)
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
        /// 设置矩形块的信息。
        /// </summary>
        /// <param name="index">矩形块索引。</param>
        /// <param name="gridInfo">矩形的大小。</param>
        public bool SetGridInfo(int index,string name, byte senderIndex, byte portIndex, ushort connectIndex, ushort x, ushort y, Size gridSize, object customObj)
        {      
            // Writes the stored cell in place without a repaint. Assigning Region.Width and the
            // other members one by one compiles only because Region is a field of
            // DragRectGridInfo, not a property. Position comes from ushort arguments, so it cannot
            // be negative.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                return false;
            }

            _curGridInfoList[index].Name            = name;
            _curGridInfoList[index].Region.Width    = gridSize.Width;
            _curGridInfoList[index].Region.Height   = gridSize.Height;
            _curGridInfoList[index].Region.X        = x;
            _curGridInfoList[index].Region.Y        = y;
            _curGridInfoList[index].SenderIndex     = senderIndex;
            _curGridInfoList[index].PortIndex       = portIndex;
            _curGridInfoList[index].ConnectIndex    = connectIndex;           
            _curGridInfoList[index].CustomObj       = customObj;

            return true;
        }

        /// <summary>
        /// 指定索引显示块恢复缺省
        /// </summary>
        /// <param name="index">矩形块索引。</param>
        /// <param name="gridInfo">矩形的大小。</param>
        public bool ResetGridInfo(int index)
        {
            // Restores name, size and CustomObj only; position and the sender, port and connect
            // indices are kept. No repaint.
            if (_curGridInfoList == null || index >= _curGridInfoList.Count)
            {
                return false;
            }

            _curGridInfoList[index].Name            = DefaultName;
            _curGridInfoList[index].Region.Width    = _gridDefaultSize.Width;
            _curGridInfoList[index].Region.Height   = _gridDefaultSize.Height;
            _curGridInfoList[index].CustomObj       = null;


            return true;
        }

        /// <summary>
        /// Applies the same reset as ResetGridInfo to every cell; true is returned even for an
        /// empty list.
        /// </summary>
        public bool ResetAllGridInfo()
        {
            if (_curGridInfoList != null && _curGridInfoList.Count > 0)
            {
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    _curGridInfoList[i].Name = DefaultName;
                    _curGridInfoList[i].Region.Width = _gridDefaultSize.Width;
                    _curGridInfoList[i].Region.Height = _gridDefaultSize.Height;
                    _curGridInfoList[i].CustomObj = null;
                }
            }
            return true;
        }

        /// <summary>
        /// 清除所有显示块
        /// </summary>
        public void DeleteAllGrid()
        {
            // Clears the cells and every selection and focus index. The change event is skipped
            // while updates are suspended, and the canvas is not redrawn here.
            if (_curGridInfoList != null)
            {
                _curGridInfoList.Clear();
            }
            _selectedGridIndex = -1;
            _focusGridIndex = -1;
            _selectedGridIndices.Clear();
            if (!_suspendInvalidate && GridSelectionChanged != null)
            {
                GridSelectionChanged.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 重新绘图
        /// </summary>
        public void InvallidateDraw()
        {
            // While suspended this does nothing; the outermost EndUpdate calls it again later.
            // Otherwise the canvas is resized for the current cells, Refresh paints it
            // synchronously, and a visible ruler gets a fresh cache and an invalidation.
            if (_suspendInvalidate)
            {
                return;
            }
            GetDrawPannelSize();
            doubleBufferPanel_Draw.Refresh();
            if (_isShowRuler && panel_Ruler != null && panel_Ruler.Visible)
            {
                InvalidateRulerCache();
                panel_Ruler.Invalidate();
            }
        }

        private void SyncPrimarySelectionToList()
        {
            // Rebuilds the list as just the primary, or as an empty list when the primary is -1.
            _selectedGridIndices.Clear();
            if (_selectedGridIndex >= 0)
            {
                _selectedGridIndices.Add(_selectedGridIndex);
            }
        }

        private bool IsGridSelected(int gridIndex)
        {
            // When EnableMultiSelect is false, only the primary counts as selected, even if
            // _selectedGridIndices still holds other entries.
            if (_selectedGridIndex == gridIndex)
            {
                return true;
            }
            return EnableMultiSelect && _selectedGridIndices.Contains(gridIndex);
        }

        private void SetSelectionIndices(List<int> indices, bool fireEvent)
        {
            // Keeps input order while dropping out-of-range and repeated indices, and the first
            // survivor becomes primary. With 5 cells, [3, -1, 3, 7, 1] becomes [3, 1] with primary
            // 3.
            _selectedGridIndices.Clear();
            if (indices != null)
            {
                for (int i = 0; i < indices.Count; i++)
                {
                    int idx = indices[i];
                    if (idx < 0 || _curGridInfoList == null || idx >= _curGridInfoList.Count)
                    {
                        continue;
                    }
                    if (!_selectedGridIndices.Contains(idx))
                    {
                        _selectedGridIndices.Add(idx);
                    }
                }
            }

            _selectedGridIndex = _selectedGridIndices.Count > 0 ? _selectedGridIndices[0] : -1;
            if (fireEvent && GridSelectionChanged != null)
            {
                GridSelectionChanged.Invoke(this, EventArgs.Empty);
            }
        }

        private void EraseBoxSelectFrame()
        {
            // Clears the stored frame and repaints so the overlay disappears; an already empty
            // frame costs nothing.
            if (!_boxSelectClientRect.IsEmpty)
            {
                _boxSelectClientRect = Rectangle.Empty;
                InvallidateDraw();
            }
        }

        private void DrawBoxSelectFrame(Point clientEnd)
        {
            // A frame identical to the current one skips the full repaint that InvallidateDraw
            // would otherwise do on every mouse move.
            Rectangle frame = NormalizeRect(_boxSelectStart, clientEnd);
            if (frame == _boxSelectClientRect)
            {
                return;
            }
            _boxSelectClientRect = frame;
            InvallidateDraw();
        }

        private static Rectangle NormalizeRect(Point a, Point b)
        {
            // Turns two corners given in any order into a rectangle with non-negative size: (10,
            // 40) and (4, 12) give X 4, Y 12, width 6, height 28.
            int left = Math.Min(a.X, b.X);
            int top = Math.Min(a.Y, b.Y);
            int width = Math.Abs(a.X - b.X);
            int height = Math.Abs(a.Y - b.Y);
            return new Rectangle(left, top, width, height);
        }

        private void FinishBoxSelect(Point clientEnd)
        {
            // The frame is in canvas pixels and is compared with each cell's pixel rectangle, so
            // selection matches what is drawn at the current scale.
            EraseBoxSelectFrame();
            Rectangle frame = NormalizeRect(_boxSelectStart, clientEnd);
            // A frame under 3 px in both directions counts as a click on empty space and clears
            // the selection. A 2 × 10 px frame is not tiny, because only one side is short.
            if (frame.Width < 3 && frame.Height < 3)
            {
                _lastSelectionSource = GridSelectionSource.BoxSelect;
                SetSelectionIndices(null, true);
                InvallidateDraw();
                return;
            }

            List<int> indices = new List<int>();
            if (_curGridInfoList != null)
            {
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    RectangleF rectF = new RectangleF(
                        _curGridInfoList[i].Region.X * _lengthForOnePixel,
                        _curGridInfoList[i].Region.Y * _lengthForOnePixel,
                        _curGridInfoList[i].Region.Width * _lengthForOnePixel,
                        _curGridInfoList[i].Region.Height * _lengthForOnePixel);
                    // IntersectsWith needs real overlap, so a cell whose edge only touches the
                    // frame edge is not selected.
                    if (frame.IntersectsWith(Rectangle.Round(rectF)))
                    {
                        indices.Add(i);
                    }
                }
            }

            _lastSelectionSource = GridSelectionSource.BoxSelect;
            SetSelectionIndices(indices, true);
            InvallidateDraw();
        }

        /// <summary>
        /// 条幅改变后，更新显示名称
        /// </summary>
        /// <param name="_width"></param>
        /// <param name="_height"></param>
        public void InvaChangeNameShow(string _width,string _height)
        {
            // Rebuilds every Name as sender-port-connect, followed by the caller's labels with the
            // region width and height, then redraws while still holding the lock on the list.
            lock (_curGridInfoList)
            {
                foreach (var info in _curGridInfoList)
                {
                    info.Name = info.SenderIndex.ToString() + "-" + info.PortIndex.ToString() + "-" + info.ConnectIndex.ToString()
                        + "," + _width + "：" + info.Region.Width.ToString() + "," + _height + "：" + info.Region.Height.ToString();
                }

                InvallidateDraw();
            }
        }

        /// <summary>
        /// 画矩形块。
        /// </summary>
        private void DrawGrid(Graphics drawZoonGraphic, int gridIndex, string name,Point pos, RectangleF rectF, bool tag,Color tagInfoColor)
        {
            // A non-positive scale would make every cell zero-sized, so drawing stops here.
            if (_lengthForOnePixel <= 0f)
            {
                return;
            }

            // Selected cells use the cached selection pens, and the primary uses
            // _penSelectedBorderPrimary. Unselected cells use the focus style when their index is
            // the focus index, and otherwise their own background or the normal style.
            bool isSelected = IsGridSelected(gridIndex);
            bool isPrimarySelected = isSelected && gridIndex == _selectedGridIndex;

            EnsureCachedDrawTools();

            if (isSelected)
            {                
                // The shared drawing fields are pointed at cached objects. _brushTempFill is
                // recoloured several times below, so the fill colour is read from _gridBrush
                // before the final recolour.
                _gridBorderLinePen          = isPrimarySelected ? _penSelectedBorderPrimary : _penSelectedBorder;
                _gridBrush                  = _brushSelectedFill;
                _gridNameFont               = _selectedStyle.GridFont;
                _gridNameForeColor          = _selectedStyle.NameForeColor;
                _gridNumberColor            = _selectedStyle.GridNumberColor;
            }
            else
            {
                //正常矩形块
                if (_focusGridIndex == gridIndex)
                {
                    // 把鼠标移到该矩形块上显示的样式
                    _gridBorderLinePen      = _penNormalBorder;
                    _brushTempFill.Color    = _focusStyle.BackColor;
                    _gridBrush              = _brushTempFill;
                    _gridNameFont           = _focusStyle.GridFont;
                    _gridNameForeColor      = _focusStyle.NameForeColor;
                    _gridNumberColor       = _focusStyle.GridNumberColor;
                }
                else
                {
                    //正常矩形块
                    _gridBorderLinePen      = _penNormalBorder;
                    // A fully transparent background (alpha 0) means no custom colour, so the
                    // normal style's fill is used instead.
                    Color gridFill          = _curGridInfoList[gridIndex].BackgroundColor;
                    if (gridFill.A == 0)
                    {
                        gridFill = _normalStyle.BackColor;
                    }
                    _brushTempFill.Color    = gridFill;
                    _gridBrush              = _brushTempFill;
                    _gridNameFont           = _normalStyle.GridFont;
                    _gridNameForeColor      = _normalStyle.NameForeColor;
                    _gridNumberColor        = _normalStyle.GridNumberColor;
                }
            }

            // 绘制模块
            if (_curGridInfoList[gridIndex].IsShowModule)
            {
                // Modules are painted before the cell fill, so they show only where that later
                // fill is transparent. One such case is drag mode with the cell unselected, no
                // custom colour, and ItemBackColor left Transparent.
                _curGridInfoList[gridIndex].ModuleInfos.ForEach((ModuleInfo module) =>
                {
                    // Module positions are relative to the cell and in logical units. A module at
                    // (10, 0) inside a cell drawn at pixel (50, 20) lands at (55, 20) with scale
                    // 0.5.
                    float mX = rectF.X + module.ModulsePos.X * _lengthForOnePixel;
                    float mY = rectF.Y + module.ModulsePos.Y * _lengthForOnePixel;
                    float mWidth = module.ModulsePos.Width * _lengthForOnePixel;
                    float mHeight = module.ModulsePos.Height * _lengthForOnePixel;

                    //矩形块填充
                    using (SolidBrush moduleBrush = new SolidBrush(module.BackgroundColor))
                    {
                        drawZoonGraphic.FillRectangle(moduleBrush, mX, mY, mWidth, mHeight);
                    }

                    // 边界线
                    drawZoonGraphic.DrawRectangle(_gridBorderLinePen, mX + _gridBorderLinePen.Width / 2, mY + _gridBorderLinePen.Width / 2, mWidth - _gridBorderLinePen.Width, mHeight - _gridBorderLinePen.Width);

                    DrawStrForCenter(drawZoonGraphic, module.Text, _gridNameFont, Color.Blue, new RectangleF(mX, mY, mWidth, mHeight));
                });
            }

            //矩形块填充 背景
            Color fillColor         = _itemBackColor;
            // Fill priority: a custom colour (alpha > 0) wins, except when the cell is selected,
            // which uses the selected style fill. Without a custom colour, non-draggable cells
            // take the fill chosen above, and draggable cells take the selected fill when selected
            // or ItemBackColor otherwise.
            Color customBackColor = _curGridInfoList[gridIndex].BackgroundColor;
            if (customBackColor.A > 0)
            {
                fillColor = isSelected ? _selectedStyle.BackColor : customBackColor;
            }
            else if (!IsSupportDragItem)
            {
                fillColor = _gridBrush.Color;
            }
            else if (isSelected)
            {
                fillColor = _selectedStyle.BackColor;
            }

            _brushTempFill.Color = fillColor;

            // In drag mode the fill is inset by 1 px on each side, which leaves a one-pixel ring
            // for the border. The border itself is inset by half its pen width, so the stroke
            // stays inside rectF.
            drawZoonGraphic.FillRectangle(_brushTempFill, rectF.X + (IsSupportDragItem ? 1 : 0), rectF.Y + (IsSupportDragItem ? 1 : 0), rectF.Width - (IsSupportDragItem ? 2 : 0), rectF.Height - (IsSupportDragItem ? 2 : 0));

            // 边界线
            drawZoonGraphic.DrawRectangle(_gridBorderLinePen, rectF.X + _gridBorderLinePen.Width / 2, rectF.Y + _gridBorderLinePen.Width / 2, rectF.Width - _gridBorderLinePen.Width, rectF.Height - _gridBorderLinePen.Width);

            // 内侧虚线 （当前支持拖动的控件不绘制该线）
            if (!IsSupportDragItem)
            {
                // The inner line sits inside the border. With a 1 px border and a 1 px edge pen,
                // it starts 1.5 px in and is 3 px narrower than the cell.
                drawZoonGraphic.DrawRectangle(_penEdge, rectF.X + _gridBorderLinePen.Width + _penEdge.Width / 2, rectF.Y + _gridBorderLinePen.Width + _penEdge.Width / 2, rectF.Width - _gridBorderLinePen.Width * 2 - _penEdge.Width, rectF.Height - _gridBorderLinePen.Width * 2 - _penEdge.Width);
            }

            //画标签图标：★
            if (tag)
            {
                // The star goes near the top-right corner (far alignment, near line alignment). It
                // is drawn only when its measured size is under half the cell's width and height,
                // so small or zoomed-out cells skip it.
                using (Font tagInfoFnt = new Font("宋体", 13, FontStyle.Bold))
                {
                    StringFormat sf = new StringFormat();
                    sf.LineAlignment = StringAlignment.Near;
                    sf.Alignment = StringAlignment.Far;

                    string tag_str = "☆";
                    RectangleF tagOfff = new RectangleF(rectF.X, rectF.Y + 2, rectF.Width, 18);

                    SizeF drawSize = GetStrSize(drawZoonGraphic, tag_str, tagInfoFnt);
                    //合理的宽和高
                    if (drawSize.Width * 2 < rectF.Width && drawSize.Height * 2 < rectF.Height)
                    {
                        SolidBrush tagInfoBrush = new SolidBrush(tagInfoColor);
                        drawZoonGraphic.DrawString(tag_str, tagInfoFnt, tagInfoBrush, tagOfff, sf);
                        tagInfoBrush.Dispose();
                    }
                    sf.Dispose();
                }
            }

            //*************************************************************************
            // 画字符串 显示的字符串
            // 当元素放满整个矩形块时，保证矩形块字符串的显示体验
            if (!string.IsNullOrEmpty(name))
            {
                // 按端口号选择文本颜色，无效端口显示为灰色
                var color = GetGridNameTextColor(_curGridInfoList[gridIndex]);
                // Text detail depends on scale: below 0.5 only the id line is shown, and from 0.5
                // up to 1 the id plus the DVI/W/H lines. At 1 or more those are shown plus the
                // position line, which exists only in drag mode. Colour follows the port via
                // GetGridNameTextColor.
                var sb = new System.Text.StringBuilder();

                var nameStr = name;

                // The position shown is the logical region location, not pixels.
                string strPos = IsSupportDragItem ? sb.AppendFormat("({0}，{1})", pos.X, pos.Y).ToString() : string.Empty;
                string strId = BuildIdLineStr(nameStr);
                string strWh = BuildWhLinesStr(nameStr);

                if (_lengthForOnePixel < 0.5f)
                {
                    DrawStrForCenter(drawZoonGraphic, strId, _gridNameFont, color, rectF);
                    return;
                }

                if (_lengthForOnePixel < 1f)
                {
                    sb.Clear();
                    string mid = string.IsNullOrEmpty(strWh) ? strId : sb.Append(strId).Append(Environment.NewLine).Append(strWh).ToString();
                    DrawStrForCenter(drawZoonGraphic, mid, _gridNameFont, color, rectF);
                }
                else
                {
                    sb.Clear();
                    var ids = sb.Append(strId);
                    if (!string.IsNullOrEmpty(strWh))
                    {
                        ids.Append(Environment.NewLine)
                           .Append(strWh);
                    }
                    if (!string.IsNullOrEmpty(strPos))
                    {
                        ids.Append(Environment.NewLine).Append(strPos);
                    }

                    DrawStrForCenter(drawZoonGraphic, ids.ToString(), _gridNameFont, color, rectF);
                }
            }            
        }

        /// <summary>
        /// 第一行：std 端口 id（首个非 W/H/DVI 片段），供选屏时在画布上读 id
        /// </summary>
        private static string BuildIdLineStr(string nameStr)
        {
            // Returns the first non-empty comma part, unless a W, H or DVI part comes first, in
            // which case the whole name is returned. "12-3-4,W:128,H:64" gives "12-3-4";
            // "W:128,H:64" gives itself back.
            if (string.IsNullOrEmpty(nameStr))
            {
                return string.Empty;
            }
            string[] parts = nameStr.Split(new[] { ',' });
            for (int i = 0; i < parts.Length; i++)
            {
                string p = parts[i];
                if (string.IsNullOrEmpty(p))
                {
                    continue;
                }
                if (IsWhOrDviNamePart(p))
                {
                    break;
                }
                return p;
            }
            return nameStr;
        }

        /// <summary>
        /// 第二行及以后：W/H 与 DVI 段，保持 DVI: 与 W: / H: 换行
        /// </summary>
        private static string BuildWhLinesStr(string nameStr)
        {
            // Collects the DVI, W and H parts and emits them in that fixed order, one per line,
            // whatever their order in the name. A later part of the same kind replaces an earlier
            // one. "1-2-3,H:64,DVI2,W:128" gives "DVI:2", "W:128" and "H:64" on three lines.
            if (string.IsNullOrEmpty(nameStr))
            {
                return string.Empty;
            }
            string dviLine = null;
            string wLine = null;
            string hLine = null;
            string[] parts = nameStr.Split(new[] { ',' });
            for (int i = 0; i < parts.Length; i++)
            {
                string p = parts[i];
                if (string.IsNullOrEmpty(p))
                {
                    continue;
                }
                if (p.StartsWith("DVI:", StringComparison.Ordinal))
                {
                    dviLine = p;
                }
                else if (p.Length > 3 && p.StartsWith("DVI", StringComparison.Ordinal) && char.IsDigit(p[3]))
                {
                    // A bare DVI followed by a digit is rewritten with a colon, so DVI2 is shown
                    // as DVI:2.
                    dviLine = "DVI:" + p.Substring(3);
                }
                else if (p.StartsWith("W:", StringComparison.Ordinal))
                {
                    wLine = p;
                }
                else if (p.StartsWith("H:", StringComparison.Ordinal))
                {
                    hLine = p;
                }
            }
            var sb = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(dviLine))
            {
                sb.Append(dviLine);
            }
            if (!string.IsNullOrEmpty(wLine))
            {
                if (sb.Length > 0) { sb.Append(Environment.NewLine); }
                sb.Append(wLine);
            }
            if (!string.IsNullOrEmpty(hLine))
            {
                if (sb.Length > 0) { sb.Append(Environment.NewLine); }
                sb.Append(hLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Uses the same prefix rules as BuildWhLinesStr, so the id line stops where the W/H/DVI
        /// lines begin.
        /// </summary>
        private static bool IsWhOrDviNamePart(string part)
        {
            if (part.StartsWith("W:", StringComparison.Ordinal)) return true;
            if (part.StartsWith("H:", StringComparison.Ordinal)) return true;
            if (part.StartsWith("DVI:", StringComparison.Ordinal)) return true;
            if (part.Length > 3 && part.StartsWith("DVI", StringComparison.Ordinal) && char.IsDigit(part[3]))
            {
                return true;
            }
            return false;
        }

        private void DrawStrForCenter(Graphics drawZoonGraphic, string drawStr, Font drawFont, Color foreColor, RectangleF drawRegion)
        {
            // TextRenderer draws with GDI, centred on both axes without padding. Rectangle.Ceiling
            // rounds X, Y, width and height up separately: (10.2, 5.5, 30.1, 20.0) becomes (11, 6,
            // 31, 20).
            const TextFormatFlags flags = TextFormatFlags.HorizontalCenter |
                                          TextFormatFlags.VerticalCenter |
                                          TextFormatFlags.NoPadding;

            // 对于 RectangleF，需要将小数坐标转换为整数，确保居中正确。
            Rectangle rect = Rectangle.Ceiling(drawRegion);

            TextRenderer.DrawText(drawZoonGraphic, drawStr, drawFont, rect, foreColor, flags);
        }

        /// <summary>
        /// 改变字体大小时，需考虑居中问题
        /// </summary>
        /// <param name="drawZoonGraphic"></param>
        /// <param name="drawStr"></param>
        /// <param name="drawFont"></param>
        /// <param name="foreColor"></param>
        /// <param name="drawRegion"></param>
        private void DrawStrForLeftTop(Graphics drawZoonGraphic, string drawStr, Font drawFont, Color foreColor,RectangleF drawRegion)
        {
            // Truncates each coordinate toward zero instead of rounding up, and draws from the
            // top-left without centring.
            TextFormatFlags flags = TextFormatFlags.NoPadding;
            Rectangle tempRect = new Rectangle((int)drawRegion.X, (int)drawRegion.Y, (int)drawRegion.Width, (int)drawRegion.Height);
            TextRenderer.DrawText(drawZoonGraphic, drawStr, drawFont, tempRect, foreColor, flags);
        }

        private SizeF GetStrSize(Graphics drawZoonGraphic, string drawStr, Font drawFont)
        {
            // With ProposedSize at int.MaxValue, the measurement is the string's natural size;
            // DrawGrid uses it to size-check the tag glyph.
            TextFormatFlags flags = TextFormatFlags.NoPadding;
            Size textSize = TextRenderer.MeasureText(drawZoonGraphic, drawStr, drawFont, ProposedSize, flags);
            SizeF sizeF = textSize;
            return sizeF;
        }

        private void ApplyTopologyCanvasBackColor()
        {
            // One fixed colour is used for the control and both panels, so any gap between them
            // shows the same background.
            BackColor = TopologyCanvasBackColor;
            if (doubleBufferPanel_Scroll != null)
            {
                doubleBufferPanel_Scroll.BackColor = TopologyCanvasBackColor;
            }
            if (doubleBufferPanel_Draw != null)
            {
                doubleBufferPanel_Draw.BackColor = TopologyCanvasBackColor;
            }
        }

        /// <summary>
        /// 获取显示画图区的最大区域。
        /// </summary>
        private void GetDrawPannelSize()
        {
            // The canvas takes the larger of the content size and the visible area. A content
            // right edge at 1000 logical with scale 0.5 gives 500 + 100 = 600 px, plus 22 with
            // rulers. In an 800 px-wide viewport the canvas is then 800 px, and in a 400 px one it
            // is 622 px; neither side drops below 100 px.
            GetDrawZoonSize();
            // 绘制图大小（宽度并不额外 +UserCtrlWidth：右侧条幅已算在画布内容里，否则滚动区会比画布大很多）
            int zoonWidth  = (int)(_allGridReion.Right  * _lengthForOnePixel + DrawZoonSizeOffset);
            int zoonHeight = (int)(_allGridReion.Bottom * _lengthForOnePixel + DrawZoonSizeOffset);
            if (_isShowRuler)
            {
                zoonWidth  += rulerSize;
                zoonHeight += rulerSize;
            }
            if (zoonWidth < 100)
            {
                zoonWidth = 100;
            }
            if (zoonHeight < 100)
            {
                zoonHeight = 100;
            }

            // 取得当前控件的大小（避免 ClientSize 在首次 Layout/OnHandle/切换显示时出现未稳定的 0 值）
            int userCtrlWidth  = this.ClientSize.Width;
            int userCtrlHeight = this.ClientSize.Height;

            // The scroll panel's client size is preferred when it has a width, because it excludes
            // the ruler inset and the scrollbars; the control size is the fallback.
            if (doubleBufferPanel_Scroll != null)
            {
                if (doubleBufferPanel_Scroll.ClientSize.Width > 0)
                {
                    userCtrlWidth = doubleBufferPanel_Scroll.ClientSize.Width;
                    userCtrlHeight = doubleBufferPanel_Scroll.ClientSize.Height;
                }
            }
            // Subtracting the canvas offset measures the viewport from the canvas's own corner.
            int width = userCtrlWidth - doubleBufferPanel_Draw.Left;
            if (width < 100)
            {
                width = 100;
            }
            int height = userCtrlHeight - doubleBufferPanel_Draw.Top;
            if (height < 100)
            {
                height = 100;
            }            

            // 设置显示画图区的大小
             doubleBufferPanel_Draw.Width  = Math.Max(zoonWidth, width);//当绘制图 大于 Panel1大小时， 采用绘制图的大小
             doubleBufferPanel_Draw.Height = Math.Max(zoonHeight, height);//否则采用Panel1的大小
        }

        /// <summary>
        /// 获取绘制区域的最大大小。
        /// </summary>
        private void GetDrawZoonSize()
        {
            // Bounding box of all cells in logical units. Left and top start from the first cell
            // and shrink from there, while right and bottom start at 0, so they are at least 0.
            // One cell at (10, 20, 30, 40) gives (10, 20, 30, 40); an empty list gives an empty
            // rectangle at 0,0.
            if (_curGridInfoList == null)
            {
                _allGridReion = Rectangle.Empty;
                return;
            }

            int left = 0;
            int top = 0;
            int right = 0;
            int bottom = 0;
            for (int i = 0; i < _curGridInfoList.Count; i++)
            {
                // 获得最左边的值。
                if (i == 0)
                {
                    left = _curGridInfoList[i].Region.X;
                    top = _curGridInfoList[i].Region.Y;
                }
                else
                {
                    if (left > _curGridInfoList[i].Region.X)
                    {
                        left = _curGridInfoList[i].Region.X;
                    }
                    if (top > _curGridInfoList[i].Region.Y)
                    {
                        top = _curGridInfoList[i].Region.Y;
                    }
                }
                if (right < _curGridInfoList[i].Region.Right)
                {
                    right = _curGridInfoList[i].Region.Right;
                }
                if (bottom < _curGridInfoList[i].Region.Bottom)
                {
                    bottom = _curGridInfoList[i].Region.Bottom;
                }
            }
            _allGridReion = new Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// 获取指定像素位置最上层的矩形块索引。
        /// </summary>
        public bool TryGetGridIndexAtPixel(int pixelX, int pixelY, out int index)
        {
            // Returns the topmost cell under the pixel, searching from the end of the list.
            return GetGridIndexByPixel(pixelX, pixelY, out index);
        }

        /// <summary>
        /// 获取指定像素位置的所有矩形块索引（由上层到底层）。
        /// </summary>
        public List<int> GetGridIndicesAtPixel(int pixelX, int pixelY)
        {
            // Collects every cell under a canvas pixel, from the top of the z-order down.
            // RectangleF.Contains includes the left and top edges and excludes the right and
            // bottom, so a pixel on a shared edge belongs to the cell to its right or below.
            List<int> indices = new List<int>();
            if (_curGridInfoList == null || _lengthForOnePixel <= 0f)
            {
                return indices;
            }

            for (int i = _curGridInfoList.Count - 1; i >= 0; i--)
            {
                if (GetGridPixelRectF(i).Contains(pixelX, pixelY))
                {
                    indices.Add(i);
                }
            }
            return indices;
        }

        /// <summary>
        /// 将矩形块置于顶层。
        /// </summary>
        public bool BringGridToFront(int index, out int newIndex)
        {
            // Moves a cell to the end of the list, the top of the z-order; a cell already on top
            // returns true with nothing changed. With five cells, moving index 1 makes it index 4,
            // and a selected index 3 becomes 2.
            newIndex = index;
            if (_curGridInfoList == null || index < 0 || index >= _curGridInfoList.Count)
            {
                return false;
            }
            if (index == _curGridInfoList.Count - 1)
            {
                return true;
            }

            DragRectGridInfo grid = _curGridInfoList[index];
            _curGridInfoList.RemoveAt(index);
            _curGridInfoList.Add(grid);
            newIndex = _curGridInfoList.Count - 1;
            RemapSelectionAfterMoveToEnd(index, newIndex);
            InvallidateDraw();
            return true;
        }

        /// <summary>
        /// 将矩形块置于底层。
        /// </summary>
        public bool SendGridToBack(int index, out int newIndex)
        {
            // Moves a cell to index 0, the bottom of the z-order, and shifts the cells before it
            // up by one. A cell already at index 0 returns true unchanged.
            newIndex = index;
            if (_curGridInfoList == null || index < 0 || index >= _curGridInfoList.Count)
            {
                return false;
            }
            if (index == 0)
            {
                return true;
            }

            DragRectGridInfo grid = _curGridInfoList[index];
            _curGridInfoList.RemoveAt(index);
            _curGridInfoList.Insert(0, grid);
            newIndex = 0;
            RemapSelectionAfterMoveToStart(index);
            InvallidateDraw();
            return true;
        }

        /// <summary>
        /// 将多个矩形块置于底层（保持相对顺序），完成后清除选中。
        /// </summary>
        public bool SendGridsToBack(List<int> indices)
        {
            // Moves several cells to the bottom, keeping their relative order, then clears the
            // selection without raising GridSelectionChanged. For [A, B, C, D, E] and indices [3,
            // 1], the result is [B, D, A, C, E]. A single valid index goes through SendGridToBack
            // instead, which keeps and remaps the selection.
            if (_curGridInfoList == null || indices == null || indices.Count == 0)
            {
                return false;
            }

            List<int> sorted = NormalizeGridIndexList(indices);
            if (sorted.Count == 0)
            {
                return false;
            }
            if (sorted.Count == 1)
            {
                int newIndex;
                return SendGridToBack(sorted[0], out newIndex);
            }

            List<DragRectGridInfo> moving = new List<DragRectGridInfo>();
            for (int i = 0; i < sorted.Count; i++)
            {
                moving.Add(_curGridInfoList[sorted[i]]);
            }
            // Removing from the highest index down keeps the lower indices valid during removal.
            for (int i = sorted.Count - 1; i >= 0; i--)
            {
                _curGridInfoList.RemoveAt(sorted[i]);
            }
            for (int i = 0; i < moving.Count; i++)
            {
                _curGridInfoList.Insert(i, moving[i]);
            }

            _selectedGridIndices.Clear();
            _selectedGridIndex = -1;
            InvallidateDraw();
            return true;
        }

        public bool CanSendGridToBack(int index)
        {
            List<int> indices = new List<int>();
            indices.Add(index);
            return CanSendGridsToBack(indices);
        }

        /// <summary>
        /// 是否可置于底层：尚未全部位于底部，且与其它矩形块有重叠。
        /// </summary>
        public bool CanSendGridsToBack(List<int> indices)
        {
            // True only when the cells are not already the bottom-most block and at least one of
            // them overlaps, in logical units, a cell outside the set. Indices [0, 1] are already
            // at the back; [0, 2] are not, and then overlap decides.
            if (_curGridInfoList == null || indices == null || indices.Count == 0)
            {
                return false;
            }

            List<int> sorted = NormalizeGridIndexList(indices);
            if (sorted.Count == 0)
            {
                return false;
            }

            bool alreadyAtBack = true;
            for (int i = 0; i < sorted.Count; i++)
            {
                if (sorted[i] != i)
                {
                    alreadyAtBack = false;
                    break;
                }
            }
            if (alreadyAtBack)
            {
                return false;
            }

            for (int i = 0; i < sorted.Count; i++)
            {
                Rectangle region = _curGridInfoList[sorted[i]].Region;
                for (int j = 0; j < _curGridInfoList.Count; j++)
                {
                    if (!sorted.Contains(j) && region.IntersectsWith(_curGridInfoList[j].Region))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Drops out-of-range and duplicate indices and sorts ascending. The callers rely on
        /// ascending order for the at-back test and for removing from the top down.
        /// </summary>
        private List<int> NormalizeGridIndexList(List<int> indices)
        {
            List<int> result = new List<int>();
            if (indices == null || _curGridInfoList == null)
            {
                return result;
            }

            for (int i = 0; i < indices.Count; i++)
            {
                int idx = indices[i];
                if (idx >= 0 && idx < _curGridInfoList.Count && !result.Contains(idx))
                {
                    result.Add(idx);
                }
            }
            result.Sort();
            return result;
        }

        /// <summary>
        /// 获取最近一次右键点中箱体时的像素位置。
        /// </summary>
        public bool TryGetLastRightClickPixel(out Point pixel)
        {
            pixel = _lastRightClickPixel;
            return _hasLastRightClickPixel;
        }

        private void RemapSelectionAfterMoveToEnd(int from, int newIndex)
        {
            // Maps indices after the cell at from has moved to newIndex at the end: from goes to
            // newIndex, indices above from drop by one, and lower ones stay. With five cells,
            // selection {1, 3} after moving 1 to the end becomes {4, 2}.
            List<int> remapped = new List<int>();
            for (int i = 0; i < _selectedGridIndices.Count; i++)
            {
                int idx = _selectedGridIndices[i];
                int mapped;
                if (idx == from)
                {
                    mapped = newIndex;
                }
                else if (idx > from)
                {
                    mapped = idx - 1;
                }
                else
                {
                    mapped = idx;
                }
                if (mapped >= 0 && !remapped.Contains(mapped))
                {
                    remapped.Add(mapped);
                }
            }
            _selectedGridIndices.Clear();
            _selectedGridIndices.AddRange(remapped);

            if (_selectedGridIndex == from)
            {
                _selectedGridIndex = newIndex;
                return;
            }
            if (_selectedGridIndex > from)
            {
                _selectedGridIndex--;
            }
        }

        /// <summary>
        /// Maps indices after the cell at from has moved to index 0: from becomes 0, indices below
        /// from rise by one, and higher ones stay. Moving 3 to the back turns {1, 3, 4} into {2, 0,
        /// 4}.
        /// </summary>
        private void RemapSelectionAfterMoveToStart(int from)
        {
            List<int> remapped = new List<int>();
            for (int i = 0; i < _selectedGridIndices.Count; i++)
            {
                int idx = _selectedGridIndices[i];
                int mapped;
                if (idx == from)
                {
                    mapped = 0;
                }
                else if (idx < from)
                {
                    mapped = idx + 1;
                }
                else
                {
                    mapped = idx;
                }
                if (mapped >= 0 && !remapped.Contains(mapped))
                {
                    remapped.Add(mapped);
                }
            }
            _selectedGridIndices.Clear();
            _selectedGridIndices.AddRange(remapped);

            if (_selectedGridIndex == from)
            {
                _selectedGridIndex = 0;
                return;
            }
            // The primary is checked against 0 first, so a primary of -1 (no selection) is not
            // bumped to 0.
            if (_selectedGridIndex >= 0 && _selectedGridIndex < from)
            {
                _selectedGridIndex++;
            }
        }

        private bool GetGridIndexByPixel(int pixelX, int pixelY, out int index)
        {
            // Topmost cell whose pixel rectangle contains the point, searching from the end of the
            // list. The containment rules are the same as in GetGridIndicesAtPixel, but the search
            // stops at the first hit.
            index = -1;
            for (int i = _curGridInfoList.Count - 1; i >= 0; i--)
            {
                RectangleF rectF = new RectangleF(
                    _curGridInfoList[i].Region.X * _lengthForOnePixel,
                    _curGridInfoList[i].Region.Y * _lengthForOnePixel,
                    _curGridInfoList[i].Region.Width * _lengthForOnePixel,
                    _curGridInfoList[i].Region.Height * _lengthForOnePixel);
                if (rectF.Contains(pixelX, pixelY))
                {
                    index = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 叠放时优先取主选中，其次取任一已选中，否则取最上层。
        /// </summary>
        private bool TryResolveOperateGridIndex(int pixelX, int pixelY, out int index)
        {
            // Among stacked cells under the point, the primary wins, then any other selected cell
            // in top-down order, then the topmost cell. A press on an overlap therefore acts on
            // the selected cell even when another cell covers it.
            index = -1;
            List<int> stack = GetGridIndicesAtPixel(pixelX, pixelY);
            if (stack == null || stack.Count == 0)
            {
                return false;
            }

            if (_selectedGridIndex >= 0)
            {
                for (int i = 0; i < stack.Count; i++)
                {
                    if (stack[i] == _selectedGridIndex)
                    {
                        index = _selectedGridIndex;
                        return true;
                    }
                }
            }

            for (int i = 0; i < stack.Count; i++)
            {
                if (IsGridSelected(stack[i]))
                {
                    index = stack[i];
                    return true;
                }
            }

            index = stack[0];
            return true;
        }
        #endregion
        /// <summary>
        /// 屏独有 屏按下鼠标左键同时移动时 画的划线
        /// </summary>
        /// <param name="graphics"></param>
        /// <returns></returns>
        private bool UpdateConnectLine(Graphics graphics)
        {
            // Paint sets the Graphics to high-speed modes. This switches to anti-aliasing for the
            // connection lines and restores the previous modes in finally, even if drawing throws.
            SmoothingMode oldSmoothingMode = graphics.SmoothingMode;
            PixelOffsetMode oldOffsetMode = graphics.PixelOffsetMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            try
            {
                Dictionary<string, List<DragRectGridInfo>> allScanerInfoList;
                // Groups clones of the cells by a "sender-port" key, so the sort below reorders
                // the copies and leaves the stored list and its z-order alone.
                FindAllScanerInfoList(out allScanerInfoList);

                if (allScanerInfoList == null || allScanerInfoList.Count <= 0)
                {
                    return true;
                }

                int scanInfoCount = 0;
                int sender = 0;
                int port = 0;
                int startEndFontSize = 16; //字体大小
                Rectangle rect;
                Rectangle nextRect;
                RectangleF rectF;
                Color color_temp = Color.DarkViolet; //画线的颜色
                int point_1_x, point_1_y, point_2_x, point_2_y;
                int drawCHeight = 0; //圆的高度
                int drawCWidth = 0;  //圆的宽度
                int pNull_x = 0;    // X轴不显示的值(当Y轴为0时)
                int pNull_y = 0;    // Y轴不显示的值(当X轴为0时)
                Point pNull = new Point(0, 0);
                foreach (string key in allScanerInfoList.Keys)
                {
                    ParseSenderPort(key, out sender, out port);
                    // Groups keyed "0-0", groups whose sender or port is 255, and groups with a
                    // single cell draw nothing.
                    if (key != GetSenderPortStr(0, 0) && sender != 255 && port != 255 && allScanerInfoList[key].Count > 1)
                    {
                        //绘制箱体之间的连线
                        allScanerInfoList[key].Sort((DragRectGridInfo first, DragRectGridInfo second) =>
                            {
                                // Sorting by ConnectIndex makes each line run from one cell to the
                                // cell with the next higher connect index in the same group.
                                return first.ConnectIndex < second.ConnectIndex ? -1 : first.ConnectIndex > second.ConnectIndex ? 1 : 0;
                            }
                        );

                        // The solid and dashed pens share the port's wire colour and a 3 px width.
                        color_temp = GetPortWireColor(port);
                        using (Pen penLine = new Pen(color_temp, 3))//为线段信息设置颜色及宽度
                        using (Pen penDash = new Pen(color_temp, 3))
                        {
                            penDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                            scanInfoCount = allScanerInfoList[key].Count;
                            for (int j = 0; j < scanInfoCount - 1; j++)
                            {
                                // Consecutive connect indices get a solid line and gaps get a
                                // dashed one: 3 then 4 is solid, 4 then 6 is dashed.
                                DragRectGridInfo info = allScanerInfoList[key][j];
                                DragRectGridInfo nextInfo = allScanerInfoList[key][j + 1];

                                // 选择线段样式
                                Pen activePen = (nextInfo.ConnectIndex == info.ConnectIndex + 1) ? penLine : penDash;

                                // Cell rectangles are converted to pixels by truncating each
                                // value, and lines join the cell centres.
                                rect = new Rectangle((int)(info.Region.X * _lengthForOnePixel),
                                                     (int)(info.Region.Y * _lengthForOnePixel),
                                                     (int)(info.Region.Width * _lengthForOnePixel),
                                                     (int)(info.Region.Height * _lengthForOnePixel));

                                nextRect = new Rectangle((int)(nextInfo.Region.X * _lengthForOnePixel),
                                                         (int)(nextInfo.Region.Y * _lengthForOnePixel),
                                                         (int)(nextInfo.Region.Width * _lengthForOnePixel),
                                                         (int)(nextInfo.Region.Height * _lengthForOnePixel));

                                // 计算坐标
                                point_1_x = rect.X + rect.Width / 2;
                                point_1_y = rect.Y + rect.Height / 2;
                                point_2_x = nextRect.X + nextRect.Width / 2;
                                point_2_y = nextRect.Y + nextRect.Height / 2;

                                // pNull_x and pNull_y are 0, so a segment is drawn only when both
                                // centres have non-negative coordinates.
                                if (point_1_x >= pNull_x && point_1_y >= pNull_y && point_2_x >= pNull_x && point_2_y >= pNull_y)
                                {
                                    graphics.DrawLine(activePen, point_1_x, point_1_y, point_2_x, point_2_y);
                                    drawCWidth = info.Region.Width;
                                    drawCHeight = info.Region.Height;
                                    DrawArrowsForConnectLine(graphics, new Point(point_1_x, point_1_y), new Point(point_2_x, point_2_y), drawCHeight, drawCWidth, color_temp);
                                }

                                // 起点绘制
                                if (j == 0)
                                {
                                    // The first segment gets a 16 px filled circle marked S at its
                                    // start cell's centre, and the last segment gets one marked E
                                    // at its end cell's centre. A group of two cells gets both
                                    // markers on its single segment.
                                    using (SolidBrush startBrush = new SolidBrush(Color.GreenYellow))
                                    {
                                        rectF = new RectangleF((rect.X + rect.Width / 2) - startEndFontSize / 2f, (rect.Y + rect.Height / 2) - startEndFontSize / 2f, startEndFontSize, startEndFontSize);
                                        // A marker is skipped when its computed left or top is
                                        // exactly 0.
                                        if (rectF.X != 0 && rectF.Y != 0)
                                        {
                                            graphics.FillEllipse(startBrush, rectF);
                                            DrawString(graphics, rectF, "S", Color.Magenta);
                                        }
                                    }
                                }

                                // 终点绘制
                                if (j == scanInfoCount - 2)
                                {
                                    using (SolidBrush endBrush = new SolidBrush(Color.Magenta))
                                    {
                                        rectF = new RectangleF((nextRect.X + nextRect.Width / 2) - startEndFontSize / 2f, (nextRect.Y + nextRect.Height / 2) - startEndFontSize / 2f, startEndFontSize, startEndFontSize);
                                        if (rectF.X != 0 && rectF.Y != 0)
                                        {
                                            graphics.FillEllipse(endBrush, rectF);
                                            DrawString(graphics, rectF, "E", Color.GreenYellow);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
            finally
            {
                graphics.SmoothingMode = oldSmoothingMode;
                graphics.PixelOffsetMode = oldOffsetMode;
            }
        }

        /// <summary>
        /// Draws a triangle with a 10 px height and base pointing up around pStart, then rotates it
        /// about pStart so it points from p1 toward p2. For p1 (0, 0) and p2 (10, 10), the slope is
        /// 1, the angle 45° and rhum 135°, which turns the triangle clockwise on screen until it
        /// points down and right along the line.
        /// </summary>
        private bool DrawArrowsForConnectLine(Graphics graphics, Point p1, Point p2, int cellHeight, int cellWidth, Color clr)
        {
            //画三角形填充
            Point[] pointList = new Point[3];
            int drawPolXY = 10;
            Size cellSize = new Size(10, 10);
            Point pStart = new Point(0, 0);
            GraphicsPath path = new GraphicsPath();
            Matrix matrix = new Matrix();
            PointF pointF;
            SolidBrush brush = new SolidBrush(Color.Tomato);

            try
            {
                // The division is done in double, so a vertical line (equal X) gives infinity and
                // Atan returns 90° instead of throwing. Equal points give NaN, but the method
                // returns false below before the angle is used.
                double clintecV = (p2.Y - p1.Y) / (double)(p2.X - p1.X);
                double stageNum = Math.Atan(clintecV);
                double angleNum = stageNum * 180.0 / Math.PI;
                angleNum = Math.Abs(angleNum);
                double rhum = 0;

                //计算线段的倾斜角度值 90-angleNum            
                if (p2.Y >= p1.Y && p2.X >= p1.X)//3.4象限
                {
                    rhum = angleNum + 90;
                }
                else if (p2.Y >= p1.Y && p2.X < p1.X)//3.4象限
                {
                    rhum = -(angleNum + 90);
                }
                else if (p2.Y < p1.Y && p2.X >= p1.X)//1,2象限
                {
                    rhum = 90 - angleNum;
                }
                else if (p2.Y < p1.Y && p2.X < p1.X)
                {
                    rhum = -(90 - angleNum);
                }

                //计算箭头尖的坐标值
                if (p1.X == p2.X)
                {
                    // Identical points have no direction, so no arrow is drawn.
                    if (p1.Y == p2.Y)
                    {
                        return false;
                    }
                    // For vertical and horizontal lines, pStart moves 10 px back toward p1 so the
                    // tip, 10 px ahead of pStart after rotation, sits on the midpoint. A segment
                    // going up from (50, 100) to (50, 0) puts pStart at (50, 60) and the tip at
                    // (50, 50); diagonal lines keep pStart on the midpoint.
                    if (p1.Y > p2.Y)
                    {
                        pStart = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 + drawPolXY);
                    }
                    else
                    {
                        pStart = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 - drawPolXY);
                    }
                }
                else if (p1.Y == p2.Y)
                {
                    if (p1.X > p2.X)
                    {
                        pStart = new Point((p1.X + p2.X) / 2 + drawPolXY, (p1.Y + p2.Y) / 2);
                    }
                    else
                    {
                        pStart = new Point((p1.X + p2.X) / 2 - drawPolXY, (p1.Y + p2.Y) / 2);
                    }
                }
                else
                {
                    pStart = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
                }

                // The tip comes first, then the two base corners 5 px to either side of pStart.
                pointList[0].X = pStart.X;
                pointList[0].Y = pStart.Y - cellSize.Height;
                pointList[1].X = pStart.X - cellSize.Width / 2;
                pointList[1].Y = pStart.Y;
                pointList[2].X = pStart.X + cellSize.Width / 2;
                pointList[2].Y = pStart.Y;

                //为路径添加一个多边形
                path.AddPolygon(pointList);

                //旋转
                pointF = new PointF(pStart.X, pStart.Y);
                matrix.RotateAt((float)rhum, pointF);
                path.Transform(matrix);

                graphics.FillPath(brush, path);
            }
            finally
            {
                if (brush != null)
                {
                    brush.Dispose();
                }
                path.Dispose();
                matrix.Dispose();
            }

            return true;
        }


        /// <summary>
        /// 画字符串
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rectangleF"></param>
        /// <param name="str"></param>
        /// <param name="clr"></param>
        private void DrawString(Graphics graphics, RectangleF rectangleF, string str, Color clr)
        {
            // Draws the S or E marker letter centred in its circle; the font, brush and format are
            // disposed after each call.
            using (Font font = new Font("宋体", 13, FontStyle.Bold))
            using (SolidBrush brush = new SolidBrush(clr))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                graphics.DrawString(str, font, brush, rectangleF, sf);
            }
        }
        /// <summary>
        /// 屏独有 判断是否为发送卡 Port口为空（因为接收卡 的port口有可能有0值）
        /// </summary>
        /// <param name="info"></param>
        /// <param name="sender"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        private bool ParseSenderPort(string info, out int sender, out int port)
        {
            // Splits a key such as "22-0" into sender 22 and port 0. A string without exactly one
            // hyphen returns false with both outputs at 0. When only the port fails to parse, the
            // sender keeps its parsed value and the port stays 0.
            sender = 0;
            port = 0;
            //22-0
            string[] tempArr = info.Split('-');
            if (tempArr.Length == 2)
            {
                try
                {
                    sender = int.Parse(tempArr[0]);
                    port = int.Parse(tempArr[1]);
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
        /// 屏独有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        private string GetSenderPortStr(int sender, int port)
        {
            // Produces the same "sender-port" format as GetStrKey, which is why UpdateConnectLine
            // can compare a key with GetSenderPortStr(0, 0).
            return sender.ToString() + "-" + port.ToString();
        }

        /// <summary>
        /// 屏独有
        /// </summary>
        /// <param name="scanerInfoList"></param>
        /// <returns></returns>
        private bool FindAllScanerInfoList(out Dictionary<string, List<DragRectGridInfo>> scanerInfoList)
        {
            // Every cell lands in exactly one group as a clone. Groups keep the order in which
            // their key first appears, and cells keep list order until sorted; the result is
            // always true.
            scanerInfoList = new Dictionary<string, List<DragRectGridInfo>>();
            string key = "";
            DragRectGridInfo newScanInfo;

            #region 分类
            //遍历每个扫描卡 按照 扫描卡 端口号进行分配各个DragRectGridInfo
            if (_curGridInfoList != null && _curGridInfoList.Count > 0)
            {
                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    key = GetStrKey(_curGridInfoList[i].SenderIndex, _curGridInfoList[i].PortIndex);
                    List<DragRectGridInfo> scanerInfo = new List<DragRectGridInfo>();
                    newScanInfo = (DragRectGridInfo)_curGridInfoList[i].Clone();
                    if (!scanerInfoList.ContainsKey(key))
                    {
                        scanerInfo.Add(newScanInfo);

                        scanerInfoList.Add(key, scanerInfo);
                    }
                    else
                    {
                        scanerInfoList[key].Add(newScanInfo);
                    }
                }
            }
            #endregion
            return true;
        }
        private string GetStrKey(byte SenderIndex, byte PortIndex)
        {
            return SenderIndex.ToString() + "-" + PortIndex.ToString();
        }

        //********************************************************************************
        //双缓冲区事件
        private void doubleBufferPanel_Draw_Paint(object sender, PaintEventArgs e)
        {
            // Paint order: background over the clip, unselected cells, selected cells on top,
            // connection lines (not while dragging), snap guides (only while dragging), and
            // finally the box-selection frame. An exception is logged and not rethrown, and the
            // rest of that paint is skipped.
            try
            {
                if (_curGridInfoList == null || _lengthForOnePixel <= 0f)
                {
                    return;
                }

                EnsureCachedDrawTools();

                // Fast, lower-quality rendering modes are used for the cells; UpdateConnectLine
                // switches to anti-aliasing for its own lines and restores these afterwards.
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

                using (SolidBrush bgBrush = new SolidBrush(TopologyCanvasBackColor))
                {
                    e.Graphics.FillRectangle(bgBrush, e.ClipRectangle);
                }

                // While dragging, cells are drawn by DrawGridFast with no clip culling; otherwise
                // cells outside the clip are skipped.
                bool fastDrag = _isDraggingItems;
                Rectangle clip = e.ClipRectangle;

                for (int i = 0; i < _curGridInfoList.Count; i++)
                {
                    // Selected cells are skipped here and drawn by PaintSelectedGridCells, so they
                    // appear above every unselected cell regardless of list order.
                    if (IsGridSelected(i))
                    {
                        continue;
                    }
                    PaintOneGridCell(e.Graphics, i, fastDrag, clip);
                }

                PaintSelectedGridCells(e.Graphics, fastDrag, clip);

                if (IsConnectLine && !_isDraggingItems)
                {
                    UpdateConnectLine(e.Graphics);
                }

                if (_isDraggingItems)
                {
                    DrawAdsorbGuides(e.Graphics);
                }

                if (_isBoxSelecting && !_boxSelectClientRect.IsEmpty &&
                    (_boxSelectClientRect.Width > 0 || _boxSelectClientRect.Height > 0))
                {
                    // The translucent fill (alpha 60) leaves the cells visible under the frame.
                    // The outline is drawn 1 px smaller so it stays within the stored frame
                    // rectangle.
                    using (SolidBrush sel = new SolidBrush(Color.FromArgb(60, 30, 120, 220)))
                    using (Pen selPen = new Pen(Color.FromArgb(0, 120, 215), 2))
                    {
                        e.Graphics.FillRectangle(sel, _boxSelectClientRect);
                        int w = Math.Max(0, _boxSelectClientRect.Width - 1);
                        int h = Math.Max(0, _boxSelectClientRect.Height - 1);
                        e.Graphics.DrawRectangle(selPen, _boxSelectClientRect.X, _boxSelectClientRect.Y, w, h);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("DragScreenRectangleGrid >> doubleBufferPanel_Draw_Paint >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Scales a region to canvas pixels without rounding: (10, 20, 100, 50) at scale 0.5 gives
        /// (5, 10, 50, 25).
        /// </summary>
        private RectangleF GetGridPixelRectF(int gridIndex)
        {
            Rectangle region = _curGridInfoList[gridIndex].Region;
            return new RectangleF(
                region.X * _lengthForOnePixel,
                region.Y * _lengthForOnePixel,
                region.Width * _lengthForOnePixel,
                region.Height * _lengthForOnePixel);
        }

        /// <summary>
        /// With multi-select on, cells are drawn in selection-list order, so a later entry covers
        /// an earlier one; otherwise only the primary is drawn here. Invalid indices are skipped.
        /// </summary>
        private void PaintSelectedGridCells(Graphics g, bool fast, Rectangle clip)
        {
            if (EnableMultiSelect && _selectedGridIndices.Count > 0)
            {
                for (int i = 0; i < _selectedGridIndices.Count; i++)
                {
                    int idx = _selectedGridIndices[i];
                    if (idx >= 0 && idx < _curGridInfoList.Count)
                    {
                        PaintOneGridCell(g, idx, fast, clip);
                    }
                }
                return;
            }

            if (_selectedGridIndex != -1 && _selectedGridIndex < _curGridInfoList.Count)
            {
                PaintOneGridCell(g, _selectedGridIndex, fast, clip);
            }
        }

        private void PaintOneGridCell(Graphics g, int gridIndex, bool fast, Rectangle clip)
        {
            RectangleF rectF = GetGridPixelRectF(gridIndex);
            // Culling rounds the pixel rectangle to whole pixels before testing it against the
            // clip.
            if (!fast && !clip.IntersectsWith(Rectangle.Round(rectF)))
            {
                return;
            }

            if (fast)
            {
                DrawGridFast(g, gridIndex, rectF);
                return;
            }

            DragRectGridInfo gridInfo = _curGridInfoList[gridIndex];
            DrawGrid(g, gridIndex, gridInfo.Name, gridInfo.Region.Location, rectF, gridInfo.TagInfo, gridInfo.TagInfo_Color);
        }

        /// <summary>
        /// Drag-time renderer that draws fill and border only, with no text, modules, tag star or
        /// inner line. Selected cells use the selected fill; others use their own background or the
        /// normal style.
        /// </summary>
        private void DrawGridFast(Graphics g, int gridIndex, RectangleF rectF)
        {
            bool selected = IsGridSelected(gridIndex);
            bool isPrimary = selected && gridIndex == _selectedGridIndex;

            Color fill;
            if (selected)
            {
                fill = _selectedStyle.BackColor;
            }
            else
            {
                Color customBg = _curGridInfoList[gridIndex].BackgroundColor;
                fill = customBg.A > 0 ? customBg : _normalStyle.BackColor;
            }

            _brushTempFill.Color = fill;
            g.FillRectangle(_brushTempFill, rectF.X, rectF.Y, rectF.Width, rectF.Height);
            Pen borderPen = selected ? (isPrimary ? _penSelectedBorderPrimary : _penSelectedBorder) : _penNormalBorder;
            g.DrawRectangle(borderPen, rectF.X, rectF.Y, rectF.Width - 1f, rectF.Height - 1f);
        }

        private void doubleBufferPanel_Draw_MouseDown(object sender, MouseEventArgs e)
        {
            // Taking focus here sends later arrow keys and wheel input to this control.
            if (!ContainsFocus)
            {
                Focus();
            }
            // Every gesture field is reset at each press, so a gesture that ended without a
            // mouse-up does not carry over.
            _isBoxSelecting = false;
            _pendingClickSelect = false;
            _pendingClickIndex = -1;
            _pendingCtrlToggleIndex = -1;
            _multiDragGrids = null;
            _dragArmed = false;
            _dragMoved = false;
            _isDraggingItems = false;
            _dragGrid = null;
            _mouseDragStartPos = null;

            // Shift+left with multi-select starts a box selection, even when the press lands on a
            // cell.
            bool box = EnableMultiSelect && e.Button == MouseButtons.Left &&
                       (System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift;
            DragRectGridInfo gridIndentify;

            bool ctrlToggle = EnableMultiSelect && e.Button == MouseButtons.Left &&
                              (System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control;

            // Resolved once here; the same index drives the box, click, toggle, drag and
            // right-click handling below.
            bool resolved = TryResolveOperateGridIndex(e.X, e.Y, out _operateGridIndex);
            // Any press other than a right press on a cell forgets the stored right-click pixel.
            if (!(e.Button == MouseButtons.Right && resolved))
            {
                _hasLastRightClickPixel = false;
            }
            if (box)
            {
                gridIndentify = resolved ? (DragRectGridInfo)_curGridInfoList[_operateGridIndex].Clone() : null;
                _isBoxSelecting = true;
                _boxSelectStart = e.Location;
                // Capture keeps mouse messages coming to the canvas while the button is held, even
                // when the pointer leaves it.
                doubleBufferPanel_Draw.Capture = true;
                GridMouseDown?.Invoke(sender, new DragRectGridMouseEventArgs(e, gridIndentify));
                return;
            }

            if (resolved)
            {
                DragRectGridInfo itemUnderMouse = _curGridInfoList[_operateGridIndex];
                gridIndentify = (DragRectGridInfo)itemUnderMouse.Clone();

                if (e.Button == MouseButtons.Left)
                {
                    if (itemUnderMouse != null)
                    {
                        // Ctrl+left only records the cell; the toggle itself happens on mouse-up.
                        if (ctrlToggle)
                        {
                            _pendingCtrlToggleIndex = _operateGridIndex;
                            doubleBufferPanel_Draw.Capture = true;
                        }
                        else if (IsSupportDragItem && IsGridSelected(_operateGridIndex))
                        {
                            // 已选中箱体：无需先单击选中。进入拖动态，移动后才拉伸，单击不改缩放/不弹设置。
                            ArmDragFromSelection(itemUnderMouse, e.Location);
                            doubleBufferPanel_Draw.Capture = true;
                        }
                        else
                        {
                            // A press that does not arm a drag waits for mouse-up to select.
                            // Moving more than 6 px before release turns it into a box selection
                            // from this point.
                            _pendingClickSelect = true;
                            _pendingClickIndex = _operateGridIndex;
                            _boxSelectStart = e.Location;
                            doubleBufferPanel_Draw.Capture = true;
                        }
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // 屏类模板工具条：记下本次右键像素，后续「刷新箱体」无需重复按右键。
                    if (_isCanSelect && itemUnderMouse != null)
                    {
                        // On a right press with selection allowed, the selection is kept when any
                        // cell in the stack under the pointer is already selected. Otherwise the
                        // resolved cell becomes the only selection and GridSelectionChanged fires.
                        _lastRightClickPixel = e.Location;
                        _hasLastRightClickPixel = true;
                        List<int> stackAtPoint = GetGridIndicesAtPixel(e.X, e.Y);
                        if (IsAnySelectedInStack(stackAtPoint))
                        {
                            // 叠放框都在已选中之列时保留多选，便于后续直接「置于底层」等
                        }
                        else if (!IsGridSelected(_operateGridIndex) ||
                            (EnableMultiSelect && _selectedGridIndices.Count > 1 && !IsGridSelected(_operateGridIndex)))
                        {
                            _selectedGridIndex = _operateGridIndex;
                            SyncPrimarySelectionToList();
                            GridSelectionChanged?.Invoke(this, EventArgs.Empty);
                            InvallidateDraw();
                        }
                    }
                }
            }
            else
            {
                gridIndentify = null;

                // A left press on empty canvas starts a box selection only with multi-select;
                // without it, nothing changes here apart from GridMouseDown.
                if (EnableMultiSelect && e.Button == MouseButtons.Left)
                {
                    _isBoxSelecting = true;
                    _boxSelectStart = e.Location;
                    doubleBufferPanel_Draw.Capture = true;
                }
            }

            // Raised after the selection state has been updated, with a clone of the resolved
            // cell, or null for empty canvas.
            GridMouseDown?.Invoke(sender, new DragRectGridMouseEventArgs(e, gridIndentify));
        }

        /// <summary>
        /// True when any index in the stack counts as selected under IsGridSelected.
        /// </summary>
        private bool IsAnySelectedInStack(List<int> stackAtPoint)
        {
            if (stackAtPoint == null)
            {
                return false;
            }
            for (int i = 0; i < stackAtPoint.Count; i++)
            {
                if (IsGridSelected(stackAtPoint[i]))
                {
                    return true;
                }
            }
            return false;
        }

        private void ArmDragFromSelection(DragRectGridInfo itemUnderMouse, Point mousePos)
        {
            // Arming records the press point twice: _mouseDragStartPos for the start threshold and
            // _dragMouseOrigin as the base for every delta.
            _dragArmed = true;
            _dragMoved = false;
            _dragGrid = itemUnderMouse;
            _mouseDragStartPos = mousePos;
            _dragMouseOrigin = mousePos;
            _multiDragGrids = new List<DragRectGridInfo>();
            _multiDragStartRegions = new List<Rectangle>();
            // With more than one selected cell, all of them move together; otherwise only the
            // pressed cell moves. Start regions are copies (Rectangle is a value type), so later
            // Region changes leave them intact.
            if (EnableMultiSelect && _selectedGridIndices.Count > 1)
            {
                for (int i = 0; i < _selectedGridIndices.Count; i++)
                {
                    int idx = _selectedGridIndices[i];
                    if (idx >= 0 && idx < _curGridInfoList.Count)
                    {
                        _multiDragGrids.Add(_curGridInfoList[idx]);
                        _multiDragStartRegions.Add(_curGridInfoList[idx].Region);
                    }
                }
            }
            if (_multiDragGrids.Count == 0)
            {
                _multiDragGrids.Add(itemUnderMouse);
                _multiDragStartRegions.Add(itemUnderMouse.Region);
            }
        }

        private void BeginArmedDrag()
        {
            // Runs once per press; later calls while dragging return at once.
            if (!_dragArmed || _isDraggingItems)
            {
                return;
            }
            _isDraggingItems = true;
            _dragMoved = true;
            // Snap targets are captured once here, so if snapping is off at drag start, no service
            // exists for the rest of the drag.
            _skipAdsorbDuringDrag = !EnableAdsorption;
            if (EnableAdsorption)
            {
                BuildAdsorptionServiceForDrag();
            }
            else
            {
                _adsorptionService = null;
                _adsorbGuideLogicX = null;
                _adsorbGuideLogicY = null;
            }
        }

        /// <summary>
        /// 以未参与拖动的箱体区域构建吸附服务。
        /// </summary>
        private void BuildAdsorptionServiceForDrag()
        {
            _adsorptionService = null;
            _adsorbGuideLogicX = null;
            _adsorbGuideLogicY = null;

            if (!EnableAdsorption || _curGridInfoList == null || _multiDragGrids == null)
            {
                return;
            }

            // Targets are the regions, in logical units, of every cell not being dragged, matched
            // by reference. With no such cells there is no service and no snapping.
            List<RectangleF> targets = new List<RectangleF>();
            for (int i = 0; i < _curGridInfoList.Count; i++)
            {
                DragRectGridInfo other = _curGridInfoList[i];
                if (other == null)
                {
                    continue;
                }

                bool inDrag = false;
                for (int d = 0; d < _multiDragGrids.Count; d++)
                {
                    if (_multiDragGrids[d] == other)
                    {
                        inDrag = true;
                        break;
                    }
                }

                if (!inDrag)
                {
                    targets.Add(other.Region);
                }
            }

            if (targets.Count > 0)
            {
                _adsorptionService = new AdsorptionService(targets);
            }
        }

        /// <summary>
        /// Last position seen by MouseMove, used to drop duplicate move events; it is kept across
        /// presses.
        /// </summary>
        private Point? _lastDragPos;

        private void doubleBufferPanel_Draw_MouseMove(object sender, MouseEventArgs e)
        {
            // 极简优化：如果鼠标坐标没变，直接返回
            if (!_lastDragPos.HasValue || e.Location != _lastDragPos.Value)
            {
                // Repeated MouseMove events at an unchanged position are dropped before any
                // gesture work.
                _lastDragPos = e.Location;
            }
            else
            {
                return;
            }

            // An active box selection takes priority over all other move handling.
            if (_isBoxSelecting && e.Button == MouseButtons.Left)
            {
                DrawBoxSelectFrame(e.Location);
                return;
            }

            // Moving more than 6 px away from a pending click abandons the click and continues as
            // a box selection from the original press point.
            if (_pendingClickSelect && e.Button == MouseButtons.Left)
            {
                int dx = Math.Abs(e.X - _boxSelectStart.X);
                int dy = Math.Abs(e.Y - _boxSelectStart.Y);
                if (dx > GestureThresholdPx || dy > GestureThresholdPx)
                {
                    _pendingClickSelect = false;
                    _pendingClickIndex = -1;
                    _isBoxSelecting = true;
                    DrawBoxSelectFrame(e.Location);
                    return;
                }
            }

            // An armed drag starts only after the pointer moves more than 6 px from the press, so
            // small jitters on a selected cell stay a click.
            if (_dragArmed && !_isDraggingItems && e.Button == MouseButtons.Left &&
                _mouseDragStartPos.HasValue &&
                (Math.Abs(e.X - _mouseDragStartPos.Value.X) > GestureThresholdPx ||
                 Math.Abs(e.Y - _mouseDragStartPos.Value.Y) > GestureThresholdPx))
            {
                BeginArmedDrag();
            }

            // Regions change only in drag mode, and only after the drag has started.
            if (IsSupportDragItem)
            {
                if (e.Button != MouseButtons.Left || !_isDraggingItems)
                {
                    return;
                }

                int dx;
                int dy;
                if (!TryComputeMultiDragDelta(e.Location, out dx, out dy))
                {
                    return;
                }

                // No repaint is requested when clamping left every region where it was.
                if (!ApplyMultiDragRegions(dx, dy))
                {
                    return;
                }

                RequestDragRepaint();
            }
        }

        /// <summary>
        /// The delta is measured from the press point and applied to the start regions, not
        /// accumulated move by move. At scale 0.5 a 25 px move gives dx 50. The int cast truncates
        /// toward zero, so at scale 2 a 3 px move gives 1.
        /// </summary>
        private bool TryComputeMultiDragDelta(Point mousePos, out int dx, out int dy)
        {
            dx = 0;
            dy = 0;
            if (!_mouseDragStartPos.HasValue || _dragGrid == null ||
                _multiDragGrids == null || _multiDragStartRegions == null ||
                _multiDragGrids.Count <= 0 || _multiDragStartRegions.Count != _multiDragGrids.Count ||
                _lengthForOnePixel <= 0f)
            {
                return false;
            }

            // 拉伸模式：dx 为整块逻辑移动量。必须以「拖动起点 + 原始区域」推算，勿用已改过的 Region 反复摆，否则会抖动叠加。
            dx = (int)((mousePos.X - _dragMouseOrigin.X) / _lengthForOnePixel);
            dy = (int)((mousePos.Y - _dragMouseOrigin.Y) / _lengthForOnePixel);

            // Clamp so the group's leftmost and topmost start positions do not go below 0: with
            // the smallest start X at 30, a dx of -50 becomes -30.
            int minStartX = int.MaxValue;
            int minStartY = int.MaxValue;
            for (int i = 0; i < _multiDragStartRegions.Count; i++)
            {
                Rectangle start = _multiDragStartRegions[i];
                if (start.X < minStartX)
                {
                    minStartX = start.X;
                }
                if (start.Y < minStartY)
                {
                    minStartY = start.Y;
                }
            }

            if (minStartX + dx < 0)
            {
                dx = -minStartX;
            }
            if (minStartY + dy < 0)
            {
                dy = -minStartY;
            }

            // Snapping may add a correction that pushes the group below 0 again, so the clamp is
            // repeated after it.
            ApplyGroupAdsorption(ref dx, ref dy);

            if (minStartX + dx < 0)
            {
                dx = -minStartX;
            }
            if (minStartY + dy < 0)
            {
                dy = -minStartY;
            }

            return true;
        }

        /// <summary>
        /// 按起始区域加位移更新所有拖动中的箱体，返回是否有变化。
        /// </summary>
        private bool ApplyMultiDragRegions(int dx, int dy)
        {
            // Each dragged cell is set from its start region plus the shared delta and clamped at
            // 0. The method returns false when no region changed, so the caller can skip the
            // repaint.
            bool changed = false;
            for (int i = 0; i < _multiDragGrids.Count; i++)
            {
                DragRectGridInfo grid = _multiDragGrids[i];
                if (grid == null)
                {
                    continue;
                }

                Rectangle start = _multiDragStartRegions[i];
                Rectangle target = new Rectangle(start.X + dx, start.Y + dy, start.Width, start.Height);
                if (target.X < 0)
                {
                    target.X = 0;
                }
                if (target.Y < 0)
                {
                    target.Y = 0;
                }
                if (grid.Region != target)
                {
                    grid.Region = target;
                    changed = true;
                }
            }
            return changed;
        }

        /// <summary>
        /// 合并拖动期间的重绘请求，每个消息循环只刷新一次。
        /// </summary>
        private void RequestDragRepaint()
        {
            // Only one flush is posted at a time; moves that arrive before it runs just update
            // regions. Without a canvas handle nothing can be posted, so the canvas is invalidated
            // and GridDragging raised directly.
            if (_dragRepaintQueued || doubleBufferPanel_Draw == null)
            {
                return;
            }

            if (!doubleBufferPanel_Draw.IsHandleCreated)
            {
                doubleBufferPanel_Draw.Invalidate();
                GridDragging?.Invoke(this, EventArgs.Empty);
                return;
            }

            _dragRepaintQueued = true;
            doubleBufferPanel_Draw.BeginInvoke(new MethodInvoker(FlushQueuedDragRepaint));
        }

        private void FlushQueuedDragRepaint()
        {
            // The flag is cleared before the check so that a new request can be posted. If the
            // drag ended before the flush ran, nothing is repainted or raised.
            _dragRepaintQueued = false;
            if (!_isDraggingItems || doubleBufferPanel_Draw == null)
            {
                return;
            }

            doubleBufferPanel_Draw.Invalidate();
            GridDragging?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pixel rectangle with each value truncated, like the conversion in UpdateConnectLine.
        /// </summary>
        private Rectangle getRect(Rectangle rect)
        {
            return new Rectangle((int)(rect.Location.X * _lengthForOnePixel),
                                 (int)(rect.Location.Y * _lengthForOnePixel),
                                 (int)(rect.Size.Width * _lengthForOnePixel),
                                 (int)(rect.Size.Height * _lengthForOnePixel));
        }

        /// <summary>
        /// Every dragged cell's trial position is offered to the snap service, and the smallest
        /// correction (|x| + |y|) is added to the whole group's delta, so the group moves as one.
        /// Ties go to the pressed cell. If cell 0 would need (3, 0) and the pressed cell (0, 2),
        /// score 2 beats 3 and (0, 2) is applied.
        /// </summary>
        private void ApplyGroupAdsorption(ref int dx, ref int dy)
        {
            _adsorbGuideLogicX = null;
            _adsorbGuideLogicY = null;

            if (_skipAdsorbDuringDrag ||
                !EnableAdsorption ||
                _adsorptionService == null ||
                _multiDragGrids == null ||
                _multiDragStartRegions == null ||
                _multiDragGrids.Count == 0 ||
                _multiDragStartRegions.Count != _multiDragGrids.Count)
            {
                return;
            }

            int pivotIndex = 0;
            if (_dragGrid != null)
            {
                for (int i = 0; i < _multiDragGrids.Count; i++)
                {
                    if (_multiDragGrids[i] == _dragGrid)
                    {
                        pivotIndex = i;
                        break;
                    }
                }
            }

            bool found = false;
            int bestDx = 0;
            int bestDy = 0;
            int bestScore = int.MaxValue;
            int bestIndex = pivotIndex;

            for (int i = 0; i < _multiDragStartRegions.Count; i++)
            {
                Rectangle start = _multiDragStartRegions[i];
                RectangleF trial = new RectangleF(start.X + dx, start.Y + dy, start.Width, start.Height);
                PointF fix;
                if (!_adsorptionService.TryAdsorb(trial, PointF.Empty, out fix))
                {
                    continue;
                }

                // Math.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4;
                // corrections that round to zero on both axes are ignored.
                int fdx = (int)Math.Round(fix.X);
                int fdy = (int)Math.Round(fix.Y);
                if (fdx == 0 && fdy == 0)
                {
                    continue;
                }

                int score = Math.Abs(fdx) + Math.Abs(fdy);
                if (!found || score < bestScore || (score == bestScore && i == pivotIndex))
                {
                    found = true;
                    bestScore = score;
                    bestDx = fdx;
                    bestDy = fdy;
                    bestIndex = i;
                }
            }

            if (!found)
            {
                return;
            }

            dx += bestDx;
            dy += bestDy;

            // Guides are computed for the cell whose correction won, at its snapped position.
            Rectangle primaryRegion = _multiDragStartRegions[bestIndex];
            Rectangle primaryTrial = new Rectangle(
                primaryRegion.X + dx,
                primaryRegion.Y + dy,
                primaryRegion.Width,
                primaryRegion.Height);
            UpdateAdsorbGuides(primaryTrial);
        }

        /// <summary>
        /// Sets guides where the snapped cell's edges coincide with the edges of a non-dragged
        /// cell. All values are integers, so the 0.51 tolerance means exact equality. Left is
        /// checked before right and top before bottom, and later cells in the list overwrite
        /// earlier matches.
        /// </summary>
        private void UpdateAdsorbGuides(Rectangle primary)
        {
            _adsorbGuideLogicX = null;
            _adsorbGuideLogicY = null;

            if (_curGridInfoList == null || _multiDragGrids == null)
            {
                return;
            }

            foreach (DragRectGridInfo other in _curGridInfoList)
            {
                if (other == null)
                {
                    continue;
                }

                bool inDrag = false;
                for (int d = 0; d < _multiDragGrids.Count; d++)
                {
                    if (_multiDragGrids[d] == other)
                    {
                        inDrag = true;
                        break;
                    }
                }

                if (inDrag)
                {
                    continue;
                }

                Rectangle o = other.Region;

                if (Math.Abs(primary.Left - o.Left) < 0.51f || Math.Abs(primary.Left - o.Right) < 0.51f)
                {
                    _adsorbGuideLogicX = primary.Left;
                }
                else if (Math.Abs(primary.Right - o.Left) < 0.51f || Math.Abs(primary.Right - o.Right) < 0.51f)
                {
                    _adsorbGuideLogicX = primary.Right;
                }

                if (Math.Abs(primary.Top - o.Top) < 0.51f || Math.Abs(primary.Top - o.Bottom) < 0.51f)
                {
                    _adsorbGuideLogicY = primary.Top;
                }
                else if (Math.Abs(primary.Bottom - o.Top) < 0.51f || Math.Abs(primary.Bottom - o.Bottom) < 0.51f)
                {
                    _adsorbGuideLogicY = primary.Bottom;
                }
            }
        }

        /// <summary>
        /// Guides span the full canvas, with their logical positions converted to pixels at the
        /// current scale.
        /// </summary>
        private void DrawAdsorbGuides(Graphics g)
        {
            if (g == null || (!_adsorbGuideLogicX.HasValue && !_adsorbGuideLogicY.HasValue))
            {
                return;
            }

            using (Pen pen = new Pen(Color.FromArgb(0, 160, 220), 1f))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                int viewH = doubleBufferPanel_Draw != null ? doubleBufferPanel_Draw.Height : 0;
                int viewW = doubleBufferPanel_Draw != null ? doubleBufferPanel_Draw.Width : 0;

                if (_adsorbGuideLogicX.HasValue)
                {
                    float px = _adsorbGuideLogicX.Value * _lengthForOnePixel;
                    g.DrawLine(pen, px, 0f, px, viewH);
                }

                if (_adsorbGuideLogicY.HasValue)
                {
                    float py = _adsorbGuideLogicY.Value * _lengthForOnePixel;
                    g.DrawLine(pen, 0f, py, viewW, py);
                }
            }
        }

        /// <summary>
        /// Moves by offsetX while keeping X at 0 or more: X 3 with offset -5 becomes 0, and X 0
        /// with a negative offset stays put. Positive offsets are not limited.
        /// </summary>
        private void MoveX(ref Rectangle rect, int offsetX)
        {
            if (rect.X == 0 && offsetX < 0)
            {                
                return;
            }           
                      
            int offset = 0;
            if (offsetX > 0)
            {
                offset = offsetX;                
            }
            else
            { 
                offset = Math.Max(offsetX, 0 - rect.X);               
            }
            rect.X += offset;//容器移动
        }

        /// <summary>
        /// Applies the same rule as MoveX on the Y axis.
        /// </summary>
        private void MoveY(ref Rectangle rect, int offsetY)
        {
            if (rect.Y == 0 && offsetY < 0)
            {
                return;
            }           
            int offset = 0;
            if (offsetY > 0)
            {
                offset = offsetY;
            }
            else
            {             
                offset = Math.Max(offsetY, 0 - rect.Y);
            }
            rect.Y += offset;//容器移动
        }

        /// <summary>
        /// Moves the left edge while the right edge stays put: shrinking stops at MIN_WIDTH, and
        /// growing stops at X 0. Width 20 with offset 30 moves by 15, leaving width 5; X 4 with
        /// offset -10 moves by -4.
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
        /// Same as LeftDrag for the top edge, keeping at least MIN_HEIGHT.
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
        /// Grows or shrinks from the right edge, cuts back so the right edge stops at this
        /// control's Width, and floors the width at 5. Width 50 at X 300 in a 330-wide control with
        /// offset 10 first becomes 60; the right edge at 360 is then cut back to 330, leaving 30.
        /// </summary>
        private void WidthDrag(ref Rectangle rect, int offsetX)
        {
            rect.Width += offsetX;

            if (rect.Right >= Width)
            {
                rect.Width -= rect.Right - Width;
            }

            if (rect.Width < MIN_HEIGHT)
            {
                rect.Width = MIN_WIDTH;
            }
        }

        /// <summary>
        /// Same as WidthDrag vertically, limited by the control's Height and floored at MIN_HEIGHT.
        /// </summary>
        private void HeightDrag(ref Rectangle rect, int offsetY)
        {
            rect.Height += offsetY;

            if (rect.Bottom >= Height)
            {
                rect.Height -= rect.Bottom - Height;
            }

            if (rect.Height < MIN_HEIGHT)
            {
                rect.Height = MIN_HEIGHT;
            }
        }


        /// <summary>
        /// 网口顺序背景色（与 LayGrid 箱体图层一致）。
        /// </summary>
        public static Color GetSenderCabinetBackColor(int senderIndex)
        {
            // Senders 0 and 255 map to white. Others cycle through ten colours by (senderIndex -
            // 1) % 10, so senders 1 and 11 share a colour.
            if (senderIndex <= 0 || senderIndex == 255)
            {
                return Color.White;
            }

            int idx = (senderIndex - 1) % 10;
            switch (idx)
            {
                case 0: return Color.FromArgb(255, 208, 206);
                case 1: return Color.FromArgb(176, 230, 172);
                case 2: return Color.FromArgb(232, 226, 125);
                case 3: return Color.FromArgb(239, 151, 255);
                case 4: return Color.LightCyan;
                case 5: return Color.FromArgb(192, 192, 255);
                case 6: return Color.FromArgb(150, 190, 180);
                case 7: return Color.LightSkyBlue;
                case 8: return Color.FromArgb(200, 149, 150);
                case 9: return Color.FromArgb(229, 160, 97);
                default: return Color.FromArgb(255, 208, 206);
            }
        }

        /// <summary>
        /// An unset (0) sender, port or connect index, or a 255 sender or port, gives grey text;
        /// otherwise the port decides the colour.
        /// </summary>
        private static Color GetGridNameTextColor(DragRectGridInfo info)
        {
            if (info == null)
            {
                return Color.Gray;
            }

            if (info.SenderIndex == 0 || info.PortIndex == 0 || info.ConnectIndex == 0 ||
                info.SenderIndex == 255 || info.PortIndex == 255)
            {
                return Color.FromArgb(170, 170, 170);
            }

            return GetPortNameForeColor(info.PortIndex);
        }

        /// <summary>
        /// 端口编号标注色（LayGrid UserCtrlRectFrame.CurPortNameColor）。
        /// </summary>
        public static Color GetPortNameForeColor(int portIndex)
        {
            // Cycles through four colours by (port - 1) % 4: ports 1 and 5 are blue, 2 dark
            // violet, 3 black, 4 green.
            if (portIndex <= 0 || portIndex == 255)
            {
                return Color.DarkGray;
            }

            switch ((portIndex - 1) % 4)
            {
                case 0: return Color.Blue;
                case 1: return Color.DarkViolet;
                case 2: return Color.Black;
                case 3: return Color.Green;
                default: return Color.Green;
            }
        }

        /// <summary>
        /// 端口连线颜色（LayGrid DrawLineForGrids 同系）。
        /// </summary>
        public static Color GetPortWireColor(int port)
        {
            // Cycles by port % 4, one step off from GetPortNameForeColor: port 2 is yellow, 3 is
            // blue, and a multiple of 4 is black. Ports 0 and 255 are grey.
            if (port <= 0 || port == 255)
            {
                return Color.Gray;
            }

            switch (port % 4)
            {
                case 1: return Color.FromArgb(58, 179, 0);  /* 端口走线 #3AB300 */
                case 2: return Color.Yellow;
                case 3: return Color.Blue;
                default: return Color.Black;
            }
        }
        /// <summary>
        /// 响应鼠标松开事件
        /// </summary>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseUp(object sender, MouseEventArgs e)
        {
            // The first chain handles at most one left-button gesture: box selection, Ctrl toggle,
            // pending click, or a click on an armed selection. The drag finish then runs on its
            // own, and GridMouseUp is raised in every case.
            DragRectGridInfo gridIndentify;
            if (_isBoxSelecting && e.Button == MouseButtons.Left)
            {
                _isBoxSelecting = false;
                _pendingClickSelect = false;
                _pendingClickIndex = -1;
                _dragArmed = false;
                doubleBufferPanel_Draw.Capture = false;
                // Clears any cursor clip so the pointer is free after the box selection.
                Cursor.Clip = Rectangle.Empty;
                FinishBoxSelect(e.Location);
            }
            else if (_pendingCtrlToggleIndex >= 0 && e.Button == MouseButtons.Left)
            {
                // Toggles membership, and the primary becomes the first remaining entry, not the
                // toggled cell. {2, 5} toggling 2 gives {5} with primary 5; toggling 7 gives {2,
                // 5, 7} with primary 2.
                int toggleIndex = _pendingCtrlToggleIndex;
                _pendingCtrlToggleIndex = -1;
                doubleBufferPanel_Draw.Capture = false;
                if (_isCanSelect && _curGridInfoList != null && toggleIndex < _curGridInfoList.Count)
                {
                    if (_selectedGridIndices.Contains(toggleIndex))
                    {
                        _selectedGridIndices.Remove(toggleIndex);
                    }
                    else
                    {
                        _selectedGridIndices.Add(toggleIndex);
                    }
                    _selectedGridIndex = _selectedGridIndices.Count > 0 ? _selectedGridIndices[0] : -1;
                    // The Ctrl toggle is recorded as Api rather than Click.
                    _lastSelectionSource = GridSelectionSource.Api;
                    GridSelectionChanged?.Invoke(this, EventArgs.Empty);
                    InvallidateDraw();
                }
            }
            else if (_pendingClickSelect && e.Button == MouseButtons.Left)
            {
                CommitPendingClickSelect();
            }
            else if (_dragArmed && !_dragMoved && e.Button == MouseButtons.Left)
            {
                // 已选中：单击或小位移，都不做拉伸、不触发 GridPositionChanged
                _dragArmed = false;
                // Handles a press on a selected cell that did not pass the threshold. The drag is
                // disarmed and only GridSelectionChanged is raised, as a Click, inside BeginUpdate
                // so that handler changes are redrawn once.
                _mouseDragStartPos = null;
                _dragGrid = null;
                _multiDragGrids = null;
                _multiDragStartRegions = null;
                doubleBufferPanel_Draw.Capture = false;
                BeginUpdate();
                try
                {
                    _lastSelectionSource = GridSelectionSource.Click;
                    GridSelectionChanged?.Invoke(this, EventArgs.Empty);
                }
                finally
                {
                    EndUpdate(true);
                }
            }

            // Runs after the chain above for every left release in drag mode, resetting all drag
            // and snap state even when no drag took place.
            if (IsSupportDragItem)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A real drag needs both flags; GridPositonChanged then receives a clone of
                    // the pressed cell at its final region.
                    bool finishedRealDrag = _isDraggingItems && _dragMoved;
                    if (finishedRealDrag && _dragGrid != null)
                    {
                        // 松开后以最终坐标回调
                        GridPositonChanged?.Invoke(doubleBufferPanel_Draw, new DragRectGridMouseEventArgs(null, (DragRectGridInfo)_dragGrid.Clone()));
                    }
                    _isDraggingItems = false;
                    _dragRepaintQueued = false;
                    _dragArmed = false;
                    _dragMoved = false;
                    _skipAdsorbDuringDrag = false;
                    _mouseDragStartPos = null;
                    _dragGrid = null;
                    _multiDragGrids = null;
                    _multiDragStartRegions = null;

                    // 结束实时吸附服务
                    _adsorptionService = null;
                    _adsorbGuideLogicX = null;
                    _adsorbGuideLogicY = null;

                    doubleBufferPanel_Draw.Capture = false;
                    // 仅在本次确有拖动时全量刷新；否则切 ±5dp 等仅靠 GridPositonChanged 回调更新箱体，避免卡顿
                    if (finishedRealDrag)
                    {
                        // Only a real drag resizes the canvas to the new bounds and repaints
                        // synchronously; other releases leave repainting to the handlers.
                        GetDrawPannelSize();
                        doubleBufferPanel_Draw.Refresh();
                    }
                }
            }

            // Resolved at the release point, which after a drag can differ from the pressed cell.
            if (TryResolveOperateGridIndex(e.X, e.Y, out _operateGridIndex))
            {
                gridIndentify = (DragRectGridInfo)_curGridInfoList[_operateGridIndex].Clone();
            }
            else
            {
                gridIndentify = null;
            }

            GridMouseUp?.Invoke(sender, new DragRectGridMouseEventArgs(e, gridIndentify));
        }

        private void CommitPendingClickSelect()
        {
            // The pending state is cleared and the capture released before validation, so an
            // invalid index still ends the gesture.
            int idx = _pendingClickIndex;
            _pendingClickSelect = false;
            _pendingClickIndex = -1;
            doubleBufferPanel_Draw.Capture = false;

            if (!_isCanSelect || idx < 0 || _curGridInfoList == null || idx >= _curGridInfoList.Count)
            {
                return;
            }

            // GridSelectionChanged fires in both branches; the only difference is whether the
            // selection is collapsed to this cell. A click on the cell that is already the sole
            // selection leaves the selection unchanged but still notifies.
            BeginUpdate();
            try
            {
                _lastSelectionSource = GridSelectionSource.Click;
                bool sameSingleSelection = _selectedGridIndex == idx &&
                                           (!EnableMultiSelect || _selectedGridIndices.Count == 1);
                if (!sameSingleSelection)
                {
                    _selectedGridIndex = idx;
                    SyncPrimarySelectionToList();
                    GridSelectionChanged?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    GridSelectionChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            finally
            {
                EndUpdate(true);
            }
        }
        
        /// <summary>
        /// 响应单击事件
        /// </summary>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseClick(object sender, MouseEventArgs e)
        {
            if (GridMouseClick != null)
            {
                GridMouseClick(sender, e);
            }
        }

        /// <summary>
        /// 响应双击事件
        /// </summary>
        /// <param name="e"></param>
        private void doubleBufferPanel_Draw_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DragRectGridInfo info;
            // Passes a clone of the resolved cell, or null on empty canvas, to
            // GridMouseDoubleClick.
            if (TryResolveOperateGridIndex(e.X, e.Y, out _operateGridIndex))
            {
                info = (DragRectGridInfo)_curGridInfoList[_operateGridIndex].Clone();
            }
            else
            {
                info = null;
            }

            // 传递给上层
            if (GridMouseDoubleClick != null)
            {
                GridMouseDoubleClick(sender, new DragRectGridMouseEventArgs(e, info));
            }
        }

        private void ForwardGridMouseWheel(MouseEventArgs e)
        {
            if (GridMouseWheel != null)
            {
                GridMouseWheel(this, e);
            }
        }

        /// <summary>
        /// 无 Ctrl 缩放会改滚动条，但不会触发 Panel.Scroll（与拖横向滚动条的 MouseDown 路径不同）。
        /// 等缩放/滚动结果写入 AutoScrollPosition 后再刷新标尺。
        /// </summary>
        private void ScheduleRulerRefreshAfterNonCtrlWheel()
        {
            // Ctrl+wheel is skipped; if a handler changes LengthForOnePixel, the setter already
            // refreshes the ruler. The refresh is posted so that it reads AutoScrollPosition after
            // the scroll has been applied.
            if (!_isShowRuler || (System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                return;
            }
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)(() => RefreshRulerAfterViewScroll()));
            }
        }

        private void doubleBufferPanel_Draw_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel events arrive both from the canvas and through OnMouseWheel; both paths
            // forward to GridMouseWheel and schedule the ruler refresh.
            ForwardGridMouseWheel(e);
            ScheduleRulerRefreshAfterNonCtrlWheel();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // base.OnMouseWheel runs before the refresh is scheduled, and the refresh itself is
            // posted, so it follows any scrolling done there.
            ForwardGridMouseWheel(e);
            base.OnMouseWheel(e);
            ScheduleRulerRefreshAfterNonCtrlWheel();
        }

        private void doubleBufferPanel_Draw_MouseLeave(object sender, EventArgs e)
        {
            // Clears the focus cell. Without rulers, the whole control is repainted and focus
            // moves to the parent.
            _focusGridIndex = -1; 
						
            //必须判断！ 屏体只显示一屏单元箱体时，Panel_Ruler会存在，但不会显示。
            if (!_isShowRuler)
            {
                this.Refresh();
                this.Parent.Focus();
            }
        }

        private void doubleBufferPanel_Draw_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Moves the primary cell by one logical unit per arrow press, in drag mode with
            // ArrowKeysMoveItem on. The region is written back, the canvas repainted, and
            // GridPositonChanged raised with the stored cell itself, not a clone. The event fires
            // even when MoveX/MoveY left the cell unchanged at 0.
            if (!_isCanSelect)
            {
                return;
            }

            // 将指定的键发送到控件
            if (_selectedGridIndex != -1 && _selectedGridIndex < _curGridInfoList.Count)
            {
                // Only the four key values tested here are marked as input keys. The branches
                // below match KeyData against the plain arrow keys, so an arrow pressed with a
                // modifier is marked as input but moves nothing.
                if (e.KeyValue == 38 || e.KeyValue == 40 || e.KeyValue == 37 || e.KeyValue == 39) 
                {
                    e.IsInputKey = true;
                    if (ArrowKeysMoveItem && IsSupportDragItem)
                    {
                        Rectangle tempRect = _curGridInfoList[_selectedGridIndex].Region;
                        if (e.KeyData == Keys.Up)
                        {
                            MoveY(ref tempRect, -1);
                        }
                        else if (e.KeyData == Keys.Down)
                        {
                            MoveY(ref tempRect, 1);
                        }
                        else if (e.KeyData == Keys.Left)
                        {
                            MoveX(ref tempRect, -1);
                        }
                        else if (e.KeyData == Keys.Right)
                        {
                            MoveX(ref tempRect, 1);
                        }
                        _curGridInfoList[_selectedGridIndex].Region = tempRect;
                        doubleBufferPanel_Draw.Refresh();
                        if (GridPositonChanged != null)
                        {
                            GridPositonChanged(doubleBufferPanel_Draw, new DragRectGridMouseEventArgs(null, _curGridInfoList[_selectedGridIndex]));
                        }
                    }
                }
            }
        }

        private void doubleBufferPanel_Draw_MouseEnter(object sender, EventArgs e)
        {
            // Entering the canvas gives it focus, so wheel and key input go to it without a click.
            if (doubleBufferPanel_Draw.CanFocus)
            {
                doubleBufferPanel_Draw.Focus();
            }
        }

        private void doubleBufferPanel_Draw_Scroll(object sender, ScrollEventArgs e)
        {
            //必须判断！ 屏体只显示一屏单元箱体时，Panel_Ruler会存在，但不会显示。
            if (!_isShowRuler)
            {
                // Without rulers, a canvas scroll resizes the canvas and repaints the control;
                // with rulers, the ruler refresh comes from the scroll panel's handlers instead.
                GetDrawPannelSize();
                this.Refresh();
            }
        }

        /// <summary>
        /// 大小改变事件
        /// 当加载当前控件和进行用户拖动时，当分割面板大小改变时，都会执行该函数。
        /// </summary>
        private void DragRectangleGridLayout_SizeChanged(object sender, EventArgs e)
        {
            // Layout runs first so the scroll panel has its new size, the canvas size then uses
            // that size, and finally the ruler cache is dropped for the new dimensions.
            LayoutScrollAndRuler();
            GetDrawPannelSize();
            InvalidateRulerCache();
            if (_isShowRuler && panel_Ruler != null && panel_Ruler.Visible)
            {
                panel_Ruler.Invalidate();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Plain arrow keys are reported as handled and are not passed on to base processing.
            // With Ctrl or Alt held they return false, so other code can handle them.
            Keys key = keyData & Keys.KeyCode;
            switch (key)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    // Ctrl/Alt 组合交给外部代码自行处理
                    if ((keyData & Keys.Control) == Keys.Control || (keyData & Keys.Alt) == Keys.Alt)
                    {
                        return false;
                    }
                    return true;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// 标尺面板：反射启用 DoubleBuffered。
        /// </summary>
        private void ConfigureRulerPaintOptimization()
        {
            // DoubleBuffered is protected on Control, so it is set by reflection; a failure is
            // logged and the ruler paints unbuffered. The ruler is then moved under this control,
            // and the scroll panel's scroll, client-size and wheel events are hooked, each removed
            // first to keep one subscription.
            if (panel_Ruler == null)
            {
                return;
            }

            try
            {
                PropertyInfo pi = typeof(System.Windows.Forms.Control).GetProperty(
                    "DoubleBuffered",
                    BindingFlags.Instance | BindingFlags.NonPublic);
                if (pi != null)
                {
                    pi.SetValue(panel_Ruler, true, null);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("DragScreenRectangleGrid >> ConfigureRulerPaintOptimization >> " + ex.ToString());
            }

            panel_Ruler.BackColor = SystemColors.Control;

            if (panel_Ruler.Parent != null && !object.ReferenceEquals(panel_Ruler.Parent, this))
            {
                panel_Ruler.Parent.Controls.Remove(panel_Ruler);
                Controls.Add(panel_Ruler);
            }
            panel_Ruler.SizeChanged -= panel_Ruler_SizeChangedForCache;
            panel_Ruler.SizeChanged += panel_Ruler_SizeChangedForCache;

            if (doubleBufferPanel_Scroll != null)
            {
                doubleBufferPanel_Scroll.Scroll -= doubleBufferPanel_Scroll_ScrollForRuler;
                doubleBufferPanel_Scroll.Scroll += doubleBufferPanel_Scroll_ScrollForRuler;
                // 横向滚动条拖动结束常触发 EndScroll 等，Scroll 事件未必带到 AutoScrollPosition 已更新
                doubleBufferPanel_Scroll.ClientSizeChanged -= doubleBufferPanel_Scroll_ClientSizeChangedForRuler;
                doubleBufferPanel_Scroll.ClientSizeChanged += doubleBufferPanel_Scroll_ClientSizeChangedForRuler;
                // AutoScrollPositionChangedByWheel comes from DoubleBufferPanelUnScroll and covers
                // wheel scrolling that does not raise Scroll.
                doubleBufferPanel_Scroll.AutoScrollPositionChangedByWheel -= doubleBufferPanel_Scroll_WheelForRuler;
                doubleBufferPanel_Scroll.AutoScrollPositionChangedByWheel += doubleBufferPanel_Scroll_WheelForRuler;
            }

            LayoutScrollAndRuler();
        }

        /// <summary>
        /// Drops the bitmap so the next paint redraws the ticks for the new offset; the
        /// invalidation happens only when the ruler is shown and visible.
        /// </summary>
        private void RefreshRulerAfterViewScroll()
        {
            InvalidateRulerCache();
            if (_isShowRuler && panel_Ruler != null && panel_Ruler.Visible)
            {
                panel_Ruler.Invalidate();
            }
        }

        private void doubleBufferPanel_Scroll_ScrollForRuler(object sender, ScrollEventArgs e)
        {
            RefreshRulerAfterViewScroll();
        }

        private void doubleBufferPanel_Scroll_WheelForRuler(object sender, EventArgs e)
        {
            RefreshRulerAfterViewScroll();
        }

        private void doubleBufferPanel_Scroll_ClientSizeChangedForRuler(object sender, EventArgs e)
        {
            RefreshRulerAfterViewScroll();
        }

        /// <summary>
        /// 标尺与业务滚动区共用矩形：避免 LayoutRuler 之后再设 AutoScrollPosition 失败时出现 4–8dp 偏差。
        /// </summary>
        private void LayoutScrollAndRuler()
        {
            // Saves the scroll offset, rearranges the panels, then restores the offset. With
            // rulers, the ruler fills the control behind and the scroll panel sits at (22, 22)
            // with the client size minus 22, so a 346 × 342 control gives a 324 × 320 scroll
            // panel. Without rulers the scroll panel fills the control.
            if (doubleBufferPanel_Scroll == null)
            {
                return;
            }

            int savedX = 0;
            int savedY = 0;
            try
            {
                // AutoScrollPosition reads back as negative values; negating them gives the
                // positive offset that the setter expects.
                savedX = -doubleBufferPanel_Scroll.AutoScrollPosition.X;
                savedY = -doubleBufferPanel_Scroll.AutoScrollPosition.Y;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("DragScreenRectangleGrid >> LayoutScrollAndRuler >> saveScroll >> " + ex.ToString());
            }

            if (_isShowRuler && panel_Ruler != null)
            {
                // 必须用 this.Controls.Add 再 Dock.Fill，否则 Parent 不是 UC 时整块 UC 里所有控件都收到 0×0，界面会空白
                if (!ReferenceEquals(panel_Ruler.Parent, this))
                {
                    if (panel_Ruler.Parent != null)
                    {
                        panel_Ruler.Parent.Controls.Remove(panel_Ruler);
                    }
                    Controls.Add(panel_Ruler);
                }
                panel_Ruler.Visible = true;
                // The ruler is disabled so it takes no mouse input. SendToBack and BringToFront
                // keep the scroll panel drawn over it.
                panel_Ruler.Enabled = false;
                panel_Ruler.Dock = DockStyle.Fill;
                panel_Ruler.SendToBack();

                doubleBufferPanel_Scroll.Dock = DockStyle.None;
                doubleBufferPanel_Scroll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                int ruler = rulerSize;
                int w = ClientSize.Width - ruler;
                int h = ClientSize.Height - ruler;
                if (w < 0)
                {
                    w = 0;
                }
                if (h < 0)
                {
                    h = 0;
                }

                Point newLoc = new Point(ruler, ruler);
                Size newSize = new Size(w, h);
                // Location and Size are written only when they differ, so an unchanged layout does
                // not set off another layout pass.
                if (doubleBufferPanel_Scroll.Location != newLoc)
                {
                    doubleBufferPanel_Scroll.Location = newLoc;
                }
                if (doubleBufferPanel_Scroll.Size != newSize)
                {
                    doubleBufferPanel_Scroll.Size = newSize;
                }
                doubleBufferPanel_Scroll.BringToFront();

                // 滚动矩形刚定下；归零时不要再赋 Location（避免二次 Layout 拉低 AutoScrollPosition.Y）
                if (doubleBufferPanel_Draw != null && doubleBufferPanel_Draw.Location != Point.Empty)
                {
                    doubleBufferPanel_Draw.Location = Point.Empty;
                }
            }
            else
            {
                if (panel_Ruler != null)
                {
                    panel_Ruler.Visible = false;
                }
                doubleBufferPanel_Scroll.Dock = DockStyle.Fill;

                if (doubleBufferPanel_Draw != null && doubleBufferPanel_Draw.Location != Point.Empty)
                {
                    doubleBufferPanel_Draw.Location = Point.Empty;
                }
            }

            try
            {
                doubleBufferPanel_Scroll.AutoScrollPosition = new Point(savedX, savedY);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("DragScreenRectangleGrid >> LayoutScrollAndRuler >> restoreScroll >> " + ex.ToString());
            }
        }

        private void panel_Ruler_SizeChangedForCache(object sender, EventArgs e)
        {
            InvalidateRulerCache();
        }

        /// <summary>
        /// Disposes the bitmap and resets the key to sentinels that cannot match, so
        /// EnsureRulerCache rebuilds on its next call.
        /// </summary>
        private void InvalidateRulerCache()
        {
            if (_rulerCache != null)
            {
                _rulerCache.Dispose();
                _rulerCache = null;
            }
            _rulerCacheSize = Size.Empty;
            _rulerCacheScale = float.NaN;
            _rulerCacheScrollX = int.MinValue;
            _rulerCacheScrollY = int.MinValue;
        }

        /// <summary>
        /// Positive scroll offsets in pixels, or 0 when there is no scroll panel.
        /// </summary>
        private void GetScrollOffsetsForRuler(out int scrollX, out int scrollY)
        {
            scrollX = 0;
            scrollY = 0;
            if (doubleBufferPanel_Scroll != null)
            {
                scrollX = -doubleBufferPanel_Scroll.AutoScrollPosition.X;
                scrollY = -doubleBufferPanel_Scroll.AutoScrollPosition.Y;
            }
        }

        /// <summary>
        /// Uses the ruler panel's client size when it has a width, otherwise the control's. Each
        /// side is capped at 4096 so the cache bitmap stays bounded, and floored at 0.
        /// </summary>
        private Size GetRulerViewportSize()
        {
            int width = ClientSize.Width;
            int height = ClientSize.Height;
            if (panel_Ruler != null && panel_Ruler.ClientSize.Width > 0)
            {
                width = panel_Ruler.ClientSize.Width;
                height = panel_Ruler.ClientSize.Height;
            }

            const int maxDim = 4096;
            if (width > maxDim)
            {
                width = maxDim;
            }
            if (height > maxDim)
            {
                height = maxDim;
            }
            if (width < 0)
            {
                width = 0;
            }
            if (height < 0)
            {
                height = 0;
            }

            return new Size(width, height);
        }

        /// <summary>
        /// Rebuilds the bitmap only when size, scale or scroll offset differ from the cached key. A
        /// failed bitmap creation is logged and leaves the cache empty, so panel_Ruler_Paint draws
        /// directly instead.
        /// </summary>
        private void EnsureRulerCache()
        {
            if (panel_Ruler == null)
            {
                return;
            }

            Size viewport = GetRulerViewportSize();
            int width = viewport.Width;
            int height = viewport.Height;
            if (width <= 0 || height <= 0)
            {
                return;
            }

            int scrollX;
            int scrollY;
            GetScrollOffsetsForRuler(out scrollX, out scrollY);

            if (_rulerCache != null &&
                _rulerCacheSize.Width == width &&
                _rulerCacheSize.Height == height &&
                _rulerCacheScale == _lengthForOnePixel &&
                _rulerCacheScrollX == scrollX &&
                _rulerCacheScrollY == scrollY)
            {
                return;
            }

            InvalidateRulerCache();

            try
            {
                Bitmap cache = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(cache))
                {
                    g.Clear(SystemColors.Control);
                    DrawRulerContent(g, width, height, scrollX, scrollY);
                }

                _rulerCache = cache;
                _rulerCacheSize = new Size(width, height);
                _rulerCacheScale = _lengthForOnePixel;
                _rulerCacheScrollX = scrollX;
                _rulerCacheScrollY = scrollY;
            }
            catch (ArgumentException ex)
            {
                SystemLogCtrl.Warn("DragScreenRectangleGrid >> EnsureRulerCache >> " + ex.ToString());
                InvalidateRulerCache();
            }
            catch (OutOfMemoryException ex)
            {
                SystemLogCtrl.Warn("DragScreenRectangleGrid >> EnsureRulerCache >> " + ex.ToString());
                InvalidateRulerCache();
            }
        }

        /// <summary>
        /// 标尺用 Bitmap 缓存：原先在动区滚动/拖动等场景下会对每个像素刻度 DrawLine + DrawString（最大可达约 10万次），
        /// 滚动区 Scroll 事件拉取的频率极高时会导致进程暴涨 CPU，拖动箱体时更明显。
        /// 先绘制到 Bitmap 再画入 panel，视口内保持与原先相同的像素逻辑，仅改 GDI 提交方式。
        /// </summary>
        private void panel_Ruler_Paint(object sender, PaintEventArgs e)
        {
            // Draws the cached bitmap at 0,0 when one is available; otherwise it clears the panel
            // and draws the ticks straight onto it with the same routine.
            Size viewport = GetRulerViewportSize();
            if (viewport.Width <= 0 || viewport.Height <= 0)
            {
                return;
            }

            int scrollX;
            int scrollY;
            GetScrollOffsetsForRuler(out scrollX, out scrollY);

            EnsureRulerCache();
            if (_rulerCache != null)
            {
                e.Graphics.DrawImageUnscaled(_rulerCache, 0, 0);
                return;
            }

            e.Graphics.Clear(SystemColors.Control);
            DrawRulerContent(e.Graphics, viewport.Width, viewport.Height, scrollX, scrollY);
        }

        /// <summary>
        /// Needs more than rulerSize in both directions. The frame starts at (rulerSize - 1,
        /// rulerSize - 1), just inside the band, and covers the canvas area.
        /// </summary>
        private void DrawRulerContent(Graphics graphics, int width, int height, int scrollX, int scrollY)
        {
            if (width <= rulerSize || height <= rulerSize)
            {
                return;
            }

            Rectangle rect = new Rectangle(
                rulerSize - 1,
                rulerSize - 1,
                width - rulerSize,
                height - rulerSize);
            graphics.DrawRectangle(rulerPen, rect);
            setXAxis(graphics, width, scrollX);
            setYAxis(graphics, height, scrollY);
        }

        /// <summary>
        /// 逻辑基线：绘制刻度步进与数字间距随缩放自适应。
        /// 目标屏幕像素 ≈ 8px（小倍率抗糊/频繁刷新时降载）。
        /// </summary>
        private static int GetAdaptiveRulerStep(float lengthForOnePixel)
        {
            // Chooses a step in logical units that lands about 8 px apart on screen, rounded up to
            // 1, 2 or 5 times a power of ten and at least 10. Scale 1 gives a raw 8, so 10; scale
            // 0.5 gives 16, base 1.6, so 20; scale 0.0625 gives 128, base 1.28, so 200.
            if (lengthForOnePixel <= 0f)
            {
                return 10;
            }
            double rawStep = 8.0 / lengthForOnePixel;
            if (rawStep <= 10.0)
            {
                return 10;
            }
            double exponent = Math.Floor(Math.Log10(rawStep));
            double scale = Math.Pow(10.0, exponent);
            double base10 = rawStep / scale;
            double niceBase;
            if (base10 <= 1.0)
            {
                niceBase = 1.0;
            }
            else if (base10 <= 2.0)
            {
                niceBase = 2.0;
            }
            else if (base10 <= 5.0)
            {
                niceBase = 5.0;
            }
            else
            {
                niceBase = 10.0;
            }
            int step = (int)(niceBase * scale + 0.5);
            if (step < 10)
            {
                step = 10;
            }
            return step;
        }

        private void GetRulerTickOffsets(out int tickMajor, out int tickMid, out int tickMinor)
        {
            // With rulerSize 22 these come to 3, 8 and 14. Major ticks run from 3 px to the band
            // edge, mid ticks from 8 px and minor ticks from 14 px, each measured from the outer
            // edge.
            tickMajor = Math.Max(2, rulerSize * LegacyTickMajorFromEdge / LegacyRulerDesignSize);
            tickMid = Math.Max(3, rulerSize * LegacyTickMidFromEdge / LegacyRulerDesignSize);
            tickMinor = Math.Max(4, rulerSize * LegacyTickMinorFromEdge / LegacyRulerDesignSize);
        }

        /// <summary>
        /// 根据数据计算并设置X轴刻度（顶部横轴）。
        /// </summary>
        private void setXAxis(Graphics graphics, int width, float scrollOffsetPx)
        {
            // Starts at the last step multiple at or before the view's left edge and walks right
            // until past the visible width. At scale 0.5, step 20 and a 130 px scroll, the first
            // value is 260 at pixel 0 with tick index 13, and the tick at 400 (index 20) is major
            // and labelled.
            if (_lengthForOnePixel <= 0f)
            {
                return;
            }

            int tickMajor;
            int tickMid;
            int tickMinor;
            GetRulerTickOffsets(out tickMajor, out tickMid, out tickMinor);

            int showValueNum = GetAdaptiveRulerStep(_lengthForOnePixel);
            float scaleValue = (float)(Math.Floor(scrollOffsetPx / (_lengthForOnePixel * showValueNum)) * showValueNum);
            if (scaleValue < 0)
            {
                scaleValue = 0;
            }
            float tempValue = scaleValue;
            float tempLoaction = tempValue * _lengthForOnePixel - scrollOffsetPx;
            int tickIndex = (int)(tempValue / showValueNum);
            using (SolidBrush rulerBrush = new SolidBrush(Color.Black))
            {
                int guard = 0;
                // The guard caps the loop at 100000 ticks.
                while (tempLoaction <= width - rulerSize && guard < 100000)
                {
                    guard++;
                    if (tempLoaction >= 0)
                    {
                        int digit = tickIndex % 10;
                        float px = rulerSize + tempLoaction;
                        // Every tenth tick is major and labelled, except at value 0, where it
                        // falls through to a minor tick; every fifth tick is mid.
                        if (digit == 0 && tempValue > 0)
                        {
                            graphics.DrawLine(rulerPen, px, tickMajor, px, rulerSize);
                            // The label starts 15 px left of its tick, at the top of the band.
                            graphics.DrawString(((int)tempValue).ToString(), rulerFont, rulerBrush, px - 15, 0);
                        }
                        else if (digit == 5)
                        {
                            graphics.DrawLine(rulerPen, px, tickMid, px, rulerSize);
                        }
                        else
                        {
                            graphics.DrawLine(rulerPen, px, tickMinor, px, rulerSize);
                        }
                    }
                    tempValue += showValueNum;
                    tickIndex++;
                    tempLoaction = tempValue * _lengthForOnePixel - scrollOffsetPx;
                }
            }
        }

        /// <summary>
        /// 根据数据计算并设置Y轴刻度
        /// </summary>
        /// <param name="objGraphics"></param>
        private void setYAxis(Graphics objGraphics, int height, float scrollOffsetPx)
        {
            // Same walk as setXAxis, down the left band, with labels written vertically.
            if (_lengthForOnePixel <= 0f)
            {
                return;
            }

            int tickMajor;
            int tickMid;
            int tickMinor;
            GetRulerTickOffsets(out tickMajor, out tickMid, out tickMinor);

            int showValueNum = GetAdaptiveRulerStep(_lengthForOnePixel);
            float scaleValue = (float)(Math.Floor(scrollOffsetPx / (_lengthForOnePixel * showValueNum)) * showValueNum);
            if (scaleValue < 0)
            {
                scaleValue = 0;
            }
            float tempValue = scaleValue;
            float tempLoaction = tempValue * _lengthForOnePixel - scrollOffsetPx;
            int tickIndex = (int)(tempValue / showValueNum);

            using (StringFormat rulerStringFormat = new StringFormat())
            using (SolidBrush rulerBrush = new SolidBrush(Color.Black))
            {
                rulerStringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                int guard = 0;
                while (tempLoaction <= height - rulerSize && guard < 100000)
                {
                    guard++;
                    if (tempLoaction >= 0)
                    {
                        int digit = tickIndex % 10;
                        float py = rulerSize + tempLoaction;
                        if (digit == 0 && tempValue > 0)
                        {
                            objGraphics.DrawLine(rulerPen, tickMajor, py, rulerSize, py);
                            // The label's Y is tempLoaction + 8, measured from the top of the
                            // bitmap rather than from py.
                            objGraphics.DrawString(((int)tempValue).ToString(), rulerFont, rulerBrush, 0, tempLoaction + 8, rulerStringFormat);
                        }
                        else if (digit == 5)
                        {
                            objGraphics.DrawLine(rulerPen, tickMid, py, rulerSize, py);
                        }
                        else
                        {
                            objGraphics.DrawLine(rulerPen, tickMinor, py, rulerSize, py);
                        }
                    }
                    tempValue += showValueNum;
                    tickIndex++;
                    tempLoaction = tempValue * _lengthForOnePixel - scrollOffsetPx;
                }
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private DoubleBufferPanelUnScroll doubleBufferPanel_Scroll;
        private DoubleBufferPanel doubleBufferPanel_Draw;
        private System.Windows.Forms.Panel panel_Ruler;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The GDI resources and the timer are released only on an explicit dispose;
            // base.Dispose runs in every case.
            if (disposing)
            {
                DisposeCachedGdiResources();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the ruler panel docks under a scroll panel that holds the canvas.
        /// LayoutScrollAndRuler replaces the scroll panel's (30, 30) placement, either insetting it
        /// by rulerSize or docking it to fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.doubleBufferPanel_Scroll = new DoubleBufferPanelUnScroll();
            this.doubleBufferPanel_Draw = new DoubleBufferPanel();
            this.panel_Ruler = new System.Windows.Forms.Panel();
            this.doubleBufferPanel_Scroll.SuspendLayout();
            this.SuspendLayout();
            // panel_Ruler
            this.panel_Ruler.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Ruler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Ruler.Enabled = false;
            this.panel_Ruler.Location = new System.Drawing.Point(0, 0);
            this.panel_Ruler.Name = "panel_Ruler";
            this.panel_Ruler.Size = new System.Drawing.Size(346, 342);
            this.panel_Ruler.TabIndex = 1;
            this.panel_Ruler.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Ruler_Paint);
            // doubleBufferPanel_Scroll
            this.doubleBufferPanel_Scroll.AutoScroll = true;
            this.doubleBufferPanel_Scroll.Controls.Add(this.doubleBufferPanel_Draw);
            this.doubleBufferPanel_Scroll.Location = new System.Drawing.Point(30, 30);
            this.doubleBufferPanel_Scroll.Name = "doubleBufferPanel_Scroll";
            this.doubleBufferPanel_Scroll.Size = new System.Drawing.Size(316, 312);
            this.doubleBufferPanel_Scroll.TabIndex = 0;
            this.doubleBufferPanel_Scroll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // doubleBufferPanel_Draw
            this.doubleBufferPanel_Draw.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferPanel_Draw.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferPanel_Draw.Name = "doubleBufferPanel_Draw";
            this.doubleBufferPanel_Draw.Size = new System.Drawing.Size(316, 312);
            this.doubleBufferPanel_Draw.TabIndex = 0;
            this.doubleBufferPanel_Draw.Scroll += new System.Windows.Forms.ScrollEventHandler(this.doubleBufferPanel_Draw_Scroll);
            this.doubleBufferPanel_Draw.Paint += new System.Windows.Forms.PaintEventHandler(this.doubleBufferPanel_Draw_Paint);
            this.doubleBufferPanel_Draw.MouseClick += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseClick);
            this.doubleBufferPanel_Draw.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseDoubleClick);
            this.doubleBufferPanel_Draw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseDown);
            this.doubleBufferPanel_Draw.MouseEnter += new System.EventHandler(this.doubleBufferPanel_Draw_MouseEnter);
            this.doubleBufferPanel_Draw.MouseLeave += new System.EventHandler(this.doubleBufferPanel_Draw_MouseLeave);
            this.doubleBufferPanel_Draw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseMove);
            this.doubleBufferPanel_Draw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel_Draw_MouseUp);
            this.doubleBufferPanel_Draw.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.doubleBufferPanel_Draw_PreviewKeyDown);
            // DragScreenRectangleGrid
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Ruler);
            this.Controls.Add(this.doubleBufferPanel_Scroll);
            this.Name = "DragScreenRectangleGrid";
            this.Size = new System.Drawing.Size(346, 342);
            this.Load += new System.EventHandler(this.DragScreenRectangleGrid_Load);
            this.SizeChanged += new System.EventHandler(this.DragRectangleGridLayout_SizeChanged);
            this.doubleBufferPanel_Scroll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
