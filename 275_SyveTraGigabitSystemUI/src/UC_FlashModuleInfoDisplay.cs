/*
 * Draws one LED display as a zoomable grid of rectangles in the embedded layout control. The cells
 * are default scan-board cells, per-module cells taken from each board's flash topology once
 * scan-board data has been set, and board outline cells, all keyed by address strings. The
 * constructor wraps the display in a one-entry screen description and, unless its type is ARG,
 * starts a build. Each build clears the grid, places the screen rectangles, adds cells and then
 * outlines, and raises a completion event that hides the progress indicator; a new SetDisplayInfo
 * call can stop a running build early. SBInfo results are merged into the cells on refresh.
 */
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Novc.Platform.DAL.Player.Access;
using ProgressControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_FlashModuleInfoDisplay : UserControl
    {
        #region 常量
        /// <summary>
        /// Lets ConfigScanBoardDisplay call AddRegionInfToGridUI through a delegate; Invoke on it
        /// runs the method synchronously on the current thread.
        /// </summary>
        private delegate void AddScanBdRegionInfToGridUIDelegate();

        #endregion

        #region 字段

        /// <summary>
        /// Raised with this control as sender each time the layout control reports a double-click
        /// on a cell; the event args are passed on unchanged.
        /// </summary>
        public event RectangularGridMouseEventHandler GridMouseDoubleClick;

        /// <summary>
        /// Copied from the placeholder panel's Visible flag at the end of the constructor and not
        /// assigned anywhere else, so it tells whether the display was shown as placeholder text
        /// instead of a grid.
        /// </summary>
        public bool IsVisableNoScreenInfo { get; private set; }

        /// <summary>
        /// Raised by the right-click menu item with a clone of the first selected board or module
        /// cell's monitor info; it is not raised when no such cell is selected.
        /// </summary>
        public event SelectedGridInfoEventHander SelectedGridInfoEvent = null;

        /// <summary>
        /// Raised on mouse down over a cell whose bind object is a ScanBoardGridBindObj with
        /// monitor info, carrying a one-item list that holds a clone of that info.
        /// </summary>
        public event SelectedGridInfoEventHander SelectChangeEvent = null;

        /// <summary>
        /// Pending monitor results keyed by the same strings as the grid cells.
        /// StatisticsFaultAndAlarmInfo copies validity, message and ID from a matching entry into
        /// the cell and then removes the entry, so each entry is applied once and cells without an
        /// entry keep their last values.
        /// </summary>
        public Dictionary<string, SBInfoAndMonitorInfo> SBInfo { get; set; } = new Dictionary<string, SBInfoAndMonitorInfo>();

        /// <summary>
        /// True from construction until the first build runs to completion; while it is set,
        /// AddCellInfo adds only default board cells even if scan-board data is present.
        /// </summary>
        private bool _isInit = false;
        /// <summary>
        /// Scan-board data with topology, set by SetDisplayInfo(ScanBdInfoAndTopList); while it is
        /// null, builds add only default board cells.
        /// </summary>
        private ScanBdInfoAndTopList _scanBdInfoAndTopList = null;
        /// <summary>
        /// The display passed to the constructor; GetAllSBSelectedAreaInfo uses its screen position
        /// to express selected boards relative to the screen.
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// Boards that have already produced module cells, kept across builds. SetTempInfoStandard
        /// merges them back into each port's board list, so boards read earlier still get module
        /// cells when a newer list lacks them or duplicates them.
        /// </summary>
        private List<ScanBdInfoAndTop> _alreadyReadInfo = new List<ScanBdInfoAndTop>();

        /// <summary>
        /// Raised at the end of a build that was not stopped early; the constructor subscribes the
        /// handler that stops and hides the progress indicator. The sender argument is
        /// EventArgs.Empty.
        /// </summary>
        public event EventHandler CompeleteConfigScanBoardDisplayEvent = null;

        /// <summary>
        /// Screen description that builds read. SetDisplayInfo replaces it with either a one-entry
        /// copy of the first non-null display or the combined-screen description as given.
        /// </summary>
        private PhysicalDisplayInfo _physicalScreenInfo = null;
        /// <summary>
        /// Per port, the drawing rectangle of each screen, filled by GetAllScreenLocationAndSize.
        /// Its list positions are also used as positions in the port's LedInfoDic list.
        /// </summary>
        private Dictionary<string, List<ScreenGridBindObj>> _curAllLedScreenRectDic = null;
        /// <summary>
        /// Set at the start of every SetDisplayInfo call and cleared when a build takes the lock;
        /// AddCellBoundary and RegionInfToGridUI check it once per port and return false when it is
        /// set, which ends the running build early.
        /// </summary>
        private bool _bConfigScanBoardAgain = false;
        /// <summary>
        /// Scratch clone of the board region currently being turned into cells; the cell helpers
        /// read its X, Y and address fields, and module bind objects keep a reference to it as
        /// ScanBordInfo.
        /// </summary>
        private ScanBoardRegionInfo _tempScanBoardInfo = null;

        #endregion

        /// <summary>
        /// str is the text the placeholder panel shows when no grid is built. The layout control is
        /// reconfigured and moved into the scrolling panel before any build starts.
        /// </summary>
        public UC_FlashModuleInfoDisplay(string selectedPortName, ILEDDisplayInfo ledDisplayInfo, string str = "")
        {
            // Creates the child controls that every later line uses, so it has to come first.
            InitializeComponent();
            // Builds a description with one port and one display from the arguments into
            // _physicalScreenInfo; SetDisplayInfo below reads it.
            CreatPhyScreenInfo(selectedPortName, ledDisplayInfo);
            // Set before the first build so that build adds default board cells only.
            this._isInit = true;
            //正常显示控件
            this._curAllLedScreenRectDic = new Dictionary<string, List<ScreenGridBindObj>>();
            // Overrides the designer values: multiple cells may now be selected, with Ctrl use
            // enabled.
            this.uC_StatusRectangleLayout_Draw.IsCanSelect = true;
            this.uC_StatusRectangleLayout_Draw.IsCtrlUse = true;
            this.uC_StatusRectangleLayout_Draw.IsCanSelectMoreGrid = true;
            this.uC_StatusRectangleLayout_Draw.Dock = DockStyle.Fill;

            this._ledDisplayInfo = ledDisplayInfo;
            // Stops and hides the progress indicator when a build completes; it is subscribed
            // before the first build starts below.
            this.CompeleteConfigScanBoardDisplayEvent += new EventHandler(MarsScreenMonitorDataViewer_CompeleteConfigScanBoardDisplayEvent);

            //添加扫描板UI
            this.panel_UICell.Controls.Add(this.uC_StatusRectangleLayout_Draw);
            // The designer added the layout control directly to this control; the Add above moves
            // it into panel_UICell, which fills the control and scrolls large grids.
            this.panel_UICell.Dock = DockStyle.Fill;
            this.panel_UICell.AutoScroll = true;
            if (this._physicalScreenInfo != null)
            {
                // ARG displays get the placeholder text filling the control and no zoom bar, and
                // no build is started for them here.
                if (ledDisplayInfo.Type == LEDDisplyType.ARG)
                {
                    this.uC_NoScreenInfo_noScreen.SetScreenInfo(str);
                    this.uC_NoScreenInfo_noScreen.Visible = true;
                    this.uC_NoScreenInfo_noScreen.Dock = DockStyle.Fill;
                    this.panel_scale.Visible = false;
                }
                else
                {
                    // Other display types hide the placeholder and build the grid at once;
                    // SetDisplayInfo replaces _physicalScreenInfo with a copy drawn from the
                    // description it is given.
                    this.uC_NoScreenInfo_noScreen.Visible = false;
                    //在屏灯组合 界面 不应该发送
                    SetDisplayInfo(this._physicalScreenInfo);

                }
            }
            else
            {
                // Without a screen description, the placeholder text fills the control and the
                // zoom bar is hidden.
                this.uC_NoScreenInfo_noScreen.SetScreenInfo(str);
                this.panel_scale.Visible = false;

                this.uC_NoScreenInfo_noScreen.Visible = true;
                uC_NoScreenInfo_noScreen.Dock = DockStyle.Fill;
            }

            // Recorded after whichever branch ran has set the placeholder's visibility.
            IsVisableNoScreenInfo = this.uC_NoScreenInfo_noScreen.Visible;
            this.Invalidate();
        }

        /// <summary>
        /// Replaces the zoom caption; a null or empty string leaves the current caption unchanged.
        /// </summary>
        public void UpdateLabelScaleInfo(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            this.label_scaleInfo.Text = str;
        }

        #region 生成物理屏信息

        /// <summary>
        /// 创建物理屏信息
        /// </summary>
        private void CreatPhyScreenInfo(string selectedPortName, ILEDDisplayInfo ledDisplayInfo)
        {
            // The description has one port, keyed by selectedPortName and holding only
            // ledDisplayInfo, plus a parallel index list whose single value 0 becomes that
            // display's screen index in SetScreenGridObj.
            _physicalScreenInfo = new PhysicalDisplayInfo();

            _physicalScreenInfo.LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            _physicalScreenInfo.LedInfoDic.Add(selectedPortName, new List<ILEDDisplayInfo>() { ledDisplayInfo });


            _physicalScreenInfo.CurConfigLedInfoIndexDic = new Dictionary<string, List<byte>>();
            _physicalScreenInfo.CurConfigLedInfoIndexDic.Add(selectedPortName, new List<byte>());
            _physicalScreenInfo.CurConfigLedInfoIndexDic[selectedPortName].Add(0);
        }

        #endregion 生成物理屏信息

        /// <summary>
        /// 刷新显示界面信息
        /// </summary>
        public void RefreshDisplayAndStatisticsInfo()
        {
            // Merges pending SBInfo results into the cell bind objects on the calling thread, then
            // redraws the grid through Invoke, which runs the redraw on the UI thread and waits
            // for it.
            this.StatisticsFaultAndAlarmInfo();

            this.Invoke(new Action(() =>
            {
                this.uC_StatusRectangleLayout_Draw.InvalidateDrawArea();

            }));
        }

        /// <summary>
        /// 统计故障和报警信息
        /// </summary>
        private void StatisticsFaultAndAlarmInfo()
        {
            // Walks every cell. Each CustomObj is cast to IGridBiningObject, and only scan-board
            // cells, identified by their Type, take part in the merge.
            foreach (var curKey in this.uC_StatusRectangleLayout_Draw.GridDic.Keys)
            {
                IGridBiningObject gridBindObj = (IGridBiningObject)this.uC_StatusRectangleLayout_Draw[curKey].CustomObj;
                if (gridBindObj.Type == GridType.ScanBoardGird)
                {
                    ScanBoardGridBindObj scanBoardGridBindObj = (ScanBoardGridBindObj)gridBindObj;
                    GetOneScanBoardStatisticsInfo(curKey, scanBoardGridBindObj.ScanBoardAndMonitorInfo);
                }
            }
        }

        /// <summary>
        /// 缓存当前扫描板监控信息
        /// </summary>
        /// <param name="key">扫描板地址</param>
        /// <param name="sbInfAndMonitInf">当前扫描板监控信息</param>
        private void GetOneScanBoardStatisticsInfo(string key, SBInfoAndMonitorInfo sbInfAndMonitInf)
        {
            // Only a key already present in SBInfo changes the cell. The values are read from a
            // clone of the entry, and the entry is then removed so the next refresh does not apply
            // it again.
            if (SBInfo.ContainsKey(key))
            {
                SBInfoAndMonitorInfo info = (SBInfoAndMonitorInfo)SBInfo[key].Clone();
                sbInfAndMonitInf.MonitorData.IsValid = info.MonitorData.IsValid;
                sbInfAndMonitInf.MonitorData.ModuleMsg = info.MonitorData.ModuleMsg;
                sbInfAndMonitInf.MonitorData.ID = info.MonitorData.ID;
                this.SBInfo.Remove(key);
            }
        }

        /// <summary>
        /// 设置显示状态
        /// </summary>
        /// <param name="scanBdInfoAndTopDic">当前连接上扫描板信息</param>
        public void SetDisplayInfo(ScanBdInfoAndTopList scanBdInfoAndTopDic)
        {
            // Stores the board list and rebuilds from the current screen description. Once a
            // completed build has cleared _isInit, standard screens get module cells from this
            // list.
            this._scanBdInfoAndTopList = scanBdInfoAndTopDic;
            this.SetDisplayInfo(this._physicalScreenInfo);
        }


        #region 添加扫描板显示区域信息

        #region 添加物理屏显示区域信息

        /// <summary>
        /// 设置添加扫描板信息
        /// </summary>
        /// <param name="physicalScreenInfo">物理屏信息</param>
        public void SetDisplayInfo(PhysicalDisplayInfo physicalScreenInfo)
        {
            // Raising the flag first makes any build that is running stop at its next per-port
            // check; ConfigScanBoardDisplay clears it again once this call's own build holds the
            // lock.
            this._bConfigScanBoardAgain = true;
            // A fresh, empty description replaces the old one. The argument keeps its own
            // reference, so the copy below reads from it; when the constructor passes
            // _physicalScreenInfo itself, the old object becomes the source.
            this._physicalScreenInfo = new PhysicalDisplayInfo();
            // Blocks the calling thread for 100 ms before the new description is filled in.
            Thread.Sleep(100);
            // Without combination data, or with a screen count of zero, only the first non-null
            // display is kept; otherwise the given description is used as it is, with every port.
            if (physicalScreenInfo.ScreenCombineInfo == null || physicalScreenInfo.ScreenCombineInfo.ScreenCount == 0)//图层只有一个，或未下发屏组合信息
            {
                InitPhysicalScreenInfo(physicalScreenInfo);
            }
            else
            {
                lock (_curScreenInfoChangedObj)
                {
                    this._physicalScreenInfo = physicalScreenInfo;
                }
            }
            // Rebuilds the grid from the new description on the calling thread.
            ConfigScanBoardDisplay();
        }

        /// <summary>
        /// Scans ports in dictionary order and, within each port, displays from index 0, and copies
        /// the first non-null one. If every entry is null or the dictionary is empty,
        /// _physicalScreenInfo stays the empty description the caller just set.
        /// </summary>
        private void InitPhysicalScreenInfo(PhysicalDisplayInfo physicalScreenInfo)
        {
            bool isBreak = false;
            //遍历dictionary直到查询到一个有效的灯板中断
            foreach (var key in physicalScreenInfo.LedInfoDic.Keys)
            {
                for (byte curr = 0; curr < physicalScreenInfo.LedInfoDic[key].Count; curr++)
                {
                    if (physicalScreenInfo.LedInfoDic[key][curr] == null)
                        continue;
                    // curr is a byte, passed on as an int index into both lists of the source
                    // description.
                    SetPhysicalScreenInfo(key, curr, physicalScreenInfo);
                    isBreak = true;
                    break;
                }
                if (isBreak)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds _physicalScreenInfo to hold one port with one display: the source's display at
        /// curr and the configured screen index at the same position, so the two lists keep the
        /// same length. ScreenCombineInfo is set to null so later layout treats the result as a
        /// single screen.
        /// </summary>
        private void SetPhysicalScreenInfo(string key, int curr, PhysicalDisplayInfo physicalScreenInfo)
        {
            lock (_curScreenInfoChangedObj)
            {
                // A new description may lack both dictionaries, so they are created together. When
                // LedInfoDic exists, both are cleared, which relies on CurConfigLedInfoIndexDic
                // existing alongside it.
                if (_physicalScreenInfo.LedInfoDic == null)
                {
                    _physicalScreenInfo.LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    _physicalScreenInfo.CurConfigLedInfoIndexDic = new Dictionary<string, List<byte>>();
                }
                else
                {
                    _physicalScreenInfo.LedInfoDic.Clear();
                    _physicalScreenInfo.CurConfigLedInfoIndexDic.Clear();
                }
                _physicalScreenInfo.LedInfoDic.Add(key, new List<ILEDDisplayInfo>());
                _physicalScreenInfo.LedInfoDic[key].Add(physicalScreenInfo.LedInfoDic[key][curr]);
                _physicalScreenInfo.CurConfigLedInfoIndexDic.Add(key, new List<byte>());
                _physicalScreenInfo.CurConfigLedInfoIndexDic[key].Add(physicalScreenInfo.CurConfigLedInfoIndexDic[key][curr]);
                _physicalScreenInfo.ScreenCombineInfo = null;
            }
        }

        #endregion

        #region 为灯板显示区域添加扫描板

        /// <summary>
        /// Runs one build while holding _configCurScreenObj, so builds from several callers run one
        /// after another. The progress indicator shown here is hidden only by the completion
        /// handler.
        /// </summary>
        private void ConfigScanBoardDisplay()
        {
            lock (_configCurScreenObj)
            {
                // Cleared under the lock so this build is not stopped by the flag its own
                // SetDisplayInfo call raised; a later call that raises the flag again stops this
                // build.
                _bConfigScanBoardAgain = false;
                //添加进度条
                this._indicator.Size = new Size(this.uC_StatusRectangleLayout_Draw.Width / 4, this.uC_StatusRectangleLayout_Draw.Height / 4);
                this._indicator.Parent = this.uC_StatusRectangleLayout_Draw;
                this._indicator.Show();
                //根据灯板UI大小设置进度控件显示位置
                this._indicator.Location = new Point((this.uC_StatusRectangleLayout_Draw.Width - this._indicator.Width) / 2, (this.uC_StatusRectangleLayout_Draw.Height - this._indicator.Height) / 2);
                this._indicator.BringToFront();
                this._indicator.Start();
                // Runs before screen layout and cell adding, so every cell of this build is added
                // after it.
                this.uC_StatusRectangleLayout_Draw.ClearAllRectangularGrid();
                // Must run before any cell is added, because every cell position uses the screen
                // rectangles it stores in _curAllLedScreenRectDic.
                GetAllScreenLocationAndSize();
                AddScanBdRegionInfToGridUIDelegate dele = new AddScanBdRegionInfToGridUIDelegate(AddRegionInfToGridUI);
                dele.Invoke();
            }
        }


        /// <summary>
        /// 计算所有物理屏的X方向和Y方向的偏移量和宽度和高度
        /// </summary>
        /// <returns></returns>
        private void GetAllScreenLocationAndSize()
        {
            // Cleared on each call so screens from a previous description do not remain.
            _curAllLedScreenRectDic.Clear();
            if (_physicalScreenInfo == null || _physicalScreenInfo.LedInfoDic == null || _physicalScreenInfo.LedInfoDic.Count <= 0)
            {
                return;
            }
            // First pass: SetScreenGridObj places one rectangle per non-null display. Ports whose
            // display list is null get no entry.
            foreach (var commPort in _physicalScreenInfo.LedInfoDic.Keys)
            {
                if (_physicalScreenInfo.LedInfoDic[commPort] == null)
                {
                    continue;
                }
                this._curAllLedScreenRectDic.Add(commPort, new List<ScreenGridBindObj>());
                for (int curAllLed = 0; curAllLed < _physicalScreenInfo.LedInfoDic[commPort].Count; curAllLed++)
                {
                    //set cur screen index
                    SetScreenGridObj(commPort, curAllLed);
                }
            }
            if (this._curAllLedScreenRectDic.Count <= 0)
            {
                return;
            }

            // Second pass: where a display's current size differs from its rectangle, the
            // rectangle takes the new size, and other screens past its old right or bottom edge
            // shift by the growth. Example: a screen at (0, 0) sized 100 by 50 that is now 120 by
            // 60 gives offsets 20 and 10, so a screen at X 100 moves to X 120 and one at (0, 50)
            // moves to Y 60.
            foreach (var commPort in this._curAllLedScreenRectDic.Keys)
            {
                for (int curr = 0; curr < this._curAllLedScreenRectDic[commPort].Count; curr++)
                {
                    if (this._physicalScreenInfo.LedInfoDic[commPort][curr] == null)
                    {
                        continue;
                    }
                    Size size = _physicalScreenInfo.LedInfoDic[commPort][curr].GetScreenSize();
                    // Single-screen rectangles take their size from GetScreenSize in
                    // SetScreenGridObj, so a mismatch here comes from the sizes in the combination
                    // data.
                    if (size.Width == _curAllLedScreenRectDic[commPort][curr].ScreenRect.Width && size.Height == _curAllLedScreenRectDic[commPort][curr].ScreenRect.Height)
                        continue;
                    //当前屏增加的宽度和高度
                    int nOffsetX = size.Width - this._curAllLedScreenRectDic[commPort][curr].ScreenRect.Width;
                    int nOffsetY = size.Height - this._curAllLedScreenRectDic[commPort][curr].ScreenRect.Height;

                    //当前物理屏的右边和底部坐标
                    int baseScreenRight = this._curAllLedScreenRectDic[commPort][curr].ScreenRect.Width + this._curAllLedScreenRectDic[commPort][curr].ScreenRect.X;
                    int baseScreenBottom = this._curAllLedScreenRectDic[commPort][curr].ScreenRect.Height + this._curAllLedScreenRectDic[commPort][curr].ScreenRect.Y;

                    this._curAllLedScreenRectDic[commPort][curr].ScreenRect.Width = size.Width;
                    this._curAllLedScreenRectDic[commPort][curr].ScreenRect.Height = size.Height;

                    //获取当前物理屏基础之上的屏信息，判断屏位置是否冲突，如果有就调整
                    SetScreenRect(commPort, curr, nOffsetX, nOffsetY, baseScreenRight, baseScreenBottom);
                }
            }
        }

        /// <summary>
        /// Shifts every screen except the base one. A screen starting at or right of the base's old
        /// right edge moves right by nOffsetX and is not tested further; otherwise, one starting at
        /// or below the old bottom edge moves down by nOffsetY. The offsets are negative when a
        /// screen shrank, and ScreenRect is updated in place.
        /// </summary>
        private void SetScreenRect(string baseCommPort, int baseComPCurr, int nOffsetX, int nOffsetY,
            int nBaseScreenRight, int nBaseScreenBottom)
        {
            foreach (var commPort in this._curAllLedScreenRectDic.Keys)
            {
                for (int curr = 0; curr < this._curAllLedScreenRectDic[commPort].Count; curr++)
                {
                    if (commPort == baseCommPort && baseComPCurr == curr)
                        continue;
                    //水平方向位置向后偏移
                    if (this._curAllLedScreenRectDic[commPort][curr].ScreenRect.X >= nBaseScreenRight)
                    {
                        this._curAllLedScreenRectDic[commPort][curr].ScreenRect.X += nOffsetX;
                        continue;
                    }

                    //垂直方向位置向后偏移
                    if (this._curAllLedScreenRectDic[commPort][curr].ScreenRect.Y >= nBaseScreenBottom)
                    {
                        this._curAllLedScreenRectDic[commPort][curr].ScreenRect.Y += nOffsetY;
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Typed views of the display being processed, set under _curScreenInfoChangedObj just
        /// before the Add helpers that read them run.
        /// </summary>
        private SimpleLEDDisplayInfo _simpleScreenInfo = null;
        private StandardLEDDisplayInfo _standardScreenInfo = null;
        private ComplexLEDDisplayInfo _complexLEDDisplayInfo = null;
        /// <summary>
        /// Serializes whole builds in ConfigScanBoardDisplay.
        /// </summary>
        private readonly object _configCurScreenObj = new object();
        /// <summary>
        /// Held while the cells for one screen or port are added.
        /// </summary>
        private readonly object _addScanBoardObj = new object();
        /// <summary>
        /// Held while _physicalScreenInfo or the typed screen fields are swapped.
        /// </summary>
        private readonly object _curScreenInfoChangedObj = new object();
        /// <summary>
        /// Progress animation placed over the layout control during a build; it is created once and
        /// reused.
        /// </summary>
        private ProgressIndicator _indicator = new ProgressIndicator();
        /// <summary>
        /// 设置当前物理屏灯板坐标和宽高
        /// </summary>
        /// <param name="commPort">屏体数据接口</param>
        /// <param name="i">索引</param>
        private void SetScreenGridObj(string commPort, int i)
        {
            // The configured index at position i is stored as ScreenIndex and, for combined
            // screens, is also the value matched against the combination entries.
            byte curIndex = _physicalScreenInfo.CurConfigLedInfoIndexDic[commPort][i];
            //单屏调整
            if (_physicalScreenInfo.ScreenCombineInfo == null)
            {
                // Single screen: the rectangle sits at the origin with the display's own size, and
                // a null display adds nothing to the port's list.
                if (_physicalScreenInfo.LedInfoDic[commPort][i] == null)
                {
                    return;
                }

                ScreenGridBindObj screenGridBindObj = new ScreenGridBindObj();
                screenGridBindObj.CommPortName = commPort;
                screenGridBindObj.ScreenIndex = curIndex;

                Size size = _physicalScreenInfo.LedInfoDic[commPort][i].GetScreenSize();
                screenGridBindObj.ScreenRect = new Rectangle(0, 0, size.Width, size.Height);

                _curAllLedScreenRectDic[commPort].Add(screenGridBindObj);
                return;
            }
            //屏组合
            for (byte j = 0; j < _physicalScreenInfo.ScreenCombineInfo.ScreenCount; j++)
            {
                // Combined screens: the first combination entry with the same port name and screen
                // index supplies position and size. Null entries are skipped, and if no entry
                // matches, the port's list gets no rectangle for this display.
                if (_physicalScreenInfo.ScreenCombineInfo[j] == null)
                {
                    continue;
                }
                if (commPort == _physicalScreenInfo.ScreenCombineInfo[j].CommPortName && curIndex == _physicalScreenInfo.ScreenCombineInfo[j].ScreenIndex)
                {
                    ScreenGridBindObj screenGridBindObj = new ScreenGridBindObj();
                    screenGridBindObj.CommPortName = commPort;
                    screenGridBindObj.ScreenIndex = curIndex;
                    screenGridBindObj.ScreenRect = new Rectangle(
                        _physicalScreenInfo.ScreenCombineInfo[j].ScreenX, _physicalScreenInfo.ScreenCombineInfo[j].ScreenY,
                        _physicalScreenInfo.ScreenCombineInfo[j].ScreenWidth,
                        _physicalScreenInfo.ScreenCombineInfo[j].ScreenHeight);
                    _curAllLedScreenRectDic[commPort].Add(screenGridBindObj);
                    break;
                }
            }
        }


        #region 添加灯板显示单元格

        /// <summary>
        /// 将灯板信息添加到灯板显示界面
        /// </summary>
        private void AddRegionInfToGridUI()
        {

            try
            {
                // A false result, from a rebuild request, returns before the completion event. In
                // that case the progress indicator is not stopped here and _isInit stays set.
                if (!AddCellInfo())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // An exception while adding cells is logged, and the build still goes on to the
                // outline stage.
                SystemLogCtrl.Error(e.Message);
            }

            try
            {
                // The outline stage runs after the cell stage, and AddOneRectangleInfo keeps the
                // first cell added under a key, so an outline never replaces an earlier cell that
                // has the same key.
                if (!AddCellBoundary())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // An exception here is logged, and the build is still reported complete.
                SystemLogCtrl.Error(e.Message);

            }
            // Reached only when neither stage was stopped by a rebuild request; clearing _isInit
            // lets the next build use the scan-board data.
            this.BeginNotifyAddGridComplate();
            this._isInit = false;
        }

        /// <summary>
        /// 边框无所谓添加没有完成都没有关系
        /// </summary>
        private bool AddCellBoundary()
        {
            // The rebuild flag is checked once per port, before that port's outlines are added;
            // outlines already added stay in the grid.
            foreach (string commPort in this._curAllLedScreenRectDic.Keys)
            {
                if (_bConfigScanBoardAgain)
                {
                    return false;
                }
                AddCellBoundaryCore(commPort);
            }
            return true;
        }

        private void AddCellBoundaryCore(string commPort)
        {
            // Iterates the port's screen rectangles and reads the display at the same position in
            // LedInfoDic; null displays are skipped.
            for (int curAllLed = 0; curAllLed < this._curAllLedScreenRectDic[commPort].Count; curAllLed++)
            {
                if (this._physicalScreenInfo.LedInfoDic[commPort][curAllLed] == null)
                {
                    continue;
                }
                // GetScreenPosition gives the display's origin, which the helpers subtract from
                // region coordinates so cells are placed relative to screenRect.
                Point screenOffset = this._physicalScreenInfo.LedInfoDic[commPort][curAllLed].GetScreenPosition();
                Rectangle screenRect = this._curAllLedScreenRectDic[commPort][curAllLed].ScreenRect;

                AddCellByScreenType(commPort, curAllLed, screenRect, screenOffset);
            }
        }

        /// <summary>
        /// Picks the outline helper by display type and first stores the typed display in the
        /// matching field, because each helper reads that field rather than a parameter. Types
        /// other than Simple, Standard and ARG get no outlines.
        /// </summary>
        private void AddCellByScreenType(string commPort, int curAllLed, Rectangle screenRect, Point screenOffset)
        {
            if (this._physicalScreenInfo.LedInfoDic[commPort][curAllLed].Type == LEDDisplyType.Simple)
            {
                lock (_curScreenInfoChangedObj)
                {
                    this._simpleScreenInfo = (SimpleLEDDisplayInfo)this._physicalScreenInfo.LedInfoDic[commPort][curAllLed];
                }
                lock (_addScanBoardObj)
                {
                    AddCellByScreenSimple(commPort, curAllLed, screenRect, screenOffset);
                }
            }
            else if (this._physicalScreenInfo.LedInfoDic[commPort][curAllLed].Type == LEDDisplyType.Standard)
            {
                lock (_curScreenInfoChangedObj)
                {
                    this._standardScreenInfo = (StandardLEDDisplayInfo)this._physicalScreenInfo.LedInfoDic[commPort][curAllLed];
                }

                lock (_addScanBoardObj)
                {
                    AddCellByScreenStandard(commPort, screenRect, screenOffset);
                }

            }
            else if (this._physicalScreenInfo.LedInfoDic[commPort][curAllLed].Type == LEDDisplyType.ARG)
            {
                lock (_curScreenInfoChangedObj)
                {
                    this._complexLEDDisplayInfo = (ComplexLEDDisplayInfo)this._physicalScreenInfo.LedInfoDic[commPort][curAllLed];
                }
                lock (_addScanBoardObj)
                {
                    AddCellByScreenComplexType(commPort, screenRect, screenOffset);
                }
            }
        }

        /// <summary>
        /// Adds one outline per region of an ARG display, keyed by port plus the region's sender,
        /// port and connect indices. Positions move from display coordinates to layout coordinates:
        /// a region at X 256, on a display positioned at X 128 whose screen rectangle starts at X
        /// 0, is drawn at X 128.
        /// </summary>
        private void AddCellByScreenComplexType(string commPort, Rectangle screenRect, Point screenOffset)
        {
            byte curr = 0;
            foreach (var contentInfo in this._complexLEDDisplayInfo.ScanBoardRegionInfoList)
            {
                ScreenGridBindObj screenGridBindObj = new ScreenGridBindObj();
                screenGridBindObj.ScreenIsValid = true;
                // The position comes from the display's indexer at curr and the key from the
                // enumerated entry. curr is advanced before the skip test below, so it counts
                // every entry, skipped or not.
                this._tempScanBoardInfo = (ScanBoardRegionInfo)this._complexLEDDisplayInfo[curr].Clone();
                string sct = commPort + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + contentInfo.SenderIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + contentInfo.PortIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + contentInfo.ConnectIndex;

                Rectangle rect = new Rectangle(
                    _tempScanBoardInfo.X - screenOffset.X + screenRect.X,
                    _tempScanBoardInfo.Y - screenOffset.Y + screenRect.Y,
                   _tempScanBoardInfo.Width, _tempScanBoardInfo.Height);

                screenGridBindObj.CommPortName = commPort;
                screenGridBindObj.ScreenIndex = curr++;
                screenGridBindObj.ScreenRect = rect;
                // Regions whose SenderIndex is 255 get no cell, although the counter has already
                // moved on.
                if (contentInfo.SenderIndex == 255)
                {
                    continue;
                }
                AddOneRectangleInfo(rect, sct, screenGridBindObj);
            }
        }

        /// <summary>
        /// 标准屏灯板添加单元格-根据虚连接处理方式区分
        /// </summary>
        /// <param name="commPort">通讯口</param>
        /// <param name="screenRect">屏长宽和位置</param>
        /// <param name="screenOffset">灯板位置</param>
        private void AddCellByScreenStandard(string commPort, Rectangle screenRect, Point screenOffset)
        {
            // Follows the same scheme as the ARG outlines, using ScannerRegionList and the
            // standard display's indexer. curr is a byte, so in unchecked arithmetic it wraps to 0
            // after 255.
            byte curr = 0;
            foreach (var contentInfo in _standardScreenInfo.ScannerRegionList)
            {
                ScreenGridBindObj screenGridBindObj = new ScreenGridBindObj();
                screenGridBindObj.ScreenIsValid = true;

                this._tempScanBoardInfo = (ScanBoardRegionInfo)this._standardScreenInfo[curr].Clone();
                string sct = commPort + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + contentInfo.SenderIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + contentInfo.PortIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + contentInfo.ConnectIndex;

                Rectangle rect = new Rectangle(
                   _tempScanBoardInfo.X - screenOffset.X + screenRect.X,
                   _tempScanBoardInfo.Y - screenOffset.Y + screenRect.Y,
                   _tempScanBoardInfo.Width, _tempScanBoardInfo.Height);

                screenGridBindObj.CommPortName = commPort;
                screenGridBindObj.ScreenIndex = curr++; ;
                screenGridBindObj.ScreenRect = rect;
                if (contentInfo.SenderIndex == 255)
                {
                    continue;
                }
                AddOneRectangleInfo(rect, sct, screenGridBindObj);

            }
        }
        /// <summary>
        /// 简单屏灯板添加单元格
        /// </summary>
        /// <param name="commPort">通讯口</param>
        /// <param name="curAllLed">索引</param>
        /// <param name="screenRect">屏长宽和位置</param>
        /// <param name="screenOffset">灯板位置</param>
        private void AddCellByScreenSimple(string commPort, int curAllLed, Rectangle screenRect, Point screenOffset)
        {
            // Walks the board grid row by row and skips empty grid positions. Keys use the
            // display's position in the port, the row and the column instead of sender indices,
            // and ScreenIndex holds the column.
            for (int curRowByScreen = 0; curRowByScreen < this._simpleScreenInfo.ScanBdRows; curRowByScreen++)
            {
                for (int curColByScreen = 0; curColByScreen < this._simpleScreenInfo.ScanBdCols; curColByScreen++)
                {
                    if (this._simpleScreenInfo[curColByScreen, curRowByScreen] == null)
                    {
                        continue;
                    }
                    ScreenGridBindObj screenGridBindObj = new ScreenGridBindObj();
                    screenGridBindObj.ScreenIsValid = true;


                    this._tempScanBoardInfo = (ScanBoardRegionInfo)this._simpleScreenInfo[curColByScreen, curRowByScreen].Clone();

                    //获取扫描板Key
                    string sct = commPort + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + curAllLed + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + curRowByScreen + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + curColByScreen;

                    Rectangle rect = new Rectangle(
                        _tempScanBoardInfo.X - screenOffset.X + screenRect.X,
                        _tempScanBoardInfo.Y - screenOffset.Y + screenRect.Y,
                        _tempScanBoardInfo.Width, _tempScanBoardInfo.Height);

                    screenGridBindObj.CommPortName = commPort;
                    screenGridBindObj.ScreenIndex = (byte)curColByScreen;
                    screenGridBindObj.ScreenRect = rect;

                    AddOneRectangleInfo(rect, sct, screenGridBindObj);
                }
            }
        }

        #endregion 添加灯板显示单元格

        /// <summary>
        /// 在点阵分布界面，灯板级别，添加单元格
        /// </summary>
        private bool AddCellInfo()
        {
            // For each port, default board cells are added while _isInit is set or no board list
            // has been given; otherwise module cells come from the board list.
            foreach (string commPort in this._physicalScreenInfo.LedInfoDic.Keys)
            {
                if (_isInit || _scanBdInfoAndTopList == null)
                {
                    RegionInfToGridUIInit(commPort);
                    continue;
                }
                // A rebuild request stops the cell stage for all remaining ports.
                if (!RegionInfToGridUI(commPort))
                {
                    return false;
                }


            }
            return true;
        }

        /// <summary>
        /// 将灯板信息添加到整屏端口下的每一个屏
        /// </summary>
        /// <param name="commPort">当前屏体通讯端口</param>
        private bool RegionInfToGridUI(string commPort)
        {
            // Copies this port's entries into a new list. Appending to it below leaves
            // _scanBdInfoAndTopList unchanged, but the entries themselves are shared, and later
            // steps modify them.
            List<ScanBdInfoAndTop> tempInfo = this._scanBdInfoAndTopList.ScanBdInfoAndTopDic.FindAll(info =>
            {
                if (commPort == info.CommPort)
                {
                    return true;
                }
                return false;
            });
            // A rebuild request returns false, which stops AddCellInfo. An empty result adds no
            // cells for this port and the build goes on.
            if (_bConfigScanBoardAgain)
            {

                return false;
            }
            if (tempInfo == null || tempInfo.Count <= 0)
            {
                return true;
            }
            //获取灯板在哪个端口和哪个屏下，每一个扫描板的一个单元格顶点在屏体的位置，以及屏体左顶点位置
            for (int curr = 0; curr < this._physicalScreenInfo.LedInfoDic[commPort].Count; curr++)
            {
                if (this._physicalScreenInfo.LedInfoDic[commPort][curr] == null)
                {
                    continue;
                }

                // Virtual mode, drawing rectangle, screen index and display origin are gathered
                // once per display and passed to the type-specific helper, pairing LedInfoDic and
                // _curAllLedScreenRectDic by position.
                VirtualModeType virModeType = this._physicalScreenInfo.LedInfoDic[commPort][curr].VirtualMode;
                Rectangle screenRect = this._curAllLedScreenRectDic[commPort][curr].ScreenRect;
                byte screenIndex = this._curAllLedScreenRectDic[commPort][curr].ScreenIndex;
                Point screenOffset = this._physicalScreenInfo.LedInfoDic[commPort][curr].GetScreenPosition();

                //添加单元格、边框等信息
                if (this._physicalScreenInfo.LedInfoDic[commPort][curr].Type == LEDDisplyType.Simple)
                {
                    // Simple displays: the typed field is set before AddeRectangleInfoSimple runs,
                    // and that method takes _addScanBoardObj itself.
                    lock (_curScreenInfoChangedObj)
                    {
                        this._simpleScreenInfo = (SimpleLEDDisplayInfo)this._physicalScreenInfo.LedInfoDic[commPort][curr];
                    }
                    AddeRectangleInfoSimple(tempInfo, screenIndex, commPort, screenRect, screenOffset, virModeType);
                }

                // Standard displays: every Standard display on the port receives the same
                // tempInfo, so entries SetTempInfoStandard merges in for one display are present
                // for the next. Displays of other types, ARG included, get no cells in this stage.
                if (this._physicalScreenInfo.LedInfoDic[commPort][curr].Type == LEDDisplyType.Standard)
                {
                    lock (_curScreenInfoChangedObj)
                    {
                        this._standardScreenInfo = (StandardLEDDisplayInfo)this._physicalScreenInfo.LedInfoDic[commPort][curr];
                    }

                    lock (_addScanBoardObj)
                    {
                        SetTempInfoStandard(commPort, tempInfo, virModeType, screenRect, screenIndex, screenOffset);
                    }


                }
            }

            return true;
        }

        /// <summary>
        /// 临时信息设置颜色块信息
        /// </summary>
        private void SetTempInfoStandard(string commPort, List<ScanBdInfoAndTop> tempInfo, VirtualModeType virModeType,
        Rectangle screenRect, byte screenIndex, Point screenOffset)
        {
            //遍历已读取扫描板信息
            for (int n = 0; n < this._alreadyReadInfo.Count; n++)
            {
                //判断是否包含
                int index = tempInfo.FindIndex(a => a.scanBdRegionInfo.SenderIndex == this._alreadyReadInfo[n].scanBdRegionInfo.SenderIndex &&
                    a.scanBdRegionInfo.PortIndex == this._alreadyReadInfo[n].scanBdRegionInfo.PortIndex &&
                    a.scanBdRegionInfo.ConnectIndex == this._alreadyReadInfo[n].scanBdRegionInfo.ConnectIndex);
                // First loop: folds the remembered boards into this port's list, matching on
                // sender, port and connect index, with no port name compared. A board missing from
                // the list is appended and marked selected; one that is present but not marked
                // selected is replaced by the remembered entry, which is then marked selected.
                if (index == -1)//扫描板信息不存在
                {
                    this._alreadyReadInfo[n].scanBdRegionInfo.IsSelectCurrentScan = true;
                    tempInfo.Add(this._alreadyReadInfo[n]);//添加一个已读取信息
                }
                else
                {
                    if (!tempInfo[index].scanBdRegionInfo.IsSelectCurrentScan)//扫描板信息重复
                    {
                        this._alreadyReadInfo[n].scanBdRegionInfo.IsSelectCurrentScan = true;//设置为已使用
                        tempInfo[index] = this._alreadyReadInfo[n];//替代重复信息
                    }
                }

            }
            //循环当前端口下所有扫描板信息
            for (int m = 0; m < tempInfo.Count; m++)
            {
                // Second loop: entries with a region marked selected get module cells, and every
                // other entry gets one default board cell.
                if (tempInfo[m].scanBdRegionInfo != null && tempInfo[m].scanBdRegionInfo.IsSelectCurrentScan)
                {
                    // An entry without a topology gets neither module cells nor a default cell.
                    if (tempInfo[m].scanBdPro == null || tempInfo[m].scanBdPro.FlashPTopology == null)
                    {
                        continue;
                    }
                    // The region comes from the standard display's table at the entry's column and
                    // row, not from the entry itself, and is cloned into _tempScanBoardInfo for
                    // AddRectangleInfoStandard to read.
                    _tempScanBoardInfo = (ScanBoardRegionInfo)this._standardScreenInfo[tempInfo[m].scanBdRegionInfo.ColIndexInScreen, tempInfo[m].scanBdRegionInfo.RowIndexInScreen].Clone();
                    // Table regions whose SenderIndex is 255 get no cells.
                    if (_tempScanBoardInfo.SenderIndex == 255)
                    {
                        continue;
                    }
                    FlashTopology tempFlashTopology = (FlashTopology)tempInfo[m].scanBdPro.FlashPTopology.Clone();
                    //将一个扫描板的坐标信息，转换到屏层的坐标信息

                    int moduleIndex = 0;
                    // moduleIndex starts at 0 for every board, and the callee advances it once for
                    // each module it keeps.
                    AddRectangleInfoStandard(new AddRectangleInfo()
                    {
                        CommPort = commPort,
                        ScreenIndex = screenIndex,
                        VirModeType = virModeType
                    }, tempInfo, ref screenRect, ref screenOffset, m,
                        tempFlashTopology, ref moduleIndex);
                    // Boards that reach this point are remembered once, keyed by sender, port and
                    // connect index, so later builds can merge them back.
                    if (_alreadyReadInfo.FindIndex(a => a.scanBdRegionInfo.SenderIndex == tempInfo[m].scanBdRegionInfo.SenderIndex &&
                        a.scanBdRegionInfo.PortIndex == tempInfo[m].scanBdRegionInfo.PortIndex &&
                        a.scanBdRegionInfo.ConnectIndex == tempInfo[m].scanBdRegionInfo.ConnectIndex) == -1)
                    {
                        this._alreadyReadInfo.Add(tempInfo[m]);//添加到列表
                    }
                }
                else
                {
                    // A null region gets a default cell from ScannerRegionList at position m,
                    // which is the entry's index in tempInfo.
                    if (tempInfo[m].scanBdRegionInfo == null)
                    {
                        AddRectangleDefailt(m, commPort, screenIndex, virModeType);
                    }
                    else
                    {
                        // With a region given, AddRectangleDefailt looks up the table entry with
                        // the same row and column and falls back to m only when none matches.
                        AddRectangleDefailt(m, commPort, screenIndex, virModeType, tempInfo[m].scanBdRegionInfo);

                    }
                }
            }
        }


        /// <summary>
        /// Adds one cell per module of the current board whose rectangle overlaps the display area,
        /// keyed by port, board indices, bus and position on the bus. A module's origin is the
        /// board origin moved into layout coordinates plus the module's start offset: board X 256,
        /// display origin 128, screen X 0 and module start 64 give X 192. Its size is the module's
        /// pixel columns and rows.
        /// </summary>
        private void AddRectangleInfoStandard(AddRectangleInfo addRectangleInfo, List<ScanBdInfoAndTop> tempInfo, ref Rectangle screenRect, ref Point screenOffset, int m,
        FlashTopology tempFlashTopology, ref int moduleIndex)
        {
            // The screen area is the same for every module of the board, so its Region is built
            // once.
            using (Region regionStandard = new Region(new Rectangle(screenRect.Location,
                _standardScreenInfo.GetScreenSize())))
            {
                for (int flashcount = 0; flashcount < tempFlashTopology.FlashTopologyAndMeaasges.Count; flashcount++)
                {
                    string key = GetMonitorColorAndValue.GetRectangleKey(addRectangleInfo.CommPort, this._tempScanBoardInfo.SenderIndex, this._tempScanBoardInfo.PortIndex, this._tempScanBoardInfo.ConnectIndex,
                        tempFlashTopology.FlashTopologyAndMeaasges[flashcount].SerialNumOfThisBus, tempFlashTopology.FlashTopologyAndMeaasges[flashcount].FlashSerialNumOnThisBus);

                    //模组位置
                    Rectangle rect = new Rectangle(
_tempScanBoardInfo.X - screenOffset.X + screenRect.X + tempFlashTopology.FlashTopologyAndMeaasges[flashcount].StartXOfThisFlash,
_tempScanBoardInfo.Y - screenOffset.Y + screenRect.Y + tempFlashTopology.FlashTopologyAndMeaasges[flashcount].StartYOfThisFlash,
tempFlashTopology.FlashTopologyAndMeaasges[flashcount].PixelColsOfThisFlash,
tempFlashTopology.FlashTopologyAndMeaasges[flashcount].PixelRowsOfThisFlash);

                    //如果不在此屏范围内，就跳过
                    // Region.IsVisible is true for any overlap, so only modules wholly outside the
                    // screen area are skipped.
                    if (!regionStandard.IsVisible(rect))
                    {
                        continue;
                    }
                    //有效监测模组才创建
                    ScanBoardGridBindObj scanBoardGridBindObj = new ScanBoardGridBindObj();
                    // Each cell gets its own monitor record, starting with an empty message and
                    // Unkonwn validity; SBInfo merges fill these in later.
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo = new SBInfoAndMonitorInfo();
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData = new FlashRunTimeInfo();
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.CommPortName = addRectangleInfo.CommPort;
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScreenIndex = (byte)addRectangleInfo.ScreenIndex;
                    // SBAddress is the sender, port and connect index joined by
                    // SCANBORDADDR_SEPERATE; GetAllSBSelectedAreaInfo compares against this
                    // string.
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBAddress = GetScanBoardKey(_tempScanBoardInfo.SenderIndex, _tempScanBoardInfo.PortIndex,
                        _tempScanBoardInfo.ConnectIndex); //(between controller and sender)

                    // The column index and the row index both take m, the board's position in
                    // tempInfo.
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBColIndex = m;
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBRowIndex = m;
                    // Every module cell of this board refers to the same cloned region object.
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScanBordInfo = this._tempScanBoardInfo;
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.virModeType = addRectangleInfo.VirModeType;

                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = string.Empty;
                    // Advanced only for modules that pass the overlap test, so indexes run 0, 1, 2
                    // without gaps; the counter is passed by reference.
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.ModuleIndex = moduleIndex++;
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.ScanBd = tempInfo[m].scanBdPro;
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.IsValid = ReadTimeValid.Unkonwn;
                    // Position on the bus. The selection reader treats -1 here as a whole-board
                    // cell and any other value as a module.
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex =
                        tempFlashTopology.FlashTopologyAndMeaasges[flashcount].FlashSerialNumOnThisBus;
                    scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.BusIndex =
                        tempFlashTopology.FlashTopologyAndMeaasges[flashcount].SerialNumOfThisBus;

                    AddOneRectangleInfo(rect, key, scanBoardGridBindObj);
                }
            }
        }

        /// <summary>
        /// 添加简单屏类型下矩形信息
        /// </summary>
        /// <param name="tempInfo">扫描板扩展信息</param>
        /// <param name="screenIndex">屏索引</param>
        /// <param name="commPort">通讯端口名称</param>
        /// <param name="screenRect">物理屏显示区域</param>
        /// <param name="screenOffset">物理屏在合并图层中的偏移</param>
        /// <param name="virModeType">虚连接处理方式</param>
        private void AddeRectangleInfoSimple(List<ScanBdInfoAndTop> tempInfo, byte screenIndex, string commPort, Rectangle screenRect, Point screenOffset, VirtualModeType virModeType)
        {
            // Holds _addScanBoardObj for the whole port list. Unlike the standard path, each
            // region comes from the entry itself, and every entry on the port is tried against
            // this display; the overlap test in SetRectangleInfo drops modules outside it.
            lock (_addScanBoardObj)
            {
                for (int curr = 0; curr < tempInfo.Count; curr++)
                {
                    if (tempInfo[curr].scanBdPro == null || tempInfo[curr].scanBdPro.FlashPTopology == null || tempInfo[curr].scanBdRegionInfo == null)
                        continue;
                    this._tempScanBoardInfo = (ScanBoardRegionInfo)tempInfo[curr].scanBdRegionInfo.Clone();
                    if (this._tempScanBoardInfo.SenderIndex == 255)
                    {
                        continue;
                    }
                    FlashTopology tempFlashTopology = (FlashTopology)tempInfo[curr].scanBdPro.FlashPTopology.Clone();

                    SetRectangleInfo(tempInfo, tempFlashTopology, screenIndex, commPort, new RectangleInfo { ScreenRect = screenRect, screenOffset = screenOffset }, curr, virModeType);

                }
            }
        }
        /// <summary>
        /// 记录模组信息
        /// </summary>
        /// <param name="tempInfo">扫描板信息</param>
        /// <param name="tempFlashTopology">单个扫描板拓扑</param>
        /// <param name="screenIndex">屏索引</param>
        /// <param name="commPort">通讯端口</param>
        /// <param name="rectangleInfo">屏矩形和偏差信息</param>
        /// <param name="tempCurr">当前扫描板</param>
        /// <param name="virModeType">虚连接处理方式</param>
        private void SetRectangleInfo(List<ScanBdInfoAndTop> tempInfo, FlashTopology tempFlashTopology, byte screenIndex, string commPort,
            RectangleInfo rectangleInfo, int tempCurr, VirtualModeType virModeType)
        {
            // Builds module cells the same way as the standard path, with two differences: the
            // overlap area is the simple display's own position and size rather than screenRect,
            // rebuilt for each module, and ModuleIndex is not assigned.
            for (int flashcount = 0; flashcount < tempFlashTopology.FlashTopologyAndMeaasges.Count; flashcount++)
            {
                string key = GetMonitorColorAndValue.GetRectangleKey(commPort, this._tempScanBoardInfo.SenderIndex, this._tempScanBoardInfo.PortIndex, this._tempScanBoardInfo.ConnectIndex,
                           tempFlashTopology.FlashTopologyAndMeaasges[flashcount].SerialNumOfThisBus, tempFlashTopology.FlashTopologyAndMeaasges[flashcount].FlashSerialNumOnThisBus);//当前单个扫描板

                Rectangle rect = new Rectangle(
                    _tempScanBoardInfo.X - rectangleInfo.screenOffset.X + rectangleInfo.ScreenRect.X + tempFlashTopology.FlashTopologyAndMeaasges[flashcount].StartXOfThisFlash,
                    _tempScanBoardInfo.Y - rectangleInfo.screenOffset.Y + rectangleInfo.ScreenRect.Y + tempFlashTopology.FlashTopologyAndMeaasges[flashcount].StartYOfThisFlash,
                   tempFlashTopology.FlashTopologyAndMeaasges[flashcount].PixelColsOfThisFlash,
                    tempFlashTopology.FlashTopologyAndMeaasges[flashcount].PixelRowsOfThisFlash);

                Region regionSimple = new Region(new Rectangle(this._simpleScreenInfo.GetScreenPosition(), this._simpleScreenInfo.GetScreenSize()));

                if (!regionSimple.IsVisible(rect))
                {
                    continue;
                }

                ScanBoardGridBindObj scanBoardGridBindObj = new ScanBoardGridBindObj();

                scanBoardGridBindObj.ScanBoardAndMonitorInfo = new SBInfoAndMonitorInfo();
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData = new FlashRunTimeInfo();
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.CommPortName = commPort;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScreenIndex = screenIndex;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBAddress = GetScanBoardKey(this._tempScanBoardInfo.SenderIndex, this._tempScanBoardInfo.PortIndex,
                    this._tempScanBoardInfo.ConnectIndex); //(between controller and sender)

                // The column index and the row index both take tempCurr, the entry's position in
                // tempInfo, which also selects the board object stored as ScanBd.
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBColIndex = tempCurr;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBRowIndex = tempCurr;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScanBordInfo = this._tempScanBoardInfo;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.virModeType = virModeType;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = string.Empty;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.ScanBd = tempInfo[tempCurr].scanBdPro;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.IsValid = ReadTimeValid.Unkonwn;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex =
                    tempFlashTopology.FlashTopologyAndMeaasges[flashcount].FlashSerialNumOnThisBus;
                scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.BusIndex =
                    tempFlashTopology.FlashTopologyAndMeaasges[flashcount].SerialNumOfThisBus;

                AddOneRectangleInfo(rect, key, scanBoardGridBindObj);

            }
        }

        /// <summary>
        /// 为灯板添加默认的小扫描板信息
        /// </summary>
        private void RegionInfToGridUIInit(string commPort)
        {
            // Only Standard displays get default cells here; Simple and ARG displays get nothing
            // until the outline stage.
            for (int curr = 0; curr < this._physicalScreenInfo.LedInfoDic[commPort].Count; curr++)
            {
                if (this._physicalScreenInfo.LedInfoDic[commPort][curr] == null)
                {
                    continue;
                }
                VirtualModeType virModeType = this._physicalScreenInfo.LedInfoDic[commPort][curr].VirtualMode;
                byte screenIndex = this._curAllLedScreenRectDic[commPort][curr].ScreenIndex;

                //添加单元格、边框等信息
                if (this._physicalScreenInfo.LedInfoDic[commPort][curr].Type == LEDDisplyType.Standard)
                {
                    lock (_curScreenInfoChangedObj)
                    {
                        this._standardScreenInfo = (StandardLEDDisplayInfo)this._physicalScreenInfo.LedInfoDic[commPort][curr];
                    }
                    lock (_addScanBoardObj)
                    {
                        AddStandScreenDefault(commPort, screenIndex, virModeType);
                    }
                }
            }
        }

        /// <summary>
        /// 为标准屏添加默认的小扫描板信息
        /// </summary>
        /// <param name="commPort">通讯口</param>
        /// <param name="screenIndex">屏索引</param>
        /// <param name="virModeType">虚连接类型</param>
        private void AddStandScreenDefault(string commPort, byte screenIndex, VirtualModeType virModeType)
        {
            // Adds one default cell per table region whose SenderIndex is not 255; curr is the
            // table position passed to AddRectangleDefailt.
            for (int curr = 0; curr < this._standardScreenInfo.ScannerRegionList.Count; curr++)
            {
                if (this._standardScreenInfo.ScannerRegionList[curr].SenderIndex == 255)
                {
                    continue;
                }
                AddRectangleDefailt(curr, commPort, screenIndex, virModeType);
            }
        }

        /// <summary>
        /// Adds one whole-board cell for table entry m, keyed with bus and flash position 0. When a
        /// region is given, the table entry with the same row and column takes the place of m.
        /// </summary>
        private void AddRectangleDefailt(int m, string commPort, byte screenIndex, VirtualModeType virModeType, ScanBoardRegionInfo scanBoardRegion = null)
        {

            //find direct scan region
            if (scanBoardRegion != null)
            {
                int index = _standardScreenInfo.ScannerRegionList.FindIndex(a =>
                {
                    return a.RowIndexInScreen == scanBoardRegion.RowIndexInScreen &&
                                       a.ColIndexInScreen == scanBoardRegion.ColIndexInScreen;
                });
                if (index != -1)
                {
                    m = index;
                }
            }
            string key = "";
            Rectangle rect;
            ScanBoardGridBindObj scanBoardGridBindObj = null;
            key = GetMonitorColorAndValue.GetRectangleKey(commPort,
             _standardScreenInfo.ScannerRegionList[m].SenderIndex,
             _standardScreenInfo.ScannerRegionList[m].PortIndex,
             _standardScreenInfo.ScannerRegionList[m].ConnectIndex, 0, 0);
            // Unlike module and outline cells, this rectangle uses the table region's X and Y as
            // stored, with no display-origin or screen-rectangle translation.
            rect = new Rectangle(_standardScreenInfo.ScannerRegionList[m].X,
                _standardScreenInfo.ScannerRegionList[m].Y,
                _standardScreenInfo.ScannerRegionList[m].Width,
                _standardScreenInfo.ScannerRegionList[m].Height);

            scanBoardGridBindObj = new ScanBoardGridBindObj();
            scanBoardGridBindObj.ScanBoardAndMonitorInfo = new SBInfoAndMonitorInfo();
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData = new FlashRunTimeInfo();
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.CommPortName = commPort;
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScreenIndex = screenIndex;
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBAddress = GetScanBoardKey(_standardScreenInfo.ScannerRegionList[m].SenderIndex, _standardScreenInfo.ScannerRegionList[m].PortIndex,
                _standardScreenInfo.ScannerRegionList[m].ConnectIndex); //(between controller and sender)
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBColIndex = _standardScreenInfo.ScannerRegionList[m].ColIndexInScreen;
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.SBRowIndex = _standardScreenInfo.ScannerRegionList[m].RowIndexInScreen;
            // Stores the table's own region object rather than a clone. ConnectFlashIndex,
            // ModuleIndex and ScanBd keep whatever values the new FlashRunTimeInfo has.
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.ScanBordInfo = _standardScreenInfo.ScannerRegionList[m];
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.virModeType = virModeType;
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.ModuleMsg = string.Empty;
            scanBoardGridBindObj.ScanBoardAndMonitorInfo.MonitorData.IsValid = ReadTimeValid.Unkonwn;


            AddOneRectangleInfo(rect, key, scanBoardGridBindObj);
        }


        #endregion


        #region 添加完成后反馈的外部方法

        /// <summary>
        /// 初始化结束
        /// </summary>
        private void BeginNotifyAddGridComplate()
        {
            // Raised only when a handler is attached; the constructor attaches the indicator
            // handler.
            if (this.CompeleteConfigScanBoardDisplayEvent != null)
            {
                this.CompeleteConfigScanBoardDisplayEvent(EventArgs.Empty, EventArgs.Empty);
            }
        }

        private void MarsScreenMonitorDataViewer_CompeleteConfigScanBoardDisplayEvent(object sender, EventArgs e)
        {
            // When the event is raised off the UI thread, BeginInvoke queues this handler on the
            // UI thread without waiting, so the indicator is stopped and hidden only there.
            if (this.InvokeRequired)
            {
                EventHandler eventInvoker = new EventHandler(MarsScreenMonitorDataViewer_CompeleteConfigScanBoardDisplayEvent);
                this.BeginInvoke(eventInvoker, new object[] { sender, e });
            }
            else
            {
                this._indicator.Stop();
                this._indicator.Hide();
            }
        }

        #endregion 添加完成后反馈的外部方法

        /// <summary>
        /// 获取扫描板地址
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <returns></returns>
        private string GetScanBoardKey(int senderIndex, int portIndex, int connectIndex)
        {
            // Example: sender 1, port 2 and connect 3 give 1, 2 and 3 joined by
            // GetMonitorColorAndValue.SCANBORDADDR_SEPERATE.
            return senderIndex.ToString() + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + portIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + connectIndex;
        }

        /// <summary>
        /// 添加或修改矩形信息
        /// </summary>
        /// <param name="rect">矩形位置信息</param>
        /// <param name="key">索引</param>
        /// <param name="customObj">自定义对象</param>
        private void AddOneRectangleInfo(Rectangle rect, string key, IGridBiningObject customObj)
        {
            // Adds the cell only when its key is new. An existing cell with the same key is left
            // as it was, so the first stage to add a key wins. Failures are logged and not
            // rethrown.
            try
            {
                if (!this.uC_StatusRectangleLayout_Draw.GridDic.ContainsKey(key))
                {
                    this.uC_StatusRectangleLayout_Draw.AddRectangularGrid(rect, key, true, customObj);
                    return;
                }
            }
            catch (Exception ex)
            {

                SystemLogCtrl.Error(ex.Message);
            }



        }

        #endregion 添加扫描板显示区域信息

        #region Other

        private void toolStripMenuItem_MoustRight_Click(object sender, EventArgs e)
        {
            // Collects at most one entry: the first selected cell that is a board or module cell
            // with monitor info, copied through Clone.
            List<RectangularGridInfo> selectedGrids = this.uC_StatusRectangleLayout_Draw.SelectedGrid;

            if (selectedGrids == null || selectedGrids.Count <= 0)
                return;

            List<SBInfoAndMonitorInfo> sbInfoList = new List<SBInfoAndMonitorInfo>();
            for (int i = 0; i < selectedGrids.Count; i++)
            {
                if (selectedGrids[i].CustomObj is ScanBoardGridBindObj)
                {
                    ScanBoardGridBindObj scanBoardGridBindObj = (ScanBoardGridBindObj)selectedGrids[i].CustomObj;
                    if (scanBoardGridBindObj.ScanBoardAndMonitorInfo != null)
                    {
                        sbInfoList.Add((SBInfoAndMonitorInfo)scanBoardGridBindObj.ScanBoardAndMonitorInfo.Clone());
                        break;
                    }
                }

            }
            // Raised only when such a cell was found and a handler is attached.
            if (this.SelectedGridInfoEvent != null && sbInfoList.Count > 0)
                this.SelectedGridInfoEvent(this, new SelectedGridInfoEventArgs(sbInfoList));


        }

        private void uC_StatusRectangleLayout_Draw_GridMouseDown(object sender, RectangularGridMouseEventArgs e)
        {
            // Marshals to the UI thread; Invoke waits for the marshalled call to finish.
            if (this.InvokeRequired)
            {
                RectangularGridMouseEventHandler eventInvoker = new RectangularGridMouseEventHandler(uC_StatusRectangleLayout_Draw_GridMouseDown);
                this.Invoke(eventInvoker, new object[] { sender, e });
            }
            else
            {
                // The menu item starts hidden on every click, and only the overlap test below
                // shows it again.
                this.contextMenuStrip_MouseRight.Items[0].Visible = false;
                // Reports the clicked cell before any overlap test: a board or module cell with
                // monitor info yields a one-item list holding its clone.
                if (this.SelectChangeEvent != null && e.GridInfo != null && e.GridInfo.CustomObj != null)
                {
                    List<SBInfoAndMonitorInfo> sbInfoList = new List<SBInfoAndMonitorInfo>();
                    ScanBoardGridBindObj scanBoardGridBindObj = e.GridInfo.CustomObj as ScanBoardGridBindObj;
                    if (scanBoardGridBindObj != null && scanBoardGridBindObj.ScanBoardAndMonitorInfo != null)
                    {
                        sbInfoList.Add((SBInfoAndMonitorInfo)scanBoardGridBindObj.ScanBoardAndMonitorInfo.Clone());
                    }
                    if (sbInfoList.Count > 0)
                        this.SelectChangeEvent(this, new SelectedGridInfoEventArgs(sbInfoList));
                }
                if (e.GridInfo == null)
                {
                    return;
                }
                // The clicked cell's area is compared with each selected cell; IsVisible is true
                // when a rectangle overlaps the region at all.
                using (Region mouseClickRegion = new Region(e.GridInfo.Region))
                {
                List<RectangularGridInfo> selectedGrids = this.uC_StatusRectangleLayout_Draw.SelectedGrid;
                if (selectedGrids == null || selectedGrids.Count <= 0)
                {
                    return;
                }

                for (int i = 0; i < selectedGrids.Count; i++)
                {
                    Rectangle identifyRectangle = selectedGrids[i].Region;
                    // Shows the menu item as soon as any selected board or module cell overlaps
                    // the clicked cell.
                    if (mouseClickRegion.IsVisible(identifyRectangle) && selectedGrids[i].CustomObj is ScanBoardGridBindObj)
                    {
                        this.contextMenuStrip_MouseRight.Items[0].Visible = true;
                        return;
                    }
                }

                // Otherwise, it looks for another cell that overlaps both the first selected cell
                // and the clicked cell, and keeps the item hidden on the first one found.
                using (Region selectedRegion = new Region(selectedGrids[0].Region))
                foreach (var key in this.uC_StatusRectangleLayout_Draw.GridDic.Keys)
                {
                    if (selectedGrids[0].Key == key)
                        continue;

                    if (selectedRegion.IsVisible(this.uC_StatusRectangleLayout_Draw.GridDic[key].Region) &&
                        mouseClickRegion.IsVisible(this.uC_StatusRectangleLayout_Draw.GridDic[key].Region))
                    {
                        this.contextMenuStrip_MouseRight.Items[0].Visible = false;
                        return;
                    }
                }
                }
            }
        }


        /// <summary>
        /// Created on the first mouse move and reused after that.
        /// </summary>
        private CustomToolTip _customToolTip = null;
        private void uC_StatusRectangleLayout_Draw_GridMouseMove(object sender, RectangularGridMouseEventArgs e)
        {
            if (this._customToolTip == null)
            {
                this._customToolTip = new CustomToolTip();
                this._customToolTip.Owner = this.ParentForm;
                this._customToolTip.TipContentFont = this.Font;
            }

            // Repaints this control and its children synchronously on every mouse move, before the
            // tooltip is updated.
            this.Refresh();

            if (e.GridInfo != null)
            {
                ScanBoardGridBindObj gridBindObj = e.GridInfo.CustomObj as ScanBoardGridBindObj;
                // The tooltip is bound to the layout control's fourth child, and only when that
                // control has more than three children. The tip shows the module ID when the cell
                // has one and is cleared otherwise.
                if (this.uC_StatusRectangleLayout_Draw.Controls.Count > 3)
                {

                    if (gridBindObj != null && !string.IsNullOrEmpty(gridBindObj.ScanBoardAndMonitorInfo.MonitorData.ID))//显示模组ID信息
                    {
                        List<String> itemInfo = new List<string>() { gridBindObj.ScanBoardAndMonitorInfo.MonitorData.ID };
                        this._customToolTip.SetTipInfo(this.uC_StatusRectangleLayout_Draw.Controls[3], itemInfo);
                    }
                    else
                    {
                        this._customToolTip.SetTipInfo(this.uC_StatusRectangleLayout_Draw.Controls[3], null);
                    }
                }
            }


        }

        /// <summary>
        /// Describes the current selection per scan board. Both out values are set before any
        /// return. False means no display was given or reading the selection threw, and the error
        /// is logged. isSelectModule is true when any selected cell was a module rather than a
        /// whole board.
        /// </summary>
        public bool GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList, out bool isSelectModule)
        {
            isSelectModule = false;
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            if (this._ledDisplayInfo == null)
            {
                return false;
            }
            // Board positions are made relative to the origin of the constructor's display.
            Point screenPosition = this._ledDisplayInfo.GetScreenPosition();
            try
            {
                List<RectangularGridInfo> selectedGridList = this.uC_StatusRectangleLayout_Draw.SelectedGrid;
                GetAllSBSelectedAreaInfo(screenPosition, selectedGridList, out sbSelectedAreaInfoList, out isSelectModule);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return false;
            }
            return true;

        }

        private void GetAllSBSelectedAreaInfo(Point screenPosition, List<RectangularGridInfo> selectedGridList, out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList, out bool isSelectModule)
        {
            isSelectModule = false;
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
            foreach (RectangularGridInfo gridInfo in selectedGridList)
            {
                // Outline cells and any other bind objects that are not ScanBoardGridBindObj are
                // ignored.
                ScanBoardGridBindObj areaInfo = gridInfo.CustomObj as ScanBoardGridBindObj;
                if (areaInfo == null)
                {
                    continue;
                }
                ScanBoardRegionInfo scanBoardInfo = areaInfo.ScanBoardAndMonitorInfo.ScanBordInfo;
                // Example: a board at (320, 64) on a display positioned at (256, 0) is reported at
                // (64, 64). The selected area is always the whole board, starting at (0, 0).
                var screenOffset = new Point(scanBoardInfo.X - screenPosition.X, scanBoardInfo.Y - screenPosition.Y);
                List<Rectangle> selectedRectInSB = new List<Rectangle>();
                selectedRectInSB.Add(new Rectangle(0, 0, scanBoardInfo.Width, scanBoardInfo.Height));
                //判断该扫描板是否存在
                int existIndex = sbSelectedAreaInfoList.FindIndex(a => (a.ScanBoardInfo.SenderIndex +
                   "-" + a.ScanBoardInfo.PortIndex + "-" + a.ScanBoardInfo.ConnectIndex).Equals(areaInfo.ScanBoardAndMonitorInfo.SBAddress));
                // Entries are merged by comparing SBAddress with sender, port and connect joined
                // by a hyphen. Because SBAddress uses SCANBORDADDR_SEPERATE, cells of one board
                // share an entry only when that separator is a hyphen. A whole-board cell adds an
                // entry or overwrites an existing entry's board info, area and position, keeping
                // any module list already on it.
                if (areaInfo.ScanBoardAndMonitorInfo.MonitorData.ConnectFlashIndex == -1)//扫描板选择
                {
                    if (existIndex == -1)
                    {
                        sbSelectedAreaInfoList.Add(new ScanBoardSelectedAreaInfo(scanBoardInfo, selectedRectInSB, screenOffset));
                    }
                    else//替代
                    {
                        sbSelectedAreaInfoList[existIndex].ScanBoardInfo = scanBoardInfo;
                        sbSelectedAreaInfoList[existIndex].SelectedRectInSB = selectedRectInSB;
                        sbSelectedAreaInfoList[existIndex].SelectedSbPosInScreen = screenOffset;
                    }
                }
                else//模组选择
                {
                    // Any module cell marks the result as a module selection.
                    isSelectModule = true;
                    if (existIndex == -1)
                    {
                        // The module area inside the board is the cell region minus the board
                        // origin: a cell at (320, 32) sized 64 by 32 on a board at (256, 0) gives
                        // (64, 32, 64, 32). The ID and module index come from the cell's monitor
                        // data, the coefficients stay null and parse success stays false.
                        ScanBoardSelectedAreaInfo sbSelectedAreaInfo = new ScanBoardSelectedAreaInfo(scanBoardInfo, selectedRectInSB, screenOffset);
                        sbSelectedAreaInfo.ModuleInfoCoefs = new List<ModuleInfoCoef>();
                        sbSelectedAreaInfo.ModuleInfoCoefs.Add(new ModuleInfoCoef()
                        {
                            IsParseSuccess = false,
                            ModuleId = areaInfo.ScanBoardAndMonitorInfo.MonitorData.ID,
                            ModuleIndex = areaInfo.ScanBoardAndMonitorInfo.MonitorData.ModuleIndex,
                            SelectedModuleCoefs = null,
                            SelectedModuleInScanBd = new Rectangle(gridInfo.Region.X - scanBoardInfo.X, gridInfo.Region.Y - scanBoardInfo.Y, gridInfo.Region.Width, gridInfo.Region.Height)
                        });
                        sbSelectedAreaInfoList.Add(sbSelectedAreaInfo);

                    }
                    else
                    {
                        // Further modules of a board that is already listed are appended to that
                        // entry's module list.
                        sbSelectedAreaInfoList[existIndex].ModuleInfoCoefs.Add(new ModuleInfoCoef()
                        {
                            IsParseSuccess = false,
                            ModuleId = areaInfo.ScanBoardAndMonitorInfo.MonitorData.ID,
                            ModuleIndex = areaInfo.ScanBoardAndMonitorInfo.MonitorData.ModuleIndex,
                            SelectedModuleCoefs = null,
                            SelectedModuleInScanBd = new Rectangle(gridInfo.Region.X - scanBoardInfo.X, gridInfo.Region.Y - scanBoardInfo.Y, gridInfo.Region.Width, gridInfo.Region.Height)
                        });

                    }

                }

            }

        }

        /// <summary>
        /// Redraws the grid without merging SBInfo results; RefreshDisplayAndStatisticsInfo does
        /// both.
        /// </summary>
        public void InvalidateDrawArea()
        {
            this.uC_StatusRectangleLayout_Draw.InvalidateDrawArea();
        }

        /// <summary>
        /// The bar runs from 5 to 15 in steps of 1, and the scale is a tenth of its value, from 0.5
        /// to 1.5. At 12 the layout draws with LengthForOnePixel 1.2 and the label shows 1.2.
        /// </summary>
        private void vScrollBar_zoonScale_ValueChanged(object sender, EventArgs e)
        {
            float currentScale = vScrollBar_zoonScale.Value / 10f;
            this.uC_StatusRectangleLayout_Draw.LengthForOnePixel = currentScale;
            this.uC_StatusRectangleLayout_Draw.InvalidateDrawArea();
            this.label_zoonScale.Text = currentScale.ToString("f1");
        }

        #endregion

        private void uC_StatusRectangleLayout_Draw_GridMouseDoubleClick(object sender, RectangularGridMouseEventArgs e)
        {
            // Forwarded only when a handler is attached.
            if (this.GridMouseDoubleClick != null)
            {
                this.GridMouseDoubleClick(this, e);
            }
        }


    }
}
