/*
 * A borderless form that shows an LED screen's cabinets as a grid of selectable rectangles and
 * lets the user pick cabinets, or pick module-sized cells inside one cabinet. Assigning
 * LedDisplayInfo builds the cabinet grid through SetScreenInfo. Double-clicking a cabinet calls
 * DisplayModuleType, which dims the cabinet grid and lays a module grid over that cabinet, and a
 * right-click calls ExitModType to go back. Grid keys from GetGridKey tie SetDisplayMode, the
 * handlers and GetAllSBSelectedAreaInfo together, and _curSelectType decides which grid is read.
 * scanBDInfoArea draws a 1-based "(row,col)" label on each cabinet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nova.Control;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在屏幕上选择箱体或模组区域的窗体
    /// </summary>
    public class Frm_SelectOnScreen : Form
    {
        #region 成员变量

        /// <summary>
        /// Screen currently shown; while it is null, GetAllSBSelectedAreaInfo returns an empty
        /// list.
        /// </summary>
        ILEDDisplayInfo _ledDisplayInfo = null;

        /// <summary>
        /// Module cells are cut from the cabinet in steps of this size; a zero width or height
        /// would make the divisions in SetDisplayMode and DisplayModuleType throw.
        /// </summary>
        Size _moduleSize = new Size(16, 8);             //模组的大小，用于计算模组划分区域的大小

        //网格样式数据
        RectangularGridStyle _normalStyle = null;        //普通样式
        /// <summary>
        /// Yellow fill for selected cells, used by the cabinet grid in normal mode and by every
        /// module cell.
        /// </summary>
        RectangularGridStyle _selectedStyle = null;      //选择样式
        /// <summary>
        /// Used for both the normal and the selected look while module mode dims the cabinet grid,
        /// so no cabinet shows as selected behind the module overlay.
        /// </summary>
        RectangularGridStyle _noSelectStyle = null;      //不能选择样式

        /// <summary>
        /// Key of the cabinet last opened in module mode, or of the first cabinet passed to
        /// SetDisplayMode; ExitModType reselects it so going back to cabinet mode keeps that
        /// cabinet selected.
        /// </summary>
        private string _lastSelectCabinetKey = string.Empty;         //上次选中的箱体编号

        /// <summary>
        /// Decides which grid GetAllSBSelectedAreaInfo reads and blocks the double-click handler
        /// while module mode is active.
        /// </summary>
        private ScreenSelectType _curSelectType = ScreenSelectType.Cabinet;       //记录当前选中的类型
        /// <summary>
        /// Only the double-click handler checks this; SetDisplayMode with Module enters module mode
        /// whatever its value.
        /// </summary>
        private bool _isCanModSel = true;                                 //是否允许进行模组屏的选择
        /// <summary>
        /// Set by a left press on either grid and cleared by the next selection-change handler, so
        /// those handlers raise SelSBAreaChangedEvent only for a change that follows a left press;
        /// a press that changes nothing leaves it set until the next change.
        /// </summary>
        private bool _isUserClick = false;                                  //是否是用户触发的事件
        #endregion

        #region 属性

        /// <summary>
        /// 显示屏幕信息对象，传入屏幕信息，默认选中整屏
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LedDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                // A non-null screen rebuilds the cabinet grid in normal styles and resets to
                // cabinet mode; assigning null only clears the field and leaves the old grid on
                // screen.
                if (_ledDisplayInfo != null)
                {
                    SetScreenInfo(_ledDisplayInfo, _normalStyle, _selectedStyle);
                }
            }
        }

        /// <summary>
        /// 模组宽高(显示模组屏时，区域的右边需与模组的宽度整数倍对齐)
        /// </summary>
        public Size ModuleSize
        {
            get { return _moduleSize; }
            // A new size is used only by later calls; a module grid already shown is not rebuilt.
            set { _moduleSize = value; }
        }

        /// <summary>
        /// 当前的选择类型
        /// <remarks>当前的选择类型</remarks>
        /// </summary>
        public ScreenSelectType CurSelectType
        {
            // Changed only by SetScreenInfo, DisplayModuleType and ExitModType.
            get { return _curSelectType; }
        }

        #endregion 属性

        #region 事件

        /// <summary>
        /// 选择区域发生变化事件
        /// <remarks>选择区域发生变化事件</remarks>
        /// </summary>
        public event SelSBAreaInfoChangedEventHandler SelSBAreaChangedEvent;

        /// <summary>
        /// 选择区域发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelSBAreaInfoChangeEvent(object sender, SelSBAreaInfoChangedEventArgs e)
        {
            // With no subscribers the change is dropped silently.
            if (this.SelSBAreaChangedEvent != null)
                this.SelSBAreaChangedEvent(sender, e);
        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_SelectOnScreen()
        {
            // Must come first, because it creates the two grid controls that the following lines
            // configure.
            InitializeComponent();
            _normalStyle = new RectangularGridStyle();
            _normalStyle.BackColor = Color.Black;

            _selectedStyle = new RectangularGridStyle();                   //选择样式
            _selectedStyle.BackColor = Color.Yellow;

            _noSelectStyle = new RectangularGridStyle();
            // Alpha 20 of 255, so cells drawn in this style are a faint white over the black
            // background.
            _noSelectStyle.BackColor = Color.FromArgb(20, 255, 255, 255);  //半透明

            //将模组选择面板隐藏并设置为子窗体
            rectGridLayout_moduleSelect.Parent = rectGridLayout_scanBdLayout;
            // The line above makes the module grid a child of the cabinet grid, so the Location
            // set in DisplayModuleType is in cabinet-grid coordinates; it stays hidden until a
            // cabinet is opened.
            rectGridLayout_moduleSelect.Visible = false;

            rectGridLayout_scanBdLayout.Dock = DockStyle.Fill;
            // Overrides the designer's false for the cabinet grid only; the module grid keeps
            // false and draws no labels.
            rectGridLayout_scanBdLayout.IsDrawGridNum = true;  //允许绘制箱体编号
        }

        #region Public

        /// <summary>
        /// 获取用户选择区域信息(允许多区域)
        /// </summary>
        /// <param name="sbSelectedAreaInfoList">用户选择区域信息</param>
        public void GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            // A fresh list is always assigned, so callers get an empty list, never null, when
            // there is no screen or no scanners.
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();

            if (_ledDisplayInfo == null || _ledDisplayInfo.ScannerCount == 0)
                return;

            // Positions in the result are offsets from the screen's top-left corner.
            Point screenPos = _ledDisplayInfo.GetScreenPosition();
            Size screenSize = _ledDisplayInfo.GetScreenSize();

            // Cabinet mode gives one entry per selected cabinet with a rectangle covering the
            // whole cabinet; a 128x64 cabinet at (320,128) on a screen at (256,0) gives position
            // (64,128) and rectangle (0,0,128,64).
            if (_curSelectType == ScreenSelectType.Cabinet)         //类型为箱体
            {
                List<RectangularGridInfo> gridInfoList = rectGridLayout_scanBdLayout.SelectedGrid;
                foreach (var gridInfo in gridInfoList)
                {
                    // The cast holds because SetScreenInfo and DisplayModuleType put a
                    // ScreenSelectAreaInfo in every grid's CustomObj.
                    ScreenSelectAreaInfo selAreaInfo = (ScreenSelectAreaInfo)gridInfo.CustomObj;
                    ScanBoardRegionInfo sbRegionInfo = selAreaInfo.ScanBDInfo;
                    Point pos = new Point(sbRegionInfo.X - screenPos.X, sbRegionInfo.Y - screenPos.Y);

                    List<Rectangle> rectList = new List<Rectangle>();
                    rectList.Add(new Rectangle(0, 0, sbRegionInfo.Width, sbRegionInfo.Height));

                    sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(sbRegionInfo, rectList, pos));
                }
            }
            else         //类型为模组屏
            {
                // Module mode gives one entry per selected cell, each repeating the opened cabinet
                // and its position, with the rectangle being the cell inside the cabinet.
                List<RectangularGridInfo> gridInfoList = rectGridLayout_moduleSelect.SelectedGrid;
                foreach (var gridInfo in gridInfoList)
                {
                    ScreenSelectAreaInfo selAreaInfo = (ScreenSelectAreaInfo)gridInfo.CustomObj;
                    ScanBoardRegionInfo sbRegionInfo = selAreaInfo.ScanBDInfo;
                    Point pos = new Point(sbRegionInfo.X - screenPos.X, sbRegionInfo.Y - screenPos.Y);

                    List<Rectangle> rectList = new List<Rectangle>();
                    // Cell regions start at (0,0) inside the cabinet, so with a 16x8 module the
                    // cell at row 1, column 2 gives (32,8,16,8).
                    rectList.Add(new Rectangle(gridInfo.Region.X, gridInfo.Region.Y, gridInfo.Region.Width, gridInfo.Region.Height));

                    sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(sbRegionInfo, rectList, pos));
                }
            }
        }


        /// <summary>
        /// 允许选择超过一个区域
        /// </summary>
        /// <param name="enable"></param>
        public void EnableMultScanBd(bool enable)
        {
            // Applies to both grids, so the setting survives a switch between modes.
            rectGridLayout_scanBdLayout.IsCanSelectMoreGrid = enable;
            rectGridLayout_moduleSelect.IsCanSelectMoreGrid = enable;
        }

        /// <summary>
        /// 允许进行模组屏的选择
        /// </summary>
        /// <param name="enable"></param>
        public void EnableModPixelMode(bool enable)
        {
            // Read only when a cabinet is double-clicked.
            this._isCanModSel = enable;
        }

        /// <summary>
        /// 设置显示类型
        /// </summary>
        /// <param name="screenSelType">选择类型</param>
        /// <param name="sbSelectedAreaInfoList"></param>
        public void SetDisplayMode(ScreenSelectType screenSelType, List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            // The cabinet branch clears the selection first, so an empty or null list leaves
            // nothing selected and the current mode unchanged.
            if (screenSelType == ScreenSelectType.Cabinet)          //选择类型：箱体
            {
                rectGridLayout_scanBdLayout.ClearAllSelectedInfo();
                if (sbSelectedAreaInfoList == null || sbSelectedAreaInfoList.Count == 0)
                    return;

                // The first entry's cabinet is stored before ExitModType so its rebuild has a
                // cabinet to reselect; the full key list then replaces that single selection.
                _lastSelectCabinetKey = GetGridKey(screenSelType, sbSelectedAreaInfoList[0].ScanBoardInfo, 0, 0);

                // Rebuilds the cabinet grid in normal styles and hides the module grid, returning
                // to cabinet mode before the keys are applied.
                ExitModType();

                List<string> keyList = new List<string>();
                for (int i = 0; i < sbSelectedAreaInfoList.Count; i++)
                {
                    keyList.Add(GetGridKey(screenSelType, sbSelectedAreaInfoList[i].ScanBoardInfo, 0, 0));
                }

                rectGridLayout_scanBdLayout.SetSelectedGridList(keyList);
            }
            else if (screenSelType == ScreenSelectType.Module)          //选择类型：模组
            {
                // An empty or null list leaves both mode and selection unchanged.
                if (sbSelectedAreaInfoList == null || sbSelectedAreaInfoList.Count == 0)
                    return;

                //定位箱体
                List<string> keyList = new List<string>();
                for (int i = 0; i < sbSelectedAreaInfoList.Count; i++)
                {
                    // Entries without a rectangle add no keys.
                    if (sbSelectedAreaInfoList[i].SelectedRectInSB.Count == 0)
                        continue;

                    Rectangle rect = sbSelectedAreaInfoList[i].SelectedRectInSB[0];
                    // Ceiling division counts the cells spanned from the rectangle's start; a
                    // width of 30 with a module width of 16 gives (30+15)/16 = 2.
                    int wModuleNum = (rect.Width + ModuleSize.Width - 1) / ModuleSize.Width;   //宽范围内模组的个数
                    int hModuleNum = (rect.Height + ModuleSize.Height - 1) / ModuleSize.Height;  //高范围内模组的个数

                    for (int w = 0; w < wModuleNum; w++)
                    {
                        for (int h = 0; h < hModuleNum; h++)
                        {
                            // For rectangle (20,0,30,8) and module 16x8 this yields columns
                            // 20/16=1 and 36/16=2 on row 0, giving keys ending "-1-0" and "-2-0".
                            int modColIndex = (rect.X + w * ModuleSize.Width) / ModuleSize.Width;
                            int modRowIndex = (rect.Y + h * ModuleSize.Height) / ModuleSize.Height;
                            // Every key is built against the first entry's cabinet, so all cells
                            // are matched inside that one cabinet.
                            keyList.Add(GetGridKey(screenSelType, sbSelectedAreaInfoList[0].ScanBoardInfo, modRowIndex, modColIndex));
                        }
                    }
                }

                // Opens the first entry's cabinet and selects the collected keys; if no entry had
                // a rectangle, module mode opens with nothing selected.
                DisplayModuleType(sbSelectedAreaInfoList[0].ScanBoardInfo, keyList);
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// 设置显示屏幕的信息
        /// </summary>
        /// <param name="ledDisplayInfo"></param>
        /// <param name="normalstyle"></param>
        /// <param name="selectedStyle"></param>
        private bool SetScreenInfo(ILEDDisplayInfo ledDisplayInfo, RectangularGridStyle normalstyle, RectangularGridStyle selectedStyle)
        {
            // Null or complex screens return false and leave both grids untouched.
            if (ledDisplayInfo == null)
                return false;
            if (ledDisplayInfo is ComplexLEDDisplayInfo)                 //复杂屏体不允许进入
                return false;

            // Any screen that reaches this point is reset to cabinet mode, even a type that
            // neither branch below handles.
            rectGridLayout_scanBdLayout.Cursor = Cursors.Default;
            rectGridLayout_moduleSelect.Cursor = Cursors.Default;
            rectGridLayout_moduleSelect.Visible = false;              //置为不可见
            this._curSelectType = ScreenSelectType.Cabinet;
            rectGridLayout_scanBdLayout.IsCanSelect = true;

            // The simple and standard branches differ only in the property names used for the
            // cabinet column and row counts.
            if (ledDisplayInfo is SimpleLEDDisplayInfo)           //处理小间距屏体
            {
                rectGridLayout_scanBdLayout.ClearAllRectangularGrid();
                SimpleLEDDisplayInfo simpleLedDisplayInfo = (SimpleLEDDisplayInfo)ledDisplayInfo;

                Point screenPos = ledDisplayInfo.GetScreenPosition();
                Size screenSize = ledDisplayInfo.GetScreenSize();

                int scanBdCols = simpleLedDisplayInfo.ScanBdCols;
                int scanBdRows = simpleLedDisplayInfo.ScanBdRows;
                for (int row = 0; row < scanBdRows; row++)
                {
                    for (int col = 0; col < scanBdCols; col++)
                    {
                        // The indexer takes column first, then row.
                        ScanBoardRegionInfo sbInfo = simpleLedDisplayInfo[col, row];
                        RectangularGridInfo gridInfo = new RectangularGridInfo();

                        gridInfo.SelectStyle = selectedStyle;
                        gridInfo.Style = normalstyle;
                        // The cabinet key must match what GetGridKey builds elsewhere, or
                        // SetSelectedGridList finds nothing.
                        gridInfo.Key = GetGridKey(ScreenSelectType.Cabinet, sbInfo, 0, 0);

                        // Offsets by the screen position so the grid starts at (0,0) whatever the
                        // screen's origin.
                        gridInfo.Region = new Rectangle(sbInfo.X - screenPos.X, sbInfo.Y - screenPos.Y, sbInfo.Width, sbInfo.Height);

                        ScreenSelectAreaInfo selAreaInfo = new ScreenSelectAreaInfo();
                        selAreaInfo.ScanBDInfo = sbInfo;
                        selAreaInfo.SelectType = ScreenSelectType.Cabinet;
                        // Zero-based indices; scanBDInfoArea adds one when it draws the label.
                        selAreaInfo.ScanBDColIndex = col;
                        selAreaInfo.ScanBDRowIndex = row;
                        gridInfo.CustomObj = selAreaInfo;

                        rectGridLayout_scanBdLayout.AddRectangularGrid(gridInfo);
                    }
                }
                // Repaints once after all cells are added.
                rectGridLayout_scanBdLayout.InvalidateDrawArea();

                return true;
            }
            else if (ledDisplayInfo is StandardLEDDisplayInfo)         //处理标准屏体
            {
                rectGridLayout_scanBdLayout.ClearAllRectangularGrid();
                StandardLEDDisplayInfo standardLedDisplayInfo = (StandardLEDDisplayInfo)ledDisplayInfo;

                Point screenPos = ledDisplayInfo.GetScreenPosition();
                Size screenSize = ledDisplayInfo.GetScreenSize();

                int scanBdCols = standardLedDisplayInfo.ScanBoardCols;
                int scanBdRows = standardLedDisplayInfo.ScanBoardRows;
                for (int row = 0; row < scanBdRows; row++)
                {
                    for (int col = 0; col < scanBdCols; col++)
                    {
                        ScanBoardRegionInfo sbInfo = standardLedDisplayInfo[col, row];
                        RectangularGridInfo gridInfo = new RectangularGridInfo();

                        gridInfo.SelectStyle = selectedStyle;
                        gridInfo.Style = normalstyle;
                        gridInfo.Key = GetGridKey(ScreenSelectType.Cabinet, sbInfo, 0, 0);

                        gridInfo.Region = new Rectangle(sbInfo.X - screenPos.X, sbInfo.Y - screenPos.Y, sbInfo.Width, sbInfo.Height);

                        ScreenSelectAreaInfo selAreaInfo = new ScreenSelectAreaInfo();
                        selAreaInfo.ScanBDInfo = sbInfo;
                        selAreaInfo.SelectType = ScreenSelectType.Cabinet;
                        selAreaInfo.ScanBDColIndex = col;
                        selAreaInfo.ScanBDRowIndex = row;
                        gridInfo.CustomObj = selAreaInfo;

                        rectGridLayout_scanBdLayout.AddRectangularGrid(gridInfo);
                    }
                }
                rectGridLayout_scanBdLayout.InvalidateDrawArea();

                return true;
            }
            // Other screen types add no grids and return false.
            return false;
        }

        /// <summary>
        /// 获取网格的KEY
        /// </summary>
        /// <param name="selectType"></param>
        /// <param name="sbRegionInfo"></param>
        /// <returns></returns>
        private string GetGridKey(ScreenSelectType selectType, ScanBoardRegionInfo sbRegionInfo, int modRowIndex, int modColIndex)
        {
            // Cabinet keys join sender, port and connect index, for example "0-1-3"; module keys
            // append column then row, although the parameters come row first, so row 2, column 1
            // gives "0-1-3-1-2".
            if (selectType == ScreenSelectType.Cabinet)
            {
                string key = sbRegionInfo.SenderIndex.ToString() + "-" + sbRegionInfo.PortIndex.ToString() + "-" + sbRegionInfo.ConnectIndex.ToString();
                return key;
            }
            else
            {
                string key = sbRegionInfo.SenderIndex.ToString() + "-"
                    + sbRegionInfo.PortIndex.ToString() + "-"
                    + sbRegionInfo.ConnectIndex.ToString() + "-"
                    + modColIndex.ToString() + "-" + modRowIndex.ToString();
                return key;
            }
        }

        /// <summary>
        /// 切换当前的选择类型为模组类型
        /// </summary>
        /// <param name="selectAreaInfo"></param>
        /// <param name="keys"></param>
        /// <returns></returns>
        private bool DisplayModuleType(ScanBoardRegionInfo selectAreaInfo, List<string> keys)
        {
            // Rebuilding the cabinet grid resets the mode to Cabinet and selection to enabled, so
            // the lines below must follow it to disable selection and set Module; it also needs
            // _ledDisplayInfo to be non-null.
            SetScreenInfo(_ledDisplayInfo, _noSelectStyle, _noSelectStyle);                //横竖灰色显示
            rectGridLayout_scanBdLayout.IsCanSelect = false;                      //不允许用户手动选择

            Point screenPos = _ledDisplayInfo.GetScreenPosition();
            Size screenSize = _ledDisplayInfo.GetScreenSize();

            this._curSelectType = ScreenSelectType.Module;

            rectGridLayout_scanBdLayout.Cursor = Cursors.No;
            rectGridLayout_moduleSelect.Cursor = Cursors.Default;

            // Opening a cabinet shows only that cabinet's cells; the module grid is cleared before
            // being refilled.
            ScanBoardRegionInfo scanRegionInfo = selectAreaInfo;

            rectGridLayout_moduleSelect.ClearAllRectangularGrid();
            rectGridLayout_moduleSelect.BringToFront();
            rectGridLayout_moduleSelect.Visible = true;

            // Same offset the cabinet's own grid cell uses, and the module grid is a child of the
            // cabinet grid, so the overlay sits exactly over that cabinet.
            rectGridLayout_moduleSelect.Location = new Point(scanRegionInfo.X - screenPos.X, scanRegionInfo.Y - screenPos.Y);
            rectGridLayout_moduleSelect.Size = new Size(scanRegionInfo.Width, scanRegionInfo.Height);

            int startX = 0, startY = 0;                         //记录开始坐标
            // A partial cell counts as one more, so a width of 100 with 16-wide modules gives 6
            // with remainder 4, hence 7 columns.
            int modColNum = scanRegionInfo.Width / ModuleSize.Width;
            int modColMod = scanRegionInfo.Width % ModuleSize.Width;
            int modRowNum = scanRegionInfo.Height / ModuleSize.Height;
            int modRowMod = scanRegionInfo.Height % ModuleSize.Height;

            if (modColMod != 0)
                modColNum++;
            if (modRowMod != 0)
                modRowNum++;

            for (int row = 0; row < modRowNum; row++)
            {
                // Height is reset per row, and only the last row takes the leftover height.
                int height = ModuleSize.Height;
                for (int col = 0; col < modColNum; col++)
                {
                    int width = ModuleSize.Width;
                    // The last column takes the leftover width, 100 - 6*16 = 4 in the example
                    // above.
                    if (col == modColNum - 1)
                        width = scanRegionInfo.Width - col * ModuleSize.Width;
                    if (row == modRowNum - 1)
                        height = scanRegionInfo.Height - row * ModuleSize.Height;
                    RectangularGridInfo gridInfo = new RectangularGridInfo();

                    gridInfo.SelectStyle = _selectedStyle;
                    gridInfo.Style = _normalStyle;
                    // Same key format SetDisplayMode and the double-click handler produce, so
                    // their key lists select these cells.
                    gridInfo.Key = GetGridKey(ScreenSelectType.Module, scanRegionInfo, row, col);
                    // startX grows by each cell's width and resets per row, while startY grows by
                    // the row height, so cells tile the cabinet without gaps.
                    gridInfo.Region = new Rectangle(startX, startY, width, height);

                    ScreenSelectAreaInfo selAreaInfo = new ScreenSelectAreaInfo();      //构造自定义数据
                    selAreaInfo.SelectType = ScreenSelectType.Module;
                    selAreaInfo.ModColIndexInScanBD = col;
                    selAreaInfo.ModRowIndexInScanBD = row;
                    selAreaInfo.ModRect = new Rectangle(startX, startY, width, height);
                    // The module grid does not draw labels, so these zero cabinet indices are not
                    // shown.
                    selAreaInfo.ScanBDRowIndex = 0;
                    selAreaInfo.ScanBDColIndex = 0;
                    selAreaInfo.ScanBDInfo = scanRegionInfo;

                    gridInfo.CustomObj = selAreaInfo;
                    startX += width;
                    rectGridLayout_moduleSelect.AddRectangularGrid(gridInfo);
                }
                startX = 0; startY += height;
            }

            // Selection is applied only after every cell exists, so every key that matches a cell
            // can be found.
            rectGridLayout_moduleSelect.SetSelectedGridList(keys);
            rectGridLayout_moduleSelect.InvalidateDrawArea();

            return true;

        }

        /// <summary>
        /// 退出模组类型
        /// </summary>
        private void ExitModType()
        {
            // Selection is enabled again before the grid is rebuilt with normal styles.
            rectGridLayout_scanBdLayout.IsCanSelect = true;
            rectGridLayout_moduleSelect.Visible = false;
            rectGridLayout_scanBdLayout.Cursor = Cursors.Default;

            List<string> keyList = new List<string>();
            keyList.Add(_lastSelectCabinetKey);

            // Rebuilds every cabinet and then selects only the remembered cabinet, dropping any
            // other earlier selection.
            SetScreenInfo(_ledDisplayInfo, _normalStyle, _selectedStyle);
            rectGridLayout_scanBdLayout.SetSelectedGridList(keyList);

            _curSelectType = ScreenSelectType.Cabinet;
        }


        #endregion

        #region 界面与数据交互事件

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rectGridLayout_scanBdLayout_GridMouseDoubleClick(object sender, RectangularGridMouseEventArgs e)
        {
            // Only in cabinet mode, with module selection allowed and a cabinet under the pointer.
            if (e.GridInfo != null && _curSelectType != ScreenSelectType.Module && _isCanModSel)             //在箱体类型下才允许进入模组类型选择模式
            {
                ScreenSelectAreaInfo curBDRegionInfo = (ScreenSelectAreaInfo)e.GridInfo.CustomObj;
                // Works on a clone rather than the object stored in the grid.
                curBDRegionInfo = (ScreenSelectAreaInfo)curBDRegionInfo.Clone();

                if (curBDRegionInfo.SelectType != ScreenSelectType.Cabinet)
                    return;

                // Remembered so ExitModType can reselect this cabinet when leaving module mode.
                _lastSelectCabinetKey = e.GridInfo.Key;
                List<string> keyList = new List<string>();
                // The top-left module cell (row 0, column 0) starts out selected.
                keyList.Add(GetGridKey(ScreenSelectType.Module, curBDRegionInfo.ScanBDInfo, 0, 0));
                DisplayModuleType(curBDRegionInfo.ScanBDInfo, keyList);

                List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
                // The event reports the module selection just set, without waiting for a selection
                // change.
                this.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);

                OnSelSBAreaInfoChangeEvent(this, new SelSBAreaInfoChangedEventArgs(ScreenSelectType.Module, sbSelectedAreaInfoList));
            }
        }

        /// <summary>
        /// 捕获ESC键，退出窗体
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even when a grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rectGridLayout_moduleSelect_GridMouseDown(object sender, RectangularGridMouseEventArgs e)
        {
            // A right-click leaves module mode and reports the remembered cabinet as the new
            // cabinet selection.
            if (e.BaseMouseEventArgs.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ExitModType();

                List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
                this.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);

                OnSelSBAreaInfoChangeEvent(this, new SelSBAreaInfoChangedEventArgs(ScreenSelectType.Cabinet, sbSelectedAreaInfoList));
            }
            else if (e.BaseMouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Marks the selection change that follows as user-made.
                _isUserClick = true;
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rectGridLayout_scanBdLayout_GridMouseDown(object sender, RectangularGridMouseEventArgs e)
        {
            // A right-click here rebuilds the cabinet grid and reselects the remembered cabinet
            // but raises no event, even when already in cabinet mode.
            if (e.BaseMouseEventArgs.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ExitModType();
            }
            else if (e.BaseMouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
            {
                _isUserClick = true;
            }
        }

        /// <summary>
        /// 区域选择发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rectGridLayout_moduleSelect_GridSelectionChanged(object sender, EventArgs e)
        {
            // The flag is consumed so a later change without a new left press does not report
            // again.
            if (_isUserClick)
            {
                _isUserClick = false;
                List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
                this.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);

                OnSelSBAreaInfoChangeEvent(this, new SelSBAreaInfoChangedEventArgs(ScreenSelectType.Module, sbSelectedAreaInfoList));
            }
        }

        /// <summary>
        /// 区域选择发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rectGridLayout_scanBdLayout_GridSelectionChanged(object sender, EventArgs e)
        {
            // Same gating as the module grid, reporting a cabinet selection.
            if (_isUserClick)
            {
                _isUserClick = false;
                List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
                this.GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);

                OnSelSBAreaInfoChangeEvent(this, new SelSBAreaInfoChangedEventArgs(ScreenSelectType.Cabinet, sbSelectedAreaInfoList));
            }
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rectGridLayout_scanBdLayout_GridMouseUp(object sender, RectangularGridMouseEventArgs e)
        {
            if (e.BaseMouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
            {
            }
        }

        #endregion 界面与数据交互事件

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the base class disposes child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Both grids use the labelled subclass; the module grid becomes a child of the cabinet
        /// grid in the constructor.
        /// </summary>
        private scanBDInfoArea rectGridLayout_scanBdLayout;
        private scanBDInfoArea rectGridLayout_moduleSelect;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.rectGridLayout_moduleSelect = new scanBDInfoArea();
            this.rectGridLayout_scanBdLayout = new scanBDInfoArea();
            this.SuspendLayout();
            // 
            // rectGridLayout_moduleSelect
            // 
            this.rectGridLayout_moduleSelect.BackColor = System.Drawing.Color.Black;
            this.rectGridLayout_moduleSelect.IsCanSelect = true;
            this.rectGridLayout_moduleSelect.IsCanSelectMoreGrid = true;
            this.rectGridLayout_moduleSelect.IsDrawGridNum = false;
            this.rectGridLayout_moduleSelect.LengthForOnePixel = 1F;
            this.rectGridLayout_moduleSelect.Location = new System.Drawing.Point(180, 12);
            this.rectGridLayout_moduleSelect.Name = "rectGridLayout_moduleSelect";
            this.rectGridLayout_moduleSelect.SelectedZoneBorderWidthByMove = 2F;
            this.rectGridLayout_moduleSelect.SelectedZoneColorByMove = System.Drawing.Color.Red;
            this.rectGridLayout_moduleSelect.Size = new System.Drawing.Size(92, 83);
            this.rectGridLayout_moduleSelect.TabIndex = 3;
            this.rectGridLayout_moduleSelect.GridMouseDown += new Nova.Control.RectangularGridMouseEventHandler(this.rectGridLayout_moduleSelect_GridMouseDown);
            this.rectGridLayout_moduleSelect.GridSelectionChanged += new System.EventHandler(this.rectGridLayout_moduleSelect_GridSelectionChanged);
            // 
            // rectGridLayout_scanBdLayout
            // 
            this.rectGridLayout_scanBdLayout.BackColor = System.Drawing.Color.Black;
            this.rectGridLayout_scanBdLayout.IsCanSelect = true;
            this.rectGridLayout_scanBdLayout.IsCanSelectMoreGrid = true;
            this.rectGridLayout_scanBdLayout.IsDrawGridNum = false;
            this.rectGridLayout_scanBdLayout.LengthForOnePixel = 1F;
            this.rectGridLayout_scanBdLayout.Location = new System.Drawing.Point(0, 0);
            this.rectGridLayout_scanBdLayout.Name = "rectGridLayout_scanBdLayout";
            this.rectGridLayout_scanBdLayout.SelectedZoneBorderWidthByMove = 2F;
            this.rectGridLayout_scanBdLayout.SelectedZoneColorByMove = System.Drawing.Color.Red;
            this.rectGridLayout_scanBdLayout.Size = new System.Drawing.Size(156, 262);
            this.rectGridLayout_scanBdLayout.TabIndex = 2;
            this.rectGridLayout_scanBdLayout.GridMouseUp += new Nova.Control.RectangularGridMouseEventHandler(this.rectGridLayout_scanBdLayout_GridMouseUp);
            this.rectGridLayout_scanBdLayout.GridMouseDoubleClick += new Nova.Control.RectangularGridMouseEventHandler(this.rectGridLayout_scanBdLayout_GridMouseDoubleClick);
            this.rectGridLayout_scanBdLayout.GridMouseDown += new Nova.Control.RectangularGridMouseEventHandler(this.rectGridLayout_scanBdLayout_GridMouseDown);
            this.rectGridLayout_scanBdLayout.GridSelectionChanged += new System.EventHandler(this.rectGridLayout_scanBdLayout_GridSelectionChanged);
            // 
            // Frm_SelectOnScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.rectGridLayout_moduleSelect);
            this.Controls.Add(this.rectGridLayout_scanBdLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "Frm_SelectOnScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Frm_SelectOnScreen";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }

    /// <summary>
    /// 扫描板区域信息类
    /// </summary>
    public class scanBDInfoArea : RectangularGridLayout
    {
        /// <summary>
        /// Defaults to true, but the designer sets both grids to false and the form's constructor
        /// turns it back on for the cabinet grid.
        /// </summary>
        private bool _isDrawGridNum = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public scanBDInfoArea()
        {
        }

        /// <summary>
        /// 行标题
        /// </summary>
        public static string RowIndex { get; set; } = "行号";

        /// <summary>
        /// 列标题
        /// </summary>
        public static string ColIndex { get; set; } = "列号";

        /// <summary>
        /// 是否允许绘制箱体编号
        /// <remarks>是否允许绘制箱体编号</remarks>
        /// </summary>
        public bool IsDrawGridNum
        {
            get { return _isDrawGridNum; }
            set { _isDrawGridNum = value; }
        }

        /// <summary>
        /// 是否显示MRV的ID
        /// </summary>
        public static bool IsDrawMrvID = false;

        /// <summary>
        /// 重绘区域
        /// </summary>
        /// <param name="drawZoonGraphic"></param>
        /// <param name="curGird"></param>
        protected override void DrawGrid(Graphics drawZoonGraphic, RectangularGridInfo curGird)
        {
            // The base cell is drawn first so the label lands on top of it.
            base.DrawGrid(drawZoonGraphic, curGird);

            if (!_isDrawGridNum)
                return;

            string text = "";
            // A ScanBDAreaInfo and a ScreenSelectAreaInfo both give a 1-based "(row,col)" label,
            // such as "(1,3)" for row 0, column 2; other objects are drawn with their ToString
            // text.
            if (curGird.CustomObj is ScanBDAreaInfo)
            {
                ScanBDAreaInfo sbInfo = (ScanBDAreaInfo)curGird.CustomObj;

                // An ID line goes before the position only when the board has an ID and the static
                // IsDrawMrvID, shared by all instances, is on.
                if (sbInfo.ScanBDinfo.IsHasMrvID && IsDrawMrvID)
                {
                    text = string.Format("ID:{0}\r\n",sbInfo.ScanBDinfo.MrvID);
                }
                text += "(" + (sbInfo.RowIndex + 1).ToString() + "," + (sbInfo.ColumnIndex + 1).ToString() + ")";
            }
            else if (curGird.CustomObj is ScreenSelectAreaInfo)
            {
                ScreenSelectAreaInfo sbInfo = (ScreenSelectAreaInfo)curGird.CustomObj;

                if (sbInfo.ScanBDInfo.IsHasMrvID && IsDrawMrvID)
                {
                    text = string.Format("ID:{0}\r\n", sbInfo.ScanBDInfo.MrvID);
                }

                text += "(" + (sbInfo.ScanBDRowIndex + 1).ToString() + "," + (sbInfo.ScanBDColIndex + 1).ToString() + ")";
            }
            else text = curGird.CustomObj.ToString();

            StringFormat sFormat = new StringFormat();                  //文本格式
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;

            // Font size scales with LengthForOnePixel, giving 10 at a scale of 1.
            Font f = new Font(this.Font.FontFamily.Name, 10 * LengthForOnePixel);

            Brush b = new SolidBrush(Color.Black);
            drawZoonGraphic.DrawString(text, f, b, new RectangleF(curGird.DrawRegion.X, curGird.DrawRegion.Y,
               curGird.DrawRegion.Width, curGird.DrawRegion.Height), sFormat);
            // Font, brush and format are created per cell and disposed after each draw.
            f.Dispose();
            b.Dispose();
            sFormat.Dispose();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // scanBDInfoArea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Name = "scanBDInfoArea";
            this.ResumeLayout(false);

        }
    }
}
