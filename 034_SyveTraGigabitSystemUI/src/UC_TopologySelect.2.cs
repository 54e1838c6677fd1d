/*
 * Lets the user pick scan boards, or pixel regions inside one board, from an LED screen layout,
 * and reports each choice to listeners. Assigning LedDisplayInfo or PhysicalDisplayInfo rebuilds
 * the view: complex screens become rows in a data grid bound to _dgvSource, and simple and
 * standard screens become rectangles in the scanBDInfoArea grid keyed by GetGridKey, with the
 * earlier selection restored by key. Double-clicking a board switches to the UC_ModulePixelSelect
 * child (module mode), and the child's exit event switches back to cabinet mode; _curDisplayMode
 * records which of the two is active. Every selection change is turned into
 * ScanBoardSelectedAreaInfo lists by GetAllSBSelectedAreaInfo and raised through
 * SelSBAreaInfoChangedEvent. The table columns are built on Load, so SetFactoryReadID must be
 * called before the control loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Nova.Control;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Log;
using Nova.Equipment.Protocol.TGProtocol;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// A WinForms user control that implements ISbSelected. Its fields keep the current screen, the
    /// two board views and the module state together, and each selection query reads from whichever
    /// view _curDisplayMode names.
    /// </summary>
    public class UC_TopologySelect : UserControl, ISbSelected
    {
        /// <summary>
        /// Background colours for the physical-display grid, indexed by SenderIndex: sender 0 takes
        /// the first entry and sender 8 the ninth and last.
        /// </summary>
        private readonly Color[] _colors = {
            Color.FromArgb(255, 208, 206),
            Color.FromArgb(176, 230, 172),
            Color.FromArgb(239, 151, 155),
            Color.LightCyan,
            Color.FromArgb(192, 192, 155),
            Color.FromArgb(150, 190, 180),
            Color.LightSkyBlue,
            Color.FromArgb(200, 149, 150),
            Color.FromArgb(229, 160, 97),
        };

        /// <summary>
        /// Single screen currently shown. Both GetAllSBSelectedAreaInfo overloads read it, and the
        /// PhysicalDisplayInfo setter falls back to it when no physical display is set.
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;

        /// <summary>
        /// One-based board list for complex screens. The LedDisplayInfo setter and the cell
        /// double-click handler rebuild it, and it is passed to DataGridViewCellMouseDoubleClick
        /// listeners.
        /// </summary>
        private List<ScanBoardRegionInfo> _scanBoardRegions = new List<ScanBoardRegionInfo>();

        public UC_TopologySelect()
        {
            // Only creates and wires the child controls; the table columns, docking and key and
            // wheel handlers wait for the Load event.
            InitializeComponent();
        }

        #region 属性和字段

        /// <summary>
        /// Combined display of several screens; the dictionary overload of GetAllSBSelectedAreaInfo
        /// works only while this is set.
        /// </summary>
        private PhysicalDisplayInfo _physicalDisplayInfo = null;


        /// <summary>
        /// Cabinet means whole boards are shown in the grid or the table; Module means the pixel
        /// editor for one board is shown.
        /// </summary>
        private DisplayMode _curDisplayMode = DisplayMode.Cabinet;

        private NSCardType _hwCardType = (NSCardType)0xffff;

        /// <summary>
        /// Passes straight through to the grid view; the designer sets it to true.
        /// </summary>
        public bool IsCtrlUse
        {
            get
            {
                return rectangularGridLayout_scanBdLayout.IsCtrlUse;
            }
            set
            {
                rectangularGridLayout_scanBdLayout.IsCtrlUse = value;
            }
        }

        /// <summary>
        /// 设置和获取屏体信息
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LedDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                // A null value keeps the previous screen but still rebuilds the view from it, so
                // assigning null works as a refresh.
                if (value != null)
                {
                    _ledDisplayInfo = value;
                }
                // Keys of the grids selected now are saved before the grid is cleared, so that
                // SetSelectedGridList can reselect the same boards after the rebuild. Keys are
                // "sender-port-connect" strings, so a board keeps its selection only if those
                // three indices are unchanged.
                List<string> tamp = new List<string>();
                rectangularGridLayout_scanBdLayout.SelectedGrid.ForEach(s => tamp.Add(s.Key));
                if (_ledDisplayInfo != null)
                {
                    Point screenPoint = _ledDisplayInfo.GetScreenPosition();
                    bool complexScreen = false;
                    if (_ledDisplayInfo.Type == LEDDisplyType.ComplexScreen)
                    {
                        complexScreen = true;

                        ComplexLEDDisplayInfo complexDisplayInfo = (ComplexLEDDisplayInfo)_ledDisplayInfo;

                        // Selected table rows are remembered by row position, not by board, and
                        // are applied again after the reload; a position that is now past the end
                        // is dropped by the bounds check below.
                        List<int> indexes = new List<int>();

                        foreach (DataGridViewRow row in dataGridView_scanBdInfo.SelectedRows)
                        {
                            indexes.Add(row.Index);
                        }

                        // Both the table source and _scanBoardRegions are emptied, so repeated
                        // assignments do not add rows on top of old ones.
                        _dgvSource.Clear();
                        _scanBoardRegions.Clear();

                        int scannerCount = complexDisplayInfo.ScanBoardRegionInfoList.Count;
                        for (int i = 0; i < scannerCount; i++)
                        {
                            ScanBoardRegionInfo rgnInfo = (ScanBoardRegionInfo)complexDisplayInfo.ScanBoardRegionInfoList[i].Clone();
                            // The clone is moved to one-based SenderIndex, PortIndex and
                            // ConnectIndex for display, so a sender index of 0 shows as 1.
                            // GetAllSBSelectedAreaInfo subtracts one again when it reads a row
                            // back.
                            rgnInfo.SenderIndex++;
                            rgnInfo.PortIndex++;
                            rgnInfo.ConnectIndex++;
                            _dgvSource.Add(rgnInfo);

                            _scanBoardRegions.Add(rgnInfo);
                        }
                        // ResetBindings(false) tells the bound table that the list contents
                        // changed but the schema did not, so the rows are refreshed before the old
                        // selection is applied again.
                        _dgvSource.ResetBindings(false);

                        dataGridView_scanBdInfo.ClearSelection();

                        foreach (var item in indexes)
                        {
                            if (item >= 0 && item < dataGridView_scanBdInfo.Rows.Count)
                            {
                                dataGridView_scanBdInfo.Rows[item].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        // Simple and standard screens are laid out the same way: each board cell
                        // of the row × column matrix becomes one rectangle in the grid view.
                        complexScreen = false;

                        // 清空当前组件中已经显示的组件
                        rectangularGridLayout_scanBdLayout.ClearAllRectangularGrid();

                        // 获取当前标准屏的拓扑信息
                        if (_ledDisplayInfo.Type == LEDDisplyType.SimpleScreen)
                        {
                            SimpleLEDDisplayInfo simpleLedInfo = (SimpleLEDDisplayInfo)_ledDisplayInfo;
                            for (int row = 0; row < simpleLedInfo.ScanBdRows; ++row)
                            {
                                for (int col = 0; col < simpleLedInfo.ScanBdCols; ++col)
                                {
                                    // The indexer takes the column first and the row second.
                                    ScanBoardRegionInfo scanBdInfo = (ScanBoardRegionInfo)simpleLedInfo[col, row].Clone(); // 每一个扫描板的基本信息
                                    // Cells whose SenderIndex is 255 are skipped, so they get no
                                    // grid and cannot be selected. The loop counters still
                                    // advance, so later boards keep their own matrix RowIndex and
                                    // ColumnIndex.
                                    if (scanBdInfo.SenderIndex == 255) continue;
                                    string gridKey = GetGridKey(scanBdInfo);

                                    RectangularGridInfo gridInfo = new RectangularGridInfo();
                                    gridInfo.Key = gridKey;
                                    // The screen position is subtracted so the layout starts at
                                    // the screen's own origin. For example, a board at X 320 on a
                                    // screen placed at X 64 is drawn at X 256. Coordinates are
                                    // cast to int before the subtraction.
                                    gridInfo.Region = new Rectangle((int)scanBdInfo.X - screenPoint.X, (int)scanBdInfo.Y - screenPoint.Y, (int)scanBdInfo.Width, (int)scanBdInfo.Height);
                                    ScanBDAreaInfo scanBdAreaInfo = new ScanBDAreaInfo();
                                    scanBdAreaInfo.ScanBDinfo = scanBdInfo;
                                    // The matrix position and the cloned board travel with the
                                    // grid in CustomObj; GetAllSBSelectedAreaInfo and the grid
                                    // double-click handler read the board back from there.
                                    scanBdAreaInfo.RowIndex = (int)row;
                                    scanBdAreaInfo.ColumnIndex = (int)col;
                                    gridInfo.CustomObj = scanBdAreaInfo;
                                    RectangularGridStyle style = new RectangularGridStyle();
                                    // Pink marks unselected boards of a single screen and yellow
                                    // marks selected ones. The physical-display setter colours
                                    // boards by sender index instead.
                                    style.BackColor = Color.Pink;
                                    gridInfo.Style = style;
                                    RectangularGridStyle selStyle = new RectangularGridStyle();
                                    selStyle.BackColor = Color.Yellow;
                                    gridInfo.SelectStyle = selStyle;
                                    rectangularGridLayout_scanBdLayout.AddRectangularGrid(gridInfo);
                                }
                            }
                        }
                        // 获取
                        else if (_ledDisplayInfo.Type == LEDDisplyType.StandardScreen)
                        {
                            StandardLEDDisplayInfo standardInfo = (StandardLEDDisplayInfo)_ledDisplayInfo;
                            for (int row = 0; row < standardInfo.ScanBoardRows; ++row)
                            {
                                for (int col = 0; col < standardInfo.ScanBoardCols; ++col)
                                {
                                    ScanBoardRegionInfo scanBdInfo = (ScanBoardRegionInfo)standardInfo[col, row].Clone(); // 每一个扫描板的基本信息
                                    // Same 255 filter as the simple-screen branch.
                                    if (scanBdInfo.SenderIndex == 255) continue;

                                    string gridKey = GetGridKey(scanBdInfo);

                                    // 拓扑显示
                                    RectangularGridInfo gridInfo = new RectangularGridInfo();
                                    gridInfo.Key = gridKey;
                                    // Same screen-relative rectangle as the simple-screen branch,
                                    // split over several lines.
                                    gridInfo.Region = new Rectangle((int)scanBdInfo.X - screenPoint.X,
                                                                     (int)scanBdInfo.Y - screenPoint.Y,
                                                                     (int)scanBdInfo.Width,
                                                                     (int)scanBdInfo.Height);
                                    ScanBDAreaInfo scanBdAreaInfo = new ScanBDAreaInfo();
                                    scanBdAreaInfo.ScanBDinfo = scanBdInfo;
                                    scanBdAreaInfo.RowIndex = (int)row;
                                    scanBdAreaInfo.ColumnIndex = (int)col;
                                    gridInfo.CustomObj = scanBdAreaInfo;

                                    RectangularGridStyle style = new RectangularGridStyle();
                                    style.BackColor = Color.Pink;
                                    gridInfo.Style = style;

                                    RectangularGridStyle selStyle = new RectangularGridStyle();
                                    selStyle.BackColor = Color.Yellow;
                                    gridInfo.SelectStyle = selStyle;

                                    rectangularGridLayout_scanBdLayout.AddRectangularGrid(gridInfo);
                                }
                            }
                        }
                        // The grid is repainted once after all grids are added, and then the saved
                        // keys are passed back so the earlier selection is restored.
                        rectangularGridLayout_scanBdLayout.InvalidateDrawArea();
                        rectangularGridLayout_scanBdLayout.SetSelectedGridList(tamp);
                    }
                    // Shows the table for complex screens and the grid otherwise, and resets
                    // _curDisplayMode to Cabinet.
                    TopologyTypeSelect(complexScreen);
                }
            }
        }

        /// <summary>
        /// 物理屏
        /// </summary>
        [Browsable(false)]
        public PhysicalDisplayInfo PhysicalDisplayInfo
        {
            get { return _physicalDisplayInfo; }
            set
            {
                // As with LedDisplayInfo, null keeps the previous physical display and draws it
                // again. If none was ever set, the else branch below rebuilds the view from
                // LedDisplayInfo instead.
                if (value != null)
                {
                    _physicalDisplayInfo = value;
                }
                List<string> tamp = new List<string>();
                rectangularGridLayout_scanBdLayout.SelectedGrid.ForEach(s => tamp.Add(s.Key));

                // All screens of the combination are drawn into one grid, so it is cleared once
                // before the loop and not once per screen.
                if (_physicalDisplayInfo != null)
                {
                    rectangularGridLayout_scanBdLayout.ClearAllRectangularGrid();
                    foreach (var screen in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
                    {
                        int index = screen.ScreenIndex;
                        // CurConfigLedInfoIndexDic maps a comm port name to a list of screen
                        // indices. The position of this screen's ScreenIndex in that list selects
                        // the matching entry of the same port's LedInfoDic list. Example: if the
                        // list for a port is [3, 5] and ScreenIndex is 5, entry 1 of that port's
                        // LedInfoDic list is used.
                        int curConfigIndex = _physicalDisplayInfo.CurConfigLedInfoIndexDic[screen.CommPortName].FindIndex(a => a == index);

                        ILEDDisplayInfo ledInfo = _physicalDisplayInfo.LedInfoDic[screen.CommPortName][curConfigIndex];
                        // Here the screen offset is added, not subtracted, so each screen's boards
                        // land at that screen's place in the combined layout. For example, a board
                        // at X 0 on a screen at ScreenX 1920 is drawn at X 1920.
                        Point screenPoint = new Point((int)screen.ScreenX, (int)screen.ScreenY);
                        // Complex screens add nothing to the grid, and this path does not fill the
                        // table from them.
                        if (ledInfo.Type == LEDDisplyType.ComplexScreen)
                        {
                            // 复合屏不需要拓扑显示
                            continue;
                        }
                        else if (ledInfo.Type == LEDDisplyType.SimpleScreen)
                        {
                            SimpleLEDDisplayInfo simpleLedInfo = (SimpleLEDDisplayInfo)ledInfo;
                            for (int row = 0; row < simpleLedInfo.ScanBdRows; ++row)
                            {
                                for (int col = 0; col < simpleLedInfo.ScanBdCols; ++col)
                                {
                                    ScanBoardRegionInfo scanBdInfo = (ScanBoardRegionInfo)simpleLedInfo[col, row].Clone(); // 每一个扫描板的基本信息
                                    if (scanBdInfo.SenderIndex == 255) continue;
                                    string gridKey = GetGridKey(scanBdInfo);

                                    RectangularGridInfo gridInfo = new RectangularGridInfo();
                                    gridInfo.Key = gridKey;
                                    gridInfo.Region = new Rectangle((int)scanBdInfo.X + screenPoint.X, (int)scanBdInfo.Y + screenPoint.Y, (int)scanBdInfo.Width, (int)scanBdInfo.Height);
                                    ScanBDAreaInfo scanBdAreaInfo = new ScanBDAreaInfo();
                                    scanBdAreaInfo.ScanBDinfo = scanBdInfo;
                                    scanBdAreaInfo.RowIndex = (int)row;
                                    scanBdAreaInfo.ColumnIndex = (int)col;
                                    gridInfo.CustomObj = scanBdAreaInfo;

                                    RectangularGridStyle style = new RectangularGridStyle();
                                    // The colour comes from _colors by sender index, so boards on
                                    // the same sender share a colour. _colors has nine entries, so
                                    // a SenderIndex above 8 throws IndexOutOfRangeException; the
                                    // exception is logged and style.BackColor is left unset here.
                                    try
                                    {
                                        style.BackColor = _colors[scanBdInfo.SenderIndex];
                                    }
                                    catch (Exception ex)
                                    {
                                        SystemLogCtrl.Error(" >> UC_TopologySelect >> PhysicalDisplayInfo >> 简单屏" + ex);
                                    }

                                    gridInfo.Style = style;
                                    RectangularGridStyle selStyle = new RectangularGridStyle();
                                    selStyle.BackColor = Color.Yellow;
                                    gridInfo.SelectStyle = selStyle;

                                    rectangularGridLayout_scanBdLayout.AddRectangularGrid(gridInfo);
                                }
                            }
                        }
                        else if (ledInfo.Type == LEDDisplyType.StandardScreen)
                        {
                            StandardLEDDisplayInfo standardInfo = (StandardLEDDisplayInfo)ledInfo;
                            for (int row = 0; row < standardInfo.ScanBoardRows; ++row)
                            {
                                for (int col = 0; col < standardInfo.ScanBoardCols; ++col)
                                {
                                    ScanBoardRegionInfo scanBdInfo = (ScanBoardRegionInfo)standardInfo[col, row].Clone(); // 每一个扫描板的基本信息
                                    if (scanBdInfo.SenderIndex == 255) continue;

                                    string gridKey = GetGridKey(scanBdInfo);

                                    // 拓扑显示
                                    RectangularGridInfo gridInfo = new RectangularGridInfo();
                                    gridInfo.Key = gridKey;
                                    gridInfo.Region = new Rectangle((int)scanBdInfo.X + screenPoint.X,
                                                                     (int)scanBdInfo.Y + screenPoint.Y,
                                                                     (int)scanBdInfo.Width,
                                                                     (int)scanBdInfo.Height);
                                    ScanBDAreaInfo scanBdAreaInfo = new ScanBDAreaInfo();
                                    scanBdAreaInfo.ScanBDinfo = scanBdInfo;
                                    scanBdAreaInfo.RowIndex = (int)row;
                                    scanBdAreaInfo.ColumnIndex = (int)col;
                                    gridInfo.CustomObj = scanBdAreaInfo;

                                    RectangularGridStyle style = new RectangularGridStyle();

                                    // Same colour lookup and logging as the simple-screen branch.
                                    try
                                    {
                                        style.BackColor = _colors[scanBdInfo.SenderIndex];
                                    }
                                    catch (Exception ex)
                                    {
                                        SystemLogCtrl.Error(" >> UC_TopologySelect >> PhysicalDisplayInfo >> 标准屏:" + ex);
                                    }
                                    gridInfo.Style = style;

                                    RectangularGridStyle selStyle = new RectangularGridStyle();
                                    selStyle.BackColor = Color.Yellow;
                                    gridInfo.SelectStyle = selStyle;

                                    rectangularGridLayout_scanBdLayout.AddRectangularGrid(gridInfo);
                                }
                            }
                        }
                        // The repaint is requested once per screen, inside the loop.
                        rectangularGridLayout_scanBdLayout.InvalidateDrawArea();
                    }
                    // Selection restore and the view switch happen once, after all screens.
                    // TopologyTypeSelect(false) shows the grid in every case, since complex
                    // screens are not drawn here.
                    rectangularGridLayout_scanBdLayout.SetSelectedGridList(tamp);
                    TopologyTypeSelect(false);
                }
                else
                {
                    // With no physical display, the view falls back to the single screen in
                    // _ledDisplayInfo. That field must be set at this point, because
                    // GetScreenPosition is called on it.
                    Point screenPoint = _ledDisplayInfo.GetScreenPosition();
                    bool complexScreen = false;
                    if (_ledDisplayInfo.Type == LEDDisplyType.ComplexScreen)
                    {
                        complexScreen = true;

                        ComplexLEDDisplayInfo complexDisplayInfo = (ComplexLEDDisplayInfo)_ledDisplayInfo;

                        // Unlike the LedDisplayInfo setter, this path neither refills
                        // _scanBoardRegions nor restores the earlier row selection. The table only
                        // gets fresh one-based rows, with nothing selected.
                        _dgvSource.Clear();
                        int scannerCount = complexDisplayInfo.ScanBoardRegionInfoList.Count;
                        for (int i = 0; i < scannerCount; i++)
                        {
                            ScanBoardRegionInfo rgnInfo = (ScanBoardRegionInfo)complexDisplayInfo.ScanBoardRegionInfoList[i].Clone();
                            rgnInfo.SenderIndex++;
                            rgnInfo.PortIndex++;
                            rgnInfo.ConnectIndex++;
                            _dgvSource.Add(rgnInfo);
                        }
                        _dgvSource.ResetBindings(false);

                        dataGridView_scanBdInfo.ClearSelection();
                    }
                    else
                    {
                        complexScreen = false;

                        // 清空当前组件中已经显示的组件
                        rectangularGridLayout_scanBdLayout.ClearAllRectangularGrid();

                        // 获取当前标准屏的拓扑信息
                        if (_ledDisplayInfo.Type == LEDDisplyType.SimpleScreen)
                        {
                            SimpleLEDDisplayInfo simpleLedInfo = (SimpleLEDDisplayInfo)_ledDisplayInfo;
                            for (int row = 0; row < simpleLedInfo.ScanBdRows; ++row)
                            {
                                for (int col = 0; col < simpleLedInfo.ScanBdCols; ++col)
                                {
                                    ScanBoardRegionInfo scanBdInfo = (ScanBoardRegionInfo)simpleLedInfo[col, row].Clone(); // 每一个扫描板的基本信息
                                    if (scanBdInfo.SenderIndex == 255) continue;
                                    string gridKey = GetGridKey(scanBdInfo);

                                    RectangularGridInfo gridInfo = new RectangularGridInfo();
                                    gridInfo.Key = gridKey;
                                    gridInfo.Region = new Rectangle((int)scanBdInfo.X - screenPoint.X, (int)scanBdInfo.Y - screenPoint.Y, (int)scanBdInfo.Width, (int)scanBdInfo.Height);
                                    ScanBDAreaInfo scanBdAreaInfo = new ScanBDAreaInfo();
                                    scanBdAreaInfo.ScanBDinfo = scanBdInfo;
                                    scanBdAreaInfo.RowIndex = (int)row;
                                    scanBdAreaInfo.ColumnIndex = (int)col;
                                    gridInfo.CustomObj = scanBdAreaInfo;
                                    RectangularGridStyle style = new RectangularGridStyle();
                                    style.BackColor = Color.Pink;
                                    gridInfo.Style = style;
                                    RectangularGridStyle selStyle = new RectangularGridStyle();
                                    selStyle.BackColor = Color.Yellow;
                                    gridInfo.SelectStyle = selStyle;
                                    rectangularGridLayout_scanBdLayout.AddRectangularGrid(gridInfo);
                                }
                            }
                        }
                        // 获取
                        else if (_ledDisplayInfo.Type == LEDDisplyType.StandardScreen)
                        {
                            StandardLEDDisplayInfo standardInfo = (StandardLEDDisplayInfo)_ledDisplayInfo;
                            for (int row = 0; row < standardInfo.ScanBoardRows; ++row)
                            {
                                for (int col = 0; col < standardInfo.ScanBoardCols; ++col)
                                {
                                    ScanBoardRegionInfo scanBdInfo = (ScanBoardRegionInfo)standardInfo[col, row].Clone(); // 每一个扫描板的基本信息
                                    if (scanBdInfo.SenderIndex == 255) continue;

                                    string gridKey = GetGridKey(scanBdInfo);

                                    // 拓扑显示
                                    RectangularGridInfo gridInfo = new RectangularGridInfo();
                                    gridInfo.Key = gridKey;
                                    gridInfo.Region = new Rectangle((int)scanBdInfo.X - screenPoint.X,
                                                                     (int)scanBdInfo.Y - screenPoint.Y,
                                                                     (int)scanBdInfo.Width,
                                                                     (int)scanBdInfo.Height);
                                    ScanBDAreaInfo scanBdAreaInfo = new ScanBDAreaInfo();
                                    scanBdAreaInfo.ScanBDinfo = scanBdInfo;
                                    scanBdAreaInfo.RowIndex = (int)row;
                                    scanBdAreaInfo.ColumnIndex = (int)col;
                                    gridInfo.CustomObj = scanBdAreaInfo;

                                    RectangularGridStyle style = new RectangularGridStyle();
                                    style.BackColor = Color.Pink;
                                    gridInfo.Style = style;

                                    RectangularGridStyle selStyle = new RectangularGridStyle();
                                    selStyle.BackColor = Color.Yellow;
                                    gridInfo.SelectStyle = selStyle;

                                    rectangularGridLayout_scanBdLayout.AddRectangularGrid(gridInfo);
                                }
                            }
                        }
                        rectangularGridLayout_scanBdLayout.InvalidateDrawArea();
                        // The saved grid keys are reselected only in the non-complex branch.
                        rectangularGridLayout_scanBdLayout.SetSelectedGridList(tamp);
                    }
                    TopologyTypeSelect(complexScreen);
                }
            }
        }

        /// <summary>
        /// 显示的控制器类型
        /// </summary>
        public DisplayMode CurDisplayMode
        {
            // Read-only here. EnterModulePixelMode, ExitModulePixelMode, TopologyTypeSelect and
            // the module child's DisplayModeChangedEvent change it.
            get { return _curDisplayMode; }
        }

        /// <summary>
        /// 机箱模式下需要通过设置模组大小来确定机箱的拓扑图
        /// </summary>
        public Size ModuleSize
        {
            // Reads through to the module child; the designer sets it to 16 × 16.
            get { return uC_Module_pixelSelect.ModuleSize; }
        }

        /// <summary>
        /// 设置硬接线卡类型，控制一些控件是是否显示
        /// </summary>
        [Browsable(false)]
        public NSCardType HWCardType
        {
            get
            {
                return _hwCardType;
            }
            set
            {
                // The column-count check skips column changes until InitFormControl has built the
                // columns on Load. The Load handler applies the HUB rule again, so this setter may
                // run before or after loading.
                _hwCardType = value;
                if (dataGridView_scanBdInfo.Columns.Count > 2)
                {
                    // For HUB cards the first two columns, bound to SenderIndex and PortIndex, are
                    // hidden; any other card type shows them again.
                    if (_hwCardType == NSCardType.HUB)
                    {
                        dataGridView_scanBdInfo.Columns[0].Visible = false;
                        dataGridView_scanBdInfo.Columns[1].Visible = false;
                    }
                    else
                    {
                        dataGridView_scanBdInfo.Columns[0].Visible = true;
                        dataGridView_scanBdInfo.Columns[1].Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// 设置选中区域信息发生改变信息
        /// </summary>
        public event SelSBAreaInfoChangedEventHandler SelSBAreaInfoChangedEvent;

        /// <summary>
        /// Table view used for complex screens; it is bound to _dgvSource, with one row per scan
        /// board.
        /// </summary>
        private DataGridView dataGridView_scanBdInfo;

        /// <summary>
        /// 显示模式发生了改变事件
        /// </summary>
        public event DisplayModeChangedEventHandler DisplayModeChangedEvent;
        #endregion

        #region 触发事件

        /// <summary>
        /// Re-raises a display-mode change to outside subscribers with the sender given by the
        /// caller; every caller in this control passes this control.
        /// </summary>
        private void OnDisplayModeChanged(object sender, DisplayModeChangedEventArgs e)
        {
            if (DisplayModeChangedEvent != null)
            {
                DisplayModeChangedEvent.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Raises SelSBAreaInfoChangedEvent with this control as sender and ignores the sender
        /// argument.
        /// </summary>
        private void OnSelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            if (SelSBAreaInfoChangedEvent != null)
            {
                SelSBAreaInfoChangedEvent(this, args);
            }
        }

        /// <summary>
        /// Forwards a module-group size change; the child handler passes this control as sender.
        /// </summary>
        private void OnModuleGroupSizeChanged(object sender, ModGroupSizeChangedEventArgs e)
        {
            if (ModGroupSizeChanged != null)
            {
                ModGroupSizeChanged(sender, e);
            }
        }

        public event ModGroupSizeChangedEventHandler ModGroupSizeChanged;

        /// <summary>
        /// 设置屏体操作模式
        /// </summary>
        public void SetScreenOperationMode(ScreenOperationMode screenOperationMode)
        {
            // ExitModulePixelMode uses the stored mode to decide whether the selection is
            // collected and whether the selection event is raised. The mode is also passed to the
            // module child so both work in the same mode.
            _screenOperationMode = screenOperationMode;

            uC_Module_pixelSelect.SetScreenOperationMode(screenOperationMode);
        }

        /// <summary>
        /// Raised first on every grid double click, before the module-mode checks, so subscribers
        /// see the click even when module mode is disabled or no board was hit.
        /// </summary>
        public event RectangularGridMouseEventHandler GridMouseDoubleClick;

        /// <summary>
        /// Raised on a table cell double click and carries the board list rebuilt from the complex
        /// screen. Header clicks also raise it, because the index check comes later in the handler.
        /// </summary>
        public event DataGridViewCellWithInfoEventHandler DataGridViewCellMouseDoubleClick;

        #endregion

        /// <summary>
        /// 所有屏体的信息（物理屏体和屏体复合界面用）
        /// </summary>
        public bool GetAllSBSelectedAreaInfo(out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList)
        {
            // The out dictionary stays null on failure; false is returned only when no physical
            // display has been set.
            sbSelectedAreaInfoList = null;
            if (_physicalDisplayInfo == null)
            {
                return false;
            }
            // Maps each screen to the selected boards that belong to it; screens with nothing
            // selected are left out.
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();
            foreach (var screen in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = screen.ScreenIndex;
                // Same port-to-list lookup as in the PhysicalDisplayInfo setter; it picks the LED
                // configuration for this screen.
                int curConfigIndex = _physicalDisplayInfo.CurConfigLedInfoIndexDic[screen.CommPortName].FindIndex(a => a == index);
                ILEDDisplayInfo ledInfo = _physicalDisplayInfo.LedInfoDic[screen.CommPortName][curConfigIndex];

                // Offsets here come from the configuration's own GetScreenPosition, while the
                // drawing code used ScreenX and ScreenY. Positions in the result are relative to
                // this screen position.
                Point screenPoint = ledInfo.GetScreenPosition();

                // 创建屏体，复合屏体需要和物理屏体一一对应
                LedScreenInfo scr = new LedScreenInfo() { screen = screen, lEDDisplayInfo = ledInfo };
                List<ScanBoardSelectedAreaInfo> selectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();

                // 箱体模式
                if (_curDisplayMode == DisplayMode.Cabinet)
                {
                    // In cabinet mode, complex screens report the selected table rows rather than
                    // grids.
                    if (ledInfo.Type == LEDDisplyType.ComplexScreen)
                    {
                        foreach (DataGridViewRow item in dataGridView_scanBdInfo.SelectedRows)
                        {
                            // The row index is used directly as the index into _dgvSource, so
                            // table rows and source entries must stay in the same order.
                            ScanBoardRegionInfo scanBdInfo =
                                (ScanBoardRegionInfo)((ScanBoardRegionInfo)_dgvSource[item.Index]).Clone(); // 每一个扫描板的基本信息

                            // Undoes the one-based shift made when the rows were loaded, so the
                            // reported indices are zero-based again. For example, a row showing
                            // sender 1 reports 0.
                            scanBdInfo.SenderIndex--;
                            scanBdInfo.PortIndex--;
                            scanBdInfo.ConnectIndex--;

                            // Example: a board at X 320 on a screen at X 64 gives a position of
                            // 256.
                            Point scanBoardPosition = new Point(scanBdInfo.X - screenPoint.X, scanBdInfo.Y - screenPoint.Y); // 每一个扫描板扣除物理屏偏移后重新计算
                            List<Rectangle> tmpRectInSB = new List<Rectangle>(); // 在扫描板的坐标系下面的区域列表
                            // In cabinet mode each board is selected whole: one rectangle from its
                            // own origin with its full width and height.
                            tmpRectInSB.Add(new Rectangle(0, 0, (int)scanBdInfo.Width, (int)scanBdInfo.Height));
                            selectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdInfo, tmpRectInSB, scanBoardPosition));
                        }
                    }
                    else if (ledInfo.Type == LEDDisplyType.StandardScreen ||
                          ledInfo.Type == LEDDisplyType.SimpleScreen)
                    {
                        // Every selected grid of the shared layout is visited for every screen.
                        // The check below keeps only boards whose SenderIndex and PortIndex equal
                        // those of ledInfo[0], so a board on another sender or port is left for
                        // the screen it matches.
                        List<RectangularGridInfo> selectedGridInfo = rectangularGridLayout_scanBdLayout.SelectedGrid;
                        foreach (var item in selectedGridInfo)
                        {
                            ScanBDAreaInfo sbAreaInfo = (ScanBDAreaInfo)item.CustomObj;
                            ScanBoardRegionInfo scanBdInfo = sbAreaInfo.ScanBDinfo; // 每一个扫描板的基本信息
                            if (ledInfo[0].SenderIndex != scanBdInfo.SenderIndex ||
                                ledInfo[0].PortIndex != scanBdInfo.PortIndex)
                            {
                                continue;
                            }
                            Point scanBoardPosition = new Point(scanBdInfo.X - screenPoint.X, scanBdInfo.Y - screenPoint.Y); // 每一个扫描板扣除物理屏偏移后重新计算
                            List<Rectangle> tmpRectInSB = new List<Rectangle>(); // 在扫描板的坐标系下面的区域列表
                            tmpRectInSB.Add(new Rectangle(0, 0, (int)scanBdInfo.Width, (int)scanBdInfo.Height));
                            selectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdInfo, tmpRectInSB, scanBoardPosition));
                        }
                    }
                }
                // 单模组模式
                else
                {
                    // Module mode ignores the grid. It reports the single board shown in the
                    // module child and the child's selected regions, filtered by the same sender
                    // and port check.
                    List<Rectangle> regionsInMod;
                    uC_Module_pixelSelect.GetSelectRegions(out regionsInMod);
                    ScanBoardRegionInfo scanBdInfo = uC_Module_pixelSelect.ScanBoardInfo;
                    if (ledInfo[0].SenderIndex != scanBdInfo.SenderIndex ||
                        ledInfo[0].PortIndex != scanBdInfo.PortIndex)
                    {
                        continue;
                    }
                    // The regions are taken from the child as they are, and the position is the
                    // board origin minus the screen position.
                    ScanBoardSelectedAreaInfo info = new ScanBoardSelectedAreaInfo(scanBdInfo, regionsInMod, new Point(scanBdInfo.X - screenPoint.X, scanBdInfo.Y - screenPoint.Y));
                    selectedAreaInfoList.Add(info);
                }
                // Empty lists are not stored. If two LedScreenInfo keys compare equal, the later
                // list is appended to the earlier one instead of replacing it.
                if (selectedAreaInfoList != null && selectedAreaInfoList.Count != 0)
                {
                    if (!sbSelectedAreaInfoList.ContainsKey(scr))
                        sbSelectedAreaInfoList.Add(scr, selectedAreaInfoList);
                    else
                        sbSelectedAreaInfoList[scr].AddRange(selectedAreaInfoList);
                }
            }
            // Returns true once a physical display exists, even when the dictionary ends up empty.
            return true;
        }

        #region ISbSelected 成员

        /// <summary>
        /// 获取所有选中的扫描板的信息
        /// </summary>
        public bool GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            // Single-screen version used through ISbSelected. The out list is null and the result
            // false only when no LedDisplayInfo is set, and no per-screen sender or port filter is
            // applied.
            sbSelectedAreaInfoList = null;

            if (_ledDisplayInfo == null)
            {
                return false;
            }

            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();

            // 获取屏体信息
            Point screenPoint = _ledDisplayInfo.GetScreenPosition();

            // 箱体模式
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                // For complex screens, each selected table row becomes one whole-board entry, read
                // from _dgvSource by row index.
                if (_ledDisplayInfo.Type == LEDDisplyType.ComplexScreen)
                {
                    foreach (DataGridViewRow item in dataGridView_scanBdInfo.SelectedRows)
                    {
                        ScanBoardRegionInfo scanBdInfo =
                            (ScanBoardRegionInfo)((ScanBoardRegionInfo)_dgvSource[item.Index]).Clone(); // 每一个扫描板的基本信息

                        // Back to zero-based indices, reversing the increment made when the table
                        // was filled.
                        scanBdInfo.SenderIndex--;
                        scanBdInfo.PortIndex--;
                        scanBdInfo.ConnectIndex--;

                        Point scanBoardPosition = new Point(scanBdInfo.X - screenPoint.X,
                                                         scanBdInfo.Y - screenPoint.Y); // 每一个扫描板扣除物理屏偏移后重新计算

                        List<Rectangle> tmpRectInSB = new List<Rectangle>(); // 在扫描板的坐标系下面的区域列表
                        tmpRectInSB.Add(new Rectangle(0,
                                                       0,
                                                       (int)scanBdInfo.Width,
                                                       (int)scanBdInfo.Height));

                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdInfo, tmpRectInSB, scanBoardPosition));
                    }
                }
                else if (_ledDisplayInfo.Type == LEDDisplyType.StandardScreen ||
                          _ledDisplayInfo.Type == LEDDisplyType.SimpleScreen)
                {
                    // For simple and standard screens, each selected grid gives the board stored
                    // in its CustomObj, in the order SelectedGrid returns them. Any other screen
                    // type gives an empty list in cabinet mode.
                    List<RectangularGridInfo> selectedGridInfo = rectangularGridLayout_scanBdLayout.SelectedGrid;
                    foreach (RectangularGridInfo item in selectedGridInfo)
                    {
                        ScanBDAreaInfo sbAreaInfo = (ScanBDAreaInfo)item.CustomObj;
                        ScanBoardRegionInfo scanBdInfo = sbAreaInfo.ScanBDinfo; // 每一个扫描板的基本信息
                        Point scanBoardPosition = new Point(scanBdInfo.X - screenPoint.X,
                                                         scanBdInfo.Y - screenPoint.Y); // 每一个扫描板扣除物理屏偏移后重新计算

                        List<Rectangle> tmpRectInSB = new List<Rectangle>(); // 在扫描板的坐标系下面的区域列表
                        tmpRectInSB.Add(new Rectangle(0,
                                                       0,
                                                       (int)scanBdInfo.Width,
                                                       (int)scanBdInfo.Height));

                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBdInfo, tmpRectInSB, scanBoardPosition));
                    }

                }

            }
            // 单模组模式
            else
            {
                // Module mode gives exactly one entry, built from the child's board and regions;
                // the child must already hold a board, as set by EnterModulePixelMode.
                List<Rectangle> regionsInMod;
                uC_Module_pixelSelect.GetSelectRegions(out regionsInMod);
                ScanBoardRegionInfo scanBdInfo = uC_Module_pixelSelect.ScanBoardInfo;

                ScanBoardSelectedAreaInfo info = new ScanBoardSelectedAreaInfo(scanBdInfo, regionsInMod, new Point(scanBdInfo.X - screenPoint.X, scanBdInfo.Y - screenPoint.Y));
                sbSelectedAreaInfoList.Add(info);
            }

            // Returns true whenever a screen is set, including when nothing is selected, so
            // callers also check the list count.
            return true;
        }


        /// <summary>
        /// 获取选中区域的像素坐标，左上角坐标，以及整个区域的大小
        /// </summary>
        public bool GetAllSBSelectedAreaCoordinate(out Point selectPoint, out Size selectSize)
        {
            // Outputs default to an empty point and size; false is returned only when no screen is
            // set.
            selectPoint = new Point();
            selectSize = new Size();
            if (_ledDisplayInfo == null)
            {
                return false;
            }

            // Reads the current selection; because _ledDisplayInfo is set at this point, the
            // returned list is not null.
            List<ScanBoardSelectedAreaInfo> allSBRectCoordinateInfo = null;
            GetAllSBSelectedAreaInfo(out allSBRectCoordinateInfo);

            // The loop grows one bounding box over all selected rectangles, one axis at a time.
            // xLastRange and yLastRange hold the box's current left and top, and xSelectRange and
            // ySelectRange its current width and height.
            int xLastRange = 0;
            int yLastRange = 0;

            // xRangeMin and xRangeMax put the box's left edge and the new rectangle's left edge in
            // order, and xLastMin and xLastMax are the widths belonging to those two edges. The y
            // variables do the same vertically.
            int xRangeMin = 0;
            int xRangeMax = 0;
            int yRangeMin = 0;
            int yRangeMax = 0;

            int xLastMin = 0;
            int xLastMax = 0;
            int yLastMin = 0;
            int yLastMax = 0;

            int xSelectRange = 0;
            int ySelectRange = 0;

            // Stays true until the first rectangle seeds the box. An empty selection leaves the
            // outputs at (0, 0) with size 0 × 0 and still returns true.
            bool dorun = true;
            Point tempPoint = new Point();
            Size tempSize = new Size();
            foreach (var sbItem in allSBRectCoordinateInfo)
            {
                // Positions start at the board's stored X and Y, without subtracting the screen
                // position, so the result uses the same coordinates as ScanBoardInfo.
                tempPoint.X = (int)sbItem.ScanBoardInfo.X;
                tempPoint.Y = (int)sbItem.ScanBoardInfo.Y;
                foreach (Rectangle rectItem in sbItem.SelectedRectInSB)
                {
                    // The rectangle offset is added to the board origin. Cabinet entries carry one
                    // rectangle at (0, 0), so for them the board origin is used as it is.
                    tempPoint.X += rectItem.X;
                    tempPoint.Y += rectItem.Y;
                    tempSize = new Size(rectItem.Width, rectItem.Height);
                    // The first rectangle sets the box directly: the box origin is its position
                    // and the box size is its width and height.
                    if (dorun)
                    {
                        xLastRange = tempPoint.X;
                        yLastRange = tempPoint.Y;
                        tempSize.Width = rectItem.Width;
                        tempSize.Height = rectItem.Height;
                        xSelectRange = rectItem.Width;
                        ySelectRange = rectItem.Height;
                        dorun = false;
                    }
                    else
                    {
                        xRangeMin = Math.Min(xLastRange, tempPoint.X); // X轴
                        xRangeMax = Math.Max(xLastRange, tempPoint.X);// X轴

                        // If the box's left edge is still the smaller one, the width at the
                        // minimum is the current box width; otherwise it is the new rectangle's
                        // width, and xLastMax takes the other case. Example: a box at left 0 with
                        // width 128 and a new board at 128 with width 128 give min 0 (width 128)
                        // and max 128 (width 128).
                        xLastMin = xRangeMin == xLastRange ? xSelectRange : tempSize.Width;
                        xLastMax = xRangeMax == xLastRange ? xSelectRange : tempSize.Width;

                        yRangeMin = Math.Min(yLastRange, tempPoint.Y);//Y轴
                        yRangeMax = Math.Max(yLastRange, tempPoint.Y);//Y轴

                        yLastMin = yRangeMin == yLastRange ? ySelectRange : tempSize.Height;
                        yLastMax = yRangeMax == yLastRange ? ySelectRange : tempSize.Height;
                        /***********X轴扩大*************/
                        // 在X轴上的x坐标相等的情况
                        if (xRangeMin == xRangeMax)
                        {
                            // Same left edge: the box becomes as wide as the wider of the two.
                            xSelectRange = Math.Max(xSelectRange, tempSize.Width);// X轴
                        }
                        // 在X轴上的x坐标，前面一个模组的值小于后面的模组
                        else if ((xRangeMin + xLastMin) <= xRangeMax)
                        {
                            // The left item ends at or before the right item's start, so the box
                            // spans from the left edge to the right item's end. Continuing the
                            // example, 0 + 128 <= 128, so the width becomes 128 + 128 − 0 = 256.
                            xSelectRange = (xRangeMax + xLastMax) - xRangeMin;//X轴
                        }
                        else if ((xRangeMin + xLastMin > xRangeMax) &&
                                (xRangeMin + xLastMin < (xRangeMax + xLastMax)))
                        {
                            // Partial overlap where the right item reaches further: the span is
                            // worked out the same way, from the left edge to the right item's end.
                            xSelectRange = (xRangeMax + xLastMax) - xRangeMin;//X轴
                        }
                        else if ((xRangeMin + xLastMin) > (xRangeMax + xLastMax))
                        {
                            // The left item reaches past the right item's end and so contains it;
                            // the box keeps the left item's width.
                            xSelectRange = xLastMin;
                        }
                        /***********Y轴扩大*************/
                        // 在Y轴上的Y坐标相等的情况
                        if (yRangeMin == yRangeMax)
                        {
                            // The vertical checks mirror the horizontal ones, with heights in
                            // place of widths.
                            ySelectRange = Math.Max(ySelectRange, tempSize.Height);
                        }
                        // 在Y轴上的Y坐标，前面一个模组的值小于后面的模组
                        else if ((yRangeMin + yLastMin) <= yRangeMax)
                        {
                            ySelectRange = (yRangeMax + yLastMax) - yRangeMin;
                        }
                        else if ((yRangeMin + yLastMin > yRangeMax) &&
                            (yRangeMin + yLastMin < (yRangeMax + yLastMax)))
                        {
                            ySelectRange = (yRangeMax + yLastMax) - yRangeMin;
                        }
                        else if (yRangeMin + yLastMin > yRangeMax + yLastMax)
                        {
                            ySelectRange = yLastMin;
                        }
                        //****************下次使用*********
                        xLastRange = Math.Min(xLastRange, tempPoint.X);
                        // For the next rectangle, the box's left and top become the smaller of the
                        // two edges; width and height were already updated above. In the example
                        // the left stays 0, so the result is an origin of (0, y) with width 256.
                        yLastRange = Math.Min(yLastRange, tempPoint.Y);
                    }
                }
            }

            selectPoint = new Point(xLastRange, yLastRange);
            selectSize = new Size(xSelectRange, ySelectRange);
        #endregion
            return true;
        }

        /// <summary>
        /// 显示模块级工具栏按钮
        /// </summary>
        public void EnableModPixelMode(bool enable)
        {
            // 是否可以进入单模组模式，仅用来控制模组工具栏，SDK级别的兼容性
            _isEableModPixelMode = enable;
        }

        /// <summary>
        /// 启用像素模式
        /// </summary>
        public void EnablePixelMode(bool enable)
        {
            uC_Module_pixelSelect.EnablePixelMode(enable);
        }

        /// <summary>
        /// 选中多个模组
        /// </summary>
        public void EnableMultMod(bool enable)
        {
            uC_Module_pixelSelect.EnableMultMod(enable);
        }

        /// <summary>
        /// 多选扫描板
        /// </summary>
        public void EnableMultScanBd(bool enable)
        {
            // Applies to both views at once, so the multi-select setting is the same whether the
            // grid or the table is showing.
            rectangularGridLayout_scanBdLayout.IsCanSelectMoreGrid = enable;
            dataGridView_scanBdInfo.MultiSelect = enable;
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        /// <param name="hsLangTable"></param>
        public void UpdateLanguage(Hashtable hsLangTable)
        {
            // The table is kept for later calls. Each of the eight header keys replaces one entry
            // only if the lookup succeeds; otherwise the previous text stays.
            _hsLangTable = hsLangTable;

            string tmpStr = "";
            // The header array is in the order sender, port, ID, receiver, X, Y, width, height,
            // matching the columns built in InitFormControl. Language keys 2–6 fill entries 3–7,
            // and key 7 fills the ID entry at 2.
            if (CustomTransform.GetLanguageString("scannerBdListHeadNames0", _hsLangTable, out tmpStr))
            {
                _scannerBdListHeadNames[0] = tmpStr;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNames1", _hsLangTable, out tmpStr))
            {
                _scannerBdListHeadNames[1] = tmpStr;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNames2", _hsLangTable, out tmpStr))
            {
                _scannerBdListHeadNames[3] = tmpStr;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNames3", _hsLangTable, out tmpStr))
            {
                _scannerBdListHeadNames[4] = tmpStr;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNames4", _hsLangTable, out tmpStr))
            {
                _scannerBdListHeadNames[5] = tmpStr;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNames5", _hsLangTable, out tmpStr))
            {
                _scannerBdListHeadNames[6] = tmpStr;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNames6", _hsLangTable, out tmpStr))
            {
                _scannerBdListHeadNames[7] = tmpStr;
            }
            if (CustomTransform.GetLanguageString("scannerBdListHeadNames7", _hsLangTable, out tmpStr))
            {
                _scannerBdListHeadNames[2] = tmpStr;
            }
            // Without the factory ID column the table has seven columns. Entries 3–7 are therefore
            // moved down one place over entries 2–6, which drops the ID header; entry 7 keeps its
            // text and no column uses it.
            if (!_isUploadFactoryReadID)
            {
                for (int i = 0; i < _scannerBdListHeadNames.Length - 1; i++)
                {
                    if (i >= 2)
                    {
                        _scannerBdListHeadNames[i] = _scannerBdListHeadNames[i + 1];
                    }
                }
            }

            // Headers are assigned by position. Before Load has built the columns, the table has
            // none and nothing is changed.
            for (int i = 0; i < dataGridView_scanBdInfo.Columns.Count; i++)
            {
                dataGridView_scanBdInfo.Columns[i].HeaderText = _scannerBdListHeadNames[i];
            }
        }

        /// <summary>
        /// 设置自动校正逻辑类型，SDK级别的兼容性
        /// </summary>
        /// <param name="screenSelType">校正类型</param>
        /// <param name="sbSelectedAreaInfoList">显示信息</param>
        public void SetDisplayMode(ScreenSelectType screenSelType, List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            // Null or empty input changes nothing.
            if (sbSelectedAreaInfoList == null || sbSelectedAreaInfoList.Count == 0)
            {
                return;
            }

            // Module mode uses only the first entry's board; cabinet mode selects every entry's
            // board.
            ScanBoardRegionInfo sbRegionInfo = sbSelectedAreaInfoList[0].ScanBoardInfo;
            List<string> selectedGrids = new List<string>();

            // 模组
            if (screenSelType == ScreenSelectType.Module)
            {
                // The key is built the same way as the grid keys, so the entry's indices must use
                // the same numbering as the grid, which is zero-based for simple and standard
                // screens.
                selectedGrids.Add(GetGridKey(sbRegionInfo));
                rectangularGridLayout_scanBdLayout.SetSelectedGridList(selectedGrids);

                // The first rectangle of the first entry becomes the module preselection;
                // EnterModulePixelMode preselects nothing when that rectangle is empty.
                Rectangle selModsRect = sbSelectedAreaInfoList[0].SelectedRectInSB[0];
                EnterModulePixelMode(sbRegionInfo, DisplayMode.Module, selModsRect);
            }
            // 机箱
            else if (screenSelType == ScreenSelectType.Cabinet)
            {
                for (int i = 0; i < sbSelectedAreaInfoList.Count; i++)
                {
                    selectedGrids.Add(GetGridKey(sbSelectedAreaInfoList[i].ScanBoardInfo));
                }
                rectangularGridLayout_scanBdLayout.SetSelectedGridList(selectedGrids);
                // ExitModulePixelMode runs even when the control is already in cabinet mode, and
                // it raises its events again.
                ExitModulePixelMode();
            }
        }

        /// <summary>
        /// 设置是否支持上传厂商读id
        /// </summary>
        public void SetFactoryReadID(bool isUploadFactoryReadID)
        {
            // InitFormControl reads this flag on Load to add the ID column, and UpdateLanguage
            // reads it to decide whether to shift the headers, so it must be set before the
            // control loads.
            _isUploadFactoryReadID = isUploadFactoryReadID;
        }

        #region 私有私有属性和变量

        /// <summary>
        /// Last language table passed to UpdateLanguage.
        /// </summary>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// Bound to the table in InitFormControl; holds the one-based clones of the complex
        /// screen's boards, in table row order.
        /// </summary>
        private BindingSource _dgvSource = new BindingSource();

        /// <summary>
        /// True while Ctrl is down: KeyDown sets it and any KeyUp clears it. Mouse-wheel zoom works
        /// only while it is true.
        /// </summary>
        bool _isDoControl = false;
        /// <summary>
        /// Controls whether either double-click handler may enter module mode; SetDisplayMode can
        /// still enter it when this is false.
        /// </summary>
        bool _isEableModPixelMode = true;
        /// <summary>
        /// ExitModulePixelMode compares this with ScreenOperationMode values;
        /// SetScreenOperationMode sets it.
        /// </summary>
        protected ScreenOperationMode _screenOperationMode = (ScreenOperationMode)0xff;
        private bool _isUploadFactoryReadID = false;

        /// <summary>
        /// Eight default headers, in the order described in UpdateLanguage; UpdateLanguage changes
        /// this array in place.
        /// </summary>
        private string[] _scannerBdListHeadNames = new string[] { "发送卡序号", "输出口序号", "箱体ID", "接收卡序号",
                                                                      "起始X", "起始Y", "宽度", "高度" };

        #endregion


        /// <summary>
        /// 初始化所有状态
        /// </summary>
        private void InitFormControl()
        {
            // indexLast walks through the header array and also sets DisplayIndex. It advances
            // only when a column is added, so column n takes header n, and the array must be in
            // seven-column order when the ID column is left out.
            int indexLast = 0;
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1.DataPropertyName = "SenderIndex";
            dataGridViewTextBoxColumn1.HeaderText = _scannerBdListHeadNames[indexLast];
            dataGridViewTextBoxColumn1.Name = "SenderIndex";
            dataGridViewTextBoxColumn1.ReadOnly = false;
            dataGridViewTextBoxColumn1.DisplayIndex = indexLast++;
            dataGridView_scanBdInfo.Columns.Add(dataGridViewTextBoxColumn1);

            DataGridViewTextBoxColumn dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2.DataPropertyName = "PortIndex";
            dataGridViewTextBoxColumn2.HeaderText = _scannerBdListHeadNames[indexLast];
            dataGridViewTextBoxColumn2.Name = "PortIndex";
            dataGridViewTextBoxColumn2.ReadOnly = false;
            dataGridViewTextBoxColumn2.DisplayIndex = indexLast++;
            dataGridView_scanBdInfo.Columns.Add(dataGridViewTextBoxColumn2);

            // The ID column, bound to MrvID, is added only when factory read ID is enabled, and it
            // fills the remaining width.
            if (_isUploadFactoryReadID)
            {
                DataGridViewTextBoxColumn dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
                dataGridViewTextBoxColumn6.DataPropertyName = "MrvID";
                dataGridViewTextBoxColumn6.HeaderText = _scannerBdListHeadNames[indexLast];
                dataGridViewTextBoxColumn6.Name = "ID";
                dataGridViewTextBoxColumn6.ReadOnly = false;
                dataGridViewTextBoxColumn6.DisplayIndex = indexLast++;
                dataGridViewTextBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView_scanBdInfo.Columns.Add(dataGridViewTextBoxColumn6);
            }

            DataGridViewTextBoxColumn dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3.DataPropertyName = "ConnectIndex";
            dataGridViewTextBoxColumn3.HeaderText = _scannerBdListHeadNames[indexLast];
            dataGridViewTextBoxColumn3.Name = "ConnectIndex";
            dataGridViewTextBoxColumn3.ReadOnly = false;
            dataGridViewTextBoxColumn3.DisplayIndex = indexLast++;
            dataGridView_scanBdInfo.Columns.Add(dataGridViewTextBoxColumn3);

            DataGridViewTextBoxColumn dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4.DataPropertyName = "X";
            dataGridViewTextBoxColumn4.HeaderText = _scannerBdListHeadNames[indexLast];
            dataGridViewTextBoxColumn4.Name = "X";
            dataGridViewTextBoxColumn4.ReadOnly = false;
            dataGridViewTextBoxColumn4.DisplayIndex = indexLast++;
            dataGridView_scanBdInfo.Columns.Add(dataGridViewTextBoxColumn4);

            DataGridViewTextBoxColumn dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5.DataPropertyName = "Y";
            dataGridViewTextBoxColumn5.HeaderText = _scannerBdListHeadNames[indexLast];
            dataGridViewTextBoxColumn5.Name = "Y";
            dataGridViewTextBoxColumn5.ReadOnly = false;
            dataGridViewTextBoxColumn5.DisplayIndex = indexLast++;
            dataGridView_scanBdInfo.Columns.Add(dataGridViewTextBoxColumn5);

            DataGridViewTextBoxColumn dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7.DataPropertyName = "Width";
            dataGridViewTextBoxColumn7.HeaderText = _scannerBdListHeadNames[indexLast];
            dataGridViewTextBoxColumn7.Name = "Width";
            dataGridViewTextBoxColumn7.ReadOnly = false;
            dataGridViewTextBoxColumn7.DisplayIndex = indexLast++;
            dataGridView_scanBdInfo.Columns.Add(dataGridViewTextBoxColumn7);

            DataGridViewTextBoxColumn dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8.DataPropertyName = "Height";
            dataGridViewTextBoxColumn8.HeaderText = _scannerBdListHeadNames[indexLast];
            dataGridViewTextBoxColumn8.Name = "Height";
            dataGridViewTextBoxColumn8.ReadOnly = false;
            dataGridViewTextBoxColumn8.DisplayIndex = indexLast++;
            dataGridViewTextBoxColumn8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView_scanBdInfo.Columns.Add(dataGridViewTextBoxColumn8);

            // AutoGenerateColumns is turned off before the data source is assigned, so only the
            // columns added above appear, each bound by its DataPropertyName.
            dataGridView_scanBdInfo.AutoGenerateColumns = false;
            dataGridView_scanBdInfo.DataSource = _dgvSource;
            foreach (DataGridViewColumn item in dataGridView_scanBdInfo.Columns)
            {
                // Each column gets a width of 90; columns in Fill mode still stretch to fill the
                // space.
                item.Width = 90;
            }
        }

        /// <summary>
        /// 根据当前的扫描板信息获取组件控件的Key值
        /// </summary>
        /// <param name="scanBdInfo"></param>
        /// <returns></returns>
        private string GetGridKey(ScanBoardRegionInfo scanBdInfo)
        {
            // The key is sender, port and connect index joined by hyphens; for example, sender 0,
            // port 1 and connect 3 give "0-1-3". Two boards with the same three indices get the
            // same key.
            string key = scanBdInfo.SenderIndex + "-" + scanBdInfo.PortIndex + "-" + scanBdInfo.ConnectIndex;

            return key;
        }

        /// <summary>
        /// Module-level editor shown in module mode; in that mode it holds the board and the
        /// pixel-region selection.
        /// </summary>
        private UC_ModulePixelSelect uC_Module_pixelSelect;
        private System.Windows.Forms.Panel panel_scale;
        private System.Windows.Forms.Label label_zoonScale;
        private System.Windows.Forms.Label label_scaleInfo;
        private System.Windows.Forms.VScrollBar vScrollBar_zoonScale;
        /// <summary>
        /// Grid view used for simple and standard screens; InitializeComponent loads its GridDic
        /// from the resources.
        /// </summary>
        private scanBDInfoArea rectangularGridLayout_scanBdLayout;



        /// <summary>
        /// 进入像素模式
        /// </summary>
        private void EnterModulePixelMode(ScanBoardRegionInfo scanBDInfo, DisplayMode displayMode, Rectangle selRect)
        {
            // Gives the board to the child and puts the child on top. The scale panel is hidden,
            // because zoom applies only to the grid.
            uC_Module_pixelSelect.ScanBoardInfo = scanBDInfo;
            uC_Module_pixelSelect.Visible = true;
            uC_Module_pixelSelect.BringToFront();
            panel_scale.Visible = false;

            // The mode is switched before the event and the selection query, so both see module
            // mode; GetAllSBSelectedAreaInfo then reads from the child instead of the grid.
            _curDisplayMode = DisplayMode.Module;

            // The module size passed to the child is the board's own width and height.
            Size moduleSize = new Size((int)scanBDInfo.Width, (int)scanBDInfo.Height);
            uC_Module_pixelSelect.SetDisplayMode(displayMode, moduleSize);

            // Double-clicks pass an empty rectangle, so nothing is preselected; SetDisplayMode
            // passes the caller's first rectangle.
            if (!selRect.IsEmpty)
            {
                uC_Module_pixelSelect.SetModulesSelected(selRect);
            }

            OnDisplayModeChanged(this, new DisplayModeChangedEventArgs(DisplayMode.Module));
            // 触发自动校正选择屏体的改变
            List<ScanBoardSelectedAreaInfo> selectedAreaInfoList;
            GetAllSBSelectedAreaInfo(out selectedAreaInfoList);

            // The selection type is worked out from _curDisplayMode, which was set to Module above
            // unless a DisplayModeChangedEvent handler changed it.
            ScreenSelectType selType = ScreenSelectType.Cabinet;
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                selType = ScreenSelectType.Cabinet;
            }
            else if (_curDisplayMode == DisplayMode.Module)
            {
                selType = ScreenSelectType.Module;
            }

            OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(selType, selectedAreaInfoList));
        }

        /// <summary>
        /// 退出像素模式
        /// </summary>
        private void ExitModulePixelMode()
        {
            // Hides the child; the grid or the table is shown again below.
            uC_Module_pixelSelect.Visible = false;

            // In ExternalStackManualSplice mode the control reaches three parents up and turns off
            // on-screen selection there, which requires the great-grandparent control to be a
            // UC_ScreenAreaAcquirer.
            if (_screenOperationMode == ScreenOperationMode.ExternalStackManualSplice)//external 模式不需要评估
            {
                (this.Parent.Parent.Parent as UC_ScreenAreaAcquirer).SetSelectOnScreenEnabled(false);
            }
            _curDisplayMode = DisplayMode.Cabinet;
            // The table comes back only for complex screens in LocalStackAutoCorrection mode;
            // every other case shows the grid and the scale panel. _ledDisplayInfo is read only
            // when the first test passes.
            if (_screenOperationMode == ScreenOperationMode.LocalStackAutoCorrection && _ledDisplayInfo.Type == LEDDisplyType.ComplexScreen)
            {
                dataGridView_scanBdInfo.Visible = true;
            }
            else
            {
                rectangularGridLayout_scanBdLayout.Visible = true;
                panel_scale.Visible = true;
            }

            OnDisplayModeChanged(this, new DisplayModeChangedEventArgs(_curDisplayMode));

            // 触发自动校正选择屏体的改变
            List<ScanBoardSelectedAreaInfo> selectedAreaInfoList = null;
            // The selection is gathered only in LocalStackAutoCorrection mode; other modes send a
            // null list.
            if (_screenOperationMode == ScreenOperationMode.LocalStackAutoCorrection)
                GetAllSBSelectedAreaInfo(out selectedAreaInfoList);

            ScreenSelectType selType = ScreenSelectType.Cabinet;
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                selType = ScreenSelectType.Cabinet;
            }
            else if (_curDisplayMode == DisplayMode.Module)
            {
                selType = ScreenSelectType.Module;
            }
            // ExternalStackManualSplice returns after the display-mode event but before the
            // selection event.
            if (_screenOperationMode == ScreenOperationMode.ExternalStackManualSplice)
            {
                return;
            }
            OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(selType, selectedAreaInfoList));

        }

        private void ScrollBar_zoonScale_ValueChanged(object sender, EventArgs e)
        {
            // A scrollbar value of 1–15 maps to a scale of 0.1–1.5 by dividing by 10; the default
            // value of 10 gives 1.0, shown as "1.0".
            float scale = vScrollBar_zoonScale.Value / 10f;
            rectangularGridLayout_scanBdLayout.LengthForOnePixel = scale;
            rectangularGridLayout_scanBdLayout.InvalidateDrawArea();
            label_zoonScale.Text = scale.ToString("f1");
        }

        /// <summary>
        /// 复合屏:用表格显示扫描卡的信息
        /// 其他：网格模拟扫描卡的信息
        /// </summary>
        /// <param name="isComplexScreen"></param>
        private void TopologyTypeSelect(bool isComplexScreen)
        {
            // Complex screens use the table and hide the grid and its zoom panel; other screens
            // show the grid with zoom and hide the table.
            if (isComplexScreen)
            {
                rectangularGridLayout_scanBdLayout.Visible = false;
                panel_scale.Visible = false;

                dataGridView_scanBdInfo.Visible = true;
                dataGridView_scanBdInfo.BringToFront();
            }
            else
            {
                rectangularGridLayout_scanBdLayout.Visible = true;
                rectangularGridLayout_scanBdLayout.BringToFront();
                panel_scale.Visible = true;

                dataGridView_scanBdInfo.Visible = false;
            }

            // Every call resets the mode to cabinet, whichever view is shown.
            _curDisplayMode = DisplayMode.Cabinet;
        }

        /// <summary>
        /// 控件加载事件
        /// </summary>
        private void UC_TopologySelect_Load(object sender, EventArgs e)
        {
            // The columns are built here, which is why SetFactoryReadID must come before Load. The
            // HUB rule is then applied again, because the HWCardType setter may have run before
            // the columns existed.
            InitFormControl();

            if (_hwCardType == NSCardType.HUB)
            {
                dataGridView_scanBdInfo.Columns[0].Visible = false;
                dataGridView_scanBdInfo.Columns[1].Visible = false;
            }

            // All three views fill the control and overlap; Visible and BringToFront decide which
            // one the user sees, starting with the grid.
            rectangularGridLayout_scanBdLayout.Parent = this;
            rectangularGridLayout_scanBdLayout.Dock = DockStyle.Fill;
            rectangularGridLayout_scanBdLayout.Visible = true;

            dataGridView_scanBdInfo.Parent = this;
            dataGridView_scanBdInfo.Dock = DockStyle.Fill;
            dataGridView_scanBdInfo.Visible = false;

            uC_Module_pixelSelect.Parent = this;
            uC_Module_pixelSelect.Dock = DockStyle.Fill;
            uC_Module_pixelSelect.Visible = false;
            // Zoom handlers: the key events track Ctrl and the wheel handler uses it.
            this.MouseWheel += new MouseEventHandler(UC_TopologySelect_MouseWheel);
            this.KeyDown += new KeyEventHandler(UC_OneCombineScreen_KeyDown);
            this.KeyUp += new KeyEventHandler(UC_OneCombineScreen_KeyUp);
        }
        public void UC_TopologySelect_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel zooms only while Ctrl is held and the cursor is over this control.
            if (!_isDoControl)
            {
                return;
            }
            if (!this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position))
            {
                return;
            }
            // Moving the wheel forward lowers the scrollbar value by one, down to 5 (scale 0.5);
            // moving it back raises the value, up to 15 (scale 1.5). The scrollbar's ValueChanged
            // handler then applies the scale.
            if (e.Delta > 0)
            {
                if (vScrollBar_zoonScale.Value > 5)
                {
                    vScrollBar_zoonScale.Value -= 1;
                }
            }

            else
            {
                if (vScrollBar_zoonScale.Value < 15)
                {
                    vScrollBar_zoonScale.Value += 1;
                }
            }
        }
        public void UC_OneCombineScreen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                _isDoControl = true;
            }
        }

        public void UC_OneCombineScreen_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release clears the flag, not only Ctrl.
            _isDoControl = false;
        }

        #region 控件双击事件处理

        /// <summary>
        /// 拓扑模拟双击进入模组模式
        /// </summary>
        private void rectangularGridLayout_scanBdLayout_GridMouseDoubleClick(object sender, RectangularGridMouseEventArgs e)
        {
            // Outside listeners are told about every double click first, even when module mode is
            // disabled or no board was hit.
            if (GridMouseDoubleClick != null)
            {
                GridMouseDoubleClick(this, e);
            }
            if (!_isEableModPixelMode)
            {
                return;
            }
            if (e.GridInfo == null)
            {
                return;
            }
            // Only grids built by this control carry a ScanBDAreaInfo; all others are ignored.
            if (!(e.GridInfo.CustomObj is ScanBDAreaInfo))
            {
                return;
            }
            ScanBoardRegionInfo scaBdRegInfo = ((ScanBDAreaInfo)e.GridInfo.CustomObj).ScanBDinfo;
            // An empty rectangle means no modules are preselected in the child.
            EnterModulePixelMode(scaBdRegInfo, DisplayMode.Module, new Rectangle(0, 0, 0, 0));
        }


        /// <summary>
        /// 双击表格进入单模组模式
        /// </summary>
        private void dataGridView_scanBdInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // When someone is listening, the complex screen's boards are rebuilt into
            // _scanBoardRegions as one-based clones and sent with the click. The cast assumes a
            // complex screen, which is the only case in which TopologyTypeSelect shows the table.
            if (DataGridViewCellMouseDoubleClick != null)
            {
                ComplexLEDDisplayInfo cmpLedDispInfo = (ComplexLEDDisplayInfo)_ledDisplayInfo;

                _scanBoardRegions.Clear();

                int scannerCount = cmpLedDispInfo.ScanBoardRegionInfoList.Count;
                for (int i = 0; i < scannerCount; i++)
                {
                    ScanBoardRegionInfo rgnInfo = (ScanBoardRegionInfo)cmpLedDispInfo.ScanBoardRegionInfoList[i].Clone();
                    rgnInfo.SenderIndex++;
                    rgnInfo.PortIndex++;
                    rgnInfo.ConnectIndex++;

                    // Boards without an ID object get one marked valid, with MrvID as the
                    // user-mode ID and a new Guid, so listeners receive a non-null MrvIDObject for
                    // each board.
                    if (rgnInfo.MrvIDObject == null)
                    {
                        rgnInfo.MrvIDObject = new ScannerIDInfo { IsValid = true, UserModeID = rgnInfo.MrvID, ScannerGUID = Guid.NewGuid() };
                    }

                    _scanBoardRegions.Add(rgnInfo);
                }

                DataGridViewCellMouseDoubleClick(sender, new DataGridViewCellWithInfoEventArgs()
                {
                    DataGridViewCellEventArgs = e,
                    ScanBoardRegions = _scanBoardRegions
                });
            }

            if (!_isEableModPixelMode)
            {
                return;
            }

            // Clicks on the header row or row-header column (index −1) stop here, after the
            // listener call above.
            if (e.ColumnIndex == -1 || e.RowIndex == -1) return;
            List<ScanBoardSelectedAreaInfo> selectedAreaInfoList;
            // The board to edit is the first selected row, turned zero-based again by
            // GetAllSBSelectedAreaInfo; nothing happens if no row is selected.
            bool bRet = GetAllSBSelectedAreaInfo(out selectedAreaInfoList);
            if (!bRet || selectedAreaInfoList == null || selectedAreaInfoList.Count == 0)
            {
                return;
            }

            EnterModulePixelMode(selectedAreaInfoList[0].ScanBoardInfo, DisplayMode.Module, new Rectangle(0, 0, 0, 0));
        }

        /// <summary>
        /// 单模组退出事件
        /// </summary>
        private void uC_Module_pixelSelect_ExitEvent(object sender, EventArgs e)
        {
            // The child's exit returns the control to the cabinet view.
            ExitModulePixelMode();
        }

        /// <summary>
        /// 单模组的改变时间
        /// </summary>
        private void uC_Module_pixelSelect_DisplayModeChangedEvent(object sender, DisplayModeChangedEventArgs e)
        {
            // Copies a mode change made inside the child and raises it again with this control as
            // sender.
            _curDisplayMode = e.CurDisplayMode;
            OnDisplayModeChanged(this, new DisplayModeChangedEventArgs(_curDisplayMode));
        }

        #endregion

        #region 控件单击事件处理

        /// <summary>
        /// 选择模式改变事件
        /// </summary>
        private void dataGridView_scanBdInfo_SelectionChanged(object sender, EventArgs e)
        {
            // Wired to the table's Click event in InitializeComponent. The event is raised only
            // when at least one board is selected, using the constructor without a selection type.
            List<ScanBoardSelectedAreaInfo> selectedAreaInfoList;
            bool bRet = GetAllSBSelectedAreaInfo(out selectedAreaInfoList);
            if (!bRet || selectedAreaInfoList == null || selectedAreaInfoList.Count == 0)
            {
                return;
            }

            OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(selectedAreaInfoList));
        }

        /// <summary>
        /// 扫描组件单击处理
        /// </summary>
        private void rectangularGridLayout_scanBdLayout_GridSelectionChanged(object sender, EventArgs e)
        {
            // 获取所有扫描板的信息
            List<ScanBoardSelectedAreaInfo> selectedAreaInfoList;
            // Unlike the table handler, this raises the event even when the list is empty.
            GetAllSBSelectedAreaInfo(out selectedAreaInfoList);

            // 模组级别改变会影响显示个数、扫描板也会影响显示个数

            ScreenSelectType selType = ScreenSelectType.Cabinet;
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                selType = ScreenSelectType.Cabinet;
            }
            else if (_curDisplayMode == DisplayMode.Module)
            {
                selType = ScreenSelectType.Module;
            }


            OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(selType, selectedAreaInfoList));
        }

        /// <summary>
        /// 选择的屏体发生了改变
        /// </summary>
        private void uC_Module_pixelSelect_SelectedRegionsChangedEvent(object sender, SelectedRegionsChangedEventArgs args)
        {
            // 获取所有扫描板的信息
            List<ScanBoardSelectedAreaInfo> selectedAreaInfoList;
            // Region changes inside the child are reported in the same way as grid changes; in
            // module mode the list holds the child's board and regions.
            GetAllSBSelectedAreaInfo(out selectedAreaInfoList);

            // 模组级别改变会影响显示个数、扫描板也会影响显示个数

            ScreenSelectType selType = ScreenSelectType.Cabinet;
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                selType = ScreenSelectType.Cabinet;
            }
            else if (_curDisplayMode == DisplayMode.Module)
            {
                selType = ScreenSelectType.Module;
            }

            OnSelSBAreaInfoChangedEvent(this, new SelSBAreaInfoChangedEventArgs(selType, selectedAreaInfoList));
        }

        private void uC_Module_pixelSelect_ModGroupSizeChanged(object sender, ModGroupSizeChangedEventArgs e)
        {
            // Raised again with this control as sender.
            OnModuleGroupSizeChanged(this, e);
        }

        # endregion

        private void UC_TopologySelect_VisibleChanged(object sender, EventArgs e)
        {
            // Each time visibility changes, the view is chosen again by screen type, which also
            // resets the mode to cabinet.
            if (_ledDisplayInfo != null)
            {
                if (_ledDisplayInfo.Type == LEDDisplyType.ComplexScreen)
                {
                    TopologyTypeSelect(true);
                }
                else
                {
                    TopologyTypeSelect(false);
                }
            }
        }

        /// <summary>
        /// Designer container; it is disposed only when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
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
        /// Creates the child controls and wires their events. The table is read-only with full-row
        /// selection and sends its Click to the selection handler, the zoom scrollbar runs from 1
        /// to 15 starting at 10, and the grid's initial GridDic is read from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_TopologySelect));
            this.dataGridView_scanBdInfo = new System.Windows.Forms.DataGridView();
            this.panel_scale = new System.Windows.Forms.Panel();
            this.label_zoonScale = new System.Windows.Forms.Label();
            this.label_scaleInfo = new System.Windows.Forms.Label();
            this.vScrollBar_zoonScale = new System.Windows.Forms.VScrollBar();
            this.uC_Module_pixelSelect = new UC_ModulePixelSelect();
            this.rectangularGridLayout_scanBdLayout = new scanBDInfoArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_scanBdInfo)).BeginInit();
            this.panel_scale.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_scanBdInfo
            // 
            this.dataGridView_scanBdInfo.AllowUserToAddRows = false;
            this.dataGridView_scanBdInfo.AllowUserToDeleteRows = false;
            this.dataGridView_scanBdInfo.AllowUserToOrderColumns = true;
            this.dataGridView_scanBdInfo.Location = new System.Drawing.Point(205, 8);
            this.dataGridView_scanBdInfo.Name = "dataGridView_scanBdInfo";
            this.dataGridView_scanBdInfo.ReadOnly = true;
            this.dataGridView_scanBdInfo.RowTemplate.Height = 23;
            this.dataGridView_scanBdInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_scanBdInfo.Size = new System.Drawing.Size(102, 44);
            this.dataGridView_scanBdInfo.TabIndex = 7;
            this.dataGridView_scanBdInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_scanBdInfo_CellDoubleClick);
            this.dataGridView_scanBdInfo.Click += new System.EventHandler(this.dataGridView_scanBdInfo_SelectionChanged);
            // 
            // panel_scale
            // 
            this.panel_scale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_scale.Controls.Add(this.label_zoonScale);
            this.panel_scale.Controls.Add(this.label_scaleInfo);
            this.panel_scale.Controls.Add(this.vScrollBar_zoonScale);
            this.panel_scale.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_scale.Location = new System.Drawing.Point(335, 0);
            this.panel_scale.Name = "panel_scale";
            this.panel_scale.Size = new System.Drawing.Size(84, 325);
            this.panel_scale.TabIndex = 10;
            // 
            // label_zoonScale
            // 
            this.label_zoonScale.AutoSize = true;
            this.label_zoonScale.Location = new System.Drawing.Point(14, 163);
            this.label_zoonScale.Name = "label_zoonScale";
            this.label_zoonScale.Size = new System.Drawing.Size(23, 12);
            this.label_zoonScale.TabIndex = 12;
            this.label_zoonScale.Text = "1.0";
            // 
            // label_scaleInfo
            // 
            this.label_scaleInfo.AutoEllipsis = true;
            this.label_scaleInfo.Location = new System.Drawing.Point(2, 4);
            this.label_scaleInfo.Name = "label_scaleInfo";
            this.label_scaleInfo.Size = new System.Drawing.Size(76, 20);
            this.label_scaleInfo.TabIndex = 11;
            this.label_scaleInfo.Text = "缩放率";
            // 
            // vScrollBar_zoonScale
            // 
            this.vScrollBar_zoonScale.LargeChange = 1;
            this.vScrollBar_zoonScale.Location = new System.Drawing.Point(17, 29);
            this.vScrollBar_zoonScale.Maximum = 15;
            this.vScrollBar_zoonScale.Minimum = 1;
            this.vScrollBar_zoonScale.Name = "vScrollBar_zoonScale";
            this.vScrollBar_zoonScale.Size = new System.Drawing.Size(17, 121);
            this.vScrollBar_zoonScale.TabIndex = 10;
            this.vScrollBar_zoonScale.Value = 10;
            this.vScrollBar_zoonScale.ValueChanged += new System.EventHandler(this.ScrollBar_zoonScale_ValueChanged);
            // 
            // uC_Module_pixelSelect
            // 
            this.uC_Module_pixelSelect.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_Module_pixelSelect.Location = new System.Drawing.Point(28, 165);
            this.uC_Module_pixelSelect.ModuleSize = new System.Drawing.Size(16, 16);
            this.uC_Module_pixelSelect.Name = "uC_Module_pixelSelect";
            this.uC_Module_pixelSelect.ScanBoardInfo = null;
            this.uC_Module_pixelSelect.ScreenOperationMode = (ScreenOperationMode)0xff;
            this.uC_Module_pixelSelect.Size = new System.Drawing.Size(243, 110);
            this.uC_Module_pixelSelect.TabIndex = 11;
            this.uC_Module_pixelSelect.SelectedRegionsChangedEvent += new SelectedRegionsChangedEventHandler(this.uC_Module_pixelSelect_SelectedRegionsChangedEvent);
            this.uC_Module_pixelSelect.ExitEvent += new System.EventHandler(this.uC_Module_pixelSelect_ExitEvent);
            this.uC_Module_pixelSelect.DisplayModeChangedEvent += new DisplayModeChangedEventHandler(this.uC_Module_pixelSelect_DisplayModeChangedEvent);
            this.uC_Module_pixelSelect.ModGroupSizeChanged += new ModGroupSizeChangedEventHandler(this.uC_Module_pixelSelect_ModGroupSizeChanged);
            // 
            // rectangularGridLayout_scanBdLayout
            // 
            this.rectangularGridLayout_scanBdLayout.BackColor = System.Drawing.Color.AliceBlue;
            this.rectangularGridLayout_scanBdLayout.GridDic = ((Dictionary<string, RectangularGridInfo>)(resources.GetObject("rectangularGridLayout_scanBdLayout.GridDic")));
            this.rectangularGridLayout_scanBdLayout.IsAllDraw = false;
            this.rectangularGridLayout_scanBdLayout.IsCanSelect = true;
            this.rectangularGridLayout_scanBdLayout.IsCanSelectMoreGrid = true;
            this.rectangularGridLayout_scanBdLayout.IsCtrlUse = true;
            this.rectangularGridLayout_scanBdLayout.IsDrawFocusBackColor = true;
            this.rectangularGridLayout_scanBdLayout.IsDrawFocusBoardLine = true;
            this.rectangularGridLayout_scanBdLayout.IsDrawGridNum = true;
            this.rectangularGridLayout_scanBdLayout.IsDrawSelectedBackColor = true;
            this.rectangularGridLayout_scanBdLayout.IsDrawSelectedBoardLine = true;
            this.rectangularGridLayout_scanBdLayout.IsRightMouseClickToSelected = false;
            this.rectangularGridLayout_scanBdLayout.LengthForOnePixel = 1F;
            this.rectangularGridLayout_scanBdLayout.Location = new System.Drawing.Point(28, 8);
            this.rectangularGridLayout_scanBdLayout.Margin = new System.Windows.Forms.Padding(4);
            this.rectangularGridLayout_scanBdLayout.Name = "rectangularGridLayout_scanBdLayout";
            this.rectangularGridLayout_scanBdLayout.SelectedZoneBorderWidthByMove = 3F;
            this.rectangularGridLayout_scanBdLayout.SelectedZoneColorByMove = System.Drawing.Color.Red;
            this.rectangularGridLayout_scanBdLayout.Size = new System.Drawing.Size(165, 143);
            this.rectangularGridLayout_scanBdLayout.TabIndex = 2;
            this.rectangularGridLayout_scanBdLayout.GridMouseDoubleClick += new RectangularGridMouseEventHandler(this.rectangularGridLayout_scanBdLayout_GridMouseDoubleClick);
            this.rectangularGridLayout_scanBdLayout.GridSelectionChanged += new System.EventHandler(this.rectangularGridLayout_scanBdLayout_GridSelectionChanged);
            // 
            // UC_TopologySelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.uC_Module_pixelSelect);
            this.Controls.Add(this.panel_scale);
            this.Controls.Add(this.dataGridView_scanBdInfo);
            this.Controls.Add(this.rectangularGridLayout_scanBdLayout);
            this.Name = "UC_TopologySelect";
            this.Size = new System.Drawing.Size(419, 325);
            this.Load += new System.EventHandler(this.UC_TopologySelect_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_TopologySelect_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_scanBdInfo)).EndInit();
            this.panel_scale.ResumeLayout(false);
            this.panel_scale.PerformLayout();
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// 模组大小改变事件
    /// </summary>
    public delegate void ModGroupSizeChangedEventHandler(object sender, ModGroupSizeChangedEventArgs ev);

    /// <summary>
    /// 自动校正逻辑类型
    /// </summary>
    public enum ScreenSelectType
    {
        /// <summary>
        /// 无
        /// </summary>
        None,

        //柜子
        Cabinet,

        //模组
        Module
    }

    /// <summary>
    /// 模组选中的改变消息
    /// </summary>
    public delegate void SelSBAreaInfoChangedEventHandler(object sender, SelSBAreaInfoChangedEventArgs e);

    /// <summary>
    /// 显示界面：模组/机箱 改变通知
    /// </summary>
    public delegate void DisplayModeChangedEventHandler(object sender, DisplayModeChangedEventArgs e);




}
