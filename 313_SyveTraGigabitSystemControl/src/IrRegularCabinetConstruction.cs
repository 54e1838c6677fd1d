/*
 * Lays out light-board modules on a WinForms grid of GridCols by GridRows cells and wires each
 * module's data groups to the cabinet's numbered data groups. The layout lives in
 * _curCabinetProperty.ModuleListInCabinet: each module holds a cell position, a cell size and one
 * link entry per data group. _moduleConnectCabinetInfo mirrors, per cabinet group, which
 * connection numbers are in use, and the link-editing methods update both. Public methods
 * (SetCabinetInfo or a load must come first, because most edits need _isSetCabinetInfo) and the
 * mouse and key handlers wired in InitializeComponent change this state, repaint, and raise
 * CurrentOperateEvent with a copy shifted so the occupied area starts at 0,0. Edits that move or
 * relink modules push the touched modules, keyed by list index, to _stateRecorder for undo and
 * redo, and a static cabinet refuses all editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control.IrRegularCabinet;
using Nova.Control.Grid;
using System.Drawing.Drawing2D;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// Cell coordinates throughout are cabinet columns and rows; a cell is ModuleWidth by
    /// ModuleHeight pixels from the base grid, so column c is drawn at (c - first visible column) *
    /// ModuleWidth plus the display region's left offset.
    /// </summary>
    public class IrRegularCabinetConstruction : BasicGrid
    {
        /// <summary>
        /// 箱体所有信息
        /// </summary>
        private IrRegularCabinetProperty _curCabinetProperty = null;
    
        /// <summary>
        /// Data group band under the last left click, in cabinet cells with begin inclusive and end
        /// exclusive, used only for highlighting. It is reset on each press on an editable cabinet
        /// and on undo and redo, and it is shifted with the module when that module is dragged or
        /// moved by arrow keys.
        /// </summary>
        private SelectedModuleGroupInfo _selectedModuleInfo;

        /// <summary>
        /// Shows the top-left cell coordinates of the module under the pointer while the mouse
        /// moves; hidden when the pointer leaves the display region.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip_ModuleStartPosition;
        /// <summary>
        /// Shows the occupied area's width and height in cells at its bottom-right corner, only
        /// while a mouse button is held.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip_CabinetSize;
        /// <summary>
        /// Container that owns both tooltips, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 箱体参数
        /// <summary>
        /// Cabinet width in grid columns. Writes should go through GridCols, so that the base grid
        /// is resized at the same time.
        /// </summary>
        private int _gridCols = 64;
        /// <summary>
        /// 设置箱体宽度
        /// </summary>
        public int GridCols
        {
            get { return _gridCols; }
            // Writing a new width can wipe the whole layout; see the rules below.
            set
            {
                // Widths of zero or less are ignored silently.
                if (value <= 0)
                {
                    return;
                }
                // The width is applied only when the base grid accepts the new size; otherwise the
                // old width stays and nothing is cleared.
                if (SetColumnAndRow(value, _gridRows))
                {
                    // A different accepted width discards every module, the selection and all link
                    // records. Writing the same width only repaints.
                    if (value != _gridCols)
                    {
                        _curCabinetProperty = new IrRegularCabinetProperty();
                        _selectedModuleIndexList = new List<int>();
                        _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
                    }
                    _gridCols = value;
                    this.Refresh();
                }

            }
        }

        /// <summary>
        /// Cabinet height in grid rows, with the same rules as the width.
        /// </summary>
        private int _gridRows = 64;
        /// <summary>
        /// 设置箱体高度
        /// </summary>
        public int GridRows
        {
            get { return _gridRows; }
            set
            {
                if (value <= 0)
                {
                    return;
                }
                // An accepted height that differs from the current one clears all modules, the
                // selection and the link records, as GridCols does.
                if (SetColumnAndRow(_gridCols, value))
                {
                    if (value != _gridRows)
                    {
                        _curCabinetProperty = new IrRegularCabinetProperty();
                        _selectedModuleIndexList = new List<int>();
                        _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
                    }
                    _gridRows = value;
                    this.Refresh();
                }

            }
        }

        /// <summary>
        /// Number of cabinet data groups that module data groups can be linked to. Link indices run
        /// from 0 to this count minus one.
        /// </summary>
        private int _cabinetGroupCount = 2;
        /// <summary>
        /// 具体箱体群组数量
        /// </summary>
        public int CabinetGroupCount
        {
            get { return _cabinetGroupCount; }
            set
            {
                if (value <= 0)
                {
                    return;
                }
                // On a real change the colour palette is resized to one colour per group before
                // the count is stored, and undo history restarts from the current module list.
                if (_cabinetGroupCount != value)
                {
                    GetColorModuleConnect(value);
                    _stateRecorder = new CabinetStateRecorder(_curCabinetProperty.ModuleListInCabinet);
                }
                _cabinetGroupCount = value;
                // Links to groups that no longer exist (index at or above the new count) are
                // removed even when the count is unchanged. Example: going from 4 to 2 unlinks
                // every data group tied to groups 2 or 3.
                DeleteRedundantConnectInfo();
                if (_curCabinetProperty != null)
                {
                    // Kept in step so that exported copies carry the same group count.
                    _curCabinetProperty.PhysicalDataGroupNum = value;
                }
                this.Refresh();
            }
        }


        /// <summary>
        /// 设置灯板Unit编辑框width的偏移量
        /// </summary>
        private readonly int _sizeOffset = 10;

        #endregion

        #region  控制标志
        /// <summary>
        /// 是否设置了箱体信息
        /// </summary>
        private bool _isSetCabinetInfo = false;

        /// <summary>
        /// 是否设置数据组连接到箱体的组号
        /// </summary>
        private bool _isSetGroupIndexToConnectModule = false;

        /// <summary>
        /// 正在使用的箱体是否为拼接的固定箱体
        /// </summary>
        private bool _isStaticCabinet = false;

        /// <summary>
        /// 左键是否已经松开
        /// </summary>
        private bool _isLeftMouseUp = true;

        /// <summary>
        /// 删除右键按下时，鼠标在灯板的组上显示的连结信息
        /// </summary>
        private bool _isDeleteRightDownInfo = false;

        /// <summary>
        /// 保存加载箱体时接线信息是否正确
        /// </summary>
        private bool _isSaveConnectInfo = false;
        #endregion

        #region  多选处理参数

        /// <summary>
        /// 鼠标移动像素点，X值
        /// </summary>
        private int _mouseMovePixelX = 0;

        /// <summary>
        /// 鼠标移动像素点，Y值
        /// </summary>
        private int _mouseMovePixelY = 0;

        /// <summary>
        /// 平移灯板后的上一次鼠标所在箱体中的列数
        /// </summary>
        private int _lastSelectedMouseCol = 0;

        /// <summary>
        /// 平移灯板后的上一次鼠标所在箱体中的行数
        /// </summary>
        private int _lastSelectedMouseRow = 0;

        /// <summary>
        /// 箱体中鼠标选中框的右下角列数
        /// </summary>
        private int _mouseCurColInCabinet = 0;

        /// <summary>
        /// 箱体中鼠标选中框的右下角行数
        /// </summary>
        private int _mouseCurRowInCabinet = 0;

        /// <summary>
        /// 箱体中鼠标选中框的左上角列数
        /// </summary>
        private int _mouseDownColInCabinet = 0;

        /// <summary>
        /// 箱体中鼠标选中框的左上角行数
        /// </summary>
        private int _mouseDownRowInCabinet = 0;

        /// <summary>
        /// 鼠标在所有可显示箱体区域，落下的像素点X值
        /// </summary>
        private int _mouseDownPixelX = 0;

        /// <summary>
        /// 鼠标在所有箱体区域，落下的像素点Y值
        /// </summary>
        private int _mouseDownPixelY = 0;

        /// <summary>
        /// Visible cell range last computed by GetRowAndColInCabinet, with the end clamped to the
        /// grid's last row and column.
        /// </summary>
        private int _gridBegCol = 0;
        private int _gridBegRow = 0;
        private int _gridEndCol = 0;
        private int _gridEndRow = 0;

        /// <summary>
        /// 箱体中被选中的灯板列表
        /// </summary>
        private List<int> _selectedModuleIndexList = null;

        /// <summary>
        /// 记录高度变换记录
        /// </summary>
        private CabinetStateRecorder _stateRecorder = new CabinetStateRecorder(null);

        #endregion

        #region 灯板鼠标控制类型
        /// <summary>
        /// Mode of the current left-button gesture. It is set on mouse down, by the Ctrl key or by
        /// a double click, and reset to None on mouse up and on key up.
        /// </summary>
        private enum MouseOperationType
        {
            /// <summary>
            /// Ctrl is held: a left press toggles the module under the pointer in the selection.
            /// </summary>
            CtrlKeySelectedModule = 0,

            /// <summary>
            /// The button went down on a module; the mode becomes MoveModule once the pointer
            /// reaches another cell.
            /// </summary>
            SelectedModule = 1,

            /// <summary>
            /// The selected modules are being dragged; mouse up records an undo state for them.
            /// </summary>
            MoveModule = 2,

            /// <summary>
            /// The button went down on empty space; dragging spans a selection rectangle.
            /// </summary>
            ChooseBox = 3,

            /// <summary>
            /// A double click created a link; mouse up reports ConnectModule.
            /// </summary>
            DoubleConnect = 4,

            None = 255,

        }
        #endregion
        /// <summary>
        /// Arrow direction passed to KeyMoveModule.
        /// </summary>
        private enum keyType
        {
            Left = 0,

            Right = 1,

            Up = 2,

            Down = 3,


        }

        /// <summary>
        /// 选中的灯板数据组信息
        /// </summary>
        private struct SelectedModuleGroupInfo
        {
            /// <summary>
            /// Module whose data group is highlighted, compared by reference with list entries when
            /// drawing.
            /// </summary>
            public IrRegularCabinetProperty.ModuleInIrRegularCabinet Module;

            /// <summary>
            /// Position of the highlighted data group within the module. Drawing skips the
            /// highlight when this is -1 or Module is null.
            /// </summary>
            public int SelectedGroupIndex;

            /// <summary>
            /// Band bounds in cabinet cells, begin inclusive and end exclusive, as produced by the
            /// group scan in GetSelectedModuleInfoOfMouse.
            /// </summary>
            public int SelectedBeginCol;

            public int SelectedBeginRow;

            public int SelectedEndRow;

            public int SelectedEndCol;
        }

        /// <summary>
        /// Current left-button gesture; None between gestures.
        /// </summary>
        private MouseOperationType _leftMouseOperation = MouseOperationType.None;

        #region 多选的移动框信息

        /// <summary>
        /// 箱体有效显示区域，GridRow,GridCol单位为灯板线体单位
        /// </summary>
        private Rectangle _cabinetEffectiveField = new Rectangle(0, 0, 0, 0);
        #endregion

        #region 连接操作定义
        /// <summary>
        /// 双击灯板设置灯板数据组连接的箱体数据组编号
        /// </summary>
        private int _groupIndexOfConnectModule = -1;

        /// <summary>
        /// One entry per cabinet data group that has links, listing the connection numbers in use.
        /// It is kept in step with the groupIndex and connectIndex values stored on the modules'
        /// data groups.
        /// </summary>
        private List<ModuleConnectInfo> _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
        /// <summary>
        /// 箱体连接信息
        /// </summary>
        internal  struct ModuleConnectInfo
        {
            /// <summary>
            /// Cabinet data group index. ModuleConnectInfo is a struct, so changing this field on a
            /// copy taken from the list does not change the stored entry.
            /// </summary>
            public int CabinetGroupIndex;

            /// <summary>
            /// Connection numbers in use for this group. The list is a reference, so adding to it
            /// through any copy of the struct updates the stored entry; the linking code depends on
            /// this.
            /// </summary>
            public List<int> ConnectNumber;


        }


        #endregion

        #region 尺寸边框颜色类型定义
        #region 灯板边框
        /// <summary>
        /// Fill for selected modules; the constructor replaces it with a new brush of the same
        /// colour.
        /// </summary>
        private SolidBrush _selectModuleBrush = new SolidBrush(Color.Yellow);

        /// <summary>
        /// 设置选中的灯板边框颜色
        /// </summary>
        public Color ModuleEdgeLineColor
        {
            get { return _moduleBorderLinePen.Color; }
            set
            {
                // Each appearance setter changes the shared pen or brush in place and repaints at
                // once. Later draws pick up the change with no other step.
                _moduleBorderLinePen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置灯板数据组分割线段颜色
        /// </summary>
        public Color ModuleDataGroupLineClr
        {
            get { return _moduleDataGroupLinePen.Color; }
            set
            {
                _moduleDataGroupLinePen.Color = value;
                this.Refresh();
            }
        }

        private SolidBrush _moduleBackBrush = new SolidBrush(Color.Green);

        /// <summary>
        /// 设置默认状态下的灯板背景颜色
        /// </summary>
        public Color ModuleBackColor
        {
            get { return _moduleBackBrush.Color; }
            set
            {
                _moduleBackBrush.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置灯板内部线条颜色
        /// </summary>
        public Color ModuleGridColor
        {
            get { return _moduleGridLinePen.Color; }
            set
            {
                _moduleGridLinePen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置箱体内灯板有效边框线段颜色
        /// </summary>
        public Color CabinetEffectiveEdgeColor
        {
            get { return _effectiveFieldInCabinetPen.Color; }
            set
            {
                _effectiveFieldInCabinetPen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置：选中灯板中的数据组，属性：背景颜色
        /// </summary>
        private SolidBrush _selectedGroupBrush = new SolidBrush(Color.Honeydew);
        public Color SelectedGroupColorOfModule
        {
            get { return _selectedGroupBrush.Color; }
            set
            {
                _selectedGroupBrush.Color = value;
                this.Refresh();
            }
        }

         /// <summary>
        /// 设置：选中的灯板背景颜色
        /// </summary>
        public Color SelectModuleBackColor
        {
            get { return _selectModuleBrush.Color; }
            set
            {
                _selectModuleBrush.Color = value;
                this.Refresh();
            }
        }



        /// <summary>
        /// 设置：选中的灯板边框线条颜色
        /// </summary>
        public Color SelectedModuleEdgeLineColor
        {
            get { return _selectedModuleBorderLinePen.Color; }
            set
            {
                _selectedModuleBorderLinePen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 左键多选设置颜色
        /// </summary>
        public Color LeftMouseSelectedBoxColor
        {
            get { return _leftMoveSelectedPixelPen.Color; }
            set
            {
                _leftMoveSelectedPixelPen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Text colour for the (group, connection) labels drawn on linked data groups.
        /// </summary>
        private SolidBrush _fontBrush = new SolidBrush(Color.Black);
        /// <summary>
        /// 设置连接点中灯板的port连接设置字体颜色
        /// </summary>
        public Color ConnectCoordinatesFontColor
        {
            get { return _fontBrush.Color; }
            set
            {
                _fontBrush.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置每组数据关联色
        /// </summary>
        private Color[] _connectColorPerGroup = new Color[] 
        {
            Color.Thistle, 
            Color.Chartreuse, 
            Color.Orange,
            Color.DeepSkyBlue,
            Color.Cyan, 
            Color.Red,
            Color.SpringGreen,
            Color.Fuchsia                  
        };

        /// <summary>
        /// One brush reused for every label background; DrawNumberOfModule sets its colour from the
        /// palette before each fill.
        /// </summary>
        private SolidBrush _coordinatesBackBrush = new SolidBrush(Color.Yellow);
        /// <summary>
        /// 设置连接端口背景色灯板X,Y坐标的背景颜色
        /// </summary>
        public Color[] CoordinatesBackColor
        {
            // Returns a copy, so a caller editing the array cannot change the palette without
            // going through the setter.
            get { return (Color[])_connectColorPerGroup.Clone(); }
            set
            {
                // Stores a copy of the caller's array. Its length is not matched to
                // CabinetGroupCount here; GetColorModuleConnect resizes it on the next group count
                // change.
                _connectColorPerGroup = (Color[])value.Clone();
                this.Refresh();
            }
        }
        #endregion
        #endregion


        #region 画笔与画刷

        /// <summary>
        /// 控制是否会调得到最大或者最小
        /// </summary>
        public override bool IsAutoZoom
        {
            get
            {
                // The getter writes false to the base before reading, so automatic zoom is
                // reported and kept off whatever value the base held.
                base.IsAutoZoom = false;
                return base.IsAutoZoom;
            }
        }

        /// <summary>
        /// 控制图形控件是否绘制坐标系的数字
        /// </summary>
        public override bool IsDrawNum
        {
            get
            {
                // Same pattern: coordinate numbers are forced off each time the property is read.
                base.IsDrawNum = false;
                return base.IsDrawNum;
            }
        }

        /// <summary>
        /// 设置灯板边框线宽度
        /// </summary>
        public float ModuleEdgeLineWidth
        {
            get { return _moduleBorderLinePen.Width; }
            set
            {
                // Widths of zero or less are ignored here; the other width setters below accept
                // any value.
                if (value <= 0)
                {
                    return;
                }
                _moduleBorderLinePen.Width = value;
                this.Refresh();
            }
        }


        /// <summary>
        /// 灯板边框线的宽度value像素，value 大于0的有效值
        /// </summary>
        public float SelectModuleEdgeWidth
        {
            get { return _selectedModuleBorderLinePen.Width; }
            set
            {
                _selectedModuleBorderLinePen.Width = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 数据组分割线段线宽
        /// </summary>
        public float ModuleDataGroupLineWidth
        {
            get { return _moduleDataGroupLinePen.Width; }
            set
            {
                _moduleDataGroupLinePen.Width = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 灯箱有效区域线宽
        /// </summary>
        public float CabinetEffectiveEdgeLineWidth
        {
            get { return _effectiveFieldInCabinetPen.Width; }
            set
            {
                _effectiveFieldInCabinetPen.Width = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 灯板内部线条画笔
        /// </summary>
        private Pen _moduleGridLinePen = new Pen(Color.Black);

        /// <summary>
        /// 灯板边框画笔
        /// </summary>
        private Pen _moduleBorderLinePen = new Pen(Color.Black, 2f);

        /// <summary>
        /// 灯板边框选中画笔
        /// </summary>
        private Pen _selectedModuleBorderLinePen = new Pen(Color.Blue, 2f);

        /// <summary>
        /// 灯板边框色数据组分割线段画笔
        /// </summary>
        private Pen _moduleDataGroupLinePen = new Pen(Color.Black, 1f);

        /// <summary>
        /// 画笔:按左键移动灯板时，左键多选设置框线条色
        /// </summary>
        private Pen _leftMoveSelectedPixelPen = new Pen(Color.Red, 3f);

        /// <summary>
        /// 画笔：箱体中有有灯板的箱体有效区域的边框线条颜色
        /// </summary>
        private Pen _effectiveFieldInCabinetPen = new Pen(Color.LawnGreen, 3f);

        /// <summary>
        /// 灯板编号字体用来显示灯板的port映射关系
        /// </summary>
        private Font _ModuleNumberFont = new Font("System", 9, FontStyle.Bold);
        /// <summary>
        /// 灯板编号字体用来显示灯板的port映射关系
        /// </summary>
        public Font ModuleFont
        {
            get { return _ModuleNumberFont; }
            set
            {
                // Stores a clone, so later changes to the caller's font object do not affect
                // drawing.
                _ModuleNumberFont = (Font)value.Clone();
                this.Refresh();
            }

        }
        #endregion

        #region 属性

        /// <summary>
        /// 设置当前箱体的属性
        /// </summary>
        [Browsable(false)]
        public IrRegularCabinetProperty CurCabinetProperty
        {
            // Reading returns a copy shifted so the occupied area starts at cell 0,0. Writing
            // loads a cabinet through LoadCabinetInfo and ignores its success flag.
            get { return GetMaoduleRectInCabinet(); }
            set { LoadCabinetInfo(value); }
        }


        /// <summary>
        /// 箱体所能够组成的显示区域，由物理区域得出
        /// 箱体内灯板组成的物理显示区域
        /// </summary>
        public Rectangle CabinetEffectiveField
        {
            get
            {
                // Recomputed from the module list on every read, so the value always matches the
                // current positions.
                GetEffectiveFieldInCabinet();
                return _cabinetEffectiveField;
            }
        }

        /// <summary>
        /// 正在使用的箱体是否为固定箱体
        /// </summary>
        public bool IsStaticCabinet
        {
            get { return _isStaticCabinet; }
            set { _isStaticCabinet = value; }
        }

        /// <summary>
        /// 是否已选择了要连接的箱体数据组
        /// </summary>
        public bool IsSelectDataGroupToConnect
        {
            get { return _isSetGroupIndexToConnectModule; }
        }

        /// <summary>
        /// 判断箱体连接关系中是否存在相同物理数据组路数
        /// </summary>
        public int MaxPhysicalDataGroupIndex
        {
            get
            {
                // Starts at -1, so an empty or null link list reports -1; otherwise the result is
                // the highest cabinet group index that has a link entry. Example: entries for
                // groups 0 and 3 give 3.
                int _physicalDataGroupOfMax = -1;
                int _physicalDataOfMax;
                if (_moduleConnectCabinetInfo != null)
                {
                    for (int i = 0; i < _moduleConnectCabinetInfo.Count; i++)
                    {
                        _physicalDataOfMax = _moduleConnectCabinetInfo[i].CabinetGroupIndex;
                        _physicalDataGroupOfMax = Math.Max(_physicalDataGroupOfMax, _physicalDataOfMax);
                    }
                }

                return _physicalDataGroupOfMax;
            }
        }

        /// <summary>
        /// 当前箱体中灯板数量
        /// </summary>
        public int CurModuleCount
        {
            get
            {
                // Zero when there is no cabinet or no module list.
                if (_curCabinetProperty == null)
                {
                    return 0;
                }
                if (_curCabinetProperty.ModuleListInCabinet == null)
                {
                    return 0;
                }
                return _curCabinetProperty.ModuleListInCabinet.Count;
            }
        }

        public Rectangle EffectiveRegion
        {
            get
            {
                int beginRow, beginCol, endRow, endCol;
                float beginX, beginY, effectiveEndX, effectiveEndY;
                // Visible cell range from the base grid, returned as columns and rows; Empty when
                // the base reports no display region. Example: columns 4 to 20 and rows 0 to 10
                // give X 4, Y 0, width 16, height 10.
                if (GetDisplayRegion(out beginRow, out beginCol, out endRow, out endCol, out beginX, out beginY, out effectiveEndX, out effectiveEndY))
                {
                    return new Rectangle(beginCol, beginRow, endCol - beginCol, endRow - beginRow);
                }
                return Rectangle.Empty;
            }
        }


        #endregion

        #region 公共事件
        /// <summary>
        /// 用于外部订阅者操作时反馈车间信息
        /// </summary>
        /// <param name="curOperateType"></param>
        /// <param name="cabinetInfo"></param>
        /// <param name="cabinetGridColsandRows"></param>
        public delegate void CurrentOperateEventHandler(OperateType curOperateType,
                                                            IrRegularCabinetProperty cabinetInfo,
                                                                Size cabinetGridColsandRows);

        /// <summary>
        /// Raised after most edits with the operation type, a cabinet copy and the grid size in
        /// columns and rows.
        /// </summary>
        public event CurrentOperateEventHandler CurrentOperateEvent = null;


        /// <summary>
        /// 用于当前所选择的灯板信息
        /// </summary>
        /// <param name="ledModuleInfo"></param>
        public delegate void SelectedModuleChangedEventHandler(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> ledModuleInfo);

        /// <summary>
        /// Raised with cloned copies of the selected modules. It is raised with null when a click
        /// lands on empty space or when all modules are deleted.
        /// </summary>
        public event SelectedModuleChangedEventHandler SelectedModuleChangedEvent = null;



        #endregion



        #region 公共方法
        /// <summary>
        /// 设置箱体基本信息：长度，宽度，箱体数据组数量
        /// </summary>
        /// <param name="gridCols">箱体宽度</param>
        /// <param name="gridRows">箱体高度</param>
        /// <param name="isReservesCabinetInfo">不清空灯板信息</param>
        /// <returns>不成功返回false</returns>
        public bool SetCabinetInfo(int gridCols, int gridRows, int cabinetGroupCount, bool isReservesCabinetInfo)
        {
            // Refused for a static cabinet or for a zero width, height or group count; no state
            // changes in those cases.
            if (_isStaticCabinet)
            {
                return false;
            }
            if (gridCols == 0 || gridRows == 0 || cabinetGroupCount == 0)
            {
                return false;
            }
            // Nothing below runs unless the base grid accepts the new size.
            if (SetColumnAndRow(gridCols, gridRows))
            {
                // The palette is resized before _cabinetGroupCount changes, working only from the
                // requested count.
                if (cabinetGroupCount != _cabinetGroupCount)
                {
                    GetColorModuleConnect(cabinetGroupCount);
                }
                _gridRows = gridRows;
                _gridCols = gridCols;
                _cabinetGroupCount = cabinetGroupCount;
                // With isReservesCabinetInfo false, the modules, selection and link records are
                // replaced with empty ones and the size tooltip is hidden. With true they are
                // kept, even if the new grid is smaller than the occupied area.
                if (!isReservesCabinetInfo)
                {
                    toolTip_CabinetSize.Hide(this);
                    _curCabinetProperty = new IrRegularCabinetProperty();
                    _selectedModuleIndexList = new List<int>();
                    _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
                }
                // For kept content, drops the links to cabinet groups beyond the new count.
                DeleteRedundantConnectInfo();
                _curCabinetProperty.PhysicalDataGroupNum = cabinetGroupCount;
                // Unlocks the editing methods, which return false until a cabinet size has been
                // set or loaded.
                _isSetCabinetInfo = true;
                this.Refresh();
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 批量插入灯板到指定的箱体中，适合导入cfg内容
        /// </summary>
        /// <param name="modulesProperty">待插入的箱体灯板属性列表</param>
        /// <returns>失败返回false</returns>
        public bool AddModulesToCabinet(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> modulesProperty)
        {
            // A null list is a no-op that reports success. Otherwise the selection is replaced by
            // the modules added in this batch, so a failure can remove exactly those.
            if (modulesProperty != null)
            {
                _selectedModuleIndexList.Clear();
                foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty in modulesProperty)
                {
                    // Each module passes the single-module checks; the first rejection undoes the
                    // batch.
                    bool moduleAdded = AddModuleToCabinet(moduleProperty);
                    if (!moduleAdded)
                    {
                        // DeleteSelectedModule removes the batch modules added so far, raising its
                        // own events, and then false is returned. Modules that existed before the
                        // batch stay.
                        if (_selectedModuleIndexList.Count > 0)
                        {
                            DeleteSelectedModule();
                        }
                        return false;
                    }
                    else
                    {
                        // AddModuleToCabinet appends, so the new module is the last list entry and
                        // the selection stays in ascending order.
                        int moduleNewIndex = _curCabinetProperty.ModuleListInCabinet.Count - 1;
                        _selectedModuleIndexList.Add(moduleNewIndex);
                    }
                }
                this.Refresh();
            }
            return true;
        }


        /// <summary>
        /// 插入灯板到箱体
        /// </summary>
        /// <param name="moduleProperty">单个箱体的灯板属性</param>
        /// <returns>成功返回true，否则x返回false</returns>
        public bool AddModuleToCabinet(IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty)
        {
            // Refused when static or before a cabinet size is set.
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // Also refused: null input, zero width or height in cells, no data groups, or more
            // data groups than the cabinet has. DataGroup must lie in 1..CabinetGroupCount.
            if (moduleProperty == null || moduleProperty.PixelColInCabinet == 0 || moduleProperty.PixelRowInCabinet == 0 ||
                     moduleProperty.ModuleProperty.DataGroup == 0 || moduleProperty.ModuleProperty.DataGroup > _cabinetGroupCount)
            {
                return false;
            }
            #region 设置灯板数据组信息

            // The caller's object is cloned, and its link entries are replaced by one unlinked
            // entry per data group (groupIndex -1, connectIndex 0). Links carried by the input are
            // therefore never imported this way.
            IrRegularCabinetProperty.ModuleInIrRegularCabinet addedModule = (IrRegularCabinetProperty.ModuleInIrRegularCabinet)moduleProperty.Clone();
            addedModule.GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
            IrRegularCabinetProperty.ModuleGroupInCabinet groupInfoInCabinet = null;
            for (int i = 0; i < addedModule.ModuleProperty.DataGroup; i++)
            {
                groupInfoInCabinet = new IrRegularCabinetProperty.ModuleGroupInCabinet();
                groupInfoInCabinet.groupIndex = -1;
                groupInfoInCabinet.connectIndex = 0;
                addedModule.GroupInfoInCabinet.Add(groupInfoInCabinet);
            }
            // Appended at the end, so the module is drawn on top of any overlap and wins click hit
            // tests.
            _curCabinetProperty.ModuleListInCabinet.Add(addedModule);

            // Undo history restarts from the list that now includes the new module.
            _stateRecorder = new CabinetStateRecorder(_curCabinetProperty.ModuleListInCabinet);

            // Grows the grid if the module reaches or passes its right or bottom edge.
            RedrawEffectiveField();
            this.Refresh();


            #endregion
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.AddModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }

            return true;
        }
        /// <summary>
        /// 重新绘画箱体有效区域
        /// </summary>
        private void RedrawEffectiveField()
        {
            // Grows the grid to the occupied area when that area touches or passes an edge, and
            // never shrinks it. Example: with 64 columns, a module ending at column 70 makes the
            // grid 70 wide; one ending at exactly 64 keeps 64 but still resets the base grid.
            GetEffectiveFieldInCabinet();
            bool isNeedReset = false;
            if (_cabinetEffectiveField.Right >= _gridCols)
            {
                isNeedReset = true;
                _gridCols = _cabinetEffectiveField.Right;    
               
            }
            if (_cabinetEffectiveField.Bottom >= _gridRows)
            {
                isNeedReset = true;
                _gridRows = _cabinetEffectiveField.Bottom;
                
            }
            if (isNeedReset)
            {
                ResetColumnAndRow(_gridCols, _gridRows, false);
            }
        }

        /// <summary>
        /// 删除箱体中所选择的灯板，选中的灯板的port连线信息同时删除
        /// </summary>
        /// <returns>成功返回true，否则x返回false</returns>
        public bool DeleteSelectedModule()
        {
            // Refused when static or before a cabinet is set. With nothing selected it still
            // succeeds and raises the event.
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            // The selected modules' connections are unlinked and renumbered before the modules are
            // removed, so the remaining chain numbers stay contiguous.
            DeleteAllInfoOfSelectedModule();

            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.DeleteSeletedModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            // Undo history restarts from the list as it is after removal.
            _stateRecorder = new CabinetStateRecorder(_curCabinetProperty.ModuleListInCabinet);
            return true;
        }
        /// <summary>
        /// 删除所有灯板
        /// </summary>
        /// <returns>成功返回true，否则返回false</returns>
        public bool DeleteAllModule()
        {
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            _curCabinetProperty.ModuleListInCabinet.Clear();
            // The selection-changed event fires with null only if something was selected.
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Count > 0)
            {
                if (SelectedModuleChangedEvent != null)
                {
                    SelectedModuleChangedEvent(null);
                }
            }
            _selectedModuleIndexList = new List<int>();
            // The link records are dropped together with the modules.
            _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();

            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.DeleteAllModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            _stateRecorder = new CabinetStateRecorder(_curCabinetProperty.ModuleListInCabinet);

            return true;
        }

        /// <summary>
        /// 设置所选中灯板的排列方式(对齐)
        /// </summary>
        /// <param name="alignStyle">排列方式</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool SetAlign(AlignStyle alignStyle)
        {
            // The public overload always records an undo state.
            return SetAlign(alignStyle, true);
        }

        /// <summary>
        /// isRecordState false lets SetModuleGroupIndexFast chain alignment and spacing without
        /// separate undo entries. Fewer than two selected modules is a successful no-op.
        /// </summary>
        private bool SetAlign(AlignStyle alignStyle, bool isRecordState)
        {
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count < 2)
            {
                return true;
            }

            // Selected indices map to the live module objects, so the assignments below change the
            // cabinet directly.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> selectedModules =
                _selectedModuleIndexList.Select(index => _curCabinetProperty.ModuleListInCabinet[index]).ToList();

            if (selectedModules == null || selectedModules.Count < 1)
            {
                return false;
            }

            IrRegularCabinetProperty.ModuleInIrRegularCabinet lastModule = null;
            switch (alignStyle)
            {
                case AlignStyle.Left:

                    // Left: every selected module takes the smallest X among them.
                    int achorXInCabinetLeft = selectedModules.Min(module => module.XInCabinet);
                    selectedModules.ForEach(module => module.XInCabinet = achorXInCabinetLeft);

                    break;
                case AlignStyle.CenterV:

                    // CenterV: the anchor is the integer mean of the horizontal centres (X + width
                    // / 2). Example: A at X 0 width 10 (centre 5) and B at X 20 width 4 (centre
                    // 22) give 27 / 2 = 13, so A moves to X 8 and B to X 11.
                    int achorXInCabinetCenterV = selectedModules.Sum(item => item.XInCabinet + item.PixelColInCabinet / 2) / selectedModules.Count;
                    // The test reduces to anchor < width / 2, i.e. some module would get a
                    // negative X. In that case the anchor becomes the rightmost centre instead.
                    if (selectedModules.Any(item => item.XInCabinet + achorXInCabinetCenterV - (item.XInCabinet + item.PixelColInCabinet / 2) < 0))
                    {
                        foreach (var item in selectedModules)
                        {
                            if (null == lastModule || item.XInCabinet + item.PixelColInCabinet / 2 > lastModule.XInCabinet + lastModule.PixelColInCabinet / 2)
                            {
                                lastModule = item;
                            }
                        }
                        if (null != lastModule)
                        {
                            achorXInCabinetCenterV = lastModule.XInCabinet + lastModule.PixelColInCabinet / 2;
                        }
                    }
                    selectedModules.ForEach(module => module.XInCabinet = achorXInCabinetCenterV - module.PixelColInCabinet / 2); 
                    break;

                case AlignStyle.Right:
                    // Right: the anchor is the largest right edge, and each module is placed so
                    // its right edge meets it. Example: right edges 10 and 7 move the second
                    // module (width 4) from X 3 to X 6.
                    foreach (var item in selectedModules)
                    {
                        if (null == lastModule || (float)item.XInCabinet + item.PixelColInCabinet > (float)lastModule.XInCabinet + lastModule.PixelColInCabinet)
                        {
                            lastModule = item;
                        }
                    }
                    if (null != lastModule)
                    {
                        int achorXInCabinetRight = (int)((float)lastModule.XInCabinet + lastModule.PixelColInCabinet);
                        selectedModules.ForEach(module => module.XInCabinet = (int)((float)achorXInCabinetRight - module.PixelColInCabinet));
                    }

                    break;
                case AlignStyle.Top:
                    // Top: every module takes the smallest Y.
                    int achorYInCabinet = selectedModules.Min(module => module.YInCabinet);
                    selectedModules.ForEach(module => module.YInCabinet = achorYInCabinet);

                    break;
                case AlignStyle.CenterH:
                    // CenterH mirrors CenterV using Y and height. It also falls back to the lowest
                    // centre when a module would go above row 0.
                    int achorXInCabinetCenterH = selectedModules.Sum(item => item.YInCabinet + item.PixelRowInCabinet / 2) / selectedModules.Count;
                    if (selectedModules.Any(item => item.YInCabinet + achorXInCabinetCenterH - (item.YInCabinet + item.PixelRowInCabinet / 2) < 0))
                    {
                        foreach (var item in selectedModules)
                        {
                            if (null == lastModule || item.YInCabinet + item.PixelRowInCabinet / 2 > lastModule.YInCabinet + lastModule.PixelRowInCabinet / 2)
                            {
                                lastModule = item;
                            }
                        }
                        if (null != lastModule)
                        {
                            achorXInCabinetCenterH = lastModule.YInCabinet + lastModule.PixelRowInCabinet / 2;
                        }
                    }
                    selectedModules.ForEach(module => module.YInCabinet = achorXInCabinetCenterH - module.PixelRowInCabinet / 2); 
                    break;

                case AlignStyle.Bottom:
                    // Bottom: bottom edges are aligned to the largest Y + height.
                    foreach (var item in selectedModules)
                    {
                        if (null == lastModule || (float)item.YInCabinet + item.PixelRowInCabinet > (float)lastModule.YInCabinet + lastModule.PixelRowInCabinet)
                        {
                            lastModule = item;
                        }
                    }
                    if (null != lastModule)
                    {
                        int achorXInCabinetBottom = (int)((float)lastModule.YInCabinet + lastModule.PixelRowInCabinet);
                        selectedModules.ForEach(module => module.YInCabinet = (int)((float)achorXInCabinetBottom - module.PixelRowInCabinet));
                    }
                    break;
                default:
                    break;
            }
            // Alignment can push modules past the grid, so the grid may grow before repainting.
            RedrawEffectiveField();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            if (isRecordState)
            {
                // The state pushed holds the selected modules keyed by their list index.
                _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
            }
            return true;
        }

        /// <summary>
        /// 设置所选灯板的排列间隔方式
        /// </summary>
        /// <param name="spaceDirection">间隔方向</param>
        /// <param name="spaceStyle">间距</param>
        /// <returns>成功返回true失败返回false</returns>
        public bool SetSpace(Direction spaceDirection, SpaceStyle spaceStyle)
        {
            // The public overload always records an undo state.
            return SetSpace(spaceDirection, spaceStyle, true);
        }

        /// <summary>
        /// 设置所选灯板的排列间隔方式
        /// </summary>
        /// <param name="spaceDirection">间隔方向</param>
        /// <param name="spaceStyle">间距</param>
        /// <returns>成功返回true失败返回false</returns>
        private bool SetSpace(Direction spaceDirection, SpaceStyle spaceStyle, bool isRecordState)
        {
            // Refused when static, before a cabinet is set, or when the selection list is null.
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            if (_selectedModuleIndexList == null)
            {
                return false;
            }
            // SameSpace needs at least three modules and ClearSpace at least two; below that it is
            // a successful no-op. Other styles continue with no minimum.
            if (spaceStyle == SpaceStyle.SameSpace)
            {
                if (_selectedModuleIndexList.Count <= 2)
                {
                    return true;
                }
            }
            else if (spaceStyle == SpaceStyle.ClearSpace)
            {
                if (_selectedModuleIndexList.Count <= 1)
                {
                    return true;
                }
            }

            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> selectedModules =
                _selectedModuleIndexList.Select(index => _curCabinetProperty.ModuleListInCabinet[index]).ToList();
            switch (spaceDirection)
            {
                case Direction.Horizontal:

                    // Horizontal orders the modules by Y, then X, and restacks them downward by
                    // changing Y only; X is not touched.
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> sortedModules = selectedModules.OrderBy(module => module.YInCabinet).ThenBy(module => module.XInCabinet).ToList();
                    int space = 0;
                    if (spaceStyle == SpaceStyle.SameSpace)
                    {
                        // SameSpace takes the gap between the first two modules (never below 0)
                        // and reuses it; ClearSpace keeps 0. Example: Y 0, 6 and 20 with heights
                        // of 4 give a gap of 2, so the third module moves to 6 + 4 + 2 = 12.
                        space = Math.Max(sortedModules[1].YInCabinet - sortedModules[0].YInCabinet - sortedModules[0].PixelRowInCabinet, space);
                    }
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet lastModule = null;
                    int i = 0;
                    // With no gap the first module is the anchor. With a gap the first two stay
                    // put and placement starts at the third. Example: ClearSpace on Y 0, 6 and 20
                    // with height 4 gives 0, 4 and 8.
                    if (space == 0)
                    {
                        lastModule = sortedModules[0];
                        i = 1;
                    }
                    else
                    {
                        lastModule = sortedModules[1];
                        i = 2;
                    }
                    for (; i < sortedModules.Count; i++)
                    {
                        sortedModules[i].YInCabinet = lastModule.YInCabinet + lastModule.PixelRowInCabinet + space;
                        lastModule = sortedModules[i];
                    }

                    break;
                case Direction.Vertical:
                    // Vertical does the same along X: it orders by X, then Y, and packs the
                    // modules to the right.
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> sortedXModules = selectedModules.OrderBy(module => module.XInCabinet).ThenBy(module => module.YInCabinet).ToList();
                    int spaceH = 0;
                    if (spaceStyle == SpaceStyle.SameSpace)
                    {
                        spaceH = Math.Max(sortedXModules[1].XInCabinet - sortedXModules[0].XInCabinet - sortedXModules[0].PixelColInCabinet, spaceH);
                    }
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet lastModuleH = null;
                    int j = 0;
                    if (spaceH == 0)
                    {
                        lastModuleH = sortedXModules[0];
                        j = 1;
                    }
                    else
                    {
                        lastModuleH = sortedXModules[1];
                        j = 2;
                    }
                    for (; j < sortedXModules.Count; j++)
                    {
                        sortedXModules[j].XInCabinet = lastModuleH.XInCabinet + lastModuleH.PixelColInCabinet + spaceH;
                        lastModuleH = sortedXModules[j];
                    }

                    break;
                default:

                    break;
            }

            RedrawEffectiveField();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            if (isRecordState)
            {
                _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
            }
            return true;
        }
        /// <summary>
        /// 箱体中快速设置灯板的排列顺序
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public bool SetModuleGroupIndexFast(Direction direction, FastOpStyle style)
        {
            // Links every data group of the selected modules automatically. It needs a cabinet, a
            // chosen start group from SetCabinetCurrentGroupIndex and a non-empty selection.
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            if (!_isSetGroupIndexToConnectModule)
            {
                return false;
            }
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                return false;
            }
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> selectModules =
                _selectedModuleIndexList.Select(index => _curCabinetProperty.ModuleListInCabinet[index]).ToList();

            // Cabinet groups that the selection already uses. This query and the union below are
            // deferred, so they are evaluated only when the state is pushed at the end, against
            // the links as they are at that point.
            var groupIndexSelected = selectModules.SelectMany(item => item.GroupInfoInCabinet).Where(item => item.groupIndex != -1).Select(item => item.groupIndex).Distinct();

            // The union adds every module linked to one of those groups.
            var selectModulesUnion = selectModules.Union(_curCabinetProperty.ModuleListInCabinet.Where(item => item.GroupInfoInCabinet.Any(group => groupIndexSelected.Contains(group.groupIndex))));
            // Vertical top-aligns and then packs the selection left to right; Horizontal
            // left-aligns and then packs it top to bottom. Neither step records its own undo
            // state.
            if (direction == Direction.Vertical)
            {
                SetAlign(AlignStyle.Top, false);
                SetSpace(Direction.Vertical, SpaceStyle.ClearSpace, false);               
            }
            else
            {
                SetAlign(AlignStyle.Left, false);
                SetSpace(Direction.Horizontal, SpaceStyle.ClearSpace, false);  
            }
            // The selection's existing links are released first; CheckConnectInfo closes the gap
            // each leaves in its group's numbering.
            foreach (var ss in selectModules)
            {
                foreach (var item in ss.GroupInfoInCabinet)
                {

                    if (item.groupIndex >= 0 && item.connectIndex >= 0)
                    {
                        CheckConnectInfo(item.groupIndex, item.connectIndex);
                    }
                }
            }
            // Linking order follows position: by Y for Horizontal and by X for Vertical.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> sortedSelectModules =
                null;
            switch (direction)
            {
                case Direction.Horizontal:
                    sortedSelectModules = selectModules.OrderBy(item => item.YInCabinet).ToList();
                    break;
                case Direction.Vertical:
                    sortedSelectModules = selectModules.OrderBy(item => item.XInCabinet).ToList();
                    break;
                default:
                    break;
            }
            // The number of modules in the whole cabinet caps how many connection numbers one
            // cabinet group takes in GroupFirst.
            int physicalDataGroupCount = _curCabinetProperty.ModuleListInCabinet.Count;
            if ((FastOpStyle.GroupFirst == style))
            {
                // GroupFirst keeps one running group index for all modules, starting at the chosen
                // group, so consecutive data groups rotate across the cabinet groups.
                int dataGroupIndexInConnect = _isSetGroupIndexToConnectModule ? _groupIndexOfConnectModule : 0;
                if (null != sortedSelectModules)
                {
                    foreach (var module in sortedSelectModules)
                    {
                        foreach (var group in module.GroupInfoInCabinet)
                        {
                            ModuleConnectInfo? connectInfo = null;
                            // Tries each cabinet group at most once, wrapping to 0 after the last.
                            // A group with no entry gets a new entry with number 0; a group with
                            // fewer numbers than the cap gets the next number, which equals its
                            // current count. Example: 2 groups, start 0 and three single-group
                            // modules link as (0,0), (1,0), (0,1).
                            for (int i = 0; i < _cabinetGroupCount; i++, dataGroupIndexInConnect++)
                            {
                                if (dataGroupIndexInConnect == _cabinetGroupCount)
                                {
                                    dataGroupIndexInConnect = 0;
                                }
                                IEnumerable<ModuleConnectInfo> moduleConnectInfolist = _moduleConnectCabinetInfo.Where(item => item.CabinetGroupIndex == dataGroupIndexInConnect);
                                if (moduleConnectInfolist.Count() == 0)
                                {
                                    ModuleConnectInfo newInfo = new ModuleConnectInfo();
                                    newInfo.CabinetGroupIndex = dataGroupIndexInConnect;
                                    newInfo.ConnectNumber = new List<int>() { 0 };
                                    _moduleConnectCabinetInfo.Add(newInfo);
                                    connectInfo = newInfo;
                                    dataGroupIndexInConnect++;
                                    // The index is advanced before breaking, so the next data
                                    // group starts at the following cabinet group.
                                    break;
                                }
                                else if (moduleConnectInfolist.First().ConnectNumber.Count < physicalDataGroupCount)
                                {
                                    connectInfo = moduleConnectInfolist.First();
                                    // Adding through the struct copy updates the stored entry,
                                    // because ConnectNumber is the same list.
                                    connectInfo.Value.ConnectNumber.Add(connectInfo.Value.ConnectNumber.Count);
                                    dataGroupIndexInConnect++;
                                    break;
                                }
                            }
                            if (connectInfo.HasValue)
                            {
                                group.groupIndex = connectInfo.Value.CabinetGroupIndex;
                                // The number just added is the last one in the list, so Last() is
                                // this data group's connection number.
                                group.connectIndex = (byte)connectInfo.Value.ConnectNumber.Last();
                            }
                            else
                            {
                                // Reached when every cabinet group already holds as many numbers
                                // as the cap allows, so nothing was assigned.
                                throw new Exception("获取到空的连接关系");
                            }
                        }
                    }
                }
            }
            else if (FastOpStyle.ModuleFirst == style)
            {
                if (null != sortedSelectModules)
                {
                    foreach (var module in sortedSelectModules)
                    {
                        // ModuleFirst restarts each module at the chosen group, so data group i
                        // goes to cabinet group start + i, wrapping. Example: with start 1 of 3
                        // groups, a module's two data groups link to groups 1 and 2. No cap
                        // applies in this branch.
                        int dataGroupIndexInConnect = _isSetGroupIndexToConnectModule ? _groupIndexOfConnectModule : 0;
                        for (int i = 0; i < module.ModuleProperty.DataGroup; i++)
                        {
                            if (dataGroupIndexInConnect == _cabinetGroupCount)
                            {
                                dataGroupIndexInConnect = 0;
                            }
                            IEnumerable<ModuleConnectInfo> moduleConnectInfolist = _moduleConnectCabinetInfo.Where(item => item.CabinetGroupIndex == dataGroupIndexInConnect);
                            ModuleConnectInfo? connectInfo = null;
                            if (moduleConnectInfolist.Count() == 0)
                            {
                                ModuleConnectInfo newInfo = new ModuleConnectInfo();
                                newInfo.CabinetGroupIndex = dataGroupIndexInConnect;
                                newInfo.ConnectNumber = new List<int>() { 0 };
                                _moduleConnectCabinetInfo.Add(newInfo);
                                connectInfo = newInfo;
                            }
                            else
                            {
                                connectInfo = moduleConnectInfolist.First();
                                connectInfo.Value.ConnectNumber.Add(connectInfo.Value.ConnectNumber.Count);

                            }
                            // The wrap is checked at the top of the next pass, so the index may
                            // briefly equal the group count.
                            dataGroupIndexInConnect++;
                            if (connectInfo.HasValue)
                            {
                                module.GroupInfoInCabinet[i].groupIndex = connectInfo.Value.CabinetGroupIndex;
                                module.GroupInfoInCabinet[i].connectIndex = (byte)connectInfo.Value.ConnectNumber.Last();
                            }
                            else
                            {
                                throw new Exception("获取到空的连接关系");
                            }
                        }

                    }
                }
            }
            // One undo state covers the whole operation, keyed by each module's current list
            // index.
            _stateRecorder.PushNewState(selectModulesUnion.ToDictionary(item => _curCabinetProperty.ModuleListInCabinet.IndexOf(item), item => item));
            this.Refresh();
            return true;
        }

        /// <summary>
        /// 设置下一次箱体数据连接组号(自动+1)
        /// </summary>
        /// <param name="groupIndexOfCabinet">箱体数据组编号</param>
        /// <returns></returns>
        public bool SetCabinetCurrentGroupIndex(int groupIndexOfCabinet)
        {
            // Chooses the cabinet group that double clicks and SetModuleGroupIndexFast link to.
            // Indices at or above the group count are refused.
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            if (groupIndexOfCabinet >= _cabinetGroupCount)
            {
                return false;
            }
            _groupIndexOfConnectModule = groupIndexOfCabinet;
            // Nothing in this class sets this flag back to false. It turns on double-click
            // linking.
            _isSetGroupIndexToConnectModule = true;
            return true;
        }

        /// <summary>
        /// 判断当前箱体数据连接组是否已经有箱体连接信息
        /// </summary>
        /// <param name="groupIndexOfCabinet">附加的箱体数据组号</param>
        /// <returns>如果箱体已经有连接信息返回true，否则返回false</returns>
        public bool DetectIsConnectGroupByIndex(int groupIndexOfCabinet)
        {
            // Linear scan of the link records; false for a null list or when no entry has that
            // index.
            if (_moduleConnectCabinetInfo != null)
            {
                for (int i = 0; i < _moduleConnectCabinetInfo.Count; i++)
                {
                    if (_moduleConnectCabinetInfo[i].CabinetGroupIndex == groupIndexOfCabinet)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 撤销上一次状态改变
        /// </summary>
        /// <returns></returns>
        public bool UndoLastOperation()
        {
            // Refused when static or before a cabinet is set. With no modules or no recorder it
            // reports success without changing anything.
            if (this._isStaticCabinet)
            {
                return false;
            }
            if (_isSetCabinetInfo == false)
            {
                return false;
            }
            if (_curCabinetProperty.ModuleListInCabinet == null || _curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }
            if (_stateRecorder == null)
            {
                return true;
            }
            // The link list is passed by ref, so the recorder can replace it as well as restore
            // the modules in the live list.
            _stateRecorder.Undo(_curCabinetProperty.ModuleListInCabinet, ref _moduleConnectCabinetInfo);
            _selectedModuleInfo = new SelectedModuleGroupInfo();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                // Undo and redo both report OperateType.UndoConnect, and both clear the group
                // highlight before repainting.
                CurrentOperateEvent(OperateType.UndoConnect, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            return true;
        }
        /// <summary>
        /// 恢复上一次状态
        /// </summary>
        /// <returns></returns>
        public bool RedoOperation()
        {
            if (this._isStaticCabinet)
            {
                return false;
            }
            if (_isSetCabinetInfo == false)
            {
                return false;
            }
            if (_curCabinetProperty.ModuleListInCabinet == null || _curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }
            if (_stateRecorder == null)
            {
                return true;
            }
            // Mirrors UndoLastOperation, stepping forward in the recorder's history instead of
            // back.
            _stateRecorder.Redo(_curCabinetProperty.ModuleListInCabinet, ref _moduleConnectCabinetInfo);
            _selectedModuleInfo = new SelectedModuleGroupInfo();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.UndoConnect, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            return true;
        }

        /// <summary>
        /// 清空箱体中灯板属于某箱体数据组内的所有灯板连接信息
        /// </summary>
        /// <param name="groupIndexOfCabinet"></param>
        /// <returns></returns>
        public bool ClearModuleConnectionOfCabinetGroup(int groupIndexOfCabinet)
        {
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // Valid group indices are 0 to CabinetGroupCount - 1. An empty cabinet succeeds
            // without change.
            if (groupIndexOfCabinet < 0 || groupIndexOfCabinet >= _cabinetGroupCount)
            {
                return false;
            }
            if (_curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }
            // The modules linked to the group are collected by list index before the links are
            // cleared; they are pushed as the new undo state after the change.
            Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules = _curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { item, index }).Where(item => item.item.GroupInfoInCabinet.Any(group => group.groupIndex == groupIndexOfCabinet)).ToDictionary(item => item.index, item => item.item);
            DeleteConnectionInCabinetGroup(groupIndexOfCabinet);
            this.Refresh();

            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.ClearModuleConnectionOfCabinetGroup, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            _stateRecorder.PushNewState(modules);
            return true;
        }

        /// <summary>
        /// 清空箱体中的所有连线信息
        /// </summary>
        /// <returns></returns>
        public bool ClearAllConnection()
        {
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // Same pattern across all groups: every module with any link is collected, all links
            // are cleared, then the collection is pushed.
            Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> modules = _curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { item, index }).Where(item => item.item.GroupInfoInCabinet.Any(group => group.groupIndex != -1)).ToDictionary(item => item.index, item => item.item);
            ClearAllConnectionInCabinet();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.ClearAllConnection, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            _stateRecorder.PushNewState(modules);
            return true;
        }
        /// <summary>
        /// 清空所有所选中的灯板信息
        /// </summary>
        /// <returns></returns>
        public bool ClearSelectedModuleConnection()
        {
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                return true;
            }
            // Unlinks every data group of each selected module and renumbers the remaining links;
            // the modules stay in place.
            CheckConnectCountOnDeleteModule();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.ClearSelectedModuleConnection, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            return true;
        }

        /// <summary>
        /// 获取所选中灯板的信息
        /// </summary>
        /// <param name="moduleInfoList">灯板属性列表</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool GetSelectedModuleInfo(out List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfoList)
        {
            // A list object is assigned first, so the out value is non-null even when false is
            // returned because no cabinet is set.
            moduleInfoList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            int moduleIndex = 0;
            IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInfo = null;
            for (int i = 0; i < _selectedModuleIndexList.Count; i++)
            {
                if (i > _curCabinetProperty.ModuleListInCabinet.Count)
                {
                    continue;
                }
                moduleIndex = _selectedModuleIndexList[i];
                moduleInfo = _curCabinetProperty.ModuleListInCabinet[moduleIndex];
                // The cell size is copied into the live module's ModuleProperty before cloning, so
                // the copy reports the placed size.
                moduleInfo.ModuleProperty.ModulePixelCols = moduleInfo.PixelColInCabinet;
                moduleInfo.ModuleProperty.ModulePixelRows = moduleInfo.PixelRowInCabinet;
                moduleInfoList.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)moduleInfo.Clone());
            }

            // An empty selection is reported as a null list together with true.
            if (moduleInfoList.Count == 0)
            {
                moduleInfoList = null;
                return true;
            }
            return true;
        }

        /// <summary>
        /// 加载箱体配置文件
        /// </summary>
        /// <param name="cabinetInfo">箱体信息</param>
        /// <returns></returns>
        public bool LoadCabinetInfo(IrRegularCabinetProperty cabinetInfo)
        {
            if (cabinetInfo == null)
            {
                return false;
            }

            // The cabinet's own width and height serve as the minimum drawing field.
            if (cabinetInfo.Width <= 0 || cabinetInfo.Height <= 0 || cabinetInfo.PhysicalDataGroupNum <= 0)
            {
                return false;
            }

            return LoadDrawFieldCabinetInfo(cabinetInfo, cabinetInfo.Width, cabinetInfo.Height);
        }

        /// <summary>
        /// 在设定的最大绘制范围时加载配置文件，PC端调用
        /// </summary>
        /// <param name="cabinetInfo"></param>
        /// <param name="gridCols"></param>
        /// <param name="gridRows"></param>
        /// <returns></returns>
        public bool LoadDrawFieldCabinetInfo(IrRegularCabinetProperty cabinetInfo, int gridCols, int gridRows)
        {
            if (cabinetInfo == null)
            {
                return false;
            }
            if (cabinetInfo.PhysicalDataGroupNum <= 0)
            {
                return false;
            }
            // Any module with no data groups, or with zero or negative size, rejects the whole
            // load before anything changes.
            for (int i = 0; i < cabinetInfo.ModuleListInCabinet.Count;i++ )
            {
                if (cabinetInfo.ModuleListInCabinet[i].ModuleProperty.DataGroup <= 0 || cabinetInfo.ModuleListInCabinet[i].PixelColInCabinet <= 0 || cabinetInfo.ModuleListInCabinet[i].PixelRowInCabinet <= 0)
                {
                    return false;
                }
            }
            // The grid takes the larger of the cabinet size and the requested field in each
            // direction. Example: a 32 by 16 cabinet loaded into a 64 by 64 field gives a 64 by 64
            // grid.
            int maxGridRows = Math.Max(cabinetInfo.Height, gridRows);
            int maxGridCols = Math.Max(cabinetInfo.Width, gridCols);
            if (SetColumnAndRow(maxGridCols, maxGridRows))
            {
                // The control keeps a clone rather than the caller's object.
                this._curCabinetProperty = (IrRegularCabinetProperty)cabinetInfo.Clone();
                if (this._cabinetGroupCount != cabinetInfo.PhysicalDataGroupNum)
                {
                    GetColorModuleConnect(cabinetInfo.PhysicalDataGroupNum);
                }
                _gridRows = maxGridRows;
                _gridCols = maxGridCols;
                _cabinetGroupCount = cabinetInfo.PhysicalDataGroupNum;

                // Selection and link records start empty; the link list is then derived from the
                // groupIndex and connectIndex values stored on the loaded modules.
                _selectedModuleIndexList = new List<int>();
                _moduleConnectCabinetInfo = new List<ModuleConnectInfo>(); 
                GetModuleConnectInfoInLoadCabinet(_curCabinetProperty);
                _isSetCabinetInfo = true;
                this.Refresh();
                if (CurrentOperateEvent != null)
                {
                    CurrentOperateEvent(OperateType.LoadCabinetInfo,
                                                    (IrRegularCabinetProperty)_curCabinetProperty.Clone(),
                                                                                        new Size(_gridCols, _gridRows));
                }
                // Pushes every module, keyed by list index, as a state; the recorder itself is not
                // recreated here.
                _stateRecorder.PushNewState(_curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { item, index }).ToDictionary(item => item.index, item => item.item));
                return true;

            }
            return false;

        }

        /// <summary>
        /// 根据像素点获取其在箱体中的列与行
        /// </summary>
        /// <param name="pixelX">X像素值</param>
        /// <param name="pixelY">Y像素值</param>
        /// <param name="colInCabinet">箱体中的列</param>
        /// <param name="rowInCabinet">箱体中的行</param>
        /// <returns>在可显示区域内返回true，否则返回false</returns>
        public bool GetRowAndColInCabinet(int pixelX, int pixelY, out int colInCabinet, out int rowInCabinet)
        {
            // The outputs stay -1 when the point misses. A point outside the whole grid's pixel
            // area also clears the selection and the group highlight, so this lookup has side
            // effects.
            colInCabinet = -1;
            rowInCabinet = -1;
            if (pixelX > ModuleWidth * _gridCols || pixelY > ModuleHeight * _gridRows || pixelY < 0 || pixelX < 0)
            {
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }
            // The cell lookup is done by the base grid; the row and column it writes remain the
            // outputs even if false is returned below.
            if (!GetRowColumnIndexFromXY(pixelX, pixelY, out rowInCabinet, out colInCabinet))
            {
                return false;
            }
            float displayLeft, displayTop, effectiveRightDisp, effectiveBottomDisp;
            // Also caches the visible range in the _grid fields, clamped to the last row and
            // column.
            if (!GetDisplayRegion(out _gridBegRow, out _gridBegCol, out _gridEndRow, out _gridEndCol,
                out displayLeft, out displayTop, out effectiveRightDisp, out effectiveBottomDisp))
            {
                return false;
            }
            _gridEndRow = Math.Min(_gridEndRow, _gridRows - 1);
            _gridEndCol = Math.Min(_gridEndCol, _gridCols - 1);
            // During a drag any cell inside the grid counts, so modules can be dragged past the
            // visible range.
            if (_leftMouseOperation == MouseOperationType.MoveModule)
            {
                return true;
            }
            // Otherwise the cell must lie in the visible range, with both ends inclusive.
            if (colInCabinet >= _gridBegCol && colInCabinet <= _gridEndCol && rowInCabinet >= _gridBegRow && rowInCabinet <= _gridEndRow)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 绘制箱体内灯板分布图
        /// </summary>
        /// <param name="drawGraphic"></param>
        private void DrawModuleInCabinet(Graphics drawGraphic)
        {
            // Nothing is drawn for an empty cabinet, not even the dashed outline.
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return;
            }
            int beginRow, beginCol, endRow, endCol;
            float beginX, beginY, effectiveEndX, effectiveEndY;
            if (!GetDisplayRegion(out beginRow, out beginCol, out endRow, out endCol, out beginX, out beginY, out effectiveEndX, out effectiveEndY))
            {
                return;
            }
            // List order is paint order, so later modules cover earlier ones where they overlap.
            for (int moduleIndex = 0; moduleIndex < _curCabinetProperty.ModuleListInCabinet.Count; moduleIndex++)
            {
                DrawOneModule(drawGraphic, moduleIndex, beginCol, beginRow, beginX, beginY);
            }
            GetEffectiveFieldInCabinet();
            // Converts the occupied area from cells to pixels relative to the first visible cell.
            // Example: with 10-pixel cells and first visible column 0, an area at X 2 that is 8
            // wide becomes a rectangle from x 20, 80 pixels wide, plus the left offset.
            int effectiveFieldBeginX = (_cabinetEffectiveField.X - beginCol) * ModuleWidth + (int)beginX;
            int effectiveFieldBeginY = (_cabinetEffectiveField.Y - beginRow) * ModuleHeight + (int)beginY;
            int effectiveFieldWidth = _cabinetEffectiveField.Width * ModuleWidth;
            int effectiveFieldHeight = _cabinetEffectiveField.Height * ModuleHeight;
            _effectiveFieldInCabinetPen.DashStyle = DashStyle.Dash;
            drawGraphic.DrawRectangle(_effectiveFieldInCabinetPen, effectiveFieldBeginX, effectiveFieldBeginY, effectiveFieldWidth, effectiveFieldHeight);
            // The size tooltip shows only while a mouse button is held, for example during a drag.
            if (_isLeftMouseUp == true)
            {
                toolTip_CabinetSize.Hide(this);
                return;
            }
            // Shown only when the area is non-empty and its bottom-right cell corner lies within
            // the visible columns and rows.
            if (effectiveFieldWidth != 0 && effectiveFieldHeight != 0 && _cabinetEffectiveField.Width + _cabinetEffectiveField.X >= beginCol && _cabinetEffectiveField.Width + _cabinetEffectiveField.X <= endCol && _cabinetEffectiveField.Height + _cabinetEffectiveField.Y >= beginRow && _cabinetEffectiveField.Height + _cabinetEffectiveField.Y <= endRow)
            {          
                string msgWidthHeightIndex = "(W, H):(" + _cabinetEffectiveField.Width.ToString() + "," + _cabinetEffectiveField.Height.ToString() + ")";
                toolTip_CabinetSize.Show(msgWidthHeightIndex, this, effectiveFieldBeginX + effectiveFieldWidth, effectiveFieldHeight + effectiveFieldBeginY);
            }
            else//避免弹出其他提示窗体会挡住箱体长宽
            {
                toolTip_CabinetSize.Hide(this);
            }
        }

        /// <summary>
        /// 绘制单块灯板
        /// </summary>
        /// <param name="drawGraphic">画图形状的对象</param>
        /// <param name="moduleIndex">需要画的灯板在箱体灯板列表中的编号</param>
        /// <param name="beginCol">显示区域起始列</param>
        /// <param name="beginRow">显示区域起始行</param>
        /// <param name="beginX">显示区域起始列的左上角核心点</param>
        /// <param name="beginY">显示区域起始行的左上角核心点</param>
        private void DrawOneModule(Graphics drawGraphic, int moduleIndex, int beginCol, int beginRow, float beginX, float beginY)
        {
            // Cell position to pixels: (X - beginCol) * ModuleWidth + beginX. Example: with
            // 10-pixel cells, beginCol 0 and beginX 0, a module at X 3 that is four cells wide
            // spans x 30 to 70.
            int moduleBeginX = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet - beginCol) * ModuleWidth + (int)beginX;
            int moduleBeginY = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet - beginRow) * ModuleHeight + (int)beginY;
            int moduleDrawWidth = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelColInCabinet * ModuleWidth;
            int moduleDrawHeight = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelRowInCabinet * ModuleHeight;

            System.Diagnostics.Trace.WriteLine("灯板" + moduleIndex.ToString() + "的实际X:" + _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet.ToString() + "-- 实际Y:" + _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet.ToString());

            // Selected modules get the selection fill and the others the normal fill. The fill is
            // drawn first, so grid lines and labels stay visible on it.
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Contains(moduleIndex))
            {
                drawGraphic.FillRectangle(_selectModuleBrush, new RectangleF(moduleBeginX, moduleBeginY, moduleDrawWidth, moduleDrawHeight));
            }
            else
            {
                drawGraphic.FillRectangle(_moduleBackBrush, new RectangleF(moduleBeginX, moduleBeginY, moduleDrawWidth, moduleDrawHeight));
            }
            IrRegularCabinetProperty.ModuleInIrRegularCabinet tmpModulePro = _curCabinetProperty.ModuleListInCabinet[moduleIndex];
            // Recomputes the per-group band sizes if they are missing or inconsistent and writes
            // the module back. The hit tests elsewhere read these sizes.
            CaculateRowsAndColsOfModuleGroup(ref tmpModulePro);
            _curCabinetProperty.ModuleListInCabinet[moduleIndex] = tmpModulePro;
            // The clicked data group band is highlighted only while the button is up, and only on
            // the module object it belongs to.
            if (_selectedModuleInfo.Module != null && _selectedModuleInfo.SelectedGroupIndex != -1)
            {
                if (_selectedModuleInfo.Module == _curCabinetProperty.ModuleListInCabinet[moduleIndex])
                {
                    if (_isLeftMouseUp)
                    {
                        int groupBeginX = (_selectedModuleInfo.SelectedBeginCol - beginCol) * ModuleWidth + (int)beginX;
                        int groupBeginY = (_selectedModuleInfo.SelectedBeginRow - beginRow) * ModuleHeight + (int)beginY;
                        int groupWidth = (_selectedModuleInfo.SelectedEndCol - _selectedModuleInfo.SelectedBeginCol) * ModuleWidth;
                        int groupHeight = (_selectedModuleInfo.SelectedEndRow - _selectedModuleInfo.SelectedBeginRow) * ModuleHeight;

                        drawGraphic.FillRectangle(_selectedGroupBrush, new RectangleF(groupBeginX, groupBeginY, groupWidth, groupHeight));
                    }
                }
            }
            // One vertical line per column start and one horizontal line per row start. The right
            // and bottom edges come from the border drawn later.
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelColInCabinet; i++)
            {
                drawGraphic.DrawLine(_moduleGridLinePen, (ModuleWidth * (i) + moduleBeginX), moduleBeginY, (ModuleWidth * (i) + moduleBeginX), moduleDrawHeight + moduleBeginY);
            }
            for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelRowInCabinet; j++)
            {
                drawGraphic.DrawLine(_moduleGridLinePen, moduleBeginX, (ModuleHeight * j + moduleBeginY), moduleDrawWidth + moduleBeginX, (ModuleHeight * j + moduleBeginY));
            }


            #region 绘制灯板中各类数据组信息
            int tmpX = 0;

            int tmpY = 0;

            int tmpModuleBeginX = moduleBeginX;
            int tmpModuleBeginY = moduleBeginY;

            //绘制灯板中数据组间隔约定
            Pen tmpPen = _moduleDataGroupLinePen;

            //绘制灯板中的所有数据组分割线
            for (int groupIdx = 0; groupIdx < _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataGroup; groupIdx++)
            {
                // Each pass records where the current band starts and computes where the next one
                // begins from RowsCtrlByDataGroup. The first band starts at the module edge, so no
                // line is drawn for it. Example: horizontal bands of 3, 3 and 4 rows at pixel y 50
                // with 10-pixel cells put separator lines at 80 and 110.
                if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataDirectType == DataDirectionType.Horizontal)
                {
                    tmpX = moduleBeginX;
                    tmpY = tmpModuleBeginY;
                    tmpModuleBeginX = moduleDrawWidth + moduleBeginX;
                    tmpModuleBeginY = _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.RowsCtrlByDataGroup[groupIdx] * ModuleHeight + tmpY;
                    if (groupIdx <= 0)
                    {
                        continue;
                    }
                    drawGraphic.DrawLine(tmpPen, tmpX, tmpY, tmpModuleBeginX, tmpY);
                }
                else if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataDirectType == DataDirectionType.Vertical)
                {
                    // With vertical data direction the bands are column spans and the separators
                    // are vertical lines.
                    tmpX = tmpModuleBeginX;
                    tmpY = moduleBeginY;
                    tmpModuleBeginY = moduleDrawHeight + moduleBeginY;
                    tmpModuleBeginX = _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.RowsCtrlByDataGroup[groupIdx] * ModuleWidth + tmpX;
                    if (groupIdx <= 0)
                    {
                        continue;
                    }
                    drawGraphic.DrawLine(tmpPen, tmpX, tmpY, tmpX, tmpModuleBeginY);
                }
            }
            #endregion
            System.Diagnostics.Trace.WriteLine("绘制箱体中的灯板，选中灯板数量为：" + _selectedModuleIndexList.Count.ToString());
            // The border is drawn after the fills and grid lines so it sits on top; selected
            // modules use the selection pen.
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Contains(moduleIndex))
            {
                #region 绘制灯板边框
                drawGraphic.DrawRectangle(_selectedModuleBorderLinePen, moduleBeginX, moduleBeginY, moduleDrawWidth, moduleDrawHeight);
                #endregion
            }
            else
            {
                drawGraphic.DrawRectangle(_moduleBorderLinePen, moduleBeginX, moduleBeginY, moduleDrawWidth, moduleDrawHeight);

            }

            // Connection labels are drawn last, so they overlay everything else on the module.
            DrawNumberOfModule(drawGraphic, _curCabinetProperty.ModuleListInCabinet[moduleIndex]);

        }

        /// <summary>
        /// 获取箱体箱体中有效实际显示屏体区域
        /// </summary>
        private void GetEffectiveFieldInCabinet()
        {
            // Computes the bounding box of all modules in cells; the first module seeds the minima
            // and maxima, and an empty cabinet yields an empty rectangle at 0,0. Example: a 4 by 4
            // module at 2,3 and a 2 by 5 module at 8,1 give X 2, Y 1, width 8, height 6.
            int minX = 0;
            int minY = 0;
            int maxWidth = 0;
            int maxHeight = 0;
            _cabinetEffectiveField = new Rectangle(0, 0, 0, 0);
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                if (i == 0)
                {
                    minX = _curCabinetProperty.ModuleListInCabinet[i].XInCabinet;
                    minY = _curCabinetProperty.ModuleListInCabinet[i].YInCabinet;
                    maxWidth = _curCabinetProperty.ModuleListInCabinet[i].PixelColInCabinet + minX;
                    maxHeight = _curCabinetProperty.ModuleListInCabinet[i].PixelRowInCabinet + minY;
                }
                else
                {
                    minX = Math.Min(minX, _curCabinetProperty.ModuleListInCabinet[i].XInCabinet);
                    minY = Math.Min(minY, _curCabinetProperty.ModuleListInCabinet[i].YInCabinet);
                    maxWidth = Math.Max(maxWidth, _curCabinetProperty.ModuleListInCabinet[i].XInCabinet + _curCabinetProperty.ModuleListInCabinet[i].PixelColInCabinet);
                    maxHeight = Math.Max(maxHeight, _curCabinetProperty.ModuleListInCabinet[i].YInCabinet + _curCabinetProperty.ModuleListInCabinet[i].PixelRowInCabinet);
                }
            }
            _cabinetEffectiveField = new Rectangle(minX, minY, maxWidth - minX, maxHeight - minY);
        }

        /// <summary>
        /// 根据选中灯板的索引，获取灯板信息
        /// </summary>
        /// <param name="moduleList"></param>
        /// <returns></returns>
        private void GetSelectedModuleInfoList(out List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList)
        {
            // Clones the selected modules, in selection order, for the selection-changed event.
            moduleList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            GetMaoduleRectInCabinet();
            for (int i = 0; i < _selectedModuleIndexList.Count; i++)
            {
                moduleList.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)_curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].Clone());
            }
        }

        /// <summary>
        /// 获取箱体内真实的灯板属性
        /// </summary>
        /// <returns></returns>
        private IrRegularCabinetProperty GetMaoduleRectInCabinet()
        {
            // Null when there is no cabinet or no module list.
            if (this._curCabinetProperty == null || this._curCabinetProperty.ModuleListInCabinet == null)
            {
                return null;
            }
            IrRegularCabinetProperty outInfo = (IrRegularCabinetProperty)this._curCabinetProperty.Clone();
            // Shifts each module so the occupied area starts at 0,0, using that area as last
            // computed rather than recomputing it. Example: an area at X 2, Y 1 turns a module at
            // 5,3 into 3,2. The placed cell size is also copied into ModuleProperty.
            for (int i = 0; i < outInfo.ModuleListInCabinet.Count; i++)
            {
                outInfo.ModuleListInCabinet[i].XInCabinet -= _cabinetEffectiveField.X;
                outInfo.ModuleListInCabinet[i].YInCabinet -= _cabinetEffectiveField.Y;
                outInfo.ModuleListInCabinet[i].ModuleProperty.ModulePixelCols = outInfo.ModuleListInCabinet[i].PixelColInCabinet;
                outInfo.ModuleListInCabinet[i].ModuleProperty.ModulePixelRows = outInfo.ModuleListInCabinet[i].PixelRowInCabinet;
            }
            // Returns a further clone of the shifted copy.
            return (IrRegularCabinetProperty)outInfo.Clone();

        }


        /// <summary>
        /// 根据箱体数据组总数量得到所有物理数据组的连接显示色彩
        /// </summary>
        /// <param name="groupCountInCabinet">箱体数据组总数量</param>
        private void GetColorModuleConnect(int groupCountInCabinet)
        {
            // Resizes the palette to exactly one colour per cabinet group.
            Color[] cacheBackColor = null;
            // When there are more colours than groups, the extra colours are cut off and lost; a
            // later increase derives new colours instead of restoring them.
            if (this._connectColorPerGroup.Length > groupCountInCabinet)
            {
                Color[] backColorPerGroup = new Color[groupCountInCabinet];
                Array.Copy(this._connectColorPerGroup, backColorPerGroup, groupCountInCabinet);
                this._connectColorPerGroup = backColorPerGroup;
            }
            else
            {
                cacheBackColor = this._connectColorPerGroup;
                this._connectColorPerGroup = new Color[groupCountInCabinet];
                // Existing colours are kept in order. Each new colour is derived from the previous
                // one: 35 is added to red while red is below 220, else to green, else to blue, and
                // once all three are 220 or more it restarts at a fixed grey. Example: after
                // Fuchsia (255, 0, 255) come (255, 35, 255) and (255, 70, 255).
                for (int i = 0; i < groupCountInCabinet; i++)
                {
                    if (i < cacheBackColor.Length)
                    {
                        this._connectColorPerGroup[i] = cacheBackColor[i];
                    }
                    else
                    {
                        int _r = this._connectColorPerGroup[i - 1].R;
                        int _g = this._connectColorPerGroup[i - 1].G;
                        int _b = this._connectColorPerGroup[i - 1].B;
                        if (_r < 220)
                        {
                            _r += 35;
                        }
                        else if (_g < 220)
                        {
                            _g += 35;
                        }
                        else if (_b < 220)
                        {
                            _b += 35;
                        }
                        else
                        {
                            _r = 135;
                            _g = 130;
                            _b = 125;
                        }
                        this._connectColorPerGroup[i] = Color.FromArgb(_r, _g, _b);
                    }
                }
            }

        }

        /// <summary>
        /// 在加载箱体配置文件之前，计算当前连接信息中都存在哪些物理数据组路数
        /// </summary>
        /// <param name="cabinetInfo">箱体配置文件</param>
        private void GetModuleConnectInfoInLoadCabinet(IrRegularCabinetProperty cabinetInfo)
        {
            // Rebuilds the per-group link records from the links stored on the loaded modules,
            // adding to whatever list exists; the loader empties that list first.
            if (cabinetInfo.ModuleListInCabinet == null)
            {
                return;
            }
            if (_moduleConnectCabinetInfo == null)
            {
                _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
            }
            for (int i = 0; i < cabinetInfo.ModuleListInCabinet.Count; i++)
            {
                for (int j = 0; j < cabinetInfo.ModuleListInCabinet[i].ModuleProperty.DataGroup; j++)
                {
                    //可能存在有第一次连接的数据组都没有连接色的情况出现（从那一个灯板开始连)
                    if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex == -1)
                    {
                        continue;
                    }
                    _isSaveConnectInfo = false;
                    // The first linked data group found seeds the list with its group and number.
                    if (_moduleConnectCabinetInfo.Count == 0)
                    {
                        ModuleConnectInfo tmpInfo = new ModuleConnectInfo();
                        tmpInfo.ConnectNumber = new List<int>();
                        tmpInfo.ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex);

                        tmpInfo.CabinetGroupIndex = cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;

                        _moduleConnectCabinetInfo.Add(tmpInfo);
                        _isSaveConnectInfo = true;
                        continue;
                    }
                    else
                    {
                        // Finds the entry for this data group's cabinet group. A non-matching
                        // entry leaves the flag false and the search continues.
                        for (int k = 0; k < _moduleConnectCabinetInfo.Count; k++)
                        {
                            if (_moduleConnectCabinetInfo[k].CabinetGroupIndex != cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex)
                            {
                                _isSaveConnectInfo = false;
                                continue;
                            }
                            if (_moduleConnectCabinetInfo[k].ConnectNumber == null || _moduleConnectCabinetInfo[k].ConnectNumber.Count == 0)
                            {
                                _moduleConnectCabinetInfo[k].ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex);
                                _isSaveConnectInfo = true;
                                break;
                            }
                            // Places the number into the matching entry: appended when it is
                            // greater than the last value, inserted between two neighbours that
                            // straddle it, otherwise inserted just before the last element.
                            // Example: [0, 2] with 1 becomes [0, 1, 2]; with 3 it becomes [0, 2,
                            // 3].
                            for (int l = 0; l < _moduleConnectCabinetInfo[k].ConnectNumber.Count; l++)
                            {
                                if (l == _moduleConnectCabinetInfo[k].ConnectNumber.Count - 1)
                                {
                                    if (_moduleConnectCabinetInfo[k].ConnectNumber[l] < cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex)
                                    {
                                        _moduleConnectCabinetInfo[k].ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex);
                                        _isSaveConnectInfo = true;
                                        break;
                                    }
                                    else
                                    {
                                        _moduleConnectCabinetInfo[k].ConnectNumber.Insert(l, cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex);
                                        _isSaveConnectInfo = true;
                                        break;
                                    }

                                }
                                else
                                {
                                    if (((_moduleConnectCabinetInfo[k].ConnectNumber[l] < cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex) &&
                       (_moduleConnectCabinetInfo[k].ConnectNumber[l + 1] > cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex)))
                                    {
                                        _moduleConnectCabinetInfo[k].ConnectNumber.Insert(l + 1, cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex);
                                        _isSaveConnectInfo = true;
                                        break;
                                    }
                                }
                            }

                            // Stops after the first matching entry, so only the first entry for a
                            // cabinet group is extended.
                            break;
                        }

                        // No matching entry was found, so a new record is started for this cabinet
                        // group.
                        if (!_isSaveConnectInfo)
                        {
                            ModuleConnectInfo tmpInfo = new ModuleConnectInfo();
                            tmpInfo.ConnectNumber = new List<int>();
                            tmpInfo.ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex);
                            tmpInfo.CabinetGroupIndex = cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex;
                            _moduleConnectCabinetInfo.Add(tmpInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 左键单击时获得鼠标落下点的灯板组的信息
        /// </summary>
        /// <param name="pixelX">X像素值</param>
        /// <param name="pixelY">Y像素值</param>
        /// <returns>获取灯板信息成功返回true，否则返回false</returns>
        private bool GetSelectedModuleInfoOfMouse(int pixelX, int pixelY)
        {
            // Hit test for a left click: it picks the module under the pointer, records the data
            // group band under it for highlighting, and decides the new selection. It returns
            // false for an empty cabinet, for a point outside the visible cells and for a miss;
            // the last two also clear the selection and the highlight.
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return false;
            }
            int colInCabinet = 0;
            int rowInCabinet = 0;
            if (!GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {
                System.Diagnostics.Trace.WriteLine("获取灯板信息失败************************");
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }
            int beginRow, beginCol, endRow, endCol;
            float beginX, beginY, effectiveEndX, effectiveEndY;
            if (!GetDisplayRegion(out beginRow, out beginCol, out endRow, out endCol, out beginX, out beginY, out effectiveEndX, out effectiveEndY))
            {
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }
            List<int> tmpSelectedModules = new List<int>();
            //按顺序逐个判断箱体灯板列表中的灯板，是否符合被选中的条件
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                // Each module's pixel rectangle, edges inclusive, is tested against the pointer.
                int moduleBeginX = (_curCabinetProperty.ModuleListInCabinet[i].XInCabinet - beginCol) * ModuleWidth + (int)beginX;
                int moduleBeginY = (_curCabinetProperty.ModuleListInCabinet[i].YInCabinet - beginRow) * ModuleHeight + (int)beginY;
                int moduleEndX = _curCabinetProperty.ModuleListInCabinet[i].PixelColInCabinet * ModuleWidth + moduleBeginX;
                int moduleEndY = _curCabinetProperty.ModuleListInCabinet[i].PixelRowInCabinet * ModuleHeight + moduleBeginY;

                if (pixelX >= moduleBeginX && pixelX <= moduleEndX && pixelY >= moduleBeginY && pixelY <= moduleEndY)
                {
                    int colBeginInCabinet = 0;
                    int rowBeginInCabinet = 0;
                    // The band bounds start at the module's top-left, so the first pass begins a
                    // horizontal band at the top row or a vertical band at the left column, and
                    // each later band starts where the previous one ended. Example: a module at
                    // row 5 with bands of 3, 3 and 4 rows has bands 5 to 8, 8 to 11 and 11 to 15,
                    // end exclusive.
                    int colEndInCabinet = _curCabinetProperty.ModuleListInCabinet[i].XInCabinet;
                    int rowEndInCabinet = _curCabinetProperty.ModuleListInCabinet[i].YInCabinet;
                    //再根据灯板数据组的方向和行列控制
                    for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                    {
                        if (_curCabinetProperty.ModuleListInCabinet[i].ModuleProperty.DataDirectType == DataDirectionType.Horizontal)
                        {

                            rowBeginInCabinet = rowEndInCabinet;
                            colBeginInCabinet = _curCabinetProperty.ModuleListInCabinet[i].XInCabinet;
                            colEndInCabinet = _curCabinetProperty.ModuleListInCabinet[i].PixelColInCabinet + _curCabinetProperty.ModuleListInCabinet[i].XInCabinet;
                            rowEndInCabinet = _curCabinetProperty.ModuleListInCabinet[i].ModuleProperty.RowsCtrlByDataGroup[j] + rowBeginInCabinet;
                        }
                        else if (_curCabinetProperty.ModuleListInCabinet[i].ModuleProperty.DataDirectType == DataDirectionType.Vertical)
                        {
                            colBeginInCabinet = colEndInCabinet;
                            rowBeginInCabinet = _curCabinetProperty.ModuleListInCabinet[i].YInCabinet;
                            rowEndInCabinet = _curCabinetProperty.ModuleListInCabinet[i].PixelRowInCabinet + _curCabinetProperty.ModuleListInCabinet[i].YInCabinet;
                            colEndInCabinet = _curCabinetProperty.ModuleListInCabinet[i].ModuleProperty.RowsCtrlByDataGroup[j] + colBeginInCabinet;
                        }
                        // The pointer cell must lie inside the band, with the end exclusive.
                        if (colInCabinet >= colBeginInCabinet && colInCabinet < colEndInCabinet && rowInCabinet >= rowBeginInCabinet && rowInCabinet < rowEndInCabinet)
                        {
                            _selectedModuleInfo.Module = _curCabinetProperty.ModuleListInCabinet[i];
                            _selectedModuleInfo.SelectedGroupIndex = j;
                            _selectedModuleInfo.SelectedBeginCol = colBeginInCabinet;
                            _selectedModuleInfo.SelectedBeginRow = rowBeginInCabinet;
                            _selectedModuleInfo.SelectedEndCol = colEndInCabinet;
                            _selectedModuleInfo.SelectedEndRow = rowEndInCabinet;
                            break;
                        }
                    }
                    // Only the last module hit in list order is kept, which is the one painted on
                    // top.
                    tmpSelectedModules.Clear();
                    tmpSelectedModules.Add(i);
                }
            }
            if (tmpSelectedModules.Count == 0)
            {
                System.Diagnostics.Trace.WriteLine("********************选中灯板数量为：0 ******************");
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }
            else if (_selectedModuleIndexList.Count > tmpSelectedModules.Count && _selectedModuleIndexList.Contains(tmpSelectedModules[0]))
            {
                System.Diagnostics.Trace.WriteLine("********************选中灯板数量为：" + _selectedModuleIndexList.Count.ToString() + "******************");
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                return true;
            }
            System.Diagnostics.Trace.WriteLine("********************选中灯板数量为：" + tmpSelectedModules.Count.ToString() + "******************");

            // Otherwise the selection becomes just the clicked module.
            _selectedModuleIndexList = tmpSelectedModules;
            return true;
        }

        /// <summary>
        /// 获得箱体中，矩阵选中的所有灯板的索引值
        /// </summary>
        /// <param name="beginCol"></param>
        /// <param name="beginRow"></param>
        /// <param name="endCol"></param>
        /// <param name="endRow"></param>
        /// <returns></returns>
        private bool GetChooseModuleList(int beginCol, int beginRow, int endCol, int endRow)
        {
            // Replaces the selection with every module whose cell rectangle intersects the box
            // spanned by the two corners, in either order. Indices are added in ascending list
            // order. Example: corners 10,2 and 3,8 give the box X 3, Y 2, width 7, height 6.
            _selectedModuleIndexList.Clear();
            Rectangle choosedRect = new Rectangle(Math.Min(beginCol, endCol), Math.Min(beginRow, endRow), Math.Abs(beginCol - endCol), Math.Abs(beginRow - endRow));
            Rectangle moduleRect;
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                moduleRect = new Rectangle(_curCabinetProperty.ModuleListInCabinet[i].XInCabinet, _curCabinetProperty.ModuleListInCabinet[i].YInCabinet,
                _curCabinetProperty.ModuleListInCabinet[i].PixelColInCabinet, _curCabinetProperty.ModuleListInCabinet[i].PixelRowInCabinet);
                if (choosedRect.IntersectsWith(moduleRect))
                {
                    _selectedModuleIndexList.Add(i);
                }
            }
            if (_selectedModuleIndexList.Count != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 防止鼠标双击点落在Nothing上 
        /// </summary>
        /// <param name="pixelX"></param>
        /// <param name="pixelY"></param>
        /// <returns></returns>
        private bool GetDoubleClickConnectInfo(int pixelX, int pixelY)
        {
            // Double-click linking: selects the module under the pointer, reserves the next
            // connection number in the chosen cabinet group, and tries to bind it to the data
            // group under the pointer.
            int colInCabinet = 0;
            int rowInCabinet = 0;
            if (!GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {
                return false;
            }
            if (GetSelectedModuleInfoOfMouse(pixelX, pixelY))
            {
                int connectNumber = 0;
                for (int i = 0; i < _moduleConnectCabinetInfo.Count; i++)
                {
                    // The next number is the entry's current count, so a chain 0, 1, 2 gets 3; the
                    // value is cast to byte for storage.
                    if (_moduleConnectCabinetInfo[i].CabinetGroupIndex == _groupIndexOfConnectModule)
                    {
                        int connectInfoCount = _moduleConnectCabinetInfo[i].ConnectNumber.Count;
                        if (connectInfoCount != 0)
                        {
                            connectNumber = (byte)connectInfoCount;
                            _moduleConnectCabinetInfo[i].ConnectNumber.Add(connectNumber);
                        }
                        else
                        {
                            connectNumber = 0;
                            _moduleConnectCabinetInfo[i].ConnectNumber.Add(connectNumber);
                        }
                        // GetModuleGroupZoon releases the reserved number again if it refuses the
                        // link; true is returned in either case.
                        GetModuleGroupZoon(pixelX, pixelY, (byte)connectNumber);
                        this.Refresh();
                        return true;
                    }
                }
                // The chosen group has no entry yet, so a new one starts at number 0.
                connectNumber = 0;
                ModuleConnectInfo connectInfo = new ModuleConnectInfo();
                connectInfo.CabinetGroupIndex = _groupIndexOfConnectModule;
                connectInfo.ConnectNumber = new List<int>();
                connectInfo.ConnectNumber.Add(connectNumber);
                _moduleConnectCabinetInfo.Add(connectInfo);
                GetModuleGroupZoon(pixelX, pixelY, (byte)connectNumber);
                this.Refresh();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取箱体中所选灯板数据组的矩形选择区域，并且绑定端口对应关系
        /// </summary>
        /// <param name="pixelX"></param>
        /// <param name="pixelY"></param>
        /// <param name="connectModuleIndex"></param>
        /// <returns></returns>
        private bool GetModuleGroupZoon(int pixelX, int pixelY, byte connectModuleIndex)
        {
            // Modules are searched from last to first, so the topmost painted module under the
            // pointer is bound.
            if (pixelX > ModuleWidth * _gridCols || pixelY > ModuleHeight * _gridRows || pixelY < 0 || pixelX < 0)
            {
                return false;
            }
            int colInCabinet = 0;
            int rowInCabinet = 0;
            if (GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {
                int _lastIndex = _curCabinetProperty.ModuleListInCabinet.Count;
                for (int index = _lastIndex - 1; index >= 0; index--)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet tmpModulePro = _curCabinetProperty.ModuleListInCabinet[index];
                    // Band sizes are refreshed before testing, so the bands match the module's
                    // current size.
                    CaculateRowsAndColsOfModuleGroup(ref tmpModulePro);
                    _curCabinetProperty.ModuleListInCabinet[index] = tmpModulePro;

                    int colBeginInCabinet = 0;
                    int rowBeginInCabinet = 0;
                    int colEndInCabinet = _curCabinetProperty.ModuleListInCabinet[index].XInCabinet;
                    int rowEndInCabinet = _curCabinetProperty.ModuleListInCabinet[index].YInCabinet;
                    for (int groupIndex = 0; groupIndex < _curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.DataGroup; groupIndex++)
                    {
                        if (_curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.DataDirectType == DataDirectionType.Horizontal)
                        {

                            rowBeginInCabinet = rowEndInCabinet;
                            colBeginInCabinet = _curCabinetProperty.ModuleListInCabinet[index].XInCabinet;
                            colEndInCabinet = (_curCabinetProperty.ModuleListInCabinet[index].PixelColInCabinet) + _curCabinetProperty.ModuleListInCabinet[index].XInCabinet;
                            rowEndInCabinet = _curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + rowBeginInCabinet;
                        }
                        else if (_curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.DataDirectType == DataDirectionType.Vertical)
                        {
                            colBeginInCabinet = colEndInCabinet;
                            rowBeginInCabinet = _curCabinetProperty.ModuleListInCabinet[index].YInCabinet;
                            rowEndInCabinet = (_curCabinetProperty.ModuleListInCabinet[index].PixelRowInCabinet) + _curCabinetProperty.ModuleListInCabinet[index].YInCabinet;
                            colEndInCabinet = _curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + colBeginInCabinet;
                        }
                        if (colInCabinet >= colBeginInCabinet && colInCabinet < colEndInCabinet &&
                            rowInCabinet >= rowBeginInCabinet && rowInCabinet < rowEndInCabinet)
                        {
                            // A module may hold only one link per cabinet group; a second one is
                            // refused and the reserved number is released.
                            for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.DataGroup; j++)
                            {
                                if (_curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[j].groupIndex == _groupIndexOfConnectModule)
                                {
                                    RemoveDoubleInfo(connectModuleIndex);
                                    return false;
                                }
                            }
                            // A data group that is already linked is refused the same way.
                            if (_curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].groupIndex != -1)
                            {
                                RemoveDoubleInfo(connectModuleIndex);
                                return false;
                            }
                            // Undo state: every module already in the chosen group plus this one,
                            // keyed by list index. The checks above guarantee this module is not
                            // already a key, so Add cannot collide.
                            var oKey = _curCabinetProperty.ModuleListInCabinet.Select((item, indexer) => new { item, indexer }).Where(item => item.item.GroupInfoInCabinet.Any(group => group.groupIndex == _groupIndexOfConnectModule)).ToDictionary(item => item.indexer, item => item.item);

                            oKey.Add(index, _curCabinetProperty.ModuleListInCabinet[index]);
                            _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].groupIndex = _groupIndexOfConnectModule;
                            _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].connectIndex = connectModuleIndex;
                            _stateRecorder.PushNewState(oKey);
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Drops the first occurrence of the given number from the chosen cabinet group's record.
        /// The record itself stays even if it becomes empty.
        /// </summary>
        private void RemoveDoubleInfo(byte connectModuleIndex)
        {
            for (int i = 0; i < _moduleConnectCabinetInfo.Count; i++)
            {
                if (_moduleConnectCabinetInfo[i].CabinetGroupIndex == _groupIndexOfConnectModule)
                {
                    _moduleConnectCabinetInfo[i].ConnectNumber.Remove(connectModuleIndex);
                }
            }
        }
        /// <summary>
        /// 根据箱体对应关系获取每块灯板中，不同数据组的灯板行数
        /// </summary>
        /// <param name="moduleProperty"></param>
        private void CaculateRowsAndColsOfModuleGroup(ref IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty)
        {
            // Ensures RowsCtrlByDataGroup holds one band size per data group, summing to the
            // module's height for horizontal data or to its width otherwise. An array that already
            // fits is left as it is.
            if (moduleProperty.ModuleProperty.DataGroup <= 0)
            {
                return;
            }
            if (moduleProperty.ModuleProperty.RowsCtrlByDataGroup != null && moduleProperty.ModuleProperty.RowsCtrlByDataGroup.Length >= moduleProperty.ModuleProperty.DataGroup)
            {
                int rowSum = 0;
                for (int i = 0; i < moduleProperty.ModuleProperty.DataGroup; i++)
                {
                    rowSum += moduleProperty.ModuleProperty.RowsCtrlByDataGroup[i];
                }
                if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.Horizontal)
                {
                    if (moduleProperty.PixelRowInCabinet == rowSum)
                    {
                        return;
                    }
                }
                else
                {
                    if (moduleProperty.PixelColInCabinet == rowSum)
                    {
                        return;
                    }
                }
            }
            // Otherwise the size is split evenly with integer division and the remainder goes to
            // the last band. Example: 10 rows over 3 groups gives 3, 3 and 4.
            byte defaultRowCtrl = 0;
            int totalCrtlRow = 0;
            moduleProperty.ModuleProperty.RowsCtrlByDataGroup = new byte[moduleProperty.ModuleProperty.DataGroup];
            if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.Horizontal)
            {
                defaultRowCtrl = (byte)(moduleProperty.PixelRowInCabinet / moduleProperty.ModuleProperty.DataGroup);
                totalCrtlRow = moduleProperty.PixelRowInCabinet;
            }
            else if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.Vertical)
            {
                defaultRowCtrl = (byte)(moduleProperty.PixelColInCabinet / moduleProperty.ModuleProperty.DataGroup);
                totalCrtlRow = moduleProperty.PixelColInCabinet;
            }
            for (int i = 0; i < moduleProperty.ModuleProperty.DataGroup; i++)
            {
                moduleProperty.ModuleProperty.RowsCtrlByDataGroup[i] = defaultRowCtrl;
                if (i == moduleProperty.ModuleProperty.DataGroup - 1)
                {
                    moduleProperty.ModuleProperty.RowsCtrlByDataGroup[i] = (byte)(totalCrtlRow - defaultRowCtrl * i);
                }
            }
        }


        /// <summary>
        /// 右键单击时将灯板组的连接信息释
        /// </summary>
        /// <param name="pixelX">X像素值</param>
        /// <param name="pixelY">Y像素值</param>
        /// <returns>成功删除连线信息返回true，否则返回false</returns>
        private bool DeleteConnectInfoRightMouse(int pixelX, int pixelY)
        {
            // Right-click unlink: finds the data group under the pointer on the topmost module and
            // unlinks it. A hit on an unlinked data group still counts; CheckConnectInfo ignores
            // group -1, and a state is still pushed.
            if (pixelX > ModuleWidth * _gridCols || pixelY > ModuleHeight * _gridRows || pixelY < 0 || pixelX < 0)
            {
                return false;
            }
            int colInCabinet = 0;
            int rowInCabinet = 0;
            int nGroupIndex = -1;
            byte connectIndex = 0;
            if (GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {
                _isDeleteRightDownInfo = false;
                int _lastIndex = _curCabinetProperty.ModuleListInCabinet.Count;
                for (int moduleIndex = _lastIndex - 1; moduleIndex >= 0; moduleIndex--)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet tmpModulePro = _curCabinetProperty.ModuleListInCabinet[moduleIndex];
                    CaculateRowsAndColsOfModuleGroup(ref tmpModulePro);
                    _curCabinetProperty.ModuleListInCabinet[moduleIndex] = tmpModulePro;
                    int colBeginInCabinet = 0;
                    int rowBeginInCabinet = 0;
                    int colEndInCabinet = _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet;
                    int rowEndInCabinet = _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet;
                    Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListDic = null;
                    for (int groupIndex = 0; groupIndex < _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataGroup; groupIndex++)
                    {
                        if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataDirectType == DataDirectionType.Horizontal)
                        {
                            rowBeginInCabinet = rowEndInCabinet;
                            colBeginInCabinet = _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet;
                            colEndInCabinet = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelColInCabinet) + _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet;
                            rowEndInCabinet = _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + rowBeginInCabinet;
                        }
                        else if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataDirectType == DataDirectionType.Vertical)
                        {
                            colBeginInCabinet = colEndInCabinet;
                            rowBeginInCabinet = _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet;
                            rowEndInCabinet = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelRowInCabinet) + _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet;
                            colEndInCabinet = _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + colBeginInCabinet;
                        }
                        if (colInCabinet >= colBeginInCabinet && colInCabinet < colEndInCabinet && rowInCabinet >= rowBeginInCabinet && rowInCabinet < rowEndInCabinet)
                        {
                            nGroupIndex = _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].groupIndex;
                            connectIndex = _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].connectIndex;
                            // Modules in the same cabinet group are collected, keyed by list
                            // index, before the link is removed, and are pushed as the undo state
                            // afterwards.
                            moduleListDic = _curCabinetProperty.ModuleListInCabinet.Select((item, indexer) => new { item, indexer }).Where(item => item.item.GroupInfoInCabinet.Any(group => group.groupIndex == nGroupIndex)).ToDictionary(item => item.indexer, item => item.item);
                            _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].groupIndex = -1;
                            _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].connectIndex = 0;
                            _isDeleteRightDownInfo = true;
                            break;
                        }
                    }
                    if (_isDeleteRightDownInfo)
                    {
                        // The link is cleared before renumbering, so this data group's old number
                        // is not decremented along with the others.
                        CheckConnectInfo(nGroupIndex, connectIndex);
                        nGroupIndex = -1;
                        connectIndex = 0;
                        _stateRecorder.PushNewState(moduleListDic);
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 设置箱体内灯板连接关系后，加载配置文件时发现不需要的连接信息，可以删除他们
        /// </summary>
        private void DeleteRedundantConnectInfo()
        {
            // Unlinks any data group tied to a group index at or above the current count and drops
            // those records. It iterates backward, so RemoveAt does not skip entries.
            int connectionInfoCount;
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                {
                    if (_curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex >= _cabinetGroupCount)
                    {
                        _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex = 0;
                        _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex = -1;
                    }
                }
            }
            connectionInfoCount = _moduleConnectCabinetInfo.Count;
            for (int i = connectionInfoCount - 1; i >= 0; i--)
            {
                if (_moduleConnectCabinetInfo[i].CabinetGroupIndex >= _cabinetGroupCount)
                {
                    _moduleConnectCabinetInfo.RemoveAt(i);
                }
            }

        }

        /// <summary>
        /// 删除所有所选中灯板的信息
        /// </summary>
        private void DeleteAllInfoOfSelectedModule()
        {
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                return;
            }
            // Links are released while the indices still point at the selected modules.
            CheckConnectCountOnDeleteModule();
            // Removal runs from the end of the selection. The selection lists built in this class
            // are ascending (box select, Ctrl toggle, Ctrl+A, batch add, single click), so
            // removing the highest index first keeps the remaining indices valid.
            for (int j = _selectedModuleIndexList.Count - 1; j >= 0; j--)
            {
                _curCabinetProperty.ModuleListInCabinet.RemoveAt(_selectedModuleIndexList[j]);
            }
            _selectedModuleIndexList.Clear();
        }





        /// <summary>
        /// 计算两次偏移量之间的差值
        /// </summary>
        /// <param name="mouseCurCol">当前鼠标所在箱体中的列</param>
        /// <param name="mouseCurRow">当前鼠标所在箱体中的行</param>
        /// <param name="moseLastCol">上一次的鼠标位置中的列</param>
        /// <param name="mouseLastRow">上一次的鼠标位置中的行</param>
        /// <param name="diffCol">此次列的偏移量</param>
        /// <param name="diffRow">此次行的偏移量</param>
        /// <param name="isResetRows">是否需要重绘调整箱体高度</param>
        /// <param name="isResetCols">是否需要重绘调整箱体宽度</param>
        private void CaculateDiffValue(int mouseCurCol,
                                                int mouseCurRow,
                                                int moseLastCol,
                                                int mouseLastRow,
                                                out int diffCol,
                                                out int diffRow,
                                                out bool isResetRows,
                                                out bool isResetCols)
        {
            // Starts from the raw cell delta and clamps it so that no selected module goes left of
            // column 0 or above row 0. It also reports whether any module would end past the
            // grid's right or bottom edge. Example: a module at X 2 with a delta of -5 clamps the
            // delta to -2.
            diffCol = mouseCurCol - moseLastCol;
            diffRow = mouseCurRow - mouseLastRow;
            isResetRows = false;
            isResetCols = false;
            for (int i = 0; i < _selectedModuleIndexList.Count; i++)
            {
                int __moduleOldX = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet;
                int __moduleOldY = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet;
                int __moduleTmpNewX = __moduleOldX + diffCol;
                int __moduleTmpNewY = __moduleOldY + diffRow;
                if (__moduleTmpNewX < 0)
                {
                    diffCol = 0 - __moduleOldX;
                }
                if (__moduleTmpNewY < 0)
                {
                    diffRow = 0 - __moduleOldY;
                }
                if (__moduleTmpNewX >= _gridCols ||
                    __moduleTmpNewX + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].PixelColInCabinet > _gridCols)
                {
                    isResetCols = true;
                }
                if (__moduleTmpNewY >= _gridRows ||
                    __moduleTmpNewY + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].PixelRowInCabinet > _gridRows)
                {
                    isResetRows = true;
                }
            }
        }


        /// <summary>
        /// 按住左键时，根据鼠标的移动情况，灯板的空间信息，控制灯板平移
        /// </summary>
        /// <param name="pixelX">X像素值</param>
        /// <param name="pixelY">Y像素值</param>
        /// <param name="mouseCurCol">此次鼠标所在箱体中的列数</param>
        /// <param name="mouseCurRow">此次鼠标所在箱体中的行数</param>
        /// <param name="moseLastCol">上一次鼠标所在箱体中的列数</param>
        /// <param name="mouseLastRow">上一次鼠标所在箱体中的行数</param>
        /// <returns>成功返回true - 进行了平移，否则为false-没有平移</returns>
        private bool GetNewInfoLeftMouseMove(int pixelX, int pixelY, int mouseCurCol, int mouseCurRow, int moseLastCol, int mouseLastRow)
        {
            int diffCol = mouseCurCol - moseLastCol;
            int diffRow = mouseCurRow - mouseLastRow;
            bool isResetRows = false;
            bool isResetCols = false;

            // The initial deltas are overwritten by the clamped ones.
            CaculateDiffValue
            (mouseCurCol,
            mouseCurRow,
            moseLastCol,
            mouseLastRow,
            out diffCol,
            out diffRow,
            out isResetRows,
            out isResetCols);

            // Even with no effective movement, success is reported, so the caller still updates
            // its last cell.
            if (diffCol == 0 && diffRow == 0)
            {
                return true;
            }


            // Several modules, or an empty selection, move together by the same delta.
            if (_selectedModuleIndexList.Count != 1)
            {
                for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                {
                    int moduleOldX = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet;
                    int moduleOldY = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet;
                    System.Diagnostics.Trace.WriteLine("灯板" + _selectedModuleIndexList[i].ToString() + "的OldX:" + moduleOldX.ToString() + "-- OldY:" + moduleOldY.ToString());
                    int nModuleNewX = moduleOldX + diffCol;
                    int nModuleNewY = moduleOldY + diffRow;
                    System.Diagnostics.Trace.WriteLine("灯板" + _selectedModuleIndexList[i].ToString() + "nModuleNewX:" + nModuleNewX.ToString() + "-- nModuleNewY:" + nModuleNewY.ToString());

                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet = nModuleNewX;
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet = nModuleNewY;
                    if ((_selectedModuleIndexList.Count == 1) && (_selectedModuleInfo.Module == _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]]))
                    {
                        _selectedModuleInfo.SelectedBeginCol += diffCol;
                        _selectedModuleInfo.SelectedEndCol += diffCol;
                        _selectedModuleInfo.SelectedBeginRow += diffRow;
                        _selectedModuleInfo.SelectedEndRow += diffRow;
                    }
                }
            }
            else if (_selectedModuleIndexList.Count == 1)
            {
                // A single module is compared with every other module. The first neighbour that
                // passes one of the four gap tests puts its X or Y flush against that neighbour
                // and ends the scan; otherwise the module moves by the delta. These tests use
                // ModuleProperty sizes, not the placed cell sizes.
                int value = 1;
                int newXInCabinet = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet + diffCol;
                int newYInCabinet = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet + diffRow;
                for (int index = 0; index < _curCabinetProperty.ModuleListInCabinet.Count; index++)
                {
                    if (index == _selectedModuleIndexList[0])
                    {
                        continue;
                    }
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet checkModule = _curCabinetProperty.ModuleListInCabinet[index];
                    int currentSelectedMaxRow = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows;
                    int currentSelectedMaxCol = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols;
                    int checkModuleMaxCol = checkModule.XInCabinet + checkModule.ModuleProperty.ModulePixelCols;
                    int checkModuleMaxRow = checkModule.YInCabinet + checkModule.ModuleProperty.ModulePixelRows;
                    // Overlap on the other axis decides whether a neighbour counts as beside the
                    // moving module or above or below it.
                    var isInHeightScope = (checkModuleMaxRow > currentSelectedMaxRow) ? (currentSelectedMaxRow >= checkModule.YInCabinet) : (checkModule.YInCabinet <= _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet);
                    var isInWidthScope = (checkModuleMaxCol > currentSelectedMaxCol) ? (currentSelectedMaxCol >= checkModule.XInCabinet) : (checkModule.XInCabinet <= _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet);
                    if ((newXInCabinet - checkModule.XInCabinet - checkModule.ModuleProperty.ModulePixelCols > 0
                        && newXInCabinet - checkModule.XInCabinet - checkModule.ModuleProperty.ModulePixelCols < value) && isInHeightScope)
                    {
                        newXInCabinet = checkModule.XInCabinet + checkModule.ModuleProperty.ModulePixelCols;
                        break;
                    }
                    else if ((checkModule.XInCabinet - newXInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols > 0 &&
                                                                checkModule.XInCabinet - newXInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols < value) && isInHeightScope)
                    {
                        newXInCabinet = checkModule.XInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols;
                        break;
                    }
                    else if ((newYInCabinet - checkModule.YInCabinet - checkModule.ModuleProperty.ModulePixelRows > 0 && newYInCabinet - checkModule.YInCabinet - checkModule.ModuleProperty.ModulePixelRows < value) && isInWidthScope)
                    {
                        newYInCabinet = checkModule.YInCabinet + checkModule.ModuleProperty.ModulePixelRows;
                        break;
                    }
                    else if ((checkModule.YInCabinet - newYInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows > 0 &&
                        checkModule.YInCabinet - newYInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows < value) && isInWidthScope)
                    {
                        newYInCabinet = checkModule.YInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows;
                        break;
                    }
                }
                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet = newXInCabinet;
                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet = newYInCabinet;
                // The highlight is reset to the module's full bounds rather than shifted.
                _selectedModuleInfo.SelectedBeginCol = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet;
                _selectedModuleInfo.SelectedEndCol = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols;
                _selectedModuleInfo.SelectedBeginRow = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet;
                _selectedModuleInfo.SelectedEndRow = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows;
            }
            // After a move the grid grows to the occupied area plus _sizeOffset (10) cells, in
            // each direction that CaculateDiffValue flagged. Example: an area ending at column 70
            // gives 80 columns.
            GetEffectiveFieldInCabinet();
            if (isResetRows || isResetCols)
            {
                if (isResetCols)
                {
                    _gridCols = _cabinetEffectiveField.Right + _sizeOffset;
                }
                if (isResetRows)
                {
                    _gridRows = _cabinetEffectiveField.Bottom + _sizeOffset;
                }
                ResetColumnAndRow(_gridCols, _gridRows, false);
            }
            this.Refresh();

            return true;

        }

        /// <summary>
        /// 左键单击按下按键并同时移动的过程中，根据屏幕像素点，获取显示箱体显示区域内的矩形选择框的左上角和右下角
        /// </summary>
        /// <param name="pixelX">屏幕像素点X值</param>
        /// <param name="pixelY">屏幕像素点Y值</param>
        private void GetChooseBoxInfo(int pixelX, int pixelY)
        {
            // The anchor cell is recomputed from the stored mouse-down pixel on every move.
            GetRowAndColInCabinet(_mouseDownPixelX, _mouseDownPixelY, out _mouseDownColInCabinet, out _mouseDownRowInCabinet);
            int chooseBoxPixelX = pixelX;
            int chooseBoxPixelY = pixelY;

            // The current point is clamped to the grid's pixel area, so the box cannot leave the
            // grid.
            if (pixelX < 0)
            {
                chooseBoxPixelX = 0;
            }
            else if (pixelX > _gridCols * ModuleWidth)
            {
                chooseBoxPixelX = _gridCols * ModuleWidth;
            }

            if (pixelY < 0)
            {
                chooseBoxPixelY = 0;
            }
            else if (pixelY > _gridRows * ModuleHeight)
            {
                chooseBoxPixelY = _gridRows * ModuleHeight;
            }
            GetRowAndColInCabinet(chooseBoxPixelX, chooseBoxPixelY, out _mouseCurColInCabinet, out _mouseCurRowInCabinet);

            // If the point lies inside a cell rather than on its boundary, the corner moves one
            // cell further from the anchor when it is past it, and one cell back when it is at or
            // before it.
            if (chooseBoxPixelX % ModuleWidth != 0)
            {
                if (_mouseCurColInCabinet > _mouseDownColInCabinet)
                {
                    _mouseCurColInCabinet++;
                }
                else
                {
                    _mouseCurColInCabinet--;
                }
            }
            if (chooseBoxPixelY % ModuleHeight != 0)
            {
                if (_mouseCurRowInCabinet > _mouseDownRowInCabinet)
                {
                    _mouseCurRowInCabinet++;
                }
                else
                {
                    _mouseCurRowInCabinet--;
                }
            }
        }

        /// <summary>
        /// 删除箱体中的一个物理数据组
        /// </summary>
        /// <param name="groupIndexOfCabinet"></param>
        private void DeleteConnectionInCabinetGroup(int groupIndexOfCabinet)
        {
            // Unlinks every data group tied to the given cabinet group, then removes that group's
            // link record.
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                {
                    if (_curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex == groupIndexOfCabinet)
                    {
                        _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex = -1;
                        _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex = 0;
                    }
                }
            }
            for (int i = 0; i < _moduleConnectCabinetInfo.Count; i++)
            {
                if (_moduleConnectCabinetInfo[i].CabinetGroupIndex == groupIndexOfCabinet)
                {
                    _moduleConnectCabinetInfo.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 单击CTRL键时的鼠标左键按下动作过程中
        /// </summary>
        /// <param name="pixelX"></param>
        /// <param name="pixelY"></param>
        /// <returns></returns>
        private bool GetSelectedModuleInKeyCtrl(int pixelX, int pixelY)
        {
            // Ctrl-click toggle; the hit is the last module in list order that contains the
            // pointer.
            List<int> tmpSelectedModules = new List<int>();
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return false;
            }
            int colInCabinet = 0;
            int rowInCabinet = 0;
            if (!GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {

                return false;
            }
            int beginRow, beginCol, endRow, endCol;
            float beginX, beginY, effectiveEndX, effectiveEndY;
            if (!GetDisplayRegion(out beginRow, out beginCol, out endRow, out endCol, out beginX, out beginY, out effectiveEndX, out effectiveEndY))
            {
                return false;
            }
            Point mouseDown = new Point(pixelX, pixelY);

            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                int moduleBeginX = (_curCabinetProperty.ModuleListInCabinet[i].XInCabinet - beginCol) * ModuleWidth + (int)beginX;
                int moduleBeginY = (_curCabinetProperty.ModuleListInCabinet[i].YInCabinet - beginRow) * ModuleHeight + (int)beginY;
                int moduleEndX = _curCabinetProperty.ModuleListInCabinet[i].PixelColInCabinet * ModuleWidth + moduleBeginX;
                int moduleEndY = _curCabinetProperty.ModuleListInCabinet[i].PixelRowInCabinet * ModuleHeight + moduleBeginY;
                Rectangle moduleRect = new Rectangle((_curCabinetProperty.ModuleListInCabinet[i].XInCabinet - beginCol) * ModuleWidth + (int)beginX, (_curCabinetProperty.ModuleListInCabinet[i].YInCabinet - beginRow) * ModuleHeight + (int)beginY,
                _curCabinetProperty.ModuleListInCabinet[i].PixelColInCabinet * ModuleWidth, _curCabinetProperty.ModuleListInCabinet[i].PixelRowInCabinet * ModuleHeight);

                if (moduleRect.Contains(mouseDown))
                {
                    tmpSelectedModules.Clear();
                    tmpSelectedModules.Add(i);
                }
            }

            // A click on empty space leaves the selection unchanged and reports success.
            if (tmpSelectedModules == null || tmpSelectedModules.Count == 0)
            {
                return true;
            }
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Count != 0)
            {
                // A hit that is already selected is removed from the selection.
                if (_selectedModuleIndexList.Contains(tmpSelectedModules[0]))
                {
                    _selectedModuleIndexList.Remove(tmpSelectedModules[0]);
                    return true;
                }
            }
            // With an empty selection the hit is not added and false is returned, so no selection
            // event is raised.
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                return false;
            }
            // Otherwise the hit is inserted before the first larger index, keeping the list
            // ascending. Example: [1, 4, 7] with 5 becomes [1, 4, 5, 7].
            for (int i = 0; i < _selectedModuleIndexList.Count; i++)
            {
                if (_selectedModuleIndexList[i] > tmpSelectedModules[0])
                {
                    _selectedModuleIndexList.Insert(i, tmpSelectedModules[0]);
                    return true;
                }
            }
            _selectedModuleIndexList.Add(tmpSelectedModules[0]);
            return true;
        }

        /// <summary>
        /// 灯板按上下左右方向键实现平移
        /// </summary>
        private void KeyMoveModule(keyType clickKeyType)
        {
            // Ignored when nothing is selected or when the selection has more entries than the
            // cabinet has modules.
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0 || _selectedModuleIndexList.Count > _curCabinetProperty.ModuleListInCabinet.Count)
            {
                return;
            }
            bool isModuleMoved = false;
            switch (clickKeyType)
            {
                case keyType.Left:
                    // Moves each selected module one cell left. If one is already at column 0, or
                    // its index is out of range, the modules already moved are moved back and the
                    // step is abandoned, so the selection moves as a whole or not at all.
                    for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                    {
                        if (_selectedModuleIndexList[i] >= _curCabinetProperty.ModuleListInCabinet.Count || _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet <= 0)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].XInCabinet += 1;
                            }
                            isModuleMoved = false;
                            break;
                        }
                        else
                        {
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet -= 1;
                            isModuleMoved = true;
                        }
                    }
                    break;
                case keyType.Right:
                    for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                    {
                        // Right stops when any module's right edge already touches the grid's last
                        // column boundary; arrow keys never grow the grid.
                        if (_selectedModuleIndexList[i] >= _curCabinetProperty.ModuleListInCabinet.Count || _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].PixelColInCabinet >= _gridCols)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].XInCabinet -= 1;
                            }
                            isModuleMoved = false;
                            break;
                        }
                        else
                        {
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].XInCabinet += 1;
                            isModuleMoved = true;
                        }
                    }
                    break;
                case keyType.Up:
                    // Up and Down follow the same all-or-nothing rule, against row 0 and the
                    // grid's bottom.
                    for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                    {
                        if (_selectedModuleIndexList[i] >= _curCabinetProperty.ModuleListInCabinet.Count || _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet <= 0)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].YInCabinet += 1;
                            }
                            isModuleMoved = false;
                            break;
                        }
                        else
                        {
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet -= 1;
                            isModuleMoved = true;
                        }
                    }
                    break;
                case keyType.Down:
                    for (int i = 0; i < _selectedModuleIndexList.Count; i++)
                    {
                        if (_selectedModuleIndexList[i] >= _curCabinetProperty.ModuleListInCabinet.Count || _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].PixelRowInCabinet >= _gridRows)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].YInCabinet -= 1;
                            }
                            isModuleMoved = false;
                            break;
                        }
                        else
                        {
                            _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].YInCabinet += 1;
                            isModuleMoved = true;
                        }
                    }
                    break;
                default:
                    break;
            }
            // The highlight follows only for a single selected module whose step succeeded.
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Count == 1 && _selectedModuleInfo.Module == _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]] && isModuleMoved)
            {
                switch (clickKeyType)
                {
                    case keyType.Left:
                        _selectedModuleInfo.SelectedBeginCol -= 1;
                        _selectedModuleInfo.SelectedEndCol -= 1;
                        break;
                    case keyType.Right:
                        _selectedModuleInfo.SelectedBeginCol += 1;
                        _selectedModuleInfo.SelectedEndCol += 1;
                        break;
                    case keyType.Up:
                        _selectedModuleInfo.SelectedBeginRow -= 1;
                        _selectedModuleInfo.SelectedEndRow -= 1;
                        break;
                    case keyType.Down:
                        _selectedModuleInfo.SelectedBeginRow += 1;
                        _selectedModuleInfo.SelectedEndRow += 1;
                        break;
                    default:
                        break;
                }
            }
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            this.Refresh();

            // An undo state is pushed even when the step was abandoned.
            _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));

        }

        /// <summary>
        /// 删除箱体中所有灯板的出线信息
        /// </summary>
        private void ClearAllConnectionInCabinet()
        {
            // Resets every data group to unlinked and empties the link records; module positions
            // are kept.
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                {
                    _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex = -1;
                    _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex = 0;
                }
            }
            _moduleConnectCabinetInfo.Clear();
        }

        /// <summary>
        /// 删除灯板时如果物理数据组路数>=2，检测其余灯板的连线信息
        /// </summary>
        /// <param name="groupIndex"></param>
        /// <param name="deleteConnectIndex"></param>
        private void CheckConnectInfo(int groupIndex, int deleteConnectIndex)
        {
            // Closes the gap left when connection number deleteConnectIndex is removed from group
            // groupIndex; -1 means the data group was unlinked and nothing changes. The removed
            // data group must already be reset by the caller, or it would be renumbered too.
            if (groupIndex == -1)
            {
                return;
            }
            for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
            {
                for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                {
                    // Every data group in the group with a higher number moves down by one.
                    // Example: numbers 0, 1 and 2 with 1 removed leave 0 and 1.
                    if (_curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex == groupIndex && _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex > deleteConnectIndex)
                    {
                        _curCabinetProperty.ModuleListInCabinet[i].GroupInfoInCabinet[j].connectIndex--;
                    }
                }
            }
            for (int i = 0; i < _moduleConnectCabinetInfo.Count; i++)
            {
                if (_moduleConnectCabinetInfo[i].CabinetGroupIndex == groupIndex)
                {
                    // A record holding a single number is removed outright.
                    if (_moduleConnectCabinetInfo[i].ConnectNumber.Count == 1)
                    {
                        _moduleConnectCabinetInfo.RemoveAt(i);
                        continue;
                    }
                    // Otherwise the element at position deleteConnectIndex is removed, and the
                    // higher numbers are decremented. Positions and numbers coincide when the list
                    // runs 0, 1, 2 and so on.
                    _moduleConnectCabinetInfo[i].ConnectNumber.RemoveAt(deleteConnectIndex);
                    for (int j = 0; j < _moduleConnectCabinetInfo[i].ConnectNumber.Count; j++)
                    {
                        if (_moduleConnectCabinetInfo[i].ConnectNumber[j] > deleteConnectIndex)
                        {
                            _moduleConnectCabinetInfo[i].ConnectNumber[j]--;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Unlinks every data group of each selected module. Each one is cleared before its group
        /// is renumbered, so the remaining numbers close up.
        /// </summary>
        private void CheckConnectCountOnDeleteModule()
        {
            for (int i = _selectedModuleIndexList.Count - 1; i >= 0; i--)
            {
                for (int j = 0; j < _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].ModuleProperty.DataGroup; j++)
                {
                    int groupIndex = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].GroupInfoInCabinet[j].groupIndex;
                    int connectIndex = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].GroupInfoInCabinet[j].connectIndex;
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].GroupInfoInCabinet[j].groupIndex = -1;
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[i]].GroupInfoInCabinet[j].connectIndex = 0;
                    CheckConnectInfo(groupIndex, connectIndex);
                }
            }
        }

        /// <summary>
        /// 绘制灯板编号坐标
        /// </summary>
        /// <param name="drawGraphics"></param>
        /// <param name="moduleProperty"></param>
        private void DrawNumberOfModule(Graphics drawGraphics, IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty)
        {
            // Labels each linked data group of one module with (cabinet group + 1, connection +
            // 1), centred on its band, over a background in that group's palette colour. Unlinked
            // groups get no label but still advance the band position.
            int beginRowDisp, beginColDisp, endRowDisp, endColDisp;
            float displayLeft, displayTop, EffectiveRightDisp, EffectiveBottomDisp;
            if (GetDisplayRegion(out beginRowDisp, out beginColDisp, out endRowDisp, out endColDisp,
                out displayLeft, out displayTop, out EffectiveRightDisp, out EffectiveBottomDisp))
            {
                int colBeginInCabinet = 0;
                int rowBeginInCabinet = 0;
                int colEndInCabinet = moduleProperty.XInCabinet;
                int rowEndInCabinet = moduleProperty.YInCabinet;
                for (int groupIndex = 0; groupIndex < moduleProperty.ModuleProperty.DataGroup; groupIndex++)
                {
                    if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.Horizontal)
                    {
                        rowBeginInCabinet = rowEndInCabinet;
                        colBeginInCabinet = moduleProperty.XInCabinet;
                        colEndInCabinet = (moduleProperty.PixelColInCabinet) + moduleProperty.XInCabinet;
                        rowEndInCabinet = moduleProperty.ModuleProperty.RowsCtrlByDataGroup[groupIndex] + rowBeginInCabinet;
                    }
                    else if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.Vertical)
                    {
                        colBeginInCabinet = colEndInCabinet;
                        rowBeginInCabinet = moduleProperty.YInCabinet;
                        rowEndInCabinet = (moduleProperty.PixelRowInCabinet) + moduleProperty.YInCabinet;
                        colEndInCabinet = moduleProperty.ModuleProperty.RowsCtrlByDataGroup[groupIndex] + colBeginInCabinet;
                    }
                    if (moduleProperty.GroupInfoInCabinet[groupIndex].groupIndex == -1)
                    {
                        continue;
                    }
                    int groupIndexOfCabinet = moduleProperty.GroupInfoInCabinet[groupIndex].groupIndex;
                    int connectIndex = moduleProperty.GroupInfoInCabinet[groupIndex].connectIndex;
                    string textGroupIndex = "(" + (groupIndexOfCabinet + 1).ToString() + "," + (connectIndex + 1).ToString() + ")";
                    SizeF nModuleTextSize = drawGraphics.MeasureString(textGroupIndex, _ModuleNumberFont);
                    // The centre uses half the band width in cells, with integer division.
                    // Example: band columns 2 to 7, first visible column 0 and 10-pixel cells give
                    // (2 + 2) * 10 = 40, minus half the text width, plus the left offset.
                    float nFontX = (colBeginInCabinet - beginColDisp + (colEndInCabinet - colBeginInCabinet) / 2) * ModuleWidth - nModuleTextSize.Width / 2 + displayLeft;
                    float nFontY = (rowBeginInCabinet - beginRowDisp + (rowEndInCabinet - rowBeginInCabinet) / 2) * ModuleHeight - nModuleTextSize.Height / 2 + displayTop;
                    int colorIndex = moduleProperty.GroupInfoInCabinet[groupIndex].groupIndex;
                    // The palette is indexed by cabinet group, so it needs an entry for each
                    // linked group index.
                    _coordinatesBackBrush.Color = _connectColorPerGroup[colorIndex];
                    drawGraphics.FillRectangle(_coordinatesBackBrush, new RectangleF(nFontX, nFontY, nModuleTextSize.Width, nModuleTextSize.Height));

                    drawGraphics.DrawString(textGroupIndex, _ModuleNumberFont, _fontBrush, nFontX, nFontY);
                }
            }
        }

        /// <summary>
        /// 箱体选择灯板组的区域线框显示
        /// </summary>
        /// <param name="drawGraphic">显示依赖对象</param>
        /// <param name="beginCol">起始位置的列</param>
        /// <param name="beginRow">起始位置的行</param>
        /// <param name="endCol">结束位置的列</param>
        /// <param name="endRow">结束位置的行</param>
        private void DrawBoxChooseField(Graphics drawGraphic, int beginCol, int beginRow, int endCol, int endRow)
        {
            // Draws the drag rectangle between two cell corners, normalised so either corner order
            // works, in pixels relative to the first visible cell.
            int beginRowDisp, beginColDisp, endRowDisp, endColDisp;
            float displayLeft, displayTop, EffectiveRightDisp, EffectiveBottomDisp;
            if (GetDisplayRegion(out beginRowDisp, out beginColDisp, out endRowDisp, out endColDisp,
                out displayLeft, out displayTop, out EffectiveRightDisp, out EffectiveBottomDisp))
            {
                int left = (Math.Min(beginCol - beginColDisp, endCol - beginColDisp)) * ModuleWidth + (int)displayLeft;
                int top = (Math.Min(beginRow - beginRowDisp, endRow - beginRowDisp)) * ModuleHeight + (int)displayTop;
                int right = (Math.Max(beginCol - beginColDisp, endCol - beginColDisp)) * ModuleWidth + (int)displayLeft;
                int bottom = (Math.Max(beginRow - beginRowDisp, endRow - beginRowDisp)) * ModuleHeight + (int)displayTop;
                drawGraphic.DrawRectangle(_leftMoveSelectedPixelPen, left, top, right - left, bottom - top);
            }
        }

        #endregion

        #region MyMethod

        /// <summary>
        /// 根据鼠标按下的位置，判断是否选中灯板，如果灯板被选中，更新灯板属性列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IrregularCabinetConstruction_DisPlayRegionMouseDown(object sender, MouseEventArgs e)
        {
            // Each press on an editable cabinet marks the button as held and clears the group
            // highlight before the gesture is decided.
            if (_isStaticCabinet)
            {
                return;
            }
            _isLeftMouseUp = false;
            _selectedModuleInfo = new SelectedModuleGroupInfo();
            _mouseDownPixelX = e.X;
            _mouseDownPixelY = e.Y;
            if (e.Button == MouseButtons.Left)
            {
                // A left press outside the visible cells does nothing more. Otherwise its cell
                // becomes the start point for dragging.
                if (!GetRowAndColInCabinet(e.X, e.Y, out _lastSelectedMouseCol, out _lastSelectedMouseRow))
                {
                    return;
                }
                // In Ctrl mode the press only toggles the selection and then takes focus.
                if (_leftMouseOperation == MouseOperationType.CtrlKeySelectedModule)
                {
                    if (GetSelectedModuleInKeyCtrl(_mouseDownPixelX, _mouseDownPixelY))
                    {
                        if (SelectedModuleChangedEvent != null)
                        {
                            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> tmpModulePro = null;
                            GetSelectedModuleInfoList(out tmpModulePro);
                            SelectedModuleChangedEvent(tmpModulePro);
                        }
                    }
                    this.Refresh();
                    this.Focus();
                    return;
                }

                // A hit on a module starts a selection or drag; a miss starts box selection and
                // reports an empty selection.
                if (GetSelectedModuleInfoOfMouse(e.X, e.Y))
                {
                    _leftMouseOperation = MouseOperationType.SelectedModule;
                    if (SelectedModuleChangedEvent != null)
                    {
                        List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> tmpModulePro = null;
                        GetSelectedModuleInfoList(out tmpModulePro);
                        SelectedModuleChangedEvent(tmpModulePro);
                    }
                }
                else
                {
                    _leftMouseOperation = MouseOperationType.ChooseBox;
                    if (SelectedModuleChangedEvent != null)
                    {
                        SelectedModuleChangedEvent(null);
                    }
                }
                this.Refresh();
                return;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right press unlinks the data group under the pointer; UndoConnect is reported
                // whether or not a link was removed.
                DeleteConnectInfoRightMouse(e.X, e.Y);
                this.Refresh();
                if (CurrentOperateEvent != null)
                {
                    CurrentOperateEvent(OperateType.UndoConnect, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                }
            }
        }

        /// <summary>
        /// 按住左键的同时，实现平移鼠标的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IrregularCabinetConstruction_DisPlayRegionMouseMove(object sender, MouseEventArgs e)
        {
            
            if (_isStaticCabinet)
            {
                return;
            }
            Point currentPoint;
            if (_curCabinetProperty != null && _curCabinetProperty.ModuleListInCabinet != null && _curCabinetProperty.ModuleListInCabinet.Count > 0)
            {
                int beginRowDisp, beginColDisp, endRowDisp, endColDisp;
                float displayLeft, displayTop, EffectiveRightDisp, EffectiveBottomDisp;
                if (GetDisplayRegion(out beginRowDisp, out beginColDisp, out endRowDisp, out endColDisp,
                    out displayLeft, out displayTop, out EffectiveRightDisp, out EffectiveBottomDisp))
                {
                    int colInCab;
                    int rowInCab;
                    // Reads the pointer position from the screen rather than from the event, and
                    // shows the top-left cell of the first module, in list order, that contains
                    // the pointer cell.
                    currentPoint = this.PointToClient(System.Windows.Forms.Control.MousePosition);
                    if (currentPoint.X >= 0 && currentPoint.Y >= 0 && currentPoint.X <= ModuleWidth * _gridCols && currentPoint.Y <= ModuleHeight * _gridRows &&
                        GetRowAndColInCabinet(currentPoint.X, currentPoint.Y, out colInCab, out rowInCab))
                    {
                        var linqIndexRect = _curCabinetProperty.ModuleListInCabinet.Select((item, indexer) => new { Index = indexer, Rect = new Rectangle(item.XInCabinet, item.YInCabinet, item.PixelColInCabinet, item.PixelRowInCabinet) });

                        var linqOuput = linqIndexRect.Where(item => item.Rect.Contains(new Point(colInCab, rowInCab)));
                        if (linqOuput.Count() > 0)
                        {
                            int moduleIndex = linqOuput.First().Index;
                            //箱体中灯板左上角像素坐标X
                            int x = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet - beginColDisp) * ModuleWidth + (int)displayLeft;
                            //箱体中灯板左上角像素坐标Y
                            int y = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet - beginRowDisp) * ModuleHeight + (int)displayTop;
                            string msgXY = "(" + _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet.ToString() + "," + _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet.ToString() + ")";
                            toolTip_ModuleStartPosition.Show(msgXY, this, x, y);
                        }
                        else
                        {
                            toolTip_ModuleStartPosition.Hide(this);
                        }
                    }
                }
            }
            if (!_isLeftMouseUp)
            {
                // While the left button is held on a module, each move shifts the selection by the
                // cell delta since the last step.
                if (_leftMouseOperation == MouseOperationType.SelectedModule || _leftMouseOperation == MouseOperationType.MoveModule)
                {
                    int mouseMoveCol = 0;
                    int mouseMoveRow = 0;
                    if (GetRowAndColInCabinet(e.X, e.Y, out mouseMoveCol, out mouseMoveRow))
                    {
                        if (GetNewInfoLeftMouseMove(e.X, e.Y, mouseMoveCol, mouseMoveRow, _lastSelectedMouseCol, _lastSelectedMouseRow))
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
                            // The gesture becomes MoveModule once the pointer reaches another
                            // cell, so mouse up records an undo state only for real moves.
                            if (mouseMoveCol != _lastSelectedMouseCol || mouseMoveRow != _lastSelectedMouseRow)
                            {
                                _leftMouseOperation = MouseOperationType.MoveModule;
                            }
                            if (CurrentOperateEvent != null)
                            {
                                CurrentOperateEvent(OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                            }
                            // The last cell is updated after the move, so the next delta is
                            // measured from it.
                            GetRowAndColInCabinet(e.X, e.Y, out _lastSelectedMouseCol, out _lastSelectedMouseRow);
                        }
                    }
                    else
                    {
                        // Leaving the valid cells stops drag handling and skips the pixel
                        // bookkeeping below.
                        return;
                    }
                }
                else if (_leftMouseOperation == MouseOperationType.ChooseBox)
                {
                    // Box selection only updates the corners and repaints; the modules are
                    // selected on mouse up.
                    GetChooseBoxInfo(e.X, e.Y);
                    this.Refresh();
                }
            }
            _mouseMovePixelX = e.X;
            _mouseMovePixelY = e.Y;
        }

        /// <summary>
        /// 把鼠标操作释放，并且绘制箱体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IrregularCabinetConstruction_DisPlayRegionMouseUp(object sender, MouseEventArgs e)
        {
            if (_isStaticCabinet)
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            _isLeftMouseUp = true;
            if (_leftMouseOperation == MouseOperationType.ChooseBox)

            {
                // Box selection is applied on release; the event fires only when at least one
                // module falls inside the box.
                if (GetChooseModuleList(_mouseDownColInCabinet, _mouseDownRowInCabinet, _mouseCurColInCabinet, _mouseCurRowInCabinet))
                {
                    if (SelectedModuleChangedEvent != null)
                    {
                        List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> tmpModulePro = null;
                        GetSelectedModuleInfoList(out tmpModulePro);
                        SelectedModuleChangedEvent(tmpModulePro);
                    }
                }
            }
            if (_leftMouseOperation == MouseOperationType.MoveModule)
            {
                // A completed drag records the moved modules for undo.
                _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
            }
            if (CurrentOperateEvent != null)
            {
                if (_leftMouseOperation == MouseOperationType.MoveModule)
                {
                    CurrentOperateEvent(OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                }
                else if (_leftMouseOperation == MouseOperationType.DoubleConnect)
                {

                    CurrentOperateEvent(OperateType.ConnectModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                }
            }
            toolTip_CabinetSize.Hide(this);
            this.Refresh();
            // Gesture state and box corners are reset for the next press.
            _leftMouseOperation = MouseOperationType.None;
            _mouseDownColInCabinet = 0;
            _mouseDownRowInCabinet = 0;
            _mouseCurColInCabinet = 0;
            _mouseCurRowInCabinet = 0;
        }
        /// <summary>
        /// 绘制箱体内部的灯板布局情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IrregularCabinetConstruction_ExPainted(object sender, PaintEventArgs e)
        {
            // Modules are painted for static cabinets too; the drag box is drawn only for editable
            // ones, while the button is held.
            DrawModuleInCabinet(e.Graphics);
            if (_isStaticCabinet)
            {
                return;
            }
            if (_isLeftMouseUp == false)
            {
                DrawBoxChooseField(e.Graphics, _mouseDownColInCabinet, _mouseDownRowInCabinet, _mouseCurColInCabinet, _mouseCurRowInCabinet);
            }
        }

        /// <summary>
        /// Double clicks link only after a start group has been chosen. On success, the mouse-up
        /// handler reports ConnectModule while this mode is set.
        /// </summary>
        private void IrRegularCabinetConstruction_DrawRegionMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_isStaticCabinet)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (_isSetGroupIndexToConnectModule)
                {
                    if (GetDoubleClickConnectInfo(e.X, e.Y))
                    {
                        _leftMouseOperation = MouseOperationType.DoubleConnect;
                    }
                }
            }
        }

        private void IrRegularCabinetConstruction_DisPlayRegionKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (_isStaticCabinet)
            {
                return;
            }
            // Ctrl+A selects every module in ascending order and reports the selection.
            if (e.Control && e.KeyCode == Keys.A)
            {
                _selectedModuleIndexList.Clear();
                for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
                {
                    _selectedModuleIndexList.Add(i);
                }
                if (SelectedModuleChangedEvent != null)
                {
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> tmpModulePro = null;
                    GetSelectedModuleInfoList(out tmpModulePro);
                    SelectedModuleChangedEvent(tmpModulePro);
                }
            }
            else if (e.Control)
            {
                // Ctrl alone switches left presses to toggle mode until a key is released.
                _leftMouseOperation = MouseOperationType.CtrlKeySelectedModule;
            }

            else if (e.KeyCode == Keys.Left)
            {
                // Each arrow press moves the selection one cell.
                KeyMoveModule(keyType.Left);
            }
            else if (e.KeyCode == Keys.Right)
            {
                KeyMoveModule(keyType.Right);
            }
            else if (e.KeyCode == Keys.Up)
            {
                KeyMoveModule(keyType.Up);
            }
            else if (e.KeyCode == Keys.Down)
            {
                KeyMoveModule(keyType.Down);
            }
            this.Refresh();
        }

        /// <summary>
        /// Any key release ends Ctrl toggle mode, and with it any other left-button gesture state.
        /// </summary>
        private void IrRegularCabinetConstruction_DisPlayRegionKeyUp(object sender, KeyEventArgs e)
        {
            _leftMouseOperation = MouseOperationType.None;
        }
        /// <summary>
        /// Arrow keys are reported as handled, so the form does not use them for focus navigation;
        /// other keys go to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            Keys keyCode = (keyData & Keys.KeyCode);
            switch (keyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
                default: break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void IrRegularCabinetConstruction_DisplayRegionMouseLeave(object sender, EventArgs e)
        {
            toolTip_CabinetSize.Hide(this);
            toolTip_ModuleStartPosition.Hide(this);
        }


        #endregion

        /// <summary>
        /// Runs after InitializeComponent, so its values win. Cells become 10 by 10 pixels rather
        /// than 5, and the pens and brushes set here replace the field defaults; for example, the
        /// module border becomes a 1-pixel moccasin line instead of a 2-pixel black one.
        /// </summary>
        public IrRegularCabinetConstruction()
        {
            InitializeComponent();
            this._curCabinetProperty = new IrRegularCabinetProperty();
            this._selectedModuleInfo = new SelectedModuleGroupInfo();
            // The highlight starts with a placeholder module object and group 0, which matches no
            // list entry by reference.
            this._selectedModuleInfo.Module = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();

            this._selectedModuleIndexList = new List<int>();
            this._moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
            this.IsAutoZoom = false;
            this.IsDrawNum = false;
            this.DrawRegionBackColor = Color.DimGray;
            base.ModuleWidth = 10;
            base.ModuleHeight = 10;
            this.LineWidth = 1f;
            this._moduleBackBrush = new SolidBrush(Color.Green);
            this._fontBrush = new SolidBrush(Color.Black);
            this._selectModuleBrush = new SolidBrush(Color.Yellow);
            this._selectedGroupBrush = new SolidBrush(Color.White);
            this._moduleBorderLinePen = new Pen(Color.Moccasin, 1f);
            this._selectedModuleBorderLinePen = new Pen(Color.Blue, 2f);
            this._effectiveFieldInCabinetPen = new Pen(Color.LawnGreen, 2f);
            this._moduleDataGroupLinePen = new Pen(Color.Magenta, 1f);
            this._moduleDataGroupLinePen.DashStyle = DashStyle.Dash;
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container that owns the two tooltips before the base control is
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: creates the tooltips, sets 5-pixel cells, and wires the base grid's
        /// display-region events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip_ModuleStartPosition = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_CabinetSize = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // IrRegularCabinetConstruction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ModuleHeight = 5;
            this.ModuleWidth = 5;
            this.MouseWheelUnitPixels = 5;
            this.Name = "IrRegularCabinetConstruction";
            this.ExPainted += new System.Windows.Forms.PaintEventHandler(this.IrregularCabinetConstruction_ExPainted);
            this.DisPlayRegionMouseDown += new System.Windows.Forms.MouseEventHandler(this.IrregularCabinetConstruction_DisPlayRegionMouseDown);
            this.DisPlayRegionMouseMove += new System.Windows.Forms.MouseEventHandler(this.IrregularCabinetConstruction_DisPlayRegionMouseMove);
            this.DisPlayRegionMouseUp += new System.Windows.Forms.MouseEventHandler(this.IrregularCabinetConstruction_DisPlayRegionMouseUp);
            this.DisPlayRegionKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.IrRegularCabinetConstruction_DisPlayRegionKeyDown);
            this.DisPlayRegionKeyUp += new System.Windows.Forms.KeyEventHandler(this.IrRegularCabinetConstruction_DisPlayRegionKeyUp);
            this.DrawRegionMouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.IrRegularCabinetConstruction_DrawRegionMouseDoubleClick);
            this.DisplayRegionMouseLeave += new System.EventHandler(this.IrRegularCabinetConstruction_DisplayRegionMouseLeave);
            this.ResumeLayout(false);
        }
    }
}
