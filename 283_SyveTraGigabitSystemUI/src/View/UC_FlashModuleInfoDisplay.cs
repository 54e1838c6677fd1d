/*
 * Shows the flash modules of the receiving cards on one serial port as a grid of rectangles, and
 * paints each module cell with the open or closed state reported for it. SetDisplayInfo stores the
 * card and topology list, raises a cancel flag that any running build loop checks, and starts a
 * rebuild. ConfigScanBoardDisplay shows a progress indicator, clears the grid and records the
 * screen rectangle. AddRegionInfoToGridUI then runs as an asynchronous delegate, adding module
 * cells and then card outline cells, and raises a private event whose handler hides the indicator
 * on the UI thread. Separately, UpdateDate buffers a state per module key in _sbInfo, and
 * RefreshDisplayAndStatisticsInfo copies each buffered state onto the grid cell with the same key,
 * removes it from the buffer and redraws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.View
{
    using ScanBoardGridBindObj = Nova.Control.ScanBoardGridBindObj;//模组网格 (275's class of that name is the card cell)
    public partial class UC_FlashModuleInfoDisplay : UserControl
    {
        /// <summary>
        /// Held for the whole of ConfigScanBoardDisplay, so two rebuild requests cannot clear the
        /// grid and start a build at the same moment; it is released as soon as the build delegate
        /// has been started, not when the build ends.
        /// </summary>
        private readonly object _configCurScreenObj = new object();
        /// <summary>
        /// Held around each batch of grid additions, both the module cells in AddRegionInfoToGridUI
        /// and the card outlines in ForeachScreenInfo.
        /// </summary>
        private readonly object _addScanBoardObj = new object();
        /// <summary>
        /// Held only while _standardScreenInfo is reassigned from _ledDisplayInfo before cells are
        /// built from it.
        /// </summary>
        private readonly object _curScreenInfoChangedObj = new object();

        /// <summary>
        /// 当前所有已经连接的屏
        /// </summary>
        private Dictionary<string, List<ScreenGridBindObj>> _curAllLedScreenRectDic;
        /// <summary>
        /// 是否刷新了接收卡配置
        /// </summary>
        private bool _bConfigScanBoardAgain;
        /// <summary>
        /// 接收卡信息
        /// </summary>
        private ScanBoardRegionInfo _tempScanBoardInfo;
        /// <summary>
        /// 灯屏信息
        /// </summary>
        private StandardLEDDisplayInfo _standardScreenInfo;
        /// <summary>
        /// 显示接收卡信息与拓扑关系
        /// </summary>
        private ScanBdInfoAndTopList _scanBdInfoAndTopList;
        /// <summary>
        /// 屏信息
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo;
        /// <summary>
        /// 当前选中串口信息
        /// </summary>
        private string _selectedPortName;

        /// <summary>
        /// 监视到的当前选中串口的接收卡信息(带灯板模块和帧率）
        /// </summary>
        private Dictionary<string, SBInfoAndModuleInfo> _sbInfo;

        /// <summary>
        /// 数据显示通知消息
        /// </summary>
        private event EventHandler CompeleteConfigScanBoardDisplayEvent;

        /// <summary>
        /// 显示进度条
        /// </summary>
        readonly ProgressControls.ProgressIndicator _indicator = new ProgressControls.ProgressIndicator();
        /// <summary>
        /// ledDisplayInfo supplies the screen size, position, type and card region list.
        /// selectedPortName is the first part of every grid key, and it is the filter applied to
        /// the card list. No grid is built until SetDisplayInfo is called.
        /// </summary>
        public UC_FlashModuleInfoDisplay(ILEDDisplayInfo ledDisplayInfo, string selectedPortName)
        {
            // The designer places the layout control directly on the user control with single
            // selection turned off; the lines below change both of those settings.
            InitializeComponent();

            _ledDisplayInfo = ledDisplayInfo;
            _selectedPortName = selectedPortName;
            // Created here so that Clear in GetAllScreenLocationAndSize and the lookups in
            // UpdateDate never run on null.
            _curAllLedScreenRectDic = new Dictionary<string, List<ScreenGridBindObj>>();
            _sbInfo = new Dictionary<string, SBInfoAndModuleInfo>();

            uC_StatusRectangleLayout.IsCanSelect = true;
            uC_StatusRectangleLayout.IsCtrlUse = true;
            // Overrides the designer value of false, so several cells can be selected at once and
            // GetAllSelectedAreaInfo can return more than one module.
            uC_StatusRectangleLayout.IsCanSelectMoreGrid = true;

            // This is the only subscriber set up in the file, and it makes sure the invocation
            // list that BeginNotifyAddGridComplate walks is not empty.
            this.CompeleteConfigScanBoardDisplayEvent += MarsScreenMonitorDataViewer_CompeleteConfigScanBoardDisplayEvent;

            panel_UICell.Dock = DockStyle.Fill;
            // Adding the layout to the panel takes it out of the user control's own Controls
            // collection. Because the panel fills the control and auto-scrolls, a layout that is
            // later resized to a screen larger than the view can be scrolled.
            panel_UICell.Controls.Add(uC_StatusRectangleLayout);

            this.Invalidate();
        }

        #region 设置数据

        /// <summary>
        /// 设置接收卡信息
        /// </summary>
        /// <param name="scanBdInfoAndTopDic"></param>
        public void SetDisplayInfo(ScanBdInfoAndTopList scanBdInfoAndTopDic)
        {
            // The caller's object is not kept; a Clone of it is stored, and AddRegionInfoToGridUI
            // later filters that stored list by port.
            _scanBdInfoAndTopList = scanBdInfoAndTopDic.Clone() as ScanBdInfoAndTopList;

            SetDisplayInfo();
        }

        /// <summary>
        /// 更新监测状态
        /// </summary>
        /// <param name="isOpen"></param>
        /// <param name="scanBoardGridBindObj"></param>
        /// <param name="msg"></param>
        public void UpdateDate(bool isOpen, ScanBoardGridBindObj scanBoardGridBindObj, string msg)
        {
            // Only a Standard display gets buffered states. For any other type the call does
            // nothing.
            if (_ledDisplayInfo.Type == LEDDisplyType.Standard)
            {
                // Each index is cast to byte, so a value above 255 keeps only its low 8 bits. The
                // key would then differ from the one the grid build made from the full values.
                byte busIndex = (byte)scanBoardGridBindObj.ScanBoardAndModuleInfo.ModuleData.BusIndex;
                byte flashIndex = (byte)scanBoardGridBindObj.ScanBoardAndModuleInfo.ModuleData.ConnectFlashIndex;
                byte numsInBus = (byte)scanBoardGridBindObj.ScanBoardAndModuleInfo.ModuleData.NumsInBus;

                byte senderIndex = scanBoardGridBindObj.ScanBoardAndModuleInfo.ScanBordInfo.SenderIndex;
                byte portIndex = scanBoardGridBindObj.ScanBoardAndModuleInfo.ScanBordInfo.PortIndex;
                ushort connectIndex = scanBoardGridBindObj.ScanBoardAndModuleInfo.ScanBordInfo.ConnectIndex;

                SBInfoAndModuleInfo curScanBoardAndModuleInfo = new SBInfoAndModuleInfo();
                // Built with the same six inputs that GetRectangleInfos uses for the cell key.
                // This is what lets GetOneScanBoardStatisticsInfo find the cell for this update.
                string key = GetMonitorColorAndValue.GetRectangleKey(_selectedPortName, senderIndex, portIndex, connectIndex,busIndex,flashIndex);
                curScanBoardAndModuleInfo.ModuleData = new FlashRunTimeInfo();
                if (isOpen)
                {
                    // Open modules get a pale green fill (R176 G230 B172) and keep the message.
                    // Closed modules get a pale red fill (R255 G208 B206) and an empty message.
                    curScanBoardAndModuleInfo.ModuleData.BackColor = Color.FromArgb(176, 230, 172);
                    curScanBoardAndModuleInfo.ModuleData.ModuleMsg = msg;
                }
                else
                {
                    curScanBoardAndModuleInfo.ModuleData.BackColor = Color.FromArgb(255, 208, 206);
                    curScanBoardAndModuleInfo.ModuleData.ModuleMsg = "";
                }
                curScanBoardAndModuleInfo.ModuleData.IsValid = ReadTimeValid.Ok;
                curScanBoardAndModuleInfo.ModuleData.ConnectFlashIndex = flashIndex;
                curScanBoardAndModuleInfo.ModuleData.BusIndex = busIndex;
                curScanBoardAndModuleInfo.ModuleData.NumsInBus = numsInBus;

                // Only the latest update for a key is kept until the next refresh consumes it. Two
                // updates for the same module before a refresh leave only the second.
                if (!_sbInfo.ContainsKey(key))
                {
                    _sbInfo.Add(key, curScanBoardAndModuleInfo);
                }
                else
                {
                    _sbInfo[key] = curScanBoardAndModuleInfo;
                }
            }
        }

        /// <summary>
        /// 刷新显示并统计故障信息
        /// </summary>
        public void RefreshDisplayAndStatisticsInfo()
        {
            //显示故障信息
            StatisticsFaultAndAlarmInfo();

            // Invoke blocks the calling thread until the UI thread has redrawn. It needs the
            // control's handle to exist, and the state copying above has already run on the
            // calling thread.
            this.Invoke(new Action(()=>
            {
                uC_StatusRectangleLayout.InvalidateDrawArea();
            }));
        }

        /// <summary>
        /// 获取选中模块(接收卡)信息
        /// </summary>
        /// <param name="selectedAreaInfoList"></param>
        /// <returns></returns>
        public bool GetAllSelectedAreaInfo(out List<ScanBoardGridBindObj> selectedAreaInfoList)
        {
            // The list is created before the try block, so the out value is never null. If
            // enumeration throws, it holds the cells gathered so far and the method returns false.
            selectedAreaInfoList = new List<ScanBoardGridBindObj>();
            try
            {
                foreach (var info in uC_StatusRectangleLayout.SelectedGrid)
                {
                    // The as cast skips outline cells, whose CustomObj is a ScreenGridBindObj, so
                    // only module cells are returned.
                    ScanBoardGridBindObj gridBindObj = info.CustomObj as ScanBoardGridBindObj;

                    if (gridBindObj != null)
                    {
                        selectedAreaInfoList.Add(gridBindObj);
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion

        #region 显示接收卡数据
        /// <summary>
        /// 设置接收卡显示信息因为显示监测信息的时候也可以显示接收卡信息，使用再线程启动显示接收卡信息
        /// </summary>
        private void SetDisplayInfo()
        {
            // Setting the flag makes any build loop still running return at its next check. The
            // short sleep gives it time to see the flag before ConfigScanBoardDisplay clears it
            // again for the new pass.
            _bConfigScanBoardAgain = true;
            Thread.Sleep(100);
            ConfigScanBoardDisplay();
        }
        #endregion

        /// <summary>
        /// 统计故障及报警信息
        /// </summary>
        private void StatisticsFaultAndAlarmInfo()
        {
            IGridBiningObject gridBindObj = null;
            ScanBoardGridBindObj scanBoardGridBindObj = null;

            // Only cells whose bound object reports GridType.Module are updated; outline cells are
            // passed over.
            foreach (var key in uC_StatusRectangleLayout.GridDic.Keys)
            {
                gridBindObj = (IGridBiningObject)uC_StatusRectangleLayout[key].CustomObj;

                if (gridBindObj.Type == GridType.Module)
                {
                    scanBoardGridBindObj = (ScanBoardGridBindObj)gridBindObj;

                    GetOneScanBoardStatisticsInfo(key, scanBoardGridBindObj.ScanBoardAndModuleInfo);
                }
            }
        }

        /// <summary>
        /// 获取单个模块(接收卡)需要统计的信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sbInfAndMonitInf"></param>
        private void GetOneScanBoardStatisticsInfo(string key, SBInfoAndModuleInfo sbInfAndMonitInf)
        {
            // A key with no buffered update leaves the cell's last state as it is. Buffered keys
            // that match no cell stay in _sbInfo.
            if (_sbInfo.ContainsKey(key))
            {
                sbInfAndMonitInf.ModuleData.IsValid = _sbInfo[key].ModuleData.IsValid;
                sbInfAndMonitInf.ModuleData.ModuleMsg = _sbInfo[key].ModuleData.ModuleMsg;
                sbInfAndMonitInf.ModuleData.BackColor = _sbInfo[key].ModuleData.BackColor;

                // Removing the entry after copying means each update is applied to its cell once
                // only.
                _sbInfo.Remove(key);
            }
        }

        #region 接收卡信息
        #region 配置屏以及接收卡显示信息

        /// <summary>
        /// 配置屏及接收卡显示
        /// </summary>
        private void ConfigScanBoardDisplay()
        {
            lock (_configCurScreenObj)
            {
                // Cleared under the lock, before the new build starts, so the new build's own
                // checks do not stop it.
                _bConfigScanBoardAgain = false;

                //显示进度条
                _indicator.Size = new System.Drawing.Size(uC_StatusRectangleLayout.Width / 4, uC_StatusRectangleLayout.Height / 4);
                _indicator.Parent = this.uC_StatusRectangleLayout;
                _indicator.Show();
                // The indicator is a quarter of the layout in each direction and centred by
                // integer division. For a 636x304 layout it is 159x76, placed at ((636-159)/2,
                // (304-76)/2) = (238, 114).
                _indicator.Location = new Point((uC_StatusRectangleLayout.Width - _indicator.Width) / 2,
                   (uC_StatusRectangleLayout.Height - _indicator.Height) / 2);
                _indicator.BringToFront();
                _indicator.Start();

                // Clearing here, before the build, means a repeated SetDisplayInfo does not leave
                // the previous pass's cells behind.
                uC_StatusRectangleLayout.ClearAllRectangularGrid();

                GetAllScreenLocationAndSize();

                // The grid is built asynchronously as a delegate, so this method and the lock
                // return at once. The callback only ends the call, because AddRegionInfoToGridUI
                // catches and logs its own errors.
                Action addRegionInfoToGridUI = AddRegionInfoToGridUI;
                AsyncCallback callback = asyncResult =>
                {
                    addRegionInfoToGridUI.EndInvoke(asyncResult);
                };

                // Relies on delegate BeginInvoke, which runs the method asynchronously on a
                // thread-pool thread.
                addRegionInfoToGridUI.BeginInvoke(callback, null);
            }
        }

        /// <summary>
        /// 获取当前所有屏的信息
        /// </summary>
        private void GetAllScreenLocationAndSize()
        {
            // There is only ever one screen entry: index 0 under the selected port, with a
            // rectangle at the origin sized to the whole screen. Cell coordinates below are
            // measured from its top-left corner.
            _curAllLedScreenRectDic.Clear();

            byte screenIndex = 0;
            _curAllLedScreenRectDic.Add(_selectedPortName, new List<ScreenGridBindObj>());
            ScreenGridBindObj screenGridBindObj = new ScreenGridBindObj();
            screenGridBindObj.CommPortName = _selectedPortName;
            screenGridBindObj.ScreenIndex = screenIndex;
            Size screenSize = _ledDisplayInfo.GetScreenSize();
            screenGridBindObj.ScreenRect = new System.Drawing.Rectangle(0, 0, screenSize.Width, screenSize.Height);
            _curAllLedScreenRectDic[_selectedPortName].Add(screenGridBindObj);
        }

        /// <summary>
        /// 添加接收卡信息到UI格子
        /// </summary>
        private void AddRegionInfoToGridUI()
        {
            // These locals are passed by ref through the helper methods, which overwrite them for
            // each cell. They carry no meaning between calls.
            string key = "";
            Rectangle rectTemp = new Rectangle();

            Rectangle screenRect = new Rectangle();
            Point screenOffset = new Point();
            ScanBoardGridBindObj scanBoardGridObj = null;

            try
            {
                List<ScanBdInfoAndTop> tempInfo = _scanBdInfoAndTopList.ScanBdInfoAndTopDic.FindAll((info) =>
                {
                    if (_selectedPortName == info.CommPort)
                    {
                        return true;
                    }
                    return false;
                });

                if (tempInfo == null ||  tempInfo.Count <=0)
                {
                    // An empty match raises the completion event and returns.
                    BeginNotifyAddGridComplate();
                    return;
                }

                bool isVirtualMode = _ledDisplayInfo.VirtualMode != VirtualModeType.Disable;

                // Reads the single entry built by GetAllScreenLocationAndSize.
                // ConfigScanBoardDisplay always builds that entry before starting this method, so
                // index 0 exists.
                screenRect = _curAllLedScreenRectDic[_selectedPortName][0].ScreenRect;
                byte screenIndex = _curAllLedScreenRectDic[_selectedPortName][0].ScreenIndex;

                //组合屏
                screenOffset = _ledDisplayInfo.GetScreenPosition();

                // Resizing has to happen on the UI thread. BeginInvoke queues it without waiting,
                // so cells may be added before the layout has its new size.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    uC_StatusRectangleLayout.Width = screenRect.Width;
                    uC_StatusRectangleLayout.Height = screenRect.Height;
                }));

                // Module cells are built only for a Standard display. For other types this first
                // phase adds nothing and the outline phase runs straight away.
                if (_ledDisplayInfo.Type == LEDDisplyType.Standard)
                {
                    lock (_curScreenInfoChangedObj)
                    {
                        _standardScreenInfo = _ledDisplayInfo as StandardLEDDisplayInfo;
                    }
                    lock (_addScanBoardObj)
                    {
                        // A false result means a new configuration was requested mid-build. The
                        // method leaves without raising the completion event; the newer pass
                        // raises it.
                        if (!ScanBdInfoAndTopologyDisplay(tempInfo,ref key, ref rectTemp, ref screenRect, ref screenOffset, ref scanBoardGridObj))
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here is only logged. Execution carries on into the outline phase
                // and the completion event is still raised.
                SystemLogCtrl.Error(string.Format("AddRegionInfoToGridUI,添加格子异常：{0}", ex));
            }

            //显示格子
            try
            {
                ScreenGridBindObj screenGridObj1 = null;
                foreach (string commPort in _curAllLedScreenRectDic.Keys)
                {
                    if (_bConfigScanBoardAgain)//是否配置过了
                    {
                        return;
                    }

                    // False again means a newer configuration pass took over, so the completion
                    // event is left to that pass.
                    if (!ForeachScreenInfo(ref key, ref rectTemp, ref screenRect, ref screenOffset, ref screenGridObj1, commPort))
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("AddRegionInfoToGridUI,添加格子边框异常：{0}", ex));
            }

            // Reached after both phases, even if either one logged an exception. This lets the
            // handler stop and hide the progress indicator.
            BeginNotifyAddGridComplate();
        }

        /// <summary>
        /// 遍历屏信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="rectTemp"></param>
        /// <param name="screenRect"></param>
        /// <param name="screenOffset"></param>
        /// <param name="screenGridObj"></param>
        /// <param name="commPort"></param>
        /// <returns></returns>
        private bool ForeachScreenInfo(ref string key, ref Rectangle rectTemp, ref Rectangle screenRect, ref Point screenOffset, ref ScreenGridBindObj screenGridObj, string commPort)
        {
            // Checks the cancel flag before each screen, so a rebuild request stops outline
            // creation between screens.
            for (int j = 0; j < _curAllLedScreenRectDic[commPort].Count; j++)
            {
                if (_bConfigScanBoardAgain)//是否配置过了
                {
                    return false;
                }

                if (_ledDisplayInfo != null)
                {
                    // The offset and rectangle are read again for each screen, and the caller's
                    // ref variables are overwritten with them.
                    screenOffset = _ledDisplayInfo.GetScreenPosition();
                    screenRect = _curAllLedScreenRectDic[commPort][j].ScreenRect;

                    if (_ledDisplayInfo.Type == LEDDisplyType.Standard)
                    {
                        lock (_curScreenInfoChangedObj)
                        {
                            _standardScreenInfo = _ledDisplayInfo as StandardLEDDisplayInfo;
                        }
                        lock (_addScanBoardObj)
                        {
                            // Adds one outline cell per card. Module cells were added earlier, and
                            // AddOneRectangleInfo ignores keys already present, so an existing key
                            // is kept unchanged.
                            ScreenRectangle(ref key, ref rectTemp, screenRect, screenOffset, ref screenGridObj, commPort);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 显示具体的单个屏
        /// </summary>
        /// <param name="key"></param>
        /// <param name="rectTemp"></param>
        /// <param name="screenRect"></param>
        /// <param name="screenOffset"></param>
        /// <param name="screenGridObj"></param>
        /// <param name="commPort"></param>
        private void ScreenRectangle(ref string key, ref Rectangle rectTemp, Rectangle screenRect, Point screenOffset, ref ScreenGridBindObj screenGridObj, string commPort)
        {
            // The counter is local, so ScreenIndex restarts at 0 on each call and counts only the
            // cards that were added, not the ones skipped.
            byte screenID = 0;

            foreach (ScanBoardRegionInfo scanBoardInfo in _standardScreenInfo.ScannerRegionList)
            {
                // Entries whose SenderIndex is 0xFF get no outline cell.
                // ScanBdInfoAndTopologyDisplay skips the same value for module cells.
                if (scanBoardInfo.SenderIndex == 0xFF)
                {
                    continue;
                }
                screenGridObj = new ScreenGridBindObj();
                screenGridObj.ScreenIsValid = true;
                _tempScanBoardInfo = scanBoardInfo;

                // 格子的Key，增加对端口号的区分
                key = commPort + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + scanBoardInfo.SenderIndex
                    + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + scanBoardInfo.PortIndex
                    + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + scanBoardInfo.ConnectIndex;

                // Card position is made relative to the screen. For a card at X 512, a screen
                // offset of 256 and screenRect.X 0, the cell starts at 512 - 256 + 0 = 256. The
                // width and height are the card's own.
                rectTemp = new System.Drawing.Rectangle((_tempScanBoardInfo.X - screenOffset.X + screenRect.X),
                    (_tempScanBoardInfo.Y - screenOffset.Y + screenRect.Y),
                    _tempScanBoardInfo.Width, _tempScanBoardInfo.Height);

                // 增加格子的端口信息
                screenGridObj.CommPortName = commPort;
                // The post-increment gives the first added card 0, the next 1, and so on.
                screenGridObj.ScreenIndex = screenID++;
                screenGridObj.ScreenRect = rectTemp;
                AddOneRectangleInfo(rectTemp, key, screenGridObj);
            }
        }

        /// <summary>
        /// 拓朴关系的显示
        /// </summary>
        /// <param name="tempInfo"></param>
        /// <param name="key"></param>
        /// <param name="rectTemp"></param>
        /// <param name="screenRect"></param>
        /// <param name="screenOffset"></param>
        /// <param name="scanBoardGridObj"></param>
        private bool ScanBdInfoAndTopologyDisplay(List<ScanBdInfoAndTop> tempInfo, ref string key, ref Rectangle rectTemp, ref Rectangle screenRect, ref Point screenOffset, ref ScanBoardGridBindObj scanBoardGridObj)
        {
            // The cancel flag is checked before each card, so a new configuration request stops
            // this loop between cards.
            for (int i = 0; i < tempInfo.Count; i++)
            {
                if (_bConfigScanBoardAgain)//是否配置过了
                {
                    return false;
                }

                //当前配置的接收卡还没有获取到拓朴关系
                if (tempInfo[i].scanBdPro == null
                    || tempInfo[i].scanBdPro.FlashPTopology == null
                    || tempInfo[i].scanBdRegionInfo == null)
                {
                    continue;
                }

                //获取出当前接收卡信息
                _tempScanBoardInfo = tempInfo[i].scanBdRegionInfo.Clone() as ScanBoardRegionInfo;

                // The check runs on the clone taken just above. The cards it skips here are the
                // same ones ScreenRectangle leaves without an outline.
                if (_tempScanBoardInfo.SenderIndex == 0xFF)
                {
                    continue;
                }

                FlashTopology tempFlashTopology = tempInfo[i].scanBdPro.FlashPTopology;

                // GetRectangleInfos reads the card from _tempScanBoardInfo. That field has to be
                // set just before this call, and each cell it creates holds a reference to this
                // card's clone.
                GetRectangleInfos(ref key, ref rectTemp, ref screenRect, ref screenOffset, ref scanBoardGridObj, tempFlashTopology);

            }
            return true;
        }

        /// <summary>
        /// 获取矩形区域信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="rectTemp"></param>
        /// <param name="screenRect"></param>
        /// <param name="screenOffset"></param>
        /// <param name="scanBoardGridObj"></param>
        /// <param name="tempFlashTopology"></param>
        private void GetRectangleInfos(ref string key, ref Rectangle rectTemp, ref Rectangle screenRect, ref Point screenOffset, ref ScanBoardGridBindObj scanBoardGridObj, FlashTopology tempFlashTopology)
        {
            // The cells are placed relative to screenRect, so the screen area starts there.
            using (Region regionTemp = new Region(new Rectangle(screenRect.Location, _standardScreenInfo.GetScreenSize())))
            {
                // Adds one cell per flash module in the card's topology. A module is placed by its
                // start pixel inside the card, and its size is its pixel columns by rows.
                for (int i = 0; i < tempFlashTopology.FlashTopologyAndMeaasges.Count; i++)
                {
                    // 格子的Key，增加对端口号的区分
                    key = GetMonitorColorAndValue.GetRectangleKey(_selectedPortName,
                        _tempScanBoardInfo.SenderIndex,
                        _tempScanBoardInfo.PortIndex,
                        _tempScanBoardInfo.ConnectIndex,
                        tempFlashTopology.FlashTopologyAndMeaasges[i].SerialNumOfThisBus,
                        tempFlashTopology.FlashTopologyAndMeaasges[i].FlashSerialNumOnThisBus);

                    // Adds the module's start to the card position used in ScreenRectangle. With
                    // card X 320, offset 256, screenRect.X 0 and module start 64, the cell's X is
                    // 320 - 256 + 0 + 64 = 128.
                    rectTemp = new Rectangle((_tempScanBoardInfo.X - screenOffset.X + screenRect.X) + tempFlashTopology.FlashTopologyAndMeaasges[i].StartXOfThisFlash,
                    (_tempScanBoardInfo.Y - screenOffset.Y + screenRect.Y) + tempFlashTopology.FlashTopologyAndMeaasges[i].StartYOfThisFlash,
                    tempFlashTopology.FlashTopologyAndMeaasges[i].PixelColsOfThisFlash,
                    tempFlashTopology.FlashTopologyAndMeaasges[i].PixelRowsOfThisFlash);

                    // Region.IsVisible is true when any part of the rectangle falls inside the
                    // screen area. Modules partly on screen are kept, and modules wholly outside
                    // it are dropped.
                    if (regionTemp.IsVisible(rectTemp))
                    {
                        scanBoardGridObj = new ScanBoardGridBindObj();
                        scanBoardGridObj.ScanBoardAndModuleInfo = new SBInfoAndModuleInfo();
                        scanBoardGridObj.ScanBoardAndModuleInfo.ScanBordInfo = _tempScanBoardInfo;
                        // SBAddress leaves out the port name; GetScanBoardKey joins only sender,
                        // port index and connect index.
                        scanBoardGridObj.ScanBoardAndModuleInfo.SBAddress = GetScanBoardKey(_tempScanBoardInfo.SenderIndex, _tempScanBoardInfo.PortIndex, _tempScanBoardInfo.ConnectIndex);
                        scanBoardGridObj.ScanBoardAndModuleInfo.ModuleData = new FlashRunTimeInfo();
                        // A new cell starts with IsValid Ok and no colour or message. The first
                        // refresh that finds a buffered update for its key fills those in.
                        scanBoardGridObj.ScanBoardAndModuleInfo.ModuleData.IsValid = ReadTimeValid.Ok;
                        scanBoardGridObj.ScanBoardAndModuleInfo.ModuleData.ConnectFlashIndex = tempFlashTopology.FlashTopologyAndMeaasges[i].FlashSerialNumOnThisBus;
                        scanBoardGridObj.ScanBoardAndModuleInfo.ModuleData.BusIndex = tempFlashTopology.FlashTopologyAndMeaasges[i].SerialNumOfThisBus;
                        scanBoardGridObj.ScanBoardAndModuleInfo.ModuleData.NumsInBus = tempFlashTopology.FlashTopologyAndMeaasges[i].TotalFlashCascadedOnThisBus;

                        AddOneRectangleInfo(rectTemp, key, scanBoardGridObj);
                    }
                }
            }
        }

        /// <summary>
        /// 异步调用添加完格子的方法
        /// </summary>
        private void BeginNotifyAddGridComplate()
        {
            // The constructor subscribes a handler, so the invocation list is not empty. Each
            // handler is started separately and asynchronously, and this method does not wait for
            // any of them.
            foreach (var t in CompeleteConfigScanBoardDisplayEvent.GetInvocationList())
            {
                // 将 Delegate 转换回 EventHandler
                EventHandler evt = (EventHandler)t;
                if (evt != null)
                {
                    // The callback ends each call and logs any exception the handler threw, so a
                    // failing handler is only recorded.
                    evt.BeginInvoke(this, EventArgs.Empty, asyncResult =>
                    {
                        try
                        {
                            evt.EndInvoke(asyncResult);
                        }
                        catch (Exception ex)
                        {
                            // 处理异常，避免未捕获的异常导致主线程中断
                            SystemLogCtrl.Error("异步调用失败: " + ex.Message);
                        }
                    }, null);
                }
            }

        }

        /// <summary>
        /// 得到接收卡字符串
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="connectIndex"></param>
        /// <returns></returns>
        private string GetScanBoardKey(int senderIndex, int portIndex, int connectIndex)
        {
            // For sender 0, port 1 and connect index 3, this yields "0", the separator, "1", the
            // separator, "3".
            return senderIndex.ToString() + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + portIndex + GetMonitorColorAndValue.SCANBORDADDR_SEPERATE + connectIndex;
        }

        /// <summary>
        /// 添加一个矩形信息
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="key"></param>
        /// <param name="customObj"></param>
        private void AddOneRectangleInfo(Rectangle rect, string key, IGridBiningObject customObj)
        {
            try
            {
                // Duplicate keys are ignored, so the first cell added under a key is kept
                // unchanged.
                if (!uC_StatusRectangleLayout.GridDic.ContainsKey(key))
                {
                    uC_StatusRectangleLayout.AddRectangularGrid(rect, key, true, customObj);
                }
            }
            catch (Exception ex)
            {
                // A failed addition is logged and swallowed, so the build continues with the next
                // cell.
                SystemLogCtrl.Error(string.Format("AddOneRectangleInfo,添加异常：{0}", ex));
            }

        }

        /// <summary>
        /// 添加格子已经完成(用于结束进度条)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarsScreenMonitorDataViewer_CompeleteConfigScanBoardDisplayEvent(object sender, EventArgs e)
        {
            // The event is raised from a worker thread. When called off the UI thread, the handler
            // re-posts itself to the UI thread and returns, so the indicator is stopped and hidden
            // only on the UI thread.
            if (this is System.Windows.Forms.Control && this.InvokeRequired)
            {
                EventHandler a = new EventHandler(MarsScreenMonitorDataViewer_CompeleteConfigScanBoardDisplayEvent);

                this.BeginInvoke(a, new object[] { sender, e });

                return;
            }

            _indicator.Stop();
            _indicator.Hide();
        }

        #endregion

        #endregion
    }
}
