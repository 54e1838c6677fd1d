/*
 * Shows the receiving-board layout of one LED screen, or of several combined screens, and turns
 * the user's picks into ScanBoardSelectedAreaInfo lists that are raised through
 * SelSBAreaInfoChangedEvent. Assigning LedDisplayInfo or PhysicalDisplayInfo rebuilds the views.
 * Complex screens become rows of a data grid bound through _dgvSource, with sender, port and
 * connection indices shown one-based. Simple and standard screens become keyed rectangles in the
 * grid layout. Double-clicking a board opens a module/pixel view in uC_Module_pixelSelect, and
 * _curDisplayMode, shared by every path, decides whether GetAllSBSelectedAreaInfo reads the board
 * views or that module view. Columns exist only once the Load handler has run InitFormControl, so
 * the ID-column and card-type settings made earlier take effect then.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.LctCommon;
using CommonDef = SyveTra.GigabitSystem.Common.CustomTransform;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Three views lie on top of each other: the rectangle layout, the data grid and the module
    /// view. TopologyTypeSelect and the module enter and exit methods choose which of them is
    /// visible or in front. panel_scale, which holds the zoom bar, is shown only beside the
    /// rectangle layout.
    /// </summary>
    public class UC_TopologySelect : UserControl, ISbSelected
    {
        /// <summary>
        /// Default module width and height, used until SetModuleValue is called. SetDisplayMode
        /// compares ModuleSize against these two constants to detect that a custom size has been
        /// set.
        /// </summary>
        private const int MODILEWIDTH = 16;
        private const int MODILEHEIGHT = 16;
        /// <summary>
        /// Back colors for rectangles in combined-screen mode, indexed by the raw zero-based
        /// SenderIndex. With nine entries, sender 0 takes the first color and sender 9 or higher
        /// throws IndexOutOfRangeException. That exception is caught and logged, and the rectangle
        /// keeps a style whose back color was never assigned.
        /// </summary>
        private readonly Color[] _colors =
        {
            Color.FromArgb(255, 208, 206), Color.FromArgb(176, 230, 172), Color.FromArgb(239, 151, 155),
            Color.LightCyan, Color.FromArgb(192, 192, 155), Color.FromArgb(150, 190, 180), Color.LightSkyBlue,
            Color.FromArgb(200, 149, 150), Color.FromArgb(229, 160, 97)
        };

        #region mps uc property
        /// <summary>
        /// Passes straight through to the rectangle layout; this control stores no copy of its own.
        /// </summary>
        public bool IsCtrlUse
        {
            get { return rectangularGridLayout_scanBdLayout.IsCtrlUse; }
            set { rectangularGridLayout_scanBdLayout.IsCtrlUse = value; }
        }

        /// <summary>
        /// Hidden from the designer's property grid because the value is a live screen description
        /// that is only assigned at run time.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ILEDDisplayInfo LedDisplayInfo
        {
            get
            {
                return _ledDisplayInfo;
            }

            // Assigning null keeps the previous screen, but the view is still rebuilt from it.
            // Nothing is drawn when no screen has ever been set.
            set
            {
                if (value != null)
                {
                    _ledDisplayInfo = value;
                }
                // Keys of the selected rectangles are captured before the layout is cleared, so
                // the same boards can be reselected by key once the rebuild is done.
                List<string> tamp = new List<string>();
                this.rectangularGridLayout_scanBdLayout.SelectedGrid.ForEach(delegate (RectangularGridInfo s) { tamp.Add(s.Key); });
                ILEDDisplayInfo curLedDisplayInfo = _ledDisplayInfo;
                if (curLedDisplayInfo != null)
                {
                    // The screen's own origin is subtracted from every board position, so the
                    // layout starts at its top-left corner. Example: a board at X=1000 on a screen
                    // starting at X=960 is drawn at X=40.
                    Point srcPos = curLedDisplayInfo.GetScreenPosition();
                    bool isComplexScreen = false;
                    if (curLedDisplayInfo.Type == LEDDisplyType.Complex)
                    {
                        isComplexScreen = true;
                        ComplexLEDDisplayInfo ledInfo = (ComplexLEDDisplayInfo)curLedDisplayInfo;
                        // Data-grid selection is remembered by row position, not by board
                        // identity, and it is restored after the rows are rebound.
                        var tampSelectRow = new List<int>();
                        foreach (DataGridViewRow dgvSelRow in dataGridView_scanBdInfo.SelectedRows)
                        {
                            tampSelectRow.Add(dgvSelRow.Index);
                        }
                        // Both lists are emptied together so that the grid rows and
                        // _scanBoardRegions describe the same screen in the same order.
                        _dgvSource.Clear();
                        _scanBoardRegions.Clear();
                        int rowCount = ledInfo.ScanBoardRegionInfoList.Count;
                        for (int i = 0; i < rowCount; i++)
                        {
                            // Each entry is cloned, so the one-based shift below leaves the screen
                            // description untouched. Example: sender 0, port 2, connection 5 is
                            // listed as 1, 3, 6. GetAllSBSelectedAreaInfo subtracts one again when
                            // it reports the selection.
                            var row =
                               (ScanBoardRegionInfo)ledInfo.ScanBoardRegionInfoList[i].Clone();
                            row.SenderIndex += 1;
                            row.PortIndex += 1;
                            row.ConnectIndex += 1;
                            _dgvSource.Add(row);
                            _scanBoardRegions.Add(row);
                        }
                        // Passing false signals that the item values changed but the list schema
                        // did not, so the grid refreshes its rows while keeping its columns.
                        _dgvSource.ResetBindings(false);
                        dataGridView_scanBdInfo.ClearSelection();
                        foreach (int selRowIndex in tampSelectRow)
                        {
                            // The new screen may have fewer rows than the old one, so saved
                            // indexes that fall outside the grid are dropped instead of throwing.
                            if (selRowIndex >= 0 && selRowIndex < dataGridView_scanBdInfo.Rows.Count)
                            {
                                dataGridView_scanBdInfo.Rows[selRowIndex].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        isComplexScreen = false;
                        // The layout is emptied first so that rectangles from the previous screen
                        // cannot survive next to the new ones.
                        rectangularGridLayout_scanBdLayout.ClearAllRectangularGrid();
#region 标准异形屏及简单异型屏
                        if (curLedDisplayInfo.Type == LEDDisplyType.Simple) // 简单异型屏
                        {
                            SimpleLEDDisplayInfo ledInfo = (SimpleLEDDisplayInfo)curLedDisplayInfo;
                            for (int row = 0; row < ledInfo.ScanBdRows; row++)
                            {
                                for (int col = 0; col < ledInfo.ScanBdCols; col++)
                                {
                                    // Boards are cloned before being stored in CustomObj, so later
                                    // reads of the selection see a snapshot taken at this
                                    // assignment.
                                    var sbinfo = (ScanBoardRegionInfo)ledInfo[col, row].Clone();
                                    // Cells whose SenderIndex equals 0xFF are skipped. They get no
                                    // rectangle, so they can never be selected or reported.
                                    if (sbinfo.SenderIndex == 0xFF)
                                    {
                                        continue;
                                    }
                                    // The key is "sender-port-connection" built from the
                                    // zero-based indices, for example "0-1-3". SetSelectedGridList
                                    // uses these keys to restore the selection, so a board stays
                                    // selected across a rebuild only while all three indices stay
                                    // the same.
                                    string itemKey = GetGridKey(sbinfo);

                                    RectangularGridInfo item = new RectangularGridInfo();
                                    item.Key = itemKey;
                                    item.Region
                                        = new Rectangle(sbinfo.X - srcPos.X, sbinfo.Y - srcPos.Y, sbinfo.Width,
                                            sbinfo.Height);

                                    // The wrapper carries the board's info together with its cell
                                    // row and column. The grid double-click handler and
                                    // GetAllSBSelectedAreaInfo read it back from CustomObj.
                                    var customObj = new ScanBDAreaInfo();
                                    customObj.ScanBDinfo = sbinfo;
                                    customObj.RowIndex = row;
                                    customObj.ColumnIndex = col;
                                    item.CustomObj = customObj;

                                        // Single-screen mode uses one fixed pink fill with yellow
                                        // for selected boards. Combined mode instead colors boards
                                        // by sender.
                                        item.Style = new RectangularGridStyle() { BackColor = Color.Pink };
                                        item.SelectStyle = new RectangularGridStyle() { BackColor = Color.Yellow };
                                        rectangularGridLayout_scanBdLayout.AddRectangularGrid(item);
                                    
                                }
                            }
                        }
                        else if (curLedDisplayInfo.Type == LEDDisplyType.TalreRex) // 标准矩形屏
                        {
                            StandardLEDDisplayInfo ledInfo = (StandardLEDDisplayInfo)curLedDisplayInfo;
                            for (int row = 0; row < ledInfo.ScanBoardRows; row++)
                            {
                                for (int col = 0; col < ledInfo.ScanBoardCols; col++)
                                {
                                    var sbinfo = (ScanBoardRegionInfo)ledInfo[col, row].Clone();
                                    if (sbinfo.SenderIndex == 0xFF)
                                    {
                                        continue;
                                    }
                                    string itemKey = GetGridKey(sbinfo);

                                    RectangularGridInfo item = new RectangularGridInfo();
                                    item.Key = itemKey;
                                    item.Region
                                        = new Rectangle(sbinfo.X - srcPos.X, sbinfo.Y - srcPos.Y, sbinfo.Width,
                                            sbinfo.Height);

                                    var customObj = new ScanBDAreaInfo();
                                    customObj.ScanBDinfo = sbinfo;
                                    customObj.RowIndex = row;
                                    customObj.ColumnIndex = col;
                                    item.CustomObj = customObj;
                                    item.Style = new RectangularGridStyle() { BackColor = Color.Pink };
                                    item.SelectStyle = new RectangularGridStyle() { BackColor = Color.Yellow };
                                    rectangularGridLayout_scanBdLayout.AddRectangularGrid(item);
                                }
                            }
                        }
#endregion
                        // The layout is redrawn before the saved keys are applied, so the
                        // selection is set on the new rectangles.
                        this.rectangularGridLayout_scanBdLayout.InvalidateDrawArea();
                        this.rectangularGridLayout_scanBdLayout.SetSelectedGridList(tamp);
                    }
                    // Brings the data grid or the layout to the front to match the screen type and
                    // resets _curDisplayMode to Cabinet.
                    TopologyTypeSelect(isComplexScreen);
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public PhysicalDisplayInfo PhysicalDisplayInfo
        {
            get
            {
                return _physicalDisplayInfo;
            }

            // Handles combined screens. Every screen in ScreenCombineInfo is drawn in one shared
            // coordinate space, and each rectangle sits at its board position plus that screen's
            // ScreenX/ScreenY.
            set
            {
                if (value != null)
                {
                    _physicalDisplayInfo = value;
                }

                // Selected keys are saved first, as in the LedDisplayInfo setter. In this mode the
                // keys carry the port name as a prefix.
                List<string> tamp = new List<string>();
                this.rectangularGridLayout_scanBdLayout.SelectedGrid.ForEach(delegate (RectangularGridInfo s) { tamp.Add(s.Key); });

                bool isComplexScreen = false;
                Point curPos;
                if (_physicalDisplayInfo != null)
                {
                    this.rectangularGridLayout_scanBdLayout.ClearAllRectangularGrid();
                    _dgvSource.Clear();
                    _scanBoardRegionsForCombine.Clear();
                    // Each screen is looked up in two steps. The position of its ScreenIndex in
                    // CurConfigLedInfoIndexDic[port] selects the entry in LedInfoDic[port].
                    // Example: index list [0, 2] with ScreenIndex 2 gives position 1, so
                    // LedInfoDic[port][1] is used.
                    for (int i = 0; i < _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList.Count; i++)
                    {
                        var srcPos = _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList[i];

                        var index = (int)srcPos.ScreenIndex;
                        var findIndex =
                            _physicalDisplayInfo.CurConfigLedInfoIndexDic[srcPos.CommPortName]
                                .FindIndex(a => a == index);
                        var lDisplayInfo = _physicalDisplayInfo.LedInfoDic[srcPos.CommPortName][findIndex];

                        // In combined mode, board coordinates are offset by the screen's place in
                        // the combination. The screen's own origin is not subtracted as it is in
                        // single-screen mode.
                        Point toPos = new Point(srcPos.ScreenX, srcPos.ScreenY);
                        if (lDisplayInfo.Type == LEDDisplyType.Complex) //复杂异型屏
                        {
                            isComplexScreen = true;
                            ComplexLEDDisplayInfo ledInfo = (ComplexLEDDisplayInfo)lDisplayInfo;
                            int rowCount = ledInfo.ScanBoardRegionInfoList.Count;
                            for (int row = 0; row < rowCount; row++)
                            {
                                var lsc =
                                    (ScanBoardRegionInfo)
                                        ledInfo.ScanBoardRegionInfoList[row].Clone();
                                // The complex rows get the same one-based shift as in
                                // single-screen mode, and X/Y are moved into combined coordinates.
                                lsc.SenderIndex += 1;
                                lsc.PortIndex += 1;
                                lsc.ConnectIndex += 1;
                                // The sum is cast to ushort, so a combined coordinate above 65535
                                // wraps around.
                                lsc.X = (ushort)(lsc.X + srcPos.ScreenX);
                                lsc.Y = (ushort)(lsc.Y + srcPos.ScreenY);
                                // Complex boards from all screens are only collected here; they
                                // are added to the grid later in one sorted pass.
                                _scanBoardRegionsForCombine.Add(lsc);
                            }
                        }
                        else
                        {
#region  标准异形屏及简单异型屏
                            if (lDisplayInfo.Type == LEDDisplyType.Simple) // 简单异型屏
                            {
                                SimpleLEDDisplayInfo ledInfo = (SimpleLEDDisplayInfo)lDisplayInfo;
                                for (int row = 0; row < ledInfo.ScanBdRows; row++)
                                {
                                    for (int col = 0; col < ledInfo.ScanBdCols; col++)
                                    {
                                        var sbinfo = (ScanBoardRegionInfo)ledInfo[col, row].Clone();
                                        if (sbinfo.SenderIndex == 0xFF)
                                        {
                                            continue;
                                        }
                                        // The port name is prefixed to the key, for example
                                        // "COM3-0-1-3". Boards with equal indices on different
                                        // ports therefore keep distinct keys in the layout.
                                        string itemKey = GetGridKey(srcPos.CommPortName, sbinfo);

                                        RectangularGridInfo item = new RectangularGridInfo();
                                        item.Key = itemKey;
                                        item.Region
                                            = new Rectangle(sbinfo.X + toPos.X, sbinfo.Y + toPos.Y, sbinfo.Width,
                                                sbinfo.Height);

                                        var customObj = new ScanBDAreaInfo();
                                        customObj.ScanBDinfo = sbinfo;
                                        customObj.RowIndex = row;
                                        customObj.ColumnIndex = col;
                                        item.CustomObj = customObj;
                                        var style = new RectangularGridStyle();
                                        try
                                        {
                                            // Rectangles are colored by sender index so that
                                            // boards driven by different senders can be told
                                            // apart.
                                            style.BackColor = _colors[sbinfo.SenderIndex];
                                        }
                                        catch (Exception exception)
                                        {
                                            SystemLogCtrl.Error(" >> UC_TopologySelect >> PhysicalDisplayInfo >> 简单屏"
                                                                + exception);
                                        }
                                        item.Style = style;
                                        var selectStyle = new RectangularGridStyle();
                                        selectStyle.BackColor = Color.Yellow;
                                        item.SelectStyle = selectStyle;
                                        rectangularGridLayout_scanBdLayout.AddRectangularGrid(item);
                                    }
                                }
                            }
                            else if (lDisplayInfo.Type == LEDDisplyType.TalreRex) // 标准矩形屏
                            {
                                StandardLEDDisplayInfo ledInfo = (StandardLEDDisplayInfo)lDisplayInfo;
                                for (int row = 0; row < ledInfo.ScanBoardRows; row++)
                                {
                                    for (int col = 0; col < ledInfo.ScanBoardCols; col++)
                                    {
                                        var sbinfo = (ScanBoardRegionInfo)ledInfo[col, row].Clone();
                                        if (sbinfo.SenderIndex == 0xFF)
                                        {
                                            continue;
                                        }
                                        string itemKey = GetGridKey(srcPos.CommPortName, sbinfo);

                                        RectangularGridInfo item = new RectangularGridInfo();
                                        item.Key = itemKey;
                                        item.Region
                                            = new Rectangle(sbinfo.X + toPos.X, sbinfo.Y + toPos.Y, sbinfo.Width,
                                                sbinfo.Height);

                                        var customObj = new ScanBDAreaInfo();
                                        customObj.ScanBDinfo = sbinfo;
                                        customObj.RowIndex = row;
                                        customObj.ColumnIndex = col;
                                        item.CustomObj = customObj;

                                        var style = new RectangularGridStyle();
                                        try
                                        {
                                            style.BackColor = _colors[sbinfo.SenderIndex];
                                        }
                                        catch (Exception exception)
                                        {
                                            SystemLogCtrl.Error(" >> UC_TopologySelect >> PhysicalDisplayInfo >> 标准屏:"
                                                                + exception);
                                        }
                                        item.Style = style;
                                        var selectStyle = new RectangularGridStyle();
                                        selectStyle.BackColor = Color.Yellow;
                                        item.SelectStyle = selectStyle;
                                        rectangularGridLayout_scanBdLayout.AddRectangularGrid(item);
                                    }
                                }
                            }
#endregion
                            // The layout is redrawn after each non-complex screen, so it catches
                            // up screen by screen as they are added.
                            this.rectangularGridLayout_scanBdLayout.InvalidateDrawArea();
                        }
                    }
                    // Complex cards from all screens are collected first, then listed once, sorted
                    // by sender, then port, then connection.
                    if (isComplexScreen)
                    {
                        _scanBoardRegionsForCombine =
                            _scanBoardRegionsForCombine.OrderBy(sca => sca.SenderIndex)
                                .ThenBy(sca => sca.PortIndex)
                                .ThenBy(sca => sca.ConnectIndex)
                                .ToList();
                        foreach (var combineScaScan in _scanBoardRegionsForCombine)
                        {
                            _dgvSource.Add(combineScaScan);
                        }
                        // The data-grid selection is cleared rather than restored in combined
                        // mode, because rows are re-sorted across screens.
                        _dgvSource.ResetBindings(false);
                        dataGridView_scanBdInfo.ClearSelection();
                    }
                    // The saved port-prefixed keys are reapplied to the layout rectangles that
                    // were just rebuilt.
                    this.rectangularGridLayout_scanBdLayout.SetSelectedGridList(tamp);
                    // isComplexScreen turns true as soon as any screen is complex. A mix of
                    // complex and rectangular screens is therefore shown as the data grid only.
                    TopologyTypeSelect(isComplexScreen);
                }
                else
                {
                    // This branch runs when no combined info has been set. It rebuilds from
                    // _ledDisplayInfo like the LedDisplayInfo setter, but it does not restore
                    // data-grid row selection and does not refill _scanBoardRegions.
                    curPos = _ledDisplayInfo.GetScreenPosition();
                    if (_ledDisplayInfo.Type == LEDDisplyType.Complex)
                    {
                        isComplexScreen = true;
                        ComplexLEDDisplayInfo ledInfo = (ComplexLEDDisplayInfo)_ledDisplayInfo;
                        _dgvSource.Clear();
                        int rowCount = ledInfo.ScanBoardRegionInfoList.Count;
                        for (int row = 0; row < rowCount; row++)
                        {
                            var lsc =
                               (ScanBoardRegionInfo)
                                   ledInfo.ScanBoardRegionInfoList[row].Clone();
                            // The same one-based shift as in the other complex branches, so the
                            // grid columns always show one-based numbers.
                            lsc.SenderIndex += 1;
                            lsc.PortIndex += 1;
                            lsc.ConnectIndex += 1;
                            _dgvSource.Add(lsc);
                        }
                        _dgvSource.ResetBindings(false);
                        dataGridView_scanBdInfo.ClearSelection();
                    }
                    else
                    {
                        isComplexScreen = false;
                        this.rectangularGridLayout_scanBdLayout.ClearAllRectangularGrid();
#region  标准异形屏及简单异型屏
                        if (_ledDisplayInfo.Type == LEDDisplyType.Simple) // 简单异型屏
                        {
                            SimpleLEDDisplayInfo ledInfo = (SimpleLEDDisplayInfo)_ledDisplayInfo;
                            for (int row = 0; row < ledInfo.ScanBdRows; row++)
                            {
                                for (int col = 0; col < ledInfo.ScanBdCols; col++)
                                {
                                    var sbinfo = (ScanBoardRegionInfo)ledInfo[col, row].Clone();
                                    // The 0xFF sender value excludes the cell here exactly as in
                                    // the LedDisplayInfo setter.
                                    if (sbinfo.SenderIndex == 0xFF)
                                    {
                                        continue;
                                    }
                                    // The key has no port prefix because only one screen is shown.
                                    string itemKey = GetGridKey(sbinfo);

                                    RectangularGridInfo item = new RectangularGridInfo();
                                    item.Key = itemKey;
                                    // Positions are relative to the screen origin, matching the
                                    // other single-screen path.
                                    item.Region
                                        = new Rectangle(sbinfo.X - curPos.X, sbinfo.Y - curPos.Y, sbinfo.Width,
                                            sbinfo.Height);

                                    var customObj = new ScanBDAreaInfo();
                                    customObj.ScanBDinfo = sbinfo;
                                    customObj.RowIndex = row;
                                    customObj.ColumnIndex = col;
                                    item.CustomObj = customObj;

                                        // The same fixed pink and yellow styling as the
                                        // LedDisplayInfo setter.
                                        item.Style = new RectangularGridStyle() { BackColor = Color.Pink };
                                        item.SelectStyle = new RectangularGridStyle() { BackColor = Color.Yellow };
                                        rectangularGridLayout_scanBdLayout.AddRectangularGrid(item);
                                    
                                }
                            }
                        }
                        else if (_ledDisplayInfo.Type == LEDDisplyType.TalreRex) // 标准矩形屏
                        {
                            StandardLEDDisplayInfo ledInfo = (StandardLEDDisplayInfo)_ledDisplayInfo;
                            for (int row = 0; row < ledInfo.ScanBoardRows; row++)
                            {
                                for (int col = 0; col < ledInfo.ScanBoardCols; col++)
                                {
                                    var sbinfo = (ScanBoardRegionInfo)ledInfo[col, row].Clone();
                                    if (sbinfo.SenderIndex == 0xFF)
                                    {
                                        continue;
                                    }
                                    string itemKey = GetGridKey(sbinfo);

                                    RectangularGridInfo item = new RectangularGridInfo();
                                    item.Key = itemKey;
                                    item.Region
                                        = new Rectangle(sbinfo.X - curPos.X, sbinfo.Y - curPos.Y, sbinfo.Width,
                                            sbinfo.Height);

                                    var customObj = new ScanBDAreaInfo();
                                    customObj.ScanBDinfo = sbinfo;
                                    customObj.RowIndex = row;
                                    customObj.ColumnIndex = col;
                                    item.CustomObj = customObj;
                                     // This standard-screen branch styles its rectangles the same
                                     // way as the simple-screen branch above.
                                     item.Style = new RectangularGridStyle() { BackColor = Color.Pink };
                                        item.SelectStyle = new RectangularGridStyle() { BackColor = Color.Yellow };
                                        rectangularGridLayout_scanBdLayout.AddRectangularGrid(item);
                                }
                            }
                        }
#endregion
                        // Redraw first, then reselect by the saved keys.
                        this.rectangularGridLayout_scanBdLayout.InvalidateDrawArea();
                        this.rectangularGridLayout_scanBdLayout.SetSelectedGridList(tamp);
                    }
                    // Chooses the view for the single screen and resets the mode to Cabinet.
                    TopologyTypeSelect(isComplexScreen);
                }
            }
        }
        #endregion
        /// <summary>
        /// Read-only from outside. The module enter and exit methods, TopologyTypeSelect and the
        /// module view's DisplayModeChangedEvent are what set it.
        /// </summary>
        public DisplayMode CurDisplayMode
        {
            get { return _curDisplayMode; }
        }

        /// <summary>
        /// Passes straight through to the module view. SetDisplayMode treats any value other than
        /// 16x16 as a custom size.
        /// </summary>
        public Size ModuleSize
        {
            get { return uC_Module_pixelSelect.ModuleSize; }
            set { this.uC_Module_pixelSelect.ModuleSize = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public NSCardType HWCardType
        {
            get { return _hwCardType; }
            // For NS cards the first two columns, sender and port, are hidden. The Columns.Count
            // check means that before InitFormControl has built the columns the value is only
            // stored, and the Load handler applies it.
            set
            {
                _hwCardType = value;
                if (dataGridView_scanBdInfo.Columns.Count > 2)
                {
                    if (_hwCardType == NSCardType.NS)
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

        public event DisplayModeChangedEventHandler DisplayModeChangedEvent;

        /// <summary>
        /// Forwards the sender it receives. The module view's handler passes this control as that
        /// sender.
        /// </summary>
        private void OnDisplayModeChanged(object sender, DisplayModeChangedEventArgs e)
        {
            if (DisplayModeChangedEvent != null)
            {
                DisplayModeChangedEvent(sender, e);
            }
        }

        public event SelSBAreaInfoChangedEventHandler SelSBAreaInfoChangedEvent;

        /// <summary>
        /// This control is raised as the sender whatever sender is passed in.
        /// </summary>
        private void OnSelSBAreaInfoChangedEvent(object sender, SelSBAreaInfoChangedEventArgs args)
        {
            if (SelSBAreaInfoChangedEvent != null)
            {
                SelSBAreaInfoChangedEvent(this, args);
            }
        }

        /// <summary>
        /// 模组组大小改变
        /// </summary>
        public event ModGroupSizeChangedEventHandler ModGroupSizeChanged;

        /// <summary>
        /// Re-raises the module view's group-size change to this control's subscribers.
        /// </summary>
        private void OnModuleGroupSizeChanged(object sender, ModGroupSizeChangedEventArgs e)
        {
            if (ModGroupSizeChanged != null)
            {
                ModGroupSizeChanged(sender, e);
            }
        }

        /// <summary>
        /// Raised for every grid double-click, before and regardless of the module-mode checks in
        /// the handler.
        /// </summary>
        public event RectangularGridMouseEventHandler GridMouseDoubleClick;

        /// <summary>
        /// 异形元素鼠标双击元素显示元素绑定信息，Event返回信息
        /// </summary>
        public event DataGridViewCellWithInfoEventHandler DataGridViewCellMouseDoubleClick;


        /// <summary>
        /// The current single-screen description. Several paths dereference it without a null
        /// check, including the fallback branch of PhysicalDisplayInfo and module exit in
        /// ScreenConnCorrect mode.
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// One-based clones of the complex boards. The grid double-click handler rebuilds this list
        /// and hands the same instance to its subscribers.
        /// </summary>
        private List<ScanBoardRegionInfo> _scanBoardRegions = new List<ScanBoardRegionInfo>();
        /// <summary>
        /// Collects complex boards from all combined screens before they are sorted and bound to
        /// the grid.
        /// </summary>
        private List<ScanBoardRegionInfo> _scanBoardRegionsForCombine = new List<ScanBoardRegionInfo>();
        private PhysicalDisplayInfo _physicalDisplayInfo = null;
        /// <summary>
        /// Cabinet means the selection is read from the layout or the data grid; Module means it is
        /// read from uC_Module_pixelSelect.
        /// </summary>
        private DisplayMode _curDisplayMode = DisplayMode.Cabinet;
        private NSCardType _hwCardType = NSCardType.Unknown;

        /// <summary>
        /// Feeds the data grid. Selected rows are mapped back by row Index into this source, so
        /// grid row order must match the list order.
        /// </summary>
        private BindingSource _dgvSource = new BindingSource();

        /// <summary>
        /// Header texts in column order. InitFormControl takes one entry per column it creates, and
        /// UpdateLanguage can overwrite and shift the entries.
        /// </summary>
        private string[] _scannerBdListHeadNames =
        {
            "发送卡序号", "输出口序号", "箱体ID", "接收卡序号", "起始X", "起始Y", "宽度", "高度"
        };
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// True while Ctrl is held down; the mouse-wheel zoom works only while it is set.
        /// </summary>
        private bool _isDoControl = false;
        /// <summary>
        /// When false, double-clicks still raise their events but no longer open the module view.
        /// </summary>
        private bool _isEableModPixelMode = true;

        /// <summary>
        /// Module size applied each time a double-click opens the module view; SetModuleValue
        /// changes it.
        /// </summary>
        private int _moduleW = MODILEWIDTH;
        private int _moduleH = MODILEHEIGHT;
        /// <summary>
        /// Controls how leaving the module view behaves: which view comes back, whether the
        /// parent's on-screen selection is disabled, and whether the selection event is raised.
        /// </summary>
        protected ScreenOperationMode _screenOperationMode = ScreenOperationMode.Unknown;
        /// <summary>
        /// Decides whether the ID column is created. It must be set before the Load handler runs
        /// InitFormControl, and it also decides whether UpdateLanguage shifts the headers.
        /// </summary>
        private bool _isUploadFactoryReadID = false;

        public UC_TopologySelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps this control and the module view in the same operation mode.
        /// </summary>
        public void SetScreenOperationMode(ScreenOperationMode screenOperationMode)
        {
            _screenOperationMode = screenOperationMode;
            this.uC_Module_pixelSelect.SetScreenOperationMode(screenOperationMode);
        }

        /// <summary>
        /// 模组起始X Y坐标及用户界面权限开关
        /// </summary>
        public void ModuleUISetting(bool isEnable)
        {
            // Forwards the enable switch to the module view.
            this.uC_Module_pixelSelect.ModuleUISetting(isEnable);
        }

        /// <summary>
        /// Stores the size for later double-clicks and applies it to the module view immediately.
        /// </summary>
        public void SetModuleValue(int w, int h)
        {
            _moduleW = w;
            _moduleH = h;
            uC_Module_pixelSelect.ModuleSize = new Size(w, h);
        }
        /// <summary>
        /// 获取所有扫描板的选中区域，按屏分组
        /// </summary>
        public bool GetAllSBSelectedAreaInfo(out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList)
        {
            // Combined-screen version. Returns false with a null dictionary when no
            // PhysicalDisplayInfo is set. Otherwise it builds, for each screen in the combination,
            // the list of selected board areas that fall on that screen, with positions relative
            // to that screen.
            sbSelectedAreaInfoList = null;
            if (_physicalDisplayInfo == null)
            {
                return false;
            }
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();
            foreach (OneScreenInfoOfSupperDisplay lefAboutResolutionRatio in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = lefAboutResolutionRatio.ScreenIndex;
                // The same two-step lookup as in the PhysicalDisplayInfo setter turns ScreenIndex
                // into the screen description.
                int findIndex = _physicalDisplayInfo.CurConfigLedInfoIndexDic[lefAboutResolutionRatio.CommPortName].FindIndex(a => a == index);
                ILEDDisplayInfo curLedDisplayInfo = _physicalDisplayInfo.LedInfoDic[lefAboutResolutionRatio.CommPortName][findIndex];
                Point curPos = curLedDisplayInfo.GetScreenPosition();
                LedScreenInfo curLefAboutResolutionRatio = new LedScreenInfo() { screen = lefAboutResolutionRatio, lEDDisplayInfo = curLedDisplayInfo };
                List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoListOfSingleScreen = new List<ScanBoardSelectedAreaInfo>();
                // One selection list from the shared layout is checked against every screen, and
                // each screen keeps only the parts that overlap its boards.
                var sgs = rectangularGridLayout_scanBdLayout.SelectedGrid;
                if (_curDisplayMode == DisplayMode.Cabinet)
                {
                    if (curLedDisplayInfo.Type == LEDDisplyType.Complex) //复杂异型屏
                    {
                        // Complex case: each selected row is cloned and shifted back to
                        // zero-based, then tested against this screen's rectangle in the
                        // combination. Example: with ScreenX=100 and a board at local X=150, the
                        // board intersects, and its point becomes 150-100=50 on the screen. The
                        // whole board from (0,0) is reported.
                        var selScreenRect = new Rectangle(lefAboutResolutionRatio.ScreenX, lefAboutResolutionRatio.ScreenY,
                            lefAboutResolutionRatio.ScreenWidth, lefAboutResolutionRatio.ScreenHeight); ;

                        foreach (DataGridViewRow selRow in dataGridView_scanBdInfo.SelectedRows)
                        {
                            var selSb =
                                (ScanBoardRegionInfo)((ScanBoardRegionInfo)_dgvSource[selRow.Index]).Clone();
                            selSb.SenderIndex--;
                            selSb.PortIndex--;
                            selSb.ConnectIndex--;
                            Point curScaPoint = new Point(selSb.X - curPos.X, selSb.Y - curPos.Y);
                            List<Rectangle> rects = new List<Rectangle>();
                            var scaRect = new Rectangle(curScaPoint.X, curScaPoint.Y, selSb.Width, selSb.Height);
                            if (!selScreenRect.IntersectsWith(scaRect))
                            {
                                continue ;
                            }
                            curScaPoint = new Point(curScaPoint.X - lefAboutResolutionRatio.ScreenX, curScaPoint.Y - lefAboutResolutionRatio.ScreenY);
                            scaRect = new Rectangle(0, 0, selSb.Width, selSb.Height);
                            rects.Add(scaRect);
                            sbSelectedAreaInfoListOfSingleScreen.Add(new ScanBoardSelectedAreaInfo(selSb, rects, curScaPoint));
                        }
                    }
                    else if (curLedDisplayInfo.Type == LEDDisplyType.TalreRex || curLedDisplayInfo.Type == LEDDisplyType.Simple) // 简单异型屏及标准矩形屏
                    {
                        // Simple and standard case: each real board is placed in combined
                        // coordinates, and every selected rectangle is intersected with it.
                        // Example: a board at local (0,0) on a screen at ScreenX=100 and 128 wide,
                        // with a selection at (150,10,200,50), overlaps at (150,10,78,50), which
                        // is reported in board coordinates as (50,10,78,50).
                        StandardLEDDisplayInfo ledItem = (StandardLEDDisplayInfo)curLedDisplayInfo;
                        for (int i = 0; i < ledItem.ScanBoardRows; i++)
                        {
                            for (int j = 0; j < ledItem.ScanBoardCols; j++)
                            {
                                var curSb = ledItem[j, i];
                                // Cells with sender 0xFF have no board and are left out of the
                                // overlap test.
                                if (curSb.SenderIndex == 0xFF)
                                {
                                    continue;
                                }
                                Point curSbPoint = new Point(curSb.X - curPos.X, curSb.Y - curPos.Y);
                                var curSbScreenRect = new Rectangle(curSbPoint.X + lefAboutResolutionRatio.ScreenX, curSbPoint.Y + lefAboutResolutionRatio.ScreenY, curSb.Width, curSb.Height);
                                foreach (var sb in sgs)
                                {
                                    var foreSbRect = sb.Region;
                                    if (!curSbScreenRect.IntersectsWith(foreSbRect))
                                    { continue; }
                                    curSbScreenRect.Intersect(foreSbRect);
                                    List<Rectangle> rects = new List<Rectangle>();
                                    rects.Add(new Rectangle(curSbScreenRect.X - curSbPoint.X - lefAboutResolutionRatio.ScreenX, curSbScreenRect.Y - curSbPoint.Y - lefAboutResolutionRatio.ScreenY, curSbScreenRect.Width, curSbScreenRect.Height));
                                    sbSelectedAreaInfoListOfSingleScreen.Add(new ScanBoardSelectedAreaInfo(curSb, rects, curSbPoint));
                                }
                            }
                        }
                    }
                }
                else // 模组模式
                {
                    // Module mode: the module view holds one board and its selected regions. A
                    // screen takes them only when its first board has the same sender and port, so
                    // the module selection goes to a single screen.
                    List<Rectangle> selectedRegion;
                    uC_Module_pixelSelect.GetSelectRegions(out selectedRegion);
                    var uctempsaInSelMod = uC_Module_pixelSelect.ScanBoardInfo;
                    //此处判断是否为当前屏的内容
                    if (curLedDisplayInfo[0].SenderIndex != uctempsaInSelMod.SenderIndex ||
                        curLedDisplayInfo[0].PortIndex != uctempsaInSelMod.PortIndex)
                    {
                        continue ;
                    }
                    ScanBoardSelectedAreaInfo selSb = new ScanBoardSelectedAreaInfo(uctempsaInSelMod,
                        selectedRegion, new Point(uctempsaInSelMod.X - curPos.X, uctempsaInSelMod.Y - curPos.Y));
                    sbSelectedAreaInfoListOfSingleScreen.Add(selSb);
                }
                // Only screens with at least one selected area get a key, so screens with nothing
                // selected do not appear in the dictionary.
                if (sbSelectedAreaInfoListOfSingleScreen != null && sbSelectedAreaInfoListOfSingleScreen.Count != 0)
                {
                    // Whether a second LedScreenInfo is merged into an existing entry depends on
                    // LedScreenInfo's equality, because a new key object is built for every
                    // screen.
                    if (!sbSelectedAreaInfoList.ContainsKey(curLefAboutResolutionRatio))
                        sbSelectedAreaInfoList.Add(curLefAboutResolutionRatio, sbSelectedAreaInfoListOfSingleScreen);
                    else
                        sbSelectedAreaInfoList[curLefAboutResolutionRatio].AddRange(sbSelectedAreaInfoListOfSingleScreen);
                }
            }
            // Returns true even when no screen had a selection and the dictionary is empty.
            return true;
        }
        
        /// <summary>
        /// 获取所有扫描板的选中区域
        /// </summary>
        public bool GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            // Single-screen version. Returns false with a null list when no LedDisplayInfo is set.
            // Otherwise it returns true, possibly with an empty list.
            sbSelectedAreaInfoList = null;
            if (_ledDisplayInfo == null)
            {
                return false;
            }
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            Point curPos = _ledDisplayInfo.GetScreenPosition();
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                // Complex screens report whole boards for the selected data-grid rows. Each is
                // shifted back to zero-based and placed relative to the screen origin.
                if (_ledDisplayInfo.Type == LEDDisplyType.Complex) //复杂异型屏
                {
                    foreach (DataGridViewRow selRow in dataGridView_scanBdInfo.SelectedRows)
                    {
                        var selSb =
                            (ScanBoardRegionInfo)((ScanBoardRegionInfo)_dgvSource[selRow.Index]).Clone();
                        selSb.SenderIndex--;
                        selSb.PortIndex--;
                        selSb.ConnectIndex--;
                        Point curScaPoint = new Point(selSb.X - curPos.X, selSb.Y - curPos.Y);
                        List<Rectangle> rects = new List<Rectangle>();
                        Rectangle scaRect = new Rectangle(0, 0, selSb.Width, selSb.Height);
                        rects.Add(scaRect);
                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(selSb, rects, curScaPoint));
                    }
                }
                else if (_ledDisplayInfo.Type == LEDDisplyType.TalreRex || _ledDisplayInfo.Type == LEDDisplyType.Simple) // 标准矩形屏
                {
                    // Rectangular screens report the zero-based clone stored in each selected
                    // rectangle's CustomObj, again as the whole board.
                    var sgs = rectangularGridLayout_scanBdLayout.SelectedGrid;
                    foreach (var sg in sgs)
                    {
                        var sb = (ScanBDAreaInfo)sg.CustomObj;
                        var curSbInfo = sb.ScanBDinfo;
                        Point curSbPoint = new Point(curSbInfo.X - curPos.X, curSbInfo.Y - curPos.Y);
                        List<Rectangle> rects = new List<Rectangle>();
                        rects.Add(new Rectangle(0, 0, curSbInfo.Width, curSbInfo.Height));
                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(curSbInfo, rects, curSbPoint));
                    }
                }
            }
            else // 模组模式
            {
                // In module mode the only entry is the module view's board with the pixel regions
                // selected there.
                List<Rectangle> selectedRegion;
                uC_Module_pixelSelect.GetSelectRegions(out selectedRegion);
                var selSb = uC_Module_pixelSelect.ScanBoardInfo;
                ScanBoardSelectedAreaInfo selectedSB = new ScanBoardSelectedAreaInfo(selSb,
                    selectedRegion, new Point(selSb.X - curPos.X, selSb.Y - curPos.Y));
                sbSelectedAreaInfoList.Add(selectedSB);
            }
            return true;
        }
        
        /// <summary>
        /// Returns the bounding area of the current single-screen selection in absolute
        /// coordinates: the board position plus each selected rectangle's offset. It returns false
        /// only when no LedDisplayInfo is set; an empty selection gives point (0,0) and size 0x0.
        /// </summary>
        public bool GetAllSBSelectedAreaCoordinate(out Point selectPoint, out Size selectSize)
        {
            selectPoint = new Point();
            selectSize = new Size();
            if (_ledDisplayInfo == null)
            {
                return false;
            }
            List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
            GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            var minX = 0;
            var minY = 0;
            var maxX = 0;
            var maxY = 0;
            var screenWidth1 = 0;
            var screenWidth2 = 0;
            var screenWidth3 = 0;
            var screenHeight1 = 0;
            var screenHeight2 = 0;
            var screenHeight3 = 0;
            var preWidth = 0;
            var preHeight = 0;
            var isChangePreScreenWidth = true;
            var pScaScreenPoint = new Point();
            var pScaScreenWidthHeight = new Size();
            foreach (var sca in sbSelectedAreaInfoList)
            {
                foreach (var rect in sca.SelectedRectInSB)
                {
                    pScaScreenPoint.X = sca.ScanBoardInfo.X + rect.X;
                    pScaScreenPoint.Y = sca.ScanBoardInfo.Y + rect.Y;
                    pScaScreenWidthHeight = new Size(rect.Width, rect.Height);
                    // The first rectangle seeds the running minimum and size. Every later
                    // rectangle is merged against the accumulated box.
                    if (isChangePreScreenWidth)
                    {
                        minX = pScaScreenPoint.X;
                        minY = pScaScreenPoint.Y;
                        pScaScreenWidthHeight.Width = rect.Width;
                        pScaScreenWidthHeight.Height = rect.Height;
                        preWidth = rect.Width;
                        preHeight = rect.Height;
                        isChangePreScreenWidth = false;
                        continue;
                    }
                    // The smaller start gets its own width: the accumulated width when it is the
                    // running minimum, otherwise the new rectangle's width. The larger start gets
                    // the other width, and the same is done for heights.
                    screenWidth1 = Math.Min(minX, pScaScreenPoint.X);
                    screenWidth2 = Math.Max(minX, pScaScreenPoint.X);
                    screenWidth3 = screenWidth1 == minX ? preWidth : pScaScreenWidthHeight.Width;
                    var screenWidth4 = screenWidth2 == minX ? preWidth : pScaScreenWidthHeight.Width;

                    screenHeight1 = Math.Min(minY, pScaScreenPoint.Y);
                    screenHeight2 = Math.Max(minY, pScaScreenPoint.Y);
                    screenHeight3 = screenHeight1 == minY ? preHeight : pScaScreenWidthHeight.Height;
                    var screenHeight4 = screenHeight2 == minY ? preHeight : pScaScreenWidthHeight.Height;
                    //x军相同
                    if (screenWidth1 == screenWidth2)
                    {
                        preWidth = Math.Max(preWidth, pScaScreenWidthHeight.Width);
                    }
                    else if (screenWidth1 + screenWidth3 <= screenWidth2)
                    {
                        preWidth = screenWidth2 + screenWidth4 - screenWidth1;
                    }
                    else if ((screenWidth1 + screenWidth3 > screenWidth2) && screenWidth1 + screenWidth3 <= screenWidth2 + screenWidth4)
                    {
                        preWidth = screenWidth2 + screenWidth4 - screenWidth1;
                    }
                    else if (screenWidth1 + screenWidth3 > screenWidth2 + screenWidth4)
                    {
                        preWidth = screenWidth3;
                    }
                    //y轴相同
                    if (screenHeight1 == screenHeight2)
                    {
                        preHeight = Math.Max(preHeight, pScaScreenWidthHeight.Height);
                    }
                    else if (screenHeight1 + screenHeight3 <= screenHeight2)
                    {
                        preHeight = screenHeight2 + screenHeight4 - screenHeight1;
                    }
                    else if ((screenHeight1 + screenHeight3 > screenHeight2) && (screenHeight1 + screenHeight3 <= screenHeight2 + screenHeight4))
                    {
                        preHeight = screenHeight2 + screenHeight4 - screenHeight1;
                    }
                    else if (screenHeight1 + screenHeight3 > screenHeight2 + screenHeight4)
                    {
                        preHeight = screenHeight3;
                    }
                    // The minimum is updated only after both extents have been merged, because the
                    // comparisons above still need the previous minimum.
                    minX = Math.Min(minX, pScaScreenPoint.X);
                    minY = Math.Min(minY, pScaScreenPoint.Y);
                }
            }
            selectPoint = new Point(minX, minY);
            selectSize = new Size(preWidth, preHeight);
            return true;
        }
        /// <summary>
        /// Gates every path into the module view: grid double-clicks and data-grid double-clicks.
        /// </summary>
        public void EnableModPixelMode(bool enable)
        {
            _isEableModPixelMode = enable;
        }

        public void EnablePixelMode(bool enable)
        {
            uC_Module_pixelSelect.EnablePixelMode(enable);
        }

        public void EnableMultMod(bool enable)
        {
            uC_Module_pixelSelect.EnableMultMod(enable);
        }

        /// <summary>
        /// Multi-selection is switched on or off in both cabinet views together, so the layout and
        /// the data grid behave the same.
        /// </summary>
        public void EnableMultScanBd(bool enable)
        {
            rectangularGridLayout_scanBdLayout.IsCanSelectMoreGrid = enable;
            dataGridView_scanBdInfo.MultiSelect = enable;
        }


        /// <summary>
        /// Looks up eight header texts. The key numbers do not match the array slots: keys 2 to 6
        /// fill slots 3 to 7, and key 7 fills slot 2. A missing key leaves the current text
        /// unchanged.
        /// </summary>
        public void UpdateLanguage(Hashtable hsLangTable)
        {
            _hsLangTable = hsLangTable;
            string tempString = "";
            if (CommonDef.GetLanguageString("scannerBdListHeadNames0", _hsLangTable, out tempString))
            { _scannerBdListHeadNames[0] = tempString; }
            if (CommonDef.GetLanguageString("scannerBdListHeadNames1", _hsLangTable, out tempString))
            { _scannerBdListHeadNames[1] = tempString; }
            if (CommonDef.GetLanguageString("scannerBdListHeadNames2", _hsLangTable, out tempString))
            { _scannerBdListHeadNames[3] = tempString; }
            if (CommonDef.GetLanguageString("scannerBdListHeadNames3", _hsLangTable, out tempString))
            { _scannerBdListHeadNames[4] = tempString; }
            if (CommonDef.GetLanguageString("scannerBdListHeadNames4", _hsLangTable, out tempString))
            { _scannerBdListHeadNames[5] = tempString; }
            if (CommonDef.GetLanguageString("scannerBdListHeadNames5", _hsLangTable, out tempString))
            { _scannerBdListHeadNames[6] = tempString; }
            if (CommonDef.GetLanguageString("scannerBdListHeadNames6", _hsLangTable, out tempString))
            { _scannerBdListHeadNames[7] = tempString; }
            if (CommonDef.GetLanguageString("scannerBdListHeadNames7", _hsLangTable, out tempString))
            { _scannerBdListHeadNames[2] = tempString; }
            // Without the ID column, every entry from slot 2 onward moves down one place, so slot
            // 2 takes the text of slot 3. The headers then line up with the seven columns that
            // exist, and the last slot keeps its old text.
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
            // Headers are assigned by column index. Before the columns exist the loop does
            // nothing, and only the array is changed for InitFormControl to read later.
            for (int i = 0; i < dataGridView_scanBdInfo.Columns.Count; i++)
            {
                dataGridView_scanBdInfo.Columns[i].HeaderText = _scannerBdListHeadNames[i];
            }
        }

        /// <summary>
        /// Restores a selection given from outside; a null or empty list does nothing. Module type
        /// selects the first board's key, opens the module view on the first rectangle of the first
        /// entry, and raises the mode and selection events on the way. Cabinet type selects every
        /// listed board's key and leaves the module view.
        /// </summary>
        public void SetDisplayMode(ScreenSelectType screenSelType, List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            if (sbSelectedAreaInfoList == null || sbSelectedAreaInfoList.Count == 0)
            {
                return;
            }
            ScanBoardRegionInfo sb = sbSelectedAreaInfoList[0].ScanBoardInfo;
            List<string> selKey = new List<string>();
            if (screenSelType == ScreenSelectType.Module)
            {
                selKey.Add(GetGridKey(sb));
                this.rectangularGridLayout_scanBdLayout.SetSelectedGridList(selKey);
                Rectangle selRect = sbSelectedAreaInfoList[0].SelectedRectInSB[0];
                EnterModulePixelMode(sb, DisplayMode.Module, selRect);
                var newModuleW = _moduleW;
                var newModuleH = _moduleH;
                // A ModuleSize that differs from 16x16 has been set explicitly, so it takes
                // precedence over the values stored by SetModuleValue.
                if (ModuleSize.Width != MODILEWIDTH || ModuleSize.Height != MODILEHEIGHT)
                {
                    newModuleW = ModuleSize.Width;
                    newModuleH = ModuleSize.Height;
                }
                uC_Module_pixelSelect.SetModuleValue(newModuleW, newModuleH);
            }
            else if (screenSelType == ScreenSelectType.Cabinet)
            {
                for (int i = 0; i < sbSelectedAreaInfoList.Count; i++)
                {
                    selKey.Add(GetGridKey(sbSelectedAreaInfoList[i].ScanBoardInfo));
                }
                this.rectangularGridLayout_scanBdLayout.SetSelectedGridList(selKey);
                ExitModulePixelMode();
            }
        }

        /// <summary>
        /// 保存上传工厂读到的ID
        /// </summary>
        public void SetFactoryReadID(bool isUploadFactoryReadID)
        {
            this._isUploadFactoryReadID = isUploadFactoryReadID;
        }

        /// <summary>
        /// Builds the columns in a fixed order, with curHeadIndex used both to pick the header text
        /// and to set DisplayIndex. The ID column is inserted third only when
        /// _isUploadFactoryReadID is set, so columns 0 and 1 are sender and port in both layouts.
        /// </summary>
        private void InitFormControl()
        {
            // 屏拓扑
            int curHeadIndex = 0;

            DataGridViewTextBoxColumn senderIndex = new DataGridViewTextBoxColumn();
            senderIndex.DataPropertyName = "SenderIndex";
            senderIndex.HeaderText = this._scannerBdListHeadNames[curHeadIndex];
            senderIndex.Name = "SenderIndex";
            // Per-column ReadOnly is false, but the grid's own ReadOnly is true, and that makes
            // every cell read-only for the user.
            senderIndex.ReadOnly = false;
            senderIndex.DisplayIndex = curHeadIndex++;
            senderIndex.Width = 90;
            this.dataGridView_scanBdInfo.Columns.Add(senderIndex);


            DataGridViewTextBoxColumn portIndex = new DataGridViewTextBoxColumn();
            portIndex.DataPropertyName = "PortIndex";
            portIndex.HeaderText = this._scannerBdListHeadNames[curHeadIndex];
            portIndex.Name = "PortIndex";
            portIndex.ReadOnly = false;
            portIndex.DisplayIndex = curHeadIndex++;
            portIndex.Width = 90;
            this.dataGridView_scanBdInfo.Columns.Add(portIndex);

            if (_isUploadFactoryReadID)
            {
                DataGridViewTextBoxColumn mrvID = new DataGridViewTextBoxColumn();
                mrvID.DataPropertyName = "MrvID";
                mrvID.HeaderText = this._scannerBdListHeadNames[curHeadIndex]; ;
                mrvID.Name = "ID";
                mrvID.ReadOnly = false;
                mrvID.DisplayIndex = curHeadIndex++;
                mrvID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                mrvID.Width = 90;
                this.dataGridView_scanBdInfo.Columns.Add(mrvID);
            }

            DataGridViewTextBoxColumn connendIndex = new DataGridViewTextBoxColumn();
            connendIndex.DataPropertyName = "ConnectIndex";
            connendIndex.HeaderText = this._scannerBdListHeadNames[curHeadIndex]; ;
            connendIndex.Name = "ConnectIndex";
            connendIndex.ReadOnly = false;
            connendIndex.DisplayIndex = curHeadIndex++;
            connendIndex.Width = 90;
            this.dataGridView_scanBdInfo.Columns.Add(connendIndex);

            DataGridViewTextBoxColumn x = new DataGridViewTextBoxColumn();
            x.DataPropertyName = "X";
            x.HeaderText = this._scannerBdListHeadNames[curHeadIndex]; ;
            x.Name = "X";
            x.ReadOnly = false;
            x.DisplayIndex = curHeadIndex++;
            x.Width = 50;
            this.dataGridView_scanBdInfo.Columns.Add(x);

            DataGridViewTextBoxColumn y = new DataGridViewTextBoxColumn();
            y.DataPropertyName = "Y";
            y.HeaderText = this._scannerBdListHeadNames[curHeadIndex]; ;
            y.Name = "Y";
            y.Width = 50;
            y.ReadOnly = false;
            y.DisplayIndex = curHeadIndex++;
            this.dataGridView_scanBdInfo.Columns.Add(y);

            DataGridViewTextBoxColumn width = new DataGridViewTextBoxColumn();
            width.DataPropertyName = "Width";
            width.HeaderText = this._scannerBdListHeadNames[curHeadIndex]; ;
            width.Name = "Width";
            width.ReadOnly = false;
            width.DisplayIndex = curHeadIndex++;
            width.Width = 50;
            this.dataGridView_scanBdInfo.Columns.Add(width);


            DataGridViewTextBoxColumn height = new DataGridViewTextBoxColumn();
            height.DataPropertyName = "Height";
            height.HeaderText = this._scannerBdListHeadNames[curHeadIndex]; ;
            height.Name = "Height";
            height.ReadOnly = false;
            height.DisplayIndex = curHeadIndex++;
            height.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            height.Width = 50;
            
            this.dataGridView_scanBdInfo.Columns.Add(height);

            // AutoGenerateColumns is turned off before the data source is set, so only the columns
            // built here appear for the bound board objects.
            dataGridView_scanBdInfo.AutoGenerateColumns = false;
            dataGridView_scanBdInfo.DataSource = _dgvSource;
        }

        /// <summary>
        /// Key for single-screen mode. Example: sender 0, port 1, connection 3 gives "0-1-3".
        /// </summary>
        private string GetGridKey(ScanBoardRegionInfo scanBdInfo)
        {
            string key = scanBdInfo.SenderIndex.ToString() + "-" +
                         scanBdInfo.PortIndex.ToString() + "-" + scanBdInfo.ConnectIndex.ToString();
            return key;
        }

        /// <summary>
        /// Key for combined mode. Example: port name "COM3" with the same board gives "COM3-0-1-3".
        /// </summary>
        private string GetGridKey(string comport, ScanBoardRegionInfo scanBdInfo)
        {
            string key = comport + "-" + scanBdInfo.SenderIndex.ToString() + "-" +
                         scanBdInfo.PortIndex.ToString() + "-" + scanBdInfo.ConnectIndex.ToString();
            return key;
        }

        #region 模组模式处理
        /// <summary>
        /// 进入模组模式
        /// </summary>
        private void EnterModulePixelMode(ScanBoardRegionInfo scanBDInfo, DisplayMode displayMode, Rectangle selRect)
        {
            // The board is handed to the module view and _curDisplayMode is set to Module before
            // any event is raised. Handlers, and GetAllSBSelectedAreaInfo below, therefore see
            // module mode and read the module view's selection.
            this.uC_Module_pixelSelect.ScanBoardInfo = scanBDInfo;
            uC_Module_pixelSelect.BringToFront();
            _curDisplayMode = DisplayMode.Module;
            Size sbsize = new Size(scanBDInfo.Width, scanBDInfo.Height);
            this.uC_Module_pixelSelect.SetDisplayMode(displayMode, sbsize);

            // Double-clicks pass an empty rectangle, so nothing is preselected. SetDisplayMode
            // passes a stored region so it is selected again.
            if (!selRect.IsEmpty)
            {
                this.uC_Module_pixelSelect.SetModulesSelected(selRect);
            }
            OnDisplayModeChanged(this, new DisplayModeChangedEventArgs(DisplayMode.Module));
            List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
            GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            // Because _curDisplayMode was just set to Module, this always resolves to
            // ScreenSelectType.Module here.
            ScreenSelectType screenSelType = ScreenSelectType.Cabinet;
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                screenSelType = ScreenSelectType.Cabinet;
            }
            else if (_curDisplayMode == DisplayMode.Module)
            {
                screenSelType = ScreenSelectType.Module;
            }
            OnSelSBAreaInfoChangedEvent(this,
                                        new SelSBAreaInfoChangedEventArgs(screenSelType, sbSelectedAreaInfoList));
            // The zoom panel belongs to the layout view, so it is hidden while the module view is
            // shown.
            panel_scale.Visible = false;
            uC_Module_pixelSelect.Visible = true;
        }
        /// <summary>
        /// 退出模组模式
        /// </summary>
        private void ExitModulePixelMode()
        {
            uC_Module_pixelSelect.Visible = false;
            // In ScreenRectCorrect mode the control three parents up must be a
            // UC_ScreenAreaAcquirer, because its on-screen selection is switched off here.
            if (_screenOperationMode == ScreenOperationMode.ScreenRectCorrect)
            {
                ((this.Parent.Parent.Parent) as UC_ScreenAreaAcquirer).SetSelectOnScreenEnabled(false);
            }
            _curDisplayMode = DisplayMode.Cabinet;
            // _ledDisplayInfo is read only in ScreenConnCorrect mode, where a complex screen
            // brings back the data grid; otherwise the layout and zoom panel come back.
            if (_screenOperationMode == ScreenOperationMode.ScreenConnCorrect && _ledDisplayInfo.Type == LEDDisplyType.Complex)
            {
                dataGridView_scanBdInfo.Visible = true;
            }
            else
            {
                rectangularGridLayout_scanBdLayout.Visible = true;
                panel_scale.Visible = true;
            }
            OnDisplayModeChanged(this, new DisplayModeChangedEventArgs(_curDisplayMode));
            List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList = null;
            // The selection is recomputed only in ScreenConnCorrect mode. In other modes
            // subscribers receive a null list.
            if (_screenOperationMode == ScreenOperationMode.ScreenConnCorrect)
            {
                GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            }
            ScreenSelectType screenSelType = ScreenSelectType.Cabinet;
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                screenSelType = ScreenSelectType.Cabinet;
            }
            else if (_curDisplayMode == DisplayMode.Module)
            {
                screenSelType = ScreenSelectType.Module;
            }
            // In ScreenRectCorrect mode no selection event is raised at all when the module view
            // is left.
            if (_screenOperationMode != ScreenOperationMode.ScreenRectCorrect)
            {
                OnSelSBAreaInfoChangedEvent(this,
                                            new SelSBAreaInfoChangedEventArgs(screenSelType, sbSelectedAreaInfoList));
            }
        }
        #endregion

        #region 拓扑显示与夹及缩放操作
        /// <summary>
        /// The scroll value is divided by 10. The designer range 1 to 15, starting at 10, gives
        /// scales from 0.1 to 1.5, starting at 1.0, shown with one decimal.
        /// </summary>
        private void ScrollBar_zoonScale_ValueChanged(object sender, EventArgs e)
        {
            float zoonScale = this.vScrollBar_zoonScale.Value / 10.0f;
            rectangularGridLayout_scanBdLayout.LengthForOnePixel = zoonScale;
            this.rectangularGridLayout_scanBdLayout.InvalidateDrawArea();
            this.label_zoonScale.Text = zoonScale.ToString("f1");
        }
        #endregion

        #region 根据屏的类型选择显示的区域
        /// <param name="isComplexScreen">是否为复杂异型屏</param>
        private void TopologyTypeSelect(bool isComplexScreen)
        {
            // Complex screens show only the data grid, and rectangular screens show the layout
            // with its zoom panel. Either way the mode falls back to Cabinet without hiding the
            // module view itself.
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
            _curDisplayMode = DisplayMode.Cabinet;
        }
        #endregion
        #region 控件事件处理
        /// <summary>
        /// Columns are built here, so _isUploadFactoryReadID must be set before the control loads.
        /// The NS check repeats the HWCardType setter for values assigned before the columns
        /// existed.
        /// </summary>
        private void UC_TopologySelect_Load(object sender, EventArgs e)
        {
            InitFormControl();
            if (_hwCardType == NSCardType.NS)
            {
                dataGridView_scanBdInfo.Columns[0].Visible = false;
                dataGridView_scanBdInfo.Columns[1].Visible = false;
            }
               
            // All three views are parented to this control and docked to fill it. Only the layout
            // starts visible.
            rectangularGridLayout_scanBdLayout.Parent = this;
            rectangularGridLayout_scanBdLayout.Dock = DockStyle.Fill;
            rectangularGridLayout_scanBdLayout.Visible = true;

            dataGridView_scanBdInfo.Parent = this;
            dataGridView_scanBdInfo.Dock = DockStyle.Fill;
            dataGridView_scanBdInfo.Visible = false;

            uC_Module_pixelSelect.Parent = this;
            uC_Module_pixelSelect.Dock = DockStyle.Fill;
            uC_Module_pixelSelect.Visible = false;
            MouseWheel += UC_TopologySelect_MouseWheel;
            KeyDown += UC_OneCombineScreen_KeyDown;
            KeyUp += UC_OneCombineScreen_KeyUp;
            
        }

        #region 控制缩放事件
        /// <summary>
        /// Zooms only while Ctrl is held and the cursor is inside the control. Wheel up lowers the
        /// value and wheel down raises it, within 5 to 15, so the wheel covers scales 0.5 to 1.5,
        /// while the scroll bar itself can go lower.
        /// </summary>
        public void UC_TopologySelect_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_isDoControl)
            {
                var startPoint = this.RectangleToScreen(this.ClientRectangle);
                if (startPoint.Contains(Cursor.Position))
                {
                    if (e.Delta > 0 && vScrollBar_zoonScale.Value > 5)
                    {
                        vScrollBar_zoonScale.Value -= 1;
                    }
                    else if (e.Delta < 0 && vScrollBar_zoonScale.Value < 15)
                    {
                        vScrollBar_zoonScale.Value += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl on any key press sets the flag for the wheel zoom.
        /// </summary>
        public void UC_OneCombineScreen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                _isDoControl = true;
            }
        }

        /// <summary>
        /// Releasing any key clears the flag, not only the Ctrl key.
        /// </summary>
        public void UC_OneCombineScreen_KeyUp(object sender, KeyEventArgs e)
        {
            _isDoControl = false;
        }
        #endregion


        /// <summary>
        /// 双击箱体进入模组模式
        /// </summary>
        private void rectangularGridLayout_scanBdLayout_GridMouseDoubleClick(object sender, RectangularGridMouseEventArgs e)
        {
            // The event is forwarded first, even when module mode is disabled or the click missed
            // a board.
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
            if (!(e.GridInfo.CustomObj is ScanBDAreaInfo))
            {
                return;
            }
            // The board comes from the clicked rectangle's CustomObj, so it is the zero-based
            // clone made when the layout was built.
            var info = ((ScanBDAreaInfo)e.GridInfo.CustomObj).ScanBDinfo;
            // The stored module size is reapplied on every double-click, which overrides any size
            // set on the module view since then.
            uC_Module_pixelSelect.SetModuleValue(_moduleW, _moduleH);
            EnterModulePixelMode(info, DisplayMode.Module, new Rectangle(0, 0, 0, 0));
        }

        private void dataGridView_scanBdInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DataGridViewCellMouseDoubleClick != null)
            {
                // With subscribers present, the list is rebuilt from _ledDisplayInfo, not from the
                // grid's rows, so a complex single screen must be set. Boards get the one-based
                // shift, and those without MrvIDObject get a new valid one whose UserModeID is
                // MrvID and whose GUID is fresh.
                var ledInfo = (ComplexLEDDisplayInfo)_ledDisplayInfo;
                _scanBoardRegions.Clear();
                int rowCount = ledInfo.ScanBoardRegionInfoList.Count;
                for (int row = 0; row < rowCount; row++)
                {
                    var sbinfo = (ScanBoardRegionInfo)ledInfo.ScanBoardRegionInfoList[row].Clone();
                    sbinfo.SenderIndex += 1;
                    sbinfo.PortIndex += 1;
                    sbinfo.ConnectIndex += 1;
                    if (sbinfo.MrvIDObject == null)
                    {
                        sbinfo.MrvIDObject = new Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo()
                        {
                            IsValid = true,
                            UserModeID = sbinfo.MrvID,
                            ScannerGUID = Guid.NewGuid()
                        };
                    }
                    _scanBoardRegions.Add(sbinfo);
                }
                // Subscribers receive the control's own list instance, which is cleared and
                // refilled on the next double-click or LedDisplayInfo assignment.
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
            // Header cells report index -1, so double-clicking a header raises the event above but
            // does not open the module view.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
            bool succ = GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            if (!succ || sbSelectedAreaInfoList == null || sbSelectedAreaInfoList.Count == 0)
            {
                return;
            }
            uC_Module_pixelSelect.SetModuleValue(_moduleW, _moduleH);
            // The first selected board is opened in the module view with no region preselected.
            EnterModulePixelMode(sbSelectedAreaInfoList[0].ScanBoardInfo, DisplayMode.Module, new Rectangle(0, 0, 0, 0));
        }

        private void uC_Module_pixelSelect_ExitEvent(object sender, EventArgs e)
        {
            ExitModulePixelMode();
        }

        /// <summary>
        /// Mirrors mode changes made inside the module view and re-raises them with this control as
        /// the sender.
        /// </summary>
        private void uC_Module_pixelSelect_DisplayModeChangedEvent(object sender, DisplayModeChangedEventArgs e)
        {
            _curDisplayMode = e.CurDisplayMode;
            OnDisplayModeChanged(this, new DisplayModeChangedEventArgs(this._curDisplayMode));
        }

        /// <summary>
        /// This handler is attached to the grid's Click event. It raises the selection event only
        /// when something is selected, and uses the constructor without a selection type.
        /// </summary>
        private void dataGridView_scanBdInfo_SelectionChanged(object sender, EventArgs e)
        {
            List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
            if (!GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList) || sbSelectedAreaInfoList.Count == 0)
            {
                return;
            }
            OnSelSBAreaInfoChangedEvent(this,
                                        new SelSBAreaInfoChangedEventArgs(sbSelectedAreaInfoList));
        }

        /// <summary>
        /// Raised on every layout selection change, including an empty selection, with the type
        /// taken from the current mode.
        /// </summary>
        private void rectangularGridLayout_scanBdLayout_GridSelectionChanged(object sender, EventArgs e)
        {
            List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
            GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            ScreenSelectType screenSelType = ScreenSelectType.Cabinet;
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                screenSelType = ScreenSelectType.Cabinet;
            }
            else if (_curDisplayMode == DisplayMode.Module)
            {
                screenSelType = ScreenSelectType.Module;
            }
            OnSelSBAreaInfoChangedEvent(this,
                                         new SelSBAreaInfoChangedEventArgs(screenSelType, sbSelectedAreaInfoList));
        }

        /// <summary>
        /// Pixel or module regions chosen in the module view are re-read through
        /// GetAllSBSelectedAreaInfo and forwarded as a new selection.
        /// </summary>
        private void uC_Module_pixelSelect_SelectedRegionsChangedEvent(object sender, SelectedRegionsChangedEventArgs args)
        {
            List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList;
            GetAllSBSelectedAreaInfo(out sbSelectedAreaInfoList);
            ScreenSelectType screenSelType = ScreenSelectType.Cabinet;
            if (_curDisplayMode == DisplayMode.Cabinet)
            {
                screenSelType = ScreenSelectType.Cabinet;
            }
            else if (_curDisplayMode == DisplayMode.Module)
            {
                screenSelType = ScreenSelectType.Module;
            }
            OnSelSBAreaInfoChangedEvent(this,
                                        new SelSBAreaInfoChangedEventArgs(screenSelType, sbSelectedAreaInfoList));
        }

        /// <summary>
        /// 单箱体设置时，通知父级
        /// </summary>
        private void uC_Module_pixelSelect_ModGroupSizeChanged(object sender, ModGroupSizeChangedEventArgs e)
        {
            this.OnModuleGroupSizeChanged(this, e);
        }

        /// <summary>
        /// Each change of visibility re-selects the view for the current screen type and resets the
        /// mode to Cabinet.
        /// </summary>
        private void UC_TopologySelect_VisibleChanged(object sender, EventArgs e)
        {
            if (_ledDisplayInfo != null)
            {
                if (_ledDisplayInfo.Type == LEDDisplyType.Complex)
                {
                    TopologyTypeSelect(true);
                }
                else
                {
                    TopologyTypeSelect(false);
                }
            }

        }

        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Child views. The data grid and the module view are reparented and docked by the Load
        /// handler, while panel_scale stays docked to the right.
        /// </summary>
        private scanBDInfoArea rectangularGridLayout_scanBdLayout;
        private DataGridView dataGridView_scanBdInfo;
        private Panel panel_scale;
        private Label label_zoonScale;
        private Label label_scaleInfo;
        private VScrollBar vScrollBar_zoonScale;
        private UC_ModulePixelSelect uC_Module_pixelSelect;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when one was created, then lets the base class dispose
        /// the child controls.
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
        /// Sets up the children: a read-only, full-row-select data grid whose Click event, not
        /// SelectionChanged, drives the selection handler; a zoom bar from 1 to 15 starting at 10;
        /// and a 16x16 module view. Controls added first sit on top, so the module view starts
        /// frontmost until Load hides it.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView_scanBdInfo = new DataGridView();
            this.panel_scale = new Panel();
            this.label_zoonScale = new Label();
            this.label_scaleInfo = new Label();
            this.vScrollBar_zoonScale = new VScrollBar();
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
            this.dataGridView_scanBdInfo.Location = new Point(205, 8);
            this.dataGridView_scanBdInfo.Name = "dataGridView_scanBdInfo";
            this.dataGridView_scanBdInfo.ReadOnly = true;
            this.dataGridView_scanBdInfo.RowTemplate.Height = 23;
            this.dataGridView_scanBdInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_scanBdInfo.Size = new Size(102, 44);
            this.dataGridView_scanBdInfo.TabIndex = 7;
            this.dataGridView_scanBdInfo.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_scanBdInfo_CellDoubleClick);
            this.dataGridView_scanBdInfo.Click += new EventHandler(this.dataGridView_scanBdInfo_SelectionChanged);
            // 
            // panel_scale
            // 
            this.panel_scale.BorderStyle = BorderStyle.FixedSingle;
            this.panel_scale.Controls.Add(this.label_zoonScale);
            this.panel_scale.Controls.Add(this.label_scaleInfo);
            this.panel_scale.Controls.Add(this.vScrollBar_zoonScale);
            this.panel_scale.Dock = DockStyle.Right;
            this.panel_scale.Location = new Point(335, 0);
            this.panel_scale.Name = "panel_scale";
            this.panel_scale.Size = new Size(84, 325);
            this.panel_scale.TabIndex = 10;
            // 
            // label_zoonScale
            // 
            this.label_zoonScale.AutoSize = true;
            this.label_zoonScale.Location = new Point(14, 163);
            this.label_zoonScale.Name = "label_zoonScale";
            this.label_zoonScale.Size = new Size(23, 12);
            this.label_zoonScale.TabIndex = 12;
            this.label_zoonScale.Text = "1.0";
            // 
            // label_scaleInfo
            // 
            this.label_scaleInfo.AutoEllipsis = true;
            this.label_scaleInfo.Location = new Point(2, 4);
            this.label_scaleInfo.Name = "label_scaleInfo";
            this.label_scaleInfo.Size = new Size(76, 20);
            this.label_scaleInfo.TabIndex = 11;
            this.label_scaleInfo.Text = "缩放率";
            // 
            // vScrollBar_zoonScale
            // 
            this.vScrollBar_zoonScale.LargeChange = 1;
            this.vScrollBar_zoonScale.Location = new Point(17, 29);
            this.vScrollBar_zoonScale.Maximum = 15;
            this.vScrollBar_zoonScale.Minimum = 1;
            this.vScrollBar_zoonScale.Name = "vScrollBar_zoonScale";
            this.vScrollBar_zoonScale.Size = new Size(17, 121);
            this.vScrollBar_zoonScale.TabIndex = 10;
            this.vScrollBar_zoonScale.Value = 10;
            this.vScrollBar_zoonScale.ValueChanged += new EventHandler(this.ScrollBar_zoonScale_ValueChanged);
            // 
            // uC_Module_pixelSelect
            // 
            this.uC_Module_pixelSelect.BackColor = Color.AliceBlue;
            this.uC_Module_pixelSelect.Location = new Point(28, 165);
            this.uC_Module_pixelSelect.ModuleSize = new Size(16, 16);
            this.uC_Module_pixelSelect.Name = "uC_Module_pixelSelect";
            this.uC_Module_pixelSelect.ScanBoardInfo = null;
            this.uC_Module_pixelSelect.ScreenOperationMode = ScreenOperationMode.Unknown;
            this.uC_Module_pixelSelect.Size = new Size(243, 110);
            this.uC_Module_pixelSelect.TabIndex = 11;
            this.uC_Module_pixelSelect.SelectedRegionsChangedEvent += new SelectedRegionsChangedEventHandler(this.uC_Module_pixelSelect_SelectedRegionsChangedEvent);
            this.uC_Module_pixelSelect.ExitEvent += new EventHandler(this.uC_Module_pixelSelect_ExitEvent);
            this.uC_Module_pixelSelect.DisplayModeChangedEvent += new DisplayModeChangedEventHandler(this.uC_Module_pixelSelect_DisplayModeChangedEvent);
            this.uC_Module_pixelSelect.ModGroupSizeChanged += new ModGroupSizeChangedEventHandler(this.uC_Module_pixelSelect_ModGroupSizeChanged);
            // 
            // rectangularGridLayout_scanBdLayout
            // 
            this.rectangularGridLayout_scanBdLayout.BackColor = Color.AliceBlue;
            this.rectangularGridLayout_scanBdLayout.GridDic = new Dictionary<string, RectangularGridInfo>();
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
            this.rectangularGridLayout_scanBdLayout.Location = new Point(28, 8);
            this.rectangularGridLayout_scanBdLayout.Margin = new Padding(4);
            this.rectangularGridLayout_scanBdLayout.Name = "rectangularGridLayout_scanBdLayout";
            this.rectangularGridLayout_scanBdLayout.SelectedZoneBorderWidthByMove = 3F;
            this.rectangularGridLayout_scanBdLayout.SelectedZoneColorByMove = Color.Red;
            this.rectangularGridLayout_scanBdLayout.Size = new Size(165, 143);
            this.rectangularGridLayout_scanBdLayout.TabIndex = 2;
            this.rectangularGridLayout_scanBdLayout.GridMouseDoubleClick += new RectangularGridMouseEventHandler(this.rectangularGridLayout_scanBdLayout_GridMouseDoubleClick);
            this.rectangularGridLayout_scanBdLayout.GridSelectionChanged += new EventHandler(this.rectangularGridLayout_scanBdLayout_GridSelectionChanged);
            // 
            // UC_TopologySelect
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.uC_Module_pixelSelect);
            this.Controls.Add(this.panel_scale);
            this.Controls.Add(this.dataGridView_scanBdInfo);
            this.Controls.Add(this.rectangularGridLayout_scanBdLayout);
            this.Name = "UC_TopologySelect";
            this.Size = new Size(419, 325);
            this.Load += new EventHandler(this.UC_TopologySelect_Load);
            this.VisibleChanged += new EventHandler(this.UC_TopologySelect_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_scanBdInfo)).EndInit();
            this.panel_scale.ResumeLayout(false);
            this.panel_scale.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
