/*
 * Lets a user lay out rectangular LED modules on a cell grid. Modules are added, dragged, nudged
 * with arrow keys, aligned and spaced, and each module data group is linked to a cabinet physical
 * data group with a running connect number. The module list in _curCabinetProperty,
 * _selectedModuleIndexList (positions into that list) and _moduleConnectCabinetInfo (connect
 * numbers in use per cabinet group) change together. Editing returns false until SetCabinetInfo or
 * LoadCabinetInfo succeeds, and wiring also needs SetCabinetCurrentGroupIndex. Moves, alignment,
 * wiring and unlinking push the touched modules to _stateRecorder for undo, and painting draws
 * modules, group labels, the bounding box and any drag box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control.IrRegularCabinet;
using SyveTra.GigabitSystem.Control;
using Nova.Control.Grid;


namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// 不规则屏构建控件
    /// </summary>
    public class IrRegularCabinetConstructionNew_ForNewVersion : BasicGrid
    {
        #region 开放属性和方法

        /// <summary>
        /// 当前屏体的属性信息
        /// </summary>
        [Browsable(false)]
        public IrRegularCabinetProperty CurCabinetProperty
        {
            get
            {
	            // The getter returns a new copy, not the object being edited.
	            // GetMaoduleRectInCabinet clones the cabinet and shifts every module by the origin
	            // of the effective field as last computed. Changes made to the result therefore
	            // never move anything on the grid.
	            return GetMaoduleRectInCabinet();
            }

            set
            {
                // The setter goes through LoadCabinetInfo and drops its bool result. A null or
                // invalid cabinet is ignored with no sign to the caller. A valid one replaces the
                // grid size, the group count, the selection, the connect lists and the module
                // list.
                LoadCabinetInfo( value);
            }
        }

        /// <summary>
        /// 灯板边框线条颜色
        /// </summary>
        public Color ModuleEdgeLineColor
        {
            get
            {
                return _moduleBorderLinePen.Color;
            }

            set
            {
                // Each colour and width setter writes straight into the shared pen or brush object
                // that the paint code uses. It then calls Refresh so the next paint shows the
                // change. No copy of the pen or brush is made, so it keeps the same object.
                _moduleBorderLinePen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 灯板数据同组线条颜色
        /// </summary>
        public Color ModuleDataGroupLineClr
        {
            get
            {
                return _moduleDataGroupLinePen.Color;
            }

            set
            {
                _moduleDataGroupLinePen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 灯板背景颜色
        /// </summary>
        public Color ModuleBackColor
        {
            get
            {
                return _moduleBackBrush.Color;
            }

            set
            {
                _moduleBackBrush.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 灯板内部单位方格线条颜色
        /// </summary>
        public Color ModuleGridColor
        {
            get
            {
                return _moduleGridLinePen.Color;
            }

            set
            {
                _moduleGridLinePen.Color = value;
                // DrawOneModule uses this pen to draw the cell lines inside every module. It draws
                // one vertical line per pixel column and one horizontal line per pixel row, so the
                // colour shows how many LED pixels each module has.
                this.Refresh();
            }
        }

        /// <summary>
        /// 屏体有效区域的边框颜色
        /// </summary>
        public Color CabinetEffectiveEdgeColor
        {
            get
            {
                return _effectiveFieldInCabinetPen.Color;
            }

            set
            {
                // This pen draws the rectangle around the bounding box of all modules in
                // DrawModuleInCabinet. That method forces DashStyle.Dash on every paint, so only
                // the colour and width set here last.
                _effectiveFieldInCabinetPen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 同组灯板选择状态下灯板的颜色
        /// </summary>
        public Color SelectedGroupColorOfModule
        {
            get
            {
                return _selectedGroupBrush.Color;
            }

            set
            {
                _selectedGroupBrush.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 选中灯板的背景颜色
        /// </summary>
        public Color SelectModuleBackColor
        {
            get
            {
                return _selectModuleBrush.Color;
            }

            set
            {
                // The same brush fills a selected module and, after mouse release, the picked
                // data-group band of the module under the last click.
                _selectModuleBrush.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 选中灯板边框线条颜色
        /// </summary>
        public Color SelectedModuleEdgeLineColor
        {
            get
            {
                return _selectedModuleBorderLinePen.Color;
            }

            set
            {
                _selectedModuleBorderLinePen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 鼠标拖动选中灯板时，灰色框的线条颜色
        /// </summary>
        public Color LeftMouseSelectedBoxColor
        {
            get
            {
                return _leftMoveSelectedPixelPen.Color;
            }

            set
            {
                // DrawBoxChooseField draws the drag box with this pen while the left button is
                // held over empty space.
                _leftMoveSelectedPixelPen.Color = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 连线编号字体颜色
        /// </summary>
        public Color ConnectCoordinatesFontColor
        {
            get
            {
                return _fontBrush.Color;
            }

            set
            {
                // This brush draws the text of the bracketed group labels that DrawNumberOfModule
                // puts on each linked data group.
                _fontBrush.Color = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 连线编号背景颜色
        /// </summary>
        public Color[] CoordinatesBackColor
        {
            get
            {
                // The getter returns a copy so callers cannot change the palette in place. Entry i
                // colours the label background of cabinet group i.
                return (Color[])_connectColorPerGroup.Clone();
            }
            set
            {
                // The caller's array is cloned. It must hold at least one colour for each group
                // index in use, because DrawNumberOfModule indexes it directly by group index. A
                // later change of the group count trims or extends it through
                // GetColorModuleConnect.
                _connectColorPerGroup = (Color[])(value.Clone());
                this.Refresh();
            }
        }

        /// <summary>
        /// 模组编号使用的字体
        /// </summary>
        public Font ModuleFont
        {
            get
            {
                // The getter returns the stored font object itself. The setter, by contrast, keeps
                // its own clone of what it is given.
                return _ModuleNumberFont;
            }
            set
            {
                // Storing a clone means a later change or disposal of the caller's Font object
                // does not reach the label drawing.
                _ModuleNumberFont = (Font)value.Clone();
                this.Refresh();
            }
        }

        /// <summary>
        /// 屏体有效区域
        /// </summary>
        public Rectangle CabinetEffectiveField
        {
            get
            {
                // The bounding box of all modules is recomputed first, so the value follows the
                // current module positions. With no modules it is the empty rectangle at (0,0).
                GetEffectiveFieldInCabinet();
                return _cabinetEffectiveField;
            }
        }

        /// <summary>
        /// 灯板边框线条宽度
        /// </summary>
        public float ModuleEdgeLineWidth
        {
            get
            {
                return _moduleBorderLinePen.Width;
            }

            set
            {
                // Zero and negative widths are ignored, and the current width stays. The other
                // width setters below pass any value straight to their pen.
                if (value <= 0)
                {
                    //不作改变
                }
                else
                {
                    _moduleBorderLinePen.Width = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// 选中灯板的边框线条宽度
        /// </summary>
        public float SelectModuleEdgeWidth
        {
            get
            {
                return _selectedModuleBorderLinePen.Width;
            }

            set
            {
                // No range check is made here. Whatever value is given goes to the pen's Width.
                _selectedModuleBorderLinePen.Width = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 灯板数据同组线条宽度
        /// </summary>
        public float ModuleDataGroupLineWidth
        {
            get
            {
                return _moduleDataGroupLinePen.Width;
            }

            set
            {
                _moduleDataGroupLinePen.Width = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 屏体有效区域的边框线条宽度
        /// </summary>
        public float CabinetEffectiveEdgeLineWidth
        {
            get
            {
                return _effectiveFieldInCabinetPen.Width;
            }

            set
            {
                _effectiveFieldInCabinetPen.Width = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 新建构建区域属性是否为新建状态
        /// </summary>
        [Browsable(true)]
        public bool IsNewBuild { get; set; } = true;


        /// <summary>
        /// 屏体的物理数据线条数
        /// </summary>
        public int CabinetGroupCount
        {
            get
            {
                return _cabinetGroupCount;
            }

            set
            {
                // A zero or negative group count is ignored, and nothing changes.
                if (value <= 0)
                {
                    return;
                }
                // Only a real change of the count resizes the colour palette. It also replaces the
                // undo recorder with a new one built on the current module list, so the states
                // held by the old recorder can no longer be reached.
                if (_cabinetGroupCount != value)
                {
                    GetColorModuleConnect(value);

                    _stateRecorder = new CabinetStateRecorder_NewVersion(_curCabinetProperty.ModuleListInCabinet);
                }
                _cabinetGroupCount = value;
                // Any module data group linked to a group index at or above the new count is
                // unlinked, and that group's connect list is dropped. Going from 4 groups to 2
                // clears every link on groups 2 and 3 and keeps the links on groups 0 and 1.
                DeleteRedundantConnectInfo();
                // The cabinet object stores the count too, so copies returned by
                // CurCabinetProperty and event arguments carry it.
                if (_curCabinetProperty != null)
                {
                    _curCabinetProperty.PhysicalDataGroupNum = value;
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// 显示屏体列的设定值
        /// </summary>
        public int GridCols
        {
            get
            {
                return _gridCols;
            }
            set
            {
                if (value <= 0)
                {
                    return;
                }
                // The base grid must accept the new size through SetColumnAndRow. If it refuses,
                // the old size and all content stay as they were.
                if (SetColumnAndRow(value, _gridRows))
                {
                    // A changed column count discards every module, the selection and the connect
                    // lists, much like SetCabinetInfo without reserve. The undo recorder is left
                    // as it was.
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
        /// 显示屏体行的设定值
        /// </summary>
        public int GridRows
        {
            get
            {
                return _gridRows;
            }
            set
            {
                if (value <= 0)
                {
                    return;
                }
                if (SetColumnAndRow(_gridCols, value))
                {
                    // A changed row count triggers the same full reset as a changed column count
                    // in GridCols.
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
        /// 是否为静态屏体
        /// </summary>
        public bool IsStaticCabinet
        {
            get
            {
                return _isStaticCabinet;
            }
            set
            {
                // A static cabinet makes every editing method return false and the mouse and key
                // handlers return at once. Painting still runs normally.
                _isStaticCabinet = value;
            }
        }


        /// <summary>
        /// 是否已经设置了连接信息
        /// </summary>
        public bool IsSelectDataGroupToConnect
        {
            get
            {
                return _isSetGroupIndexToConnectModule;
            }
        }


        /// <summary>
        /// 返回不显示行列号
        /// </summary>
        public override bool IsDrawNum
        {
            get
            {
                // The getter forces the base value to false before reading it. The grid's built-in
                // row and column numbers therefore stay hidden, whatever a caller set.
                base.IsDrawNum = false;
                return base.IsDrawNum;
            }
        }

        /// <summary>
        /// 不会自动进行缩放
        /// </summary>
        public override bool IsAutoZoom
        {
            get
            {
                // The same forcing as IsDrawNum keeps automatic zoom off on every read.
                base.IsAutoZoom = false;
                return base.IsAutoZoom;
            }
        }

        /// <summary>
        /// 使用的物理组个数
        /// </summary>
        public int MaxPhysicalDataGroupIndex
        {
            get
            {
                // This returns the highest cabinet group index that has a connect list, or -1 when
                // there are none. With lists for groups 0 and 3 it returns 3, so the value is an
                // index and not a count of the groups in use.
                int dataGroupIndex = -1;
                if (_moduleConnectCabinetInfo != null)
                {
                    int groupIndex = -1;
                    for (int spanIndex = 0; spanIndex < _moduleConnectCabinetInfo.Count; spanIndex++)
                    {
                        groupIndex = _moduleConnectCabinetInfo[spanIndex].CabinetGroupIndex;
                        dataGroupIndex = Math.Max(dataGroupIndex, groupIndex);
                    }
                }
                return dataGroupIndex;
            }
        }

        /// <summary>
        /// 已经添加进来的灯板数量
        /// </summary>
        public int CurModuleCount
        {
            get
            {
                // A missing cabinet or module list counts as zero modules rather than failing.
                if (_curCabinetProperty == null)
                    return 0;
                if (_curCabinetProperty.ModuleListInCabinet == null)
                    return 0;

                return _curCabinetProperty.ModuleListInCabinet.Count;
            }
        }


        /// <summary>
        /// 当前显示区域
        /// </summary>
        public Rectangle EffectiveRegion
        {
            get
            {
                // The rectangle is measured in cells. X and Y are the first visible column and
                // row, and the size is the distance to the last visible ones reported by
                // GetDisplayRegion. For visible columns 4 to 20 the width is 16. If
                // GetDisplayRegion fails, the result is Rectangle.Empty.
                if (GetDisplayRegion(out int beginRow, out int beginCol, out int endRow, out int endCol, out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
                {
                    return new Rectangle(beginCol, beginRow, endCol - beginCol, endRow - beginRow);
                }
                else
                    return Rectangle.Empty;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public IrRegularCabinetConstructionNew_ForNewVersion()
        {
            // InitializeComponent creates the two tool tips and attaches the paint, mouse, key,
            // double-click and leave handlers. It also sets a cell size of 5, which the
            // assignments below then override.
            InitializeComponent();

            // The control starts with an empty cabinet. Editing stays locked until SetCabinetInfo
            // or LoadCabinetInfo sets _isSetCabinetInfo.
            _curCabinetProperty = new IrRegularCabinetProperty();
            _selectedModuleInfo = new SelectedModuleGroupInfo();
            _selectedModuleInfo.Module = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
            _selectedModuleIndexList = new List<int>();
            _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
            // These assignments reach the base setters. The overridden getters return false in any
            // case.
            IsAutoZoom = false;
            IsDrawNum = false;     //不显示默认的行列号

            //重新设置一些默认值给从BasicControl继承下来的属性
            DrawRegionBackColor = Color.DimGray;
            // Each cabinet cell is drawn 10 by 10 pixels. Every cell-to-pixel conversion in this
            // class multiplies by ModuleWidth and ModuleHeight.
            ModuleWidth = 10;
            ModuleHeight = 10;
            LineWidth = 1.0F;

            // These objects replace the pens and brushes made by the field initialisers. The
            // defaults a user actually sees are these ones, for example green modules, a yellow
            // selection and a 2-pixel green field border.
            _moduleBackBrush = new SolidBrush(Color.Green);
            _fontBrush = new SolidBrush(Color.Black);
            _selectModuleBrush = new SolidBrush(Color.Yellow);
            _selectedGroupBrush = new SolidBrush(Color.White);
            _moduleBorderLinePen = new Pen(Color.Moccasin, 1.0F);
            _selectedModuleBorderLinePen = new Pen(Color.Blue, 2.0F);
            _effectiveFieldInCabinetPen = new Pen(Color.LawnGreen, 2);

            // The pen for lines between data groups is made dashed here. Its colour and width stay
            // open to the public properties.
            _moduleDataGroupLinePen = new Pen(Color.Magenta, 1);
            _moduleDataGroupLinePen.DashStyle  = System.Drawing.Drawing2D.DashStyle .Dash;
        }

        /// <summary>
        /// 设置屏体信息
        /// </summary>
        /// <param name="gridCols">屏体列</param>
        /// <param name="gridRows">屏体行</param>
        /// <param name="cabinetGroupCount">屏体物理数据同组数</param>
        /// <param name="isReservesCabinetInfo">改变屏体信息后，是否保留之前编辑的屏体信息</param>
        /// <returns></returns>
        public bool SetCabinetInfo(int gridCols, int gridRows, int cabinetGroupCount, bool isReservesCabinetInfo)
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                // A static cabinet refuses any change of size or group count.
                return false;
            }
            // Only zero values are rejected here. Any other value goes on to the base
            // SetColumnAndRow, whose result decides whether the change is applied.
            if (gridCols == 0 || gridRows == 0 || cabinetGroupCount == 0)
            {
                return false;
            }
            if (SetColumnAndRow(gridCols, gridRows))
            {
                // The palette is resized only when the group count really changes, and existing
                // colours are kept where possible.
                if (cabinetGroupCount != _cabinetGroupCount)
                {
                    GetColorModuleConnect(cabinetGroupCount);
                }
                _gridRows = gridRows;
                _gridCols = gridCols;
                _cabinetGroupCount = cabinetGroupCount;

                // Without reserve, the cabinet restarts empty. With it, existing modules stay,
                // and so do connections to groups that still exist.
                if (!isReservesCabinetInfo)
                {
                    // The size tip describes a cabinet that no longer exists, so it is hidden
                    // before the module list is replaced.
                    toolTip_CabinetSize.Hide(this);
                    _curCabinetProperty = new IrRegularCabinetProperty();
                    _selectedModuleIndexList = new List<int>();
                    _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();
                }
                // This runs in both cases. Example: reserving with the count going from 4 to 3
                // unlinks every module data group on group 3 and drops that connect list, while
                // groups 0 to 2 keep their numbers.
                DeleteRedundantConnectInfo();
                _curCabinetProperty.PhysicalDataGroupNum = cabinetGroupCount;
                // This flag unlocks the editing methods. Nothing in this class sets it back to
                // false.
                _isSetCabinetInfo = true;


                this.Refresh();
                return true;
            }
            else
            {
                return false;
            }
        }

        public void CacheModules(LEDModuleProperty ledModuleProperty)
        {
        }

        public void RemoveModules(Guid id)
        {
        }

        /// <summary>
        /// 获取新建的模组数量
        /// </summary>
        /// <returns></returns>
        public int GetModulesCount()
        {
            // This counts cacheLedModules and not the modules placed in the cabinet. For the
            // number of placed modules, use CurModuleCount.
            return this.cacheLedModules.Count;
        }

        /// <summary>
        /// 添加灯板到屏体中
        /// </summary>
        /// <param name="moduleProperty">灯板信息</param>
        /// <returns></returns>
        public bool AddModulesToCabinet(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> modulesProperty)
        {
            // A null list does nothing and still returns true.
            if (modulesProperty != null)
            {
                // The old selection is dropped. The list position of each added module is
                // collected, so the whole batch ends up selected and is highlighted on the next
                // paint.
                _selectedModuleIndexList.Clear();
                foreach (var moduleProperty in modulesProperty)
                {
                    // On the first module that is refused, the batch is rolled back. Every module
                    // added so far is selected, and DeleteSelectedModule removes all of them,
                    // raises DeleteSeletedModule and replaces the recorder. With three modules
                    // where the third fails, the first two are removed and false is returned.
                    if (!AddModuleToCabinet(moduleProperty))
                    {
                        if (_selectedModuleIndexList.Count > 0)
                        {
                            DeleteSelectedModule(moduleProperty.ModuleProperty);
                        }
                        return false;
                    }
                    else
                    {
                        // AddModuleToCabinet appends to the end of the list, so the new module
                        // sits at position Count - 1.
                        var nModuleIndex = _curCabinetProperty.ModuleListInCabinet.Count - 1;
                        _selectedModuleIndexList.Add(nModuleIndex);
                    }
                }
                this.Refresh();

                // One AddModule event is raised for the whole batch, carrying the cabinet shifted
                // to its effective field.
                if (CurrentOperateEvent != null)
                {
                    CurrentOperateEvent(OperateType.AddModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                }
            }
            return true;
        }

        /// <summary>
        /// 添加灯板到屏体中
        /// </summary>
        /// <param name="moduleProperty">灯板信息</param>
        /// <returns></returns>
        public bool AddModuleToCabinet(IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty)
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            // Modules can be added only after a cabinet size and group count have been set.
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // A module is rejected if it is null, has zero width or height, has zero data groups,
            // or has more data groups than the cabinet has groups. A module with 3 data groups
            // needs CabinetGroupCount of at least 3.
            if (moduleProperty == null ||
                moduleProperty.PixelColInCabinet == 0 ||
                moduleProperty.PixelRowInCabinet == 0 ||
                moduleProperty.ModuleProperty.DataGroup == 0 ||
                moduleProperty.ModuleProperty.DataGroup > _cabinetGroupCount)
            {
                return false;
            }

            // The cabinet keeps its own clone. Later changes to the caller's object do not move or
            // resize the placed module.
            IrRegularCabinetProperty.ModuleInIrRegularCabinet cabinetModule = (IrRegularCabinetProperty.ModuleInIrRegularCabinet)moduleProperty.Clone();
            // Each data group of the module starts unlinked, with group index -1 and connect index
            // 0. There is one entry per data group, so GroupInfoInCabinet.Count equals DataGroup,
            // which the band walks and the unlinking loops depend on.
            cabinetModule.GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
            IrRegularCabinetProperty.ModuleGroupInCabinet convPinInCabinet = null;
            for (int ix = 0; ix < cabinetModule.ModuleProperty.DataGroup; ix++)
            {
                convPinInCabinet = new IrRegularCabinetProperty.ModuleGroupInCabinet();
                convPinInCabinet.groupIndex = -1;
                convPinInCabinet.connectIndex = 0;

                cabinetModule.XInCabinet = moduleProperty.XInCabinet;
                cabinetModule.YInCabinet = moduleProperty.YInCabinet;
                cabinetModule.GroupInfoInCabinet.Add(convPinInCabinet);
            }
            // The module is appended at the end of the list. AddModulesToCabinet relies on this to
            // find its position.
            _curCabinetProperty.ModuleListInCabinet.Add(cabinetModule);

            //状态记录
            _stateRecorder = new CabinetStateRecorder_NewVersion(_curCabinetProperty.ModuleListInCabinet);

            // If the new module reaches past the right or bottom edge, the grid grows to fit it.
            RedrawEffectiveField();
            return true;
        }


        /// <summary>
        /// Grows the grid to cover the bounding box of all modules and never shrinks it. Example:
        /// with 64 columns and a field right edge of 70, _gridCols becomes 70. A right edge of
        /// exactly 64 also takes this path and applies 64 again.
        /// </summary>
        private void RedrawEffectiveField()
        {
            GetEffectiveFieldInCabinet();
            bool isChangeGridPro = false;
            if (_cabinetEffectiveField.Right >= _gridCols)
            {
                isChangeGridPro = true;
                _gridCols = _cabinetEffectiveField.Right;
            }
            if (_cabinetEffectiveField.Bottom >= _gridRows)
            {
                isChangeGridPro = true;
                _gridRows = _cabinetEffectiveField.Bottom;
            }
            if (isChangeGridPro)
            {
                // ResetColumnAndRow in the base grid applies the new size. No _sizeOffset margin
                // is added here, unlike the drag path in GetNewInfoLeftMouseMove.
                ResetColumnAndRow(_gridCols,_gridRows,false);
            }
        }

       /// <summary>
        /// 删除选中的灯板
       /// </summary>
        /// <param name="ledModuleProperty"></param>
        /// <returns></returns>
        public bool DeleteSelectedModule(LEDModuleProperty ledModuleProperty)
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            //删除选中的灯板
            DeleteAllInfoOfSelectedModule();

            // Removal works on _selectedModuleIndexList. The selected modules' links are cleared
            // first, and the higher connect numbers on their groups are shifted down. After that
            // the modules themselves are removed and the selection is emptied.
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.DeleteSeletedModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }

            // The recorder is replaced by one built on the list after deletion. The states held by
            // the previous recorder can no longer be reached.
            _stateRecorder = new CabinetStateRecorder_NewVersion(_curCabinetProperty.ModuleListInCabinet);
            return true;
        }

        /// <summary>
        /// 删除屏幕上的所有灯板
        /// </summary>
        /// <returns></returns>
        public bool DeleteAllModule()
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            //只删除列表中的灯板信息，方便之后撤销该操作
            _curCabinetProperty.ModuleListInCabinet.Clear();
            // SelectedModuleChangedEvent fires with null only when something was selected before.
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Count > 0)
            {
                if (SelectedModuleChangedEvent != null)
                {
                    SelectedModuleChangedEvent(null);
                }
            }

            // The selection and connect lists are rebuilt empty. The module list object itself is
            // only cleared, so the recorder built below is based on that same, now empty, list.
            _selectedModuleIndexList = new System.Collections.Generic.List<int>();
            _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();

            this.Refresh();

            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.DeleteAllModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            _stateRecorder = new CabinetStateRecorder_NewVersion(_curCabinetProperty.ModuleListInCabinet);

            return true;
        }


        /// <summary>
        /// 灯板对齐方式
        /// </summary>
        /// <param name="alignStyle"></param>
        /// <returns></returns>
        public bool SetAlign(AlignStyle alignStyle)
        {
            // The public call records an undo state. SetModuleGroupIndexFast uses the private
            // overload with false, so that its single state covers the whole operation.
            return SetAlign(alignStyle, true);
        }

        private bool SetAlign(AlignStyle alignStyle, bool isRecordState)
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // With fewer than two selected modules there is nothing to align, and this counts as
            // success.
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count < 2)
            {
                return true;
            }
            // The list holds the same module objects as the cabinet, so every position written
            // below moves the placed module directly.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList = _selectedModuleIndexList.Select(index => _curCabinetProperty.ModuleListInCabinet[index]).ToList();
            if (moduleList == null || moduleList.Count < 1)
            {
                return false;
            }
            IrRegularCabinetProperty.ModuleInIrRegularCabinet benchmarkModule = null;
            switch (alignStyle)
            {
                case AlignStyle.Left:
                    // Left alignment gives every selected module the smallest X. Modules at X 3, 7
                    // and 5 all end at X 3.
                    int achorXInCabinetLeft = moduleList.Min(module => module.XInCabinet);
                    moduleList.ForEach(module => module.XInCabinet = achorXInCabinetLeft);
                    break;
                case AlignStyle.CenterV:
                    // CenterV averages the modules' centre columns using integer division.
                    // Example: X 0 width 4 (centre 2) and X 10 width 2 (centre 11) give (2 + 11) /
                    // 2 = 6, so the modules are placed at X 4 and X 5.
                    int achorXInCabinetCenterV = moduleList.Sum(item => item.XInCabinet + item.PixelColInCabinet / 2) / moduleList.Count;
                    //调整偏移
                    if (moduleList.Any(item => item.XInCabinet + achorXInCabinetCenterV - (item.XInCabinet + item.PixelColInCabinet / 2) < 0))
                    {
                        // The check above holds when the average centre is below half the width of
                        // some module, which would put that module's left edge below column 0. In
                        // that case the largest centre becomes the anchor. Example: centres 6
                        // (width 12) and 1 (width 2) average 3, which is less than 6, so the
                        // anchor becomes 6 and the modules go to X 0 and X 5.
                        foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet item in moduleList)
                        {
                            if (null == benchmarkModule || item.XInCabinet + item.PixelColInCabinet / 2 > benchmarkModule.XInCabinet + benchmarkModule.PixelColInCabinet / 2)
                            {
                                benchmarkModule = item;
                            }
                        }
                        if (null != benchmarkModule)
                        {
                            achorXInCabinetCenterV = benchmarkModule.XInCabinet + benchmarkModule.PixelColInCabinet / 2;
                        }
                    }

                    moduleList.ForEach(module => module.XInCabinet = achorXInCabinetCenterV - module.PixelColInCabinet / 2);
                    break;
                case AlignStyle.Right:
                    // For Right alignment, the module whose right edge (X + width) is largest is
                    // the benchmark. Every module is placed so its right edge matches that one.
                    // Right edges 8 and 12 with widths 4 and 3 put both right edges at 12, at X 8
                    // and X 9.
                    foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet item in moduleList)
                    {
                        if (null == benchmarkModule || item.XInCabinet + item.PixelColInCabinet > benchmarkModule.XInCabinet + benchmarkModule.PixelColInCabinet)
                        {
                            benchmarkModule = item;
                        }
                    }
                    if (null != benchmarkModule)
                    {
                        int achorXInCabinetRight = benchmarkModule.XInCabinet + benchmarkModule.PixelColInCabinet;
                        moduleList.ForEach(module => module.XInCabinet = achorXInCabinetRight - module.PixelColInCabinet);
                    }
                    break;
                case AlignStyle.Top:
                    // Top alignment gives every selected module the smallest Y.
                    int achorYInCabinet = moduleList.Min(module => module.YInCabinet);
                    moduleList.ForEach(module => module.YInCabinet = achorYInCabinet);
                    break;
                case AlignStyle.CenterH:
                    // CenterH works like CenterV on rows. It averages the centre rows with integer
                    // division and, if a module would start above row 0, falls back to the largest
                    // centre row.
                    int achorXInCabinetCenterH = moduleList.Sum(item => item.YInCabinet + item.PixelRowInCabinet / 2) / moduleList.Count;
                    //调整偏移
                    if (moduleList.Any(item => item.YInCabinet + achorXInCabinetCenterH - (item.YInCabinet + item.PixelRowInCabinet / 2) < 0))
                    {
                        foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet item in moduleList)
                        {
                            if (null == benchmarkModule || item.YInCabinet + item.PixelRowInCabinet / 2 > benchmarkModule.YInCabinet + benchmarkModule.PixelRowInCabinet / 2)
                            {
                                benchmarkModule = item;
                            }
                        }
                        if (null != benchmarkModule)
                        {
                            achorXInCabinetCenterH = benchmarkModule.YInCabinet + benchmarkModule.PixelRowInCabinet / 2;
                        }
                    }

                    moduleList.ForEach(module => module.YInCabinet = achorXInCabinetCenterH - module.PixelRowInCabinet / 2);
                    break;
                case AlignStyle.Bottom:
                    // Bottom alignment matches every bottom edge (Y + height) to the lowest one
                    // among the selected modules.
                    foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet item in moduleList)
                    {
                        if (null == benchmarkModule || item.YInCabinet + item.PixelRowInCabinet > benchmarkModule.YInCabinet + benchmarkModule.PixelRowInCabinet)
                        {
                            benchmarkModule = item;
                        }
                    }
                    if (null != benchmarkModule)
                    {
                        int achorXInCabinetBottom = benchmarkModule.YInCabinet + benchmarkModule.PixelRowInCabinet;
                        moduleList.ForEach(module => module.YInCabinet = achorXInCabinetBottom - module.PixelRowInCabinet);
                    }
                    break;
                default:
                    break;
            }
            // If any aligned module now ends past the current size, the grid grows before the
            // repaint.
            RedrawEffectiveField();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            // The new positions of every selected module are recorded, keyed by list position, as
            // one undo step.
            if (isRecordState)
            {
                _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
            }
            return true;
        }

        /// <summary>
        /// 间距对齐方式
        /// </summary>
        /// <param name="spaceDirection"></param>
        /// <param name="spaceStyle"></param>
        /// <returns></returns>
        public bool SetSpace(Direction spaceDirection, SpaceStyle spaceStyle)
        {
            return SetSpace(spaceDirection, spaceStyle, true);
        }

        private bool SetSpace(Direction spaceDirection, SpaceStyle spaceStyle, bool isRecordState)
        {
            //是否为静态屏体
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
            // SameSpace needs at least three selected modules, because the gap between the first
            // two sorted modules becomes the pattern. ClearSpace needs at least two. With fewer,
            // the call succeeds without changing anything.
            if (spaceStyle == SpaceStyle.SameSpace && _selectedModuleIndexList.Count <= 2)
            {
                return true;
            }
            if (spaceStyle == SpaceStyle.ClearSpace && _selectedModuleIndexList.Count <= 1)
            {
                return true;
            }
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList = _selectedModuleIndexList.Select(index => _curCabinetProperty.ModuleListInCabinet[index]).ToList();
            switch (spaceDirection)
            {
                case Direction.Horizontal:
                    // Direction.Horizontal changes Y. The modules are sorted by Y and then X, and
                    // each is stacked directly below the one before it.
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListH = moduleList.OrderBy(module => module.YInCabinet).ThenBy(module => module.XInCabinet).ToList();
                    int sameDistance = 0;
                    if (spaceStyle == SpaceStyle.SameSpace)
                    {
                        // SameSpace takes the gap between the first two sorted modules, with a
                        // floor of 0. Example: the first at Y 0 with 4 rows and the second at Y 6
                        // give a gap of 6 - 0 - 4 = 2.
                        sameDistance = Math.Max(moduleListH[1].YInCabinet - moduleListH[0].YInCabinet - moduleListH[0].PixelRowInCabinet, sameDistance);
                    }
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet preModule = null;
                    int beginNum = 0;
                    // With a gap of 0, the chain starts after the first module. This covers
                    // ClearSpace, and SameSpace when the first two modules touch or overlap.
                    // Otherwise the first two modules stay where they are and the chain starts
                    // after the second.
                    if (sameDistance == 0)
                    {
                        preModule = moduleListH[0];
                        beginNum = 1;
                    }
                    else
                    {
                        preModule = moduleListH[1];
                        beginNum = 2;
                    }
                    for (int indexH = beginNum; indexH < moduleListH.Count; indexH++)
                    {
                        // Each following module goes to the previous Y plus the previous height
                        // plus the gap. With heights 4 and 4, the second at Y 6 and a gap of 2,
                        // the third lands at 6 + 4 + 2 = 12.
                        moduleListH[indexH].YInCabinet = preModule.YInCabinet + preModule.PixelRowInCabinet + sameDistance;
                        preModule = moduleListH[indexH];
                    }
                    break;
                case Direction.Vertical:
                    // Direction.Vertical changes X in the same way. The modules are sorted by X
                    // and then Y, and each is placed to the right of the one before it.
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListV = moduleList.OrderBy(module => module.XInCabinet).ThenBy(module => module.YInCabinet).ToList();
                    int sameDistanceV = 0;
                    if (spaceStyle == SpaceStyle.SameSpace)
                    {
                        sameDistanceV = Math.Max(moduleListV[1].XInCabinet - moduleListV[0].XInCabinet - moduleListV[0].PixelColInCabinet, sameDistanceV);
                    }
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet preModuleV = null;
                    int beginNumV = 0;
                    if (sameDistanceV == 0)
                    {
                        preModuleV = moduleListV[0];
                        beginNumV = 1;
                    }
                    else
                    {
                        preModuleV = moduleListV[1];
                        beginNumV = 2;
                    }
                    for (int indexH = beginNumV; indexH < moduleListV.Count; indexH++)
                    {
                        moduleListV[indexH].XInCabinet = preModuleV.XInCabinet + preModuleV.PixelColInCabinet + sameDistanceV;
                        preModuleV = moduleListV[indexH];
                    }
                    break;
            }
            // The grid grows if the spacing pushed modules past its edge.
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
        /// 快速串联
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public bool SetModuleGroupIndexFast(Direction direction, FastOpStyle style)
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // Fast wiring needs a starting group chosen earlier through
            // SetCabinetCurrentGroupIndex.
            if (!_isSetGroupIndexToConnectModule)
            {
                return false;
            }
            if (null == _selectedModuleIndexList || _selectedModuleIndexList.Count == 0)
            {
                return false;
            }
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> _selectedModuleInIrRegularCabinetList = _selectedModuleIndexList.Select(index => _curCabinetProperty.ModuleListInCabinet[index]).ToList();
            // This collects the distinct cabinet groups already used by any data group of the
            // selected modules, ignoring unlinked entries (-1).
            IEnumerable<int> groupIndexSelected = _selectedModuleInIrRegularCabinetList.SelectMany(item => item.GroupInfoInCabinet).Where(item => -1 != item.groupIndex).Select(item => item.groupIndex).Distinct();
            // Both this query and the one above are deferred LINQ. They run at the final
            // PushNewState against the links as rewritten by then, not against the links as they
            // are at this point.
            IEnumerable<IrRegularCabinetProperty.ModuleInIrRegularCabinet> _moduleListHaveGroupIndex = _curCabinetProperty.ModuleListInCabinet.Where(item => item.GroupInfoInCabinet.Any(group => groupIndexSelected.Contains(group.groupIndex)));
            // The undo state covers the selected modules plus every module that shares a group
            // with them. The later renumbering can change the connect numbers of those other
            // modules.
            IEnumerable<IrRegularCabinetProperty.ModuleInIrRegularCabinet> overallSelectedModuleIrRegularCabinetList = _selectedModuleInIrRegularCabinetList.Union(_moduleListHaveGroupIndex);

            //根据选择模式重置灯板的位置和间隔
            if (Direction.Vertical == direction)
            {
                // Before wiring, the selection is lined up. Vertical aligns tops and packs modules
                // left to right with no gap, and Horizontal aligns left edges and stacks modules
                // top to bottom. Both inner calls raise MoveModule but record no undo state of
                // their own.
                SetAlign(AlignStyle.Top, false);
                SetSpace(Direction.Vertical, SpaceStyle.ClearSpace, false);
            }
            else
            {
                SetAlign(AlignStyle.Left, false);
                SetSpace(Direction.Horizontal, SpaceStyle.ClearSpace, false);
            }
            // The existing links of the selected modules are released from their groups' numbering
            // by CheckConnectInfo, which shifts the higher numbers down. Each module's own entry
            // keeps its old values until the loops below overwrite it.
            foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInfo in _selectedModuleInIrRegularCabinetList)
            {
                foreach (IrRegularCabinetProperty.ModuleGroupInCabinet dataGroup in moduleInfo.GroupInfoInCabinet)
                {
                    if (dataGroup.groupIndex < 0 || dataGroup.connectIndex < 0)
                    {
                        continue;
                    }
                    CheckConnectInfo(dataGroup.groupIndex, dataGroup.connectIndex);
                }
            }

            //对灯板按照X,Y进行排序
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> selectedListSort = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            // Horizontal wires the modules top to bottom by Y, and Vertical wires them left to
            // right by X. Any other Direction leaves the sorted list empty, so no module is wired.
            if (Direction.Horizontal == direction)
            {
                selectedListSort = _selectedModuleInIrRegularCabinetList.OrderBy(item => item.YInCabinet).ToList();
            }
            else if (Direction.Vertical == direction)
            {
                selectedListSort = _selectedModuleInIrRegularCabinetList.OrderBy(item => item.XInCabinet).ToList();
            }

            //实际进行连线
            int moduleCount = _curCabinetProperty.ModuleListInCabinet.Count;
            // GroupFirst rotates through the cabinet groups for every data group in turn, starting
            // at the picked group and carrying on where the previous module stopped. With 3
            // groups, picked group 1 and two modules of 2 data groups each (all lists empty), the
            // data groups go to groups 1, 2, 0 and 1, with numbers 0, 0, 0 and 1.
            if (FastOpStyle.GroupFirst == style)
            {
                // The check at the top guarantees the flag is set, so the rotation always starts
                // at the picked group.
                int dataGroupIndexInConnect = _isSetGroupIndexToConnectModule ? _groupIndexOfConnectModule : 0;
                foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet oneInfo in selectedListSort)
                {
                    foreach (IrRegularCabinetProperty.ModuleGroupInCabinet group in oneInfo.GroupInfoInCabinet)
                    {
                        ModuleConnectInfo? moduleGroupInfo = null;
                        // Each cabinet group is tried at most once per data group, wrapping from
                        // the last group back to 0. A group accepts when it has no list yet or
                        // still has room under the module count.
                        for (int dataGroupTryIndex = 0; dataGroupTryIndex < _cabinetGroupCount; dataGroupTryIndex++, dataGroupIndexInConnect++)
                        {
                            if (dataGroupIndexInConnect == _cabinetGroupCount)
                            {
                                dataGroupIndexInConnect = 0;
                            }
                            IEnumerable<ModuleConnectInfo> allreadyConnectGroup = _moduleConnectCabinetInfo.Where(item => item.CabinetGroupIndex == dataGroupIndexInConnect);
                            if (allreadyConnectGroup.Count() == 0) //如果当前没有属于此数据组进线连接信息，则新增一条屏体数据组连接信息
                            {
                                ModuleConnectInfo newGroupConnectInfo = new ModuleConnectInfo();
                                newGroupConnectInfo.CabinetGroupIndex = dataGroupIndexInConnect;
                                // A group's first link takes connect number 0.
                                newGroupConnectInfo.ConnectNumber = new List<int>() { 0 };
                                _moduleConnectCabinetInfo.Add(newGroupConnectInfo);
                                moduleGroupInfo = newGroupConnectInfo;
                                // The break below skips the for-loop increment. The index is
                                // advanced here so the next data group starts at the following
                                // cabinet group.
                                dataGroupIndexInConnect++;
                                break;
                            }
                            else if (allreadyConnectGroup.First().ConnectNumber.Count < moduleCount) //每个物理数据组能串联的模组数量为所有选中模组数（此组可串联的模组上限是所有模组，比较轻松）
                            {
                                // An existing list gets the next number, which equals its current
                                // count, so the numbers stay 0, 1, 2 and so on. The list is
                                // reached through a copy of the struct, but ConnectNumber is the
                                // same List object, so the Add is also seen in
                                // _moduleConnectCabinetInfo.
                                moduleGroupInfo = allreadyConnectGroup.First();
                                moduleGroupInfo.Value.ConnectNumber.Add(moduleGroupInfo.Value.ConnectNumber.Count);
                                dataGroupIndexInConnect++;
                                break;
                            }
                        }
                        if (moduleGroupInfo.HasValue)
                        {
                            group.groupIndex = moduleGroupInfo.Value.CabinetGroupIndex;
                            // The connect index is stored as a byte and takes the last number just
                            // appended.
                            group.connectIndex = (byte)moduleGroupInfo.Value.ConnectNumber.Last();
                        }
                        else
                        {
                            // This is reached only when every cabinet group already holds as many
                            // numbers as there are modules. Data groups wired earlier in this call
                            // keep their new links when the exception leaves.
                            throw new Exception("获取到空的连接关系");
                        }
                    }
                }
            }
            else if (FastOpStyle.ModuleFirst == style)
            {
                // ModuleFirst restarts at the picked group for every module and gives that
                // module's data groups consecutive cabinet groups, wrapping to 0. With 3 groups,
                // picked group 2 and empty lists, each 2-group module takes groups 2 and 0. The
                // first such module gets number 0 on both, and the next gets number 1.
                foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet oneInfo in selectedListSort)
                {
                    int dataGroupIndexInConnect = _isSetGroupIndexToConnectModule ? _groupIndexOfConnectModule : 0;//每个模组数据组循环寻找可用同组
                    for (int dataGroup = 0; dataGroup < oneInfo.ModuleProperty.DataGroup; dataGroup++)
                    {
                        if (dataGroupIndexInConnect == _cabinetGroupCount)
                        {
                            dataGroupIndexInConnect = 0;
                        }
                        IEnumerable<ModuleConnectInfo> allreadyConnectGroup = _moduleConnectCabinetInfo.Where(item => item.CabinetGroupIndex == dataGroupIndexInConnect);
                        ModuleConnectInfo? moduleGroupInfo = null;
                        if (allreadyConnectGroup.Count() == 0) //如果当前没有属于此数据组进线连接信息，则新增一条屏体数据组连接信息
                        {
                            //屏体添加过来之后，以后所有灯板（不管在那个位置的灯板）连接都是从0开始连
                            ModuleConnectInfo newGroupConnectInfo = new ModuleConnectInfo();
                            newGroupConnectInfo.CabinetGroupIndex = dataGroupIndexInConnect;
                            newGroupConnectInfo.ConnectNumber = new List<int>() { 0 };
                            _moduleConnectCabinetInfo.Add(newGroupConnectInfo);
                            moduleGroupInfo = newGroupConnectInfo;
                        }
                        else
                        {
                            moduleGroupInfo = allreadyConnectGroup.First();
                            // There is no capacity check in ModuleFirst. An existing group always
                            // takes the next number.
                            moduleGroupInfo.Value.ConnectNumber.Add(moduleGroupInfo.Value.ConnectNumber.Count);//使用该组连接时，直接增加连线编号
                        }

                        dataGroupIndexInConnect++;
                        if (moduleGroupInfo.HasValue)
                        {
                            oneInfo.GroupInfoInCabinet[dataGroup].groupIndex = moduleGroupInfo.Value.CabinetGroupIndex;
                            oneInfo.GroupInfoInCabinet[dataGroup].connectIndex = (byte)moduleGroupInfo.Value.ConnectNumber.Last();
                        }
                        else
                        {
                            throw new Exception("获取到空的连接关系");
                        }
                    }
                }
            }

            //将连接信息压入状态队列
            _stateRecorder.PushNewState(overallSelectedModuleIrRegularCabinetList.ToDictionary(item => _curCabinetProperty.ModuleListInCabinet.IndexOf(item), item => item));
            this.Refresh();
            return true;
        }

        /// <summary>
        /// 设置当前屏体组
        /// </summary>
        /// <param name="groupIndexOfCabinet">屏体物理数据组</param>
        public bool SetCabinetCurrentGroupIndex(int groupIndexOfCabinet)
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // Indices at or above CabinetGroupCount are refused. The accepted value is used for
            // double-click wiring and as the starting group of SetModuleGroupIndexFast.
            if (groupIndexOfCabinet >= _cabinetGroupCount)
            {
                return false;
            }
            _groupIndexOfConnectModule = groupIndexOfCabinet;
            // Nothing in this class sets this flag back to false. Once a group has been picked,
            // double-click wiring stays enabled.
            _isSetGroupIndexToConnectModule = true;
            return true;
        }

        /// <summary>
        /// 通过屏体组编号判断是否存在此屏体组
        /// </summary>
        /// <param name="groupIndexOfCabinet">屏体组编号</param>
        /// <returns></returns>
        public bool DetectIsConnectGroupByIndex(int groupIndexOfCabinet)
        {
            // Returns true when a connect list exists for the group. That means at least one link
            // was made on it and its list has not been dropped since.
            if (_moduleConnectCabinetInfo != null)
            {
                int spanCount = _moduleConnectCabinetInfo.Count;
                for (int spanIndex = 0; spanIndex < spanCount; spanIndex++)
                {
                    if (_moduleConnectCabinetInfo[spanIndex].CabinetGroupIndex == groupIndexOfCabinet)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 撤销操作
        /// </summary>
        /// <returns></returns>
        public bool UndoLastOperation()
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // With no modules, undo and redo do nothing and return true. Modules cleared by
            // DeleteAllModule therefore cannot be brought back by undo.
            if (null == _curCabinetProperty.ModuleListInCabinet || _curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }
            if (null == _stateRecorder)
            {
                return true;
            }

            // The recorder writes the earlier state into the live module list. The connect list is
            // passed by ref so the recorder can replace it.
            _stateRecorder.Undo(this._curCabinetProperty.ModuleListInCabinet, ref _moduleConnectCabinetInfo);

            // The picked data-group highlight is cleared so DrawOneModule does not paint cell
            // bounds recorded before the change.
            _selectedModuleInfo = new SelectedModuleGroupInfo();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.UndoConnect, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            return true;
        }

        /// <summary>
        /// 恢复撤销操作
        /// </summary>
        /// <returns></returns>
        public bool RedoOperation()
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            if (null == this._curCabinetProperty.ModuleListInCabinet || _curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }
            if (null == this._stateRecorder)
            {
                return true;
            }
            this._stateRecorder.Redo(this._curCabinetProperty.ModuleListInCabinet, ref _moduleConnectCabinetInfo);
            _selectedModuleInfo = new SelectedModuleGroupInfo();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                // Redo raises the same UndoConnect operation type as undo does.
                CurrentOperateEvent(OperateType.UndoConnect, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            return true;
        }

        /// <summary>
        /// 清除屏体数据组上所有的连接线
        /// </summary>
        /// <param name="groupIndexOfCabinet">屏体数据组</param>
        public bool ClearModuleConnectionOfCabinetGroup(int groupIndexOfCabinet)
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // Negative group indices are refused, as well as those at or above the group count.
            if (groupIndexOfCabinet < 0 || groupIndexOfCabinet >= _cabinetGroupCount)
            {
                return false;
            }

            if (_curCabinetProperty.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }

            //状态记录
            Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> convOperationBinders = _curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { Item = item, Index = index }).Where(item => item.Item.GroupInfoInCabinet.Any(group => group.groupIndex == groupIndexOfCabinet)).ToDictionary(item => item.Index, item => item.Item);

            // The modules linked to this group were collected just above, before clearing, because
            // afterwards none of them would match. The group's connect list is dropped, so the
            // next link on it starts again at number 0.
            DeleteConnectionInCabinetGroup(groupIndexOfCabinet);
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.ClearModuleConnectionOfCabinetGroup, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            // The recorder gets the collected modules, keyed by list position, after the links are
            // gone.
            _stateRecorder.PushNewState(convOperationBinders);
            return true;
        }

        /// <summary>
        /// 清除全局所有连线
        /// </summary>
        public bool ClearAllConnection()
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            //状态记录
            Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> convOperationBinders = _curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { Item = item, Index = index }).Where(item => item.Item.GroupInfoInCabinet.Any(group => group.groupIndex != -1)).ToDictionary(item => item.Index, item => item.Item);

            // The modules with any link were collected first for the same reason as in
            // ClearModuleConnectionOfCabinetGroup. This call then unlinks every data group of
            // every module and empties all connect lists.
            ClearAllConnectionInCabinet();
            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.ClearAllConnection, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }

            _stateRecorder.PushNewState(convOperationBinders);
            return true;
        }

        /// <summary>
        /// 清除当前选中灯板的连接线
        /// </summary>
        public bool ClearSelectedModuleConnection()
        {
            //是否为静态屏体
            if (_isStaticCabinet)
            {
                return false;
            }
            if (!_isSetCabinetInfo)
            {
                return false;
            }
            // With nothing selected there is nothing to unlink, and this counts as success.
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                return true;
            }

            // Every data group of the selected modules is unlinked, and the other modules on those
            // groups are renumbered to close the gaps. Unlike the other clear methods, no undo
            // state is pushed here.
            CheckConnectCountOnDeleteModule();

            this.Refresh();
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.ClearSelectedModuleConnection, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            return true;
        }


        /// <summary>
        /// 获取当前选中的灯板的信息
        /// </summary>
        /// <param name="moduleInfoList">选中信息</param>
        /// <returns></returns>
        public bool GetSelectedModuleInfo(out List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfoList)
        {
            // The out list is created first so it is not null on the false path. With an empty
            // selection it is set to null, and the method still returns true.
            moduleInfoList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            if (!_isSetCabinetInfo)
            {
                return false;
            }

            int selectedModuleIndex = 0;
            IrRegularCabinetProperty.ModuleInIrRegularCabinet selectedModuleInfo = null;
            for (int selectedIndex = 0; selectedIndex < _selectedModuleIndexList.Count; selectedIndex++)
            {
                if (selectedIndex > _curCabinetProperty.ModuleListInCabinet.Count)
                {
                    continue;
                }
                selectedModuleIndex = _selectedModuleIndexList[selectedIndex];
                selectedModuleInfo = _curCabinetProperty.ModuleListInCabinet[selectedModuleIndex];
                // Before cloning, the live module's ModulePixelCols and ModulePixelRows are
                // overwritten with its in-cabinet size. This changes the module in the cabinet as
                // well as the copy.
                selectedModuleInfo.ModuleProperty.ModulePixelCols = selectedModuleInfo.PixelColInCabinet;
                selectedModuleInfo.ModuleProperty.ModulePixelRows = selectedModuleInfo.PixelRowInCabinet;
                moduleInfoList.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)selectedModuleInfo.Clone());
            }

            if (moduleInfoList.Count == 0)
            {
                moduleInfoList = null;
            }
            return true;
        }

        /// <summary>
        /// 加载屏体信息
        /// </summary>
        /// <param name="cabinetInfo">屏体信息</param>
        /// <returns></returns>
        public bool LoadCabinetInfo(IrRegularCabinetProperty cabinetInfo)
        {
            if (null == cabinetInfo)
            {
                return false;
            }
            // Width and Height become the grid size, so both must be positive. The group count
            // must be at least 1.
            if (cabinetInfo.Width <= 0 || cabinetInfo.Height <= 0 || cabinetInfo.PhysicalDataGroupNum <= 0)
            {
                return false;
            }
            // The cabinet's own Width and Height serve as both the requested size and the minimum,
            // so the grid becomes exactly Width columns by Height rows.
            return LoadDrawFieldCabinetInfo(cabinetInfo, cabinetInfo.Width, cabinetInfo.Height);
        }

        /// <summary>
        /// Loads a cabinet into a grid of at least gridCols columns and gridRows rows, growing to
        /// the cabinet's Width or Height when those are larger. On success it clones the cabinet,
        /// rebuilds the connect lists from the modules' links, unlocks editing, raises
        /// LoadCabinetInfo with another clone and records all modules as one undo state. Any
        /// refusal returns false before the module list is touched.
        /// </summary>
        public bool LoadDrawFieldCabinetInfo(IrRegularCabinetProperty cabinetInfo, int gridCols, int gridRows)
        {
            if (null == cabinetInfo)
            {
                return false;
            }
            if (cabinetInfo.PhysicalDataGroupNum <= 0)
            {
                return false;
            }
            // Every module must have at least one data group and a positive size. The argument's
            // ModuleListInCabinet must not be null.
            for (int modueIndex = 0; modueIndex < cabinetInfo.ModuleListInCabinet.Count; modueIndex++)
            {
                if (cabinetInfo.ModuleListInCabinet[modueIndex].ModuleProperty.DataGroup <= 0
                    || cabinetInfo.ModuleListInCabinet[modueIndex].PixelColInCabinet <= 0
                    || cabinetInfo.ModuleListInCabinet[modueIndex].PixelRowInCabinet <= 0)
                {
                    return false;
                }
            }
            // Despite the names, cols holds the larger row count and rows the larger column count.
            // SetColumnAndRow takes columns first, as in GridCols, so the grid gets at least the
            // cabinet's Width in columns and Height in rows. Example: Width 80 with gridCols 64
            // gives 80 columns. _gridCols and _gridRows below take the same larger sizes.
            int cols = Math.Max(cabinetInfo.Height, gridRows);
            int rows = Math.Max(cabinetInfo.Width, gridCols);
            //初始化网格信息
            if (SetColumnAndRow(rows, cols))
            {
                // The control edits its own clone, so the caller's object is never changed by
                // later edits.
                _curCabinetProperty = (IrRegularCabinetProperty)cabinetInfo.Clone();
                if (_cabinetGroupCount != cabinetInfo.PhysicalDataGroupNum)
                {
                    GetColorModuleConnect(cabinetInfo.PhysicalDataGroupNum);
                }
                _gridRows = cols;
                _gridCols = rows;
                _cabinetGroupCount = cabinetInfo.PhysicalDataGroupNum;
                // The selection is cleared. The connect lists are emptied here so the next call
                // can rebuild them only from the loaded modules.
                _selectedModuleIndexList = new List<int>();
                _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();

                // The connect lists are rebuilt from each module's saved group index and connect
                // index.
                GetModuleConnectInfoInLoadCabinet(_curCabinetProperty);
                _isSetCabinetInfo = true;

                this.Refresh();

                if (CurrentOperateEvent != null)
                {
                    CurrentOperateEvent(OperateType.LoadCabinetInfo, (IrRegularCabinetProperty)_curCabinetProperty.Clone(), new Size(_gridCols, _gridRows));
                }

                // All modules are pushed as one state keyed by position onto the existing
                // recorder. Unlike the add and delete paths, the recorder is not replaced here.
                _stateRecorder.PushNewState(_curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { Item = item, Index = index }).ToDictionary(item => item.Index, item => item.Item));
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取鼠标所在位置的行、列
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标值（像素为单位的绝对位置）</param>
        /// <param name="pixelY">鼠标位置Y坐标值</param>
        /// <param name="colInCabinet">鼠标所在的列</param>
        /// <param name="rowInCabinet">鼠标所在的行</param>
        /// <returns></returns>
        public bool GetRowAndColInCabinet(int pixelX, int pixelY, out int colInCabinet, out int rowInCabinet)
        {
            colInCabinet = -1;
            rowInCabinet = -1;
            // Outside the drawn grid area, the selection and the picked data group are cleared as
            // a side effect. Because every mouse path calls this method first, a press outside the
            // grid deselects everything.
            if (pixelX > (ModuleWidth * _gridCols) || pixelY > (ModuleHeight * _gridRows) || pixelY < 0 || pixelX < 0)
            {
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }

            //计算鼠标在是哪一行列里面
            if (GetRowColumnIndexFromXY(pixelX, pixelY, out rowInCabinet, out colInCabinet))
            {
                //获取显示区域信息
                if (!GetDisplayRegion(out _gridBegRow, out _gridBegCol, out _gridEndRow, out _gridEndCol,
                    out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
                {
                    return false;
                }
                // The end row and column are raised to the grid's last index. The checks below
                // then accept any cell from the first visible one to the grid end. Visible rows 10
                // to 30 in a 64-row grid give 10 to 63.
                _gridEndRow = Math.Max(_gridEndRow, _gridRows - 1);
                _gridEndCol = Math.Max(_gridEndCol, _gridCols - 1);

                // While modules are being dragged, any cell inside the drawn area is accepted,
                // including cells before the first visible row or column.
                if (_leftMouseOperation == MouseOperationType.MoveModule)
                {
                    return true;
                }
                else
                {
                    // For other operations, the cell must lie at or after the first visible column
                    // and row.
                    if (colInCabinet < _gridBegCol || colInCabinet > _gridEndCol)
                    {
                        return false;
                    }

                    if (rowInCabinet < _gridBegRow || rowInCabinet > _gridEndRow)
                    {
                        return false;
                    }
                    return true;
                }
            }
            else
            {
                return false;
            }
        }


        #endregion

        #region 私有方法
        /// <summary>
        /// 画灯板
        /// </summary>
        /// <param name="drawGraphic">Graphics：目标控件的画图用的Graphics</param>
        private void DrawModuleInCabinet(Graphics drawGraphic)
        {
            // With no modules nothing is drawn, not even the effective field box or the size tip.
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return;
            }

            //获取显示区域
            if (GetDisplayRegion(out int gridBegRow, out int gridBegCol, out int gridEndRow, out int gridEndCol,
                out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
            {
                for (int moduleIndex = 0; moduleIndex < _curCabinetProperty.ModuleListInCabinet.Count; moduleIndex++)
                {
                    DrawOneModule(drawGraphic, moduleIndex, gridBegCol, gridBegRow, moveAddWidth, moveAddHeight);
                }
                // The bounding box is refreshed on every paint, so it follows moves made since the
                // last paint.
                GetEffectiveFieldInCabinet();
                // Despite the names, these four values are the left, top, width and height in
                // pixels. A cell becomes a pixel as (cell - first visible cell) * cell size + the
                // sub-cell offset. With ModuleWidth 10, first visible column 5, offset 3 and field
                // X 8, the box starts at pixel 33.
                int ConvEffectiveWidth = (_cabinetEffectiveField.X - gridBegCol) * ModuleWidth + (int)moveAddWidth;
                int ConvEffectiveHeight = (_cabinetEffectiveField.Y - gridBegRow) * ModuleHeight + (int)moveAddHeight;
                int ConvEffectiveRight = _cabinetEffectiveField.Width * ModuleWidth;
                int ConvEffecviteBottom = _cabinetEffectiveField.Height * ModuleHeight;
                _effectiveFieldInCabinetPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                drawGraphic.DrawRectangle(_effectiveFieldInCabinetPen, ConvEffectiveWidth, ConvEffectiveHeight,ConvEffectiveRight,ConvEffecviteBottom);

                // The size tip shows only while the mouse button is down. It also needs the
                // field's bottom-right corner to lie inside the visible rows and columns, and it
                // appears at that corner. On release it is hidden.
                if (_isLeftMouseUp)
                {
                    toolTip_CabinetSize.Hide(this);
                }
                else
                {
                    if (ConvEffectiveRight != 0 && ConvEffecviteBottom != 0
                        && _cabinetEffectiveField.Width + _cabinetEffectiveField.X >= gridBegCol
                        && _cabinetEffectiveField.Width + _cabinetEffectiveField.X <= gridEndCol
                        && _cabinetEffectiveField.Height + _cabinetEffectiveField.Y >= gridBegRow
                        && _cabinetEffectiveField.Height + _cabinetEffectiveField.Y <= gridEndRow)
                    {
                        string tipInfo = "(W, H):(" + _cabinetEffectiveField.Width.ToString() + "," + _cabinetEffectiveField.Height.ToString() + ")";

                        toolTip_CabinetSize.Show(tipInfo, this, ConvEffectiveWidth + ConvEffectiveRight, ConvEffecviteBottom + ConvEffectiveHeight);
                    }
                    else
                    {
                        toolTip_CabinetSize.Hide(this);
                    }
                }
            }
        }

        /// <summary>
        /// 画指定的灯板
        /// </summary>
        /// <param name="drawGraphic">Graphic：用于绘图的类</param>
        /// <param name="moduleIndex">灯板的索引</param>
        /// <param name="beginCol">显示开始的列</param>
        /// <param name="beginRow">显示开始的行</param>
        /// <param name="beginX">开始X坐标（以像素为单位）</param>
        /// <param name="beginY">开始Y坐标（以像素为单位）</param>
        private void DrawOneModule(Graphics drawGraphic,
            int moduleIndex, int beginCol, int beginRow, float beginX, float beginY)
        {
            //获取在屏体内的开始坐标
            int beginXInCabinet = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet - beginCol) * ModuleWidth + (int)beginX;
            int beginYInCabinet = (_curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet - beginRow) * ModuleHeight + (int)beginY;
            // beginX and beginY are the sub-cell pixel offsets from GetDisplayRegion, not absolute
            // positions. The width and height are the module size in cells times the cell size.
            int beginAddWidth = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelColInCabinet * ModuleWidth;
            int beginAddHeight = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelRowInCabinet * ModuleHeight;
            System.Diagnostics.Trace.WriteLine("灯板" + moduleIndex.ToString() + "的实际X:" + _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet.ToString() + "-- 实际Y:" + _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet.ToString());
            //是否为被选中状态
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Contains(moduleIndex))
            {
                drawGraphic.FillRectangle(_selectModuleBrush,
                    new RectangleF(beginXInCabinet, beginYInCabinet, beginAddWidth, beginAddHeight));
            }
            else
            {
                drawGraphic.FillRectangle(_moduleBackBrush,
                    new RectangleF(beginXInCabinet, beginYInCabinet, beginAddWidth, beginAddHeight));
            }

            //每次画灯板的时候，都需要根据最新状态计算一次
            IrRegularCabinetProperty.ModuleInIrRegularCabinet convModuleProperty = _curCabinetProperty.ModuleListInCabinet[moduleIndex];
            // The per-data-group split is refreshed before drawing, because DrawNumberOfModule and
            // the hit tests all read RowsCtrlByDataGroup. After a resize, the split follows the
            // new size.
            this.CaculateRowsAndColsOfModuleGroup(ref convModuleProperty);
            _curCabinetProperty.ModuleListInCabinet[moduleIndex] = convModuleProperty;

            //无论是否为选中状态，只要是第一组数据组，则使用其他颜色进行标识
            if (_selectedModuleInfo.Module != null && _selectedModuleInfo.SelectedGroupIndex != -1 && _isLeftMouseUp)
            {
                //是选择的第一数据组
                if (_selectedModuleInfo.Module == _curCabinetProperty.ModuleListInCabinet[moduleIndex])
                {
                    // The picked data-group band set by GetSelectedModuleInfoOfMouse is painted
                    // over the module only after mouse release. It is painted only on the module
                    // the band points to, which is found by reference comparison.
                    int convSelectBeginWidth = (_selectedModuleInfo.SelectedBeginCol - beginCol) * ModuleWidth + (int)beginX;
                    int convSelectBeginHeight = (_selectedModuleInfo.SelectedBeginRow - beginRow) * ModuleHeight + (int)beginY;
                    int convSelectWidth = (_selectedModuleInfo.SelectedEndCol - _selectedModuleInfo.SelectedBeginCol) * ModuleWidth;
                    int convSelectHeight = (_selectedModuleInfo.SelectedEndRow - _selectedModuleInfo.SelectedBeginRow) * ModuleHeight;
                    drawGraphic.FillRectangle(_selectModuleBrush,
                        new RectangleF(convSelectBeginWidth, convSelectBeginHeight, convSelectWidth, convSelectHeight));
                }
            }

            // One vertical line is drawn per pixel column at its left edge, and one horizontal
            // line per row at its top. The module's right and bottom edges get no grid line.
            for (int index = 0; index < _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelColInCabinet; index++)
            {
                drawGraphic.DrawLine(_moduleGridLinePen, ModuleWidth * index + beginXInCabinet, beginYInCabinet,
                    ModuleWidth * index + beginXInCabinet, beginAddHeight + beginYInCabinet);
            }
            for (int index = 0; index < _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelRowInCabinet; index++)
            {
                drawGraphic.DrawLine(_moduleGridLinePen, beginXInCabinet, ModuleHeight * index + beginYInCabinet,
                    beginAddWidth + beginXInCabinet, ModuleHeight * index + beginYInCabinet);
            }
            // The group labels are drawn last so they sit on top of the fill and the grid lines.
            DrawNumberOfModule(drawGraphic, _curCabinetProperty.ModuleListInCabinet[moduleIndex]);
        }

        /// <summary>
        /// 计算屏体的有效区域、
        /// </summary>
        /// <returns></returns>
        private void GetEffectiveFieldInCabinet()
        {
            int xMin = 0;
            int yMin = 0;
            int xMax = 0;
            int yMax = 0;
            // The field is reset first, so with no modules it stays (0,0,0,0).
            _cabinetEffectiveField = new Rectangle(0, 0, 0, 0);
            for (int rtcModule = 0; rtcModule < _curCabinetProperty.ModuleListInCabinet.Count; rtcModule++)
            {
                // Each module's full extent enters these bounds. Example: a 2×2 module at (2,1)
                // and a 1×1 module at (5,3) give xMin 2, yMin 1, xMax 6 and yMax 4, so the field
                // is (2,1) with size 4×3.
                if (rtcModule == 0)
                {
                    xMin = _curCabinetProperty.ModuleListInCabinet[rtcModule].XInCabinet;
                    yMin = _curCabinetProperty.ModuleListInCabinet[rtcModule].YInCabinet;
                    xMax = xMin + _curCabinetProperty.ModuleListInCabinet[rtcModule].PixelColInCabinet;
                    yMax = yMin + _curCabinetProperty.ModuleListInCabinet[rtcModule].PixelRowInCabinet;
                    continue;
                }
                else
                {
                    xMin = Math.Min(xMin, _curCabinetProperty.ModuleListInCabinet[rtcModule].XInCabinet);
                    yMin = Math.Min(yMin, _curCabinetProperty.ModuleListInCabinet[rtcModule].YInCabinet);
                    xMax = Math.Max(xMax, _curCabinetProperty.ModuleListInCabinet[rtcModule].XInCabinet + _curCabinetProperty.ModuleListInCabinet[rtcModule].PixelColInCabinet);
                    yMax = Math.Max(yMax, _curCabinetProperty.ModuleListInCabinet[rtcModule].YInCabinet + _curCabinetProperty.ModuleListInCabinet[rtcModule].PixelRowInCabinet);
                }
            }
            _cabinetEffectiveField = new Rectangle(xMin, yMin, xMax - xMin, yMax - yMin);
        }

        /// <summary>
        /// 将选中灯板的信息拷贝到一个灯板列表中
        /// </summary>
        /// <param name="moduleList">选中灯板列表</param>
        private void GetSelectedModuleInfoList(out List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList)
        {
            moduleList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            GetMaoduleRectInCabinet();
            // The copies keep absolute grid positions. Unlike CurCabinetProperty, they are not
            // shifted by the effective field.
            for (int modIndex = 0; modIndex < _selectedModuleIndexList.Count; modIndex++)
            {
                moduleList.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[modIndex]].Clone());
            }
        }

        /// <summary>
        /// 获取灯板矩形靠近屏体的信息
        /// </summary>
        /// <returns>灯板矩形靠近屏体的信息</returns>
        private IrRegularCabinetProperty GetMaoduleRectInCabinet()
        {
            if (_curCabinetProperty == null || _curCabinetProperty.ModuleListInCabinet == null)
            {
                return null;
            }

            // Positions become relative to the effective field's top-left corner as last computed.
            // A module at (12,5) with the field at (10,4) is reported at (2,1). The field is not
            // recomputed here, so the offset comes from the latest GetEffectiveFieldInCabinet
            // call.
            IrRegularCabinetProperty ModuleRectInCabinet = (IrRegularCabinetProperty)_curCabinetProperty.Clone();
            for (int rtcModule = 0; rtcModule < ModuleRectInCabinet.ModuleListInCabinet.Count; rtcModule++)
            {
                ModuleRectInCabinet.ModuleListInCabinet[rtcModule].XInCabinet -= _cabinetEffectiveField.X;
                ModuleRectInCabinet.ModuleListInCabinet[rtcModule].YInCabinet -= _cabinetEffectiveField.Y;
            }

            return (IrRegularCabinetProperty)ModuleRectInCabinet.Clone();
        }

        /// <summary>
        /// 获取每个连线组灯板信息
        /// </summary>
        /// <param name="groupCountInCabinet">屏体物理数据同组数</param>
        private void GetColorModuleConnect(int groupCountInCabinet)
        {
            // When shrinking, the first groupCountInCabinet colours are kept.
            if (_connectColorPerGroup.Length > groupCountInCabinet)
            {
                Color[] newColor = new Color[groupCountInCabinet];
                Array.Copy(_connectColorPerGroup, newColor, groupCountInCabinet);
                _connectColorPerGroup = newColor;
            }
            else
            {
                // When growing, existing colours are kept and each new one comes from the one
                // before it. Red rises by 35 while below 220, then green, then blue, and once all
                // three reach 220 the colour resets to (135,130,125). After (200,100,50) come
                // (235,100,50) and then (235,135,50).
                Color[] oldColor = _connectColorPerGroup;
                _connectColorPerGroup = new Color[groupCountInCabinet];
                for (int index = 0; index < groupCountInCabinet; index++)
                {
                    if (index < oldColor.Length)
                    {
                        _connectColorPerGroup[index] = oldColor[index];
                        continue;
                    }

                    int rValue = _connectColorPerGroup[index - 1].R;
                    int gValue = _connectColorPerGroup[index - 1].G;
                    int bValue = _connectColorPerGroup[index - 1].B;
                    if (rValue < 220)
                    {
                        rValue += 35;
                    }
                    else if (gValue < 220)
                    {
                        gValue += 35;
                    }
                    else if (bValue < 220)
                    {
                        bValue += 35;
                    }
                    else
                    {
                        rValue = 135;
                        gValue = 130;
                        bValue = 125;
                    }
                    _connectColorPerGroup[index] = Color.FromArgb(rValue, gValue, bValue);
                }
            }
        }

        /// <summary>
        /// 获取屏体连线值信息
        /// </summary>
        /// <param name="cabinetInfo"></param>
        private void GetModuleConnectInfoInLoadCabinet(IrRegularCabinetProperty cabinetInfo)
        {
            // Rebuilds one connect list per cabinet group that any module is linked to, holding
            // the connect numbers found. It expects an empty _moduleConnectCabinetInfo, which
            // LoadDrawFieldCabinetInfo prepares beforehand.
            if (cabinetInfo.ModuleListInCabinet == null)
            {
                return;
            }

            for (int modueIndex = 0; modueIndex < cabinetInfo.ModuleListInCabinet.Count; modueIndex++)
            {
                for (int dataGroupIndex = 0; dataGroupIndex < cabinetInfo.ModuleListInCabinet[modueIndex].ModuleProperty.DataGroup; dataGroupIndex++)
                {
                    // Unlinked data groups (-1) add nothing.
                    if (cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex == -1)
                    {
                        continue;
                    }
                    // The flag records whether the number found a home in an existing list. If
                    // not, a new list is created after the search.
                    _isSaveConnectInfo = false;
                    // The first link found creates the first list.
                    if (_moduleConnectCabinetInfo == null || _moduleConnectCabinetInfo.Count == 0)
                    {
                        ModuleConnectInfo newSpanConnectInfo = new ModuleConnectInfo();
                        newSpanConnectInfo.ConnectNumber = new List<int>();
                        newSpanConnectInfo.ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                        newSpanConnectInfo.CabinetGroupIndex = cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex;

                        _moduleConnectCabinetInfo?.Add(newSpanConnectInfo);
                        _isSaveConnectInfo = true;
                    }
                    else
                    {
                        // The search looks for this group's list. If none matches, the flag stays
                        // false and a new list is appended after the loop.
                        for (int spanIndex = 0; spanIndex < _moduleConnectCabinetInfo.Count; spanIndex++)
                        {
                            if (_moduleConnectCabinetInfo[spanIndex].CabinetGroupIndex !=
                                cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex)
                            {
                                _isSaveConnectInfo = false;
                                continue;
                            }
                            else
                            {
                                // An empty list for the group simply takes the number.
                                if (_moduleConnectCabinetInfo[spanIndex].ConnectNumber == null || _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Count == 0)
                                {
                                    _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                                    _isSaveConnectInfo = true;
                                    break;
                                }
                                // A number larger than the last one is appended. A number lying
                                // strictly between two neighbours goes between them, and any other
                                // number is inserted just before the last element. With 0, 2, 5:
                                // the number 3 gives 0, 2, 3, 5 and the number 7 gives 0, 2, 5, 7.
                                for (int i = 0; i < _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Count; i++)
                                {
                                    if (i == _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Count - 1)
                                    {
                                        if (_moduleConnectCabinetInfo[spanIndex].ConnectNumber[i] < cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex)
                                        {
                                            _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                                            _isSaveConnectInfo = true;
                                            break;
                                        }
                                        else
                                        {
                                            _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Insert(i, cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                                            _isSaveConnectInfo = true;
                                            break;
                                        }
                                    }

                                    if (_moduleConnectCabinetInfo[spanIndex].ConnectNumber[i] < cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex &&
                                        _moduleConnectCabinetInfo[spanIndex].ConnectNumber[i + 1] > cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex)
                                    {
                                        _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Insert(i + 1, cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                                        _isSaveConnectInfo = true;
                                        break;
                                    }
                                }
                                // Once the matching group's list is handled, the search stops.
                                break;
                            }
                        }

                        // No list existed for this group, so one is started with this number.
                        if (!_isSaveConnectInfo)
                        {
                            ModuleConnectInfo newSpanConnectInfo = new ModuleConnectInfo();
                            newSpanConnectInfo.ConnectNumber = new List<int>();
                            newSpanConnectInfo.ConnectNumber.Add(cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex);
                            newSpanConnectInfo.CabinetGroupIndex = cabinetInfo.ModuleListInCabinet[modueIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex;
                            _moduleConnectCabinetInfo.Add(newSpanConnectInfo );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取鼠标所在位置灯板的信息（如果选中的单个灯板）
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标值（像素为单位的绝对位置）</param>
        /// <param name="pixelY">鼠标位置Y坐标值</param>
        /// <returns></returns>
        private bool GetSelectedModuleInfoOfMouse(int pixelX, int pixelY)
        {
            // With no modules there is nothing to hit.
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return false;
            }
            int rowInCabinet = 0;
            int colInCabinet = 0;
            // A point outside the grid or the visible range clears the selection and the picked
            // band.
            if (!GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {
                System.Diagnostics.Trace.WriteLine("获取灯板信息失败************************");
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }

            if (!GetDisplayRegion(out int gridBegRow, out int gridBegCol, out int gridEndRow, out int gridEndCol,
                out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
            {
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }
            List<int> selectedIndex = new List<int>();
            // The hit test runs in pixels with inclusive edges over all modules. Where modules
            // overlap, the last one in list order wins, because selectedIndex is cleared before
            // each add.
            for (int rowModule = 0; rowModule < _curCabinetProperty.ModuleListInCabinet.Count; rowModule++)
            {
                //获取在屏体内的开始坐标
                int beginXInCabinet = (_curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet - gridBegCol) * ModuleWidth + (int)moveAddWidth;
                int beginYInCabinet = (_curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet - gridBegRow) * ModuleHeight + (int)moveAddHeight;
                int beginAddWidth = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelColInCabinet * ModuleWidth + beginXInCabinet;
                int beginAddHeight = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelRowInCabinet * ModuleHeight + beginYInCabinet;
                if (pixelX >= beginXInCabinet && pixelX <= beginAddWidth)
                {
                    if (pixelY >= beginYInCabinet && pixelY <= beginAddHeight)
                    {
                        int moduleBeginX = 0, moduleBeginY = 0;
                        int moduleEndX = _curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet;
                        int moduleEndY = _curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet;
                        // This finds the data-group band that holds the clicked cell.
                        // YPriorXReverse modules split into horizontal bands of
                        // RowsCtrlByDataGroup rows stacked from the top, and XPriorYReverse
                        // modules into vertical bands stacked from the left. A 12-row module with
                        // bands 4, 4 and 4 puts row offset 5 in group 1. The band sizes come from
                        // the split made while painting.
                        for (int groupIndex = 0; groupIndex < _curCabinetProperty.ModuleListInCabinet[rowModule].GroupInfoInCabinet.Count; groupIndex++)
                        {
                            if (_curCabinetProperty.ModuleListInCabinet[rowModule].ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
                            {
                                moduleBeginY = moduleEndY;
                                moduleBeginX = _curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet;
                                moduleEndX = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelColInCabinet + _curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet;
                                moduleEndY = _curCabinetProperty.ModuleListInCabinet[rowModule].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + moduleBeginY;
                            }
                            else if (_curCabinetProperty.ModuleListInCabinet[rowModule].ModuleProperty.DataDirectType == DataDirectionType.XPriorYReverse)
                            {
                                moduleBeginX = moduleEndX;
                                moduleBeginY = _curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet;
                                moduleEndY = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelRowInCabinet + _curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet;
                                moduleEndX = _curCabinetProperty.ModuleListInCabinet[rowModule].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + moduleBeginX;
                            }
                            if (colInCabinet >= moduleBeginX && colInCabinet < moduleEndX && rowInCabinet >= moduleBeginY && rowInCabinet < moduleEndY)
                            {
                                _selectedModuleInfo.Module = _curCabinetProperty.ModuleListInCabinet[rowModule];
                                _selectedModuleInfo.SelectedGroupIndex = groupIndex;
                                _selectedModuleInfo.SelectedBeginCol = moduleBeginX;
                                _selectedModuleInfo.SelectedBeginRow = moduleBeginY;
                                _selectedModuleInfo.SelectedEndCol = moduleEndX;
                                _selectedModuleInfo.SelectedEndRow = moduleEndY;
                                break;
                            }
                        }
                        // Only the hit module's position is kept, replacing any earlier hit.
                        selectedIndex.Clear();
                        selectedIndex.Add(rowModule);
                    }
                }
            }
            // A click on empty cells clears the selection, and the caller starts a box selection.
            if (selectedIndex.Count == 0)
            {
                System.Diagnostics.Trace.WriteLine("********************选中灯板数量为：0 ******************");
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                _selectedModuleIndexList.Clear();
                return false;
            }
            else if (_selectedModuleIndexList.Count > selectedIndex.Count && _selectedModuleIndexList.Contains(selectedIndex[0]))//已经匹配的是多灯板，选择单灯板时取消
            {
                System.Diagnostics.Trace.WriteLine("********************选中灯板数量为：" + _selectedModuleIndexList.Count.ToString() + "******************");
                // Clicking one module of a multi-selection keeps the whole selection, so a
                // following drag moves them all. Only the picked band is cleared.
                _selectedModuleInfo = new SelectedModuleGroupInfo();
                return true;
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("********************选中灯板数量为：" + selectedIndex.Count.ToString() + "******************");
                // Otherwise the clicked module becomes the only selection.
                _selectedModuleIndexList = selectedIndex;
                return true;
            }
        }

        /// <summary>
        /// 获取框选灯板列表
        /// </summary>
        /// <param name="beginCol">开始列</param>
        /// <param name="beginRow">开始行</param>
        /// <param name="endCol">结束列</param>
        /// <param name="endRow">结束行</param>
        /// <returns></returns>
        private bool GetChooseModuleList(int beginCol, int beginRow, int endCol, int endRow)
        {
            // A box selection always replaces the old selection.
            _selectedModuleIndexList.Clear();
            //判断两个矩形是否交叉
            Rectangle selectedRectangle = new Rectangle(Math.Min(beginCol, endCol), Math.Min(beginRow, endRow), Math.Abs(beginCol - endCol), Math.Abs(beginRow - endRow));
            // The box is normalised so it can be dragged in any direction. A module is chosen when
            // its cell rectangle overlaps the box. IntersectsWith counts only overlapping area, so
            // a module that just touches the box edge is not chosen.
            for (int moudleIndex = 0; moudleIndex < _curCabinetProperty.ModuleListInCabinet.Count; moudleIndex++)
            {
                Rectangle convModuleRectangle = new Rectangle(_curCabinetProperty.ModuleListInCabinet[moudleIndex].XInCabinet,
                    _curCabinetProperty.ModuleListInCabinet[moudleIndex].YInCabinet,
                    _curCabinetProperty.ModuleListInCabinet[moudleIndex].PixelColInCabinet,
                    _curCabinetProperty.ModuleListInCabinet[moudleIndex].PixelRowInCabinet);
                if (selectedRectangle.IntersectsWith(convModuleRectangle))
                {
                    _selectedModuleIndexList.Add(moudleIndex);
                }
            }
            if (_selectedModuleIndexList.Count != 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 双击后连线动作（非单模组屏体连线）
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标</param>
        /// <param name="pixelY">鼠标位置Y坐标</param>
        private bool GetDoubleClickConnectInfo(int pixelX, int pixelY)
        {
            int rowInCabinet = 0;
            int colInCabinet = 0;
            if (!GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {
                return false;
            }

            //先根据当前的屏体显示坐标获取相应灯板数据组的开始像素点
            bool convDrawSuccess = this.GetSelectedModuleInfoOfMouse(pixelX, pixelY);
            if (!convDrawSuccess)
            {
                return false;
            }

            int nConnectNumber = 0;
            // A number is reserved in the picked group's list before the module is known to accept
            // it. The next number equals the list count, so a list 0, 1, 2 gives 3. If
            // GetModuleGroupZoon refuses, it removes that number again. This method returns true
            // either way.
            for (int dataGroup = 0; dataGroup < _moduleConnectCabinetInfo.Count; dataGroup++)
            {
                if (_moduleConnectCabinetInfo[dataGroup].CabinetGroupIndex == _groupIndexOfConnectModule)//已经存在物理数据组
                {
                    int c = _moduleConnectCabinetInfo[dataGroup].ConnectNumber.Count;
                    if (c != 0)
                    {
                        nConnectNumber = (byte)c;
                        _moduleConnectCabinetInfo[dataGroup].ConnectNumber.Add(nConnectNumber);
                    }
                    else
                    {
                        nConnectNumber = 0;
                        _moduleConnectCabinetInfo[dataGroup].ConnectNumber.Add(nConnectNumber);
                    }
                    GetModuleGroupZoon(pixelX, pixelY, (byte)nConnectNumber);
                    this.Refresh();
                    return true;
                }
            }
            //第一次添加该物理数据组
            nConnectNumber = 0;
            ModuleConnectInfo newDataGroupInfo = new ModuleConnectInfo();
            newDataGroupInfo.CabinetGroupIndex = _groupIndexOfConnectModule;
            newDataGroupInfo.ConnectNumber = new List<int>();
            newDataGroupInfo.ConnectNumber.Add(nConnectNumber);
            _moduleConnectCabinetInfo.Add(newDataGroupInfo);
            GetModuleGroupZoon(pixelX, pixelY, (byte)nConnectNumber);

            this.Refresh();
            return true;
        }

        /// <summary>
        /// 获取模组组区域
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标值（像素为单位的绝对位置）</param>
        /// <param name="pixelY">鼠标位置Y坐标值</param>
        private bool GetModuleGroupZoon(int pixelX, int pixelY, byte connectModuleIndex)
        {
            // Points outside the drawn grid area are refused before any lookup.
            if (pixelX > ModuleWidth * _gridCols || pixelY > ModuleHeight * _gridRows || pixelY < 0 || pixelX < 0)
            {
                return false;
            }
            int x = 0, y = 0;
            // x receives the column and y the row.
            bool b = GetRowAndColInCabinet(pixelX, pixelY, out x, out y);
            if (b)
            {
                int moduleCount = _curCabinetProperty.ModuleListInCabinet.Count;
                // The scan runs from the last module down. Where modules overlap, the one drawn
                // last (on top) takes the double-click.
                for (int moduleIndex = moduleCount - 1; moduleIndex >= 0; moduleIndex--)
                {
                    //每次画灯板的时候，都需要根据最新状态计算一次
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet convModuleProperty = _curCabinetProperty.ModuleListInCabinet[moduleIndex];
                    // The band split is refreshed first, since the module may have been resized
                    // since the last paint.
                    this.CaculateRowsAndColsOfModuleGroup(ref convModuleProperty);
                    _curCabinetProperty.ModuleListInCabinet[moduleIndex] = convModuleProperty;

                    int beginCol = 0;
                    int beginRow = 0;
                    int endCol = _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet;
                    int endRow = _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet;
                    for (int groupIndex = 0; groupIndex < _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataGroup; groupIndex++)
                    {
                        if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
                        {
                            beginRow = endRow;
                            beginCol = _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet;
                            endCol = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelColInCabinet + _curCabinetProperty.ModuleListInCabinet[moduleIndex].XInCabinet;
                            endRow = _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + beginRow;
                        }
                        else if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataDirectType == DataDirectionType.XPriorYReverse)
                        {
                            beginCol = endCol;
                            beginRow = _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet;
                            endRow = _curCabinetProperty.ModuleListInCabinet[moduleIndex].PixelRowInCabinet + _curCabinetProperty.ModuleListInCabinet[moduleIndex].YInCabinet;
                            endCol = _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + beginCol;
                        }
                        // The clicked cell lies in this data-group band.
                        if (x >= beginCol && x < endCol && y >= beginRow && y < endRow)
                        {
                            //判断是否已经存在这根线，存在的话，删除之前这根线

                            for (int convIndex = 0; convIndex < _curCabinetProperty.ModuleListInCabinet[moduleIndex].ModuleProperty.DataGroup; convIndex++)
                            {
                                //删除已保存的连线信息
                                if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[convIndex].groupIndex == _groupIndexOfConnectModule)
                                {
                                    // A module may join each cabinet group only once. If any of
                                    // its data groups is already on the picked group, the reserved
                                    // number is released and nothing else changes.
                                    RemoveDoubleInfo(connectModuleIndex);
                                    return false;
                                }
                            }

                            // A band that is already linked to any group is not relinked. The
                            // reserved number is released instead.
                            if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].groupIndex != -1)
                            {
                                RemoveDoubleInfo(connectModuleIndex);
                                return false;
                            }

                            // The undo state holds every module already on the picked group plus
                            // the clicked one. Add cannot meet a duplicate key, because the checks
                            // above guarantee the clicked module has no data group on the picked
                            // group.
                            Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> convOperationBinders = _curCabinetProperty.ModuleListInCabinet.Select((item, index) => new { Item = item, Index = index }).Where(item => item.Item.GroupInfoInCabinet.Any(group => group.groupIndex == _groupIndexOfConnectModule)).ToDictionary(item => item.Index, item => item.Item);
                            convOperationBinders.Add(moduleIndex, _curCabinetProperty.ModuleListInCabinet[moduleIndex]);

                            _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].groupIndex = _groupIndexOfConnectModule;
                            _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[groupIndex].connectIndex = connectModuleIndex;

                            // The state is pushed after the link is written. The dictionary values
                            // are the live module objects.
                            _stateRecorder.PushNewState(convOperationBinders);

                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 双击时，判断是否已有之前连线信息，有则撤销
        /// </summary>
        private void RemoveDoubleInfo(byte connectModuleIndex)
        {
            // Remove drops only the first matching number from the picked group's list, and leaves
            // the module entries alone.
            for (int dataGroup = 0; dataGroup < _moduleConnectCabinetInfo.Count; dataGroup++)
            {
                if (_moduleConnectCabinetInfo[dataGroup].CabinetGroupIndex == _groupIndexOfConnectModule)
                {
                    _moduleConnectCabinetInfo[dataGroup].ConnectNumber.Remove(connectModuleIndex);
                }
            }
        }

        /// <summary>
        /// 计算每个模组物理数据组所在的行/列
        /// </summary>
        /// <param name="moduleProperty">输出参数，重新计算过的模组在物理数据组分布的行/列数</param>
        private void CaculateRowsAndColsOfModuleGroup(ref IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty)
        {
            if (moduleProperty.ModuleProperty.DataGroup <= 0)
            {
                return;
            }

            // An existing split is kept when it has an entry for each data group and its entries
            // add up to the module's height (YPriorXReverse) or width (any other type).
            if (moduleProperty.ModuleProperty.RowsCtrlByDataGroup != null
                && moduleProperty.ModuleProperty.RowsCtrlByDataGroup.Length >= moduleProperty.ModuleProperty.DataGroup)
            {
                int groupRowCols = 0;
                for (int convIndex = 0; convIndex < moduleProperty.ModuleProperty.DataGroup; convIndex++)
                {
                    groupRowCols += moduleProperty.ModuleProperty.RowsCtrlByDataGroup[convIndex];
                }

                if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
                {
                    if (moduleProperty.PixelRowInCabinet == groupRowCols)//如果一样，则表示之前计算过，不需要再重新计算
                    {
                        return;
                    }
                }
                else
                {
                    if (moduleProperty.PixelColInCabinet == groupRowCols)//如果一样，则表示之前计算过，不需要再重新计算
                    {
                        return;
                    }
                }
            }

            // Otherwise the size is split evenly using integer division, and the last group takes
            // the remainder. Ten rows over 3 groups gives 3, 3 and 4. For a direction type other
            // than the two handled here, every entry is 0.
            byte byProportNum = 0;
            int nTotalPix = 0;
            moduleProperty.ModuleProperty.RowsCtrlByDataGroup = new byte[moduleProperty.ModuleProperty.DataGroup];
            if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
            {
                byProportNum = (byte)(moduleProperty.PixelRowInCabinet / moduleProperty.ModuleProperty.DataGroup);
                nTotalPix = moduleProperty.PixelRowInCabinet;
            }
            else if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.XPriorYReverse)
            {
                byProportNum = (byte)(moduleProperty.PixelColInCabinet / moduleProperty.ModuleProperty.DataGroup);
                nTotalPix = moduleProperty.PixelColInCabinet;
            }
            for (int index = 0; index < moduleProperty.ModuleProperty.DataGroup; index++)
            {
                moduleProperty.ModuleProperty.RowsCtrlByDataGroup[index] = byProportNum;
                if (index == moduleProperty.ModuleProperty.DataGroup - 1)
                {
                    moduleProperty.ModuleProperty.RowsCtrlByDataGroup[index] = (byte)(nTotalPix - byProportNum * index);
                }
            }
        }

        /// <summary>
        /// 右键是删除灯板上的连线
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标</param>
        /// <param name="pixelY">鼠标位置Y坐标</param>
        private bool DeleteConnectInfoRightMouse(int pixelX, int pixelY)
        {
            if (pixelX > ModuleWidth * _gridCols || pixelY > ModuleHeight * _gridRows || pixelY < 0 || pixelX < 0)
            {
                return false;
            }
            int pixelXInCabinet = 0, pixelYInCabinet = 0;
            int nGroupIndex = -1;
            byte byConnectIndex = 0;
            // pixelXInCabinet receives the column and pixelYInCabinet the row.
            if (GetRowAndColInCabinet(pixelX, pixelY, out pixelXInCabinet, out pixelYInCabinet))
            {
                _isDeleteRightDownInfo = false;
                int moduleCount = _curCabinetProperty.ModuleListInCabinet.Count;
                // The scan runs from the last module down and stops at the first band hit, so the
                // topmost of any overlapping modules is the one unlinked.
                for (int index = moduleCount - 1; index >= 0; index--)
                {
                    //每次画灯板的时候，都需要根据最新状态计算一次
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet convModuleProperty = _curCabinetProperty.ModuleListInCabinet[index];
                    this.CaculateRowsAndColsOfModuleGroup(ref convModuleProperty);
                    _curCabinetProperty.ModuleListInCabinet[index] = convModuleProperty;

                    // Despite their names, beginWidth and beginHeight hold the band's left column
                    // and top row. beginCol and beginRow hold its exclusive right column and
                    // bottom row, using the same band walk as GetModuleGroupZoon.
                    int beginWidth = 0;
                    int beginHeight = 0;
                    int beginCol = _curCabinetProperty.ModuleListInCabinet[index].XInCabinet;
                    int beginRow = _curCabinetProperty.ModuleListInCabinet[index].YInCabinet;
                    Dictionary<int, IrRegularCabinetProperty.ModuleInIrRegularCabinet> convOperationBinders = null;
                    for (int groupIndex = 0; groupIndex < _curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.DataGroup; groupIndex++)
                    {
                        if (_curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
                        {
                            beginHeight = beginRow;
                            beginWidth = _curCabinetProperty.ModuleListInCabinet[index].XInCabinet;
                            beginCol = _curCabinetProperty.ModuleListInCabinet[index].PixelColInCabinet + _curCabinetProperty.ModuleListInCabinet[index].XInCabinet;
                            beginRow = _curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + beginHeight;
                        }
                        else if (_curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.DataDirectType == DataDirectionType.XPriorYReverse)
                        {
                            beginWidth = beginCol;
                            beginHeight = _curCabinetProperty.ModuleListInCabinet[index].YInCabinet;
                            beginRow = _curCabinetProperty.ModuleListInCabinet[index].PixelRowInCabinet + _curCabinetProperty.ModuleListInCabinet[index].YInCabinet;
                            beginCol = _curCabinetProperty.ModuleListInCabinet[index].ModuleProperty.RowsCtrlByDataGroup[groupIndex] + beginWidth;
                        }
                        if (pixelXInCabinet >= beginWidth && pixelXInCabinet < beginCol && pixelYInCabinet >= beginHeight && pixelYInCabinet < beginRow)
                        {
                            // A hit on an unlinked band still counts. The entry is reset,
                            // CheckConnectInfo returns at once for -1, and an undo state is still
                            // pushed.
                            _isDeleteRightDownInfo = true;
                            nGroupIndex = _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].groupIndex;
                            byConnectIndex = _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].connectIndex;
                            // The modules on the same group are collected before unlinking,
                            // because afterwards the clicked one would no longer match.
                            convOperationBinders = _curCabinetProperty.ModuleListInCabinet.Select((item, itemIndex) => new { Item = item, Index = itemIndex }).Where(item => item.Item.GroupInfoInCabinet.Any(group => group.groupIndex == nGroupIndex)).ToDictionary(item => item.Index, item => item.Item);
                            _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].groupIndex = -1;
                            _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].connectIndex = 0;
                            break;
                        }
                    }
                    if (_isDeleteRightDownInfo)
                    {
                        // Every higher number on that group moves down by one, so the numbering
                        // has no gap. Removing number 1 from 0, 1, 2, 3 leaves the other modules
                        // with 0, 1 and 2.
                        CheckConnectInfo(nGroupIndex, byConnectIndex);
                        nGroupIndex = -1;
                        byConnectIndex = 0;
                        _stateRecorder.PushNewState(convOperationBinders);
                        return true;
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 删除多余的连接信息
        /// </summary>
        private void DeleteRedundantConnectInfo()
        {
            // Module entries on groups that no longer exist are reset to unlinked.
            for (int index = 0; index < _curCabinetProperty.ModuleListInCabinet.Count; index++)
            {
                for (int groupIndex = 0; groupIndex < _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet.Count; groupIndex++)
                {
                    if (_curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].groupIndex >= _cabinetGroupCount)
                    {
                        _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].connectIndex = 0;
                        _curCabinetProperty.ModuleListInCabinet[index].GroupInfoInCabinet[groupIndex].groupIndex = -1;
                        continue;
                    }
                }
            }
            int spanCount = _moduleConnectCabinetInfo.Count;
            // The loop walks backwards so RemoveAt does not skip the list that follows a removed
            // one.
            for (int spanIndex = spanCount - 1; spanIndex >= 0; spanIndex--)
            {
                if (_moduleConnectCabinetInfo[spanIndex].CabinetGroupIndex >= _cabinetGroupCount)
                {
                    _moduleConnectCabinetInfo.RemoveAt(spanIndex);
                    continue;
                }
            }
        }

        /// <summary>
        /// 删除选中灯板的信息
        /// </summary>
        private void DeleteAllInfoOfSelectedModule()
        {
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                return;
            }
            // Links must be released first, while the selected positions still point at the right
            // modules.
            CheckConnectCountOnDeleteModule();
            //删除灯板
            for (int modIndex = _selectedModuleIndexList.Count - 1; modIndex >= 0; modIndex--)
            {
                // Modules are removed in reverse selection order. Selections built in this class
                // are ascending, so higher positions go first and the lower positions stay valid.
                _curCabinetProperty.ModuleListInCabinet.RemoveAt(_selectedModuleIndexList[modIndex]);
            }
            _selectedModuleIndexList.Clear();
        }

        /// <summary>
        /// 计算鼠标移动的差值
        /// </summary>
        /// <param name="mouseCurCol">当前选中的列</param>
        /// <param name="mouseCurRow">当前选中的行</param>
        /// <param name="moseLastCol">上次选中的列</param>
        /// <param name="mouseLastRow">上次选中的行</param>
        /// <param name="diffCol">差值列</param>
        /// <param name="diffRow">差值行</param>
        /// <param name="isResetRows">是否需要重新设置行数编号</param>
        /// <param name="isResetCols">是否需要重新设置列数编号</param>
        private void CaculateDiffValue(int mouseCurCol, int mouseCurRow, int moseLastCol, int mouseLastRow, out int diffCol,
            out int diffRow, out bool isResetRows, out bool isResetCols)
        {
            // The move difference is in cells: the current pointer cell minus the last handled
            // cell.
            diffCol = mouseCurCol - moseLastCol;
            diffRow = mouseCurRow - mouseLastRow;
            isResetRows = false;
            isResetCols = false;
            for (int index = 0; index < _selectedModuleIndexList.Count; index++)
            {
                int beforeX = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].XInCabinet;
                int beforeY = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].YInCabinet;
                int afterX = beforeX + diffCol;
                int afterY = beforeY + diffRow;
                // The move is clamped so no selected module goes left of column 0 or above row 0.
                // A module at X 2 moved by -5 limits diffCol to -2 for the whole selection,
                // because each module's limit carries into the checks for the next.
                if (afterX < 0)
                {
                    diffCol = 0 - beforeX;
                }

                if (afterY < 0)
                {
                    diffRow = 0 - beforeY;
                }

                // Going past the right or bottom edge does not block the move. It only flags the
                // grid to grow afterwards.
                if (afterX >= _gridCols || afterX + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].PixelColInCabinet > _gridCols)
                {
                    isResetCols = true;
                }

                if (afterY >= _gridRows || afterY + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].PixelRowInCabinet > _gridRows)
                {
                    isResetRows = true;
                }
            }
        }

        /// <summary>
        /// 左键移动灯板获取灯板新信息
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标</param>
        /// <param name="pixelY">鼠标位置Y坐标</param>
        /// <param name="mouseCurCol">当前所在列</param>
        /// <param name="mouseCurRow">当前所在行</param>
        /// <param name="moseLastCol">上次所在列</param>
        /// <param name="mouseLastRow">上次所在行</param>
        private bool GetNewInfoLeftMouseMove(int pixelX, int pixelY, int mouseCurCol, int mouseCurRow, int moseLastCol, int mouseLastRow)
        {
            int diffCol = mouseCurCol - moseLastCol;
            int diffRow = mouseCurRow - mouseLastRow;
            bool isResetRows = false;
            bool isResetCols = false;
            // The out values overwrite the differences computed just above with clamped ones.
            CaculateDiffValue(mouseCurCol, mouseCurRow, moseLastCol, mouseLastRow, out diffCol, out diffRow, out isResetRows, out isResetCols);

            if (diffCol == 0 && diffRow == 0)
            {
                return true;
            }

            // Several selected modules move together by the clamped difference. A single module
            // goes through the snapping step below.
            if (_selectedModuleIndexList.Count != 1)
            {
                for (int index = 0; index < _selectedModuleIndexList.Count; index++)
                {
                    //灯板原来的位置
                    int oldX = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].XInCabinet;
                    int oldY = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].YInCabinet;
                    System.Diagnostics.Trace.WriteLine("灯板" + _selectedModuleIndexList[index].ToString() + "的OldX:" + oldX.ToString() + "-- OldY:" + oldY.ToString());

                    //灯板移动后的位置
                    int nModuleNewX = oldX + diffCol;
                    int nModuleNewY = oldY + diffRow;
                    System.Diagnostics.Trace.WriteLine("灯板" + _selectedModuleIndexList[index].ToString() + "nModuleNewX:" + nModuleNewX.ToString() + "-- nModuleNewY:" + nModuleNewY.ToString());

                    //灯板新位置
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].XInCabinet = nModuleNewX;
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]].YInCabinet = nModuleNewY;
                    if (_selectedModuleIndexList.Count == 1 && _selectedModuleInfo.Module == _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[index]])
                    {
                        _selectedModuleInfo.SelectedBeginCol += diffCol;
                        _selectedModuleInfo.SelectedEndCol += diffCol;
                        _selectedModuleInfo.SelectedBeginRow += diffRow;
                        _selectedModuleInfo.SelectedEndRow += diffRow;
                    }
                }
            }
            else
            {
                // A single module snaps to a neighbour. When the gap between its proposed position
                // and a neighbour's edge is 1 or 2 cells and the two share rows (or columns), it
                // is pulled flush. A neighbour ending at column 10 and a proposed X of 12 give a
                // gap of 2, which is below 3, so X becomes 10.
                int standardMoveRange = 3;
                int beginDiffCol = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet + diffCol;
                int beginDiffRow = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet + diffRow;
                for (int index = 0; index < _curCabinetProperty.ModuleListInCabinet.Count; index++)
                {
                    if (index == _selectedModuleIndexList[0])
                    {
                        continue;
                    }
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet convModuleInCabinetProperty = _curCabinetProperty.ModuleListInCabinet[index];
                    // The sizes used here come from ModuleProperty.ModulePixelCols and
                    // ModulePixelRows, not from the in-cabinet size fields. The row and column
                    // overlap tests use the module's position before this move.
                    int convLastModuleEndRow = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows;
                    int convLastModuleEndCol = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols;

                    int moduleEndCol = convModuleInCabinetProperty.XInCabinet + convModuleInCabinetProperty.ModuleProperty.ModulePixelCols;
                    int moduleEndRow = convModuleInCabinetProperty.YInCabinet + convModuleInCabinetProperty.ModuleProperty.ModulePixelRows;

                    // The modules share rows when the one ending lower starts no lower than the
                    // other's end, worked out from the module's row span before the move.
                    bool isInSameRow = moduleEndRow > convLastModuleEndRow ?
                        (convLastModuleEndRow >= convModuleInCabinetProperty.YInCabinet) : (convModuleInCabinetProperty.YInCabinet <= _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet);
                    bool isInSameCol = moduleEndCol > convLastModuleEndCol ?
                        (convLastModuleEndCol >= convModuleInCabinetProperty.XInCabinet) : (convModuleInCabinetProperty.XInCabinet <= _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet);

                    if (beginDiffCol - convModuleInCabinetProperty.XInCabinet - convModuleInCabinetProperty.ModuleProperty.ModulePixelCols > 0
                        && beginDiffCol - convModuleInCabinetProperty.XInCabinet - convModuleInCabinetProperty.ModuleProperty.ModulePixelCols < standardMoveRange && isInSameRow)
                    {
                        beginDiffCol = convModuleInCabinetProperty.XInCabinet + convModuleInCabinetProperty.ModuleProperty.ModulePixelCols;
                        // Only the first neighbour that triggers a snap is used.
                        break;
                    }
                    else if (convModuleInCabinetProperty.XInCabinet - beginDiffCol - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols > 0
                        && convModuleInCabinetProperty.XInCabinet - beginDiffCol - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols < standardMoveRange && isInSameRow)
                    {
                        beginDiffCol = convModuleInCabinetProperty.XInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols;
                        break;
                    }
                    else if (beginDiffRow - convModuleInCabinetProperty.YInCabinet - convModuleInCabinetProperty.ModuleProperty.ModulePixelRows > 0
                        && beginDiffRow - convModuleInCabinetProperty.YInCabinet - convModuleInCabinetProperty.ModuleProperty.ModulePixelRows < standardMoveRange && isInSameCol)
                    {
                        beginDiffRow = convModuleInCabinetProperty.YInCabinet + convModuleInCabinetProperty.ModuleProperty.ModulePixelRows;
                        break;
                    }
                    else if (convModuleInCabinetProperty.YInCabinet - beginDiffRow - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows > 0
                        && convModuleInCabinetProperty.YInCabinet - beginDiffRow - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows < standardMoveRange && isInSameCol)
                    {
                        beginDiffRow = convModuleInCabinetProperty.YInCabinet - _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows;
                        break;
                    }

                    continue;
                }
                // The proposed or snapped position is written only after all neighbours have been
                // checked.
                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet = beginDiffCol;
                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet = beginDiffRow;
                // The picked band is reset to cover the whole module at its new position.
                _selectedModuleInfo.SelectedBeginCol = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet;
                _selectedModuleInfo.SelectedEndCol = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].XInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelCols;
                _selectedModuleInfo.SelectedBeginRow = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet;
                _selectedModuleInfo.SelectedEndRow = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].YInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]].ModuleProperty.ModulePixelRows;
            }
            GetEffectiveFieldInCabinet();
            // When an overflow was flagged, the grid grows to the field edge plus _sizeOffset
            // cells. A field right edge of 70 gives 80 columns.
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
        /// 获取框选区域的信息
        /// </summary>
        /// <param name="pixelX">鼠标移动处的X坐标值（像素为单位的绝对位置）</param>
        /// <param name="pixelY">鼠标位置Y坐标</param>
        private void GetChooseBoxInfo(int pixelX, int pixelY)
        {
            // The start cell is recomputed from the stored press position on every move.
            GetRowAndColInCabinet(_mouseDownPixelX, _mouseDownPixelY, out _mouseDownColInCabinet, out _mouseDownRowInCabinet);
            int conveFixCurX = pixelX;
            int conveFixCurY = pixelY;
            // The pointer is clamped to the drawn grid, so dragging outside it still gives a valid
            // end cell.
            if (pixelX < 0)
            {
                conveFixCurX = 0;
            }
            else if (pixelX > _gridCols * ModuleWidth)
            {
                conveFixCurX = _gridCols * ModuleWidth;
            }
            if (pixelY < 0)
            {
                conveFixCurY = 0;
            }
            else if (pixelY > _gridRows * ModuleHeight)
            {
                conveFixCurY = _gridRows * ModuleHeight;
            }
            GetRowAndColInCabinet(conveFixCurX, conveFixCurY, out _mouseCurColInCabinet, out _mouseCurRowInCabinet);
            // When the pointer is inside a cell rather than on its border, the end moves one cell
            // further from the start, so the box covers the cell under the pointer. With start
            // column 2, a pointer in column 5 gives end 6 and a pointer in column 1 gives end 0.
            if (conveFixCurX % ModuleWidth != 0)
            {
                if (_mouseCurColInCabinet > _mouseDownColInCabinet)
                {
                    _mouseCurColInCabinet += 1;
                }
                else
                {
                    _mouseCurColInCabinet -= 1;
                }
            }
            if (conveFixCurY % ModuleHeight != 0)
            {
                if (_mouseCurRowInCabinet > _mouseDownRowInCabinet)
                {
                    _mouseCurRowInCabinet += 1;
                }
                else
                {
                    _mouseCurRowInCabinet -= 1;
                }
            }
        }

        /// <summary>
        /// 删除某组上的连线
        /// </summary>
        /// <param name="groupIndexOfCabinet">屏体数据组</param>
        private void DeleteConnectionInCabinetGroup(int groupIndexOfCabinet)
        {
            // Every module entry on the group is reset to unlinked.
            int moduleConnectCount = _curCabinetProperty.ModuleListInCabinet.Count;
            for (int spanIndex = 0; spanIndex < moduleConnectCount; spanIndex++)
            {
                int dataGroupCount = _curCabinetProperty.ModuleListInCabinet[spanIndex].GroupInfoInCabinet.Count;
                for (int dataGroupIndex = 0; dataGroupIndex < dataGroupCount; dataGroupIndex++)
                {
                    if (_curCabinetProperty.ModuleListInCabinet[spanIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex == groupIndexOfCabinet)
                    {
                        _curCabinetProperty.ModuleListInCabinet[spanIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex = -1;
                        _curCabinetProperty.ModuleListInCabinet[spanIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex = 0;
                    }
                }
            }

            //删除物理数据组连接
            for (int spanIndex = 0; spanIndex < _moduleConnectCabinetInfo.Count; spanIndex++)
            {
                // The group's connect list is dropped, so the next link on it starts again at
                // number 0.
                if (_moduleConnectCabinetInfo[spanIndex].CabinetGroupIndex == groupIndexOfCabinet)
                {
                    _moduleConnectCabinetInfo.RemoveAt(spanIndex);
                }
            }
        }

        /// <summary>
        /// 获取按键时选中灯板
        /// </summary>
        /// <param name="pixelX">鼠标位置X坐标</param>
        /// <param name="pixelY">鼠标位置Y坐标</param>
        private bool GetSelectedModuleInKeyCtrl(int pixelX, int pixelY)
        {
            List<int> moduleSelectedList = new List<int>();
            if (_curCabinetProperty.ModuleListInCabinet.Count == 0)
            {
                return false;
            }
            int rowInCabinet = 0;
            int colInCabinet = 0;
            // A point outside the grid or the visible range changes nothing.
            if (!GetRowAndColInCabinet(pixelX, pixelY, out colInCabinet, out rowInCabinet))
            {
                return false;
            }
            //获取显示区域
            if (!GetDisplayRegion(out int gridBegRow, out int gridBegCol, out int gridEndRow, out int gridEndCol,
                out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
            {
                return false;
            }
            Point mouseDownPoint = new Point(pixelX, pixelY);
            Rectangle moduleDrawRectangle;
            //获取灯板被选中的索引
            for (int rowModule = 0; rowModule < _curCabinetProperty.ModuleListInCabinet.Count; rowModule++)
            {
                //获取在屏体内的开始坐标
                int beginXInCabinet = (_curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet - gridBegCol) * ModuleWidth + (int)moveAddWidth;
                int beginYInCabinet = (_curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet - gridBegRow) * ModuleHeight + (int)moveAddHeight;
                int beginAddWidth = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelColInCabinet * ModuleWidth + beginXInCabinet;
                int beginAddHeight = _curCabinetProperty.ModuleListInCabinet[rowModule].PixelRowInCabinet * ModuleHeight + beginYInCabinet;

                // This is the same pixel rectangle as the values above. Contains excludes the
                // right and bottom edges, unlike the inclusive test in
                // GetSelectedModuleInfoOfMouse. Where modules overlap, the last one in list order
                // is kept.
                moduleDrawRectangle = new Rectangle(
                    (_curCabinetProperty.ModuleListInCabinet[rowModule].XInCabinet - gridBegCol) * ModuleWidth + (int)moveAddWidth,
                    (_curCabinetProperty.ModuleListInCabinet[rowModule].YInCabinet - gridBegRow) * ModuleHeight + (int)moveAddHeight,
                    _curCabinetProperty.ModuleListInCabinet[rowModule].PixelColInCabinet * ModuleWidth,
                    _curCabinetProperty.ModuleListInCabinet[rowModule].PixelRowInCabinet * ModuleHeight);
                //判断是否被点击
                if (moduleDrawRectangle.Contains(mouseDownPoint))
                {
                    moduleSelectedList.Clear();
                    moduleSelectedList.Add(rowModule);
                }
            }
            // A Ctrl-click on empty space leaves the selection as it is and reports success.
            if (moduleSelectedList == null || moduleSelectedList.Count == 0)
            {
                return true;
            }

            //获取当前灯板选中状态
            //已存在则取消选中
            if (_selectedModuleIndexList != null && _selectedModuleIndexList.Count != 0 && _selectedModuleIndexList.Contains(moduleSelectedList[0]))
            {
                // Ctrl-clicking a selected module removes it from the selection.
                _selectedModuleIndexList.Remove(moduleSelectedList[0]);
                return true;
            }
            //如果未存在，则增加选中
            else
            {
                // With nothing selected yet, a Ctrl-click does not start a selection. It returns
                // false, so no change event is raised.
                if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
                {
                    return false;
                }
                //按照索引大小进行插入，使灯板按照数据组顺序进行显示
                for (int index = 0; index < _selectedModuleIndexList.Count; index++)
                {
                    if (_selectedModuleIndexList[index] > moduleSelectedList[0])
                    {
                        _selectedModuleIndexList.Insert(index, moduleSelectedList[0]);
                        return true;
                    }
                }
                _selectedModuleIndexList.Add(moduleSelectedList[0]);
            }
            return true;
        }

        /// <summary>
        /// Ctrl组合快捷键
        /// </summary>
        /// <param name="clickKeyType">枚举值</param>
        private void KeyMoveModule(keyType clickKeyType)
        {
            // There is nothing to move when the selection is empty or lists more entries than
            // there are modules.
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0
                || _selectedModuleIndexList.Count > _curCabinetProperty.ModuleListInCabinet.Count)
            {
                return;
            }
            bool isSelectedMoved = false;//是否有灯板被移动
            switch (clickKeyType)
            {
                case keyType.Left:
                    // The selection moves all or nothing. If any module would go past column 0 (or
                    // the right edge, top or bottom), the modules already moved in this pass are
                    // moved back and the key press changes nothing.
                    for (int x = 0; x < _selectedModuleIndexList.Count; x++)
                    {
                        if (_selectedModuleIndexList[x] >= _curCabinetProperty.ModuleListInCabinet.Count || _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].XInCabinet <= 0)
                        {
                            for (int j = 0; j < x; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].XInCabinet++;
                            }
                            isSelectedMoved = false;
                            break;
                        }
                        _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].XInCabinet--;
                        isSelectedMoved = true;
                    }
                    break;
                case keyType.Right:
                    for (int x = 0; x < _selectedModuleIndexList.Count; x++)
                    {
                        // A module whose right edge already touches the last column cannot move
                        // right.
                        if (_selectedModuleIndexList[x] >= _curCabinetProperty.ModuleListInCabinet.Count || _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].XInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].PixelColInCabinet >= _gridCols)
                        {
                            for (int j = 0; j < x; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].XInCabinet--;
                            }
                            isSelectedMoved = false;
                            break;
                        }
                        _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].XInCabinet++;
                        isSelectedMoved = true;
                    }
                    break;
                case keyType.Up:
                    for (int x = 0; x < _selectedModuleIndexList.Count; x++)
                    {
                        if (_selectedModuleIndexList[x] >= _curCabinetProperty.ModuleListInCabinet.Count || _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].YInCabinet <= 0)
                        {
                            for (int j = 0; j < x; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].YInCabinet++;
                            }
                            isSelectedMoved = false;
                            break;
                        }
                        _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].YInCabinet--;
                        isSelectedMoved = true;
                    }
                    break;
                case keyType.Down:
                    for (int x = 0; x < _selectedModuleIndexList.Count; x++)
                    {
                        if (_selectedModuleIndexList[x] >= _curCabinetProperty.ModuleListInCabinet.Count || _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].YInCabinet + _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].PixelRowInCabinet >= _gridRows)
                        {
                            for (int j = 0; j < x; j++)
                            {
                                _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[j]].YInCabinet--;
                            }
                            isSelectedMoved = false;
                            break;
                        }
                        _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[x]].YInCabinet++;
                        isSelectedMoved = true;
                    }
                    break;
            }

            // The picked band follows a single selected module one cell at a time.
            if (
                _selectedModuleIndexList != null
                && _selectedModuleIndexList.Count == 1
                && _selectedModuleInfo.Module == _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[0]]
                && isSelectedMoved)
            {
                switch (clickKeyType)
                {
                    case keyType.Left:
                        _selectedModuleInfo.SelectedBeginCol--;
                        _selectedModuleInfo.SelectedEndCol--;
                        break;
                    case keyType.Right:
                        _selectedModuleInfo.SelectedBeginCol++;
                        _selectedModuleInfo.SelectedEndCol++;
                        break;
                    case keyType.Up:
                        _selectedModuleInfo.SelectedBeginRow--;
                        _selectedModuleInfo.SelectedEndRow--;
                        break;
                    case keyType.Down:
                        _selectedModuleInfo.SelectedBeginRow++;
                        _selectedModuleInfo.SelectedEndRow++;
                        break;
                }
            }

            // The MoveModule event and the undo state below are produced even when the move was
            // blocked.
            if (CurrentOperateEvent != null)
            {
                CurrentOperateEvent(OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
            this.Refresh();

            //状态记录
            _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
        }

        /// <summary>
        /// 清空全局所有连线
        /// </summary>
        private void ClearAllConnectionInCabinet()
        {
            for (int spanIndex = 0; spanIndex < _curCabinetProperty.ModuleListInCabinet.Count; spanIndex++)
            {
                for (int dataGroupIndex = 0; dataGroupIndex < _curCabinetProperty.ModuleListInCabinet[spanIndex].GroupInfoInCabinet.Count; dataGroupIndex++)
                {
                    _curCabinetProperty.ModuleListInCabinet[spanIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex = -1;
                    _curCabinetProperty.ModuleListInCabinet[spanIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex = 0;
                }
            }
            // All connect lists are dropped, so every group's next link starts at number 0.
            _moduleConnectCabinetInfo.Clear();
        }

        /// <summary>
        /// 删除此数据组最后一个连线时，检查当前已有连线
        /// </summary>
        /// <param name="groupIndex">屏体数据组索引</param>
        private void CheckConnectInfo(int groupIndex, int deleteConnectIndex)
        {
            // -1 marks an unlinked entry, so there is nothing to renumber.
            if (groupIndex == -1)
            {
                return;
            }
            // This closes the gap left by removing number d from a group: every module entry on
            // that group above d moves down by one. The entry that held d is not changed here, and
            // callers reset or overwrite it.
            for (int moduleIndex = 0; moduleIndex < _curCabinetProperty.ModuleListInCabinet.Count; moduleIndex++)
            {
                for (int dataGroupIndex = 0; dataGroupIndex < _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet.Count; dataGroupIndex++)
                {
                    if (_curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[dataGroupIndex].groupIndex == groupIndex
                        && _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex > deleteConnectIndex)
                    {
                        _curCabinetProperty.ModuleListInCabinet[moduleIndex].GroupInfoInCabinet[dataGroupIndex].connectIndex--;
                    }
                }
            }
            for (int spanIndex = 0; spanIndex < _moduleConnectCabinetInfo.Count; spanIndex++)
            {
                if (_moduleConnectCabinetInfo[spanIndex].CabinetGroupIndex == groupIndex)
                {
                    // A list with a single number is dropped whole, so the group's next link
                    // starts at 0.
                    if (_moduleConnectCabinetInfo[spanIndex].ConnectNumber.Count == 1)
                    {
                        _moduleConnectCabinetInfo.RemoveAt(spanIndex);
                    }
                    else
                    {
                        // RemoveAt uses d as a position. That equals the value while the list
                        // holds 0, 1, 2 and so on in order. The remaining higher numbers are then
                        // decremented to match the module entries.
                        _moduleConnectCabinetInfo[spanIndex].ConnectNumber.RemoveAt(deleteConnectIndex);
                        for (int index = 0; index < _moduleConnectCabinetInfo[spanIndex].ConnectNumber.Count; index++)
                        {
                            if (_moduleConnectCabinetInfo[spanIndex].ConnectNumber[index] > deleteConnectIndex)
                            {
                                _moduleConnectCabinetInfo[spanIndex].ConnectNumber[index]--;
                            }
                        }
                    }
                }
                continue;
            }
        }

        /// <summary>
        /// 删除灯板前置操作，检查灯板连线信息
        /// </summary>
        private void CheckConnectCountOnDeleteModule()
        {
            // For each selected module and data group, the link is remembered and the entry reset,
            // and then the group is renumbered around the freed number. Resetting first keeps the
            // entry itself out of the decrement.
            for (int subModuleIndex = _selectedModuleIndexList.Count - 1; subModuleIndex >= 0; subModuleIndex--)
            {
                for (int subGroupIndex = 0; subGroupIndex < _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[subModuleIndex]].ModuleProperty.DataGroup; subGroupIndex++)
                {
                    int groupIndex = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[subModuleIndex]].GroupInfoInCabinet[subGroupIndex].groupIndex;
                    int dataConnectIndex = _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[subModuleIndex]].GroupInfoInCabinet[subGroupIndex].connectIndex;
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[subModuleIndex]].GroupInfoInCabinet[subGroupIndex].groupIndex = -1;
                    _curCabinetProperty.ModuleListInCabinet[_selectedModuleIndexList[subModuleIndex]].GroupInfoInCabinet[subGroupIndex].connectIndex = 0;
                    CheckConnectInfo(groupIndex, dataConnectIndex);
                }
            }
        }

        /// <summary>
        /// 绘制每个灯板所在屏幕的物理数据组编号
        /// </summary>
        private void DrawNumberOfModule(Graphics drawGraphics, IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleProperty)
        {
            //获取显示区域
            if (!GetDisplayRegion(out int gridBegRow, out int gridBegCol, out int gridEndRow, out int gridEndCol,
                out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
            {
                return;
            }
            int beginWidth = 0;
            int beginHeight = 0;
            int beginCol = moduleProperty.XInCabinet;
            int beginRow = moduleProperty.YInCabinet;
            // The band walk matches the hit tests, so each label lands in the band it describes.
            for (int groupIndex = 0; groupIndex < moduleProperty.ModuleProperty.DataGroup; groupIndex++)
            {
                if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.YPriorXReverse)
                {
                    beginHeight = beginRow;
                    beginWidth = moduleProperty.XInCabinet;
                    beginCol = moduleProperty.PixelColInCabinet + moduleProperty.XInCabinet;
                    beginRow = moduleProperty.ModuleProperty.RowsCtrlByDataGroup[groupIndex] + beginHeight;
                }
                else if (moduleProperty.ModuleProperty.DataDirectType == DataDirectionType.XPriorYReverse)
                {
                    beginWidth = beginCol;
                    beginHeight = moduleProperty.YInCabinet;
                    beginRow = moduleProperty.PixelRowInCabinet + moduleProperty.YInCabinet;
                    beginCol = moduleProperty.ModuleProperty.RowsCtrlByDataGroup[groupIndex] + beginWidth;
                }
                // Unlinked bands get no label, but the band walk above still advances past them.
                if (moduleProperty.GroupInfoInCabinet[groupIndex].groupIndex == -1)
                {
                    continue;
                }
                int spanIndex = moduleProperty.GroupInfoInCabinet[groupIndex].groupIndex;
                int spanWireIndex = moduleProperty.GroupInfoInCabinet[groupIndex].connectIndex;
                // The label is the cabinet group index plus one, so group 0 shows as (1).
                string moduleNumber = "(" + (spanIndex + 1).ToString() + ")";
                SizeF drawBackground = drawGraphics.MeasureString(moduleNumber, _ModuleNumberFont);
                // The label is centred on its band. The centre cell offset uses integer division,
                // so a band 5 cells wide centres 2 cells from its left edge, and then half the
                // text size is subtracted.
                float convTextPixelX = (beginWidth - gridBegCol + (beginCol - beginWidth) / 2) * ModuleWidth -
                    drawBackground.Width / 2 + moveAddWidth;
                float convTextPixelY = (beginHeight - gridBegRow + (beginRow - beginHeight) / 2) * ModuleHeight -
                    drawBackground.Height / 2 + moveAddHeight;
                int groupIndexForConv = moduleProperty.GroupInfoInCabinet[groupIndex].groupIndex;
                // The background takes the palette colour of the group. CoordinatesBackColor must
                // cover every group index in use.
                _coordinatesBackBrush.Color = _connectColorPerGroup[groupIndexForConv];
                drawGraphics.FillRectangle(_coordinatesBackBrush, new RectangleF(convTextPixelX, convTextPixelY, drawBackground.Width, drawBackground.Height));
                drawGraphics.DrawString(moduleNumber, _ModuleNumberFont, _fontBrush, convTextPixelX, convTextPixelY);
            }
        }

        /// <summary>
        /// 绘制框选区域
        /// </summary>
        /// <param name="drawGraphic">Graphics：目标控件的画图用的Graphics</param>
        /// <param name="beginCol">框选第一行</param>
        /// <param name="beginRow">框选第一列</param>
        /// <param name="endCol">框选最后一行</param>
        /// <param name="endRow">框选最后一列</param>
        private void DrawBoxChooseField(Graphics drawGraphic, int beginCol, int beginRow, int endCol, int endRow)
        {
            if (GetDisplayRegion(out int gridBegRow, out int gridBegCol, out int gridEndRow, out int gridEndCol,
                out float remainWidth, out float remainHeiht, out float moveAddWidth, out float moveAddHeight))
            {
                // The box runs from the smaller to the larger cell on each axis, so a box dragged
                // up or left still has a positive size.
                int ConvBeginPixelX = (Math.Min(beginCol, endCol) - gridBegCol) * ModuleWidth + (int)moveAddWidth;
                int ConvBeginPixelY = (Math.Min(beginRow, endRow) - gridBegRow) * ModuleHeight + (int)moveAddHeight;
                int ConvEndPixelX = (Math.Max(beginCol, endCol) - gridBegCol) * ModuleWidth + (int)moveAddWidth;
                int ConvEndPixelY = (Math.Max(beginRow, endRow) - gridBegRow) * ModuleHeight + (int)moveAddHeight;
                drawGraphic.DrawRectangle(_leftMoveSelectedPixelPen, ConvBeginPixelX, ConvBeginPixelY, ConvEndPixelX - ConvBeginPixelX, ConvEndPixelY - ConvBeginPixelY);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 鼠标按下动作
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">鼠标按下动作的参数</param>
        private void IrregularCabinetConstruction_DisPlayRegionMouseDown(object sender, MouseEventArgs e)
        {
            if (_isStaticCabinet) return;
            // The button is now marked as down. This suppresses the band highlight and allows the
            // drag box and the size tip until MouseUp.
            _isLeftMouseUp = false;
            //规则屏体合一个使用的是多选
            _selectedModuleInfo = new SelectedModuleGroupInfo();
            _mouseDownPixelX = e.X;
            _mouseDownPixelY = e.Y;
            if (e.Button == MouseButtons.Left)
            {
                // The start cell is stored for drag differences. A press outside the grid ends
                // here, after GetRowAndColInCabinet has cleared the selection.
                if (!GetRowAndColInCabinet(e.X, e.Y, out _lastSelectedMouseCol, out _lastSelectedMouseRow))
                {
                    return;
                }
                // While Ctrl is held (set by the key handler), a left click toggles modules in and
                // out of the selection instead of starting a drag.
                if (_leftMouseOperation == MouseOperationType.CtrlKeySelectedModule)
                {
                    if (GetSelectedModuleInKeyCtrl(_mouseDownPixelX, _mouseDownPixelY))
                    {
                        if (SelectedModuleChangedEvent != null)
                        {
                            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfoList = null;
                            GetSelectedModuleInfoList(out moduleInfoList);
                            SelectedModuleChangedEvent(moduleInfoList);
                        }
                    }
                    this.Refresh();
                    this.Focus();
                    return;
                }

                // A hit on a module selects it and lets a following move drag it.
                if (GetSelectedModuleInfoOfMouse(e.X, e.Y))
                {
                    _leftMouseOperation = MouseOperationType.SelectedModule;
                    if (SelectedModuleChangedEvent != null)
                    {
                        List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfoList = null;
                        GetSelectedModuleInfoList(out moduleInfoList);
                        SelectedModuleChangedEvent(moduleInfoList);
                    }
                }
                else
                {
                    // A press on empty cells starts a box selection and reports an empty
                    // selection.
                    _leftMouseOperation = MouseOperationType.ChooseBox;
                    if (SelectedModuleChangedEvent != null)
                    {
                        SelectedModuleChangedEvent(null);
                    }
                }
                this.Refresh();
                return;
            }
            else if (e.Button == MouseButtons.Right)
            {
                //删除连接信息
                DeleteConnectInfoRightMouse(e.X, e.Y);
                // A right click unlinks the data group under the pointer. The UndoConnect event is
                // raised whether or not anything was unlinked.
                this.Refresh();
                if (CurrentOperateEvent != null)
                {
                    CurrentOperateEvent(OperateType.UndoConnect, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                }
            }
        }

        /// <summary>
        /// 鼠标在显示区域移动
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">鼠标移动的参数</param>
        private void IrregularCabinetConstruction_DisPlayRegionMouseMove(object sender, MouseEventArgs e)
        {
            //规则屏体合一使用的是多选
            if (_isStaticCabinet) return;
            // The module position tip is hidden whenever the pointer is over no module.
            if (_curCabinetProperty != null && _curCabinetProperty.ModuleListInCabinet != null && _curCabinetProperty.ModuleListInCabinet.Count > 0)
            {
                if (GetDisplayRegion(out int gridBegRow, out int gridBegCol, out int gridEndRow, out int gridEndCol, out float remainWidth, out float remainHeight, out float moveAddWidth, out float moveAddHeight))
                {
                    // This test reads the current pointer position converted to client
                    // coordinates, not the event arguments.
                    Point convPointForScreen = this.PointToClient(System.Windows.Forms.Control.MousePosition);
                    int colInCab;
                    int rowInCab;
                    if (convPointForScreen.X >= 0 && convPointForScreen.Y >= 0 && convPointForScreen.X <= ModuleWidth * _gridCols && convPointForScreen.Y <= ModuleHeight * _gridRows &&
                        GetRowAndColInCabinet(convPointForScreen.X, convPointForScreen.Y, out colInCab, out rowInCab))
                    {
                        var moduleRectinfoDictionary = _curCabinetProperty.ModuleListInCabinet.Select((item, indexer) => new
                        {
                            Index = indexer,
                            Rect = new Rectangle(item.XInCabinet, item.YInCabinet, item.PixelColInCabinet, item.PixelRowInCabinet)
                        });
                        var moduleRectByFilter = moduleRectinfoDictionary.Where(item => item.Rect.Contains(new Point(colInCab, rowInCab)));
                        if (moduleRectByFilter.Count() == 0)
                        {
                            toolTip_ModuleStartPosition.Hide(this);
                        }
                    }
                }
            }
            // Dragging and box selection happen only while the button is held.
            if (_isLeftMouseUp == false)
            {
                if (_leftMouseOperation == MouseOperationType.SelectedModule || _leftMouseOperation == MouseOperationType.MoveModule)
                {
                    int colInCabinet = 0;
                    int rowInCabinet = 0;
                    if (!GetRowAndColInCabinet(e.X, e.Y, out colInCabinet, out rowInCabinet))
                    {
                        return;
                    }
                    // Modules move by the cell difference from the last handled cell. Only a real
                    // cell change turns SelectedModule into MoveModule, so a click without
                    // movement pushes no undo state at MouseUp.
                    if (GetNewInfoLeftMouseMove(e.X, e.Y, colInCabinet, rowInCabinet, _lastSelectedMouseCol, _lastSelectedMouseRow))
                    {
                        Cursor.Current = Cursors.Hand;
                        if (colInCabinet != _lastSelectedMouseCol || rowInCabinet != _lastSelectedMouseRow)
                        {
                            _leftMouseOperation = MouseOperationType.MoveModule;
                        }

                        if (CurrentOperateEvent != null)
                        {
                            CurrentOperateEvent(OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                        }
                        // The last cell is updated after each handled move, so the differences
                        // build up step by step.
                        GetRowAndColInCabinet(e.X, e.Y, out _lastSelectedMouseCol, out _lastSelectedMouseRow);
                    }
                }
                else if (_leftMouseOperation == MouseOperationType.ChooseBox)
                {
                    // The box end cell follows the pointer and is repainted each move.
                    GetChooseBoxInfo(e.X, e.Y);
                    this.Refresh();
                }
            }
            _mouseMovePixelX = e.X;
            _mouseMovePixelY = e.Y;
        }

        /// <summary>
        /// 鼠标左键放开动作
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">鼠标移动的参数</param>
        private void IrregularCabinetConstruction_DisPlayRegionMouseUp(object sender, MouseEventArgs e)
        {
            if (_isStaticCabinet) return;
            Cursor.Current = Cursors.Default;
            // Marking the button as released lets DrawOneModule show the picked band again.
            _isLeftMouseUp = true;

            //框选结束时获取框选的灯板
            if (_leftMouseOperation == MouseOperationType.ChooseBox)
            {
                // An event is raised only when the box caught at least one module. For an empty
                // box, MouseDown already reported null.
                if (GetChooseModuleList(_mouseDownColInCabinet, _mouseDownRowInCabinet, _mouseCurColInCabinet, _mouseCurRowInCabinet))
                {
                    if (SelectedModuleChangedEvent != null)
                    {
                        List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfoList = null;
                        GetSelectedModuleInfoList(out moduleInfoList);
                        SelectedModuleChangedEvent(moduleInfoList);
                    }
                }
            }

            // The whole drag is recorded as a single undo step here, whether or not
            // CurrentOperateEvent has a handler.
            if (_leftMouseOperation == MouseOperationType.MoveModule)
            {
                //状态记录
                _stateRecorder.PushNewState(_selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
            }
            //触发撤销
            if (null != CurrentOperateEvent)
            {
                // MouseUp raises the event for completed drags and for a successful double-click
                // link.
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
            // The operation and the box cells are reset, ready for the next press.
            _leftMouseOperation = MouseOperationType.None;
            _mouseDownColInCabinet = 0;
            _mouseDownRowInCabinet = 0;
            _mouseCurColInCabinet = 0;
            _mouseCurRowInCabinet = 0;
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">Pin绘制的参数</param>
        private void IrregularCabinetConstruction_ExPainted(object sender, PaintEventArgs e)
        {
            //规则屏体合一使用的是多选
            DrawModuleInCabinet(e.Graphics);
            // The drag box is drawn only while the button is held. After release, the band
            // highlight in DrawOneModule takes its place.
            if (!_isStaticCabinet && _isLeftMouseUp == false)
            {
                DrawBoxChooseField(e.Graphics, _mouseDownColInCabinet, _mouseDownRowInCabinet, _mouseCurColInCabinet, _mouseCurRowInCabinet);
            }
        }

        /// <summary>
        /// 双击显示区域动作
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">Pin双击的参数</param>
        private void IrRegularCabinetConstruction_DrawRegionMouseDoubleClick(object sender, MouseEventArgs e)
        {
            //规则屏体合一使用的是多选
            if (_isStaticCabinet) return;
            if (e.Button == MouseButtons.Left)
            {
                //非单模组屏体连线
                if (_isSetGroupIndexToConnectModule)
                {
                    // Double-click wiring needs a group picked through
                    // SetCabinetCurrentGroupIndex. On success, the DoubleConnect state makes the
                    // following MouseUp raise ConnectModule.
                    if (GetDoubleClickConnectInfo(e.X, e.Y))
                    {
                        _leftMouseOperation = MouseOperationType.DoubleConnect;
                    }
                }
            }
        }

        private void IrRegularCabinetConstruction_DisPlayRegionKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (_isStaticCabinet) return;
            // Ctrl+A selects every module in ascending list order and reports the selection.
            if (e.Control && e.KeyCode == Keys.A)
            {
                _selectedModuleIndexList.Clear();
                for (int ax = 0; ax < _curCabinetProperty.ModuleListInCabinet.Count; ax++)
                {
                    _selectedModuleIndexList.Add(ax);
                }
                if (SelectedModuleChangedEvent != null)
                {
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfoList = null;
                    GetSelectedModuleInfoList(out moduleInfoList);
                    SelectedModuleChangedEvent(moduleInfoList);
                }
            }
            else if (e.Control)
            {
                // Any other key pressed with Ctrl switches left clicks to toggling selection.
                // KeyUp ends this mode.
                _leftMouseOperation = MouseOperationType.CtrlKeySelectedModule;
            }
            else if (e.KeyCode == Keys.Left)
            {
                // Arrow keys nudge the selection by one cell.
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

        private void IrRegularCabinetConstruction_DisPlayRegionKeyUp(object sender, KeyEventArgs e)
        {
            // Any key release resets the operation to None. This ends Ctrl-toggle clicking and any
            // drag or box in progress.
            _leftMouseOperation = MouseOperationType.None;
        }

        /// <summary>
        /// 拦截方向键，使其交由显示区域的按键事件处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Arrow keys are reported as handled here, with or without modifiers, so base command
            // processing never sees them.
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

        /// <summary>
        /// 鼠标移出显示区域
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">Pin移出的参数</param>
        private void IrRegularCabinetConstruction_DisplayRegionMouseLeave(object sender, EventArgs e)
        {
            toolTip_CabinetSize.Hide(this);
            toolTip_ModuleStartPosition.Hide(this);
        }
        #endregion

        #region 变量

        #region 图形化显示变量
        /// <summary>
        /// 选中灯板的背景色
        /// </summary>
        SolidBrush _selectModuleBrush = new SolidBrush(Color.Yellow);

        /// <summary>
        /// 合法灯板的背景色
        /// </summary>
        SolidBrush _validModuleBrush = new SolidBrush(Color.Green);

        /// <summary>
        /// 选中灯板的边框笔
        /// </summary>
        Pen _selectModulePen = new Pen(Color.Yellow, 1);

        /// <summary>
        /// 灯板的背景色
        /// </summary>
        SolidBrush _moduleBackBrush = new SolidBrush(Color.Green);

        /// <summary>
        /// 坐标编号字体颜色
        /// </summary>
        SolidBrush _fontBrush = new SolidBrush(Color.Black);

        /// <summary>
        /// 同组灯板选中状态下的背景色
        /// </summary>
        SolidBrush _selectedGroupBrush = new SolidBrush(Color.Honeydew);

        /// <summary>
        /// 坐标编号背景颜色
        /// </summary>
        SolidBrush _coordinatesBackBrush = new SolidBrush(Color.Yellow);

        /// <summary>
        /// 每组颜色（一组对应一个物理数据组，和下位机中数据自动组关系（灯板索引->物理数据组->亚数据组->丐类数据））
        /// </summary>
        Color[] _connectColorPerGroup = new Color[] { Color.Thistle, Color.Chartreuse , 
            Color.Orange, Color.DeepSkyBlue , Color.Cyan , Color.Red , Color.SpringGreen , Color.Fuchsia};

        /// <summary>
        /// 单个灯板中不同物理数据组数据之间的画线
        /// </summary>
        Pen _moduleDataGroupLinePen = new Pen(Color.Black, 1);

        /// <summary>
        /// 灯板组成矩阵单元格的线条（显示出模组的行数和列数）
        /// </summary>
        Pen _moduleGridLinePen = new Pen(Color.Black);

        /// <summary>
        /// 灯板边框线条画笔
        /// </summary>
        Pen _moduleBorderLinePen = new Pen(Color.Black, 2);

        /// <summary>
        /// 被选中灯板的边框线条画笔
        /// </summary>
        Pen _selectedModuleBorderLinePen = new Pen(Color.Blue, 2);

        /// <summary>
        /// 鼠标左键框选指定灯板时的画笔
        /// </summary>
        Pen _leftMoveSelectedPixelPen = new Pen(Color.Red, 3);

        /// <summary>
        /// 屏体有效区域边框的画笔
        /// </summary>
        Pen _effectiveFieldInCabinetPen = new Pen(Color.LawnGreen, 3);

        /// <summary>
        /// 模组物理数据组所使用的字体
        /// </summary>
        Font _ModuleNumberFont = new Font("System", 9, FontStyle.Bold);
        #endregion

        #region 对象属性

        /// <summary>
        /// 模组组成屏体信息
        /// </summary>
        private IrRegularCabinetProperty _curCabinetProperty = null;

        /// <summary>
        /// 选中灯板的信息
        /// </summary>
        SelectedModuleGroupInfo _selectedModuleInfo;

        /// <summary>
        /// 该构建控件当前拥有的列
        /// </summary>
        int _gridCols = 64;

        /// <summary>
        /// 该构建控件当前拥有的行
        /// </summary>
        int _gridRows = 64;

        /// <summary>
        /// 每个灯板组（FPGA芯片）中模组组合数(灯板物理数据条数)
        /// </summary>
        int _cabinetGroupCount = 2;

        /// <summary>
        /// 灯板移出网格时，重新设置网格行列所增加的余量
        /// </summary>
        readonly int _sizeOffset = 10;

        /// <summary>
        /// 屏体信息载入时，是否已经设置了屏体信息
        /// </summary>
        bool _isSetCabinetInfo = false;

        /// <summary>
        /// 是否已经设置起始物理数据到模组连接
        /// </summary>
        bool _isSetGroupIndexToConnectModule = false;
        #endregion

        #region 状态操作

        /// <summary>
        /// 是否为静态，即不可编辑的屏体
        /// </summary>
        private bool _isStaticCabinet = false;

        /// <summary>
        /// 左键放开状态
        /// </summary>
        private bool _isLeftMouseUp = true;

        /// <summary>
        /// 右键删除屏体连线信息
        /// </summary>
        private bool _isDeleteRightDownInfo = false;

        /// <summary>
        /// 是否保存连接信息
        /// </summary>
        private bool _isSaveConnectInfo = false;
        #endregion

        #region 临时数据记录
        /// <summary>
        /// 鼠标移动时所在的X坐标
        /// </summary>
        private int _mouseMovePixelX = 0;

        /// <summary>
        /// 鼠标移动时所在的Y坐标
        /// </summary>
        private int _mouseMovePixelY = 0;

        /// <summary>
        /// 上次鼠标所在位置
        /// </summary>
        private int _lastSelectedMouseCol = 0, _lastSelectedMouseRow = 0;

        /// <summary>
        /// 鼠标移动显示现在所在列
        /// </summary>
        int _mouseCurColInCabinet = 0;

        /// <summary>
        /// 鼠标移动显示现在所在行
        /// </summary>
        int _mouseCurRowInCabinet = 0;

        /// <summary>
        /// 鼠标按下框选开始显示的列
        /// </summary>
        int _mouseDownColInCabinet = 0;

        /// <summary>
        ///  鼠标按下框选开始显示的行
        /// </summary>
        int _mouseDownRowInCabinet = 0;

        /// <summary>
        /// 鼠标按下时在相应的X像素
        /// </summary>
        int _mouseDownPixelX = 0;

        /// <summary>
        ///  鼠标按下时在相应的Y像素
        /// </summary>
        int _mouseDownPixelY = 0;

        /// <summary>
        /// 灯板构建显示开始列
        /// </summary>
        int _gridBegCol = 0;

        /// <summary>
        /// 灯板构建显示开始行
        /// </summary>
        int _gridBegRow = 0;

        /// <summary>
        /// 灯板构建显示结束列
        /// </summary>
        int _gridEndCol = 0;

        /// <summary>
        /// 灯板构建显示结束行
        /// </summary>
        int _gridEndRow = 0;

        /// <summary>
        /// 最近一次进行的操作类型
        /// </summary>
        private MouseOperationType _leftMouseOperation = MouseOperationType.None;

        /// <summary>
        /// 屏体的有效区域
        /// </summary>
        private Rectangle _cabinetEffectiveField = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// 当前选中的可编辑数据组索引
        /// </summary>
        private int _groupIndexOfConnectModule = -1;

        /// <summary>
        /// 屏体上每个灯板物理数据组连接信息（第一次为0，代表...第N次连线为N-1，依次从0递增直到最大值，由于一个灯板可能有不同的物理数据组，
        /// 但是相同的物理数据同组连接信息是一样的，因此一个组可能有一个或多个灯板与之对应）
        /// </summary>
        private List<ModuleConnectInfo> _moduleConnectCabinetInfo = new List<ModuleConnectInfo>();

        /// <summary>
        /// 灯板列表中索引与从后选中的灯板索引值对应，以便于显示或操作所有选中的灯板
        /// </summary>
        private List<int> _selectedModuleIndexList = null;

        /// <summary>
        /// 状态记录器
        /// </summary>
        private CabinetStateRecorder_NewVersion _stateRecorder = new CabinetStateRecorder_NewVersion(null);
        #endregion

        /// <summary>
        /// Only GetModulesCount reads this list.
        /// </summary>
        private List<LEDModuleProperty> cacheLedModules = new List<LEDModuleProperty>();

        #endregion
        #region 事件

        /// <summary>
        /// 选中物理数据组变化事件委托
        /// </summary>
        /// <param name="ledModuleInfo">选中的灯板信息</param>
        public delegate void SelectedModuleChangedEventHandler(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> ledModuleInfo);

        /// <summary>
        /// 选中物理数据组变化事件
        /// </summary>
        public event SelectedModuleChangedEventHandler SelectedModuleChangedEvent = null;

        /// <summary>
        /// 当前操作动作类型委托
        /// </summary>
        /// <param name="curOperateType">操作类型</param>
        /// <param name="cabinetInfo">当前屏体状态信息</param>
        public delegate void CurrentOperateEventHandler(OperateType curOperateType, IrRegularCabinetProperty cabinetInfo, Size cabinetGridColsandRows);

        /// <summary>
        /// 当前操作动作类型
        /// </summary>
        public event CurrentOperateEventHandler CurrentOperateEvent = null;
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private ToolTip toolTip_CabinetSize;

        /// <summary>
        /// This tip is hidden when the pointer moves over no module and when it leaves the display
        /// region.
        /// </summary>
        private ToolTip toolTip_ModuleStartPosition;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components disposes the two tool tips created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two tool tips in components and sets font scaling, a 5-pixel cell and a
        /// 5-pixel wheel step. It also attaches the paint, mouse, key, double-click and leave
        /// handlers to the base grid's display-region events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip_ModuleStartPosition = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_CabinetSize = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // IrRegularCabinetConstructionNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.ModuleHeight = 5;
            this.ModuleWidth = 5;
            this.MouseWheelUnitPixels = 5;
            this.Name = "IrRegularCabinetConstructionNew";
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

        #endregion
    }
}
