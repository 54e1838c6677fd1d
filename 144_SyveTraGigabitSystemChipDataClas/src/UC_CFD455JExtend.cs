/*
 * Edits the extended register settings of one chip type and sends them to hardware, in an ordinary
 * view of per-colour controls or an advanced view of six raw register groups. The ScanBdProp
 * setter clones the chip property from the scan board property into a private working copy, and
 * every read, edit and send goes through that copy. On load the combo lists are filled first, then
 * both views are populated, and EnabledControl shows the view that matches IsAdvancedMode.
 * Switching views copies the current values out of the view being left and into the one being
 * shown, so edits carry over. SaveDataParam and the send handlers rebuild the copy from the
 * visible view before handing bytes to the base class, and CompleteRequestDealing reports the
 * result by the request's tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.NewChip;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_CFD455JExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy cloned from the scan board's chip property in the ScanBdProp setter; stays
        /// null if the assigned property is not of this chip property type.
        /// </summary>
        private ChipCFD455JRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Starts as an empty instance so the null guard in EnabledControl passes before a caller
        /// assigns a real one.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        /// <summary>
        /// Set only by the mode button's click handler and cleared by EnabledControl, so values are
        /// copied between views only on a user switch and not at load.
        /// </summary>
        private bool _isClick;
        private bool _isInitUI;//是否为初始化控件值

        /// <summary>
        /// PLL values captured from the assigned chip property so ResetScanBdPropData can put them
        /// back into the working copy after other steps have changed it.
        /// </summary>
        private byte _pLLFreqDivision;
        private byte _pLLFreqDoubling;

        /// <summary>
        /// Assigning this replaces the working copy, so it must happen before the control loads;
        /// the Load handler reads _extendProperty.IsAdvancedMode without a null check.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get { return this._scanBdProp; }
            set
            {
                this._scanBdProp = value;
                ChipCFD455JRGBVExtendProperty temp = value.ChipPropey as ChipCFD455JRGBVExtendProperty;
                if (temp != null)
                {
                    // Cloned so edits stay local until SaveDataParam publishes them.
                    this._extendProperty = (ChipCFD455JRGBVExtendProperty)temp.Clone();
                    _extendProperty.ScanType = (byte)this._scanBdProp.StandardLedModuleProp.ScanType;
                    _extendProperty.SubField = (byte)this._scanBdProp.SubFields;
                    // Taken from the original, not the clone, though the two hold the same values
                    // right after cloning.
                    _pLLFreqDivision = temp.PLLFreqDivision;
                    _pLLFreqDoubling = temp.PLLFreqDoubling;
                    // Gray depth is one lower when the red channel's GrayStrength flag is set; for
                    // example a scan board depth of 14 gives 13 with the flag and 14 without it.
                    int grayDepth = _extendProperty.RedProperty.GrayStrength ? _scanBdProp.GrayDepth - 1 : _scanBdProp.GrayDepth;
                    _extendProperty.GrayDepth = (byte)grayDepth;
                }
            }
        }

        public UC_CFD455JExtend()
        {
            // Designer controls must exist before anything else touches them.
            InitializeComponent();
            ChipType = new SyveTra.GigabitSystem.Common.ChipType(411, false);
        }

        /// <summary>
        /// Order matters: the translations and register names are applied first, the combo lists
        /// must be filled before UpdateOrdinaryUI selects items in them, and EnabledControl comes
        /// last because it chooses the visible view from the already populated controls.
        /// </summary>
        private void UC_CFD455JExtend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
            InitialComboxItems();
            UpdateAdvancedUI();
            UpdateOrdinaryUI();          
            InitCurrentGain();
            // _isClick is false here, so no values are copied between views; in ordinary mode this
            // refreshes the ordinary controls once more.
            EnabledControl(_extendProperty.IsAdvancedMode);
            // Both panels share one position and the width is cut to 712, so only one view is on
            // screen at a time and panel_Expert.Visible decides which.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new Size(712, this.Size.Height);
        }

        /// <summary>
        /// Reads only the view that is active, so values edited in the hidden view are not saved.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                // With the expert panel visible, GetAdvancedFromUI forces byte 6 of group 1 to 1.
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            // Runs after the UI read so scan type, subfield, gray depth and the PLL values follow
            // the scan board property rather than what the register editors held.
            ResetScanBdPropData();
            // Publishes the working copy through the scan board property, which callers of
            // ScanBdProp then see.
            this._scanBdProp.ChipPropey = this._extendProperty;
            _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipCFD455JRGBVExtendProperty);
        }

        /// <summary>
        /// Re-derives the fields that belong to the scan board, using the same one-less gray depth
        /// rule as the setter, and restores the PLL values captured at assignment.
        /// </summary>
        private void ResetScanBdPropData()
        {
            _extendProperty.ScanType = (byte)this._scanBdProp.StandardLedModuleProp.ScanType;
            _extendProperty.SubField = (byte)this._scanBdProp.SubFields;
            int grayDepth = _extendProperty.RedProperty.GrayStrength ? _scanBdProp.GrayDepth - 1 : _scanBdProp.GrayDepth;
            _extendProperty.GrayDepth = (byte)grayDepth;
            _extendProperty.PLLFreqDivision = _pLLFreqDivision;
            _extendProperty.PLLFreqDoubling = _pLLFreqDoubling;
        }

        /// <summary>
        /// StrRegList must hold at least six names, one per register editor, indexed 0 to 5.
        /// </summary>
        private void Translate()
        {
            this.ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            this.ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            this.ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            this.ChipExtReg4.UpdateLanguage(LanguageFileName, ProxyLangName);
            this.ChipExtReg5.UpdateLanguage(LanguageFileName, ProxyLangName);
            this.ChipExtReg6.UpdateLanguage(LanguageFileName, ProxyLangName);
            this.ChipExtReg1.RegName = this.StrRegList[0];
            this.ChipExtReg2.RegName = this.StrRegList[1];
            this.ChipExtReg3.RegName = this.StrRegList[2];
            this.ChipExtReg4.RegName = this.StrRegList[3];
            this.ChipExtReg5.RegName = this.StrRegList[4];
            this.ChipExtReg6.RegName = this.StrRegList[5];
        }

        /// <summary>
        /// Builds register groups 1 to 6 from the six editors and loads them into the working copy;
        /// it returns without change if the copy or any colour property is null.
        /// </summary>
        private void GetAdvancedFromUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null) return;
            byte[] datas1 = this.ChipExtReg1.GetRegValue();
            byte[] datas2 = this.ChipExtReg2.GetRegValue();
            byte[] datas3 = this.ChipExtReg3.GetRegValue();
            byte[] datas4 = this.ChipExtReg4.GetRegValue();
            byte[] datas5 = this.ChipExtReg5.GetRegValue();
            byte[] datas6 = this.ChipExtReg6.GetRegValue();

            // Each editor's bytes are copied into a zeroed 8-byte buffer, so a shorter result is
            // padded with zeros; a result longer than 8 bytes would make Array.Copy throw.
            byte[] dataTmp1 = new byte[8];
            Array.Copy(datas1, dataTmp1, datas1.Length);
            byte[] dataTmp2 = new byte[8];
            Array.Copy(datas2, dataTmp2, datas2.Length);
            byte[] dataTmp3 = new byte[8];
            Array.Copy(datas3, dataTmp3, datas3.Length);
            byte[] dataTmp4 = new byte[8];
            Array.Copy(datas4, dataTmp4, datas4.Length);
            byte[] dataTmp5 = new byte[8];
            Array.Copy(datas5, dataTmp5, datas5.Length);
            byte[] dataTmp6 = new byte[8];
            Array.Copy(datas6, dataTmp6, datas6.Length);
            // When switching to ordinary, EnabledControl hides the expert panel before calling
            // this method, so byte 6 keeps the editor's value on that path and is forced only when
            // saving or sending in advanced mode.
            if(panel_Expert.Visible)
            {
                dataTmp1[6] = 1; //开高级模式。
            }
            // The second argument is the group number, matching the editor order; group 1 goes
            // first, so the flag byte above is part of it.
            _extendProperty.FromGroupBytes(dataTmp1, 1);
            _extendProperty.FromGroupBytes(dataTmp2, 2);
            _extendProperty.FromGroupBytes(dataTmp3, 3);
            _extendProperty.FromGroupBytes(dataTmp4, 4);
            _extendProperty.FromGroupBytes(dataTmp5, 5);
            _extendProperty.FromGroupBytes(dataTmp6, 6);
        }

        /// <summary>
        /// Mirror of GetAdvancedFromUI: renders groups 1 to 6 from the working copy into the six
        /// editors.
        /// </summary>
        private void UpdateAdvancedUI()
        {
            if (this._extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null) return;
            // Refreshes the scan-board-derived fields first so the group bytes shown reflect them.
            ResetScanBdPropData();
            byte []g1 = this._extendProperty.GetGroupBytes(1);
            byte []g2 = this._extendProperty.GetGroupBytes(2);
            byte []g3 = this._extendProperty.GetGroupBytes(3);
            byte []g4 = this._extendProperty.GetGroupBytes(4);
            byte []g5 = this._extendProperty.GetGroupBytes(5);
            byte []g6 = this._extendProperty.GetGroupBytes(6);

            this.ChipExtReg1.UpdataRegValue(g1);
            this.ChipExtReg2.UpdataRegValue(g2);
            this.ChipExtReg3.UpdataRegValue(g3);
            this.ChipExtReg4.UpdataRegValue(g4);
            this.ChipExtReg5.UpdataRegValue(g5);
            this.ChipExtReg6.UpdataRegValue(g6);
        }

        /// <summary>
        /// Copies every ordinary control into the red, green and blue properties and the three
        /// gains; it returns without change if the copy or any colour property is null.
        /// </summary>
        private void GetOrdinaryFromUI()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null) return;
            //低灰均匀性
            _extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)this.comboBox_LowAshEnhanceUniformityR.SelectedIndex;
            _extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)this.comboBox_LowAshEnhanceUniformityG.SelectedIndex;
            _extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)this.comboBox_LowAshEnhanceUniformityB.SelectedIndex;
            //低灰补偿强度
            _extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)this.numericUpDown_LowGrayCompsentionStrengthR.Value;
            _extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)this.numericUpDown_LowGrayCompsentionStrengthG.Value;
            _extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)this.numericUpDown_LowGrayCompsentionStrengthB.Value;
            //起灰补偿设置
            _extendProperty.RedProperty.CompsentionSetting = (byte)this.comboBox_CompsentionSettingR.SelectedIndex;
            _extendProperty.GreenProperty.CompsentionSetting = (byte)this.comboBox_CompsentionSettingG.SelectedIndex;
            _extendProperty.BlueProperty.CompsentionSetting = (byte)this.comboBox_CompsentionSettingB.SelectedIndex;
            //低灰补偿时长
            _extendProperty.RedProperty.LowGrayCompsentionTime = this.comboBox_LowGrayCompsentionTimeR.SelectedIndex;
            _extendProperty.GreenProperty.LowGrayCompsentionTime = this.comboBox_LowGrayCompsentionTimeG.SelectedIndex;
            _extendProperty.BlueProperty.LowGrayCompsentionTime = this.comboBox_LowGrayCompsentionTimeB.SelectedIndex;
            //耦合优化模式
            _extendProperty.RedProperty.CouplingOptimizationMode = this.comboBox_CouplingOptimizationModeR.SelectedIndex;
            _extendProperty.GreenProperty.CouplingOptimizationMode = this.comboBox_CouplingOptimizationModeG.SelectedIndex;
            _extendProperty.BlueProperty.CouplingOptimizationMode = this.comboBox_CouplingOptimizationModeB.SelectedIndex;
            //耦合补偿强度
            _extendProperty.RedProperty.CouplingOptimizationStrength = (byte)numericUpDown_CouplingOptimizationStrengthR.Value;
            _extendProperty.GreenProperty.CouplingOptimizationStrength = (byte)numericUpDown_CouplingOptimizationStrengthG.Value;
            _extendProperty.BlueProperty.CouplingOptimizationStrength = (byte)numericUpDown_CouplingOptimizationStrengthB.Value;
            //耦合消隐等级
            _extendProperty.RedProperty.CoupBlankGrade = (byte)numericUpDown_RCoupBlankGrade.Value;
            _extendProperty.GreenProperty.CoupBlankGrade = (byte)numericUpDown_GCoupBlankGrade.Value;
            _extendProperty.BlueProperty.CoupBlankGrade = (byte)numericUpDown_BCoupBlankGrade.Value;
            //耦合优化时长
            _extendProperty.RedProperty.CouplingOptimizationTime = this.comboBox_CouplingOptimizationTimeR.SelectedIndex;
            _extendProperty.GreenProperty.CouplingOptimizationTime = this.comboBox_CouplingOptimizationTimeG.SelectedIndex;
            _extendProperty.BlueProperty.CouplingOptimizationTime = this.comboBox_CouplingOptimizationTimeB.SelectedIndex;
            //耦合消隐模式
            _extendProperty.RedProperty.CouplingBlankMode = this.comboBox_CouplingBlankModeR.SelectedIndex;
            _extendProperty.GreenProperty.CouplingBlankMode = this.comboBox_CouplingBlankModeG.SelectedIndex;
            _extendProperty.BlueProperty.CouplingBlankMode = this.comboBox_CouplingBlankModeB.SelectedIndex;
            //换行消隐等级
            _extendProperty.RedProperty.WrapBlankGrade = (byte)numericUpDown_RWrapBlankGrade.Value;
            _extendProperty.GreenProperty.WrapBlankGrade = (byte)numericUpDown_GWrapBlankGrade.Value;
            _extendProperty.BlueProperty.WrapBlankGrade = (byte)numericUpDown_BWrapBlankGrade.Value;
            //恒流拐点
            _extendProperty.RedProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)this.comboBox_RConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.GreenProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)this.comboBox_GConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.BlueProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)this.comboBox_BConstantCurrentInflectionPoint.SelectedItem).Data);
            //开路检测电压
            _extendProperty.RedProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)this.comboBox_ROpentestVoltage.SelectedItem).Data);
            _extendProperty.GreenProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)this.comboBox_GOpentestVoltage.SelectedItem).Data);
            _extendProperty.BlueProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)this.comboBox_BOpentestVoltage.SelectedItem).Data);
            //列消隐区间
            _extendProperty.RedProperty.LineBlankrange = Convert.ToByte(((ComboBoxDataSet)this.comboBox_RLineBlankrange.SelectedItem).Data);
            _extendProperty.GreenProperty.LineBlankrange = Convert.ToByte(((ComboBoxDataSet)this.comboBox_GLineBlankrange.SelectedItem).Data);
            _extendProperty.BlueProperty.LineBlankrange = Convert.ToByte(((ComboBoxDataSet)this.comboBox_BLineBlankrange.SelectedItem).Data);
            //电流档位
            _extendProperty.RedProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)this.comboBox_RCurrentGear.SelectedItem).Data);
            _extendProperty.GreenProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)this.comboBox_GCurrentGear.SelectedItem).Data);
            _extendProperty.BlueProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)this.comboBox_BCurrentGear.SelectedItem).Data);
            //动态节能
            _extendProperty.RedProperty.DynamicEnergySavingEn = this.checkBox_RDynamicEnergySavingEn.Checked;
            _extendProperty.GreenProperty.DynamicEnergySavingEn = this.checkBox_GDynamicEnergySavingEn.Checked;
            _extendProperty.BlueProperty.DynamicEnergySavingEn = this.checkBox_BDynamicEnergySavingEn.Checked;
            //奇偶扫描
            _extendProperty.RedProperty.ScanMode = this.checkBox_RScanMode.Checked;
            _extendProperty.GreenProperty.ScanMode = this.checkBox_GScanMode.Checked;
            _extendProperty.BlueProperty.ScanMode = this.checkBox_BScanMode.Checked;
             //PWM起点
            _extendProperty.RedProperty.CouplingOptimization = Convert.ToByte(((ComboBoxDataSet)this.comboBox_RPWMStartSeting.SelectedItem).Data);
            _extendProperty.GreenProperty.CouplingOptimization = Convert.ToByte(((ComboBoxDataSet)this.comboBox_GPWMStartSeting.SelectedItem).Data);
            _extendProperty.BlueProperty.CouplingOptimization = Convert.ToByte(((ComboBoxDataSet)this.comboBox_BPWMStartSeting.SelectedItem).Data);
            //去除坏点
            _extendProperty.RedProperty.OpenProtectEnable = _extendProperty.GreenProperty.OpenProtectEnable = _extendProperty.BlueProperty.OpenProtectEnable = this.checkBox_SetConfig.Checked;

            int redGain, greenGain, blueGain;
            // Gains come back through out parameters from the gain control and are stored on the
            // working copy, not per colour property.
            this.uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);

            _extendProperty.RedGain = redGain;
            _extendProperty.GreenGain = greenGain;
            _extendProperty.BlueGain = blueGain;
        }

        /// <summary>
        /// Reverse of GetOrdinaryFromUI; the combo lists must already be filled, and plain
        /// SelectedIndex assignments need a stored value within the list's range, or WinForms
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            if (this._extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null) return;
            //低灰均匀性
            this.comboBox_LowAshEnhanceUniformityR.SelectedIndex = _extendProperty.RedProperty.LowAshEnhanceUniformity;
            this.comboBox_LowAshEnhanceUniformityG.SelectedIndex = _extendProperty.GreenProperty.LowAshEnhanceUniformity;
            this.comboBox_LowAshEnhanceUniformityB.SelectedIndex = _extendProperty.BlueProperty.LowAshEnhanceUniformity;
            //低灰补偿强度
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayCompsentionStrengthR, _extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayCompsentionStrengthG, _extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(this.numericUpDown_LowGrayCompsentionStrengthB, _extendProperty.BlueProperty.LowGrayCompsentionStrength);
            //低灰补偿时长
            this.comboBox_LowGrayCompsentionTimeR.SelectedIndex = _extendProperty.RedProperty.LowGrayCompsentionTime;
            this.comboBox_LowGrayCompsentionTimeG.SelectedIndex = _extendProperty.GreenProperty.LowGrayCompsentionTime;
            this.comboBox_LowGrayCompsentionTimeB.SelectedIndex = _extendProperty.BlueProperty.LowGrayCompsentionTime;
            //起灰补偿设置
            this.comboBox_CompsentionSettingR.SelectedIndex = _extendProperty.RedProperty.CompsentionSetting;
            this.comboBox_CompsentionSettingG.SelectedIndex = _extendProperty.GreenProperty.CompsentionSetting;
            this.comboBox_CompsentionSettingB.SelectedIndex = _extendProperty.BlueProperty.CompsentionSetting;
            //列消隐区间
            SetComBoxValue(this.comboBox_RLineBlankrange, _extendProperty.RedProperty.LineBlankrange);
            SetComBoxValue(this.comboBox_GLineBlankrange, _extendProperty.GreenProperty.LineBlankrange);
            SetComBoxValue(this.comboBox_BLineBlankrange, _extendProperty.BlueProperty.LineBlankrange);
            //换行消隐等级
            SetNumericUpDownControlValue(this.numericUpDown_RWrapBlankGrade, _extendProperty.RedProperty.WrapBlankGrade);
            SetNumericUpDownControlValue(this.numericUpDown_GWrapBlankGrade, _extendProperty.GreenProperty.WrapBlankGrade);
            SetNumericUpDownControlValue(this.numericUpDown_BWrapBlankGrade, _extendProperty.BlueProperty.WrapBlankGrade);
            //耦合消隐等级
            SetNumericUpDownControlValue(this.numericUpDown_RCoupBlankGrade, _extendProperty.RedProperty.CoupBlankGrade);
            SetNumericUpDownControlValue(this.numericUpDown_GCoupBlankGrade, _extendProperty.GreenProperty.CoupBlankGrade);
            SetNumericUpDownControlValue(this.numericUpDown_BCoupBlankGrade, _extendProperty.BlueProperty.CoupBlankGrade);
            //耦合消隐模式
            this.comboBox_CouplingBlankModeR.SelectedIndex = _extendProperty.RedProperty.CouplingBlankMode;
            this.comboBox_CouplingBlankModeG.SelectedIndex = _extendProperty.GreenProperty.CouplingBlankMode;
            this.comboBox_CouplingBlankModeB.SelectedIndex = _extendProperty.BlueProperty.CouplingBlankMode;
            //耦合优化时长
            this.comboBox_CouplingOptimizationTimeR.SelectedIndex = _extendProperty.RedProperty.CouplingOptimizationTime;
            this.comboBox_CouplingOptimizationTimeG.SelectedIndex = _extendProperty.GreenProperty.CouplingOptimizationTime;
            this.comboBox_CouplingOptimizationTimeB.SelectedIndex = _extendProperty.BlueProperty.CouplingOptimizationTime;
            //耦合优化模式
            this.comboBox_CouplingOptimizationModeR.SelectedIndex = _extendProperty.RedProperty.CouplingOptimizationMode;
            this.comboBox_CouplingOptimizationModeG.SelectedIndex = _extendProperty.GreenProperty.CouplingOptimizationMode;
            this.comboBox_CouplingOptimizationModeB.SelectedIndex = _extendProperty.BlueProperty.CouplingOptimizationMode;
            //耦合补偿强度
            this.numericUpDown_CouplingOptimizationStrengthR.Value = _extendProperty.RedProperty.CouplingOptimizationStrength;
            this.numericUpDown_CouplingOptimizationStrengthG.Value = _extendProperty.GreenProperty.CouplingOptimizationStrength;
            this.numericUpDown_CouplingOptimizationStrengthB.Value = _extendProperty.BlueProperty.CouplingOptimizationStrength;
            //恒流拐点
            SetComBoxValue(this.comboBox_RConstantCurrentInflectionPoint, _extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            SetComBoxValue(this.comboBox_GConstantCurrentInflectionPoint, _extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            SetComBoxValue(this.comboBox_BConstantCurrentInflectionPoint, _extendProperty.BlueProperty.ConstantCurrentInflectionPoint);
            //开路检测电压
            SetComBoxValue(this.comboBox_ROpentestVoltage, _extendProperty.RedProperty.OpentestVoltage);
            SetComBoxValue(this.comboBox_GOpentestVoltage, _extendProperty.GreenProperty.OpentestVoltage);
            SetComBoxValue(this.comboBox_BOpentestVoltage, _extendProperty.BlueProperty.OpentestVoltage);
            //电流档位
            SetComBoxValue(this.comboBox_RCurrentGear, _extendProperty.RedProperty.CurrentGear);
            SetComBoxValue(this.comboBox_GCurrentGear, _extendProperty.GreenProperty.CurrentGear);
            SetComBoxValue(this.comboBox_BCurrentGear, _extendProperty.BlueProperty.CurrentGear);
            //动态节能
            this.checkBox_RDynamicEnergySavingEn.Checked = _extendProperty.RedProperty.DynamicEnergySavingEn;
            this.checkBox_GDynamicEnergySavingEn.Checked = _extendProperty.GreenProperty.DynamicEnergySavingEn;
            this.checkBox_BDynamicEnergySavingEn.Checked = _extendProperty.BlueProperty.DynamicEnergySavingEn;
            //奇偶扫描
            this.checkBox_RScanMode.Checked = _extendProperty.RedProperty.ScanMode;
            this.checkBox_GScanMode.Checked = _extendProperty.GreenProperty.ScanMode;
            this.checkBox_BScanMode.Checked = _extendProperty.BlueProperty.ScanMode;
            //PWM起点设置
            SetComBoxValue(this.comboBox_RPWMStartSeting, _extendProperty.RedProperty.CouplingOptimization);
            SetComBoxValue(this.comboBox_GPWMStartSeting, _extendProperty.GreenProperty.CouplingOptimization);
            SetComBoxValue(this.comboBox_BPWMStartSeting, _extendProperty.BlueProperty.CouplingOptimization);
            //去除坏点
            this.checkBox_SetConfig.Checked = _extendProperty.RedProperty.OpenProtectEnable;

            // Gains go back into the gain control after all per-colour controls.
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// Returns a fresh list on every call; each combo box gets its own instance because combo
        /// boxes bound to one shared list share a binding position and would change selection
        /// together.
        /// </summary>
        private List<ComboBoxDataSet> InitfourMode()
        {
            // Labels are one-based while data is zero-based, so "1" stores 0 and "4" stores 3.
            List<ComboBoxDataSet> kinds = new List<ComboBoxDataSet>() {
                new ComboBoxDataSet("1", 0),
                new ComboBoxDataSet("2", 1),
                new ComboBoxDataSet("3", 2),
                new ComboBoxDataSet("4", 3)
            };
            return kinds;
        }

        private List<ComboBoxDataSet> InitTwoMode()
        {
            List<ComboBoxDataSet> kinds = new List<ComboBoxDataSet>() {
                new ComboBoxDataSet("1", 0),
                new ComboBoxDataSet("2", 1)
            };
            return kinds;
        }

        /// <summary>
        /// Data runs 0 to 3 in display order, so "1.0V" stores 2.
        /// </summary>
        private List<ComboBoxDataSet> InitOpentestVoltage()
        {
            List<ComboBoxDataSet> kinds = new List<ComboBoxDataSet>() {
                new ComboBoxDataSet("0.2V", 0),
                new ComboBoxDataSet("0.6V", 1),
                new ComboBoxDataSet("1.0V", 2),
                new ComboBoxDataSet("1.6V", 3)
            };
            return kinds;
        }

        /// <summary>
        /// Voltage falls as data rises: 0 shows "0.5V" and 3 shows "0.2V".
        /// </summary>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {
            List<ComboBoxDataSet> kinds = new List<ComboBoxDataSet>() {
                new ComboBoxDataSet("0.5V", 0),
                new ComboBoxDataSet("0.4V", 1),
                new ComboBoxDataSet("0.3V", 2),
                new ComboBoxDataSet("0.2V", 3)
            };
            return kinds;
        }

        /// <summary>
        /// Binds each of the eleven R/G/B setting rows to its own list and shows each item's Name;
        /// it must run before any code selects items in these combos.
        /// </summary>
        private void InitialComboxItems()
        {
            // Coupling optimization mode, coupling blank mode and coupling optimization time have
            // two choices; the rest shown here have four.
            this.comboBox_CouplingOptimizationModeR.DataSource = this.InitTwoMode();
            this.comboBox_CouplingOptimizationModeG.DataSource = this.InitTwoMode();
            this.comboBox_CouplingOptimizationModeB.DataSource = this.InitTwoMode();
            this.comboBox_CouplingOptimizationModeR.DisplayMember = 
            this.comboBox_CouplingOptimizationModeG.DisplayMember = 
            this.comboBox_CouplingOptimizationModeB.DisplayMember = "Name";

            this.comboBox_LowGrayCompsentionTimeR.DataSource = this.InitfourMode();
            this.comboBox_LowGrayCompsentionTimeG.DataSource = this.InitfourMode();
            this.comboBox_LowGrayCompsentionTimeB.DataSource = this.InitfourMode();
            this.comboBox_LowGrayCompsentionTimeR.DisplayMember =
            this.comboBox_LowGrayCompsentionTimeG.DisplayMember =
            this.comboBox_LowGrayCompsentionTimeB.DisplayMember = "Name";

            this.comboBox_RLineBlankrange.DataSource = this.InitfourMode();
            this.comboBox_GLineBlankrange.DataSource = this.InitfourMode();
            this.comboBox_BLineBlankrange.DataSource = this.InitfourMode();
            this.comboBox_RLineBlankrange.DisplayMember =
            this.comboBox_GLineBlankrange.DisplayMember =
            this.comboBox_BLineBlankrange.DisplayMember = "Name";

            this.comboBox_ROpentestVoltage.DataSource = this.InitOpentestVoltage();
            this.comboBox_GOpentestVoltage.DataSource = this.InitOpentestVoltage();
            this.comboBox_BOpentestVoltage.DataSource = this.InitOpentestVoltage();
            this.comboBox_ROpentestVoltage.DisplayMember =
            this.comboBox_GOpentestVoltage.DisplayMember =
            this.comboBox_BOpentestVoltage.DisplayMember = "Name";

            this.comboBox_RCurrentGear.DataSource = this.InitfourMode();
            this.comboBox_GCurrentGear.DataSource = this.InitfourMode();
            this.comboBox_BCurrentGear.DataSource = this.InitfourMode();
            this.comboBox_RCurrentGear.DisplayMember =
            this.comboBox_GCurrentGear.DisplayMember =
            this.comboBox_BCurrentGear.DisplayMember = "Name";

            this.comboBox_RConstantCurrentInflectionPoint.DataSource = this.InitConstantCurrentInflectionPoint();
            this.comboBox_GConstantCurrentInflectionPoint.DataSource = this.InitConstantCurrentInflectionPoint();
            this.comboBox_BConstantCurrentInflectionPoint.DataSource = this.InitConstantCurrentInflectionPoint();
            this.comboBox_RConstantCurrentInflectionPoint.DisplayMember =
            this.comboBox_GConstantCurrentInflectionPoint.DisplayMember =
            this.comboBox_BConstantCurrentInflectionPoint.DisplayMember = "Name";

            this.comboBox_CouplingBlankModeR.DataSource = this.InitTwoMode();
            this.comboBox_CouplingBlankModeG.DataSource = this.InitTwoMode();
            this.comboBox_CouplingBlankModeB.DataSource = this.InitTwoMode();
            this.comboBox_CouplingBlankModeR.DisplayMember =
            this.comboBox_CouplingBlankModeG.DisplayMember =
            this.comboBox_CouplingBlankModeB.DisplayMember = "Name";

            this.comboBox_LowAshEnhanceUniformityR.DataSource = this.InitfourMode();
            this.comboBox_LowAshEnhanceUniformityG.DataSource = this.InitfourMode();
            this.comboBox_LowAshEnhanceUniformityB.DataSource = this.InitfourMode();
            this.comboBox_LowAshEnhanceUniformityR.DisplayMember =
            this.comboBox_LowAshEnhanceUniformityG.DisplayMember =
            this.comboBox_LowAshEnhanceUniformityB.DisplayMember = "Name";

            this.comboBox_CompsentionSettingR.DataSource = this.InitfourMode();
            this.comboBox_CompsentionSettingG.DataSource = this.InitfourMode();
            this.comboBox_CompsentionSettingB.DataSource = this.InitfourMode();
            this.comboBox_CompsentionSettingR.DisplayMember =
            this.comboBox_CompsentionSettingG.DisplayMember =
            this.comboBox_CompsentionSettingB.DisplayMember = "Name";

            this.comboBox_RPWMStartSeting.DataSource = this.InitfourMode();
            this.comboBox_GPWMStartSeting.DataSource = this.InitfourMode();
            this.comboBox_BPWMStartSeting.DataSource = this.InitfourMode();
            this.comboBox_RPWMStartSeting.DisplayMember =
            this.comboBox_GPWMStartSeting.DisplayMember =
            this.comboBox_BPWMStartSeting.DisplayMember = "Name";

            this.comboBox_CouplingOptimizationTimeR.DataSource = this.InitTwoMode();
            this.comboBox_CouplingOptimizationTimeG.DataSource = this.InitTwoMode();
            this.comboBox_CouplingOptimizationTimeB.DataSource = this.InitTwoMode();
            this.comboBox_CouplingOptimizationTimeR.DisplayMember =
            this.comboBox_CouplingOptimizationTimeG.DisplayMember =
            this.comboBox_CouplingOptimizationTimeB.DisplayMember = "Name";
        }

        /// <summary>
        /// Step info is assigned before the gains are placed in the control.
        /// </summary>
        private void InitCurrentGain()
        {
            this.uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            this.uC_ChipCurrentGain1.SetCurrentGain(
            _extendProperty.RedGain,
            _extendProperty.GreenGain,
            _extendProperty.BlueGain);
        }

        #region advanced and ordinary  control
        /// <summary>
        /// Shows the advanced view when enable is true and the ordinary view otherwise, sets the
        /// mode button's text and, on a user switch, copies values out of the view being left.
        /// </summary>
        private void EnabledControl(bool enable)
        {
            if (this._scanBdProp == null || this._extendProperty == null) return;
            // Keeps crystalBt_expert_TextChanged from replacing the text while this method sets
            // it.
            this._isInitUI = true;
            string buttonText = string.Empty;
            if (enable)
            {
                // The button names the mode it will switch to, so in advanced mode it is labelled
                // with the ordinary-mode text, falling back to the built-in text when the language
                // table lacks the key.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out buttonText))
                    buttonText = "普通模式";
                this.crystalButton_Advance.Text = buttonText;
                panel_Expert.Visible = true;
                if (_isClick)
                {
                    // Ordinary values go into the working copy first so the register editors then
                    // show them.
                    GetOrdinaryFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out buttonText))
                    buttonText = "高级模式";
                // Hidden before GetAdvancedFromUI runs, which keeps that method from forcing byte
                // 6 of group 1.
                panel_Expert.Visible = false;
                this.crystalButton_Advance.Text = buttonText;
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                // Runs on every ordinary-mode call, including load, not only after a switch.
                UpdateOrdinaryUI();
            }
            _extendProperty.IsAdvancedMode = enable;
            // The dead-pixel button is usable only while the flag is on.
            this.crystalButton_SetConfig.Enabled = _extendProperty.RedProperty.OpenProtectEnable;
            this._isInitUI = false;
        }

        /// <summary>
        /// Flips the mode before EnabledControl so that method sees the new target mode; _isClick
        /// tells it to copy values between views.
        /// </summary>
        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode);
        }
        /// <summary>
        /// When the text changes outside EnabledControl, it is set again from the visible panel,
        /// using different language keys from EnabledControl but the same fallback texts.
        /// </summary>
        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                string buttonText = string.Empty;
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out buttonText))
                        buttonText = "普通模式";
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out buttonText))
                        buttonText = "高级模式";
                }
                this.crystalButton_Advance.Text = buttonText;
            }
        }

        /// <summary>
        /// After confirmation, resets the working copy to chip defaults, publishes it the same way
        /// SaveDataParam does, and refreshes only the visible view.
        /// </summary>
        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            string messageText = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(ParentForm,
                messageText,
                string.Empty,
                     MessageBoxButtons.OKCancel,
                MessageBoxIconType.Question) == DialogResult.OK)
            {
                _extendProperty.SetChipRegisterDefaultValue();               
                // Reapplies scan-board-derived fields so the reset does not leave defaults in
                // them.
                ResetScanBdPropData();
                this._scanBdProp.ChipPropey = this._extendProperty;
                _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipCFD455JRGBVExtendProperty);

                // The mode flag follows the visible panel, so a reset keeps the user in the
                // current view.
                if (this.panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    this.UpdateAdvancedUI();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    this.UpdateOrdinaryUI();
                }
                this.crystalButton_SetConfig.Enabled = _extendProperty.RedProperty.OpenProtectEnable;              
            }
        }
        #endregion

        private void crystalBt_SendData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        /// <summary>
        /// SaveDataParam first, so the bytes sent reflect the controls of the active view.
        /// </summary>
        private void SendExtendData()
        {
            SaveDataParam();
            // The tag is matched in CompleteRequestDealing to show the send success message.
            base.SendRegDataToHW(0x1B000000, this._extendProperty.GetSpecialGroupBytes(), "SetConfigRegisterFor2200");
        }
        #region 回调处理
        /// <summary>
        /// Completion callback from the base class; it may arrive off the UI thread, so it
        /// re-invokes itself on the UI thread with the same arguments before touching any control.
        /// </summary>
        protected override void CompleteRequestDealing(object sender,CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler callBack = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(callBack, new object[] { sender, e });
            }
            else
            {
                string displayResult;
                displayResult = string.Empty;
                // Success needs all three checks: ack code 0, communication success and package
                // result ok.
                if ((e.Request.AckCode == 0) &&
                    (e.Request.CommResult == Nova.IO.Port.CommResults.Success) &&
                    (e.Request.PackResult == PackageResults.ok))
                {
                    // Only the two tags set in this file get a success message; a request with an
                    // empty tag, such as the one from the dead-pixel checkbox, shows nothing on
                    // success.
                    if(e.Request.Tag == "SetConfigRegisterFor2200")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out displayResult))
                            displayResult = "发送成功！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, displayResult,
                            string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                    else if (e.Request.Tag == "RemovePointResetCmd")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out displayResult))
                            displayResult = "去除成功！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, displayResult,
                            string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // Re-enables the dead-pixel checkbox after a successful removal command.
                        this.checkBox_SetConfig.Enabled = true;
                    }
                }
                else
                {
                    // Any failure shows the error message whatever the tag, including the untagged
                    // checkbox send.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out displayResult))
                        displayResult = "发送失败！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, displayResult,
                        string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }
        #endregion

        /// <summary>
        /// Applies the checkbox at once instead of waiting for Send: it sets the flag on all three
        /// colours, enables the remove button to match, and passes the flag to the base class.
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            _extendProperty.RedProperty.OpenProtectEnable = _extendProperty.GreenProperty.OpenProtectEnable = _extendProperty.BlueProperty.OpenProtectEnable = this.checkBox_SetConfig.Checked;
            this.crystalButton_SetConfig.Enabled = _extendProperty.RedProperty.OpenProtectEnable;
            base.SetBadPointEnToHW(checkBox_SetConfig.Checked);
            // Sends register group 2 rebuilt from the copy just updated; with an empty tag, only a
            // failure produces a message.
            base.SendRegDataToHW(0x1B000008, this._extendProperty.GetGroupBytes(2), string.Empty);
        }

        /// <summary>
        /// Tagged so the callback shows the removal success message and re-enables the checkbox.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            base.SendRegDataToHW(0x100009E, new byte[] { 0x02 }, "RemovePointResetCmd"); //“去除坏点”复位指令
        }       
    }
}
