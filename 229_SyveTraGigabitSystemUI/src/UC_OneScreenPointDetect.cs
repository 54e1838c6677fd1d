/*
 * Drives the point-detect settings and status texts for one screen's detection view, as part of a
 * WinForms user control. EnableSelectInfoByChipType is the main entry. It first sets which
 * detect-type radios are shown, enabled and checked for the chip. Only when the chip supports
 * register config does it then choose the threshold panels, fetch or create a PointDetectConfig in
 * the static FrmPointDetect.PointDetectConfigDict, and copy that config back onto the radios and
 * the gain checkbox. These steps share the _pointDetectConfig field and read each other's radio
 * state, so their order matters. Other helpers find where a scan board's progress area sits on
 * screen, marshal button enabling and grid refreshes onto the UI thread, and build localized
 * messages that fall back to built-in Chinese text when a key is missing from the language table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

using Nova.Control;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWPointDetect;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_OneScreenPointDetect : UserControl
    {
        //异型屏点检结果DataGridView之ShowComplex对应行 矩形区域定义
        private Rectangle GetProcessCtrlRect(ScanBoardRegionInfo scanBdInfo, out Control parent)
        {
            // The returned rectangle is in the client coordinates of the control passed out as
            // parent. For complex screens that is a cell of dataGridView_showComplex; otherwise it
            // is a grid cell of the topology drawing panel.
            if (_ledDisplayInfo.Type == LEDDisplyType.ComplexType)
            {
                // If no row matches the board's sender, port and connect indexes, rowIndex stays 0
                // and the first row's cell is used. When several rows match, the first one wins.
                int rowIndex = 0;
                for (int i = 0; i < _complexScreenBinding.Count; i++)
                {
                    // Each binding item is cast to ErrorScannerLayoutInfo, so the binding must
                    // hold only that type.
                    ErrorScannerLayoutInfo item = (ErrorScannerLayoutInfo)_complexScreenBinding[i];
                    if ((item.ScanBdInfo.SenderIndex == scanBdInfo.SenderIndex) 
                        && (item.ScanBdInfo.PortIndex == scanBdInfo.PortIndex) 
                        && (item.ScanBdInfo.ConnectIndex == scanBdInfo.ConnectIndex))
                    {
                        rowIndex = i;
                        break;
                    }
                }

                // The progress sits in the Column_totalErrorPoint cell of the matched row, and the
                // column is looked up by its name.
                int columnIndex = dataGridView_showComplex.Columns["Column_totalErrorPoint"].Index;
                // Because cutOverflow is true, the rectangle is clipped to the visible part of the
                // cell, and a row scrolled out of view gives an empty rectangle.
                Rectangle rect = dataGridView_showComplex.GetCellDisplayRectangle(columnIndex, rowIndex, true);
                parent = dataGridView_showComplex;
                // Shrinks the rectangle by one pixel on each side so the progress area sits inside
                // the cell border: a 100 x 22 cell at (10, 5) becomes 98 x 20 at (11, 6).
                rect.Inflate(-1, -1);
                return rect;
            }
            else
            {// 拼接屏

                // The key is built from the same three indexes used for the complex-screen match,
                // and GridDic must already hold an entry for this board.
                string key = GetGridKey(
                    scanBdInfo.SenderIndex,
                    scanBdInfo.PortIndex,
                    scanBdInfo.ConnectIndex);
                RectangularGridInfo gridInfo = this.screenScannerLayout_topologyShow.GridDic[key];

                RectangleF gridRect = new RectangleF(
                    gridInfo.DrawRegion.X,
                    gridInfo.DrawRegion.Y,
                    gridInfo.DrawRegion.Width,
                    gridInfo.DrawRegion.Height);

                parent = this.screenScannerLayout_topologyShow.DrawPanel;
                // The int casts truncate the float region toward zero, so X 10.7 becomes 10 and
                // Width 40.9 becomes 40. The Inflate below then takes two pixels from each side,
                // so a 40-wide cell yields a 36-wide area.
                Rectangle procressRect = new Rectangle(
                    (int)gridRect.X,
                    (int)gridRect.Y,
                    (int)gridRect.Width,
                    (int)gridRect.Height
                    );
                procressRect.Inflate(-2, -2);
                return procressRect;
            }
        }

        private void EnableSelectInfoByChipType(PointDetectUIChipGainDecorator chipDecorator)
        {

           // A null decorator returns before any control is touched, leaving the radios and panels
           // as they are.
           if (chipDecorator == null)//add by 2017.4.10,判断当前芯片类是否为空，如果为空因释放点检框时刷新导致，不执行以下逻辑
           {
               return;
           }

            DetectPointType chipDetectPointType = chipDecorator.ChipDetectPointType;

            // Cabinet tool chips that support point detect take their radio set from the chip's
            // supported-type list. Every other chip, including a cabinet tool chip without
            // point-detect support, gets the fixed layout below, keyed on ChipDetectPointType.
            if (chipDecorator.ChipType.IsCabinetToolChip && chipDecorator.IsSupportPointDetect)
            {
                ApplyCabinetToolDetectTypeRadios(chipDecorator);
            }
            else
            {
                // Outside the cabinet path, the two combined open/short radios are hidden and only
                // the plain open and short radios are shown.
                radioButton_shortAndOpenCircuit.Visible = false;
                radioButton_openAndShortCircuit.Visible = false;
                radioButton_openCircuit.Visible = true;
                radioButton_shortCircuit.Visible = true;

                // Single-type chips force that type: the matching radio is checked and enabled and
                // the other one is disabled, so the user cannot switch.
                if (chipDetectPointType == DetectPointType.OpenCircuit)
                {
                    panel_openAndShort.Visible = false;
                    panel_detectTypeSelect.Visible = true;
                    radioButton_openCircuit.Checked = true;
                    radioButton_openCircuit.Enabled = true;
                    radioButton_shortCircuit.Enabled = false;
                    radioButton_OverTemperature.Visible = false;
                    radioButton_LowElectricity.Visible = false;
                    radioButton_RealTime.Visible = false;
                }
                else if (chipDetectPointType == DetectPointType.ShortCircuit)
                {
                    panel_openAndShort.Visible = false;
                    panel_detectTypeSelect.Visible = true;
                    radioButton_shortCircuit.Checked = true;
                    radioButton_shortCircuit.Enabled = true;
                    radioButton_openCircuit.Enabled = false;
                    radioButton_OverTemperature.Visible = false;
                    radioButton_LowElectricity.Visible = false;
                    radioButton_RealTime.Visible = false;
                }
                else if (chipDetectPointType == DetectPointType.DetectOpenAndShort)
                {//开路、短路选择
                    // Both radios are enabled but neither is checked here, so the earlier
                    // selection stays until the config restore may change it.
                    panel_openAndShort.Visible = false;
                    panel_detectTypeSelect.Visible = true;
                    radioButton_openCircuit.Enabled = true;
                    radioButton_shortCircuit.Enabled = true;
                    radioButton_OverTemperature.Visible = false;
                    radioButton_LowElectricity.Visible = false;
                    radioButton_RealTime.Visible = false;
                }
                else if (chipDetectPointType == DetectPointType.DetectAllFault)
                {//开路、短路、过温、低电流

                    // The over-temperature and low-electricity radios are added to open and short,
                    // while the real-time radio stays hidden.
                    panel_openAndShort.Visible = false;
                    panel_detectTypeSelect.Visible = true;
                    radioButton_openCircuit.Enabled = true;
                    radioButton_shortCircuit.Enabled = true;
                    radioButton_OverTemperature.Visible = true;
                    radioButton_LowElectricity.Visible = true;
                    radioButton_RealTime.Visible = false;
                }
                else if (chipDetectPointType == DetectPointType.DetectRealTimes)//add by 2017.3.31,新增实时开路、短路、过温、低电流功能
                {
                    // Same as the all-fault case, with the real-time radio shown as well.
                    panel_openAndShort.Visible = false;
                    panel_detectTypeSelect.Visible = true;
                    radioButton_openCircuit.Enabled = true;
                    radioButton_shortCircuit.Enabled = true;
                    radioButton_OverTemperature.Visible = true;
                    radioButton_LowElectricity.Visible = true;
                    radioButton_RealTime.Visible = true;
                }
                else
                {
                    // Any other type swaps panel_detectTypeSelect for panel_openAndShort. Open
                    // circuit is checked but disabled together with short circuit, so the later
                    // threshold logic sees open circuit as the choice.
                    panel_openAndShort.Visible = true;
                    panel_detectTypeSelect.Visible = false;
                    radioButton_openCircuit.Checked = true;
                    radioButton_openCircuit.Enabled = false;
                    radioButton_shortCircuit.Enabled = false;
                    radioButton_OverTemperature.Visible = false;
                    radioButton_LowElectricity.Visible = false;
                    radioButton_RealTime.Visible = false;
                }
            }

            //> add by 2020.05 早死点检测
            radioButton_EarlyDeath.Visible = false;
            // The early-death radio is hidden first and shown again only for a non-cabinet MBI5359
            // chip. Because this runs after ApplyCabinetToolDetectTypeRadios, the radio also ends
            // up hidden for cabinet tool chips, even when their supported list enabled it.
            if (!chipDecorator.ChipType.IsCabinetToolChip)
            {
                if (chipDecorator.ChipType == ChipType.Chip_MBI5359) {
                    radioButton_EarlyDeath.Visible = true;
                }
            }

            // This runs last so that the threshold and config logic sees the detect-type radios as
            // just set, for example whether open circuit is checked.
            ApplyThresholdAndDetectConfigUI(chipDecorator);
        }

        private void ApplyThresholdAndDetectConfigUI(PointDetectUIChipGainDecorator chipDecorator)
        {
            // Chips lacking system support or register config keep whatever threshold panels were
            // shown before and leave _pointDetectConfig untouched.
            if (!chipDecorator.IsSystemSupport
                || !chipDecorator.IsSupportRegistorConfig)
            {
                return;
            }

            // Panel visibility is set before the config lookup, because creating a new config
            // checks a default grade radio inside panel_MBI5036Threshold.
            ApplyThresholdPanelVisibility(chipDecorator);

            // Configs are keyed per port, screen and chip type. A new chip type therefore gets its
            // own entry, and returning to an earlier combination reuses its stored settings.
            string dictKey = PointDetectConfig.GetKey(_selectedPortName, _screenIndex, chipDecorator.ChipType);
            EnsurePointDetectConfig(chipDecorator, dictKey);

            ApplyPointDetectConfigToUi(chipDecorator);
        }

        private void ApplyThresholdPanelVisibility(PointDetectUIChipGainDecorator chipDecorator)
        {
            // Threshold chips show the grade radios up to ThresholdGradeCount, and non-radio
            // children of the panel are skipped.
            if (chipDecorator.IsUseThreshold)
            {
                panel_MBI5036Threshold.Visible = true;
                panel_noThreshold.Visible = false;
                foreach (Control radioCtrl in panel_MBI5036Threshold.Controls)
                {
                    if (!(radioCtrl is RadioButton))
                    {
                        continue;
                    }

                    // Every RadioButton in this panel needs a ThresholdType Tag, as set in InitUI.
                    // The grade's enum value is compared to the count, so if GradeN has value N
                    // and the count is 4, current5 to current8 are hidden.
                    ThresholdType thresholdGrade = (ThresholdType)(radioCtrl.Tag);
                    if ((int)thresholdGrade > chipDecorator.ThresholdGradeCount)
                    {
                        radioCtrl.Visible = false;
                    }
                    else
                    {
                        radioCtrl.Visible = true;
                        // For an MY9263 chip with open circuit checked, every grade radio is
                        // hidden while the panel itself stays visible.
                        if (chipDecorator.ChipType == ChipType.Chip_MY9263
                            && radioButton_openCircuit.Checked)
                        {
                            radioCtrl.Visible = false;
                        }
                    }
                }
                return;
            }

            // Range chips show the range panel only while open circuit is checked, with panel8 and
            // panel12 disabled and panel_Openthreshold shown only for UCS2912. Otherwise they fall
            // through to panel_noThreshold, like chips with neither kind of threshold.
            if (chipDecorator.IsUseThresholdRange
                && radioButton_openCircuit.Checked)
            {
                panel_MBI5036Threshold.Visible = true;
                panel_noThreshold.Visible = false;
                panel_thresholdRange.Visible = true;
                panel8.Enabled = false;
                panel12.Enabled = false;
                panel_Openthreshold.Visible = chipDecorator.ChipType == ChipType.Chip_UCS2912;
                return;
            }

            panel_noThreshold.Visible = true;
            panel_MBI5036Threshold.Visible = false;
        }

        private void EnsurePointDetectConfig(PointDetectUIChipGainDecorator chipDecorator, string dictKey)
        {
            // A stored entry is reused as is, so none of the defaults below apply and no default
            // grade radio is checked here.
            if (FrmPointDetect.PointDetectConfigDict != null
                && FrmPointDetect.PointDetectConfigDict.ContainsKey(dictKey))
            {
                _pointDetectConfig = FrmPointDetect.PointDetectConfigDict[dictKey];
                return;
            }

            // New configs start from the chip. Cabinet tool chips take the chip's own detect type
            // with gain off; other chips start at open circuit, with IsUseGain left as
            // PointDetectConfig initializes it.
            _pointDetectConfig = new PointDetectConfig();
            _pointDetectConfig.ScreenChipType = chipDecorator.ChipType;
            _pointDetectConfig.ScreenIndex = _screenIndex;
            _pointDetectConfig.ComPort = _selectedPortName;
            if (chipDecorator.ChipType.IsCabinetToolChip)
            {
                _pointDetectConfig.DetectType = chipDecorator.ChipDetectPointType;
                _pointDetectConfig.IsUseGain = false;
            }
            else
            {
                _pointDetectConfig.DetectType = DetectPointType.OpenCircuit;
            }

            int defaultGainStep = 0;
            int adjustmentGain = 0;
            float redReferenceCurrent = 0.0F;
            // The one default gain step is copied to the red, green and blue channels alike.
            chipDecorator.GetDefaultGain(out defaultGainStep, out adjustmentGain, out redReferenceCurrent);
            _pointDetectConfig.DetectRedGainStep = defaultGainStep;
            _pointDetectConfig.DetectGreenGainStep = defaultGainStep;
            _pointDetectConfig.DetectBlueGainStep = defaultGainStep;

            // The default grade radio is picked by name. For example, ThresholdGradeCount 4 gives
            // "radioButton_current4", which InitUI tags Grade4. If no radio has that name,
            // DetectThreshold is not set here.
            string defaultThreRadioCtrlName = @"radioButton_current" + chipDecorator.ThresholdGradeCount.ToString();
            // Setting Checked here also changes the visible selection while the config is being
            // created, before ApplyThresholdGradeRadiosFromConfig checks a radio again from the
            // stored grade.
            foreach (Control radioCtrl in panel_MBI5036Threshold.Controls)
            {
                if (!(radioCtrl is RadioButton)
                    || radioCtrl.Name != defaultThreRadioCtrlName)
                {
                    continue;
                }

                RadioButton radioButton = (RadioButton)radioCtrl;
                radioButton.Checked = true;
                _pointDetectConfig.DetectThreshold = (ThresholdType)radioButton.Tag;
            }
            // Storing the new entry makes later calls with the same key take the reuse branch
            // above.
            FrmPointDetect.PointDetectConfigDict.Add(dictKey, _pointDetectConfig);
        }

        private void ApplyPointDetectConfigToUi(PointDetectUIChipGainDecorator chipDecorator)
        {
            // If the config's chip type differs from the decorator's, nothing from the config is
            // applied and the radios keep the state set earlier.
            if (_pointDetectConfig.ScreenChipType != chipDecorator.ChipType)
            {
                return;
            }

            if (chipDecorator.ChipType.IsCabinetToolChip)
            {
                // For cabinet tool chips, the config's detect type is overwritten with the chip's
                // own type instead of restoring radios, since ApplyCabinetToolDetectTypeRadios has
                // already chosen the selection.
                _pointDetectConfig.DetectType = chipDecorator.ChipDetectPointType;
            }
            else
            {
                RestoreDetectTypeRadiosFromConfig();
            }

            ApplyThresholdGradeRadiosFromConfig();
            ApplyCurrentGainCheckFromConfig(chipDecorator);
        }

        private void RestoreDetectTypeRadiosFromConfig()
        {
            // A radio is checked only when it is visible; otherwise the current selection stays.
            // The WinForms Visible getter is also false while a parent is hidden. In the
            // non-cabinet layout, the only one that reaches this method, the two combined radios
            // are hidden, so configs holding those types leave the selection unchanged.
            if (_pointDetectConfig.DetectType == DetectPointType.OpenCircuit && radioButton_openCircuit.Visible)
            {
                radioButton_openCircuit.Checked = true;
            }
            else if (_pointDetectConfig.DetectType == DetectPointType.ShortCircuit && radioButton_shortCircuit.Visible)
            {
                radioButton_shortCircuit.Checked = true;
            }
            else if (_pointDetectConfig.DetectType == DetectPointType.ShortAndOpenCircuit && radioButton_shortAndOpenCircuit.Visible)
            {//add radioButton_shortAndOpenCircuit by 2017.4.10

                radioButton_shortAndOpenCircuit.Checked = true;
            }
            else if (_pointDetectConfig.DetectType == DetectPointType.OpenAndShortCircuit && radioButton_openAndShortCircuit.Visible)
            {//add radioButton_shortAndOpenCircuit by 2017.4.10

                radioButton_openAndShortCircuit.Checked = true;
            }
        }

        /// <summary>
        /// A grade radio is checked even when ApplyThresholdPanelVisibility hid it, for example a
        /// stored grade whose value is above ThresholdGradeCount.
        /// </summary>
        private void ApplyThresholdGradeRadiosFromConfig()
        {
            // radioButton_currentN maps to GradeN, matching the Tags set in InitUI. Any
            // other value falls back to current4, and Grade4 is written back into the config.
            switch (_pointDetectConfig.DetectThreshold)
            {
                case ThresholdType.Grade1:
                    radioButton_current1.Checked = true;
                    break;
                case ThresholdType.Grade2:
                    radioButton_current2.Checked = true;
                    break;
                case ThresholdType.Grade3:
                    radioButton_current3.Checked = true;
                    break;
                case ThresholdType.Grade4:
                    radioButton_current4.Checked = true;
                    break;
                case ThresholdType.Grade5:
                    radioButton_current5.Checked = true;
                    break;
                case ThresholdType.Grade6:
                    radioButton_current6.Checked = true;
                    break;
                case ThresholdType.Grade7:
                    radioButton_current7.Checked = true;
                    break;
                case ThresholdType.Grade8:
                    radioButton_current8.Checked = true;
                    break;
                default:
                    radioButton_current4.Checked = true;
                    _pointDetectConfig.DetectThreshold = ThresholdType.Grade4;
                    break;
            }
        }

        private void ApplyCurrentGainCheckFromConfig(PointDetectUIChipGainDecorator chipDecorator)
        {
            // Cabinet tool chips always run without gain, so both the config flag and the checkbox
            // are cleared.
            if (chipDecorator.ChipType.IsCabinetToolChip)
            {
                _pointDetectConfig.IsUseGain = false;
                checkBox_enableCurrentGain.Checked = false;
                return;
            }

            // For other chips the checkbox is only ever set, never cleared, so with IsUseGain
            // false it keeps its previous state.
            if (_pointDetectConfig.IsUseGain)
            {
                checkBox_enableCurrentGain.Checked = true;
            }
        }

        private void ApplyCabinetToolDetectTypeRadios(PointDetectUIChipGainDecorator chipDecorator)
        {
            // Starts from a known state: all four open/short radios shown but disabled, and the
            // other detect radios hidden. The supported types then re-enable their own radios.
            panel_openAndShort.Visible = false;
            panel_detectTypeSelect.Visible = true;
            radioButton_openCircuit.Visible = true;
            radioButton_shortCircuit.Visible = true;
            radioButton_shortAndOpenCircuit.Visible = true;
            radioButton_openAndShortCircuit.Visible = true;
            SetDetectTypeRadioEnabled(radioButton_openCircuit, false);
            SetDetectTypeRadioEnabled(radioButton_shortCircuit, false);
            SetDetectTypeRadioEnabled(radioButton_shortAndOpenCircuit, false);
            SetDetectTypeRadioEnabled(radioButton_openAndShortCircuit, false);
            radioButton_OverTemperature.Visible = false;
            radioButton_LowElectricity.Visible = false;
            radioButton_RealTime.Visible = false;
            radioButton_EarlyDeath.Visible = false;

            // Copies the chip's supported types without duplicates, keeping first-seen order. A
            // null list is treated as empty.
            List<DetectPointType> supportDetectTypes = new List<DetectPointType>();
            List<DetectPointType> chipSupportDetectTypes = chipDecorator.SupportDetectPointTypes;
            if (chipSupportDetectTypes != null)
            {
                int supportIndex = 0;
                while (supportIndex < chipSupportDetectTypes.Count)
                {
                    if (!supportDetectTypes.Contains(chipSupportDetectTypes[supportIndex]))
                    {
                        supportDetectTypes.Add(chipSupportDetectTypes[supportIndex]);
                    }
                    supportIndex++;
                }
            }

            // With no supported types listed, the chip's own detect type is the only one enabled.
            if (supportDetectTypes.Count == 0)
            {
                supportDetectTypes.Add(chipDecorator.ChipDetectPointType);
            }

            // Types with no radio in GetDetectTypeRadioButton are skipped. EarlyDeath does have
            // one, so SetDetectTypeRadioEnabled also makes that radio visible.
            int detectIndex = 0;
            while (detectIndex < supportDetectTypes.Count)
            {
                RadioButton supportRadio = GetDetectTypeRadioButton(supportDetectTypes[detectIndex]);
                if (supportRadio != null)
                {
                    SetDetectTypeRadioEnabled(supportRadio, true);
                }
                detectIndex++;
            }

            // Prefers the chip's own type, then the first supported type whose radio is visible
            // and enabled. Example: supported [ShortCircuit, ShortCircuit, OpenAndShortCircuit]
            // with chip type OpenCircuit gives the list [ShortCircuit, OpenAndShortCircuit]. Open
            // circuit stays disabled, so its check fails and short circuit is checked.
            if (!TryCheckDetectTypeRadio(chipDecorator.ChipDetectPointType))
            {
                for (int i = 0; i < supportDetectTypes.Count; i++)
                {
                    if (TryCheckDetectTypeRadio(supportDetectTypes[i]))
                    {
                        break;
                    }
                }
            }

            // HasCheckedDetectTypeRadio looks at all eight detect radios, including disabled or
            // hidden ones, so a selection left from earlier counts. Only when none is checked is
            // open circuit enabled and forced on.
            if (!HasCheckedDetectTypeRadio())
            {
                SetDetectTypeRadioEnabled(radioButton_openCircuit, true);
                radioButton_openCircuit.Checked = true;
            }
        }

        private void SetDetectTypeRadioEnabled(RadioButton radio, bool enabled)
        {
            if (radio == null)
            {
                return;
            }

            // Always shows the radio and restores AutoCheck so that clicking it selects it; only
            // Enabled follows the argument. Null is ignored because GetDetectTypeRadioButton
            // returns null for unmapped types.
            radio.Visible = true;
            radio.AutoCheck = true;
            radio.Enabled = enabled;
        }

        private void SetDetectTypeRadioVisible(RadioButton radio, bool visible)
        {
            if (radio == null)
            {
                return;
            }

            // Visibility and the enabled state are tied to the same flag here.
            radio.Visible = visible;
            radio.Enabled = visible;
        }

        private RadioButton GetDetectTypeRadioButton(DetectPointType detectType)
        {
            // Only the five types with a dedicated radio are mapped. Any other type, such as
            // DetectAllFault or DetectRealTimes, returns null.
            switch (detectType)
            {
                case DetectPointType.OpenCircuit:
                    return radioButton_openCircuit;
                case DetectPointType.ShortCircuit:
                    return radioButton_shortCircuit;
                case DetectPointType.ShortAndOpenCircuit:
                    return radioButton_shortAndOpenCircuit;
                case DetectPointType.OpenAndShortCircuit:
                    return radioButton_openAndShortCircuit;
                case DetectPointType.EarlyDeath:
                    return radioButton_EarlyDeath;
                default:
                    return null;
            }
        }

        private bool TryCheckDetectTypeRadio(DetectPointType detectType)
        {
            RadioButton radio = GetDetectTypeRadioButton(detectType);
            // Unmapped, hidden or disabled radios are refused, so the caller can try the next
            // type. On success that radio is left checked.
            if (radio == null || !radio.Visible || !radio.Enabled)
            {
                return false;
            }

            radio.Checked = true;
            return true;
        }

        private bool HasCheckedDetectTypeRadio()
        {
            return radioButton_openCircuit.Checked
                || radioButton_shortCircuit.Checked
                || radioButton_shortAndOpenCircuit.Checked
                || radioButton_openAndShortCircuit.Checked
                || radioButton_EarlyDeath.Checked
                || radioButton_OverTemperature.Checked
                || radioButton_LowElectricity.Checked
                || radioButton_RealTime.Checked;
        }

        private void InitUI()
        {
            // Moves the two threshold panels into panel_thresholdShow and panel_openAndShort into
            // panel_detectType, docked left, so that visibility toggles elsewhere swap them in
            // place. BringToFront sets their z-order, which also decides docking order.
            this.panel_noThreshold.Parent = this.panel_thresholdShow;
            this.panel_noThreshold.Dock = System.Windows.Forms.DockStyle.Left;

            this.panel_MBI5036Threshold.Parent = this.panel_thresholdShow;
            this.panel_MBI5036Threshold.Dock = System.Windows.Forms.DockStyle.Left;

            this.panel_openAndShort.Parent = this.panel_detectType;
            this.panel_openAndShort.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_openAndShort.BringToFront();
            this.panel_noThreshold.BringToFront();

            // These Tags are read back as ThresholdType in ApplyThresholdPanelVisibility and
            // EnsurePointDetectConfig, so InitUI must run before either of them.
            this.radioButton_current1.Tag = ThresholdType.Grade1;
            this.radioButton_current2.Tag = ThresholdType.Grade2;
            this.radioButton_current3.Tag = ThresholdType.Grade3;
            this.radioButton_current4.Tag = ThresholdType.Grade4;
            this.radioButton_current5.Tag = ThresholdType.Grade5;
            this.radioButton_current6.Tag = ThresholdType.Grade6;
            this.radioButton_current7.Tag = ThresholdType.Grade7;
            this.radioButton_current8.Tag = ThresholdType.Grade8;

            // The detect radios carry their DetectPointType, while the low-electricity,
            // over-temperature and real-time radios carry plain int tags.
            this.radioButton_openCircuit.Tag = DetectPointType.OpenCircuit;
            this.radioButton_shortCircuit.Tag = DetectPointType.ShortCircuit;
            this.radioButton_shortAndOpenCircuit.Tag = DetectPointType.ShortAndOpenCircuit;
            this.radioButton_openAndShortCircuit.Tag = DetectPointType.OpenAndShortCircuit;
            this.radioButton_EarlyDeath.Tag = DetectPointType.EarlyDeath;
            this.radioButton_LowElectricity.Tag = 3;
            this.radioButton_OverTemperature.Tag = 4;
            this.radioButton_RealTime.Tag = 5;
            this.crystalButton_pause.Tag = DetectStatus.Paused;
        }

        private void SetOperateButtonEnable(bool enableDTButon, bool enablePauseStop)
        {
            // Off the UI thread, the method re-invokes itself synchronously through Invoke, so the
            // caller waits until the controls are updated.
            if (!this.InvokeRequired)
            {
                // The start buttons, their menu items and the parameter group follow the first
                // flag; the pause and stop controls follow the second.
                this.crystalButton_detectSelected.Enabled = enableDTButon;
                this.crystalButton_detectScreen.Enabled = enableDTButon;
                this.ToolStripMenuItem_detectSelect.Enabled = enableDTButon;
                this.ToolStripMenuItem_detectScreen.Enabled = enableDTButon;
                this.groupBox_pdParams.Enabled = enableDTButon;

                this.crystalButton_pause.Enabled = enablePauseStop;
                this.crystalButton_stopDetect.Enabled = enablePauseStop;
                this.ToolStripMenuItem_pause.Enabled = enablePauseStop;
                this.ToolStripMenuItem_stop.Enabled = enablePauseStop;
            }
            else
            {
                SetDetectedButtonEnableDele SetDetectedDele = 
                    new SetDetectedButtonEnableDele(this.SetOperateButtonEnable);
                this.Invoke(SetDetectedDele, new object[] { enableDTButon, enablePauseStop });
            }
        }

        /// <summary>
        /// 刷新异型屏点检结果DataGridView之错误行
        /// <param name="rowIndex">DataGridView的行Index</param>
        /// </summary>
        private void RefreshDataGridViewErrorDisplay(int rowIndex)
        {
            // Repaints the whole grid. Off the UI thread, the method re-enters itself through
            // Invoke with the same row index.
            if (!this.InvokeRequired)
            {
                dataGridView_showComplex.Refresh();
            }
            else
            {
                RefreshDataGridViewErrorDisplayDele RefreshDataGridView = 
                    new RefreshDataGridViewErrorDisplayDele(this.RefreshDataGridViewErrorDisplay);
                this.Invoke(RefreshDataGridView, rowIndex);
            }
        }
              
        private string GetErrorDetectScanBdInfo(ScanBoardRegionInfo scanBdInfo, DetectErrResultNotify hwErrorNotify)
        {
            // Each label is looked up in FrmPointDetect.HsLangTable and falls back to built-in
            // Chinese text when the key is missing.
            string strContent = "";
            string strScreen = "";
            if (!CustomTransform.GetLanguageString("Screen", FrmPointDetect.HsLangTable, out strScreen))
            {
                strScreen = "屏";
            }
            string strPhysicalAddress = "";
            if (!CustomTransform.GetLanguageString("PhysicalAddr", FrmPointDetect.HsLangTable, out strPhysicalAddress))
            {
                strPhysicalAddress = "物理地址";
            }
            string strError = "";
            if (!CustomTransform.GetLanguageString("DetectPointFailed", FrmPointDetect.HsLangTable, out strError))
            {
                strError = "点检失败！";
            }

            // Indexes are shown one-based. Screen index 0 with sender 0, port 1 and connect 2
            // gives the screen label, "1:", the address label and "(1,2,3)", then the failure
            // text, and after "--" the step and cause from GetHWErrorNotifyString.
            strContent += strScreen + (ScreenIndex + 1).ToString() + ":" + strPhysicalAddress + "("
                 + (scanBdInfo.SenderIndex + 1).ToString() + ","
                 + (scanBdInfo.PortIndex + 1).ToString() + ","
                 + (scanBdInfo.ConnectIndex + 1).ToString() + ")" + strError;

            strContent += "--" + GetHWErrorNotifyString(hwErrorNotify);
            return strContent;
        }

        private string GetOtherDTErrString(OtherDetectErr otherErr)
        {
            // Only the four listed errors get text; any other value returns an empty string.
            string strOtherDTErr = "";
            if (otherErr == OtherDetectErr.IrrCabinetStepOver)
            {
                if (!CustomTransform.GetLanguageString("IrrCabinetNoDetect", FrmPointDetect.HsLangTable, out strOtherDTErr))
                {
                    strOtherDTErr = "异型箱不支持点检";
                }
            }
            else if (otherErr == OtherDetectErr.ScannerInfoError)
            {
                if (!CustomTransform.GetLanguageString("ScannerParamsError", FrmPointDetect.HsLangTable, out strOtherDTErr))
                {
                    strOtherDTErr = "接收卡参数错误";
                }
            }
            else if (otherErr == OtherDetectErr.NoMonitorBoard)
            {
                if (!CustomTransform.GetLanguageString("MonitorBoardNotConnect", FrmPointDetect.HsLangTable, out strOtherDTErr))
                {
                    strOtherDTErr = "监控卡未连接";
                }
            }
            else if (otherErr == OtherDetectErr.NoFlashMode)
            {
                if (!CustomTransform.GetLanguageString("NoFlashMode", FrmPointDetect.HsLangTable, out strOtherDTErr))
                {
                    strOtherDTErr = "Flash走线表未配置";
                }
            }
            else
            {
                strOtherDTErr = "";
            }
            return strOtherDTErr;
        }

        private string GetInitializeString(bool isSuccessful)
        {
            string strScreen = "";
            if (!CustomTransform.GetLanguageString("Screen", FrmPointDetect.HsLangTable, out strScreen))
            {
                strScreen = "屏";
            }

            string strInit = "";
            // Uses the failure text when initialization failed and the in-progress text otherwise;
            // either is prefixed with the one-based screen number taken from _screenIndex.
            if (!isSuccessful)
            {
                if (!CustomTransform.GetLanguageString("InitDetectFailed", FrmPointDetect.HsLangTable, out strInit))
                {
                    strInit = "初始化点检失败！";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("InitialDetect", FrmPointDetect.HsLangTable, out strInit))
                {
                    strInit = "正在初始化点检，请稍后...";
                }
            }
            strInit = strScreen + (_screenIndex + 1).ToString() + ":" + strInit;
            return strInit;
        }

        public string GetHWErrorNotifyString(DetectErrResultNotify hwErrNotify)
        {
            string strErrorStep = "";
            string errString = "";
            string strError = ""; 
            if (!CustomTransform.GetLanguageString("DTFailed", FrmPointDetect.HsLangTable, out strError))
            {
                strError = "失败！";
            }

            // An error step outside the four listed ones leaves the step text empty.
            switch (hwErrNotify.CurErrorStep)
            {
                case ErrorStep.SendDTCommand:
                    if (!CustomTransform.GetLanguageString("SendDTCommand", FrmPointDetect.HsLangTable, out strErrorStep))
                    {
                        strErrorStep = "发送点检指令";
                    }
                    break;
                case ErrorStep.ReadParams:
                    if (!CustomTransform.GetLanguageString("ReadScannerParams", FrmPointDetect.HsLangTable, out strErrorStep))
                    {
                        strErrorStep = "读取接收卡参数";
                    }
                    break;
                case ErrorStep.ReadRunLine:
                    if (!CustomTransform.GetLanguageString("ReadModRunLine", FrmPointDetect.HsLangTable, out strErrorStep))
                    {
                        strErrorStep = "读灯板走线表";
                    }
                    break;
                case ErrorStep.ReadDTData:
                    if (!CustomTransform.GetLanguageString("ReadDetectRes", FrmPointDetect.HsLangTable, out strErrorStep))
                    {
                        strErrorStep = "读点检结果";
                    }
                    break;
            }

            // Only the first failing result is reported, checked in order: ack, communication,
            // package, then the other-error kinds. Ack, comm and package results are looked up by
            // their enum name in their own tables, falling back to the failure text.
            if (hwErrNotify.AckRes != AckResults.OK)
            {
                if (!CustomTransform.GetLanguageString(hwErrNotify.AckRes.ToString(), FrmPointDetect.HsAckResults, out errString))
                {
                    errString = "失败！";
                }
            }
            else if (!(hwErrNotify.CommRes == Nova.IO.Port.CommResults.OK))
            {
                if (!CustomTransform.GetLanguageString(hwErrNotify.CommRes.ToString(), FrmPointDetect.HsCommResults, out errString))
                {
                    errString = "失败！";
                }
            }
            else if (hwErrNotify.packageRes != Nova.Message.Common.PackageResults.ok)
            {
                if (!CustomTransform.GetLanguageString(hwErrNotify.packageRes.ToString(), FrmPointDetect.HsPackageResults, out errString))
                {
                    errString = "失败！";
                }
            }
            else if (hwErrNotify.OtherDTErr == OtherDetectErr.IrrCabinetStepOver)
            {
                errString = strError + GetOtherDTErrString(hwErrNotify.OtherDTErr);
            }
            else if (hwErrNotify.OtherDTErr == OtherDetectErr.ScannerInfoError)
            {
                errString = strError + GetOtherDTErrString(hwErrNotify.OtherDTErr);
            }
            else if (hwErrNotify.OtherDTErr == OtherDetectErr.NoMonitorBoard)
            {
                errString = strError + GetOtherDTErrString(hwErrNotify.OtherDTErr);
            }
            else if (hwErrNotify.OtherDTErr == OtherDetectErr.NoFlashMode)
            {
                errString = strError + GetOtherDTErrString(hwErrNotify.OtherDTErr);
            }

            return strErrorStep + errString;
        }

        private string GetBreakDetectInfo(DetectStatus curDetectStatus, Operater curOperater)
        {
            string strReason = "";
            string strScreen = "";
            if (!CustomTransform.GetLanguageString("Screen", FrmPointDetect.HsLangTable, out strScreen))
            {
                strScreen = "屏";
            }
            string strString = "";

            // Stoped selects the stop texts; every other status, not just Paused, selects the
            // pause texts. The operator then picks between user and program wording.
            if (curDetectStatus == DetectStatus.Stoped)
            {
                if (curOperater == Operater.User)
                {
                    if (!CustomTransform.GetLanguageString("UserStopDT", FrmPointDetect.HsLangTable, out strString))
                    {
                        strString = "用户停止点检!";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("ProgramStopDT", FrmPointDetect.HsLangTable, out strString))
                    {
                        strString = "程序自动停止点检！";
                    }
                }
            }
            else
            {
                if (curOperater == Operater.User)
                {
                    if (!CustomTransform.GetLanguageString("UserPauseDT", FrmPointDetect.HsLangTable, out strString))
                    {
                        strString = "用户暂停点检！";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("ProgramPauseDT", FrmPointDetect.HsLangTable, out strString))
                    {
                        strString = "程序自动暂停点检！";
                    }
                }
            }
            strReason = strScreen + (_screenIndex + 1).ToString() + ":" + strString;
            return strReason;
        }

        private string GetDetectInfo(int totalScanner, int successfulScanner)
        {
            string strStopInfo = "";
            string strScreen = "";
            if (!CustomTransform.GetLanguageString("Screen", FrmPointDetect.HsLangTable, out strScreen))
            {
                strScreen = "屏";
            }
            string strString = "";
            if (!CustomTransform.GetLanguageString("DetectComplete", FrmPointDetect.HsLangTable, out strString))
            {
                strString = "点检完成！成功接收卡数：";
            }

            string strDetectCount = "";
            if (!CustomTransform.GetLanguageString("TotalDetectCount", FrmPointDetect.HsLangTable, out strDetectCount))
            {
                strDetectCount = "共要点检的接收卡数：";
            }

            // Joins the one-based screen number, the completion text with the success count, and
            // the total-count text. For example, 3 successful boards out of 5 ends in "3,"
            // followed by the total label and "5".
            strStopInfo = strScreen + (ScreenIndex + 1).ToString() + ":" + strString + successfulScanner.ToString() + "," + strDetectCount + totalScanner.ToString();
            return strStopInfo;
        }
    }
}
