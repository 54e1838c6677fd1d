/*
 * Provides a WinForms editor for a chip's extension registers on a scan board, with two views of
 * one working property object: an ordinary view of per-channel R/G/B controls and an advanced view
 * of six raw register groups. Assigning ScanBdProp takes a working copy of the chip object and
 * derives scan type, subfield and gray-depth codes from the board. Load then builds the combo
 * lists, fills both views and shows the one that matches IsAdvancedMode. Switching views moves
 * values through the property object so both views agree, and SaveDataParam writes the active view
 * back and copies the result into the board's chip object. Sending saves first, then queues
 * register-group writes whose completions report success or failure in message boxes; the
 * OpenProtectEn checkbox and its button send their own shorter write sequences.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD955C芯片拓展配置界面
    /// </summary>
    public partial class UC_CFD955CExtend : UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// 扫描板参数属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                _scanBdProp = value;
                // Precondition: value.ChipPropey must be a ChipCFD955CRGBVExtendProperty, because
                // the as-cast yields null otherwise and the Clone call then throws
                // NullReferenceException. Edits go to the Clone result held in _extendProperty,
                // and reach the board's chip object only when SaveDataParam calls CopyTo.
                _extendProperty = (ChipCFD955CRGBVExtendProperty)(_scanBdProp.ChipPropey as ChipCFD955CRGBVExtendProperty).Clone();
                // Scan type and subfield are narrowed to byte, so only the low 8 bits of each
                // board value are kept.
                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;

                // The three PLL and clock values are cached from the chip object as it was when
                // assigned. ResetScanBdPropData writes these cached values back, so register
                // defaults or advanced-grid edits cannot change them.
                _pLLFreqDoubling = _extendProperty.PLLFreqDoubling;
                _pLLFreqDivision = _extendProperty.PLLFreqDivision;
                _gclkToDclkNum = _extendProperty.GclkToDclkNum;

                // When GrayStrength is set, the board's gray depth counts as one less. For
                // example, GrayDepth 14 with GrayStrength gives 13.
                int gray = _extendProperty.GrayStrength ? _scanBdProp.GrayDepth - 1 : _scanBdProp.GrayDepth;
                // Below 8 subfields the gray value is raised to at least 13 and stored as 16 minus
                // it, so gray 13 or less gives 3 and gray 14 gives 2.
                if (_extendProperty.SubField < 8)
                {
                    gray = gray < 13 ? 13 : gray;
                    _extendProperty.GrayDepth = (byte)(16 - gray);
                    return;
                }
                // With 8 or more subfields the gray value is capped at 14 and stored as 14 minus
                // it, so gray 12 gives 2 and gray 16 is capped to 14 and gives 0.
                // ResetScanBdPropData repeats this same mapping, so the two must change together.
                gray = gray > 14 ? 14 : gray;
                _extendProperty.GrayDepth = (byte)(14 - gray);
            }
        }

        /// <summary>
        /// Working copy edited by both views; it is null until ScanBdProp is assigned. The
        /// view-filling methods return early while it is null, but Load reads IsAdvancedMode from
        /// it directly, so ScanBdProp must be assigned before the control loads.
        /// </summary>
        private ChipCFD955CRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Set only by the mode button. It tells EnabledControl to carry values across the views
        /// and is cleared once that transfer is done.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// True while EnabledControl writes the mode button text, so that
        /// crystalBt_expert_TextChanged leaves that text alone.
        /// </summary>
        private bool _isInitUI;
        private byte _pLLFreqDoubling;
        private byte _pLLFreqDivision;
        private byte _gclkToDclkNum;
        /// <summary>
        /// Display names for the two- and four-entry mode lists. Translate replaces them before
        /// InitialComboxItems reads them, which is why the call order in Load matters.
        /// </summary>
        private string[] _strMode = { "模式1", "模式2", "模式3", "模式4" };
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        /// <summary>
        /// Register group editors in byte-offset order: entry i covers the slot starting at byte
        /// i*8 of the special group bytes.
        /// </summary>
        private readonly List<UI.UC_ChipExtendReg> RegUIRow;
        /// <summary>
        /// Number of register groups, matching the six entries in RegUIRow.
        /// </summary>
        public const int REG_LENGTH = 6;//group  //寄存器组数

        /// <summary>
        /// Write addresses. SendRegDataToHW sends the upper 16 bits of each as the high address and
        /// the lower 16 bits as the low address.
        /// </summary>
        private const uint DATA_SPECIALGROUP = 0x1B000000;
        private const uint DATA_FIRSTGROUP = 0x0200008D;
        private const uint DATA_SECONDGROUP = 0x020000EA;
        private const uint DATA_THIRDGROUP = 0x02000071;
        private const uint DATA_FOURTHGROUP = 0x020000F5;
        private const uint DATA_FIFTHGROUP = 0x02000158;
        private const uint DATA_SIXTHGROUP = 0x0200015E;
        private const uint FLASH_READ_ADDR_HIGH = 0x020001A9;
        private const uint FLASH_READ_ADDR = 0x0100009E;
        /// <summary>
        /// Base address of three consecutive 8-byte blocks, written at offsets 0, 8 and 16 by the
        /// checkbox and button handlers.
        /// </summary>
        private const uint DATA_SPECIALGROUP_EX_ADDR = 0x1B000300;
        private const uint DATA_FIFTHGROUP_EX_ADDR = 0x1B000008;

        public UC_CFD955CExtend()
        {
            InitializeComponent();

            ChipType = new ChipType(400, false);
            RegUIRow = new List<UI.UC_ChipExtendReg>() { ChipExtReg1, ChipExtReg2, ChipExtReg3, ChipExtReg4, ChipExtReg5, ChipExtReg6 };
        }

        #region overrid method
        private void UC_CFD955CExtend_Load(object sender, EventArgs e)
        {
            // Languages are applied first because Translate rewrites _strMode, which the mode
            // lists built by InitialComboxItems read. The combos also need their data sources
            // before UpdateOrdinaryUI selects values in them.
            UpdateLanguage();
            Translate();
            InitialComboxItems();

            // Both views are filled whatever the mode, so a later toggle starts from current
            // values.
            UpdateAdvancedUI();
            UpdateOrdinaryUI();
            // Applies the gain step info, then sets the same gains that UpdateOrdinaryUI has just
            // set.
            InitCurrentGain();
            // _isClick is still false here, so EnabledControl only shows the matching panel and
            // button text and moves no values between the views.
            EnabledControl(_extendProperty.IsAdvancedMode);

            // The advanced panel is stacked over the ordinary one, and its visibility decides
            // which view the user sees. The width is cut from the designer's 1400 to 712 so that
            // only this shared area remains.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(712, Size.Height);
        }

        public override void SaveDataParam()
        {
            // Only the active view is read. The hidden view's contents were already folded into
            // _extendProperty when the user last switched views.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            // ResetScanBdPropData runs after the UI is read, so the board-derived fields and
            // cached PLL values override anything the register grid wrote. CopyTo then puts the
            // result into the board's chip object.
            ResetScanBdPropData();
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCFD955CRGBVExtendProperty);
        }
        #endregion

        #region private method
        /// <summary>
        /// 重新设置扫描板参数数据
        /// </summary>
        private void ResetScanBdPropData()
        {
            // Repeats the ScanBdProp setter's derivation against the current _scanBdProp values
            // before saving or display.
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            int gray = _extendProperty.GrayStrength ? _scanBdProp.GrayDepth - 1 : _scanBdProp.GrayDepth;
            if (_extendProperty.SubField < 8)
            {
                gray = gray < 13 ? 13 : gray;
                _extendProperty.GrayDepth = (byte)(16 - gray);
            }
            else
            {
                gray = gray > 14 ? 14 : gray;
                _extendProperty.GrayDepth = (byte)(14 - gray);
            }
            // Restores the PLL and clock values captured when ScanBdProp was assigned.
            _extendProperty.PLLFreqDivision = _pLLFreqDivision;
            _extendProperty.PLLFreqDoubling = _pLLFreqDoubling;
            _extendProperty.GclkToDclkNum = _gclkToDclkNum;
        }

        private void Translate()
        {
            // Each register editor gets the same language file and proxy language as this control.
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg4.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg5.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg6.UpdateLanguage(LanguageFileName, ProxyLangName);
            // Group names come from StrRegList, which must hold at least six entries or indexing
            // throws.
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
            ChipExtReg3.RegName = StrRegList[2];
            ChipExtReg4.RegName = StrRegList[3];
            ChipExtReg5.RegName = StrRegList[4];
            ChipExtReg6.RegName = StrRegList[5];
            // Each mode name takes the translated ExternalMode text, falling back to the current
            // entry, and appends its 1-based number.
            _strMode[0] = GetLangControlText(LanguageTable, "ExternalMode", _strMode[0]) + " 1";
            _strMode[1] = GetLangControlText(LanguageTable, "ExternalMode", _strMode[1]) + " 2";
            _strMode[2] = GetLangControlText(LanguageTable, "ExternalMode", _strMode[2]) + " 3";
            _strMode[3] = GetLangControlText(LanguageTable, "ExternalMode", _strMode[3]) + " 4";
        }

        /// <summary>
        /// 从界面上获取高级设置的拓展参数
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // If any of the three channel objects is missing, the grid is not read at all and
            // _extendProperty keeps its previous values.
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            // Starts from the current special group bytes, so bytes the editors do not return keep
            // their values. Each editor's bytes are then overlaid at offset i*8; for example,
            // editor 3 (index 2) starts at byte 16. CopyTo throws ArgumentException if an editor's
            // bytes run past the end of the buffer.
            byte[] byRegBlockSet = _extendProperty.GetSpecialGroupBytes();
            byte[][] arrays = { ChipExtReg1.GetRegValue(), ChipExtReg2.GetRegValue(), ChipExtReg3.GetRegValue(),
                                  ChipExtReg4.GetRegValue(), ChipExtReg5.GetRegValue(), ChipExtReg6.GetRegValue()};
            for (int i = 0; i < arrays.Length; i++)
            {
                arrays[i].CopyTo(byRegBlockSet, i * 8);
            }
            // Decodes the merged bytes back into the property's fields.
            _extendProperty.FromSpecialGroupBytes(byRegBlockSet);
        }

        /// <summary>
        /// 更新界面UI上显示的拓展参数(高级参数)
        /// </summary>
        private void UpdateAdvancedUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            // Refreshes the board-derived fields before the bytes are built, so the grid reflects
            // the current scan board.
            ResetScanBdPropData();
            byte[] byRegBlockSet = _extendProperty.GetSpecialGroupBytes();
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Only the first 6 bytes of each 8-byte slot are shown; for example, group 2 (i =
                // 1) displays bytes 8 to 13.
                RegUIRow[i].UpdataRegValue(byRegBlockSet.Skip(i * 8).Take(6).ToArray());
            }
        }

        private void GetOrdinaryFromUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            // The NumericUpDown values fit in a byte because the designer bounds them to 0..3,
            // 0..15 or 0..31.
            _extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)numericUpDown_RLowAshEnhanceUniformity.Value;
            _extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)numericUpDown_GLowAshEnhanceUniformity.Value;
            _extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)numericUpDown_BLowAshEnhanceUniformity.Value;

            // Each combo's selected item holds its register code in Data. The cast throws if
            // nothing is selected, so InitialComboxItems must have run first.
            _extendProperty.RedProperty.LowGrayCompsentionTime = Convert.ToByte(((ComboBoxDataSet)comboBox_RLowGrayCompsentionTime.SelectedItem).Data);
            _extendProperty.GreenProperty.LowGrayCompsentionTime = Convert.ToByte(((ComboBoxDataSet)comboBox_GLowGrayCompsentionTime.SelectedItem).Data);
            _extendProperty.BlueProperty.LowGrayCompsentionTime = Convert.ToByte(((ComboBoxDataSet)comboBox_BLowGrayCompsentionTime.SelectedItem).Data);

            _extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)numericUpDown_RLowGrayCompsentionStrength.Value;
            _extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)numericUpDown_GLowGrayCompsentionStrength.Value;
            _extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)numericUpDown_BLowGrayCompsentionStrength.Value;

            _extendProperty.RedProperty.WrapBlankGrade = (byte)numericUpDown_RWrapBlankGrade.Value;
            _extendProperty.GreenProperty.WrapBlankGrade = (byte)numericUpDown_GWrapBlankGrade.Value;
            _extendProperty.BlueProperty.WrapBlankGrade = (byte)numericUpDown_BWrapBlankGrade.Value;

            _extendProperty.RedProperty.Blankrange = Convert.ToByte(((ComboBoxDataSet)comboBox_RBlankrange.SelectedItem).Data);
            _extendProperty.GreenProperty.Blankrange = Convert.ToByte(((ComboBoxDataSet)comboBox_GBlankrange.SelectedItem).Data);
            _extendProperty.BlueProperty.Blankrange = Convert.ToByte(((ComboBoxDataSet)comboBox_BBlankrange.SelectedItem).Data);

            _extendProperty.RedProperty.CoupBlankMode = Convert.ToByte(((ComboBoxDataSet)comboBox_RCoupBlankMode.SelectedItem).Data);
            _extendProperty.GreenProperty.CoupBlankMode = Convert.ToByte(((ComboBoxDataSet)comboBox_GCoupBlankMode.SelectedItem).Data);
            _extendProperty.BlueProperty.CoupBlankMode = Convert.ToByte(((ComboBoxDataSet)comboBox_BCoupBlankMode.SelectedItem).Data);

            _extendProperty.RedProperty.CoupBlankGrade = (byte)numericUpDown_RCoupBlankGrade.Value;
            _extendProperty.GreenProperty.CoupBlankGrade = (byte)numericUpDown_GCoupBlankGrade.Value;
            _extendProperty.BlueProperty.CoupBlankGrade = (byte)numericUpDown_BCoupBlankGrade.Value;

            _extendProperty.RedProperty.CoupOptimizationMode = Convert.ToByte(((ComboBoxDataSet)comboBox_RCoupOptimizationMode.SelectedItem).Data);
            _extendProperty.GreenProperty.CoupOptimizationMode = Convert.ToByte(((ComboBoxDataSet)comboBox_GCoupOptimizationMode.SelectedItem).Data);
            _extendProperty.BlueProperty.CoupOptimizationMode = Convert.ToByte(((ComboBoxDataSet)comboBox_BCoupOptimizationMode.SelectedItem).Data);

            _extendProperty.RedProperty.CoupOptimizationStrength = (byte)numericUpDown_RCoupOptimizationStrength.Value;
            _extendProperty.GreenProperty.CoupOptimizationStrength = (byte)numericUpDown_GCoupOptimizationStrength.Value;
            _extendProperty.BlueProperty.CoupOptimizationStrength = (byte)numericUpDown_BCoupOptimizationStrength.Value;

            _extendProperty.RedProperty.CoupOptimizationTime = Convert.ToByte(((ComboBoxDataSet)comboBox_RCoupOptimizationTime.SelectedItem).Data);
            _extendProperty.GreenProperty.CoupOptimizationTime = Convert.ToByte(((ComboBoxDataSet)comboBox_GCoupOptimizationTime.SelectedItem).Data);
            _extendProperty.BlueProperty.CoupOptimizationTime = Convert.ToByte(((ComboBoxDataSet)comboBox_BCoupOptimizationTime.SelectedItem).Data);

            _extendProperty.RedProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_ROpenTestVoltage.SelectedItem).Data);
            _extendProperty.GreenProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_GOpenTestVoltage.SelectedItem).Data);
            _extendProperty.BlueProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_BOpenTestVoltage.SelectedItem).Data);

            _extendProperty.RedProperty.DynamicEnergySavingEn = checkBox_RDynamicEnergySavingEn.Checked;
            _extendProperty.GreenProperty.DynamicEnergySavingEn = checkBox_GDynamicEnergySavingEn.Checked;
            _extendProperty.BlueProperty.DynamicEnergySavingEn = checkBox_BDynamicEnergySavingEn.Checked;

            _extendProperty.RedProperty.ScanMode = checkBox_RScanMode.Checked;
            _extendProperty.GreenProperty.ScanMode = checkBox_GScanMode.Checked;
            _extendProperty.BlueProperty.ScanMode = checkBox_BScanMode.Checked;

            _extendProperty.RedProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_RCurrentGear.SelectedItem).Data);
            _extendProperty.GreenProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_GCurrentGear.SelectedItem).Data);
            _extendProperty.BlueProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_BCurrentGear.SelectedItem).Data);

            _extendProperty.RedProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_RConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.GreenProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_GConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.BlueProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_BConstantCurrentInflectionPoint.SelectedItem).Data);

            _extendProperty.RedProperty.CompsentionSetting = (byte)numericUpDown_RCompsentionSetting.Value;
            _extendProperty.GreenProperty.CompsentionSetting = (byte)numericUpDown_GCompsentionSetting.Value;
            _extendProperty.BlueProperty.CompsentionSetting = (byte)numericUpDown_BCompsentionSetting.Value;

            _extendProperty.RedProperty.PWMStartSeting = Convert.ToByte(((ComboBoxDataSet)comboBox_RPWMStartSeting.SelectedItem).Data);
            _extendProperty.GreenProperty.PWMStartSeting = Convert.ToByte(((ComboBoxDataSet)comboBox_GPWMStartSeting.SelectedItem).Data);
            _extendProperty.BlueProperty.PWMStartSeting = Convert.ToByte(((ComboBoxDataSet)comboBox_BPWMStartSeting.SelectedItem).Data);

            // One checkbox drives the OpenProtectEn flag of all three channels.
            _extendProperty.RedProperty.OpenProtectEn = _extendProperty.GreenProperty.OpenProtectEn =
                _extendProperty.BlueProperty.OpenProtectEn = checkBox_SetConfig.Checked;

            int red, green, blue;
            // Gains come from the current gain editor as three separate out values.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
        }

        private void UpdateOrdinaryUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null ||
                _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            // Fills the controls in the same order, and from the same fields, that
            // GetOrdinaryFromUI writes.
            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity, _extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity, _extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity, _extendProperty.BlueProperty.LowAshEnhanceUniformity);

            SetComBoxValue(comboBox_RLowGrayCompsentionTime, _extendProperty.RedProperty.LowGrayCompsentionTime);
            SetComBoxValue(comboBox_GLowGrayCompsentionTime, _extendProperty.GreenProperty.LowGrayCompsentionTime);
            SetComBoxValue(comboBox_BLowGrayCompsentionTime, _extendProperty.BlueProperty.LowGrayCompsentionTime);

            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionStrength, _extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionStrength, _extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionStrength, _extendProperty.BlueProperty.LowGrayCompsentionStrength);

            SetNumericUpDownControlValue(numericUpDown_RWrapBlankGrade, _extendProperty.RedProperty.WrapBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_GWrapBlankGrade, _extendProperty.GreenProperty.WrapBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_BWrapBlankGrade, _extendProperty.BlueProperty.WrapBlankGrade);

            SetComBoxValue(comboBox_RBlankrange, _extendProperty.RedProperty.Blankrange);
            SetComBoxValue(comboBox_GBlankrange, _extendProperty.GreenProperty.Blankrange);
            SetComBoxValue(comboBox_BBlankrange, _extendProperty.BlueProperty.Blankrange);

            SetComBoxValue(comboBox_RCoupBlankMode, _extendProperty.RedProperty.CoupBlankMode);
            SetComBoxValue(comboBox_GCoupBlankMode, _extendProperty.GreenProperty.CoupBlankMode);
            SetComBoxValue(comboBox_BCoupBlankMode, _extendProperty.BlueProperty.CoupBlankMode);

            SetNumericUpDownControlValue(numericUpDown_RCoupBlankGrade, _extendProperty.RedProperty.CoupBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_GCoupBlankGrade, _extendProperty.GreenProperty.CoupBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_BCoupBlankGrade, _extendProperty.BlueProperty.CoupBlankGrade);

            SetComBoxValue(comboBox_RCoupOptimizationMode, _extendProperty.RedProperty.CoupOptimizationMode);
            SetComBoxValue(comboBox_GCoupOptimizationMode, _extendProperty.GreenProperty.CoupOptimizationMode);
            SetComBoxValue(comboBox_BCoupOptimizationMode, _extendProperty.BlueProperty.CoupOptimizationMode);

            SetNumericUpDownControlValue(numericUpDown_RCoupOptimizationStrength, _extendProperty.RedProperty.CoupOptimizationStrength);
            SetNumericUpDownControlValue(numericUpDown_GCoupOptimizationStrength, _extendProperty.GreenProperty.CoupOptimizationStrength);
            SetNumericUpDownControlValue(numericUpDown_BCoupOptimizationStrength, _extendProperty.BlueProperty.CoupOptimizationStrength);

            SetComBoxValue(comboBox_RCoupOptimizationTime, _extendProperty.RedProperty.CoupOptimizationTime);
            SetComBoxValue(comboBox_GCoupOptimizationTime, _extendProperty.GreenProperty.CoupOptimizationTime);
            SetComBoxValue(comboBox_BCoupOptimizationTime, _extendProperty.BlueProperty.CoupOptimizationTime);

            SetComBoxValue(comboBox_ROpenTestVoltage, _extendProperty.RedProperty.OpentestVoltage);
            SetComBoxValue(comboBox_GOpenTestVoltage, _extendProperty.GreenProperty.OpentestVoltage);
            SetComBoxValue(comboBox_BOpenTestVoltage, _extendProperty.BlueProperty.OpentestVoltage);

            checkBox_RDynamicEnergySavingEn.Checked = _extendProperty.RedProperty.DynamicEnergySavingEn;
            checkBox_GDynamicEnergySavingEn.Checked = _extendProperty.GreenProperty.DynamicEnergySavingEn;
            checkBox_BDynamicEnergySavingEn.Checked = _extendProperty.BlueProperty.DynamicEnergySavingEn;

            checkBox_RScanMode.Checked = _extendProperty.RedProperty.ScanMode;
            checkBox_GScanMode.Checked = _extendProperty.GreenProperty.ScanMode;
            checkBox_BScanMode.Checked = _extendProperty.BlueProperty.ScanMode;

            SetComBoxValue(comboBox_RCurrentGear, _extendProperty.RedProperty.CurrentGear);
            SetComBoxValue(comboBox_GCurrentGear, _extendProperty.GreenProperty.CurrentGear);
            SetComBoxValue(comboBox_BCurrentGear, _extendProperty.BlueProperty.CurrentGear);

            SetComBoxValue(comboBox_RConstantCurrentInflectionPoint, _extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            SetComBoxValue(comboBox_GConstantCurrentInflectionPoint, _extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            SetComBoxValue(comboBox_BConstantCurrentInflectionPoint, _extendProperty.BlueProperty.ConstantCurrentInflectionPoint);

            SetNumericUpDownControlValue(numericUpDown_RCompsentionSetting, _extendProperty.RedProperty.CompsentionSetting);
            SetNumericUpDownControlValue(numericUpDown_GCompsentionSetting, _extendProperty.GreenProperty.CompsentionSetting);
            SetNumericUpDownControlValue(numericUpDown_BCompsentionSetting, _extendProperty.BlueProperty.CompsentionSetting);

            SetComBoxValue(comboBox_RPWMStartSeting, _extendProperty.RedProperty.PWMStartSeting);
            SetComBoxValue(comboBox_GPWMStartSeting, _extendProperty.GreenProperty.PWMStartSeting);
            SetComBoxValue(comboBox_BPWMStartSeting, _extendProperty.BlueProperty.PWMStartSeting);
            // The checkbox shows only the red channel's flag. GetOrdinaryFromUI and
            // checkBox_SetConfig_Click set all three channels from it together.
            checkBox_SetConfig.Checked = _extendProperty.RedProperty.OpenProtectEn;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 00/01/10/11(模式1/模式2/模式3/模式4)
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitfourMode()
        {
            // Builds a fresh list on each call, using whatever _strMode holds at that moment.
            return new List<ComboBoxDataSet>
            { 
                new ComboBoxDataSet(_strMode[0], 0),
                new ComboBoxDataSet(_strMode[1], 1),
                new ComboBoxDataSet(_strMode[2], 2),
                new ComboBoxDataSet(_strMode[3], 3)
            };
        }

        /// <summary>
        /// 00/01(模式1/模式2)  
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitTwoMode()
        {
            // Builds a fresh two-entry list on each call from the first two _strMode names, with
            // codes 0 and 1.
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet(_strMode[0],0),
                new ComboBoxDataSet(_strMode[1],1)
            };
        }

        /// <summary>
        /// 00/01/10/11 (0.2V/0.6V/1V/1.6V)
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitOpentestVoltage()
        {
            // The value stored in Data, not the label, is what GetOrdinaryFromUI writes to the
            // channel field.
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("0.2V",0),
                new ComboBoxDataSet("0.6V",1),
                new ComboBoxDataSet("1.0V",2),
                new ComboBoxDataSet("1.6V",3)
            };
        }

        /// <summary>
        /// 00/01/10/11 (1/2/3/4)
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitCurrentGeare()
        {
            return new List<ComboBoxDataSet>
            {
                new ComboBoxDataSet("1",0),
                new ComboBoxDataSet("2",1),
                new ComboBoxDataSet("3",2),
                new ComboBoxDataSet("4",3)
             };
        }

        /// <summary>
        /// 00/01/10/11 (0.5V/0.4V/0.3V/0.2V)
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            return new List<ComboBoxDataSet> 
            { 
                new ComboBoxDataSet("0.5V",0),
                new ComboBoxDataSet("0.4V",1),
                new ComboBoxDataSet("0.3V",2),
                new ComboBoxDataSet("0.2V",3)
             };
        }

        /// <summary>
        /// Each combo gets its own list instance, because combos bound to the same list object
        /// share one binding position in the form's BindingContext, and choosing in the red box
        /// would then move green and blue too. DisplayMember names the ComboBoxDataSet property
        /// shown as text; the Data value is what GetOrdinaryFromUI reads.
        /// </summary>
        private void InitialComboxItems()
        {
            //// 低灰补偿时长
            comboBox_RLowGrayCompsentionTime.DataSource = InitfourMode();
            comboBox_GLowGrayCompsentionTime.DataSource = InitfourMode();
            comboBox_BLowGrayCompsentionTime.DataSource = InitfourMode();

            comboBox_RLowGrayCompsentionTime.DisplayMember = comboBox_GLowGrayCompsentionTime.DisplayMember = comboBox_BLowGrayCompsentionTime.DisplayMember = "Name";

            //// R/G/B 消隐区间
            comboBox_RBlankrange.DataSource = InitfourMode();
            comboBox_GBlankrange.DataSource = InitfourMode();
            comboBox_BBlankrange.DataSource = InitfourMode();

            comboBox_RBlankrange.DisplayMember = comboBox_GBlankrange.DisplayMember = comboBox_BBlankrange.DisplayMember = "Name";

            //// 耦合消隐模式
            comboBox_RCoupBlankMode.DataSource = InitTwoMode();
            comboBox_GCoupBlankMode.DataSource = InitTwoMode();
            comboBox_BCoupBlankMode.DataSource = InitTwoMode();
            comboBox_RCoupBlankMode.DisplayMember = comboBox_GCoupBlankMode.DisplayMember = comboBox_BCoupBlankMode.DisplayMember = "Name";

            //// 耦合优化模式 
            comboBox_RCoupOptimizationMode.DataSource = InitTwoMode();
            comboBox_GCoupOptimizationMode.DataSource = InitTwoMode();
            comboBox_BCoupOptimizationMode.DataSource = InitTwoMode();
            comboBox_RCoupOptimizationMode.DisplayMember = comboBox_GCoupOptimizationMode.DisplayMember = comboBox_BCoupOptimizationMode.DisplayMember = "Name";

            //// R/G/B 耦合优化时长 
            comboBox_RCoupOptimizationTime.DataSource = InitTwoMode();
            comboBox_GCoupOptimizationTime.DataSource = InitTwoMode();
            comboBox_BCoupOptimizationTime.DataSource = InitTwoMode();
            comboBox_RCoupOptimizationTime.DisplayMember = comboBox_GCoupOptimizationTime.DisplayMember = comboBox_BCoupOptimizationTime.DisplayMember = "Name";

            //// R/G/B 开路检测电压 
            comboBox_ROpenTestVoltage.DataSource = InitOpentestVoltage();
            comboBox_GOpenTestVoltage.DataSource = InitOpentestVoltage();
            comboBox_BOpenTestVoltage.DataSource = InitOpentestVoltage();
            comboBox_ROpenTestVoltage.DisplayMember = comboBox_GOpenTestVoltage.DisplayMember = comboBox_BOpenTestVoltage.DisplayMember = "Name";

            //// R/G/B 电流档位 
            comboBox_RCurrentGear.DataSource = InitCurrentGeare();
            comboBox_GCurrentGear.DataSource = InitCurrentGeare();
            comboBox_BCurrentGear.DataSource = InitCurrentGeare();
            comboBox_RCurrentGear.DisplayMember = comboBox_GCurrentGear.DisplayMember = comboBox_BCurrentGear.DisplayMember = "Name";

            //// R/G/B 恒流拐点 
            comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_RConstantCurrentInflectionPoint.DisplayMember = comboBox_GConstantCurrentInflectionPoint.DisplayMember =
                comboBox_BConstantCurrentInflectionPoint.DisplayMember = "Name";

            //// R/G/B PWMStartSeting
            comboBox_RPWMStartSeting.DataSource = InitfourMode();
            comboBox_GPWMStartSeting.DataSource = InitfourMode();
            comboBox_BPWMStartSeting.DataSource = InitfourMode();
            comboBox_RPWMStartSeting.DisplayMember = comboBox_GPWMStartSeting.DisplayMember = comboBox_BPWMStartSeting.DisplayMember = "Name";
        }

        private void InitCurrentGain()
        {
            // Applies the property's gain step info to the editor before setting the three gains.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 切换高级模式/普通模式界面
        /// </summary>
        private void EnabledControl(bool enable)
        {
            // Does nothing until ScanBdProp has been assigned.
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }
            // Shields the button text writes below from crystalBt_expert_TextChanged; it is
            // cleared at the end of this method.
            _isInitUI = true;
            string tipText = string.Empty;
            if (enable)
            {
                // With the advanced view shown, the button offers the ordinary view, using a
                // built-in fallback if the language table has no OrdinaryMode text.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out tipText))
                {
                    tipText = "普通模式";
                }
                crystalButton_Advance.Text = tipText;
                panel_Expert.Visible = true;
                //第一次单击需要将参数传递到寄存器组
                if (_isClick)
                {
                    // The ordinary controls are read into the property first and the register grid
                    // is rebuilt from it, so edits made in the ordinary view appear in the grid.
                    GetOrdinaryFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else if (!enable)
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out tipText))
                {
                    tipText = "高级模式";
                }
                panel_Expert.Visible = false;

                crystalButton_Advance.Text = tipText;
                if (_isClick)
                {
                    // On leaving the advanced view, the grid is parsed back into the property only
                    // on a user click. UpdateOrdinaryUI always runs, so the ordinary view matches
                    // the property.
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            _extendProperty.IsAdvancedMode = enable;
            // The remove button is enabled exactly when the red channel's OpenProtectEn flag is
            // set.
            crystalButton_SetConfig.Enabled = _extendProperty.RedProperty.OpenProtectEn;
            _isInitUI = false;
        }

        #endregion

        #region event process
        /// <summary>
        /// 高级选项按钮
        /// </summary>
        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            // Sets _isClick before toggling, so EnabledControl transfers values between the views.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 文本改变按钮
        /// </summary>
        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            string tipText;
            // Skips while EnabledControl is writing the text. Otherwise it replaces any other text
            // change with the label for the current panel, using the keys CommonsMode and
            // SeniorSMode rather than the ones EnabledControl uses.
            if (!_isInitUI)
            {
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out tipText))
                    {
                        tipText = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out tipText))
                    {
                        tipText = "高级模式";
                    }
                }
                crystalButton_Advance.Text = tipText;
            }
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            string strMsg = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            // Nothing changes unless the user confirms with OK.
            if (dr == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();
                // After the defaults load, this reapplies the board-derived fields and the cached
                // PLL values, so the defaults do not override them.
                ResetScanBdPropData();

                // Sets ChipPropey on the board object returned by the getter rather than going
                // through the ScanBdProp setter. _extendProperty therefore stays the working copy,
                // and only a clone goes to the board.
                ScanBdProp.ChipPropey = (ChipCFD955CRGBVExtendProperty)_extendProperty.Clone();

                // Only the visible view is refreshed; the hidden view is refilled when the user
                // switches views.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
                crystalButton_SetConfig.Enabled = _extendProperty.RedProperty.OpenProtectEn;
            }
        }

        /// <summary>
        /// 发送配置
        /// </summary>
        private void crystalBt_SendData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        private void SendExtendData()
        {
            // Does nothing before ScanBdProp is assigned.
            if (_extendProperty == null)
            {
                return;
            }
            //将界面参数设置到_extendProperty
            SaveDataParam();
            // Seven writes are queued, special group first. Only the last one carries a tag, so a
            // fully successful send shows one message from that completion, while every failed
            // write shows its own error box.
            SendRegDataToHW(DATA_SPECIALGROUP, _extendProperty.GetSpecialGroupBytes(), String.Empty);
            SendRegDataToHW(DATA_FIRSTGROUP, _extendProperty.GetFirstGroupBytes(), String.Empty);
            SendRegDataToHW(DATA_SECONDGROUP, _extendProperty.GetSecondGroupBytes(), String.Empty);
            SendRegDataToHW(DATA_THIRDGROUP, _extendProperty.GetThirdGroupBytes(), String.Empty);
            SendRegDataToHW(DATA_FOURTHGROUP, _extendProperty.GetFourthGroupBytes(), String.Empty);
            SendRegDataToHW(DATA_FIFTHGROUP, _extendProperty.GetFifthGroupBytes(), String.Empty);
            SendRegDataToHW(DATA_SIXTHGROUP, _extendProperty.GetSixthGroupBytes(), "SetConfigRegisterFor2200");

        }

        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into 16-bit halves; for example, 0x0200015E gives addrH
            // 0x0200 and addrL 0x015E.
            ushort addrH = (ushort)((dataAddr >> 16) & 0x0000FFFF);
            ushort addrL = (ushort)(dataAddr & 0x0000FFFF);
            // Each write uses the selected port and reports back through
            // CompleteRequestSendExtendData. strTag rides on the request so the callback can tell
            // which message to show.
            var mes = new Nova.Message.Common.PackageRequestWriteData(SelectedPortName, 0xFE, 0xFF,
                1, 0xFF, 0xFFFF, addrH, addrL, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            // The result arrives in the completion callback, not as a return value.
            ServerProxy.SendRequestWriteData(mes);
        }

        private void CompleteRequestSendExtendData(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // The completion may arrive off the UI thread, so Invoke re-enters this method on the
            // UI thread before any message box or control is touched.
            if (InvokeRequired)
            {
                Nova.Message.Common.CompletePackageRequestEventHandler handler = CompleteRequestSendExtendData;
                Invoke(handler, new object[] { sender, e });
                return;
            }
            string tipText = string.Empty;

            // Success needs all three: ack code 0, and both the port result and the package result
            // equal to success (Ok, ok). Untagged successes show nothing.
            if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Ok &&
                e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
            {
                // Only the sixth-group write of SendExtendData carries this tag, so success is
                // announced once per send.
                if (e.Request.Tag == "SetConfigRegisterFor2200")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out tipText))
                    {
                        tipText = "发送成功！";
                    }
                    //成功
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, tipText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else if (e.Request.Tag == "RemovePointResetCmd")
                {
                    // Completion of the final write from crystalButton_SetConfig_Click. The
                    // checkbox is enabled again after the message is shown.
                    if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out tipText))
                    {
                        tipText = "去除成功！";
                    }
                    //成功
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, tipText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    checkBox_SetConfig.Enabled = true;
                }

            }
            else
            {
                //失败
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out tipText))
                {
                    // Any failed write ends up here whatever its tag, so several failures in one
                    // send produce several error boxes.
                    tipText = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, tipText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        #endregion

        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // This is handled on Click rather than CheckedChanged, so setting Checked from
            // UpdateOrdinaryUI sends nothing. By the time Click fires the box has already toggled,
            // so Checked holds the new state.
            _extendProperty.RedProperty.OpenProtectEn = _extendProperty.GreenProperty.OpenProtectEn =
            _extendProperty.BlueProperty.OpenProtectEn = checkBox_SetConfig.Checked;

            crystalButton_SetConfig.Enabled = _extendProperty.RedProperty.OpenProtectEn;

            // A single byte, 0x05 when enabling and 0x04 when disabling, goes to
            // FLASH_READ_ADDR_HIGH first.
            if (checkBox_SetConfig.Checked == true)
            {
                SendRegDataToHW(FLASH_READ_ADDR_HIGH, new byte[] { 0x05 }, String.Empty);
            }
            else if (checkBox_SetConfig.Checked == false)
            {
                SendRegDataToHW(FLASH_READ_ADDR_HIGH, new byte[] { 0x04 }, String.Empty);
            }

            // The three blocks are built for the new checkbox state and written 8 bytes apart,
            // starting at DATA_SPECIALGROUP_EX_ADDR.
            SendRegDataToHW(DATA_SPECIALGROUP_EX_ADDR, _extendProperty.GetSecondGroupBytes1(checkBox_SetConfig.Checked), String.Empty);
            SendRegDataToHW(DATA_SPECIALGROUP_EX_ADDR + 8, _extendProperty.GetSecondGroupBytes2(checkBox_SetConfig.Checked), String.Empty);
            SendRegDataToHW(DATA_SPECIALGROUP_EX_ADDR + 16, _extendProperty.GetSecondGroupBytes3(checkBox_SetConfig.Checked), String.Empty);
            // Blocks the UI thread for 50 ms after the three blocks are queued and before the
            // second-group writes are queued.
            System.Threading.Thread.Sleep(50);
            // The same second-group bytes go to both DATA_SECONDGROUP and DATA_FIFTHGROUP_EX_ADDR.
            SendRegDataToHW(DATA_SECONDGROUP, _extendProperty.GetSecondGroupBytes(), String.Empty);
            SendRegDataToHW(DATA_FIFTHGROUP_EX_ADDR, _extendProperty.GetSecondGroupBytes(), String.Empty);
        }

        //去坏点
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Always builds the blocks for the enabled state, whatever the checkbox shows; the
            // button is only enabled while the flag is set.
            SendRegDataToHW(DATA_SPECIALGROUP_EX_ADDR, _extendProperty.GetSecondGroupBytes1(true), String.Empty);
            SendRegDataToHW(DATA_SPECIALGROUP_EX_ADDR + 8, _extendProperty.GetSecondGroupBytes2(true), String.Empty);
            SendRegDataToHW(DATA_SPECIALGROUP_EX_ADDR + 16, _extendProperty.GetSecondGroupBytes3(true), String.Empty);
            System.Threading.Thread.Sleep(50);
            // A tagged write, so CompleteRequestSendExtendData shows the removal result and
            // re-enables the checkbox.
            SendRegDataToHW(FLASH_READ_ADDR, new byte[] { 2 }, "RemovePointResetCmd");
        }

    }
}
