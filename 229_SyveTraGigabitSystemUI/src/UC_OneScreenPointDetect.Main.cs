using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using Nova.GigabitController;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The page's main half (no file of the tree held it): its state, the designer's handlers and the
    /// run of 379's DetectPointPerformer over the whole screen or one receiving card, with the
    /// results drawn into the topology (ScreenScannerLayout) or, for an irregular screen, the grid.
    /// </summary>
    public partial class UC_OneScreenPointDetect
    {
        #region 字段
        private PointDetectConfig _pointDetectConfig = new PointDetectConfig();
        private int _screenIndex = 0;
        private string _selectedPortName = "";
        private ILCTServerBaseProxy _serverProxy = null;
        private ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// 异型屏的接收卡行 (ErrorScannerLayoutInfo), the grid's data source
        /// </summary>
        private BindingSource _complexScreenBinding = new BindingSource();
        private DetectPointPerformer _detectPerformer = null;
        private PointDetectUIChipGainDecorator _chipDecorator = null;
        /// <summary>
        /// 第一张接收卡的属性 (read on load; its chip type and virtual mode set up the detection)
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;
        private bool _isSupportDetectPoint = true;
        private bool _isNcpPointDetectMode = false;
        private byte _ncpDetectType = 0;
        private bool _isCanDetect = true;
        private ScanBoardRegionInfo _curDetectScanBd = null;
        #endregion

        #region 属性
        public int ScreenIndex
        {
            get { return _screenIndex; }
            set { _screenIndex = value; }
        }

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                if (_detectPerformer != null)
                {
                    _detectPerformer.ServerProxy = value;
                }
            }
        }

        public ILEDDisplayInfo LedDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set { _ledDisplayInfo = value; }
        }

        /// <summary>
        /// False in demo mode or without hardware: the detect buttons stay off.
        /// </summary>
        public bool IsCanDetect
        {
            get { return _isCanDetect; }
            set
            {
                _isCanDetect = value;
                if (!IsDetecting)
                {
                    SetOperateButtonEnable(value && _isSupportDetectPoint, false);
                }
            }
        }

        public bool IsDetecting
        {
            get { return _detectPerformer != null && _detectPerformer.CurDetectStatus != DetectStatus.Stoped; }
        }
        #endregion

        public UC_OneScreenPointDetect()
        {
            InitializeComponent();
            InitUI();
            _detectPerformer = new DetectPointPerformer(ConstValue.CHIP_RAMTABLE_FILENAME);
            _detectPerformer.BeforeInitialPointDetectEvent += new EventHandler(DetectPerformer_BeforeInitialPointDetect);
            _detectPerformer.StartDetectScanBdEvent += new StartDetectScanBdEventHandler(DetectPerformer_StartDetectScanBd);
            _detectPerformer.BeginDetectOneScanBdEvent += new BeginDetectOneScanBdEventHandler(DetectPerformer_BeginDetectOneScanBd);
            _detectPerformer.CompletedDetectOneScanBdEvent += new CompletedDetectOneScanBdEventHandler(DetectPerformer_CompletedDetectOneScanBd);
            _detectPerformer.CompletedDetectAllScanBdEvent += new CompletedDetectAllScanBdEventHandler(DetectPerformer_CompletedDetectAllScanBd);
            _detectPerformer.BreakDetectEvent += new BreakDetectEventHandler(DetectPerformer_BreakDetect);
            _complexScreenBinding.DataSource = new List<ErrorScannerLayoutInfo>();
        }

        public bool UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        /// <summary>
        /// Stops a running or paused detection.
        /// </summary>
        public void StopDetect(Operater operater)
        {
            if (IsDetecting)
            {
                _detectPerformer.StopDetectPoint(operater);
            }
        }

        private static string GetGridKey(int senderIndex, int portIndex, int connectIndex)
        {
            return senderIndex.ToString() + "-" + portIndex.ToString() + "-" + connectIndex.ToString();
        }

        #region 界面事件
        private void UC_OneScreenPointDetect_Load(object sender, EventArgs e)
        {
            SetOperateButtonEnable(false, false);
            if (_ledDisplayInfo == null)
            {
                return;
            }
            BuildScreenLayout();
            ReadFirstScanBdProperty();
        }

        private void UC_OneScreenPointDetect_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                screenScannerLayout_topologyShow.InvalidateDrawArea();
                dataGridView_showComplex.Refresh();
            }
        }

        private void crystalButton_detectScreen_Click(object sender, EventArgs e)
        {
            StartDetect(null);
        }

        private void crystalButton_detectSelected_Click(object sender, EventArgs e)
        {
            ErrorScannerLayoutInfo selected = GetSelectedScannerInfo();
            if (selected == null)
            {
                string msg;
                if (!CustomTransform.GetLanguageString("SelectScannerFirst", FrmPointDetect.HsLangTable, out msg))
                {
                    msg = "请先选择要点检的接收卡！";
                }
                ShowCustomMessage(this.FindForm(), msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            StartDetect(selected.ScanBdInfo);
        }

        private void crystalButton_pause_Click(object sender, EventArgs e)
        {
            // The button's Tag holds the status a click brings about: Paused, or Runing to continue.
            if ((DetectStatus)crystalButton_pause.Tag == DetectStatus.Paused)
            {
                _detectPerformer.PauseDetectPoint(Operater.User);
            }
            else if (_detectPerformer.ResumeDetectPoint(Operater.User))
            {
                ShowContinueOrPause(false);
            }
        }

        private void crystalButton_stopDetect_Click(object sender, EventArgs e)
        {
            _detectPerformer.StopDetectPoint(Operater.User);
        }

        private void crystalButton_SaveDetectCfig_Click(object sender, EventArgs e)
        {
            string key = FrmPointDetect.SavePointDetectConfig() ? "SaveDetectCfgSucceed" : "SaveDetectCfgFailed";
            string msg;
            if (!CustomTransform.GetLanguageString(key, FrmPointDetect.HsLangTable, out msg))
            {
                msg = key == "SaveDetectCfgSucceed" ? "保存点检配置成功！" : "保存点检配置失败！";
            }
            ShowCustomMessage(this.FindForm(), msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        private void crystalButton_ExtrendSet_Click(object sender, EventArgs e)
        {
            using (Frm_SetExtendParams frm = new Frm_SetExtendParams())
            {
                frm.ShowDialog(this.FindForm());
            }
        }

        private void ToolStripMenuItem_detectScreen_Click(object sender, EventArgs e)
        {
            crystalButton_detectScreen_Click(sender, e);
        }

        private void ToolStripMenuItem_detectSelect_Click(object sender, EventArgs e)
        {
            crystalButton_detectSelected_Click(sender, e);
        }

        private void ToolStripMenuItem_pause_Click(object sender, EventArgs e)
        {
            crystalButton_pause_Click(sender, e);
        }

        private void ToolStripMenuItem_stop_Click(object sender, EventArgs e)
        {
            crystalButton_stopDetect_Click(sender, e);
        }

        private void radioButton_detectMode_Click(object sender, EventArgs e)
        {
            // The open/short radios carry a DetectPointType; over-temperature, low current and
            // real time carry plain numbers and are read from the radios when detection starts.
            object tag = ((Control)sender).Tag;
            if (tag is DetectPointType)
            {
                _pointDetectConfig.DetectType = (DetectPointType)tag;
            }
            if (_chipDecorator != null && _chipDecorator.IsSystemSupport && _chipDecorator.IsSupportRegistorConfig)
            {
                ApplyThresholdPanelVisibility(_chipDecorator);
            }
        }

        private void radioButton_detectThreshold_Click(object sender, EventArgs e)
        {
            _pointDetectConfig.DetectThreshold = (ThresholdType)((Control)sender).Tag;
        }

        private void checkBox_enableCurrentGain_CheckedChanged(object sender, EventArgs e)
        {
            linkLabel_changeSetting.Enabled = checkBox_enableCurrentGain.Checked;
        }

        private void checkBox_enableCurrentGain_Click(object sender, EventArgs e)
        {
            _pointDetectConfig.IsUseGain = checkBox_enableCurrentGain.Checked;
        }

        private void linkLabel_changeSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_chipDecorator == null)
            {
                return;
            }
            using (Frm_SetDetectGain frm = new Frm_SetDetectGain(_selectedPortName, _chipDecorator.ChipType, _screenIndex))
            {
                frm.UpdateLanguage(FrmPointDetect.LanguageFileName, null);
                if (frm.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    return;
                }
                // The dialog's gains and resistors go into this screen's stored config; the detect
                // type, threshold and gain switch chosen on the page stay.
                DetectPointType detectType = _pointDetectConfig.DetectType;
                ThresholdType threshold = _pointDetectConfig.DetectThreshold;
                bool isUseGain = _pointDetectConfig.IsUseGain;
                frm.DefaultConfig.CopyTo(_pointDetectConfig);
                _pointDetectConfig.DetectType = detectType;
                _pointDetectConfig.DetectThreshold = threshold;
                _pointDetectConfig.IsUseGain = isUseGain;
                _pointDetectConfig.ScreenChipType = _chipDecorator.ChipType;
                _pointDetectConfig.ScreenIndex = _screenIndex;
                _pointDetectConfig.ComPort = _selectedPortName;
            }
        }

        private void vScrollBar_scale_ValueChanged(object sender, EventArgs e)
        {
            // Value 5..15 is a zoom of 0.5..1.5 (10 is 1.0); a larger zoom draws the cards larger.
            float scale = vScrollBar_scale.Value / 10.0f;
            label_scale.Text = scale.ToString("0.0");
            screenScannerLayout_topologyShow.LengthForOnePixel = 1.0f / scale;
            RelocateProcessCtrl();
        }

        private void dataGridView_showComplex_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _complexScreenBinding.Count)
            {
                return;
            }
            ErrorScannerLayoutInfo info = (ErrorScannerLayoutInfo)_complexScreenBinding[e.RowIndex];
            string columnName = dataGridView_showComplex.Columns[e.ColumnIndex].Name;
            // Indexes are shown 1-based, as in the messages.
            if (columnName == Column_senderIndex.Name)
            {
                e.Value = info.ScanBdInfo.SenderIndex + 1;
            }
            else if (columnName == Column_portIndex.Name)
            {
                e.Value = info.ScanBdInfo.PortIndex + 1;
            }
            else if (columnName == Column_connectIndex.Name)
            {
                e.Value = info.ScanBdInfo.ConnectIndex + 1;
            }
            else if (columnName == Column_totalErrorPoint.Name)
            {
                // The same colours as the topology cells: grey undetected, yellow without monitor
                // card, lime without errors, red with errors.
                if (!info.IsDetected)
                {
                    e.Value = "";
                    e.CellStyle.BackColor = info.IsHasMonitorCard ? Color.FromArgb(192, 192, 192) : Color.Yellow;
                }
                else
                {
                    e.Value = info.AllErrorPointInfo.TotalErrorPointCount;
                    e.CellStyle.BackColor = info.AllErrorPointInfo.TotalErrorPointCount == 0 ? Color.Lime : Color.Red;
                }
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }

        private void dataGridView_showComplex_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects the row under the mouse, so the context menu acts on it.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dataGridView_showComplex.ClearSelection();
                dataGridView_showComplex.Rows[e.RowIndex].Selected = true;
            }
        }

        private void dataGridView_showComplex_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < _complexScreenBinding.Count)
            {
                ShowScannerErrorInfo((ErrorScannerLayoutInfo)_complexScreenBinding[e.RowIndex]);
            }
        }

        private void dataGridView_showComplex_Scroll(object sender, ScrollEventArgs e)
        {
            RelocateProcessCtrl();
        }

        private void screenScannerLayout_topologyShow_GridMouseDown(object sender, RectangularGridMouseEventArgs e)
        {
            if (e.BaseMouseEventArgs.Button == MouseButtons.Right && IsScannerGrid(e.GridInfo))
            {
                contextMenuStrip_detectSelect.Show(screenScannerLayout_topologyShow.DrawPanel, e.BaseMouseEventArgs.Location);
            }
        }

        private void screenScannerLayout_topologyShow_GridMouseMove(object sender, RectangularGridMouseEventArgs e)
        {
            if (!IsScannerGrid(e.GridInfo))
            {
                return;
            }
            ScanBoardRegionInfo scanBd = ((ErrorScannerLayoutInfo)e.GridInfo.CustomObj).ScanBdInfo;
            string strPhysicalAddress;
            if (!CustomTransform.GetLanguageString("PhysicalAddr", FrmPointDetect.HsLangTable, out strPhysicalAddress))
            {
                strPhysicalAddress = "物理地址";
            }
            string tip = strPhysicalAddress + "(" + (scanBd.SenderIndex + 1).ToString() + ","
                + (scanBd.PortIndex + 1).ToString() + "," + (scanBd.ConnectIndex + 1).ToString() + ")";
            if (toolTip_scanner.GetToolTip(screenScannerLayout_topologyShow.DrawPanel) != tip)
            {
                toolTip_scanner.SetToolTip(screenScannerLayout_topologyShow.DrawPanel, tip);
            }
        }

        private void screenScannerLayout_topologyShow_GridMouseDoubleClick(object sender, RectangularGridMouseEventArgs e)
        {
            if (IsScannerGrid(e.GridInfo))
            {
                ShowScannerErrorInfo((ErrorScannerLayoutInfo)e.GridInfo.CustomObj);
            }
        }

        private void screenScannerLayout_topologyShow_GridScrollEvent(object sender, ScrollEventArgs e)
        {
            RelocateProcessCtrl();
        }
        #endregion

        #region 屏体布局与芯片信息
        private readonly ToolTip toolTip_scanner = new ToolTip();

        private static bool IsScannerGrid(RectangularGridInfo gridInfo)
        {
            return gridInfo != null && gridInfo.CustomObj is ErrorScannerLayoutInfo;
        }

        /// <summary>
        /// One entry per receiving card of the screen: rows of the grid for an irregular screen,
        /// cells of the topology (at the card's place and size) otherwise.
        /// </summary>
        private void BuildScreenLayout()
        {
            List<ErrorScannerLayoutInfo> rows = new List<ErrorScannerLayoutInfo>();
            screenScannerLayout_topologyShow.ClearAllRectangularGrid();
            bool isComplex = _ledDisplayInfo.Type == LEDDisplyType.ComplexType;
            for (int i = 0; i < _ledDisplayInfo.ScannerCount; i++)
            {
                ScanBoardRegionInfo scanBd = _ledDisplayInfo[i];
                if (scanBd == null || scanBd.SenderIndex == byte.MaxValue)
                {
                    continue;
                }
                ErrorScannerLayoutInfo info = new ErrorScannerLayoutInfo();
                info.ScanBdInfo = scanBd;
                if (isComplex)
                {
                    rows.Add(info);
                }
                else
                {
                    screenScannerLayout_topologyShow.AddRectangularGrid(
                        new Rectangle(scanBd.X, scanBd.Y, scanBd.Width, scanBd.Height),
                        GetGridKey(scanBd.SenderIndex, scanBd.PortIndex, scanBd.ConnectIndex), info);
                }
            }
            dataGridView_showComplex.AutoGenerateColumns = false;
            _complexScreenBinding.DataSource = rows;
            dataGridView_showComplex.DataSource = _complexScreenBinding;
            dataGridView_showComplex.Visible = isComplex;
            screenScannerLayout_topologyShow.Visible = !isComplex;
            groupBox_scale.Visible = !isComplex;
        }

        /// <summary>
        /// Reads the first card's property (its driver chip) and whether its NCP file allows point
        /// detection; the page's parameters follow the chip.
        /// </summary>
        private void ReadFirstScanBdProperty()
        {
            ScanBoardRegionInfo firstScanBd;
            _ledDisplayInfo.GetFirstScanBoardInList(out firstScanBd);
            if (firstScanBd == null || _serverProxy == null)
            {
                ShowUIInfo(true, label_infoShow.Text, (string)label_infoShow.Tag);
                return;
            }
            ScanBoardPosition pos = new ScanBoardPosition();
            pos.SenderIndex = firstScanBd.SenderIndex;
            pos.PortIndex = firstScanBd.PortIndex;
            pos.ScanBdIndex = firstScanBd.ConnectIndex;
            ScannerPropertyReader reader = new ScannerPropertyReader(_serverProxy, _selectedPortName);
            reader.ReadScanBdInfo(pos, delegate (CompletedReadScanBdPropInfo info)
            {
                if (info.ReadRes != ReadConfigRes.Succeed || info.ScanBdProperty == null)
                {
                    string text;
                    if (!CustomTransform.GetLanguageString("CannotGetChipInfo", FrmPointDetect.HsLangTable, out text))
                    {
                        text = "无法获取驱动芯片信息";
                    }
                    ShowUIInfo(true, text, "CannotGetChipInfo");
                    return;
                }
                _scanBdProp = info.ScanBdProperty;
                // The reader answers on the proxy's reply thread, and the NCP read waits for a reply of its own: it
                // runs on a pool thread, as on the reply thread it would wait for itself until its time-out.
                System.Threading.ThreadPool.QueueUserWorkItem(delegate
                {
                    bool isNcpFile, enablePointDetect;
                    byte detectType, detectMode;
                    PointDetectNcpCapabilityHelper ncpHelper = new PointDetectNcpCapabilityHelper(_serverProxy, _selectedPortName);
                    bool isRead = ncpHelper.TryReadNcpPointDetectCapability(pos, out isNcpFile, out enablePointDetect, out detectType, out detectMode);
                    Invoke(new MethodInvoker(delegate
                    {
                        // The layout is restored before the chip sets its radios.
                        if (!(isRead && isNcpFile))
                        {
                            ResetNcpPointDetectUi();
                        }
                        UpdateUIByDriverType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                        // A card with an NCP file decides itself: no detection when it is off, else the
                        // file's detect type replaces the page's type, threshold, gain and blue rows
                        // (the rows ResetNcpPointDetectUi shows again).
                        if (isRead && isNcpFile && !enablePointDetect)
                        {
                            ShowNcpNotSupportPointDetect();
                        }
                        else if (isRead && isNcpFile)
                        {
                            _isNcpPointDetectMode = true;
                            _ncpDetectType = detectType;
                            SetDetectTypeSelectRadiosEnabled(false);
                            SetTableLayoutRowVisible(1, panel_thresholdShow, false);
                            SetTableLayoutRowVisible(2, panel5, false);
                            SetTableLayoutRowVisible(3, panel10, false);
                        }
                    }));
                });
            });
        }

        private void UpdateUIByDriverType(ChipType chipType)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateUIByDriverTypeDele(UpdateUIByDriverType), chipType);
                return;
            }
            _chipDecorator = new PointDetectUIChipGainDecorator(chipType);
            _isSupportDetectPoint = _chipDecorator.IsSupportPointDetect;
            if (!_isSupportDetectPoint)
            {
                string text;
                if (!CustomTransform.GetLanguageString("NotSupportDetectPoint", FrmPointDetect.HsLangTable, out text))
                {
                    text = "该显示屏不支持点检！";
                }
                ShowUIInfo(true, text, "NotSupportDetectPoint");
                SetOperateButtonEnable(false, false);
                return;
            }
            ShowUIInfo(false, "", "");
            EnableSelectInfoByChipType(_chipDecorator);
            checkBox_enableCurrentGain.Enabled = _chipDecorator.IsSupportCurrentGain;
            linkLabel_changeSetting.Enabled = checkBox_enableCurrentGain.Checked;
            SetOperateButtonEnable(_isCanDetect, false);
        }

        private ErrorScannerLayoutInfo GetSelectedScannerInfo()
        {
            if (dataGridView_showComplex.Visible)
            {
                if (dataGridView_showComplex.SelectedRows.Count == 0)
                {
                    return null;
                }
                return (ErrorScannerLayoutInfo)_complexScreenBinding[dataGridView_showComplex.SelectedRows[0].Index];
            }
            List<RectangularGridInfo> selected = screenScannerLayout_topologyShow.SelectedGrid;
            if (selected == null || selected.Count == 0 || !IsScannerGrid(selected[0]))
            {
                return null;
            }
            return (ErrorScannerLayoutInfo)selected[0].CustomObj;
        }

        private ErrorScannerLayoutInfo FindScannerInfo(ScanBoardRegionInfo scanBd)
        {
            if (dataGridView_showComplex.Visible)
            {
                for (int i = 0; i < _complexScreenBinding.Count; i++)
                {
                    ErrorScannerLayoutInfo item = (ErrorScannerLayoutInfo)_complexScreenBinding[i];
                    if (item.ScanBdInfo.SenderIndex == scanBd.SenderIndex && item.ScanBdInfo.PortIndex == scanBd.PortIndex
                        && item.ScanBdInfo.ConnectIndex == scanBd.ConnectIndex)
                    {
                        return item;
                    }
                }
                return null;
            }
            RectangularGridInfo grid;
            string key = GetGridKey(scanBd.SenderIndex, scanBd.PortIndex, scanBd.ConnectIndex);
            if (!screenScannerLayout_topologyShow.GridDic.TryGetValue(key, out grid))
            {
                return null;
            }
            return grid.CustomObj as ErrorScannerLayoutInfo;
        }

        private void ShowScannerErrorInfo(ErrorScannerLayoutInfo info)
        {
            if (!info.IsDetected)
            {
                return;
            }
            RectAllErrorPointInfo errInfo = info.AllErrorPointInfo;
            string msg = "R:" + errInfo.ErrorRedAPointCount.ToString()
                + "  G:" + errInfo.ErrorGreenPointCount.ToString()
                + "  B:" + errInfo.ErrorBluePointCount.ToString();
            if (errInfo.IsSupportRedB)
            {
                msg += "  VR:" + errInfo.ErrorRedBPointCount.ToString();
            }
            ShowCustomMessage(this.FindForm(), msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }
        #endregion

        #region 点检
        /// <summary>
        /// Starts detection of the whole screen (scanBd null) or of one card with the page's settings.
        /// </summary>
        private void StartDetect(ScanBoardRegionInfo scanBd)
        {
            if (_chipDecorator == null || !_isSupportDetectPoint || IsDetecting)
            {
                return;
            }
            _detectPerformer.ServerProxy = _serverProxy;
            _detectPerformer.SelectedPortName = _selectedPortName;
            DetectConfigParams detectParams = GetDetectConfigParams();
            ResetScannerInfo(scanBd);
            DetectPointError res = scanBd == null
                ? _detectPerformer.DetectPoint(_ledDisplayInfo, detectParams)
                : _detectPerformer.DetectPoint(scanBd, detectParams);
            if (res != DetectPointError.OK)
            {
                string msg;
                if (!CustomTransform.GetLanguageString(res.ToString(), FrmPointDetect.HsLangTable, out msg))
                {
                    msg = GetInitializeString(false) + res.ToString();
                }
                ShowCustomMessage(this.FindForm(), msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
        }

        /// <summary>
        /// The detection settings: chip and virtual red from the first card, the type from the
        /// radios (or the card's NCP file), threshold and gain from the stored config; a gain step
        /// is sent as step * 4 (the monitor spot check (405) builds them the same way).
        /// </summary>
        private DetectConfigParams GetDetectConfigParams()
        {
            bool isHasRedB = _scanBdProp != null
                && (_scanBdProp.VirtualMode == VirtualModeType.WidthSuper || _scanBdProp.VirtualMode == VirtualModeType.WidthLow);
            byte red = (byte)(_pointDetectConfig.DetectRedGainStep << 2);
            byte green = (byte)(_pointDetectConfig.DetectGreenGainStep << 2);
            byte blue = (byte)(_pointDetectConfig.DetectBlueGainStep << 2);
            DetectConfigExtend extend = new DetectConfigExtend();
            extend.FristScanBoardProperty = _scanBdProp;
            DetectConfigParams detectParams = new DetectConfigParams(_chipDecorator.ChipType, isHasRedB, _pointDetectConfig.DetectThreshold,
                GetHWDetectType(), _pointDetectConfig.IsUseGain, red, green, blue, red, null, extend);
            // 双色点检 (two colours) leaves blue out.
            detectParams.IsDetectBlue = !checkBox_EnableDetectBlue.Checked;
            return detectParams;
        }

        private HWDetectPointType GetHWDetectType()
        {
            if (_isNcpPointDetectMode)
            {
                return (HWDetectPointType)_ncpDetectType;
            }
            if (_chipDecorator.ChipType.IsCabinetToolChip)
            {
                // A cabinet-tool chip gets its own detect type's value (its register takes it).
                return (HWDetectPointType)(int)_pointDetectConfig.DetectType;
            }
            if (radioButton_shortCircuit.Checked)
            {
                return HWDetectPointType.ShortCircuit;
            }
            if (radioButton_EarlyDeath.Checked)
            {
                return HWDetectPointType.EarlyDeath;
            }
            if (radioButton_RealTime.Checked)
            {
                return HWDetectPointType.RealTime;
            }
            if (radioButton_OverTemperature.Checked)
            {
                return HWDetectPointType.OverTemperature;
            }
            if (radioButton_LowElectricity.Checked)
            {
                return HWDetectPointType.LowElectricity;
            }
            return HWDetectPointType.OpenCircuit;
        }

        /// <summary>
        /// Marks the cards to be detected as undetected again (all of them, or the one card).
        /// </summary>
        private void ResetScannerInfo(ScanBoardRegionInfo scanBd)
        {
            List<ErrorScannerLayoutInfo> infos = new List<ErrorScannerLayoutInfo>();
            if (scanBd != null)
            {
                infos.Add(FindScannerInfo(scanBd));
            }
            else
            {
                foreach (object row in _complexScreenBinding)
                {
                    infos.Add((ErrorScannerLayoutInfo)row);
                }
                foreach (RectangularGridInfo grid in screenScannerLayout_topologyShow.GridDic.Values)
                {
                    infos.Add(grid.CustomObj as ErrorScannerLayoutInfo);
                }
            }
            foreach (ErrorScannerLayoutInfo info in infos)
            {
                if (info != null)
                {
                    info.IsDetected = false;
                    info.IsHasMonitorCard = true;
                    info.AllErrorPointInfo = new RectAllErrorPointInfo(null, null, null, null, 0, false);
                }
            }
            RefreshScannerDisplay();
        }

        private void RefreshScannerDisplay()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(RefreshScannerDisplay));
                return;
            }
            screenScannerLayout_topologyShow.InvalidateDrawArea();
            dataGridView_showComplex.Refresh();
        }

        private void DetectPerformer_BeforeInitialPointDetect(object sender, EventArgs e)
        {
            SetOperateButtonEnable(false, true);
            ShowContinueOrPause(false);
            ShowUIInfo(true, GetInitializeString(true), "InitialDetect");
        }

        private void DetectPerformer_StartDetectScanBd(object sender, StartDetectScanBdEventArgs e)
        {
            if (e.IsSuccessful)
            {
                ShowUIInfo(false, "", "");
                return;
            }
            ShowUIInfo(true, GetInitializeString(false) + GetHWErrorNotifyString(e.HWErrNotify), "InitDetectFailed");
        }

        private void DetectPerformer_BeginDetectOneScanBd(object sender, BeginDetectOneScanBdEventArgs e)
        {
            _curDetectScanBd = e.ScanBdInfo;
            RelocateProcessCtrl();
            StartOrStopProcessCtrl(true);
        }

        private void DetectPerformer_CompletedDetectOneScanBd(object sender, CompletedDetectOneScanBdEventArgs e)
        {
            StartOrStopProcessCtrl(false);
            _curDetectScanBd = null;
            ShowProcessCtrl(false, null, Point.Empty, Size.Empty);
            ErrorScannerLayoutInfo info = FindScannerInfo(e.ScanBdInfo);
            if (info != null)
            {
                info.ScanBdProp = e.ScanBdProp;
                if (e.IsDetectedSuccessful)
                {
                    info.IsDetected = true;
                    info.AllErrorPointInfo = e.ErrorPointInfo;
                }
                else if (e.HWErrorNotify != null && e.HWErrorNotify.OtherDTErr == OtherDetectErr.NoMonitorBoard)
                {
                    info.IsHasMonitorCard = false;
                }
            }
            if (!e.IsDetectedSuccessful && e.HWErrorNotify != null)
            {
                ShowUIInfo(true, GetErrorDetectScanBdInfo(e.ScanBdInfo, e.HWErrorNotify), "DetectPointFailed");
            }
            RefreshScannerDisplay();
        }

        private void DetectPerformer_CompletedDetectAllScanBd(object sender, CompletedDetectAllScanBdEventArgs e)
        {
            StartOrStopProcessCtrl(false);
            ShowProcessCtrl(false, null, Point.Empty, Size.Empty);
            SetOperateButtonEnable(_isCanDetect, false);
            ShowContinueOrPause(false);
            ShowUIInfo(true, GetDetectInfo(e.TotalDetectCount, e.SucceedCount), "DetectComplete");
            RefreshScannerDisplay();
        }

        private void DetectPerformer_BreakDetect(object sender, BreakDetectEventArgs e)
        {
            StartOrStopProcessCtrl(false);
            ShowProcessCtrl(false, null, Point.Empty, Size.Empty);
            // A pause leaves pause (now continue) and stop usable; a stop ends in the completed event.
            ShowContinueOrPause(e.CurDetectStatus == DetectStatus.Paused);
            ShowUIInfo(true, GetBreakDetectInfo(e.CurDetectStatus, e.CurOperater), "");
        }
        #endregion

        #region 界面刷新 (UI thread)
        private void RelocateProcessCtrl()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(RelocateProcessCtrl));
                return;
            }
            ScanBoardRegionInfo scanBd = _curDetectScanBd;
            if (scanBd == null || (!dataGridView_showComplex.Visible
                && !screenScannerLayout_topologyShow.GridDic.ContainsKey(GetGridKey(scanBd.SenderIndex, scanBd.PortIndex, scanBd.ConnectIndex))))
            {
                return;
            }
            Control parent;
            Rectangle rect = GetProcessCtrlRect(scanBd, out parent);
            ShowProcessCtrl(true, parent, rect.Location, rect.Size);
        }

        private void ShowProcessCtrl(bool isShow, Control parent, Point location, Size size)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowProcessCtrlDele(ShowProcessCtrl), isShow, parent, location, size);
                return;
            }
            if (isShow)
            {
                uC_ShowProcess_show.Parent = parent;
                uC_ShowProcess_show.Location = location;
                uC_ShowProcess_show.Size = size;
                uC_ShowProcess_show.BringToFront();
            }
            uC_ShowProcess_show.Visible = isShow;
        }

        private void StartOrStopProcessCtrl(bool bStart)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new StartOrStopProcessCtrlDele(StartOrStopProcessCtrl), bStart);
                return;
            }
            if (bStart)
            {
                uC_ShowProcess_show.RunProcess();
            }
            else
            {
                uC_ShowProcess_show.StopProcess();
            }
        }

        /// <summary>
        /// Pause shows "继续" while paused (its Tag then Runing), "暂停" otherwise (Tag Paused).
        /// </summary>
        private void ShowContinueOrPause(bool showContinue)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowContinueOrPauseDele(ShowContinueOrPause), showContinue);
                return;
            }
            string key = showContinue ? "Continue" : "Pause";
            string text;
            if (!CustomTransform.GetLanguageString(key, FrmPointDetect.HsLangTable, out text))
            {
                text = showContinue ? "继续" : "暂停";
            }
            crystalButton_pause.Text = text;
            ToolStripMenuItem_pause.Text = text;
            crystalButton_pause.Tag = showContinue ? DetectStatus.Runing : DetectStatus.Paused;
        }

        private void ShowUIInfo(bool isShow, string text, string textKey)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ShowUIInfoDele(ShowUIInfo), isShow, text, textKey);
                return;
            }
            label_infoShow.Text = text;
            label_infoShow.Tag = textKey;
            label_infoShow.Visible = isShow;
            if (isShow)
            {
                label_infoShow.BringToFront();
            }
        }

        private DialogResult ShowCustomMessage(Form parent, string sMsg, string sTitle, MessageBoxButtons button, MessageBoxIconType messageType)
        {
            if (this.InvokeRequired)
            {
                return (DialogResult)this.Invoke(new ShowCustomMessageDele(ShowCustomMessage), parent, sMsg, sTitle, button, messageType);
            }
            return CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, button, messageType);
        }
        #endregion
    }
}
