/*
 * Partial WinForms grid control for building an irregular cabinet out of modules. It holds the
 * current cabinet property (module list, data group count, grid size), the pens and brushes used
 * to draw it, mouse-tracking state, and a state recorder that is rebuilt from the module list
 * after each add or delete. Callers first call SetCabinetInfo to size the grid and enable editing.
 * AddModuleToCabinet, AddModulesToCabinet, DeleteSelectedModule and DeleteAllModule refuse to act
 * before that, or while IsStaticCabinet is set. The GridCols, GridRows and CabinetGroupCount
 * setters can discard or trim cabinet data, and UpdateLanguage fills a static string table that
 * localises the context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Nova.Control.Grid;
using System.Collections.Generic;
using System.Collections;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.Control
{
	/// <summary>
	/// IR_异形屏幕构建控件
	/// </summary>
	public partial class IrRegularCabinetConstruction_NewVersion : BasicGrid
	{
        #region 定义选中模组的结构体
        /// <summary>
        /// Created in the constructor with an empty module object, so it is never null after
        /// construction.
        /// </summary>
        private SelectedModuleGroupInfo _selectedModuleInfo;
        #endregion

        #region 语言更新
        /// <summary>
        /// Static, so every instance shares one table, and the most recent UpdateLanguage call on
        /// any instance decides the texts that GetLangControlText returns.
        /// </summary>
        private static Hashtable _hsLangTable;
        private ToolTip toolTip_ModuleStartPosition;
        private ToolTip toolTip_CabinetSize;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem ToolStripMenuItem_DeleteSelectedModule;
        private ToolStripMenuItem ToolStripMenuItem_CutModule;
        private ToolStripMenuItem ToolStripMenuItem_Rotate;
        private ToolStripMenuItem ToolStripMenuItem_clockwise90;
        private ToolStripMenuItem ToolStripMenuItem_clockwise180;
        private ToolStripMenuItem ToolStripMenuItem_anticlockwise90;
        private ToolStripMenuItem ToolStripMenuItem_anticlockwise180;
        private ToolStripMenuItem ToolStripMenuItem_Mirror;
        private ToolStripMenuItem ToolStripMenuItem_UpToButtomMirror;
        private ToolStripMenuItem ToolStripMenuItem_LeftToRightMirror;
        private ToolStripMenuItem ToolStripMenuItem_MoveModule;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem ToolStripMenuItem_ClearModuleConnection;
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// 更新语言 
        /// </summary>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Applies the language file to the control's own child controls first; the string
            // table loaded next only covers the context-menu items that are set by hand below.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Reads the "FrmIrregularCabinet_String" section into the shared table, replacing
            // whatever an earlier call loaded.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FrmIrregularCabinet_String", out _hsLangTable);
            // Each menu text comes from the table by item name, or falls back to the built-in
            // Chinese default when the table has no entry for it.
            ToolStripMenuItem_CutModule.Text = GetLangControlText("ToolStripMenuItem_CutModule", "裁剪");
            ToolStripMenuItem_Rotate.Text = GetLangControlText("ToolStripMenuItem_Rotate", "模组旋转");
            ToolStripMenuItem_clockwise90.Text = GetLangControlText("ToolStripMenuItem_clockwise90", "顺时针90°");
            ToolStripMenuItem_clockwise180.Text = GetLangControlText("ToolStripMenuItem_clockwise180", "顺时针180°");
            ToolStripMenuItem_anticlockwise90.Text = GetLangControlText("ToolStripMenuItem_anticlockwise90", "逆时针90°");
            ToolStripMenuItem_anticlockwise180.Text = GetLangControlText("ToolStripMenuItem_anticlockwise180", "逆时针180°");
            ToolStripMenuItem_Mirror.Text = GetLangControlText("ToolStripMenuItem_Mirror", "模组镜像");
            ToolStripMenuItem_UpToButtomMirror.Text = GetLangControlText("ToolStripMenuItem_UpToButtomMirror", "上下镜像");
            ToolStripMenuItem_LeftToRightMirror.Text = GetLangControlText("ToolStripMenuItem_LeftToRightMirror", "左右镜像");
            ToolStripMenuItem_MoveModule.Text = GetLangControlText("ToolStripMenuItem_MoveModule", "模组移动");
            ToolStripMenuItem_ClearModuleConnection.Text = GetLangControlText("ToolStripMenuItem_ClearModuleConnection", "清除序号");
            ToolStripMenuItem_DeleteSelectedModule.Text = GetLangControlText("ToolStripMenuItem_DeleteSelectedModule", "删除模组");
            // Always returns true; the method has no failure path of its own.
            return true;
        }

        /// <summary>
        /// 获取语言控件文本
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="defaultText"></param>
        /// <returns></returns>
        public static string GetLangControlText(string controlName, string defaultText)
        {
            // Keys are compared in lower case, so "ToolStripMenuItem_Rotate" is looked up as
            // "toolstripmenuitem_rotate". A null table, for example before any UpdateLanguage
            // call, falls straight through to the default.
            if (_hsLangTable != null && _hsLangTable.Contains(controlName.ToLower()))
            {
                // The "as string" cast yields null rather than throwing when the stored value is
                // not a string.
                return _hsLangTable[controlName.ToLower()] as string;
            }
            // Reached when the table is missing or has no entry for the key.
            return defaultText;
        }
        #endregion

        #region simple_property设计：异型屏的宽、高、模组行列数 和 连接数据组 自定义属性。    
        #region 字段
        /// <summary>
        /// Holds the module list and PhysicalDataGroupNum. It is replaced with a fresh, empty
        /// instance whenever the grid is resized to a different size or SetCabinetInfo is told not
        /// to keep existing data.
        /// </summary>
        private SyveTra.GigabitSystem.Common.IrRegularCabinetProperty _curCabinetProperty = null;
        /// <summary>
        /// Default 64 by 64 grid. RedrawEffectiveField can enlarge both values when modules reach
        /// past them.
        /// </summary>
        private int _gridCols = 64;
        private int _gridRows = 64;
        /// <summary>
        /// Upper bound for a module's DataGroup in AddModuleToCabinet; defaults to 2.
        /// </summary>
        private int _cabinetGroupCount = 2;
        //drag时的触发范围大小，这里是控件的矩形边缘像素列和行范围-_sizeOffset～+_sizeOffset
        private readonly int _sizeOffset = 10;
        //手动设置箱体
        private bool _isSetCabinetInfo = false;
        /// <summary>
        /// Exposed read-only through IsSelectDataGroupToConnect.
        /// </summary>
        private bool _isSetGroupIndexToConnectModule = false;       
        #endregion
        #region 字段：fiexd 
        /// <summary>
        /// These field initialisers are overwritten in the constructor, which sets different
        /// defaults for several of them, such as a Moccasin border pen and a White selected-group
        /// brush.
        /// </summary>
        private SolidBrush _selectModuleBrush = new SolidBrush(Color.Yellow);
        private SolidBrush _moduleBackBrush = new SolidBrush(Color.Green);
        private SolidBrush _fontBrush = new SolidBrush(Color.Black);
        private SolidBrush _selectedGroupBrush = new SolidBrush(Color.Honeydew);
        private SolidBrush _coordinatesBackBrush = new SolidBrush(Color.Yellow);
        /// <summary>
        /// One colour per data group. CoordinatesBackColor copies the array in both directions, so
        /// outside code never holds this instance.
        /// </summary>
        private Color[] _connectColorPerGroup = new Color[] { Color.Thistle, Color.Chartreuse, 
                                                                Color.Orange, Color.DeepSkyBlue, 
                                                                Color.Cyan, Color.Red, 
                                                                Color.SpringGreen, Color.Fuchsia 
                                                              };
        /// <summary>
        /// The constructor replaces this pen with a dashed Magenta one.
        /// </summary>
        private Pen _moduleDataGroupLinePen = new Pen(Color.Black, 1f);
        private Pen _moduleGridLinePen = new Pen(Color.Black);
        private Pen _moduleBorderLinePen = new Pen(Color.Black, 2.0f);
        private Pen _selectedModuleBorderLinePen = new Pen(Color.Blue, 2f);
        //自动拉伸时鼠标移动框选模组的矩形颜色
        private Pen _leftMoveSelectedPixelPen = new Pen(Color.Red, 3f);
        //箱体有效显示区，箱体有效区域的矩形颜色
        private Pen _effectiveFieldInCabinetPen = new Pen(Color.LawnGreen, 3f);
        /// <summary>
        /// ModuleFont stores a clone of whatever font is assigned, so the caller's font object can
        /// be disposed independently.
        /// </summary>
        private Font _ModuleNumberFont = new Font("System", 9f, FontStyle.Bold);
        #endregion fixed       
        #region other field
        /// <summary>
        /// When true, SetCabinetInfo, AddModuleToCabinet, DeleteSelectedModule and DeleteAllModule
        /// all return false without changing anything.
        /// </summary>
        private bool _isStaticCabinet = false;
        /// <summary>
        /// The mouse state fields below are written by mouse handlers and are not touched by the
        /// members shown here.
        /// </summary>
        private bool _isLeftMouseUp = true;
        private bool _isDeleteRightDownInfo = false;
        private bool _isSaveConnectInfo = false;
        #region 记录鼠标当前位置 和 移动状态值
        /// <summary>
        /// Pixel and cell positions are kept separately: the pixel pair is the raw mouse position,
        /// and the Col/Row pairs are grid cells within the cabinet.
        /// </summary>
        private int _mouseMovePixelX = 0;
        private int _mouseMovePixelY = 0;
        /// <summary>
        /// Last cell that was selected with the mouse.
        /// </summary>
        private int _lastSelectedMouseCol = 0;
        private int _lastSelectedMouseRow = 0;
        /// <summary>
        /// Cell under the mouse now, and the cell where the button went down.
        /// </summary>
        private int _mouseCurColInCabinet = 0;
        private int _mouseCurRowInCabinet = 0;
        /// <summary>
        /// Together with the current cell, the button-down cell defines the span of a drag or box
        /// selection.
        /// </summary>
        private int _mouseDownColInCabinet = 0;
        private int _mouseDownRowInCabinet = 0;
        #endregion 记录鼠标状态值
        #region 记录左键按下点和弹起点的列行值，包括pixel像素
        /// <summary>
        /// Pixel position where the button went down.
        /// </summary>
        private int _mouseDownPixelX = 0;
        //记录鼠标按下的箱体pixel位置
        private int _mouseDownPixelY = 0;
        #endregion rg

        // 记录当前 网格控件 最小可见列和行 的列、行号
        private int _gridBegCol = 0;
        /// <summary>
        /// Together with the end values below, marks the range of grid cells that is currently
        /// visible.
        /// </summary>
        private int _gridBegRow = 0;
        // 记录当前 网格控件 最大可见列和行 的列、行号
        private int _gridEndCol = 0;
        /// <summary>
        /// Last visible column and row of the grid.
        /// </summary>
        private int _gridEndRow = 0;
        // 记录鼠标左键操作状态：拖动操作、框选操作、默认无操作状态 
        private MouseOperationType _leftMouseOperation = MouseOperationType.None;
        //记录箱体的有效显示区，即箱体所设置的 列、行
        private Rectangle _cabinetEffectiveField = new Rectangle(0, 0, 0, 0);
        //连接关系:指示某个模组已和哪组模组连接在一起
        private int _groupIndexOfConnectModule = -1;
        //连接关系:记录每个模组连接信息[行号，列号，连接情况列表]
        private List<ModuleConnectInfo> _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
        //鼠标左键双击的模组索引列表
        private List<int> _selectedModuleIndexList = null;
        //选中模组状态恢复
        private CabinetStateRecorder_NewVersion _stateRecorder = new CabinetStateRecorder_NewVersion(null);
        //记录一个HUB中的组数据
        private List<int> _hubGruopList = new List<int>();
        //显示选中模组
        private bool _isDrawSelectedModuel = false;
        //一个Hub组的个数
        private int _oneHubGroupCunt = 2;
        /// <summary>
        /// Visibility switches for the mapping overlay, connection lines and module edges; each
        /// setter repaints.
        /// </summary>
        private bool _dataGroupMappingVisible = true;
        private bool _connectionLineVisible = true;
        private bool _edgeLineVisible = true;
        //一个模组非有效区域是否设( true-标记屏显判断时，一个屏体无效区域内有数据则判定整屏无效，false:无效区域内有数据则判定整个模组无效 )
        private bool _isSetOneModuleRectInValid = false;
        //箱体选中模组有效区域画刷颜色
        private Color _selectedModuleEffectiveFileldColor = Color.FromArgb(91, 169, 242);
        //箱体未选中模组有效区域画刷颜色
        private Color _moduleEffectiveFileldColor = Color.FromArgb(61, 160, 114);

        /// <summary>
        /// DeleteAllModule raises this with null when a selection existed before the clear.
        /// </summary>
        public event SelectedModuleChangedEventHandler SelectedModuleChangedEvent = null;

        /// <summary>
        /// Raised after a module is added, after the selection is deleted and after all modules are
        /// deleted. It carries the operation type, the current module rectangles and the grid size
        /// as a Size of columns by rows.
        /// </summary>
        public event CurrentOperateEventHandler CurrentOperateEvent = null;

        /// <summary>
        /// Subscribers are attached here, but no member shown here raises this event.
        /// </summary>
        public event SelectedModuleSetGroupFinishEventHandler SelectedModuleSetGroupFinishEvent = null;

        /// <summary>
        /// Public so host forms can subscribe; nothing shown here raises it.
        /// </summary>
        public event SelectedModuleEditEventHandler SelectedModuleEditEvent = null;
        //手动Hub映射模式
        private bool _isMannulHubMappingMode = false;

        /// <summary>
        /// Designer container; it stays null unless InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #endregion

        #region 变量属性
        /// <summary>
        /// 保存异型屏信息
        /// </summary>
        [Browsable(false)]
        public SyveTra.GigabitSystem.Common.IrRegularCabinetProperty CurCabinetProperty
        {
            // Each read rebuilds the value through GetMaoduleRectInCabinet rather than returning
            // _curCabinetProperty directly, so two reads may return different objects.
            get
            {
                // Returns whatever GetMaoduleRectInCabinet computes from the live module list.
                return GetMaoduleRectInCabinet();
            }
            // Assigning goes through LoadCabinetInfo instead of replacing the field directly.
            set
            {
                // The incoming cabinet is handed to LoadCabinetInfo in full.
                LoadCabinetInfo(value);
            }
        }
        /// <summary>
        /// 获取有效箱体范围
        /// </summary>
        public Rectangle CabinetEffectiveRectangle
        {
            // Recomputes the effective field on each read through GetEffectiveFieldInCabinetNew
            // before returning it. CabinetEffectiveField does exactly the same.
            get { GetEffectiveFieldInCabinetNew(); return _cabinetEffectiveField; }
        }
        /// <summary>
        /// 模组边框线颜色
        /// </summary>
        public Color ModuleEdgeLineColor
        {
            // Colour setters like this one change the shared pen or brush in place and call
            // Refresh, so the change shows at once.
            get { return _moduleBorderLinePen.Color; }
            // Changing the Color of the existing pen keeps its width and other settings.
            set { _moduleBorderLinePen.Color = value; this.Refresh(); }
        }

        /// <summary>
        /// 数据组线颜色
        /// </summary>
        public Color ModuleDataGroupLineClr
        {
            // Dashed pen from the constructor; only its colour changes here.
            get { return _moduleDataGroupLinePen.Color; }
            set { _moduleDataGroupLinePen.Color = value; this.Refresh(); }
        }
        /// <summary>
        /// 模组背景色
        /// </summary>
        public Color ModuleBackColor
        {
            // The brush object stays the same; only its Color is replaced.
            get { return _moduleBackBrush.Color; }
            set { _moduleBackBrush.Color = value; this.Refresh(); }
        }
        /// <summary>
        /// 模组网格颜色
        /// </summary>
        public Color ModuleGridColor
        {
            // Grid line colour, drawn with _moduleGridLinePen.
            get { return _moduleGridLinePen.Color; }
            set { _moduleGridLinePen.Color = value; this.Refresh(); }
        }
        /// <summary>
        /// 箱体有效区域边框颜色
        /// </summary>
        public Color CabinetEffectiveEdgeColor
        {
            // Pen that draws the border of the cabinet's effective display field.
            get { return _effectiveFieldInCabinetPen.Color; }
            set { _effectiveFieldInCabinetPen.Color = value; this.Refresh(); }
        }

        /// <summary>
        /// 模组组颜色
        /// </summary>
        public Color SelectedGroupColorOfModule
        {
            // Brush colour used for the selected group of a module.
            get { return _selectedGroupBrush.Color; }
            set { _selectedGroupBrush.Color = value; this.Refresh(); }
        }

        /// <summary>
        /// 选择模组背景色
        /// </summary>
        public Color SelectModuleBackColor
        {
            // Fill colour for selected modules.
            get { return _selectModuleBrush.Color; }
            set { _selectModuleBrush.Color = value; this.Refresh(); }
        }
        /// <summary>
        ///  选择模组边框线颜色
        /// </summary>
        public Color SelectedModuleEdgeLineColor
        {
            // Border colour for selected modules.
            get { return _selectedModuleBorderLinePen.Color; }
            set { _selectedModuleBorderLinePen.Color = value; this.Refresh(); }
        }
        /// <summary>
        /// 鼠标左键选框控件矩形的颜色
        /// </summary>
        public Color LeftMouseSelectedBoxColor
        {
            // Pen colour for the rectangle drawn during a mouse box selection.
            get { return _leftMoveSelectedPixelPen.Color; }
            set { _leftMoveSelectedPixelPen.Color = value; this.Refresh(); }
        }
        /// <summary>
        ///  坐标文字颜色
        /// </summary>
        public Color ConnectCoordinatesFontColor
        {
            // Brush used for coordinate text.
            get { return _fontBrush.Color; }
            set { _fontBrush.Color = value; this.Refresh(); }
        }
        /// <summary>
        /// 模组选中Group颜色数组（每个Group1种颜色）
        /// </summary>
        public Color[] CoordinatesBackColor
        {
            // Returns a copy, so editing the returned array does not change the drawing colours.
            get { return (Color[])_connectColorPerGroup.Clone(); }
            // The assigned array is copied, so later edits by the caller have no effect. Assigning
            // null throws because Clone is called on it.
            set { _connectColorPerGroup = (Color[])value.Clone(); this.Refresh(); }
        }
        /// <summary>
        /// 模组字符字体
        /// </summary>
        public Font ModuleFont
        {
            // Returns the stored instance itself, not a copy.
            get { return _ModuleNumberFont; }
            // Stores a clone, so the caller keeps ownership of the font it passed in.
            set { _ModuleNumberFont = (Font)value.Clone(); this.Refresh(); }
        }
        /// <summary>
        /// 获取有效的箱体范围矩形区域
        /// </summary>
        public Rectangle CabinetEffectiveField
        {
            // Same recomputation as CabinetEffectiveRectangle.
            get { GetEffectiveFieldInCabinetNew(); return _cabinetEffectiveField; }
        }
        /// <summary>
        /// 模组边线的宽度
        /// </summary>
        public float ModuleEdgeLineWidth
        {
            // Reads the current width of the module border pen.
            get { return _moduleBorderLinePen.Width; }
            set
            {
                // Zero or negative widths are ignored, with no repaint.
                if (value > 0f)
                {
                    // Changes the pen width in place; the repaint below picks it up.
                    _moduleBorderLinePen.Width = value;
                    this.Refresh();
                }
            }
        }
        /// <summary>
        /// 选中模组边线的宽度
        /// </summary>
        public float SelectModuleEdgeWidth
        {
            // This setter accepts any width value.
            get { return _selectedModuleBorderLinePen.Width; }
            set { _selectedModuleBorderLinePen.Width = value; this.Refresh(); }
        }
        /// <summary>
        /// 数据组线的宽度
        /// </summary>
        public float ModuleDataGroupLineWidth
        {
            // Width of the dashed data-group pen.
            get { return _moduleDataGroupLinePen.Width; }
            set { _moduleDataGroupLinePen.Width = value; this.Refresh(); }
        }
        /// <summary>
        /// 箱体有效显示区边线的宽度
        /// </summary>
        public float CabinetEffectiveEdgeLineWidth
        {
            // Width of the effective-field border pen.
            get { return _effectiveFieldInCabinetPen.Width; }
            set { _effectiveFieldInCabinetPen.Width = value; this.Refresh(); }
        }
        /// <summary>
        /// 数据组的数量
        /// </summary>
        public int CabinetGroupCount
        {
            // Upper bound used when validating a module's DataGroup on add.
            get { return _cabinetGroupCount; }
            set
            {
                // Zero and negative counts are ignored.
                if (value > 0)
                {
                    // 增加值不同的判断
                    if (_cabinetGroupCount != value)
                    {
                        // Colour and connection handling, plus a recorder rebuilt from the current
                        // module list, happen only when the count actually changes; setting the
                        // same value skips both.
                        GetColorModuleConnect(value);
                        _stateRecorder = new CabinetStateRecorder_NewVersion(_curCabinetProperty.ModuleListInCabinet);
                    }

                    // The count is stored before DeleteRedundantConnectInfo runs, so that call
                    // sees the new value.
                    _cabinetGroupCount = value;
                    // 异型屏发送数据时，会在其构建的控件连接窗口选择该值，所以这里需要删除之前的其他数据组的连接信息
                    DeleteRedundantConnectInfo();
                    // Keeps the cabinet's own PhysicalDataGroupNum in step with this count.
                    if (_curCabinetProperty != null)
                    {
                        _curCabinetProperty.PhysicalDataGroupNum = value;
                    }
                    // Repaints once at the end, after all state is updated.
                    this.Refresh();
                }
            }
        }
        /// <summary>
        /// 网格列数
        /// </summary>
        public int GridCols
        {
            // Current column count of the grid.
            get { return _gridCols; }
            set
            {
                // Zero and negative values are ignored.
                if (value > 0)
                {
                    // The grid is resized with the new column count and the current row count;
                    // only a true result lets the change go on.
                    bool isMustReset = this.SetColumnAndRow(value, _gridRows);
                    // If SetColumnAndRow returns false, the stored column count and the cabinet
                    // data are left as they were.
                    if (isMustReset)
                    {
                        // Module, selection and connection data are discarded only when the count
                        // really changes. Reassigning the same count keeps them.
                        if (value != _gridCols)
                        {
                            //创建新对象，同时会先释放旧的对象资源
                            _curCabinetProperty = new IrRegularCabinetProperty();
                            // The selection list is replaced along with the modules, because its
                            // indices would point into the discarded list.
                            _selectedModuleIndexList = new List<int>();
                            // Connection info is also dropped with the old modules.
                            _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
                        }
                        // Stored only after a successful resize.
                        _gridCols = value;
                        // Repaints with the new size.
                        this.Refresh();
                    }
                }
            }
        }
        /// <summary>
        /// 网格行数
        /// </summary>
        public int GridRows
        {
            // Current row count of the grid.
            get { return _gridRows; }
            set
            {
                // Zero and negative values are ignored.
                if (value > 0)
                {
                    // Mirrors GridCols, using the current column count and the new row count.
                    bool isMustReset = this.SetColumnAndRow(_gridCols, value);
                    // A false result from SetColumnAndRow leaves rows and data as they were.
                    if (isMustReset)
                    {
                        // Data is discarded only when the row count really changes.
                        if (value != _gridRows)
                        {
                            //创建新对象，同时会先释放旧的对象资源
                            _curCabinetProperty = new IrRegularCabinetProperty();
                            // Selection indices are cleared together with the module list.
                            _selectedModuleIndexList = new List<int>();
                            // Connection info is also dropped.
                            _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
                        }
                        // Stored only after a successful resize.
                        _gridRows = value;
                        // Repaints with the new size.
                        this.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// 固定箱体，即不允许编辑操作
        /// </summary>
        public bool IsStaticCabinet
        {
            // Read by each editing method as its first guard.
            get { return _isStaticCabinet; }
            // Checked again on every later edit, so it can be switched at any time.
            set { _isStaticCabinet = value; }
        }

        /// <summary>
        /// 是否选择分组数据
        /// </summary>
        public bool IsSelectDataGroupToConnect
        {
            // Read-only view of _isSetGroupIndexToConnectModule.
            get { return _isSetGroupIndexToConnectModule; }
        }
        /// <summary>
        /// 不允许显示模组编号
        /// </summary>
        public override bool IsDrawNum
        {
            // Each read first sets the base value to false and then returns what the base reports,
            // so any value assigned elsewhere is overridden whenever it is read.
            get { base.IsDrawNum = false; return base.IsDrawNum; }
        }
        /// <summary>
        /// 关闭拉伸
        /// </summary>
        public override bool IsAutoZoom
        {
            get
            {
                // Same pattern as IsDrawNum: zooming is switched off each time the value is read.
                base.IsAutoZoom = false;
                // Returns the base value just after forcing it off.
                return base.IsAutoZoom;
            }
        }
        /// <summary>
        /// 获取最大物理数据组索引
        /// </summary>
        public int MaxPhysicalDataGroupIndex
        {
            get
            {
                // Starts at -1 but is overwritten at once on the next line.
                int imaxPhysicalDataGroupIdx = -1;
                // Count minus one: a cabinet with 2 physical groups gives 1, and one with 0 gives
                // -1.
                imaxPhysicalDataGroupIdx = GetCabinetPhysicalGroupNum() - 1;
                // Returns the computed index.
                return imaxPhysicalDataGroupIdx;
            }
        }
        /// <summary>
        /// 当前模组的个数
        /// </summary>
        public int CurModuleCount
        {
            get
            {
                // Guards against a missing property, giving 0 instead of an exception.
                if (_curCabinetProperty == null) { return 0; }
                // Guards against a missing module list.
                if (_curCabinetProperty.ModuleListInCabinet == null) { return 0; }
                // Number of modules currently in the cabinet.
                return _curCabinetProperty.ModuleListInCabinet.Count;
            }
        }
        /// <summary>
        /// 一个Hub组的个数
        /// </summary>
        public int OneHubGroupCunt
        {
            // Write-only; only stores the value, with no repaint.
            set { _oneHubGroupCunt = value; }
        }
        /// <summary>
        /// 绘制数据组映射
        /// </summary>
        public bool DataGroupMappingVisible
        {
            // Whether the data-group mapping is drawn.
            get { return _dataGroupMappingVisible; }
            set { _dataGroupMappingVisible = value; this.Refresh(); }
        }

        /// <summary>
        /// 绘制连线
        /// </summary>
        public bool ConnectionLineVisible
        {
            // Whether connection lines are drawn.
            get { return _connectionLineVisible; }
            set { _connectionLineVisible = value; this.Refresh(); }
        }
        /// <summary>
        /// 绘制边框
        /// </summary>
        public bool EdgeLineVisible
        {
            // Whether module edges are drawn.
            get { return _edgeLineVisible; }
            set { _edgeLineVisible = value; this.Refresh(); }
        }

        /// <summary>
        /// 是否设置一个模组的无效区域做为整个模组的无效区域
        /// </summary>
        public bool IsSetOneModuleRectInValid
        {
            // Only stored here, with no repaint; the meaning is described on the field.
            get { return _isSetOneModuleRectInValid; }
            set { _isSetOneModuleRectInValid = value; }
        }
        /// <summary>
        /// 箱体选中模组有效区域画刷颜色
        /// </summary>
        public Color SelectedModuleEffectiveFileldColor
        {
            // Colour of the effective field of selected modules.
            get { return _selectedModuleEffectiveFileldColor; }
            set { _selectedModuleEffectiveFileldColor = value; this.Refresh(); }
        }
        /// <summary>
        /// 箱体未选中模组有效区域画刷颜色
        /// </summary>
        public Color ModuleEffectiveFileldColor
        {
            // Colour of the effective field of modules that are not selected.
            get { return _moduleEffectiveFileldColor; }
            set { _moduleEffectiveFileldColor = value; this.Refresh(); }
        }
        /// <summary>
        /// 手动Hub映射模式
        /// </summary>
        public bool IsMannulHubMappingMode
        {
            // Only stored here; nothing shown reads it for drawing.
            get { return _isMannulHubMappingMode; }
            set { _isMannulHubMappingMode = value; }
        }

        /// <summary>
        /// 获取当前箱体有效区域
        /// </summary>
        public Rectangle EffectiveRegion
        {
            // Builds the rectangle from the display-region bounds that GetDisplayRegion returns.
            get
            {
                // Integer bounds that GetDisplayRegion fills.
                int top, left, bottom, right;
                // Float outputs are required by the call but are not used for the rectangle.
                float startX, startY, endX, endY;
                // Width and height are right minus left and bottom minus top. For example, left 2,
                // top 1, right 10 and bottom 5 give Rectangle(2, 1, 8, 4). A false result yields
                // Rectangle.Empty.
                if (GetDisplayRegion(out top, out left, out bottom, out right, out startX, out startY, out endX, out endY))
                    return new Rectangle(left, top, right - left, bottom - top);
                else
                    return Rectangle.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Designer setup runs first, then the data objects, the module size and line width, and
        /// finally the drawing defaults and double buffering.
        /// </summary>
        public IrRegularCabinetConstruction_NewVersion()
		{
			// Must come first so the tooltips and context-menu items exist before anything else
			// refers to them.
			InitializeComponent();

            // Starts with an empty cabinet. Editing stays disabled until SetCabinetInfo sets
            // _isSetCabinetInfo.
            _curCabinetProperty = new SyveTra.GigabitSystem.Common.IrRegularCabinetProperty();
            _selectedModuleInfo = new SelectedModuleGroupInfo();
            // Gives the selected-module record a module object, so later code can write into it
            // without a null check.
            _selectedModuleInfo.Module = new Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet();
            // Empty selection and connection lists, so the count checks elsewhere need no null
            // handling.
            _selectedModuleIndexList = new List<int>();
            // Connection list starts empty.
            _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
            // Both flags are set off here, and their getters force them off again on every read.
            this.IsAutoZoom = false;
            this.IsDrawNum = false;
            // Sets the background behind the drawing region.
            base.DrawRegionBackColor = Color.DimGray;
            // Each grid cell is set to 10 by 10 with a 1-pixel line.
            this.ModuleWidth = 10;
            // Cell height, matching the width set above.
            this.ModuleHeight = 10;
            // Width of the grid lines.
            this.LineWidth = 1f;
            // The assignments from here on replace the objects made by the field initialisers, so
            // these are the defaults a new instance actually uses.
            _moduleBackBrush = new SolidBrush(Color.Green);
            _fontBrush = new SolidBrush(Color.Black);
            _selectModuleBrush = new SolidBrush(Color.Yellow);
            _selectedGroupBrush = new SolidBrush(Color.White);
            _moduleBorderLinePen = new Pen(Color.Moccasin, 1f);
            _selectedModuleBorderLinePen = new Pen(Color.Blue, 2.0f);
            _effectiveFieldInCabinetPen = new Pen(Color.LawnGreen, 2.0f);
            _moduleDataGroupLinePen = new Pen(Color.Magenta, 1.0f);
            // The data-group lines are drawn dashed.
            _moduleDataGroupLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // Painting all in WM_PAINT with optimised double buffering and redrawing on resize
            // avoids flicker while the grid is redrawn; UpdateStyles applies the new styles to the
            // live window.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the styles set just above.
            this.UpdateStyles();
            // Sets double buffering on the child controls by reflection; the control itself relies
            // on the styles set above.
            DoubleBuffer(this);//变量不闪烁
        }


        #region 手动设置箱体信息

        /// <summary>
        /// 手动设置箱体信息
        /// 为了兼容之前Nova异型屏箱体控件（TextBox 分别设置箱体的宽、高 ）
        /// </summary>
        /// <param name="gridCols">列数</param>
        /// <param name="gridRows">行数</param>
        /// <param name="cabinetGroupCount">数据组数</param>
        /// <param name="isReservesCabinetInfo">是否保存到当前箱体信息</param>
        /// <returns></returns>
        public bool SetCabinetInfo(int gridCols, int gridRows, int cabinetGroupCount, bool isReservesCabinetInfo)
        {
            // Checked before anything else, so a fixed cabinet keeps its size and group count.
            if (_isStaticCabinet)
            {
                //由CTRL控制箱体被固定为某一箱体类型，即该类型箱体不允许更改类型
                return false;
            }
            // Only zero is rejected here; other values are passed on to SetColumnAndRow, whose
            // result decides the outcome.
            if (gridCols == 0 || gridRows == 0 || cabinetGroupCount == 0)
            {
                //未设置，则不创建可编辑箱体
                return false;
            }
            // Nothing below runs unless the resize succeeds, so a failed resize leaves every field
            // as it was.
            if (SetColumnAndRow(gridCols, gridRows))
            {
                // Colour and connection handling runs only when the group count changes.
                if (cabinetGroupCount != _cabinetGroupCount)
                {
                    // Receives the new count before _cabinetGroupCount is updated below.
                    GetColorModuleConnect(cabinetGroupCount);
                }

                // The new dimensions are stored only after SetColumnAndRow has accepted them.
                this._gridRows = gridRows;
                // New column count.
                this._gridCols = gridCols;
                // New group count.
                this._cabinetGroupCount = cabinetGroupCount;
                // Passing false starts a new, empty cabinet. Passing true keeps the existing
                // modules and only changes size and group count.
                if (!isReservesCabinetInfo)
                {
                    // Hides the size tooltip when the old cabinet is thrown away.
                    toolTip_CabinetSize.Hide(this);
                    // Selection and connection lists are replaced together with the module list,
                    // because their indices refer to it.
                    _curCabinetProperty = new IrRegularCabinetProperty();
                    // Stale selection indices are dropped.
                    _selectedModuleIndexList = new List<int>();
                    // Stale connection info is dropped.
                    _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
                }
                // Applied both to a fresh cabinet and to a kept one.
                _curCabinetProperty.PhysicalDataGroupNum = cabinetGroupCount;
                // Once set, this flag unlocks the add and delete methods, and nothing shown here
                // sets it back to false.
                _isSetCabinetInfo = true;
                // Repaints with the new size and group count.
                this.Refresh();
                // True only on the path where the resize succeeded.
                return true;
            }
            // Reached when SetColumnAndRow rejects the size.
            return false;
        }

        /// <summary>
        /// 在当前箱体中批量添加模组
        /// </summary>
        /// <param name="moduleProperty"></param>
        /// <returns></returns>
        public bool AddModulesToCabinet(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> modulesProperty)
        {
            // A null list returns true and changes nothing.
            if (modulesProperty != null)
            {
                // After the loop, the selection holds exactly the modules added by this batch.
                this._selectedModuleIndexList.Clear();//前面的加载模组过程，Add模组后，会自动给_selectedModuleIndexList加上该模组索引，所以需先清空
                // Modules are added in list order, and each one is appended at the end of the
                // cabinet list.
                foreach (var moduleProperty in modulesProperty)
                {
                    // The single-module checks below apply to each item; one failure stops the
                    // whole batch.
                    bool isAdd = AddModuleToCabinet(moduleProperty);
                    // On failure, the modules added so far in this call are the current selection.
                    if (!isAdd)
                    {
                        // For example, if a cabinet has 5 modules and the third of three new ones
                        // is rejected, the selection is [5, 6], and those two are deleted before
                        // returning false.
                        if (_selectedModuleIndexList.Count > 0) DeleteSelectedModule();//回退上一个批量操作，而不是撤销到上一个状态
                        // Items after the failing one are never tried.
                        return false;
                    }
                    // The new module was appended, so its index is the last one: with 5 existing
                    // modules the first added gets index 5.
                    int itmpLastSelectedIndex = _curCabinetProperty.ModuleListInCabinet.Count - 1;
                    // Builds up the batch selection one index at a time.
                    this._selectedModuleIndexList.Add(itmpLastSelectedIndex);
                }
                // One repaint for the whole batch, on top of those made inside each add.
                this.Refresh();
            }
            // Also returned for a null or empty list.
            return true;
        }
       
        /// <summary>
        /// 在当前箱体中增加新的模组
        /// </summary>
        /// <param name="moduleProperty"></param>
        /// <returns>
        /// _moduleProperty 是参数,在新添加的模组时,基于该参数会重新获取或者赋值一些属性（如 GroupInfoInCabinet 的数据组索引改为-1）为默认值
        /// </returns>
        public bool AddModuleToCabinet(IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty)
        {
            // A fixed cabinet rejects new modules.
            if (_isStaticCabinet)
            {
                return false;
            }
            // SetCabinetInfo must have succeeded before modules can be added.
            if (!_isSetCabinetInfo)
            {
                // Adding is refused until the cabinet has been sized.
                return false;
            }
            // Rejects a null module, a zero pixel width or height, and a DataGroup outside 1 to
            // _cabinetGroupCount. With a group count of 2, DataGroup 2 passes and 3 is rejected.
            // The null test comes first, so the short-circuit stops before any property of a null
            // module is read.
            if (moduleProperty == null
               || moduleProperty.PixelColInCabinet == 0
               || moduleProperty.PixelRowInCabinet == 0
               || moduleProperty.ModuleProperty.DataGroup == 0 || moduleProperty.ModuleProperty.DataGroup > this._cabinetGroupCount)
            {
                // Nothing has been changed at this point.
                return false;
            }
            //------------------------------copy  属性相同的参数------------------------------------
            SyveTra.GigabitSystem.Common.IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInCabinet = (IrRegularCabinetProperty.ModuleInIrRegularCabinet)moduleProperty.Clone();
            // Any group info the caller passed is discarded; the copy gets a fresh list.
            moduleInCabinet.GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
            // Reused for each new group entry in the loop.
            IrRegularCabinetProperty.ModuleGroupInCabinet groupInfoInCabinet = null;
            // One entry per data group: a module with DataGroup 3 gets three entries.
            for (int i = 0; i < moduleInCabinet.ModuleProperty.DataGroup; i++)
            {
                // Each group gets its own object.
                groupInfoInCabinet = new IrRegularCabinetProperty.ModuleGroupInCabinet();
                //置模组属性默认值，后面由加载窗口设置改模组数据组
                groupInfoInCabinet.groupIndex = -1;
                // Each entry starts with groupIndex -1 and connectIndex 0; RestCabinetGruopInfo or
                // later setup fills in real group indices.
                groupInfoInCabinet.connectIndex = 0;
                // Adds the default entry to the copy.
                moduleInCabinet.GroupInfoInCabinet.Add(groupInfoInCabinet);
            }        


            //------------------------------参数赋不同的值------------------------------------
            moduleInCabinet.Id = _curCabinetProperty.ModuleListInCabinet.Count;
            // The Id is taken from the count before the append, so a module added to a list of 4
            // gets Id 4 and lands at index 4.
            _curCabinetProperty.ModuleListInCabinet.Add(moduleInCabinet);
            //初始化状态记录
            _stateRecorder = new CabinetStateRecorder_NewVersion(_curCabinetProperty.ModuleListInCabinet);
            //重画箱体可编辑区
            RedrawEffectiveField();
            // Repaints after the grid may have grown.
            this.Refresh();
            //触发事件
            if (this.CurrentOperateEvent != null)
            {
                // The event reports the module rectangles and the grid size, which may just have
                // been enlarged.
                CurrentOperateEvent(IrRegularCabinet.OperateType.AddModule, GetMaoduleRectInCabinet(),
                    new Size(_gridCols, _gridRows));
            }
            // The module is now in the cabinet list.
            return true;
        }
        /// <summary>
        /// 重置模组分组
        /// <param name=" hubGroupMappingDic"> key:hub编号 ； value:数据组列表 </param>      
        /// </summary>
        public void RestCabinetGruopInfo(Dictionary<int, List<int>> hubGroupMappingDic)
        {
            // Returns quietly on an empty mapping or an empty cabinet; nothing is repainted.
            if (hubGroupMappingDic == null || hubGroupMappingDic.Count == 0 || this._curCabinetProperty == null || this._curCabinetProperty.ModuleListInCabinet == null || this._curCabinetProperty.ModuleListInCabinet.Count == 0)
                return;

            // Each module looks up its own hub; modules whose HubIndex is not a key keep their
            // current group indices.
            for (int i = 0; i < this._curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                // Only modules whose hub appears in the mapping are changed.
                if (hubGroupMappingDic.ContainsKey(_curCabinetProperty.ModuleListInCabinet[i].HubIndex))
                {
                    // Walks the module's group entries in order.
                    for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                    {
                        // A mapping list shorter than the module's group list leaves every entry
                        // of that module unchanged. A module with 2 groups and mapping [3] keeps
                        // its old values; with mapping [3, 4, 5] it takes 3 and 4.
                        if (hubGroupMappingDic[_curCabinetProperty.ModuleListInCabinet[i].HubIndex].Count <
                            _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count)
                            continue;

                        // Position j in the hub's list becomes the group index of the module's
                        // j-th entry, so mapping [3, 4] sets entry 0 to 3 and entry 1 to 4.
                        _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex = hubGroupMappingDic[_curCabinetProperty.ModuleListInCabinet[i].HubIndex][j];
                    }
                }

            }
            // Repaints with the new group indices.
            this.Refresh();
        }
        #region DoubleBuffer   
        /// <summary>
        /// Turns on double buffering for child controls by reflection, because DoubleBuffered is
        /// not public on these types.
        /// </summary>
        public static void DoubleBuffer(System.Windows.Forms.Control control)
        {
            // Only the direct children are visited here; container types recurse below.
            System.Windows.Forms.Control.ControlCollection controls = control.Controls;
            // Visits each direct child control.
            foreach (System.Windows.Forms.Control con in controls)
            {
                // Type names are matched exactly, so subclasses with other names are skipped.
                Type t = con.GetType();

                // Only these type names are handled; "Label" appears twice, which has no extra
                // effect.
                if (t.Name.Equals("Button") || t.Name.Equals("TextBox") || t.Name.Equals("Label")
                    || t.Name.Equals("DateTimePicker") || t.Name.Equals("Panel") || t.Name.Equals("DataGridView")
                    || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("Label") || t.Name.Equals("SplitContainer"))
                {
                    // Looks up the non-public instance property by name.
                    PropertyInfo pi=t.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance);

                    // Sets the flag to true on that child.
                    pi.SetValue(con, true, null);

                    // Containers among the matched types are walked further so their own children
                    // are buffered too.
                    if (t.Name.Equals("Panel") || t.Name.Equals("SplitterPanel") || t.Name.Equals("TabControl") || t.Name.Equals("SplitContainer"))
                    {
                        // Recursive call for the container's children.
                        DoubleBuffer(con);
                    }
                }
                else if (t.Name.Equals("TabPage"))
                {
                    // A TabPage itself is not buffered, but its children are.
                    DoubleBuffer(con);
                }
            }
        }
        #endregion
        #endregion
        #region utility
        /// <summary>
        /// 根据原先设置的箱体来重画有效显示区
        /// </summary>
        private void RedrawEffectiveField()
        {
            //重画箱体内模组支持的最小有效区域 > 箱体大小时，需修改箱体大小
            GetEffectiveFieldInCabinet();
            // Records whether either dimension has to grow.
            bool isMustRedraw = false;
            //箱体列数小于等于模组包含的最大列数
            if (_cabinetEffectiveField.Right >= _gridCols)
            {
                // Equality also counts, so an effective field exactly as wide as the grid still
                // leads to a reset with the same column count.
                isMustRedraw = true;
                // For example, with _gridCols 64 and a field whose Right is 70, the grid becomes
                // 70 columns.
                _gridCols = _cabinetEffectiveField.Right;
            }
            //箱体行数小于等于模组包含的最大行数
            if (_cabinetEffectiveField.Bottom >= _gridRows)
            {
                // Same rule for rows, using the field's Bottom.
                isMustRedraw = true;
                // Rows grow to the field's bottom edge.
                _gridRows = _cabinetEffectiveField.Bottom;
            }
            if (isMustRedraw)
            {
                // A single reset covers both dimensions. The grid only grows here and never
                // shrinks.
                ResetColumnAndRow(_gridCols, _gridRows, false);
            }
        }

        #endregion utility
    

        #region 编辑操作

        /// <summary>
        /// 删除选中的模组
        /// </summary>
        public bool DeleteSelectedModule()
        {
            // A fixed cabinet refuses deletion.
            if (_isStaticCabinet)
            {
                return false;
            }
            // Nothing can be deleted before SetCabinetInfo has succeeded.
            if (!_isSetCabinetInfo)
            {
                // Deletion is refused until the cabinet has been sized.
                return false;
            }
            // Removes the selected modules and everything tied to them.
            DeleteAllInfoOfSelectedModule();
            // Repaints before subscribers are told.
            this.Refresh();

            if (this.CurrentOperateEvent != null)
            {
                // Subscribers get the module rectangles after the deletion.
                CurrentOperateEvent(IrRegularCabinet.OperateType.DeleteSeletedModule,
                GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            // The recorder is rebuilt after the event has been raised, from the list as it stands
            // after deletion.
            _stateRecorder = new CabinetStateRecorder_NewVersion(_curCabinetProperty.ModuleListInCabinet);
            // Also returned when there was no selection to delete.
            return true;
        }

        /// <summary>
        /// 删除所有模组
        /// </summary>
        public bool DeleteAllModule()
        {
            // Same guards as DeleteSelectedModule.
            if (_isStaticCabinet)
            {
                return false;
            }
            // Editing must have been enabled by SetCabinetInfo.
            if (!_isSetCabinetInfo)
            {
                // Refused until the cabinet has been sized.
                return false;
            }
            // The cabinet object is kept; only its module list is emptied.
            _curCabinetProperty.ModuleListInCabinet.Clear();

            // Subscribers hear about the cleared selection only when something was selected
            // before.
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Count > 0)
            {
                // Null signals that no module is selected any more.
                if (SelectedModuleChangedEvent != null) SelectedModuleChangedEvent(null);
            }
            // Fresh lists, so no stale indices or connections remain.
            _selectedModuleIndexList = new List<int>();
            // Connection info is cleared with the modules.
            _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
            // Repaints the empty cabinet.
            this.Refresh();

            if (this.CurrentOperateEvent != null)
            {
                // Reports the rectangles of what is now an empty cabinet, together with the grid
                // size.
                CurrentOperateEvent(IrRegularCabinet.OperateType.DeleteAllModule,
                GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            // The recorder now starts from the empty list.
            _stateRecorder = new CabinetStateRecorder_NewVersion(_curCabinetProperty.ModuleListInCabinet);
            // True once everything has been cleared.
            return true;
        }



        /// <summary>
        /// 对齐操作
        /// </summary>
        /// <param name="alignStyle">对齐方式</param>
        public bool SetAlign(IrRegularCabinet.AlignStyle alignStyle)
        {
            // Delegates to the two-argument overload, passing true as its second argument.
            return SetAlign(alignStyle, true);
        }

        /// <summary>
        /// 插入空行
        /// </summary>
        /// <param name="spaceDirection">插入方向</param>
        /// <param name="spaceStyle">插入格式</param>
        /// <returns></returns>
        public bool SetSpace(IrRegularCabinet.Direction spaceDirection, IrRegularCabinet.SpaceStyle spaceStyle)
        {
            // Delegates to the three-argument overload, passing true as its last argument.
            return SetSpace(spaceDirection, spaceStyle, true);
        }
        #endregion
    }
}
