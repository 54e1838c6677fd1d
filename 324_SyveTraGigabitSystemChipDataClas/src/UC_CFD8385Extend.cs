/*
 * Edits and sends the extended register settings of one LED driver chip for a scan board, as a
 * WinForms control exported through MEF as a UC_ChipExtendBase. Setting ScanBdProp clones the
 * board's chip property into the working copy _extendProperty and derives scan type, subfield and
 * gray depth into it. On load the copy fills two overlapping panels: six raw register-group
 * editors in the expert panel, and per-colour R/G/B controls in the normal panel. Only the visible
 * panel is read back, and toggling modes moves values across. SaveDataParam copies the result to
 * the board, and the send and dead-pixel handlers write register images to hardware, with results
 * reported on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 首页/扫描板属性界面，
    /// CFD8385芯片的扩展寄存器UI.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_ChipExtendBase))]
    public class UC_CFD8385Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// The base panel reads and replaces the board through this property, and it must be set
        /// before Load runs. Load dereferences _extendProperty unconditionally in InitCurrentGain
        /// and in the argument to EnabledControl.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get 
            {
                return _scanBdProp;
            }
            set 
            {
                // The getter returns this field, so later ResetScanBdPropData calls read the scan
                // type, subfields, gray depth and PLL values of the board given here.
                _scanBdProp = value;
                // The working copy is a clone, so UI edits stay private until SaveDataParam copies
                // them back. ChipPropey must be a ChipCFD8385RGBVExtendProperty; otherwise the
                // as-cast gives null and the Clone call throws.
                _extendProperty = (value.ChipPropey as ChipCFD8385RGBVExtendProperty).Clone() as ChipCFD8385RGBVExtendProperty;

                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                // When the red channel's GrayStrength flag is set, one bit of the board's gray
                // depth is not counted. For example, GrayDepth 14 with the flag set gives bitNum
                // 13.
                int bitNum = _extendProperty.RedProperty.GrayStrength ? _scanBdProp.GrayDepth - 1 : _scanBdProp.GrayDepth;
                // Two cases turn bitNum into the chip's GrayDepth field. With DriverTypePro above
                // 0 and fewer than 8 subfields, the offset is taken from 16. In every other case
                // it is taken from 14.
                if (_scanBdProp.StandardLedModuleProp.DriverTypePro > 0)
                {
                    if (_extendProperty.SubField < 8)
                    {
                        // bitNum is raised to at least 13 here. Example: bitNum 12 becomes 13,
                        // giving GrayDepth 3; bitNum 14 gives 16 - 14 = 2; bitNum 16 gives 0.
                        bitNum = bitNum < 13 ? 13 : bitNum;
                        _extendProperty.GrayDepth = (byte)(16 - bitNum);
                    }
                    else
                    {
                        // bitNum is capped at 14, so the result is never negative. For example,
                        // bitNum 16 becomes 14 and gives 0, while bitNum 12 gives 2. Small values
                        // are not raised, so bitNum 10 gives 4.
                        bitNum = bitNum > 14 ? 14 : bitNum;
                        _extendProperty.GrayDepth = (byte)(14 - bitNum);
                    }
                }
                else
                {
                    // This branch uses the same cap-at-14 rule for boards whose DriverTypePro is 0
                    // or less, whatever the subfield count.
                    bitNum = bitNum > 14 ? 14 : bitNum;
                    _extendProperty.GrayDepth = (byte)(14 - bitNum);
                }
            }
        }
        /// <summary>
        /// Starts non-null so the getter has a value before the first assignment. The setter still
        /// needs a non-null value, because it reads value.ChipPropey.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        /// <summary>
        /// 红(Red)I.C.寄存器属性
        /// </summary>
        private ChipCFD8385RGBVExtendProperty _extendProperty = null;

        /// <summary>
        /// 记录按钮是否被操作过,方便切换模式后进行操作UI
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// 属性是否正在刷UI
        /// </summary>
        private bool _isInitUI = false;
        /// <summary>
        /// PLL频率倍增
        /// </summary>
        private byte _pLLFreqDoubling = 0;
        /// <summary>
        /// PLL频率分频
        /// </summary>
        private byte _pLLFreqDivision = 0;
        /// <summary>
        /// 门槽时钟与数据时钟数目比
        /// </summary>
        private byte _gclkToDclkNum = 0;

        /// <summary>
        /// The designer builds all controls here. Data is loaded only in the Load handler, after
        /// ScanBdProp has been assigned.
        /// </summary>
        public UC_CFD8385Extend()
        {
            InitializeComponent();
            // Tells the base class which chip this panel serves. The argument meanings belong to
            // ChipType.
            base.ChipType = new ChipType(363, false);
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_CFD8385Extend_Load(object sender, EventArgs e)
        {
            // Language tables are refreshed first so that Translate and the mode-button labels in
            // EnabledControl look up current strings.
            base.UpdateLanguage();
            Translate();
            // The combo boxes must have their data sources before UpdateOrdinaryUI sets
            // SelectedIndex or calls SetComBoxValue on them. Otherwise there would be no items to
            // select.
            InitialComboxItems();
            // Fills the raw register editors. It runs ResetScanBdPropData first, so the group
            // bytes include the derived scan type, subfield and gray depth.
            UpdateAdvancedUI();
            UpdateOrdinaryUI();
            // Sets the gain step info before applying the gains again. The SetCurrentGain call
            // inside UpdateOrdinaryUI ran before the step info existed.
            InitCurrentGain();
            // Shows the saved mode without moving data between panels, because _isClick is still
            // false. Both panels were already filled above.
            EnabledControl(_extendProperty.IsAdvancedMode, true);
            // The designer places the expert panel beside the normal one, at x 726. Moving it onto
            // the normal panel makes the two overlap, so panel_Expert.Visible alone decides which
            // set of controls the user sees.
            this.panel_Expert.Location = panel_Normal.Location;
            // Cuts the 1400-pixel designer width down to a single panel's width, now that the
            // panels overlap.
            this.Size = new Size(712, this.Size.Height);
        }
        /// <summary>
        /// 界面数据保存到ScanBdPropData属性中,点击“应用”按钮时执行
        /// </summary>
        public override void SaveDataParam()
        {
            // The stored mode chooses the panel to read: raw register groups in advanced mode,
            // per-colour controls otherwise. Values in the hidden panel are ignored.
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
            // Runs after reading the UI, so the derived scan type, subfield, gray depth, the PLL
            // fields taken from the board and the stored GclkToDclkNum override whatever the
            // parsed register bytes held.
            ResetScanBdPropData();
            // Copies the working copy into the board's own chip property object, which is where
            // the rest of the program reads it.
            _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipCFD8385RGBVExtendProperty);
        }

        /// <summary>
        /// 根据ScanBdPropData属性恢复界面
        /// </summary>
        private void ResetScanBdPropData()
        {
            // Repeats the ScanBdProp setter's derivation against the current working copy. It is
            // needed because FromXGroupBytes, SetChipRegisterDefaultValue or the UI may have
            // changed the GrayStrength flag or the other derived fields.
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            int bitNum = _extendProperty.RedProperty.GrayStrength ? _scanBdProp.GrayDepth - 1 : _scanBdProp.GrayDepth;
            if (_scanBdProp.StandardLedModuleProp.DriverTypePro > 0)
            {
                if (_extendProperty.SubField < 8)
                {
                    bitNum = bitNum < 13 ? 13 : bitNum;
                    _extendProperty.GrayDepth = (byte)(16 - bitNum);
                }
                else
                {
                    bitNum = bitNum > 14 ? 14 : bitNum;
                    _extendProperty.GrayDepth = (byte)(14 - bitNum);
                }
            }
            else
            {
                bitNum = bitNum > 14 ? 14 : bitNum;
                _extendProperty.GrayDepth = (byte)(14 - bitNum);
            }
            // The PLL division and doubling always come from the board's saved property, not from
            // the edited register bytes. SendExtendData therefore computes GclkToDclkNum from the
            // board's PLL settings.
            _extendProperty.PLLFreqDivision = (_scanBdProp.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDivision;
            _extendProperty.PLLFreqDoubling = (_scanBdProp.ChipPropey as ChipCFD8385RGBVExtendProperty).PLLFreqDoubling;
            // _gclkToDclkNum is 0 until SendExtendData first computes it. After that it holds the
            // value from the most recent send.
            _extendProperty.GclkToDclkNum = _gclkToDclkNum;
        }

        /// <summary>
        /// 界面多语言转换.
        /// </summary>
        private void Translate()
        {
            // Each of the six group editors gets the same language file, and its caption comes
            // from the base class's StrRegList.
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg4.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg5.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg6.UpdateLanguage(LanguageFileName, ProxyLangName);
            // Indexes 0 to 5 assume StrRegList holds at least six names, one per register group in
            // order.
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
            ChipExtReg3.RegName = StrRegList[2];
            ChipExtReg4.RegName = StrRegList[3];
            ChipExtReg5.RegName = StrRegList[4];
            ChipExtReg6.RegName = StrRegList[5];
        }

        /// <summary>
        /// Parses the six raw editors back into the working copy. The editor at position N feeds
        /// the From...GroupBytes method for group N.
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // Nothing is read when the copy or any of its three colour properties is missing, so
            // the UI values are silently dropped.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }

            //  第一组                     
            byte[] firstRegData = ChipExtReg1.GetRegValue();
            //  第二组                     
            byte[] secondRegData = ChipExtReg2.GetRegValue();
            //  第三组                    
            byte[] thirdRegData = ChipExtReg3.GetRegValue();
            //  第四组                                 
            byte[] fourthRegData = ChipExtReg4.GetRegValue();
            //  第五组                    
            byte[] fifthRegData = ChipExtReg5.GetRegValue();
            //  第六组                 
            byte[] sixthRegData = this.ChipExtReg6.GetRegValue();
            // Each group is parsed from a fixed 8-byte buffer. A shorter editor array is
            // zero-padded by the copy below, and an array longer than 8 makes Array.Copy throw.
            byte[] firstRegDataMid = new byte[8];
            byte[] secondRegDataMid = new byte[8];
            byte[] thirdRegDataMid = new byte[8];
            byte[] fourthRegDataMid = new byte[8];
            byte[] fifthRegDataMid = new byte[8];
            byte[] sixthRegDataMid = new byte[8];
            Array.Copy(firstRegData, firstRegDataMid, firstRegData.Length);
            Array.Copy(secondRegData, secondRegDataMid, secondRegData.Length);
            Array.Copy(thirdRegData, thirdRegDataMid, thirdRegData.Length);

            Array.Copy(fourthRegData, fourthRegDataMid, fourthRegData.Length);
            Array.Copy(fifthRegData, fifthRegDataMid, fifthRegData.Length);
            Array.Copy(sixthRegData, sixthRegDataMid, sixthRegData.Length);

            // Byte 6 of the first group is forced to 0x01 only while the expert panel is showing,
            // as in SaveDataParam in advanced mode. When EnabledControl switches to normal mode,
            // it hides the panel before calling this method, so the byte keeps the editor's value.
            if (panel_Expert.Visible)
            {
                firstRegDataMid[6] = 0x01;
            }
            // Parsing runs in group order 1 to 6. If two groups set the same property, the later
            // group's bytes win.
            _extendProperty.FromFirstGroupBytes(firstRegDataMid);
            _extendProperty.FromSecondGroupBytes(secondRegDataMid);
            _extendProperty.FromThirdGroupBytes(thirdRegDataMid);
            _extendProperty.FromFourthGroupBytes(fourthRegDataMid);
            _extendProperty.FromFifthGroupBytes(fifthRegDataMid);
            _extendProperty.FromSixthGroupBytes(sixthRegDataMid);
        }

        /// <summary>
        /// Fills the six raw editors from the working copy. Group N's bytes go to editor N, the
        /// reverse of GetAdvancedFromUI.
        /// </summary>
        private void UpdateAdvancedUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            // Refreshes the derived fields first, so the serialized groups show the board's
            // current scan type, subfield, gray depth and PLL settings.
            ResetScanBdPropData();
            byte[] firstRegData = _extendProperty.GetFirstGroupBytes();
            byte[] secondRegData = _extendProperty.GetSecondGroupBytes();
            byte[] thirdRegData = _extendProperty.GetThirdGroupBytes();
            byte[] fourthRegData = _extendProperty.GetFourthGroupBytes();
            byte[] fifthRegData = _extendProperty.GetFifthGroupBytes();
            byte[] sixthRegData = _extendProperty.GetSixthGroupBytes();
            this.ChipExtReg1.UpdataRegValue(firstRegData);
            this.ChipExtReg2.UpdataRegValue(secondRegData);
            this.ChipExtReg3.UpdataRegValue(thirdRegData);

            this.ChipExtReg4.UpdataRegValue(fourthRegData);
            this.ChipExtReg5.UpdataRegValue(fifthRegData);
            this.ChipExtReg6.UpdataRegValue(sixthRegData);
        }

        /// <summary>
        /// Reads every per-colour control of the normal panel into the red, green and blue
        /// properties, then reads the three channel gains.
        /// </summary>
        private void GetOrdinaryFromUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            //第一组对应控件
            _extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)comboBox_LowAshEnhanceUniformityR.SelectedIndex;
            // These combos list "1" to "4" mapped to data 0 to 3, so SelectedIndex already equals
            // the stored value.
            _extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)comboBox_LowAshEnhanceUniformityG.SelectedIndex;
            _extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)comboBox_LowAshEnhanceUniformityB.SelectedIndex;
            // The NumericUpDown values are limited to 0 to 31 by the designer maximum, so the byte
            // cast keeps them intact.
            _extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)numericUpDown_LowGrayCompsentionStrengthR.Value;
            _extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)numericUpDown_LowGrayCompsentionStrengthG.Value;
            _extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)numericUpDown_LowGrayCompsentionStrengthB.Value;
            _extendProperty.RedProperty.CompsentionSetting = (byte)comboBox_CompsentionSettingR.SelectedIndex;
            _extendProperty.GreenProperty.CompsentionSetting = (byte)comboBox_CompsentionSettingG.SelectedIndex;
            _extendProperty.BlueProperty.CompsentionSetting = (byte)comboBox_CompsentionSettingB.SelectedIndex;
            // These properties take the raw index. The item lists give data equal to position, so
            // index and value match.
            _extendProperty.RedProperty.LowGrayCompsentionTime = comboBox_LowGrayCompsentionTimeR.SelectedIndex;
            _extendProperty.GreenProperty.LowGrayCompsentionTime = comboBox_LowGrayCompsentionTimeG.SelectedIndex;
            _extendProperty.BlueProperty.LowGrayCompsentionTime = comboBox_LowGrayCompsentionTimeB.SelectedIndex;
            _extendProperty.RedProperty.CouplingOptimizationMode = comboBox_CouplingOptimizationModeR.SelectedIndex;
            _extendProperty.GreenProperty.CouplingOptimizationMode = comboBox_CouplingOptimizationModeG.SelectedIndex;
            _extendProperty.BlueProperty.CouplingOptimizationMode = comboBox_CouplingOptimizationModeB.SelectedIndex;
            // Strength is limited to 0 to 31 by the designer maximum.
            _extendProperty.RedProperty.CouplingOptimizationStrength = (byte)numericUpDown_CouplingOptimizationStrengthR.Value;
            _extendProperty.GreenProperty.CouplingOptimizationStrength = (byte)numericUpDown_CouplingOptimizationStrengthG.Value;
            _extendProperty.BlueProperty.CouplingOptimizationStrength = (byte)numericUpDown_CouplingOptimizationStrengthB.Value;

            // Coupling blank grade is limited to 0 to 15 by the designer maximum.
            _extendProperty.RedProperty.CoupBlankGrade = (byte)this.numericUpDown_RCoupBlankGrade.Value;
            _extendProperty.GreenProperty.CoupBlankGrade = (byte)this.numericUpDown_GCoupBlankGrade.Value;
            _extendProperty.BlueProperty.CoupBlankGrade = (byte)this.numericUpDown_BCoupBlankGrade.Value;
            // The time and blank-mode combos have two items, "1" and "2", so the index stored here
            // is 0 or 1.
            _extendProperty.RedProperty.CouplingOptimizationTime = comboBox_CouplingOptimizationTimeR.SelectedIndex;
            _extendProperty.GreenProperty.CouplingOptimizationTime = comboBox_CouplingOptimizationTimeG.SelectedIndex;
            _extendProperty.BlueProperty.CouplingOptimizationTime = comboBox_CouplingOptimizationTimeB.SelectedIndex;
            _extendProperty.RedProperty.CouplingBlankMode = this.comboBox_CouplingBlankModeR.SelectedIndex;
            _extendProperty.GreenProperty.CouplingBlankMode = this.comboBox_CouplingBlankModeG.SelectedIndex;
            _extendProperty.BlueProperty.CouplingBlankMode = this.comboBox_CouplingBlankModeB.SelectedIndex;
            // Wrap blank grade is also limited to 0 to 15 by the designer maximum.
            _extendProperty.RedProperty.WrapBlankGrade = (byte)this.numericUpDown_RWrapBlankGrade.Value;
            _extendProperty.GreenProperty.WrapBlankGrade = (byte)this.numericUpDown_GWrapBlankGrade.Value;
            _extendProperty.BlueProperty.WrapBlankGrade = (byte)this.numericUpDown_BWrapBlankGrade.Value;
            _extendProperty.RedProperty.LineFeedBlankMode = this.comboBox_LineFeedBlankModeR.SelectedIndex;
            _extendProperty.GreenProperty.LineFeedBlankMode = this.comboBox_LineFeedBlankModeG.SelectedIndex;
            _extendProperty.BlueProperty.LineFeedBlankMode = this.comboBox_LineFeedBlankModeB.SelectedIndex;
            // These fields are read from the selected item's Data rather than its index, so each
            // combo must have a selection. A null SelectedItem makes the .Data access throw.
            _extendProperty.RedProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_RConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.GreenProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_GConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.BlueProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_BConstantCurrentInflectionPoint.SelectedItem).Data);
            // Open-test voltage labels run from 0.2V up to 1.6V, mapped to data 0 to 3.
            _extendProperty.RedProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_ROpentestVoltage.SelectedItem).Data);
            _extendProperty.GreenProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_GOpentestVoltage.SelectedItem).Data);
            _extendProperty.BlueProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_BOpentestVoltage.SelectedItem).Data);
            _extendProperty.RedProperty.LineBlankrange = Convert.ToByte(((ComboBoxDataSet)comboBox_RLineBlankrange.SelectedItem).Data);
            _extendProperty.GreenProperty.LineBlankrange = Convert.ToByte(((ComboBoxDataSet)comboBox_GLineBlankrange.SelectedItem).Data);
            _extendProperty.BlueProperty.LineBlankrange = Convert.ToByte(((ComboBoxDataSet)comboBox_BLineBlankrange.SelectedItem).Data);
            // The current-gear combos use the four-item list, so data 0 to 3 is stored.
            _extendProperty.RedProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_RCurrentGear.SelectedItem).Data);
            _extendProperty.GreenProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_GCurrentGear.SelectedItem).Data);
            _extendProperty.BlueProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_BCurrentGear.SelectedItem).Data);
            // Checkbox states are stored as bools on each colour.
            _extendProperty.RedProperty.DynamicEnergySavingEn = this.checkBox_RDynamicEnergySavingEn.Checked;
            _extendProperty.GreenProperty.DynamicEnergySavingEn = this.checkBox_GDynamicEnergySavingEn.Checked;
            _extendProperty.BlueProperty.DynamicEnergySavingEn = this.checkBox_BDynamicEnergySavingEn.Checked;
            _extendProperty.RedProperty.ScanMode = this.checkBox_RScanMode.Checked;
            _extendProperty.GreenProperty.ScanMode = this.checkBox_GScanMode.Checked;
            _extendProperty.BlueProperty.ScanMode = this.checkBox_BScanMode.Checked;
            // Bound to the four-item list, so data 0 to 3 is stored even though the name suggests
            // a flag.
            _extendProperty.RedProperty.CouplingOptimizationEn = Convert.ToByte(((ComboBoxDataSet)comboBox_RCouplingOptimizationEn.SelectedItem).Data);
            _extendProperty.GreenProperty.CouplingOptimizationEn = Convert.ToByte(((ComboBoxDataSet)comboBox_GCouplingOptimizationEn.SelectedItem).Data);
            _extendProperty.BlueProperty.CouplingOptimizationEn = Convert.ToByte(((ComboBoxDataSet)comboBox_BCouplingOptimizationEn.SelectedItem).Data);

            // A single checkbox drives the flag for all three colours. They are always written
            // together, and UpdateOrdinaryUI reads it back from red alone.
            _extendProperty.RedProperty.OpenProtectEnable = _extendProperty.GreenProperty.OpenProtectEnable = _extendProperty.BlueProperty.OpenProtectEnable = checkBox_SetConfig.Checked ? 1 : 0;

            int red = 0, green = 0, blue = 0;
            // The gain control returns the three channel gains through out parameters, and they
            // are stored on the working copy.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
        }

        /// <summary>
        /// Pushes the working copy into the normal panel's controls. This is the reverse of
        /// GetOrdinaryFromUI and needs InitialComboxItems to have run first.
        /// </summary>
        private void UpdateOrdinaryUI() 
        {
            // If any colour property is missing, nothing is refreshed and the controls keep their
            // designer defaults.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            //第一组对应控件
            comboBox_LowAshEnhanceUniformityR.SelectedIndex=_extendProperty.RedProperty.LowAshEnhanceUniformity;
            comboBox_LowAshEnhanceUniformityG.SelectedIndex = _extendProperty.GreenProperty.LowAshEnhanceUniformity;
            comboBox_LowAshEnhanceUniformityB.SelectedIndex = _extendProperty.BlueProperty.LowAshEnhanceUniformity;
            // This base-class helper is used for most NumericUpDown fields instead of a direct
            // Value assignment.
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionStrengthR, _extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionStrengthG, _extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_LowGrayCompsentionStrengthB, _extendProperty.BlueProperty.LowGrayCompsentionStrength);
            comboBox_CompsentionSettingR.SelectedIndex = _extendProperty.RedProperty.CompsentionSetting;
            comboBox_CompsentionSettingG.SelectedIndex = _extendProperty.GreenProperty.CompsentionSetting;
            comboBox_CompsentionSettingB.SelectedIndex = _extendProperty.BlueProperty.CompsentionSetting;
            comboBox_LowGrayCompsentionTimeR.SelectedIndex=_extendProperty.RedProperty.LowGrayCompsentionTime;
            comboBox_LowGrayCompsentionTimeG.SelectedIndex = _extendProperty.GreenProperty.LowGrayCompsentionTime;
            comboBox_LowGrayCompsentionTimeB.SelectedIndex = _extendProperty.BlueProperty.LowGrayCompsentionTime;
            comboBox_CouplingOptimizationModeR.SelectedIndex=_extendProperty.RedProperty.CouplingOptimizationMode;
            comboBox_CouplingOptimizationModeG.SelectedIndex = _extendProperty.GreenProperty.CouplingOptimizationMode;
            comboBox_CouplingOptimizationModeB.SelectedIndex = _extendProperty.BlueProperty.CouplingOptimizationMode;
            // Here Value is assigned directly, so a stored strength outside 0 to 31 makes the
            // NumericUpDown setter throw ArgumentOutOfRangeException.
            numericUpDown_CouplingOptimizationStrengthR.Value = _extendProperty.RedProperty.CouplingOptimizationStrength;
            numericUpDown_CouplingOptimizationStrengthG.Value = _extendProperty.GreenProperty.CouplingOptimizationStrength;
            numericUpDown_CouplingOptimizationStrengthB.Value = _extendProperty.BlueProperty.CouplingOptimizationStrength;
            SetNumericUpDownControlValue(numericUpDown_RCoupBlankGrade, _extendProperty.RedProperty.CoupBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_GCoupBlankGrade, _extendProperty.GreenProperty.CoupBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_BCoupBlankGrade, _extendProperty.BlueProperty.CoupBlankGrade);
            comboBox_CouplingOptimizationTimeR.SelectedIndex = _extendProperty.RedProperty.CouplingOptimizationTime;
            comboBox_CouplingOptimizationTimeG.SelectedIndex = _extendProperty.GreenProperty.CouplingOptimizationTime;
            comboBox_CouplingOptimizationTimeB.SelectedIndex = _extendProperty.BlueProperty.CouplingOptimizationTime;
            comboBox_CouplingBlankModeR.SelectedIndex = _extendProperty.RedProperty.CouplingBlankMode;
            comboBox_CouplingBlankModeG.SelectedIndex = _extendProperty.GreenProperty.CouplingBlankMode;
            comboBox_CouplingBlankModeB.SelectedIndex = _extendProperty.BlueProperty.CouplingBlankMode;
            SetNumericUpDownControlValue(numericUpDown_RWrapBlankGrade, _extendProperty.RedProperty.WrapBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_GWrapBlankGrade, _extendProperty.GreenProperty.WrapBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_BWrapBlankGrade, _extendProperty.BlueProperty.WrapBlankGrade);
            comboBox_LineFeedBlankModeR.SelectedIndex = _extendProperty.RedProperty.LineFeedBlankMode;
            comboBox_LineFeedBlankModeG.SelectedIndex = _extendProperty.GreenProperty.LineFeedBlankMode;
            comboBox_LineFeedBlankModeB.SelectedIndex = _extendProperty.BlueProperty.LineFeedBlankMode;
            // For fields stored as item Data, the base-class helper SetComBoxValue selects the
            // item.
            this.SetComBoxValue(this.comboBox_RConstantCurrentInflectionPoint, _extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            this.SetComBoxValue(this.comboBox_GConstantCurrentInflectionPoint, _extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            this.SetComBoxValue(this.comboBox_BConstantCurrentInflectionPoint, _extendProperty.BlueProperty.ConstantCurrentInflectionPoint);
            this.SetComBoxValue(this.comboBox_ROpentestVoltage, _extendProperty.RedProperty.OpentestVoltage);
            this.SetComBoxValue(this.comboBox_GOpentestVoltage, _extendProperty.GreenProperty.OpentestVoltage);
            this.SetComBoxValue(this.comboBox_BOpentestVoltage, _extendProperty.BlueProperty.OpentestVoltage);
            this.SetComBoxValue(this.comboBox_RLineBlankrange, _extendProperty.RedProperty.LineBlankrange);
            this.SetComBoxValue(this.comboBox_GLineBlankrange, _extendProperty.GreenProperty.LineBlankrange);
            this.SetComBoxValue(this.comboBox_BLineBlankrange, _extendProperty.BlueProperty.LineBlankrange);
            this.SetComBoxValue(this.comboBox_RCurrentGear, _extendProperty.RedProperty.CurrentGear);
            this.SetComBoxValue(this.comboBox_GCurrentGear, _extendProperty.GreenProperty.CurrentGear);
            this.SetComBoxValue(this.comboBox_BCurrentGear, _extendProperty.BlueProperty.CurrentGear);
            this.checkBox_RDynamicEnergySavingEn.Checked = _extendProperty.RedProperty.DynamicEnergySavingEn;
            this.checkBox_GDynamicEnergySavingEn.Checked = _extendProperty.GreenProperty.DynamicEnergySavingEn;
            this.checkBox_BDynamicEnergySavingEn.Checked = _extendProperty.BlueProperty.DynamicEnergySavingEn;
            this.checkBox_RScanMode.Checked = _extendProperty.RedProperty.ScanMode;
            this.checkBox_GScanMode.Checked = _extendProperty.GreenProperty.ScanMode;
            this.checkBox_BScanMode.Checked = _extendProperty.BlueProperty.ScanMode;
            this.SetComBoxValue(this.comboBox_RCouplingOptimizationEn, _extendProperty.RedProperty.CouplingOptimizationEn);
            this.SetComBoxValue(this.comboBox_GCouplingOptimizationEn, _extendProperty.GreenProperty.CouplingOptimizationEn);
            this.SetComBoxValue(this.comboBox_BCouplingOptimizationEn, _extendProperty.BlueProperty.CouplingOptimizationEn);

            // Only red's flag is checked, because GetOrdinaryFromUI and the checkbox handler
            // always set all three colours to the same value.
            checkBox_SetConfig.Checked = _extendProperty.RedProperty.OpenProtectEnable == 1;
            // The gains are applied here as well as in InitCurrentGain, so a mode switch or a
            // reset of defaults also refreshes them.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        #region
        /// <summary>
        /// Builds a new list on every call. Each combo then gets its own data source, so bound
        /// combos do not share a selection position.
        /// </summary>
        private List<ComboBoxDataSet> InitfourMode()
        {
            List<ComboBoxDataSet> lsdome = new List<ComboBoxDataSet>()
            {
                new ComboBoxDataSet ("1",0),
                new ComboBoxDataSet ("2",1),
                new ComboBoxDataSet ("3",2),
                new ComboBoxDataSet ("4",3),
            };
            return lsdome;
        }
        /// <summary>
        /// Sixteen entries, labelled "1" to "16", map to data 0 to 15.
        /// </summary>
        private List<ComboBoxDataSet> InitSixteenMode()
        {
            List<ComboBoxDataSet> lsdome = new List<ComboBoxDataSet>()
            {
                new ComboBoxDataSet ("1",0),
                new ComboBoxDataSet ("2",1),
                new ComboBoxDataSet ("3",2),
                new ComboBoxDataSet ("4",3),
                new ComboBoxDataSet ("5",4),
                new ComboBoxDataSet ("6",5),
                new ComboBoxDataSet ("7",6),
                new ComboBoxDataSet ("8",7),
                new ComboBoxDataSet ("9",8),
                new ComboBoxDataSet ("10",9),
                new ComboBoxDataSet ("11",10),
                new ComboBoxDataSet ("12",11),
                new ComboBoxDataSet ("13",12),
                new ComboBoxDataSet ("14",13),
                new ComboBoxDataSet ("15",14),
                new ComboBoxDataSet ("16",15),
 
            };
            return lsdome;
        }

        /// <summary>
        /// 只有两个档位
        /// </summary>
        /// <returns></returns>
        private List<ComboBoxDataSet> InitTwoMode()
        {
            // Two entries, "1" and "2", map to data 0 and 1.
            List<ComboBoxDataSet> lsdome = new List<ComboBoxDataSet>()
            {
                new ComboBoxDataSet ("1",0),
                new ComboBoxDataSet ("2",1),

            };
            return lsdome;
        }
        private List<ComboBoxDataSet> InitOpentestVoltage()
        {
            // Each voltage label maps to its position: "0.2V" is 0 and "1.6V" is 3.
            List<ComboBoxDataSet> lsdome = new List<ComboBoxDataSet>()
            {
                new ComboBoxDataSet ("0.2V",0),
                new ComboBoxDataSet ("0.6V",1),
                new ComboBoxDataSet ("1.0V",2),
                new ComboBoxDataSet ("1.6V",3),

            };
            return lsdome;
        }
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            // The labels run downward while the data runs upward: "0.5V" is 0 and "0.2V" is 3.
            List<ComboBoxDataSet> lsdome = new List<ComboBoxDataSet>()
            {
                new ComboBoxDataSet ("0.5V",0),
                new ComboBoxDataSet ("0.4V",1),
                new ComboBoxDataSet ("0.3V",2),
                new ComboBoxDataSet ("0.2V",3),

            };
            return lsdome;
        }
        #endregion

        /// <summary>
        /// Binds every per-colour combo to the item list that matches its property. Each list call
        /// returns a new instance, so each combo has its own.
        /// </summary>
        private void InitialComboxItems()
        {

            // If one list instance were shared by the R, G and B combos, the form's BindingContext
            // would give them one currency position, and changing red would change green and blue
            // too.
            comboBox_RCouplingOptimizationEn.DataSource = InitfourMode();
            comboBox_GCouplingOptimizationEn.DataSource = InitfourMode();
            comboBox_BCouplingOptimizationEn.DataSource = InitfourMode();
            // All the list items expose their label through the Name member, so it is set as the
            // display member.
            comboBox_RCouplingOptimizationEn.DisplayMember = comboBox_GCouplingOptimizationEn.DisplayMember = comboBox_BCouplingOptimizationEn.DisplayMember = "Name";

            comboBox_CouplingOptimizationModeR.DataSource = InitTwoMode();
            comboBox_CouplingOptimizationModeG.DataSource = InitTwoMode();
            comboBox_CouplingOptimizationModeB.DataSource = InitTwoMode();
            comboBox_CouplingOptimizationModeR.DisplayMember = comboBox_CouplingOptimizationModeG.DisplayMember = comboBox_CouplingOptimizationModeB.DisplayMember = "Name";

            comboBox_LowGrayCompsentionTimeR.DataSource = InitfourMode();
            comboBox_LowGrayCompsentionTimeG.DataSource = InitfourMode();
            comboBox_LowGrayCompsentionTimeB.DataSource = InitfourMode();
            comboBox_LowGrayCompsentionTimeR.DisplayMember = comboBox_LowGrayCompsentionTimeG.DisplayMember = comboBox_LowGrayCompsentionTimeB.DisplayMember = "Name";

            comboBox_RLineBlankrange.DataSource = InitfourMode();
            comboBox_GLineBlankrange.DataSource = InitfourMode();
            comboBox_BLineBlankrange.DataSource = InitfourMode();
            comboBox_RLineBlankrange.DisplayMember = comboBox_GLineBlankrange.DisplayMember = comboBox_BLineBlankrange.DisplayMember = "Name";

            comboBox_ROpentestVoltage.DataSource = InitOpentestVoltage();
            comboBox_GOpentestVoltage.DataSource = InitOpentestVoltage();
            comboBox_BOpentestVoltage.DataSource = InitOpentestVoltage();
            comboBox_ROpentestVoltage.DisplayMember = comboBox_GOpentestVoltage.DisplayMember = comboBox_BOpentestVoltage.DisplayMember = "Name";

            comboBox_RCurrentGear.DataSource = InitfourMode();
            comboBox_GCurrentGear.DataSource = InitfourMode();
            comboBox_BCurrentGear.DataSource = InitfourMode();
            comboBox_RCurrentGear.DisplayMember = comboBox_GCurrentGear.DisplayMember = comboBox_BCurrentGear.DisplayMember = "Name";

            comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_RConstantCurrentInflectionPoint.DisplayMember = comboBox_GConstantCurrentInflectionPoint.DisplayMember = comboBox_BConstantCurrentInflectionPoint.DisplayMember = "Name";

            comboBox_CouplingBlankModeR.DataSource = InitTwoMode();
            comboBox_CouplingBlankModeG.DataSource = InitTwoMode();
            comboBox_CouplingBlankModeB.DataSource = InitTwoMode();
            comboBox_CouplingBlankModeR.DisplayMember = comboBox_CouplingBlankModeG.DisplayMember = comboBox_CouplingBlankModeB.DisplayMember = "Name";

            comboBox_LowAshEnhanceUniformityB.DataSource = InitfourMode();
            comboBox_LowAshEnhanceUniformityG.DataSource = InitfourMode();
            comboBox_LowAshEnhanceUniformityR.DataSource = InitfourMode();
            comboBox_LowAshEnhanceUniformityB.DisplayMember = comboBox_LowAshEnhanceUniformityG.DisplayMember = comboBox_LowAshEnhanceUniformityR.DisplayMember = "Name";

            comboBox_CompsentionSettingB.DataSource = InitfourMode();
            comboBox_CompsentionSettingG.DataSource = InitfourMode();
            comboBox_CompsentionSettingR.DataSource = InitfourMode();
            comboBox_CompsentionSettingB.DisplayMember = comboBox_CompsentionSettingG.DisplayMember = comboBox_CompsentionSettingR.DisplayMember = "Name";


            comboBox_LineFeedBlankModeR.DataSource = InitTwoMode();
            comboBox_LineFeedBlankModeG.DataSource = InitTwoMode();
            comboBox_LineFeedBlankModeB.DataSource = InitTwoMode();
            comboBox_LineFeedBlankModeR.DisplayMember = comboBox_LineFeedBlankModeG.DisplayMember = comboBox_LineFeedBlankModeB.DisplayMember = "Name";

            comboBox_CouplingOptimizationTimeR.DataSource = InitTwoMode();
            comboBox_CouplingOptimizationTimeG.DataSource = InitTwoMode();
            comboBox_CouplingOptimizationTimeB.DataSource = InitTwoMode();
            comboBox_CouplingOptimizationTimeR.DisplayMember = comboBox_CouplingOptimizationTimeG.DisplayMember = comboBox_CouplingOptimizationTimeB.DisplayMember = "Name";
        }
        /// <summary>
        /// Sets the step table before the values, so the gain control can place the red, green and
        /// blue gains on its steps.
        /// </summary>
        private void InitCurrentGain()
        {
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        /// <summary>
        /// 根据模式，显示和隐藏UI的扩展寄存器.
        /// </summary>
        /// <param name="enable"></param>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Does nothing until ScanBdProp has supplied both objects. Note that callers already
            // dereference _extendProperty before this check runs.
            if (_scanBdProp == null || _extendProperty == null)
            {
                return;
            }
            // While this flag is true, crystalBt_expert_TextChanged skips its relabelling, so the
            // labels set here are not replaced.
            this._isInitUI = true;

            string showText = string.Empty;

            // enable means advanced mode. The button then offers the other mode, so advanced mode
            // shows the "ordinary mode" label.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out showText))
                {
                    showText = "普通模式";
                }
                this.crystalButton_Advance.Text = showText;

                this.panel_Expert.Visible = true;
                // Only a real button click moves data across panels. Normal-panel values are saved
                // into the copy and then shown as raw bytes. On the initial load both panels are
                // already filled, so nothing is overwritten.
                if (_isClick)
                {
                    GetOrdinaryFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {

                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out showText))
                {
                    showText = "高级模式";
                }
                // The panel is hidden before GetAdvancedFromUI runs, so that call does not force
                // byte 6 of the first group.
                this.panel_Expert.Visible = false;
                this.crystalButton_Advance.Text = showText;
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                // The normal panel is refreshed on every call, including the initial load, whereas
                // the raw editors are refreshed only after a click.
                UpdateOrdinaryUI();
            }
            _extendProperty.IsAdvancedMode = enable;

            // The dead-pixel button is enabled only while red's OpenProtectEnable is 1. Red is
            // checked because all three colours are kept equal.
            this.crystalButton_SetConfig.Enabled = _extendProperty.RedProperty.OpenProtectEnable == 1;

            _isInitUI = false;
        }
        /// <summary>
        /// “高级模式”或“标准模式”按钮事件，动态切换.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven so EnabledControl moves values between panels.
            // EnabledControl resets the flag after doing so.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;

            // The mode is toggled first and then passed in, so EnabledControl stores the same
            // value again at its end.
            EnabledControl(_extendProperty.IsAdvancedMode, false);
        }

        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            // This handler relabels the button only for text changes made outside EnabledControl.
            // It looks the label up by panel visibility, using the keys CommonsMode and
            // SeniorSMode, which differ from those in EnabledControl.
            if (!_isInitUI)
            {
                string showText = "高级模式";
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out showText))
                    {
                        showText = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out showText))
                    {
                        showText = "高级模式";
                    }
                }
                this.crystalButton_Advance.Text = showText;
            }
        }

        /// <summary>
        /// 点击RestoreDefaults按钮.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            // The confirmation text comes from the language table, with a Chinese fallback. Only
            // OK goes on to reset.
            string strSure = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            var dr = CustomMessageBox.ShowCustomMessageBox(ParentForm, strSure, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                // Defaults are applied to the working copy. The derived fields are then recomputed
                // so the scan type, subfield, gray depth and PLL values still follow the board.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                // The board's ChipPropey receives a separate clone of the defaults, so later edits
                // in this panel stay in the copy until they are saved.
                _scanBdProp.ChipPropey = _extendProperty.Clone() as ChipBaseExtendPropey;

                // The visible panel decides the stored mode and which panel is refreshed. The
                // hidden panel keeps showing its old values until the next mode switch.
                if (this.panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }

                // Defaults can change the open-protect flag, so the button's enabled state is
                // recomputed. The checkbox is refreshed only when the normal panel is showing.
                this.crystalButton_SetConfig.Enabled = _extendProperty.RedProperty.OpenProtectEnable == 1;
            }
        }
        /// <summary>
        /// 发送按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalBt_SendData_Click(object sender, EventArgs e)
        {
            // Saving happens inside SendExtendData, so pressing Send also applies the edits to the
            // board property.
            SendExtendData();
        }

        private void SendExtendData()
        {
            // Saving first makes the bytes sent match the visible panel and the board property.
            // That save stores the previous send's GclkToDclkNum on the board, because the new
            // value is computed afterwards.
            SaveDataParam();
            int sysDiv = _extendProperty.PLLFreqDivision;
            // Example: PLLFreqDoubling 3 gives oscDwith 4, and with PLLFreqDivision 1 the result
            // is 80 / 4 = 20. Doubling 2 gives 40 / 3 = 13.33 for division 0, which truncates to
            // 13.
            float oscDwith = _extendProperty.PLLFreqDoubling + 1;
            // Only divisions 0 to 3 are handled. Any other value leaves _gclkToDclkNum unchanged
            // from the last send.
            switch (sysDiv)
            {
                case 0: _gclkToDclkNum = (byte)(40 / oscDwith); break;
                case 1: _gclkToDclkNum = (byte)(80 / oscDwith); break;
                case 2: _gclkToDclkNum = (byte)(160 / oscDwith); break;
                case 3: _gclkToDclkNum = (byte)(320 / oscDwith); break;
            }
            _extendProperty.GclkToDclkNum = this._gclkToDclkNum;
            // The writes run in a fixed order: the special group, groups 1 to 3, the clock ratio,
            // then groups 4 to 6. Each address is split into upper and lower 16-bit halves by
            // SendRegDataToHW.
            SendRegDataToHW(0x1B000000u, _extendProperty.GetSpecialGroupBytes(), "");
            SendRegDataToHW(0x0200008Du, _extendProperty.GetFirstGroupBytes(), "");
            SendRegDataToHW(0x020000EAu, _extendProperty.GetSecondGroupBytes(), "");
            SendRegDataToHW(0x02000071u, _extendProperty.GetThirdGroupBytes(), "");
            // The array initializer requires GclkToDclkNum to be a byte, so shifting it right by 8
            // always gives 0. For example, 20 is sent as {20, 0}.
            SendRegDataToHW(0x02000077u, new byte[] { _extendProperty.GclkToDclkNum, (byte)(_extendProperty.GclkToDclkNum >> 8 & 255), }, "");

            SendRegDataToHW(0x020000F5u, _extendProperty.GetFourthGroupBytes(), "");
            SendRegDataToHW(0x02000158u, _extendProperty.GetFifthGroupBytes(), "");
            // Only this last write carries the tag that triggers the success message. The untagged
            // writes report nothing on success, but each of them shows a warning if it fails.
            SendRegDataToHW(0x0200015Eu, _extendProperty.GetSixthGroupBytes(), "SetConfigRegisterFor2200");
        }

        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Example: 0x0200008D is split into high part 0x0200 and low part 0x008D for the
            // request.
            ushort heightAddr = (ushort)(dataAddr >> 16);
            ushort lowAddr = (ushort)(dataAddr);
            // The port comes from the base class's SelectedPortName, and the remaining fixed
            // request parameters are passed as given. The data length is always the full array.
            var reqW = new PackageRequestWriteData(SelectedPortName
                    , 0xFE
                    , 0xFF
                    , 0x01
                    , 0xFF
                    , 0xFFFF, heightAddr, lowAddr, 0
                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , strTag, false
                    , data, data.Length
                    , null, CompleteRequestSendExtendData);
            // Completion comes back through CompleteRequestSendExtendData, which handles the case
            // of being called off the UI thread.
            ServerProxy.SendRequestWriteData(reqW);
        }
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Message boxes and control changes must run on the UI thread. If the callback arrives
            // on another thread, it is re-invoked there with the same arguments.
            if (!this.InvokeRequired)
            {
                string strMsg = string.Empty;

                // A write counts as successful only when the ack code is 0, the port result is Ok
                // and the package result is ok.
                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == Nova.IO.Port.CommResults.Ok &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    // On success, only the tagged final write of a full send or the dead-pixel
                    // reset command shows a message. All other successful writes stay silent.
                    if (e.Request.Tag == "SetConfigRegisterFor2200")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out strMsg))
                        {
                            strMsg = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out strMsg))
                        {
                            strMsg = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // The checkbox is enabled again once the reset command is confirmed.
                        this.checkBox_SetConfig.Enabled = true;
                    }
                }
                else
                {
                    // Any failed write shows the same warning whatever its tag, so a failed full
                    // send can show several warnings.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out strMsg))
                    {
                        strMsg = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            else
            {
                CompletePackageRequestEventHandler handle = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(handle, new object[] { sender, e });
            }
        }
        /// <summary>
        /// 启用去除坏点
        /// 选择是否进入去坏点模式,需要发一条开去坏点使能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            // All three colours are set from the new checkbox state, keeping the copy consistent
            // with the state UpdateOrdinaryUI reads from red.
            _extendProperty.RedProperty.OpenProtectEnable
                = _extendProperty.GreenProperty.OpenProtectEnable
                = _extendProperty.BlueProperty.OpenProtectEnable
                = checkBox_SetConfig.Checked ? 1 : 0;
            this.crystalButton_SetConfig.Enabled = (_extendProperty.RedProperty.OpenProtectEnable == 1);
            // A one-byte enable or disable value goes to the same address, chosen by the checkbox
            // state.
            if (checkBox_SetConfig.Checked)
            {
                //打开使能
                SendRegDataToHW(0x020001A9u, new byte[] { 0x05 }, "");
            }
            else
            {
                //关闭使能
                SendRegDataToHW(0x020001A9u, new byte[] { 0x04 }, "");
            }
            // Three images of the second register go out. The first has the flags cleared with
            // detection suspended, the second has the flags set with detection running, and the
            // third has byte 4 bits forced by the checkbox. These calls change the copy:
            // afterwards OpenCircuitDetectionSuspends is 0, and the OpenProtectEnable flags are
            // set back from the checkbox before the resend.
            SendRegDataToHW(0x1B000300u, GetSecondGroupBytes1(), "");
            SendRegDataToHW(0x1B000308u, GetSecondGroupBytes2(), "");
            SendRegDataToHW(0x1B000310u, GetSecondGroupBytes3(checkBox_SetConfig.Checked), "");
            // Pauses the UI thread for 50 ms after the three images before the second group is
            // written again.
            System.Threading.Thread.Sleep(50);
            // This restore is needed because GetSecondGroupBytes2 left the flags at 1 regardless
            // of the checkbox.
            _extendProperty.RedProperty.OpenProtectEnable
                = _extendProperty.GreenProperty.OpenProtectEnable
                = _extendProperty.BlueProperty.OpenProtectEnable
                = checkBox_SetConfig.Checked ? 1 : 0;
            //补发一次
            SendRegDataToHW(0x020000EAu, _extendProperty.GetSecondGroupBytes(), "");

            // The same second-group bytes also go to a second address, after the write to the
            // group's normal address.
            SendRegDataToHW(0x1B000008u, _extendProperty.GetSecondGroupBytes(), "");

        }
        /// <summary>
        /// Runs the same three-image sequence as the checkbox handler, with byte 4 bits forced on.
        /// It then sends a reset command tagged RemovePointResetCmd, whose success shows a message.
        /// The flags left by GetSecondGroupBytes2 stay in the working copy.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Unlike the checkbox handler, this leaves OpenProtectEnable at 1 and
            // OpenCircuitDetectionSuspends at 0 in the copy afterwards.
            SendRegDataToHW(0x1B000300u, GetSecondGroupBytes1(), "");
            SendRegDataToHW(0x1B000308u, GetSecondGroupBytes2(), "");
            SendRegDataToHW(0x1B000310u, GetSecondGroupBytes3(true), "");
            System.Threading.Thread.Sleep(50);
            SendRegDataToHW(0x0100009Eu, new byte[] { 0x02 }, "RemovePointResetCmd");
        }

        #region 启用去除坏点
        /// <summary>
        /// Changes the working copy before serializing. The returned bytes differ from the current
        /// ones only insofar as SecondRegValue depends on these two flags.
        /// </summary>
        public byte[] GetSecondGroupBytes1()
        {
            _extendProperty.GreenProperty.OpenProtectEnable = _extendProperty.BlueProperty.OpenProtectEnable =
                _extendProperty.RedProperty.OpenProtectEnable = 0;
            _extendProperty.GreenProperty.OpenCircuitDetectionSuspends = _extendProperty.BlueProperty.OpenCircuitDetectionSuspends =
                _extendProperty.RedProperty.OpenCircuitDetectionSuspends = 1;

            return GetSecondRegBytes();
        }
        public byte[] GetSecondGroupBytes2()
        {
            // This image is the reverse of GetSecondGroupBytes1: protect enabled and detection not
            // suspended, for all three colours.
            _extendProperty.GreenProperty.OpenProtectEnable = _extendProperty.BlueProperty.OpenProtectEnable =
                 _extendProperty.RedProperty.OpenProtectEnable = 1;
            _extendProperty.GreenProperty.OpenCircuitDetectionSuspends = _extendProperty.BlueProperty.OpenCircuitDetectionSuspends =
                _extendProperty.RedProperty.OpenCircuitDetectionSuspends = 0;

            return GetSecondRegBytes();
        }



        public byte[] GetSecondGroupBytes3(bool enable)
        {
            // Reads the current SecondRegValue bytes without changing any flags. After
            // GetSecondGroupBytes2 they still show its settings.
            byte[] buffer = GetSecondRegBytes();

            // Byte 4 is the low byte of blue's SecondRegValue. Setting ORs in bits 2 and 3 (0x30
            // becomes 0x3C), and clearing masks them off (0x3F becomes 0x33).
            if (enable)
            {
                buffer[4] = (byte)(buffer[4] | 0x0C);
            }
            else
            {
                buffer[4] = (byte)(buffer[4] & 0xF3);
            }

            return buffer;
        }

        private byte[] GetSecondRegBytes()
        {
            // Eight bytes, two per channel in the order red, green, blue, VRed, with the low byte
            // first. For example, a SecondRegValue of 0x1234 gives 0x34 then 0x12.
            return new byte[]
            {
                (byte)_extendProperty.RedProperty.SecondRegValue, (byte)(_extendProperty.RedProperty.SecondRegValue >> 8),
                (byte)_extendProperty.GreenProperty.SecondRegValue, (byte)(_extendProperty.GreenProperty.SecondRegValue >> 8),
                (byte)_extendProperty.BlueProperty.SecondRegValue, (byte)(_extendProperty.BlueProperty.SecondRegValue >> 8),
                (byte)_extendProperty.VRedProperty.SecondRegValue, (byte)(_extendProperty.VRedProperty.SecondRegValue >> 8)
            };
        }
        #endregion
        #region 清理组件
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose. The child
            // controls are released through the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg3 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg4 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg5 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg6 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.comboBox_LowAshEnhanceUniformityB = new System.Windows.Forms.ComboBox();
            this.comboBox_LowAshEnhanceUniformityG = new System.Windows.Forms.ComboBox();
            this.comboBox_LowAshEnhanceUniformityR = new System.Windows.Forms.ComboBox();
            this.comboBox_CompsentionSettingB = new System.Windows.Forms.ComboBox();
            this.comboBox_CompsentionSettingG = new System.Windows.Forms.ComboBox();
            this.comboBox_CompsentionSettingR = new System.Windows.Forms.ComboBox();
            this.label_NumMin0Max31 = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayCompsentionStrengthB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionStrengthG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionStrengthR = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.comboBox_CouplingOptimizationTimeB = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingOptimizationTimeG = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingOptimizationTimeR = new System.Windows.Forms.ComboBox();
            this.label_CouplingOptimizationTime = new System.Windows.Forms.Label();
            this.comboBox_LowGrayCompsentionTimeB = new System.Windows.Forms.ComboBox();
            this.comboBox_LowGrayCompsentionTimeG = new System.Windows.Forms.ComboBox();
            this.comboBox_LowGrayCompsentionTimeR = new System.Windows.Forms.ComboBox();
            this.label_LowGrayCompsentionTime = new System.Windows.Forms.Label();
            this.comboBox_LineFeedBlankModeB = new System.Windows.Forms.ComboBox();
            this.comboBox_LineFeedBlankModeG = new System.Windows.Forms.ComboBox();
            this.comboBox_LineFeedBlankModeR = new System.Windows.Forms.ComboBox();
            this.label_LineBreakBlankingMode = new System.Windows.Forms.Label();
            this.comboBox_CouplingBlankModeB = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingBlankModeG = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingBlankModeR = new System.Windows.Forms.ComboBox();
            this.label_CoupledBlankingMode = new System.Windows.Forms.Label();
            this.label_PredriveStrength1 = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimizationStrengthB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationStrengthG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationStrengthR = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BCouplingOptimizationEn = new System.Windows.Forms.ComboBox();
            this.comboBox_GCouplingOptimizationEn = new System.Windows.Forms.ComboBox();
            this.comboBox_RCouplingOptimizationEn = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingOptimizationModeB = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingOptimizationModeG = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingOptimizationModeR = new System.Windows.Forms.ComboBox();
            this.comboBox_BLineBlankrange = new System.Windows.Forms.ComboBox();
            this.comboBox_GLineBlankrange = new System.Windows.Forms.ComboBox();
            this.comboBox_RLineBlankrange = new System.Windows.Forms.ComboBox();
            this.label_CoupBlankGradeNum = new System.Windows.Forms.Label();
            this.label_WrapBlankGradeNum = new System.Windows.Forms.Label();
            this.checkBox_BScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_GScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_RScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_BDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySaving = new System.Windows.Forms.Label();
            this.label_OpenSetting = new System.Windows.Forms.Label();
            this.numericUpDown_BCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingBlankingLevel = new System.Windows.Forms.Label();
            this.numericUpDown_BWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.label_ChangeLineBlankingLevel = new System.Windows.Forms.Label();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.label_LowCompsentionSetting = new System.Windows.Forms.Label();
            this.comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationStrength = new System.Windows.Forms.Label();
            this.label1_current = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentGear = new System.Windows.Forms.Label();
            this.label_ParityScanningEnable = new System.Windows.Forms.Label();
            this.comboBox_BOpentestVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_GOpentestVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_ROpentestVoltage = new System.Windows.Forms.ComboBox();
            this.label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            this.label_ColumnBlankingInterval = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWrapBlankGrade)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Controls.Add(this.ChipExtReg3);
            this.panel_Expert.Controls.Add(this.ChipExtReg4);
            this.panel_Expert.Controls.Add(this.ChipExtReg5);
            this.panel_Expert.Controls.Add(this.ChipExtReg6);
            this.panel_Expert.Location = new System.Drawing.Point(726, 10);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(674, 594);
            this.panel_Expert.TabIndex = 209;
            // 
            // ChipExtReg1
            // 
            this.ChipExtReg1.LimiteLength = 2;
            this.ChipExtReg1.Location = new System.Drawing.Point(24, 16);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg1.TabIndex = 0;
            // 
            // ChipExtReg2
            // 
            this.ChipExtReg2.LimiteLength = 2;
            this.ChipExtReg2.Location = new System.Drawing.Point(345, 16);
            this.ChipExtReg2.Name = "ChipExtReg2";
            this.ChipExtReg2.RegName = "第二组寄存器";
            this.ChipExtReg2.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg2.TabIndex = 1;
            // 
            // ChipExtReg3
            // 
            this.ChipExtReg3.LimiteLength = 2;
            this.ChipExtReg3.Location = new System.Drawing.Point(24, 172);
            this.ChipExtReg3.Name = "ChipExtReg3";
            this.ChipExtReg3.RegName = "第三组寄存器";
            this.ChipExtReg3.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg3.TabIndex = 2;
            // 
            // ChipExtReg4
            // 
            this.ChipExtReg4.LimiteLength = 2;
            this.ChipExtReg4.Location = new System.Drawing.Point(345, 172);
            this.ChipExtReg4.Name = "ChipExtReg4";
            this.ChipExtReg4.RegName = "第四组寄存器";
            this.ChipExtReg4.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg4.TabIndex = 3;
            // 
            // ChipExtReg5
            // 
            this.ChipExtReg5.LimiteLength = 2;
            this.ChipExtReg5.Location = new System.Drawing.Point(24, 328);
            this.ChipExtReg5.Name = "ChipExtReg5";
            this.ChipExtReg5.RegName = "第五组寄存器";
            this.ChipExtReg5.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg5.TabIndex = 4;
            // 
            // ChipExtReg6
            // 
            this.ChipExtReg6.LimiteLength = 2;
            this.ChipExtReg6.Location = new System.Drawing.Point(345, 328);
            this.ChipExtReg6.Name = "ChipExtReg6";
            this.ChipExtReg6.RegName = "第六组寄存器";
            this.ChipExtReg6.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg6.TabIndex = 5;
            // 
            // crystalButton_setDefineValue
            // 
            this.crystalButton_setDefineValue.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.crystalButton_setDefineValue.AutoEllipsis = true;
            this.crystalButton_setDefineValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_setDefineValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_setDefineValue.ButtonCornorRadius = 5;
            this.crystalButton_setDefineValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_setDefineValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_setDefineValue.IsButtonFoucs = false;
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(420, 619);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(119, 28);
            this.crystalButton_setDefineValue.TabIndex = 212;
            this.crystalButton_setDefineValue.Text = "恢复寄存器默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalBt_SetDefaultVaule_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(16, 619);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(91, 28);
            this.crystalButton_Advance.TabIndex = 210;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalBt_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalBt_expert_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(581, 619);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(86, 28);
            this.crystalButton_Send.TabIndex = 211;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalBt_SendData_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.comboBox_LowAshEnhanceUniformityB);
            this.panel_Normal.Controls.Add(this.comboBox_LowAshEnhanceUniformityG);
            this.panel_Normal.Controls.Add(this.comboBox_LowAshEnhanceUniformityR);
            this.panel_Normal.Controls.Add(this.comboBox_CompsentionSettingB);
            this.panel_Normal.Controls.Add(this.comboBox_CompsentionSettingG);
            this.panel_Normal.Controls.Add(this.comboBox_CompsentionSettingR);
            this.panel_Normal.Controls.Add(this.label_NumMin0Max31);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionStrengthB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionStrengthG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionStrengthR);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationTimeB);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationTimeG);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationTimeR);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationTime);
            this.panel_Normal.Controls.Add(this.comboBox_LowGrayCompsentionTimeB);
            this.panel_Normal.Controls.Add(this.comboBox_LowGrayCompsentionTimeG);
            this.panel_Normal.Controls.Add(this.comboBox_LowGrayCompsentionTimeR);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionTime);
            this.panel_Normal.Controls.Add(this.comboBox_LineFeedBlankModeB);
            this.panel_Normal.Controls.Add(this.comboBox_LineFeedBlankModeG);
            this.panel_Normal.Controls.Add(this.comboBox_LineFeedBlankModeR);
            this.panel_Normal.Controls.Add(this.label_LineBreakBlankingMode);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankModeB);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankModeG);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankModeR);
            this.panel_Normal.Controls.Add(this.label_CoupledBlankingMode);
            this.panel_Normal.Controls.Add(this.label_PredriveStrength1);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationStrengthB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationStrengthG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationStrengthR);
            this.panel_Normal.Controls.Add(this.comboBox_BCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.comboBox_GCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.comboBox_RCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationModeB);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationModeG);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationModeR);
            this.panel_Normal.Controls.Add(this.comboBox_BLineBlankrange);
            this.panel_Normal.Controls.Add(this.comboBox_GLineBlankrange);
            this.panel_Normal.Controls.Add(this.comboBox_RLineBlankrange);
            this.panel_Normal.Controls.Add(this.label_CoupBlankGradeNum);
            this.panel_Normal.Controls.Add(this.label_WrapBlankGradeNum);
            this.panel_Normal.Controls.Add(this.checkBox_BScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_GScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_RScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySaving);
            this.panel_Normal.Controls.Add(this.label_OpenSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.label_CouplingBlankingLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.label_ChangeLineBlankingLevel);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.label_LowCompsentionSetting);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEnModel);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationStrength);
            this.panel_Normal.Controls.Add(this.label1_current);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentGear);
            this.panel_Normal.Controls.Add(this.label_ParityScanningEnable);
            this.panel_Normal.Controls.Add(this.comboBox_BOpentestVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_GOpentestVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_ROpentestVoltage);
            this.panel_Normal.Controls.Add(this.label_OpenDetectionVoltage);
            this.panel_Normal.Controls.Add(this.label_ColumnBlankingInterval);
            this.panel_Normal.Controls.Add(this.label_LowAshUniformity);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(16, 10);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(687, 592);
            this.panel_Normal.TabIndex = 213;
            // 
            // comboBox_LowAshEnhanceUniformityB
            // 
            this.comboBox_LowAshEnhanceUniformityB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowAshEnhanceUniformityB.FormattingEnabled = true;
            this.comboBox_LowAshEnhanceUniformityB.Location = new System.Drawing.Point(484, 50);
            this.comboBox_LowAshEnhanceUniformityB.Name = "comboBox_LowAshEnhanceUniformityB";
            this.comboBox_LowAshEnhanceUniformityB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowAshEnhanceUniformityB.TabIndex = 834;
            // 
            // comboBox_LowAshEnhanceUniformityG
            // 
            this.comboBox_LowAshEnhanceUniformityG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowAshEnhanceUniformityG.FormattingEnabled = true;
            this.comboBox_LowAshEnhanceUniformityG.Location = new System.Drawing.Point(335, 50);
            this.comboBox_LowAshEnhanceUniformityG.Name = "comboBox_LowAshEnhanceUniformityG";
            this.comboBox_LowAshEnhanceUniformityG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowAshEnhanceUniformityG.TabIndex = 833;
            // 
            // comboBox_LowAshEnhanceUniformityR
            // 
            this.comboBox_LowAshEnhanceUniformityR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowAshEnhanceUniformityR.FormattingEnabled = true;
            this.comboBox_LowAshEnhanceUniformityR.Location = new System.Drawing.Point(188, 50);
            this.comboBox_LowAshEnhanceUniformityR.Name = "comboBox_LowAshEnhanceUniformityR";
            this.comboBox_LowAshEnhanceUniformityR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowAshEnhanceUniformityR.TabIndex = 832;
            // 
            // comboBox_CompsentionSettingB
            // 
            this.comboBox_CompsentionSettingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CompsentionSettingB.FormattingEnabled = true;
            this.comboBox_CompsentionSettingB.Location = new System.Drawing.Point(484, 132);
            this.comboBox_CompsentionSettingB.Name = "comboBox_CompsentionSettingB";
            this.comboBox_CompsentionSettingB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CompsentionSettingB.TabIndex = 831;
            // 
            // comboBox_CompsentionSettingG
            // 
            this.comboBox_CompsentionSettingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CompsentionSettingG.FormattingEnabled = true;
            this.comboBox_CompsentionSettingG.Location = new System.Drawing.Point(335, 132);
            this.comboBox_CompsentionSettingG.Name = "comboBox_CompsentionSettingG";
            this.comboBox_CompsentionSettingG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CompsentionSettingG.TabIndex = 830;
            // 
            // comboBox_CompsentionSettingR
            // 
            this.comboBox_CompsentionSettingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CompsentionSettingR.FormattingEnabled = true;
            this.comboBox_CompsentionSettingR.Location = new System.Drawing.Point(188, 132);
            this.comboBox_CompsentionSettingR.Name = "comboBox_CompsentionSettingR";
            this.comboBox_CompsentionSettingR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CompsentionSettingR.TabIndex = 829;
            // 
            // label_NumMin0Max31
            // 
            this.label_NumMin0Max31.AutoSize = true;
            this.label_NumMin0Max31.Location = new System.Drawing.Point(577, 80);
            this.label_NumMin0Max31.Name = "label_NumMin0Max31";
            this.label_NumMin0Max31.Size = new System.Drawing.Size(53, 12);
            this.label_NumMin0Max31.TabIndex = 828;
            this.label_NumMin0Max31.Text = "（0~31）";
            // 
            // numericUpDown_LowGrayCompsentionStrengthB
            // 
            this.numericUpDown_LowGrayCompsentionStrengthB.Location = new System.Drawing.Point(484, 77);
            this.numericUpDown_LowGrayCompsentionStrengthB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_LowGrayCompsentionStrengthB.Name = "numericUpDown_LowGrayCompsentionStrengthB";
            this.numericUpDown_LowGrayCompsentionStrengthB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionStrengthB.TabIndex = 827;
            this.numericUpDown_LowGrayCompsentionStrengthB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayCompsentionStrengthG
            // 
            this.numericUpDown_LowGrayCompsentionStrengthG.Location = new System.Drawing.Point(335, 77);
            this.numericUpDown_LowGrayCompsentionStrengthG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_LowGrayCompsentionStrengthG.Name = "numericUpDown_LowGrayCompsentionStrengthG";
            this.numericUpDown_LowGrayCompsentionStrengthG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionStrengthG.TabIndex = 826;
            this.numericUpDown_LowGrayCompsentionStrengthG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayCompsentionStrengthR
            // 
            this.numericUpDown_LowGrayCompsentionStrengthR.Location = new System.Drawing.Point(188, 77);
            this.numericUpDown_LowGrayCompsentionStrengthR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_LowGrayCompsentionStrengthR.Name = "numericUpDown_LowGrayCompsentionStrengthR";
            this.numericUpDown_LowGrayCompsentionStrengthR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionStrengthR.TabIndex = 825;
            this.numericUpDown_LowGrayCompsentionStrengthR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.Enabled = false;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(190, 553);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_SetConfig.TabIndex = 824;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(22, 556);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 25);
            this.checkBox_SetConfig.TabIndex = 823;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(16, 587);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
            this.uC_ChipCurrentGain1.TabIndex = 214;
            // 
            // comboBox_CouplingOptimizationTimeB
            // 
            this.comboBox_CouplingOptimizationTimeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationTimeB.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationTimeB.Location = new System.Drawing.Point(484, 296);
            this.comboBox_CouplingOptimizationTimeB.Name = "comboBox_CouplingOptimizationTimeB";
            this.comboBox_CouplingOptimizationTimeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationTimeB.TabIndex = 763;
            // 
            // comboBox_CouplingOptimizationTimeG
            // 
            this.comboBox_CouplingOptimizationTimeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationTimeG.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationTimeG.Location = new System.Drawing.Point(335, 296);
            this.comboBox_CouplingOptimizationTimeG.Name = "comboBox_CouplingOptimizationTimeG";
            this.comboBox_CouplingOptimizationTimeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationTimeG.TabIndex = 762;
            // 
            // comboBox_CouplingOptimizationTimeR
            // 
            this.comboBox_CouplingOptimizationTimeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationTimeR.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationTimeR.Location = new System.Drawing.Point(188, 296);
            this.comboBox_CouplingOptimizationTimeR.Name = "comboBox_CouplingOptimizationTimeR";
            this.comboBox_CouplingOptimizationTimeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationTimeR.TabIndex = 761;
            // 
            // label_CouplingOptimizationTime
            // 
            this.label_CouplingOptimizationTime.AutoEllipsis = true;
            this.label_CouplingOptimizationTime.Location = new System.Drawing.Point(19, 294);
            this.label_CouplingOptimizationTime.Name = "label_CouplingOptimizationTime";
            this.label_CouplingOptimizationTime.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationTime.TabIndex = 760;
            this.label_CouplingOptimizationTime.Text = "耦合优化时长:";
            this.label_CouplingOptimizationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LowGrayCompsentionTimeB
            // 
            this.comboBox_LowGrayCompsentionTimeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayCompsentionTimeB.FormattingEnabled = true;
            this.comboBox_LowGrayCompsentionTimeB.Location = new System.Drawing.Point(484, 105);
            this.comboBox_LowGrayCompsentionTimeB.Name = "comboBox_LowGrayCompsentionTimeB";
            this.comboBox_LowGrayCompsentionTimeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowGrayCompsentionTimeB.TabIndex = 759;
            // 
            // comboBox_LowGrayCompsentionTimeG
            // 
            this.comboBox_LowGrayCompsentionTimeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayCompsentionTimeG.FormattingEnabled = true;
            this.comboBox_LowGrayCompsentionTimeG.Location = new System.Drawing.Point(335, 105);
            this.comboBox_LowGrayCompsentionTimeG.Name = "comboBox_LowGrayCompsentionTimeG";
            this.comboBox_LowGrayCompsentionTimeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowGrayCompsentionTimeG.TabIndex = 758;
            // 
            // comboBox_LowGrayCompsentionTimeR
            // 
            this.comboBox_LowGrayCompsentionTimeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayCompsentionTimeR.FormattingEnabled = true;
            this.comboBox_LowGrayCompsentionTimeR.Location = new System.Drawing.Point(188, 105);
            this.comboBox_LowGrayCompsentionTimeR.Name = "comboBox_LowGrayCompsentionTimeR";
            this.comboBox_LowGrayCompsentionTimeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowGrayCompsentionTimeR.TabIndex = 757;
            // 
            // label_LowGrayCompsentionTime
            // 
            this.label_LowGrayCompsentionTime.AutoEllipsis = true;
            this.label_LowGrayCompsentionTime.Location = new System.Drawing.Point(19, 105);
            this.label_LowGrayCompsentionTime.Name = "label_LowGrayCompsentionTime";
            this.label_LowGrayCompsentionTime.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionTime.TabIndex = 756;
            this.label_LowGrayCompsentionTime.Text = "低灰补偿时长:";
            this.label_LowGrayCompsentionTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LineFeedBlankModeB
            // 
            this.comboBox_LineFeedBlankModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineFeedBlankModeB.FormattingEnabled = true;
            this.comboBox_LineFeedBlankModeB.Location = new System.Drawing.Point(484, 214);
            this.comboBox_LineFeedBlankModeB.Name = "comboBox_LineFeedBlankModeB";
            this.comboBox_LineFeedBlankModeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LineFeedBlankModeB.TabIndex = 755;
            // 
            // comboBox_LineFeedBlankModeG
            // 
            this.comboBox_LineFeedBlankModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineFeedBlankModeG.FormattingEnabled = true;
            this.comboBox_LineFeedBlankModeG.Location = new System.Drawing.Point(335, 214);
            this.comboBox_LineFeedBlankModeG.Name = "comboBox_LineFeedBlankModeG";
            this.comboBox_LineFeedBlankModeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LineFeedBlankModeG.TabIndex = 754;
            // 
            // comboBox_LineFeedBlankModeR
            // 
            this.comboBox_LineFeedBlankModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineFeedBlankModeR.FormattingEnabled = true;
            this.comboBox_LineFeedBlankModeR.Location = new System.Drawing.Point(188, 214);
            this.comboBox_LineFeedBlankModeR.Name = "comboBox_LineFeedBlankModeR";
            this.comboBox_LineFeedBlankModeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LineFeedBlankModeR.TabIndex = 753;
            // 
            // label_LineBreakBlankingMode
            // 
            this.label_LineBreakBlankingMode.AutoEllipsis = true;
            this.label_LineBreakBlankingMode.Location = new System.Drawing.Point(19, 213);
            this.label_LineBreakBlankingMode.Name = "label_LineBreakBlankingMode";
            this.label_LineBreakBlankingMode.Size = new System.Drawing.Size(127, 23);
            this.label_LineBreakBlankingMode.TabIndex = 752;
            this.label_LineBreakBlankingMode.Text = "换行消隐模式";
            this.label_LineBreakBlankingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_CouplingBlankModeB
            // 
            this.comboBox_CouplingBlankModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingBlankModeB.FormattingEnabled = true;
            this.comboBox_CouplingBlankModeB.Location = new System.Drawing.Point(484, 269);
            this.comboBox_CouplingBlankModeB.Name = "comboBox_CouplingBlankModeB";
            this.comboBox_CouplingBlankModeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingBlankModeB.TabIndex = 751;
            // 
            // comboBox_CouplingBlankModeG
            // 
            this.comboBox_CouplingBlankModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingBlankModeG.FormattingEnabled = true;
            this.comboBox_CouplingBlankModeG.Location = new System.Drawing.Point(335, 269);
            this.comboBox_CouplingBlankModeG.Name = "comboBox_CouplingBlankModeG";
            this.comboBox_CouplingBlankModeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingBlankModeG.TabIndex = 750;
            // 
            // comboBox_CouplingBlankModeR
            // 
            this.comboBox_CouplingBlankModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingBlankModeR.FormattingEnabled = true;
            this.comboBox_CouplingBlankModeR.Location = new System.Drawing.Point(188, 269);
            this.comboBox_CouplingBlankModeR.Name = "comboBox_CouplingBlankModeR";
            this.comboBox_CouplingBlankModeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingBlankModeR.TabIndex = 749;
            // 
            // label_CoupledBlankingMode
            // 
            this.label_CoupledBlankingMode.AutoEllipsis = true;
            this.label_CoupledBlankingMode.Location = new System.Drawing.Point(19, 267);
            this.label_CoupledBlankingMode.Name = "label_CoupledBlankingMode";
            this.label_CoupledBlankingMode.Size = new System.Drawing.Size(127, 23);
            this.label_CoupledBlankingMode.TabIndex = 748;
            this.label_CoupledBlankingMode.Text = "耦合消隐模式:";
            this.label_CoupledBlankingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PredriveStrength1
            // 
            this.label_PredriveStrength1.AutoSize = true;
            this.label_PredriveStrength1.Location = new System.Drawing.Point(575, 327);
            this.label_PredriveStrength1.Name = "label_PredriveStrength1";
            this.label_PredriveStrength1.Size = new System.Drawing.Size(53, 12);
            this.label_PredriveStrength1.TabIndex = 747;
            this.label_PredriveStrength1.Text = "（0~31）";
            // 
            // numericUpDown_CouplingOptimizationStrengthB
            // 
            this.numericUpDown_CouplingOptimizationStrengthB.Location = new System.Drawing.Point(484, 323);
            this.numericUpDown_CouplingOptimizationStrengthB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationStrengthB.Name = "numericUpDown_CouplingOptimizationStrengthB";
            this.numericUpDown_CouplingOptimizationStrengthB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationStrengthB.TabIndex = 746;
            this.numericUpDown_CouplingOptimizationStrengthB.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimizationStrengthG
            // 
            this.numericUpDown_CouplingOptimizationStrengthG.Location = new System.Drawing.Point(335, 323);
            this.numericUpDown_CouplingOptimizationStrengthG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationStrengthG.Name = "numericUpDown_CouplingOptimizationStrengthG";
            this.numericUpDown_CouplingOptimizationStrengthG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationStrengthG.TabIndex = 745;
            this.numericUpDown_CouplingOptimizationStrengthG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimizationStrengthR
            // 
            this.numericUpDown_CouplingOptimizationStrengthR.Location = new System.Drawing.Point(188, 323);
            this.numericUpDown_CouplingOptimizationStrengthR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationStrengthR.Name = "numericUpDown_CouplingOptimizationStrengthR";
            this.numericUpDown_CouplingOptimizationStrengthR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationStrengthR.TabIndex = 744;
            this.numericUpDown_CouplingOptimizationStrengthR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBox_BCouplingOptimizationEn
            // 
            this.comboBox_BCouplingOptimizationEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCouplingOptimizationEn.FormattingEnabled = true;
            this.comboBox_BCouplingOptimizationEn.Location = new System.Drawing.Point(484, 378);
            this.comboBox_BCouplingOptimizationEn.Name = "comboBox_BCouplingOptimizationEn";
            this.comboBox_BCouplingOptimizationEn.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCouplingOptimizationEn.TabIndex = 734;
            // 
            // comboBox_GCouplingOptimizationEn
            // 
            this.comboBox_GCouplingOptimizationEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCouplingOptimizationEn.FormattingEnabled = true;
            this.comboBox_GCouplingOptimizationEn.Location = new System.Drawing.Point(335, 378);
            this.comboBox_GCouplingOptimizationEn.Name = "comboBox_GCouplingOptimizationEn";
            this.comboBox_GCouplingOptimizationEn.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCouplingOptimizationEn.TabIndex = 733;
            // 
            // comboBox_RCouplingOptimizationEn
            // 
            this.comboBox_RCouplingOptimizationEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCouplingOptimizationEn.FormattingEnabled = true;
            this.comboBox_RCouplingOptimizationEn.Location = new System.Drawing.Point(188, 378);
            this.comboBox_RCouplingOptimizationEn.Name = "comboBox_RCouplingOptimizationEn";
            this.comboBox_RCouplingOptimizationEn.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCouplingOptimizationEn.TabIndex = 732;
            // 
            // comboBox_CouplingOptimizationModeB
            // 
            this.comboBox_CouplingOptimizationModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationModeB.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationModeB.Location = new System.Drawing.Point(484, 351);
            this.comboBox_CouplingOptimizationModeB.Name = "comboBox_CouplingOptimizationModeB";
            this.comboBox_CouplingOptimizationModeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationModeB.TabIndex = 719;
            // 
            // comboBox_CouplingOptimizationModeG
            // 
            this.comboBox_CouplingOptimizationModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationModeG.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationModeG.Location = new System.Drawing.Point(335, 351);
            this.comboBox_CouplingOptimizationModeG.Name = "comboBox_CouplingOptimizationModeG";
            this.comboBox_CouplingOptimizationModeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationModeG.TabIndex = 718;
            // 
            // comboBox_CouplingOptimizationModeR
            // 
            this.comboBox_CouplingOptimizationModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationModeR.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationModeR.Location = new System.Drawing.Point(188, 351);
            this.comboBox_CouplingOptimizationModeR.Name = "comboBox_CouplingOptimizationModeR";
            this.comboBox_CouplingOptimizationModeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationModeR.TabIndex = 717;
            // 
            // comboBox_BLineBlankrange
            // 
            this.comboBox_BLineBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLineBlankrange.FormattingEnabled = true;
            this.comboBox_BLineBlankrange.Location = new System.Drawing.Point(484, 159);
            this.comboBox_BLineBlankrange.Name = "comboBox_BLineBlankrange";
            this.comboBox_BLineBlankrange.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLineBlankrange.TabIndex = 716;
            // 
            // comboBox_GLineBlankrange
            // 
            this.comboBox_GLineBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLineBlankrange.FormattingEnabled = true;
            this.comboBox_GLineBlankrange.Location = new System.Drawing.Point(335, 159);
            this.comboBox_GLineBlankrange.Name = "comboBox_GLineBlankrange";
            this.comboBox_GLineBlankrange.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLineBlankrange.TabIndex = 715;
            // 
            // comboBox_RLineBlankrange
            // 
            this.comboBox_RLineBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLineBlankrange.FormattingEnabled = true;
            this.comboBox_RLineBlankrange.Location = new System.Drawing.Point(188, 159);
            this.comboBox_RLineBlankrange.Name = "comboBox_RLineBlankrange";
            this.comboBox_RLineBlankrange.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLineBlankrange.TabIndex = 714;
            // 
            // label_CoupBlankGradeNum
            // 
            this.label_CoupBlankGradeNum.AutoSize = true;
            this.label_CoupBlankGradeNum.Location = new System.Drawing.Point(575, 247);
            this.label_CoupBlankGradeNum.Name = "label_CoupBlankGradeNum";
            this.label_CoupBlankGradeNum.Size = new System.Drawing.Size(53, 12);
            this.label_CoupBlankGradeNum.TabIndex = 675;
            this.label_CoupBlankGradeNum.Text = "（0~15）";
            // 
            // label_WrapBlankGradeNum
            // 
            this.label_WrapBlankGradeNum.AutoSize = true;
            this.label_WrapBlankGradeNum.Location = new System.Drawing.Point(578, 190);
            this.label_WrapBlankGradeNum.Name = "label_WrapBlankGradeNum";
            this.label_WrapBlankGradeNum.Size = new System.Drawing.Size(53, 12);
            this.label_WrapBlankGradeNum.TabIndex = 661;
            this.label_WrapBlankGradeNum.Text = "（0~15）";
            // 
            // checkBox_BScanMode
            // 
            this.checkBox_BScanMode.AutoEllipsis = true;
            this.checkBox_BScanMode.Location = new System.Drawing.Point(484, 489);
            this.checkBox_BScanMode.Name = "checkBox_BScanMode";
            this.checkBox_BScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BScanMode.TabIndex = 705;
            this.checkBox_BScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_GScanMode
            // 
            this.checkBox_GScanMode.AutoEllipsis = true;
            this.checkBox_GScanMode.Location = new System.Drawing.Point(335, 489);
            this.checkBox_GScanMode.Name = "checkBox_GScanMode";
            this.checkBox_GScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GScanMode.TabIndex = 704;
            this.checkBox_GScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_RScanMode
            // 
            this.checkBox_RScanMode.AutoEllipsis = true;
            this.checkBox_RScanMode.Location = new System.Drawing.Point(188, 489);
            this.checkBox_RScanMode.Name = "checkBox_RScanMode";
            this.checkBox_RScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RScanMode.TabIndex = 703;
            this.checkBox_RScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BDynamicEnergySavingEn
            // 
            this.checkBox_BDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_BDynamicEnergySavingEn.Location = new System.Drawing.Point(484, 459);
            this.checkBox_BDynamicEnergySavingEn.Name = "checkBox_BDynamicEnergySavingEn";
            this.checkBox_BDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BDynamicEnergySavingEn.TabIndex = 698;
            this.checkBox_BDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicEnergySavingEn
            // 
            this.checkBox_GDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_GDynamicEnergySavingEn.Location = new System.Drawing.Point(335, 459);
            this.checkBox_GDynamicEnergySavingEn.Name = "checkBox_GDynamicEnergySavingEn";
            this.checkBox_GDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GDynamicEnergySavingEn.TabIndex = 697;
            this.checkBox_GDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynamicEnergySavingEn
            // 
            this.checkBox_RDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_RDynamicEnergySavingEn.Location = new System.Drawing.Point(188, 459);
            this.checkBox_RDynamicEnergySavingEn.Name = "checkBox_RDynamicEnergySavingEn";
            this.checkBox_RDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RDynamicEnergySavingEn.TabIndex = 696;
            this.checkBox_RDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySaving
            // 
            this.label_DynamicEnergySaving.AutoEllipsis = true;
            this.label_DynamicEnergySaving.Location = new System.Drawing.Point(19, 459);
            this.label_DynamicEnergySaving.Name = "label_DynamicEnergySaving";
            this.label_DynamicEnergySaving.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySaving.TabIndex = 695;
            this.label_DynamicEnergySaving.Text = "动态节能:";
            this.label_DynamicEnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenSetting
            // 
            this.label_OpenSetting.AutoEllipsis = true;
            this.label_OpenSetting.Location = new System.Drawing.Point(19, 375);
            this.label_OpenSetting.Name = "label_OpenSetting";
            this.label_OpenSetting.Size = new System.Drawing.Size(127, 23);
            this.label_OpenSetting.TabIndex = 676;
            this.label_OpenSetting.Text = "输出打开位置:";
            this.label_OpenSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BCoupBlankGrade
            // 
            this.numericUpDown_BCoupBlankGrade.Location = new System.Drawing.Point(484, 241);
            this.numericUpDown_BCoupBlankGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BCoupBlankGrade.Name = "numericUpDown_BCoupBlankGrade";
            this.numericUpDown_BCoupBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCoupBlankGrade.TabIndex = 674;
            this.numericUpDown_BCoupBlankGrade.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_GCoupBlankGrade
            // 
            this.numericUpDown_GCoupBlankGrade.Location = new System.Drawing.Point(335, 241);
            this.numericUpDown_GCoupBlankGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GCoupBlankGrade.Name = "numericUpDown_GCoupBlankGrade";
            this.numericUpDown_GCoupBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCoupBlankGrade.TabIndex = 673;
            this.numericUpDown_GCoupBlankGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCoupBlankGrade
            // 
            this.numericUpDown_RCoupBlankGrade.Location = new System.Drawing.Point(188, 241);
            this.numericUpDown_RCoupBlankGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RCoupBlankGrade.Name = "numericUpDown_RCoupBlankGrade";
            this.numericUpDown_RCoupBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCoupBlankGrade.TabIndex = 672;
            this.numericUpDown_RCoupBlankGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CouplingBlankingLevel
            // 
            this.label_CouplingBlankingLevel.AutoEllipsis = true;
            this.label_CouplingBlankingLevel.Location = new System.Drawing.Point(19, 240);
            this.label_CouplingBlankingLevel.Name = "label_CouplingBlankingLevel";
            this.label_CouplingBlankingLevel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingBlankingLevel.TabIndex = 671;
            this.label_CouplingBlankingLevel.Text = "耦合消隐等级:";
            this.label_CouplingBlankingLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BWrapBlankGrade
            // 
            this.numericUpDown_BWrapBlankGrade.Location = new System.Drawing.Point(484, 186);
            this.numericUpDown_BWrapBlankGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BWrapBlankGrade.Name = "numericUpDown_BWrapBlankGrade";
            this.numericUpDown_BWrapBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BWrapBlankGrade.TabIndex = 660;
            this.numericUpDown_BWrapBlankGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GWrapBlankGrade
            // 
            this.numericUpDown_GWrapBlankGrade.Location = new System.Drawing.Point(335, 186);
            this.numericUpDown_GWrapBlankGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GWrapBlankGrade.Name = "numericUpDown_GWrapBlankGrade";
            this.numericUpDown_GWrapBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GWrapBlankGrade.TabIndex = 659;
            this.numericUpDown_GWrapBlankGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RWrapBlankGrade
            // 
            this.numericUpDown_RWrapBlankGrade.Location = new System.Drawing.Point(188, 186);
            this.numericUpDown_RWrapBlankGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RWrapBlankGrade.Name = "numericUpDown_RWrapBlankGrade";
            this.numericUpDown_RWrapBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RWrapBlankGrade.TabIndex = 658;
            this.numericUpDown_RWrapBlankGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ChangeLineBlankingLevel
            // 
            this.label_ChangeLineBlankingLevel.AutoEllipsis = true;
            this.label_ChangeLineBlankingLevel.Location = new System.Drawing.Point(19, 186);
            this.label_ChangeLineBlankingLevel.Name = "label_ChangeLineBlankingLevel";
            this.label_ChangeLineBlankingLevel.Size = new System.Drawing.Size(127, 23);
            this.label_ChangeLineBlankingLevel.TabIndex = 657;
            this.label_ChangeLineBlankingLevel.Text = "换行消隐等级:";
            this.label_ChangeLineBlankingLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(19, 78);
            this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
            this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionStrength.TabIndex = 647;
            this.label_LowGrayCompsentionStrength.Text = "低灰补偿强度:";
            this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowCompsentionSetting
            // 
            this.label_LowCompsentionSetting.AutoEllipsis = true;
            this.label_LowCompsentionSetting.Location = new System.Drawing.Point(19, 132);
            this.label_LowCompsentionSetting.Name = "label_LowCompsentionSetting";
            this.label_LowCompsentionSetting.Size = new System.Drawing.Size(127, 23);
            this.label_LowCompsentionSetting.TabIndex = 462;
            this.label_LowCompsentionSetting.Text = "起灰补偿设置:";
            this.label_LowCompsentionSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(484, 405);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 454;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(335, 405);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 453;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(188, 405);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 452;
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(19, 348);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationEnModel.TabIndex = 437;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化模式:";
            this.label_CouplingOptimizationEnModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimizationStrength
            // 
            this.label_CouplingOptimizationStrength.AutoEllipsis = true;
            this.label_CouplingOptimizationStrength.Location = new System.Drawing.Point(19, 321);
            this.label_CouplingOptimizationStrength.Name = "label_CouplingOptimizationStrength";
            this.label_CouplingOptimizationStrength.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationStrength.TabIndex = 425;
            this.label_CouplingOptimizationStrength.Text = "耦合优化强度:";
            this.label_CouplingOptimizationStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1_current
            // 
            this.label1_current.AutoEllipsis = true;
            this.label1_current.Location = new System.Drawing.Point(19, 402);
            this.label1_current.Name = "label1_current";
            this.label1_current.Size = new System.Drawing.Size(127, 23);
            this.label1_current.TabIndex = 417;
            this.label1_current.Text = "恒流拐点:";
            this.label1_current.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(484, 432);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_BCurrentGear.TabIndex = 400;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(335, 432);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GCurrentGear.TabIndex = 399;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(188, 432);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_RCurrentGear.TabIndex = 398;
            // 
            // label_CurrentGear
            // 
            this.label_CurrentGear.AutoEllipsis = true;
            this.label_CurrentGear.Location = new System.Drawing.Point(19, 429);
            this.label_CurrentGear.Name = "label_CurrentGear";
            this.label_CurrentGear.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentGear.TabIndex = 397;
            this.label_CurrentGear.Text = "电流档位:";
            this.label_CurrentGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ParityScanningEnable
            // 
            this.label_ParityScanningEnable.AutoEllipsis = true;
            this.label_ParityScanningEnable.Location = new System.Drawing.Point(19, 489);
            this.label_ParityScanningEnable.Name = "label_ParityScanningEnable";
            this.label_ParityScanningEnable.Size = new System.Drawing.Size(127, 23);
            this.label_ParityScanningEnable.TabIndex = 393;
            this.label_ParityScanningEnable.Text = "奇偶扫描:";
            this.label_ParityScanningEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BOpentestVoltage
            // 
            this.comboBox_BOpentestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpentestVoltage.FormattingEnabled = true;
            this.comboBox_BOpentestVoltage.Location = new System.Drawing.Point(484, 519);
            this.comboBox_BOpentestVoltage.Name = "comboBox_BOpentestVoltage";
            this.comboBox_BOpentestVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BOpentestVoltage.TabIndex = 384;
            // 
            // comboBox_GOpentestVoltage
            // 
            this.comboBox_GOpentestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpentestVoltage.FormattingEnabled = true;
            this.comboBox_GOpentestVoltage.Location = new System.Drawing.Point(335, 519);
            this.comboBox_GOpentestVoltage.Name = "comboBox_GOpentestVoltage";
            this.comboBox_GOpentestVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GOpentestVoltage.TabIndex = 383;
            // 
            // comboBox_ROpentestVoltage
            // 
            this.comboBox_ROpentestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpentestVoltage.FormattingEnabled = true;
            this.comboBox_ROpentestVoltage.Location = new System.Drawing.Point(188, 519);
            this.comboBox_ROpentestVoltage.Name = "comboBox_ROpentestVoltage";
            this.comboBox_ROpentestVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ROpentestVoltage.TabIndex = 382;
            // 
            // label_OpenDetectionVoltage
            // 
            this.label_OpenDetectionVoltage.AutoEllipsis = true;
            this.label_OpenDetectionVoltage.Location = new System.Drawing.Point(21, 519);
            this.label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            this.label_OpenDetectionVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDetectionVoltage.TabIndex = 381;
            this.label_OpenDetectionVoltage.Text = "开路检测电压:";
            this.label_OpenDetectionVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColumnBlankingInterval
            // 
            this.label_ColumnBlankingInterval.AutoEllipsis = true;
            this.label_ColumnBlankingInterval.Location = new System.Drawing.Point(19, 159);
            this.label_ColumnBlankingInterval.Name = "label_ColumnBlankingInterval";
            this.label_ColumnBlankingInterval.Size = new System.Drawing.Size(127, 23);
            this.label_ColumnBlankingInterval.TabIndex = 357;
            this.label_ColumnBlankingInterval.Text = "列消隐区间:";
            this.label_ColumnBlankingInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(19, 49);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshUniformity.TabIndex = 279;
            this.label_LowAshUniformity.Text = "低灰均匀性:";
            this.label_LowAshUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(498, 14);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 215;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(345, 14);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(29, 25);
            this.labelG.TabIndex = 214;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR
            // 
            this.labelR.BackColor = System.Drawing.Color.Red;
            this.labelR.Location = new System.Drawing.Point(209, 14);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 213;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_CFD8385Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_CFD8385Extend";
            this.Size = new System.Drawing.Size(1400, 663);
            this.Load += new System.EventHandler(this.UC_CFD8385Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWrapBlankGrade)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its Visible flag serves as the current mode in GetAdvancedFromUI,
        /// crystalBt_expert_TextChanged and the defaults handler, besides hiding the editors.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// The six group editors are declared out of order. Behaviour follows the number in each
        /// name, with editor N serving register group N.
        /// </summary>
        private UI.UC_ChipExtendReg ChipExtReg4;
        private UI.UC_ChipExtendReg ChipExtReg1;
        private UI.UC_ChipExtendReg ChipExtReg2;
        private UI.UC_ChipExtendReg ChipExtReg3;
        /// <summary>
        /// Starts the confirmed reset to defaults, which refreshes only the visible panel.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        /// <summary>
        /// Its text is rewritten by EnabledControl and by its own TextChanged handler, which the
        /// _isInitUI flag keeps apart.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Advance;
        /// <summary>
        /// The send button saves the edits and then writes every register group to hardware.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Send;
        private UI.UC_ChipExtendReg ChipExtReg6;
        private UI.UC_ChipExtendReg ChipExtReg5;
        /// <summary>
        /// Holds the per-colour controls. After Load its position is shared with panel_Expert.
        /// </summary>
        private System.Windows.Forms.Panel panel_Normal;
        /// <summary>
        /// The constant-current inflection point combos store item Data, not SelectedIndex.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.Label label_CouplingOptimizationStrength;
        private System.Windows.Forms.Label label1_current;
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentGear;
        private System.Windows.Forms.Label label_ParityScanningEnable;
        /// <summary>
        /// The open-test voltage combos are bound to the four voltage labels, mapped to data 0 to
        /// 3.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BOpentestVoltage;
        private System.Windows.Forms.ComboBox comboBox_GOpentestVoltage;
        private System.Windows.Forms.Label label_OpenDetectionVoltage;
        private System.Windows.Forms.Label label_ColumnBlankingInterval;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        /// <summary>
        /// Holds the three channel gains. Its step info must be set before gains are applied, as
        /// InitCurrentGain does.
        /// </summary>
        private UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_LowCompsentionSetting;
        private System.Windows.Forms.Label label_CoupBlankGradeNum;
        /// <summary>
        /// The coupling blank grade controls have a designer maximum of 15, matching the 0 to 15
        /// hint label.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BCoupBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCoupBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCoupBlankGrade;
        private System.Windows.Forms.Label label_CouplingBlankingLevel;
        private System.Windows.Forms.Label label_WrapBlankGradeNum;
        /// <summary>
        /// The wrap blank grade controls are also capped at 15 and are set through
        /// SetNumericUpDownControlValue.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BWrapBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GWrapBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RWrapBlankGrade;
        private System.Windows.Forms.Label label_ChangeLineBlankingLevel;
        private System.Windows.Forms.Label label_OpenSetting;
        /// <summary>
        /// The dynamic energy-saving checkboxes are stored as per-colour bools.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_BDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_GDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_RDynamicEnergySavingEn;
        private System.Windows.Forms.Label label_DynamicEnergySaving;
        private System.Windows.Forms.ComboBox comboBox_ROpentestVoltage;
        /// <summary>
        /// The scan-mode checkboxes map one-to-one to each colour's ScanMode flag.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_BScanMode;
        private System.Windows.Forms.CheckBox checkBox_GScanMode;
        private System.Windows.Forms.CheckBox checkBox_RScanMode;
        /// <summary>
        /// The line blank range combos use the four-item list and store item Data.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BLineBlankrange;
        private System.Windows.Forms.ComboBox comboBox_GLineBlankrange;
        private System.Windows.Forms.ComboBox comboBox_RLineBlankrange;
        /// <summary>
        /// The coupling optimization mode combos have two items, and their index is stored
        /// directly.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationModeB;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationModeG;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationModeR;
        private System.Windows.Forms.ComboBox comboBox_BCouplingOptimizationEn;
        private System.Windows.Forms.ComboBox comboBox_GCouplingOptimizationEn;
        private System.Windows.Forms.ComboBox comboBox_RCouplingOptimizationEn;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationTimeB;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationTimeG;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationTimeR;
        private System.Windows.Forms.Label label_CouplingOptimizationTime;
        private System.Windows.Forms.ComboBox comboBox_LowGrayCompsentionTimeB;
        private System.Windows.Forms.ComboBox comboBox_LowGrayCompsentionTimeG;
        private System.Windows.Forms.ComboBox comboBox_LowGrayCompsentionTimeR;
        private System.Windows.Forms.Label label_LowGrayCompsentionTime;
        private System.Windows.Forms.ComboBox comboBox_LineFeedBlankModeB;
        private System.Windows.Forms.ComboBox comboBox_LineFeedBlankModeG;
        private System.Windows.Forms.ComboBox comboBox_LineFeedBlankModeR;
        private System.Windows.Forms.Label label_LineBreakBlankingMode;
        private System.Windows.Forms.ComboBox comboBox_CouplingBlankModeB;
        private System.Windows.Forms.ComboBox comboBox_CouplingBlankModeG;
        private System.Windows.Forms.ComboBox comboBox_CouplingBlankModeR;
        private System.Windows.Forms.Label label_CoupledBlankingMode;
        private System.Windows.Forms.Label label_PredriveStrength1;
        /// <summary>
        /// Capped at 31 by the designer, and assigned directly in UpdateOrdinaryUI, so stored
        /// values must stay within 0 to 31.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationStrengthB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationStrengthG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationStrengthR;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_NumMin0Max31;
        private System.Windows.Forms.ComboBox comboBox_LowAshEnhanceUniformityB;
        private System.Windows.Forms.ComboBox comboBox_LowAshEnhanceUniformityG;
        private System.Windows.Forms.ComboBox comboBox_LowAshEnhanceUniformityR;
        private System.Windows.Forms.ComboBox comboBox_CompsentionSettingB;
        private System.Windows.Forms.ComboBox comboBox_CompsentionSettingG;
        private System.Windows.Forms.ComboBox comboBox_CompsentionSettingR;
        /// <summary>
        /// Disabled in the designer. It is enabled only while the open-protect flag is 1, as
        /// checked in EnabledControl, the defaults handler and the checkbox handler.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        /// <summary>
        /// Its Click handler, not a CheckedChanged handler, sends the enable sequence. Setting
        /// Checked from code in UpdateOrdinaryUI therefore sends nothing.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        /// <summary>
        /// The low-gray compensation strength controls are capped at 31, matching the hint label
        /// beside them.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionStrengthR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionStrengthB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionStrengthG;
        #endregion
    }
}
