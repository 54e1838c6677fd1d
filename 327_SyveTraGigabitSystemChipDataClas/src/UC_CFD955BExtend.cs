/*
 * Provides a WinForms panel, exported through MEF as a UC_ChipExtendBase, that edits one chip's
 * extended register settings and broadcasts them to the scan boards. Assigning ScanBdProp clones
 * the board's chip property into a private working copy. The Load handler then fills the
 * drop-downs, pushes that copy into two views (an ordinary form with R, G and B columns, and an
 * expert view of six 8-byte register groups) and shows the view that IsAdvancedMode selects.
 * Switching views, saving, resetting and sending all go through the working copy, and
 * ResetScanBdPropData reapplies the board-derived fields before each write. ScanBdProp must be set
 * before Load, because Load reads the working copy without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.PropertyRunTimeTab;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported under the base type UC_ChipExtendBase, so MEF imports of that contract include this
    /// panel alongside any other exports of the same type.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_CFD955BExtend : UC_ChipExtendBase
    {
        #region ----字段----

        /// <summary>
        /// Working clone of the board's chip property. Every UI read and write goes here, and it is
        /// copied back into ScanBdProp.ChipPropey only by SaveDataParam. It stays null until
        /// ScanBdProp is set; the Update and Get methods check for that, but Load does not.
        /// </summary>
        private ChipCFD955BRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Set by the mode button just before it calls EnabledControl, so that the switch carries
        /// edits from the view being left into the view being shown. EnabledControl clears the flag
        /// after the transfer. On the first call from Load the flag is false, so no data moves
        /// between views.
        /// </summary>
        private bool _isClick;
        /// <summary>
        /// True only while EnabledControl runs, so crystalBt_expert_TextChanged ignores the caption
        /// changes that EnabledControl makes itself.
        /// </summary>
        private bool _isInitUI;
        /// <summary>
        /// PLL and clock-ratio values captured when ScanBdProp is assigned. ResetScanBdPropData
        /// writes them back over the working copy on every save, default reset and expert refresh,
        /// so these three fields keep their assignment-time values whatever the register bytes or
        /// defaults contain.
        /// </summary>
        private byte _pLLFreqDoubling;
        private byte _pLLFreqDivision;
        private byte _gclkToDclkNum;
        /// <summary>
        /// Starts as an empty ScanBoardProperty so the getter returns an object even before the
        /// host assigns one; the setter replaces it.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();

        #endregion

        #region ----属性----

        /// <summary>
        /// 扫描板数据
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                return _scanBdProp;
            }
            set
            {
                // Keeps the board object by reference; only its chip property is cloned below.
                _scanBdProp = value;
                // Cloning keeps edits in this panel away from the board's own chip object until
                // SaveDataParam copies them back. The explicit cast throws InvalidCastException if
                // value.ChipPropey holds a different property type.
                _extendProperty = (ChipCFD955BRGBVExtendProperty)((ChipCFD955BRGBVExtendProperty)value.ChipPropey).Clone();
                // Scan type and sub-field count always come from the board and replace whatever
                // the stored chip property held.
                _extendProperty.ScanType = (byte)(_scanBdProp.StandardLedModuleProp.ScanType);
                _extendProperty.SubField = (byte)(_scanBdProp.SubFields);
                // Cached because ResetScanBdPropData restores these three fields from the cache
                // each time it runs.
                _pLLFreqDoubling = _extendProperty.PLLFreqDoubling;
                _pLLFreqDivision = _extendProperty.PLLFreqDivision;
                _gclkToDclkNum = _extendProperty.GclkToDclkNum;
                // The gray-level count drops by one when red's GrayStrength is on, and is then
                // clamped and turned into an offset. Example: board GrayDepth 14 with GrayStrength
                // on gives 13; with 4 sub-fields it stays 13, and GrayDepth becomes 16 - 13 = 3.
                int iGrayNum = _extendProperty.RedProperty.GrayStrength ? _scanBdProp.GrayDepth - 1 : _scanBdProp.GrayDepth;
                // Fewer than 8 sub-fields: the count is raised to at least 13 and subtracted from
                // 16, so 13 or less maps to 3 and 16 maps to 0.
                if (_extendProperty.SubField < 8)
                {
                    iGrayNum = iGrayNum < 13 ? 13 : iGrayNum;
                    _extendProperty.GrayDepth = (byte)(16 - iGrayNum);
                }
                else
                {
                    // 8 or more sub-fields: the count is capped at 14 and subtracted from 14, so
                    // 14 or more maps to 0 and 12 maps to 2.
                    iGrayNum = iGrayNum > 14 ? 14 : iGrayNum;
                    _extendProperty.GrayDepth = (byte)(14 - iGrayNum);
                }
            }
        }
        #endregion

        #region ----构造函数----

        /// <summary>
        /// Builds the designer controls, then sets the ChipType that this panel reports through its
        /// base class.
        /// </summary>
        public UC_CFD955BExtend()
        {
            InitializeComponent();
            ChipType = new ChipType(342, false);
        }
        #endregion

        #region ----事件----

        /// <summary>
        /// 芯片扩展属性加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_CFD955BExtend_Load(object sender, EventArgs e)
        {
            // Order matters here. Language text is applied first. The lists are bound before
            // UpdateOrdinaryUI selects values in them. The expert registers are filled before the
            // ordinary form, and filling them also runs ResetScanBdPropData, so both views show
            // the board-derived fields.
            base.UpdateLanguage();
            Translate();
            InitialComboxItems();
            UpdateAdvancedUI();
            UpdateOrdinaryUI();
            // Repeats the gain push from UpdateOrdinaryUI, this time after GainStepInfo has been
            // set.
            InitCurrentGain();
            // Shows the view chosen by the stored IsAdvancedMode. _isClick is still false, so
            // nothing is copied between views.
            EnabledControl(_extendProperty.IsAdvancedMode, true);
            // The designer places the expert panel at x 700, to the right of the form. Moving it
            // onto the ordinary panel and narrowing the control to 712 pixels makes both views
            // share one slot, and visibility decides which one the user sees.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(712, Size.Height);
        }

        /// <summary>
        /// 保存芯片扩展属性
        /// </summary>
        public override void SaveDataParam()
        {
            //如果是高级模式，将界面的显示的值传到扫描板数据
            if (_extendProperty.IsAdvancedMode)
            {
                // Only the active view is read, because EnabledControl keeps IsAdvancedMode in
                // step with the visible panel.
                GetAdvancedFromUI();
                _extendProperty.IsAdvancedMode = true;
            }
                //如果是普通模式，将界面的显示的值传到扫描板数据
            else
            {
                GetOrdinaryFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            // Runs after the UI read, so values from the form or register bytes cannot override
            // scan type, sub-fields, gray depth or the cached PLL values.
            ResetScanBdPropData();
            // Writes the working copy into the board's current chip object rather than assigning a
            // new reference, so holders of that object see the saved values.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCFD955BRGBVExtendProperty);
        }

        /// <summary>
        /// 更新扫描板数据
        /// </summary>
        private void ResetScanBdPropData()
        {
            //行列类型与扫描类型一致
            _extendProperty.ScanType = (byte)(_scanBdProp.StandardLedModuleProp.ScanType);
            //子场数跟市场一致
            _extendProperty.SubField = (byte)(_scanBdProp.SubFields);
            // Same gray-depth rule as the ScanBdProp setter. It is recomputed because red's
            // GrayStrength may have changed through the UI. Example: GrayDepth 16, GrayStrength
            // off and 10 sub-fields gives 16, which is capped to 14, so GrayDepth becomes 0.
            int iGrayNum = _extendProperty.RedProperty.GrayStrength ? _scanBdProp.GrayDepth - 1 : _scanBdProp.GrayDepth;
            if (_extendProperty.SubField < 8)
            {
                iGrayNum = iGrayNum < 13 ? 13 : iGrayNum;
                _extendProperty.GrayDepth = (byte)(16 - iGrayNum);
            }
            else
            {
                iGrayNum = iGrayNum > 14 ? 14 : iGrayNum;
                _extendProperty.GrayDepth = (byte)(14 - iGrayNum);
            }
            // Restores the values captured at assignment, overwriting any that came from register
            // bytes or defaults.
            _extendProperty.PLLFreqDivision = _pLLFreqDivision;
            _extendProperty.PLLFreqDoubling = _pLLFreqDoubling;
            _extendProperty.GclkToDclkNum = _gclkToDclkNum;
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        private void Translate()
        {
            // Each register group control first gets the current language files and then a caption
            // from StrRegList, which replaces the designer's group names. StrRegList must hold at
            // least six entries.
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg3.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg4.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg5.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg6.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtReg1.RegName = StrRegList[0];
            ChipExtReg2.RegName = StrRegList[1];
            ChipExtReg3.RegName = StrRegList[2];
            ChipExtReg4.RegName = StrRegList[3];
            ChipExtReg5.RegName = StrRegList[4];
            ChipExtReg6.RegName = StrRegList[5];
        }

        /// <summary>
        /// 将高级UI界面参数刷新到扫描板数据中（页面下标从0开始）
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // Returns without changes before ScanBdProp has been set, or when any colour
            // sub-property is missing.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null ||
                _extendProperty.BlueProperty == null)
            {
                return;
            }
            // Each control's bytes are copied into a fresh 8-byte buffer, so a shorter result is
            // zero-padded to the fixed group size that the From…GroupBytes methods receive.
            byte[] bFirstReg = ChipExtReg1.GetRegValue();
            byte[] bSecondReg = ChipExtReg2.GetRegValue();
            byte[] bThirdReg = ChipExtReg3.GetRegValue();
            byte[] bFourthReg = ChipExtReg4.GetRegValue();
            byte[] bFifthReg = ChipExtReg5.GetRegValue();
            byte[] bSixthReg = ChipExtReg6.GetRegValue();
            byte[] bFirsttPara = new byte[8];
            Array.Copy(bFirstReg, bFirsttPara, bFirstReg.Length);
            byte[] bSecondPara = new byte[8];
            Array.Copy(bSecondReg, bSecondPara, bSecondReg.Length);
            byte[] bThirdPara = new byte[8];
            Array.Copy(bThirdReg, bThirdPara, bThirdReg.Length);
            byte[] bFourthPara = new byte[8];
            Array.Copy(bFourthReg, bFourthPara, bFourthReg.Length);
            byte[] bFifthPara = new byte[8];
            Array.Copy(bFifthReg, bFifthPara, bFifthReg.Length);
            byte[] bSixthPara = new byte[8];
            Array.Copy(bSixthReg, bSixthPara, bSixthReg.Length);
            // While the expert panel is visible, byte 6 of the first group is forced to 1, the
            // flag the existing note links to advanced mode. When the panel is hidden, whatever
            // the control returned is kept.
            if (panel_Expert.Visible)
            {
                bFirsttPara[6] = 1;//高级模式
            }
            //将界面UI数据赋值到属性类中
            _extendProperty.FromFirstGroupBytes(bFirsttPara);
            _extendProperty.FromSecondGroupBytes(bSecondPara);
            _extendProperty.FromThirdGroupBytes(bThirdPara);
            _extendProperty.FromFourthGroupBytes(bFourthPara);
            _extendProperty.FromFifthGroupBytes(bFifthPara);
            _extendProperty.FromSixthGroupBytes(bSixthPara);
        }

        /// <summary>
        /// 将扫描板数据刷新到高级界面中
        /// </summary>
        private void UpdateAdvancedUI()
        {
            // Same guard as the other view methods: before ScanBdProp is set, the register
            // controls keep their current contents.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null ||
                _extendProperty.BlueProperty == null)
            {
                return;
            }
            // Derived fields are refreshed first, so the displayed bytes already contain the
            // board's scan type, sub-fields, gray depth and cached PLL values.
            ResetScanBdPropData();
            //将扫描板的数据传到界面
            byte[] bFirstGroupByte = _extendProperty.GetFirstGroupBytes();
            byte[] bSecondGroupByte = _extendProperty.GetSecondGroupBytes();
            byte[] bThirdGroupByte = _extendProperty.GetThirdGroupBytes();
            byte[] bFourthGroupByte = _extendProperty.GetFourthGroupBytes();
            byte[] bFifthGroupByte = _extendProperty.GetFifthGroupBytes();
            byte[] bSixthGroupByte = _extendProperty.GetSixthGroupBytes();
            // Group n goes to ChipExtReg n, the same pairing GetAdvancedFromUI uses when it reads
            // them back.
            ChipExtReg1.UpdataRegValue(bFirstGroupByte);
            ChipExtReg2.UpdataRegValue(bSecondGroupByte);
            ChipExtReg3.UpdataRegValue(bThirdGroupByte);
            ChipExtReg4.UpdataRegValue(bFourthGroupByte);
            ChipExtReg5.UpdataRegValue(bFifthGroupByte);
            ChipExtReg6.UpdataRegValue(bSixthGroupByte);
        }

        /// <summary>
        /// 将页面值刷新到扫描板数据中
        /// </summary>
        private void GetOrdinaryFromUI()
        {
            // Returns without reading the form when the working copy or a colour sub-property is
            // missing.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null ||
                _extendProperty.BlueProperty == null)
            {
                return;
            }
            //低灰均匀性设置
            _extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)numericUpDown_RLowAshEnhanceUniformity.Value;
            _extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)numericUpDown_GLowAshEnhanceUniformity.Value;
            _extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)numericUpDown_BLowAshEnhanceUniformity.Value;
            //低灰补偿模式设置
            _extendProperty.RedProperty.LowGrayCompsentionMode = Convert.ToByte(((ComboBoxDataSet)comboBox_RLowGrayCompsentionMode.SelectedItem).Data);
            _extendProperty.GreenProperty.LowGrayCompsentionMode = Convert.ToByte(((ComboBoxDataSet)comboBox_GLowGrayCompsentionMode.SelectedItem).Data);
            _extendProperty.BlueProperty.LowGrayCompsentionMode = Convert.ToByte(((ComboBoxDataSet)comboBox_BLowGrayCompsentionMode.SelectedItem).Data);
            //低灰补偿强度设置
            _extendProperty.RedProperty.LowGrayCompsentionStrength = Convert.ToByte(((ComboBoxDataSet)comboBox_RLowGrayCompsentionStrength.SelectedItem).Data);
            _extendProperty.GreenProperty.LowGrayCompsentionStrength = Convert.ToByte(((ComboBoxDataSet)comboBox_GLowGrayCompsentionStrength.SelectedItem).Data);
            _extendProperty.BlueProperty.LowGrayCompsentionStrength = Convert.ToByte(((ComboBoxDataSet)comboBox_BLowGrayCompsentionStrength.SelectedItem).Data);
            //换行消隐模式设置
            _extendProperty.RedProperty.WrapBlankMode = Convert.ToByte(((ComboBoxDataSet)comboBox_RWrapBlankMode.SelectedItem).Data);
            _extendProperty.GreenProperty.WrapBlankMode = Convert.ToByte(((ComboBoxDataSet)comboBox_GWrapBlankMode.SelectedItem).Data);
            _extendProperty.BlueProperty.WrapBlankMode = Convert.ToByte(((ComboBoxDataSet)comboBox_BWrapBlankMode.SelectedItem).Data);
            //换行消隐等级设置
            _extendProperty.RedProperty.WrapBlankGrade = (byte)numericUpDown_RWrapBlankGrade.Value;
            _extendProperty.GreenProperty.WrapBlankGrade = (byte)numericUpDown_GWrapBlankGrade.Value;
            _extendProperty.BlueProperty.WrapBlankGrade = (byte)numericUpDown_BWrapBlankGrade.Value;
            //换行消隐增强设置
            _extendProperty.RedProperty.WrapBlankStrengthMode = checkBox_RWrapBlankStrengthMode.Checked;
            _extendProperty.GreenProperty.WrapBlankStrengthMode = checkBox_GWrapBlankStrengthMode.Checked;
            _extendProperty.BlueProperty.WrapBlankStrengthMode = checkBox_BWrapBlankStrengthMode.Checked;
            //耦合消隐模式设置
            _extendProperty.RedProperty.CoupBlankMode = Convert.ToByte(((ComboBoxDataSet)comboBox_RCoupBlankMode.SelectedItem).Data);
            _extendProperty.GreenProperty.CoupBlankMode = Convert.ToByte(((ComboBoxDataSet)comboBox_GCoupBlankMode.SelectedItem).Data);
            _extendProperty.BlueProperty.CoupBlankMode = Convert.ToByte(((ComboBoxDataSet)comboBox_BCoupBlankMode.SelectedItem).Data);
            //耦合消隐等级设置
            _extendProperty.RedProperty.CoupBlankGrade = (byte)numericUpDown_RCoupBlankGrade.Value;
            _extendProperty.GreenProperty.CoupBlankGrade = (byte)numericUpDown_GCoupBlankGrade.Value;
            _extendProperty.BlueProperty.CoupBlankGrade = (byte)numericUpDown_BCoupBlankGrade.Value;
            //耦合优化设置
            _extendProperty.RedProperty.CouplingOptimizationEn = Convert.ToByte(((ComboBoxDataSet)comboBox_RCouplingOptimizationEn.SelectedItem).Data);
            _extendProperty.GreenProperty.CouplingOptimizationEn = Convert.ToByte(((ComboBoxDataSet)comboBox_GCouplingOptimizationEn.SelectedItem).Data);
            _extendProperty.BlueProperty.CouplingOptimizationEn = Convert.ToByte(((ComboBoxDataSet)comboBox_BCouplingOptimizationEn.SelectedItem).Data);
            //列消隐区间设置
            _extendProperty.RedProperty.LineBlankrange = Convert.ToByte(((ComboBoxDataSet)comboBox_RLineBlankrange.SelectedItem).Data);
            _extendProperty.GreenProperty.LineBlankrange = Convert.ToByte(((ComboBoxDataSet)comboBox_GLineBlankrange.SelectedItem).Data);
            _extendProperty.BlueProperty.LineBlankrange = Convert.ToByte(((ComboBoxDataSet)comboBox_BLineBlankrange.SelectedItem).Data);
            //消隐增强模式设置
            _extendProperty.RedProperty.BlankStrengthModeSet = Convert.ToByte(((ComboBoxDataSet)comboBox_RBlankStrengthModeSet.SelectedItem).Data);
            _extendProperty.GreenProperty.BlankStrengthModeSet = Convert.ToByte(((ComboBoxDataSet)comboBox_GBlankStrengthModeSet.SelectedItem).Data);
            _extendProperty.BlueProperty.BlankStrengthModeSet = Convert.ToByte(((ComboBoxDataSet)comboBox_BBlankStrengthModeSet.SelectedItem).Data);
            //消隐增强等级设置
            _extendProperty.RedProperty.BlankStrengthGradeSet = Convert.ToByte(((ComboBoxDataSet)comboBox_RBlankStrengthGradeSet.SelectedItem).Data);
            _extendProperty.GreenProperty.BlankStrengthGradeSet = Convert.ToByte(((ComboBoxDataSet)comboBox_GBlankStrengthGradeSet.SelectedItem).Data);
            _extendProperty.BlueProperty.BlankStrengthGradeSet = Convert.ToByte(((ComboBoxDataSet)comboBox_BBlankStrengthGradeSet.SelectedItem).Data);
            //开路检测电压设置
            _extendProperty.RedProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_ROpentestVoltage.SelectedItem).Data);
            _extendProperty.GreenProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_GOpentestVoltage.SelectedItem).Data);
            _extendProperty.BlueProperty.OpentestVoltage = Convert.ToByte(((ComboBoxDataSet)comboBox_BOpentestVoltage.SelectedItem).Data);
            //动态节能
            _extendProperty.RedProperty.DynamicEnergySavingEn = checkBox_RDynamicEnergySavingEn.Checked;
            _extendProperty.GreenProperty.DynamicEnergySavingEn = checkBox_GDynamicEnergySavingEn.Checked;
            _extendProperty.BlueProperty.DynamicEnergySavingEn = checkBox_BDynamicEnergySavingEn.Checked;
            //扫描模式
            _extendProperty.RedProperty.ScanMode = checkBox_RScanMode.Checked;
            _extendProperty.GreenProperty.ScanMode = checkBox_GScanMode.Checked;
            _extendProperty.BlueProperty.ScanMode = checkBox_BScanMode.Checked;
            //电流档位
            _extendProperty.RedProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_RCurrentGear.SelectedItem).Data);
            _extendProperty.GreenProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_GCurrentGear.SelectedItem).Data);
            _extendProperty.BlueProperty.CurrentGear = Convert.ToByte(((ComboBoxDataSet)comboBox_BCurrentGear.SelectedItem).Data);
            //恒流拐点
            _extendProperty.RedProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_RConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.GreenProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_GConstantCurrentInflectionPoint.SelectedItem).Data);
            _extendProperty.BlueProperty.ConstantCurrentInflectionPoint = Convert.ToByte(((ComboBoxDataSet)comboBox_BConstantCurrentInflectionPoint.SelectedItem).Data);
            //启辉补偿设置
            _extendProperty.RedProperty.CompsentionSetting = (byte)numericUpDown_RCompsentionSetting.Value;
            _extendProperty.GreenProperty.CompsentionSetting = (byte)numericUpDown_GCompsentionSetting.Value;
            _extendProperty.BlueProperty.CompsentionSetting = (byte)numericUpDown_BCompsentionSetting.Value;
            //预驱动模式设置
            _extendProperty.RedProperty.PerDriverModeSet = Convert.ToByte(((ComboBoxDataSet)comboBox_RPerDriverModeSet.SelectedItem).Data);
            _extendProperty.GreenProperty.PerDriverModeSet = Convert.ToByte(((ComboBoxDataSet)comboBox_GPerDriverModeSet.SelectedItem).Data);
            _extendProperty.BlueProperty.PerDriverModeSet = Convert.ToByte(((ComboBoxDataSet)comboBox_BPerDriverModeSet.SelectedItem).Data);
            //预驱动强度
            _extendProperty.RedProperty.PerDriverStrength = Convert.ToByte(((ComboBoxDataSet)comboBox_RPerDriverStrength.SelectedItem).Data);
            _extendProperty.GreenProperty.PerDriverStrength = Convert.ToByte(((ComboBoxDataSet)comboBox_GPerDriverStrength.SelectedItem).Data);
            _extendProperty.BlueProperty.PerDriverStrength = Convert.ToByte(((ComboBoxDataSet)comboBox_BPerDriverStrength.SelectedItem).Data);
            //电流增益值
            int iRedCurrentGain, iGreenCurrentGain, iBlueCurrentGain;
            uC_ChipCurrentGain1.GetCurrentGain(out iRedCurrentGain, out iGreenCurrentGain, out iBlueCurrentGain);
            _extendProperty.RedGain = iRedCurrentGain;
            _extendProperty.GreenGain = iGreenCurrentGain;
            _extendProperty.BlueGain = iBlueCurrentGain;
        }

        /// <summary>
        ///  将扫描板数据刷新到界面中
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Without a working copy the form keeps its designer defaults, for example the 1 or 2
            // preset in the grade boxes.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null ||
                _extendProperty.BlueProperty == null)
            {
                return;
            }
            //低灰均匀性设置
            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity, _extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity, _extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity, _extendProperty.BlueProperty.LowAshEnhanceUniformity);
            SetComBoxValue(comboBox_RLowGrayCompsentionMode, _extendProperty.RedProperty.LowGrayCompsentionMode);
            SetComBoxValue(comboBox_GLowGrayCompsentionMode, _extendProperty.GreenProperty.LowGrayCompsentionMode);
            SetComBoxValue(comboBox_BLowGrayCompsentionMode, _extendProperty.BlueProperty.LowGrayCompsentionMode);
            SetComBoxValue(comboBox_RLowGrayCompsentionStrength, _extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetComBoxValue(comboBox_GLowGrayCompsentionStrength, _extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetComBoxValue(comboBox_BLowGrayCompsentionStrength, _extendProperty.BlueProperty.LowGrayCompsentionStrength);
            SetComBoxValue(comboBox_RWrapBlankMode, _extendProperty.RedProperty.WrapBlankMode);
            SetComBoxValue(comboBox_GWrapBlankMode, _extendProperty.GreenProperty.WrapBlankMode);
            SetComBoxValue(comboBox_BWrapBlankMode, _extendProperty.BlueProperty.WrapBlankMode);
            SetNumericUpDownControlValue(numericUpDown_RWrapBlankGrade, _extendProperty.RedProperty.WrapBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_GWrapBlankGrade, _extendProperty.GreenProperty.WrapBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_BWrapBlankGrade, _extendProperty.BlueProperty.WrapBlankGrade);
            checkBox_RWrapBlankStrengthMode.Checked = _extendProperty.RedProperty.WrapBlankStrengthMode;
            checkBox_GWrapBlankStrengthMode.Checked = _extendProperty.GreenProperty.WrapBlankStrengthMode;
            checkBox_BWrapBlankStrengthMode.Checked = _extendProperty.BlueProperty.WrapBlankStrengthMode;
            SetComBoxValue(comboBox_RCoupBlankMode, _extendProperty.RedProperty.CoupBlankMode);
            SetComBoxValue(comboBox_GCoupBlankMode, _extendProperty.GreenProperty.CoupBlankMode);
            SetComBoxValue(comboBox_BCoupBlankMode, _extendProperty.BlueProperty.CoupBlankMode);
            SetNumericUpDownControlValue(numericUpDown_RCoupBlankGrade, _extendProperty.RedProperty.CoupBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_GCoupBlankGrade, _extendProperty.GreenProperty.CoupBlankGrade);
            SetNumericUpDownControlValue(numericUpDown_BCoupBlankGrade, _extendProperty.BlueProperty.CoupBlankGrade);
            SetComBoxValue(comboBox_RCouplingOptimizationEn, _extendProperty.RedProperty.CouplingOptimizationEn);
            SetComBoxValue(comboBox_GCouplingOptimizationEn, _extendProperty.GreenProperty.CouplingOptimizationEn);
            SetComBoxValue(comboBox_BCouplingOptimizationEn, _extendProperty.BlueProperty.CouplingOptimizationEn);
            SetComBoxValue(comboBox_RLineBlankrange, _extendProperty.RedProperty.LineBlankrange);
            SetComBoxValue(comboBox_GLineBlankrange, _extendProperty.GreenProperty.LineBlankrange);
            SetComBoxValue(comboBox_BLineBlankrange, _extendProperty.BlueProperty.LineBlankrange);
            SetComBoxValue(comboBox_RBlankStrengthModeSet, _extendProperty.RedProperty.BlankStrengthModeSet);
            SetComBoxValue(comboBox_GBlankStrengthModeSet, _extendProperty.GreenProperty.BlankStrengthModeSet);
            SetComBoxValue(comboBox_BBlankStrengthModeSet, _extendProperty.BlueProperty.BlankStrengthModeSet);
            SetComBoxValue(comboBox_RBlankStrengthGradeSet, _extendProperty.RedProperty.BlankStrengthGradeSet);
            SetComBoxValue(comboBox_GBlankStrengthGradeSet, _extendProperty.GreenProperty.BlankStrengthGradeSet);
            SetComBoxValue(comboBox_BBlankStrengthGradeSet, _extendProperty.BlueProperty.BlankStrengthGradeSet);
            SetComBoxValue(comboBox_ROpentestVoltage, _extendProperty.RedProperty.OpentestVoltage);
            SetComBoxValue(comboBox_GOpentestVoltage, _extendProperty.GreenProperty.OpentestVoltage);
            SetComBoxValue(comboBox_BOpentestVoltage, _extendProperty.BlueProperty.OpentestVoltage);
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
            SetComBoxValue(comboBox_RPerDriverModeSet, _extendProperty.RedProperty.PerDriverModeSet);
            SetComBoxValue(comboBox_GPerDriverModeSet, _extendProperty.GreenProperty.PerDriverModeSet);
            SetComBoxValue(comboBox_BPerDriverModeSet, _extendProperty.BlueProperty.PerDriverModeSet);
            SetComBoxValue(comboBox_RPerDriverStrength, _extendProperty.RedProperty.PerDriverStrength);
            SetComBoxValue(comboBox_GPerDriverStrength, _extendProperty.GreenProperty.PerDriverStrength);
            SetComBoxValue(comboBox_BPerDriverStrength, _extendProperty.BlueProperty.PerDriverStrength);
            // Gains are pushed last. During Load, InitCurrentGain pushes them again after
            // GainStepInfo is set.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }
        
        /// <summary>
        /// Four choices labelled 1..4 with data 0..3. Each call returns a new list, so every combo
        /// binds to its own instance.
        /// </summary>
        private List<ComboBoxDataSet> InitfourMode()
        {

            return new List<ComboBoxDataSet>() { new ComboBoxDataSet("1", 0), new ComboBoxDataSet("2", 1), 
                                                    new ComboBoxDataSet("3", 2), new ComboBoxDataSet("4", 3)};
        }
        /// <summary>
        /// Sixteen choices labelled 1..16 and stored as 0..15, so the label "16" stores 15.
        /// </summary>
        private List<ComboBoxDataSet> InitSixteenMode()
        {

            return new List<ComboBoxDataSet>() { new ComboBoxDataSet("1", 0), new ComboBoxDataSet("2", 1), 
                                                    new ComboBoxDataSet("3", 2), new ComboBoxDataSet("4", 3), 
                                                    new ComboBoxDataSet("5", 4), new ComboBoxDataSet("6", 5), 
                                                    new ComboBoxDataSet("7", 6), new ComboBoxDataSet("8", 7),
                                                    new ComboBoxDataSet("9", 8), new ComboBoxDataSet("10", 9),
                                                    new ComboBoxDataSet("11", 10), new ComboBoxDataSet("12", 11),
                                                    new ComboBoxDataSet("13", 12), new ComboBoxDataSet("14", 13),
                                                    new ComboBoxDataSet("15", 14), new ComboBoxDataSet("16", 15)
            };
        }
        /// <summary>
        /// Two choices, labelled 1 and 2 and stored as 0 and 1.
        /// </summary>
        private List<ComboBoxDataSet> InitTwoMode()
        {

            return new List<ComboBoxDataSet>() { new ComboBoxDataSet("1", 0), new ComboBoxDataSet("2", 1) };
        }
        /// <summary>
        /// Voltage labels with data 0..3 in ascending voltage: 0.2V is 0 and 1.0V is 3.
        /// </summary>
        private List<ComboBoxDataSet> InitOpentestVoltage()
        {

            return new List<ComboBoxDataSet>() { new ComboBoxDataSet("0.2V", 0), new ComboBoxDataSet("0.4V", 1), 
                                                    new ComboBoxDataSet("0.6V", 2), new ComboBoxDataSet("1.0V", 3)
            };
        }
        /// <summary>
        /// Also data 0..3, but the voltages descend: 0.5V is 0 and 0.2V is 3, so a larger stored
        /// value shows a lower voltage.
        /// </summary>
        private List<ComboBoxDataSet> InitConstantCurrentInflectionPoint()
        {

            return new List<ComboBoxDataSet>() { new ComboBoxDataSet("0.5V", 0), new ComboBoxDataSet("0.4V", 1), 
                                                 new ComboBoxDataSet("0.3V", 2), new ComboBoxDataSet("0.2V", 3)
            };
        }

      
        /// <summary>
        /// 初始化ComBox
        /// </summary>
        private void InitialComboxItems()
        {
            //低灰补偿模式
            comboBox_RLowGrayCompsentionMode.DataSource = InitfourMode();
            // Each combo gets a list from a fresh call. Binding one list object to several combos
            // on the same form would tie their selections together through the shared binding
            // context.
            comboBox_GLowGrayCompsentionMode.DataSource = InitfourMode();
            comboBox_BLowGrayCompsentionMode.DataSource = InitfourMode();
            // Items show their Name. The Data of the selected item is what GetOrdinaryFromUI
            // stores.
            comboBox_RLowGrayCompsentionMode.DisplayMember = comboBox_GLowGrayCompsentionMode.DisplayMember = comboBox_BLowGrayCompsentionMode.DisplayMember = "Name";
            //低灰补偿强度
            comboBox_RLowGrayCompsentionStrength.DataSource = InitSixteenMode(); ;
            comboBox_GLowGrayCompsentionStrength.DataSource = InitSixteenMode(); ;
            comboBox_BLowGrayCompsentionStrength.DataSource = InitSixteenMode();
            comboBox_RLowGrayCompsentionStrength.DisplayMember = comboBox_GLowGrayCompsentionStrength.DisplayMember = comboBox_BLowGrayCompsentionStrength.DisplayMember = "Name";
            //换行消隐模式设置
            comboBox_RWrapBlankMode.DataSource = InitTwoMode();
            comboBox_GWrapBlankMode.DataSource = InitTwoMode();
            comboBox_BWrapBlankMode.DataSource = InitTwoMode();
            comboBox_RWrapBlankMode.DisplayMember = comboBox_GWrapBlankMode.DisplayMember = comboBox_BWrapBlankMode.DisplayMember = "Name";
            //耦合消隐模式设置
            comboBox_RCoupBlankMode.DataSource = InitTwoMode();
            comboBox_GCoupBlankMode.DataSource = InitTwoMode();
            comboBox_BCoupBlankMode.DataSource = InitTwoMode();
            comboBox_RCoupBlankMode.DisplayMember = comboBox_GCoupBlankMode.DisplayMember = comboBox_BCoupBlankMode.DisplayMember = "Name";
            //耦合优化设置
            comboBox_RCouplingOptimizationEn.DataSource = InitfourMode();
            comboBox_GCouplingOptimizationEn.DataSource = InitfourMode();
            comboBox_BCouplingOptimizationEn.DataSource = InitfourMode();
            comboBox_RCouplingOptimizationEn.DisplayMember = comboBox_GCouplingOptimizationEn.DisplayMember = comboBox_BCouplingOptimizationEn.DisplayMember = "Name";
            //消隐增强模式设置
            comboBox_RBlankStrengthModeSet.DataSource = InitfourMode();
            comboBox_GBlankStrengthModeSet.DataSource = InitfourMode();
            comboBox_BBlankStrengthModeSet.DataSource = InitfourMode();
            comboBox_RBlankStrengthModeSet.DisplayMember = comboBox_GBlankStrengthModeSet.DisplayMember = comboBox_BBlankStrengthModeSet.DisplayMember = "Name";
            //消隐增强等级设置
            comboBox_RBlankStrengthGradeSet.DataSource = InitSixteenMode(); ;
            comboBox_GBlankStrengthGradeSet.DataSource = InitSixteenMode(); ;
            comboBox_BBlankStrengthGradeSet.DataSource = InitSixteenMode();
            comboBox_RBlankStrengthGradeSet.DisplayMember = comboBox_GBlankStrengthGradeSet.DisplayMember = comboBox_BBlankStrengthGradeSet.DisplayMember = "Name";
            //预驱动模式设置
            comboBox_RPerDriverModeSet.DataSource = InitTwoMode();
            comboBox_GPerDriverModeSet.DataSource = InitTwoMode();
            comboBox_BPerDriverModeSet.DataSource = InitTwoMode();
            comboBox_RPerDriverModeSet.DisplayMember = comboBox_GPerDriverModeSet.DisplayMember = comboBox_BPerDriverModeSet.DisplayMember = "Name";
            //预驱动强度
            comboBox_RPerDriverStrength.DataSource = InitSixteenMode();
            comboBox_GPerDriverStrength.DataSource = InitSixteenMode();
            comboBox_BPerDriverStrength.DataSource = InitSixteenMode(); 
            comboBox_RPerDriverStrength.DisplayMember = comboBox_GPerDriverStrength.DisplayMember = comboBox_BPerDriverStrength.DisplayMember = "Name";
            //列消隐区间设置
            comboBox_RLineBlankrange.DataSource = InitfourMode();
            comboBox_GLineBlankrange.DataSource = InitfourMode();
            comboBox_BLineBlankrange.DataSource = InitfourMode();
            comboBox_RLineBlankrange.DisplayMember = comboBox_GLineBlankrange.DisplayMember = comboBox_BLineBlankrange.DisplayMember = "Name";
            //开路检测电压设置
            comboBox_ROpentestVoltage.DataSource = InitOpentestVoltage();
            comboBox_GOpentestVoltage.DataSource = InitOpentestVoltage();
            comboBox_BOpentestVoltage.DataSource = InitOpentestVoltage();
            comboBox_ROpentestVoltage.DisplayMember = comboBox_GOpentestVoltage.DisplayMember = comboBox_BOpentestVoltage.DisplayMember = "Name";
            //电流档位
            comboBox_RCurrentGear.DataSource = InitfourMode();
            comboBox_GCurrentGear.DataSource = InitfourMode();
            comboBox_BCurrentGear.DataSource = InitfourMode();
            comboBox_RCurrentGear.DisplayMember = comboBox_GCurrentGear.DisplayMember = comboBox_BCurrentGear.DisplayMember = "Name";
            //恒流拐点
            comboBox_RConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint() ;
            comboBox_GConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_BConstantCurrentInflectionPoint.DataSource = InitConstantCurrentInflectionPoint();
            comboBox_RConstantCurrentInflectionPoint.DisplayMember = comboBox_GConstantCurrentInflectionPoint.DisplayMember = comboBox_BConstantCurrentInflectionPoint.DisplayMember = "Name";
        }

        /// <summary>
        /// 初始化电流增益
        /// </summary>
        private void InitCurrentGain()
        {
            // Step info is assigned before the gains, so the gain control already has it when
            // SetCurrentGain runs.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 切换UI
        /// </summary>
        /// <param name="enable"></param>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Does nothing until both the board property and the working copy exist; even the
            // button caption stays as it is.
            if (null == _scanBdProp || null == _extendProperty)
            {
                return;
            }
            // Raised for the whole switch, so the button's TextChanged handler does not overwrite
            // the caption chosen below.
            _isInitUI = true;
            string strAdvanceName = string.Empty;
            // With enable true, the expert registers are shown and the caption names the mode to
            // switch back to. A built-in string is used when the language table lacks the key.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out strAdvanceName))
                {
                    strAdvanceName = "普通模式";
                }
                crystalButton_Advance.Text = strAdvanceName;
                panel_Expert.Visible = true;
                // Only after a user click: form values are written into the working copy and then
                // serialised into the register controls, so edits made in the form appear in the
                // registers.
                if (_isClick)
                {
                    GetOrdinaryFromUI();
                    UpdateAdvancedUI();
                    _isClick = false;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out strAdvanceName))
                {
                    strAdvanceName = "高级模式";
                }
                panel_Expert.Visible = false;
                crystalButton_Advance.Text = strAdvanceName;
                // Reverse direction: register bytes are decoded into the working copy.
                // UpdateOrdinaryUI then runs on every call, clicked or not, so the form always
                // shows the working copy.
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // Stored last, so SaveDataParam reads the view that is now visible.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;


        }

        private void crystalBt_expert_Click(object sender, EventArgs e)
        {
            // Marks the switch as user-driven before flipping the mode, so EnabledControl moves
            // data across. IsAdvancedMode is flipped here and then set to the same value inside
            // EnabledControl.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode, false);

        }

        private void crystalBt_expert_TextChanged(object sender, EventArgs e)
        {
            // Skipped while EnabledControl sets the caption itself.
            if (_isInitUI)
            {
                return;
            }
            // Outside a mode switch, the caption is rebuilt from panel visibility using the
            // CommonsMode and SeniorSMode keys. These differ from the OrdinaryMode and
            // AdvancedMode keys EnabledControl uses, but the fallback strings are the same.
            string text = "高级模式";
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out text))
                {
                    text = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out text))
                {
                    text = "高级模式";
                }
            }
            crystalButton_Advance.Text = text;
        }

        private void crystalBt_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            // Asks for confirmation in a warning box; Cancel leaves the working copy, the board
            // and both views untouched.
            string strMsgBoxContent = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsgBoxContent, "",
                                            MessageBoxButtons.OKCancel, MessageBoxIconType.Warning);
            if (dr == DialogResult.OK)
            {
                
                // Defaults go into the working copy first. ResetScanBdPropData then reapplies scan
                // type, sub-fields, gray depth and the cached PLL values over them, so those
                // fields never take chip defaults.
                _extendProperty.SetChipRegisterDefaultValue();
                ResetScanBdPropData();
                // ChipPropey receives a separate clone of the defaults, so later edits in this
                // panel stay in the copy until SaveDataParam.
                ScanBdProp.ChipPropey = _extendProperty.Clone() as ChipBaseExtendPropey;
                // Only the visible view is refreshed. The hidden one keeps its old values until
                // the next clicked switch, which copies the visible view's values across.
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
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalBt_SendData_Click(object sender, EventArgs e)
        {
            // The button always sends the current UI state, because SendExtendData saves before
            // serialising.
            SendExtendData();
        }

        private void SendExtendData()
        {
            // Saving first makes the working copy and the board's chip property match the visible
            // view.
            SaveDataParam();
            // Six groups of 8 bytes are placed at offsets 0, 8, 16, 24, 32 and 40, filling the
            // 48-byte payload in group order.
            byte[] bData = new byte[48];
            //分成6组，每组各有8个字节的数据
            _extendProperty.GetFirstGroupBytes().CopyTo(bData, 0);
            _extendProperty.GetSecondGroupBytes().CopyTo(bData, 8);
            _extendProperty.GetThirdGroupBytes().CopyTo(bData, 16);
            _extendProperty.GetFourthGroupBytes().CopyTo(bData, 24);
            _extendProperty.GetFifthGroupBytes().CopyTo(bData, 32);
            _extendProperty.GetSixthGroupBytes().CopyTo(bData, 40);
            //获取发送数据包
            PackageRequestWriteData sset = TGProtocolParser.SetConfigRegisterFor2200(
                SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterFor2200", false, bData, null, CompleteRequestSendExtendData);
            // Sent to the broadcast sender, port and scan-board addresses with the tag
            // "SetConfigRegisterFor2200", which is the only tag for which the completion handler
            // shows a success box.
            ServerProxy.SendRequestWriteData(sset);
        }
        /// <summary>
        /// 帧下发
        /// </summary>
        /// <param name="dataAddr"></param>
        /// <param name="data"></param>
        /// <param name="strTag"></param>
        private void SendRegDataToHW(uint dataAddr, byte[] data, string strTag)
        {
            // Splits the 32-bit address into 16-bit halves: 0x0A001234 gives addrH 0x0A00 and
            // addrL 0x1234.
            ushort addrH = (ushort)(dataAddr >> 16);
            ushort addrL = (ushort)dataAddr;
            // Passes strTag through to the completion handler, so only the
            // SetConfigRegisterFor2200 tag produces a success message; failures are reported for
            // any tag.
            PackageRequestWriteData sset = new PackageRequestWriteData(SelectedPortName,
                254, 255, 1, 255, 65535, addrH, addrL, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                              strTag, false, data, data.Length, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(sset);
        }

        /// <summary>
        /// 同步下发
        /// </summary>
        /// <param name="address"></param>
        /// <param name="data"></param>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            // Blocks the caller until the completion callback fires or 5000 ms pass. Returns true
            // only when the ack code is 0 and both the communication and package results report
            // success.
            bool isSuccess = false;
            // Signalled by the callback; the waiting thread reads isSuccess only after WaitOne
            // returns.
            AutoResetEvent auto = new AutoResetEvent(false);
            PackageRequestWriteData sset = new PackageRequestWriteData(SelectedPortName,
               254, SystemAddress.SENDER_BROADCAST_ADDRESS, 1,
               SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
               null, false, data, data.Length, null,
               (object sender, CompletePackageRequestEventArgs obj) =>
               {
                   // Captured local written here and read by the waiting caller after the event is
                   // set.
                   isSuccess = false;
                   if (obj.Request.AckCode == 0 && obj.Request.CommResult == Nova.IO.Port.CommResults.Success && obj.Request.PackResult == PackageResults.ok)
                   {
                       isSuccess = true;
                   }
                   auto.Set();
               });
            // A request that cannot be queued returns false at once, without waiting.
            if (!ServerProxy.SendRequestWriteData(sset))
            {
                return false;
            }
            // A timeout also returns false, even if the callback arrives later.
            if (!auto.WaitOne(5000))
            {
                return false;
            }
            return isSuccess;
        }

        /// <summary>
        /// 下发结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // When called from another thread, Invoke re-runs this method on the control's thread
            // and waits for it, so the message boxes are always shown from the UI thread.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler sett = CompleteRequestSendExtendData;
                Invoke(sett, sender, e);
                return;
            }
            string strHanding = string.Empty;
            // Success needs all three checks. Any other outcome shows the failure box, whatever
            // the tag.
            if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Success && e.Request.PackResult == PackageResults.ok)
            {
                // Successful requests with other tags finish without a message.
                if (e.Request.Tag == "SetConfigRegisterFor2200")
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strHanding))
                    {
                        strHanding = "发送成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strHanding, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }

            }
            else
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strHanding))
                {
                    strHanding = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strHanding, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

       
        #endregion

        #region ----组件设计器生成的代码---

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only when disposing is true and the container
            // exists, then lets the base class finish.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout. It builds the expert panel with six register group controls, the
        /// ordinary panel with R, G and B columns at x 189, 336 and 485, three buttons and the gain
        /// control, and wires Load and the button events. Numeric boxes are limited to 0..3 or
        /// 0..7, matching the range labels beside them.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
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
            this.comboBox_BLowGrayCompsentionMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GLowGrayCompsentionMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RLowGrayCompsentionMode = new System.Windows.Forms.ComboBox();
            this.comboBox_BWrapBlankMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GWrapBlankMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RWrapBlankMode = new System.Windows.Forms.ComboBox();
            this.comboBox_BLowGrayCompsentionStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_GLowGrayCompsentionStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_RLowGrayCompsentionStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_BCouplingOptimizationEn = new System.Windows.Forms.ComboBox();
            this.comboBox_GCouplingOptimizationEn = new System.Windows.Forms.ComboBox();
            this.comboBox_RCouplingOptimizationEn = new System.Windows.Forms.ComboBox();
            this.comboBox_BCoupBlankMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GCoupBlankMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RCoupBlankMode = new System.Windows.Forms.ComboBox();
            this.comboBox_BBlankStrengthGradeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_GBlankStrengthGradeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_RBlankStrengthGradeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_BBlankStrengthModeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_GBlankStrengthModeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_RBlankStrengthModeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_BPerDriverStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_GPerDriverStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_RPerDriverStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_BPerDriverModeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_GPerDriverModeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_RPerDriverModeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_BLineBlankrange = new System.Windows.Forms.ComboBox();
            this.comboBox_GLineBlankrange = new System.Windows.Forms.ComboBox();
            this.comboBox_RLineBlankrange = new System.Windows.Forms.ComboBox();
            this.label_CompsentionSettingNum = new System.Windows.Forms.Label();
            this.label_CoupBlankGradeNum = new System.Windows.Forms.Label();
            this.label_WrapBlankGradeNum = new System.Windows.Forms.Label();
            this.label_LowAshEnhanceUniformityNum = new System.Windows.Forms.Label();
            this.numericUpDown_BCompsentionSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCompsentionSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCompsentionSetting = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_GScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_RScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_BDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySavingEn = new System.Windows.Forms.Label();
            this.label_LineBreakBlankingAddMode = new System.Windows.Forms.Label();
            this.label_LineBreakBlankingAddLevel = new System.Windows.Forms.Label();
            this.label_CouplingOptimization = new System.Windows.Forms.Label();
            this.numericUpDown_BCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingBlankingLevel = new System.Windows.Forms.Label();
            this.label_CoupledBlankingMode = new System.Windows.Forms.Label();
            this.checkBox_BWrapBlankStrengthMode = new System.Windows.Forms.CheckBox();
            this.checkBox_GWrapBlankStrengthMode = new System.Windows.Forms.CheckBox();
            this.checkBox_RWrapBlankStrengthMode = new System.Windows.Forms.CheckBox();
            this.checkBox_ShadowEliminationEhancedEn = new System.Windows.Forms.Label();
            this.numericUpDown_BWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankToStrength = new System.Windows.Forms.Label();
            this.label_LineBlankPattern = new System.Windows.Forms.Label();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.label_LowCompsention = new System.Windows.Forms.Label();
            this.label_AshCompensationSetting = new System.Windows.Forms.Label();
            this.comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.label_PerDriverMode = new System.Windows.Forms.Label();
            this.label_PredriveStrength = new System.Windows.Forms.Label();
            this.label_ConstantCurrentInflectionPoint = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentGear = new System.Windows.Forms.Label();
            this.label_ScanMode = new System.Windows.Forms.Label();
            this.comboBox_BOpentestVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_GOpentestVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_ROpentestVoltage = new System.Windows.Forms.ComboBox();
            this.label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            this.label_ListBlankingTime = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompsentionSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompsentionSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompsentionSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).BeginInit();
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
            this.panel_Expert.Location = new System.Drawing.Point(700, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(674, 625);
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
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(424, 637);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(3, 635);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(579, 635);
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
            this.panel_Normal.Controls.Add(this.comboBox_BLowGrayCompsentionMode);
            this.panel_Normal.Controls.Add(this.comboBox_GLowGrayCompsentionMode);
            this.panel_Normal.Controls.Add(this.comboBox_RLowGrayCompsentionMode);
            this.panel_Normal.Controls.Add(this.comboBox_BWrapBlankMode);
            this.panel_Normal.Controls.Add(this.comboBox_GWrapBlankMode);
            this.panel_Normal.Controls.Add(this.comboBox_RWrapBlankMode);
            this.panel_Normal.Controls.Add(this.comboBox_BLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.comboBox_GLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.comboBox_RLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.comboBox_BCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.comboBox_GCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.comboBox_RCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.comboBox_BCoupBlankMode);
            this.panel_Normal.Controls.Add(this.comboBox_GCoupBlankMode);
            this.panel_Normal.Controls.Add(this.comboBox_RCoupBlankMode);
            this.panel_Normal.Controls.Add(this.comboBox_BBlankStrengthGradeSet);
            this.panel_Normal.Controls.Add(this.comboBox_GBlankStrengthGradeSet);
            this.panel_Normal.Controls.Add(this.comboBox_RBlankStrengthGradeSet);
            this.panel_Normal.Controls.Add(this.comboBox_BBlankStrengthModeSet);
            this.panel_Normal.Controls.Add(this.comboBox_GBlankStrengthModeSet);
            this.panel_Normal.Controls.Add(this.comboBox_RBlankStrengthModeSet);
            this.panel_Normal.Controls.Add(this.comboBox_BPerDriverStrength);
            this.panel_Normal.Controls.Add(this.comboBox_GPerDriverStrength);
            this.panel_Normal.Controls.Add(this.comboBox_RPerDriverStrength);
            this.panel_Normal.Controls.Add(this.comboBox_BPerDriverModeSet);
            this.panel_Normal.Controls.Add(this.comboBox_GPerDriverModeSet);
            this.panel_Normal.Controls.Add(this.comboBox_RPerDriverModeSet);
            this.panel_Normal.Controls.Add(this.comboBox_BLineBlankrange);
            this.panel_Normal.Controls.Add(this.comboBox_GLineBlankrange);
            this.panel_Normal.Controls.Add(this.comboBox_RLineBlankrange);
            this.panel_Normal.Controls.Add(this.label_CompsentionSettingNum);
            this.panel_Normal.Controls.Add(this.label_CoupBlankGradeNum);
            this.panel_Normal.Controls.Add(this.label_WrapBlankGradeNum);
            this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformityNum);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCompsentionSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCompsentionSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCompsentionSetting);
            this.panel_Normal.Controls.Add(this.checkBox_BScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_GScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_RScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_LineBreakBlankingAddMode);
            this.panel_Normal.Controls.Add(this.label_LineBreakBlankingAddLevel);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.label_CouplingBlankingLevel);
            this.panel_Normal.Controls.Add(this.label_CoupledBlankingMode);
            this.panel_Normal.Controls.Add(this.checkBox_BWrapBlankStrengthMode);
            this.panel_Normal.Controls.Add(this.checkBox_GWrapBlankStrengthMode);
            this.panel_Normal.Controls.Add(this.checkBox_RWrapBlankStrengthMode);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowEliminationEhancedEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_BWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.label_LineBlankToStrength);
            this.panel_Normal.Controls.Add(this.label_LineBlankPattern);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.label_LowCompsention);
            this.panel_Normal.Controls.Add(this.label_AshCompensationSetting);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label_PerDriverMode);
            this.panel_Normal.Controls.Add(this.label_PredriveStrength);
            this.panel_Normal.Controls.Add(this.label_ConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentGear);
            this.panel_Normal.Controls.Add(this.label_ScanMode);
            this.panel_Normal.Controls.Add(this.comboBox_BOpentestVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_GOpentestVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_ROpentestVoltage);
            this.panel_Normal.Controls.Add(this.label_OpenDetectionVoltage);
            this.panel_Normal.Controls.Add(this.label_ListBlankingTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(33, 10);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(661, 480);
            this.panel_Normal.TabIndex = 213;
            // 
            // comboBox_BLowGrayCompsentionMode
            // 
            this.comboBox_BLowGrayCompsentionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLowGrayCompsentionMode.FormattingEnabled = true;
            this.comboBox_BLowGrayCompsentionMode.Location = new System.Drawing.Point(485, 75);
            this.comboBox_BLowGrayCompsentionMode.Name = "comboBox_BLowGrayCompsentionMode";
            this.comboBox_BLowGrayCompsentionMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLowGrayCompsentionMode.TabIndex = 743;
            // 
            // comboBox_GLowGrayCompsentionMode
            // 
            this.comboBox_GLowGrayCompsentionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLowGrayCompsentionMode.FormattingEnabled = true;
            this.comboBox_GLowGrayCompsentionMode.Location = new System.Drawing.Point(336, 75);
            this.comboBox_GLowGrayCompsentionMode.Name = "comboBox_GLowGrayCompsentionMode";
            this.comboBox_GLowGrayCompsentionMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLowGrayCompsentionMode.TabIndex = 742;
            // 
            // comboBox_RLowGrayCompsentionMode
            // 
            this.comboBox_RLowGrayCompsentionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowGrayCompsentionMode.FormattingEnabled = true;
            this.comboBox_RLowGrayCompsentionMode.Location = new System.Drawing.Point(189, 75);
            this.comboBox_RLowGrayCompsentionMode.Name = "comboBox_RLowGrayCompsentionMode";
            this.comboBox_RLowGrayCompsentionMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLowGrayCompsentionMode.TabIndex = 741;
            // 
            // comboBox_BWrapBlankMode
            // 
            this.comboBox_BWrapBlankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BWrapBlankMode.FormattingEnabled = true;
            this.comboBox_BWrapBlankMode.Location = new System.Drawing.Point(485, 124);
            this.comboBox_BWrapBlankMode.Name = "comboBox_BWrapBlankMode";
            this.comboBox_BWrapBlankMode.Size = new System.Drawing.Size(69, 20);
            this.comboBox_BWrapBlankMode.TabIndex = 740;
            // 
            // comboBox_GWrapBlankMode
            // 
            this.comboBox_GWrapBlankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GWrapBlankMode.FormattingEnabled = true;
            this.comboBox_GWrapBlankMode.Location = new System.Drawing.Point(336, 124);
            this.comboBox_GWrapBlankMode.Name = "comboBox_GWrapBlankMode";
            this.comboBox_GWrapBlankMode.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GWrapBlankMode.TabIndex = 739;
            // 
            // comboBox_RWrapBlankMode
            // 
            this.comboBox_RWrapBlankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RWrapBlankMode.FormattingEnabled = true;
            this.comboBox_RWrapBlankMode.Location = new System.Drawing.Point(189, 124);
            this.comboBox_RWrapBlankMode.Name = "comboBox_RWrapBlankMode";
            this.comboBox_RWrapBlankMode.Size = new System.Drawing.Size(69, 20);
            this.comboBox_RWrapBlankMode.TabIndex = 738;
            // 
            // comboBox_BLowGrayCompsentionStrength
            // 
            this.comboBox_BLowGrayCompsentionStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLowGrayCompsentionStrength.FormattingEnabled = true;
            this.comboBox_BLowGrayCompsentionStrength.Location = new System.Drawing.Point(485, 99);
            this.comboBox_BLowGrayCompsentionStrength.Name = "comboBox_BLowGrayCompsentionStrength";
            this.comboBox_BLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLowGrayCompsentionStrength.TabIndex = 737;
            // 
            // comboBox_GLowGrayCompsentionStrength
            // 
            this.comboBox_GLowGrayCompsentionStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLowGrayCompsentionStrength.FormattingEnabled = true;
            this.comboBox_GLowGrayCompsentionStrength.Location = new System.Drawing.Point(336, 99);
            this.comboBox_GLowGrayCompsentionStrength.Name = "comboBox_GLowGrayCompsentionStrength";
            this.comboBox_GLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLowGrayCompsentionStrength.TabIndex = 736;
            // 
            // comboBox_RLowGrayCompsentionStrength
            // 
            this.comboBox_RLowGrayCompsentionStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowGrayCompsentionStrength.FormattingEnabled = true;
            this.comboBox_RLowGrayCompsentionStrength.Location = new System.Drawing.Point(189, 99);
            this.comboBox_RLowGrayCompsentionStrength.Name = "comboBox_RLowGrayCompsentionStrength";
            this.comboBox_RLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLowGrayCompsentionStrength.TabIndex = 735;
            // 
            // comboBox_BCouplingOptimizationEn
            // 
            this.comboBox_BCouplingOptimizationEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCouplingOptimizationEn.FormattingEnabled = true;
            this.comboBox_BCouplingOptimizationEn.Location = new System.Drawing.Point(485, 243);
            this.comboBox_BCouplingOptimizationEn.Name = "comboBox_BCouplingOptimizationEn";
            this.comboBox_BCouplingOptimizationEn.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCouplingOptimizationEn.TabIndex = 734;
            // 
            // comboBox_GCouplingOptimizationEn
            // 
            this.comboBox_GCouplingOptimizationEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCouplingOptimizationEn.FormattingEnabled = true;
            this.comboBox_GCouplingOptimizationEn.Location = new System.Drawing.Point(336, 243);
            this.comboBox_GCouplingOptimizationEn.Name = "comboBox_GCouplingOptimizationEn";
            this.comboBox_GCouplingOptimizationEn.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCouplingOptimizationEn.TabIndex = 733;
            // 
            // comboBox_RCouplingOptimizationEn
            // 
            this.comboBox_RCouplingOptimizationEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCouplingOptimizationEn.FormattingEnabled = true;
            this.comboBox_RCouplingOptimizationEn.Location = new System.Drawing.Point(189, 243);
            this.comboBox_RCouplingOptimizationEn.Name = "comboBox_RCouplingOptimizationEn";
            this.comboBox_RCouplingOptimizationEn.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCouplingOptimizationEn.TabIndex = 732;
            // 
            // comboBox_BCoupBlankMode
            // 
            this.comboBox_BCoupBlankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCoupBlankMode.FormattingEnabled = true;
            this.comboBox_BCoupBlankMode.Location = new System.Drawing.Point(485, 192);
            this.comboBox_BCoupBlankMode.Name = "comboBox_BCoupBlankMode";
            this.comboBox_BCoupBlankMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCoupBlankMode.TabIndex = 731;
            // 
            // comboBox_GCoupBlankMode
            // 
            this.comboBox_GCoupBlankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCoupBlankMode.FormattingEnabled = true;
            this.comboBox_GCoupBlankMode.Location = new System.Drawing.Point(336, 192);
            this.comboBox_GCoupBlankMode.Name = "comboBox_GCoupBlankMode";
            this.comboBox_GCoupBlankMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCoupBlankMode.TabIndex = 730;
            // 
            // comboBox_RCoupBlankMode
            // 
            this.comboBox_RCoupBlankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCoupBlankMode.FormattingEnabled = true;
            this.comboBox_RCoupBlankMode.Location = new System.Drawing.Point(189, 192);
            this.comboBox_RCoupBlankMode.Name = "comboBox_RCoupBlankMode";
            this.comboBox_RCoupBlankMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCoupBlankMode.TabIndex = 729;
            // 
            // comboBox_BBlankStrengthGradeSet
            // 
            this.comboBox_BBlankStrengthGradeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BBlankStrengthGradeSet.FormattingEnabled = true;
            this.comboBox_BBlankStrengthGradeSet.Location = new System.Drawing.Point(485, 316);
            this.comboBox_BBlankStrengthGradeSet.Name = "comboBox_BBlankStrengthGradeSet";
            this.comboBox_BBlankStrengthGradeSet.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BBlankStrengthGradeSet.TabIndex = 728;
            // 
            // comboBox_GBlankStrengthGradeSet
            // 
            this.comboBox_GBlankStrengthGradeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GBlankStrengthGradeSet.FormattingEnabled = true;
            this.comboBox_GBlankStrengthGradeSet.Location = new System.Drawing.Point(336, 316);
            this.comboBox_GBlankStrengthGradeSet.Name = "comboBox_GBlankStrengthGradeSet";
            this.comboBox_GBlankStrengthGradeSet.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GBlankStrengthGradeSet.TabIndex = 727;
            // 
            // comboBox_RBlankStrengthGradeSet
            // 
            this.comboBox_RBlankStrengthGradeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RBlankStrengthGradeSet.FormattingEnabled = true;
            this.comboBox_RBlankStrengthGradeSet.Location = new System.Drawing.Point(189, 316);
            this.comboBox_RBlankStrengthGradeSet.Name = "comboBox_RBlankStrengthGradeSet";
            this.comboBox_RBlankStrengthGradeSet.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RBlankStrengthGradeSet.TabIndex = 726;
            // 
            // comboBox_BBlankStrengthModeSet
            // 
            this.comboBox_BBlankStrengthModeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BBlankStrengthModeSet.FormattingEnabled = true;
            this.comboBox_BBlankStrengthModeSet.Location = new System.Drawing.Point(485, 292);
            this.comboBox_BBlankStrengthModeSet.Name = "comboBox_BBlankStrengthModeSet";
            this.comboBox_BBlankStrengthModeSet.Size = new System.Drawing.Size(69, 20);
            this.comboBox_BBlankStrengthModeSet.TabIndex = 725;
            // 
            // comboBox_GBlankStrengthModeSet
            // 
            this.comboBox_GBlankStrengthModeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GBlankStrengthModeSet.FormattingEnabled = true;
            this.comboBox_GBlankStrengthModeSet.Location = new System.Drawing.Point(336, 292);
            this.comboBox_GBlankStrengthModeSet.Name = "comboBox_GBlankStrengthModeSet";
            this.comboBox_GBlankStrengthModeSet.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GBlankStrengthModeSet.TabIndex = 724;
            // 
            // comboBox_RBlankStrengthModeSet
            // 
            this.comboBox_RBlankStrengthModeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RBlankStrengthModeSet.FormattingEnabled = true;
            this.comboBox_RBlankStrengthModeSet.Location = new System.Drawing.Point(189, 292);
            this.comboBox_RBlankStrengthModeSet.Name = "comboBox_RBlankStrengthModeSet";
            this.comboBox_RBlankStrengthModeSet.Size = new System.Drawing.Size(69, 20);
            this.comboBox_RBlankStrengthModeSet.TabIndex = 723;
            // 
            // comboBox_BPerDriverStrength
            // 
            this.comboBox_BPerDriverStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BPerDriverStrength.FormattingEnabled = true;
            this.comboBox_BPerDriverStrength.Location = new System.Drawing.Point(485, 508);
            this.comboBox_BPerDriverStrength.Name = "comboBox_BPerDriverStrength";
            this.comboBox_BPerDriverStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BPerDriverStrength.TabIndex = 722;
            // 
            // comboBox_GPerDriverStrength
            // 
            this.comboBox_GPerDriverStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GPerDriverStrength.FormattingEnabled = true;
            this.comboBox_GPerDriverStrength.Location = new System.Drawing.Point(336, 508);
            this.comboBox_GPerDriverStrength.Name = "comboBox_GPerDriverStrength";
            this.comboBox_GPerDriverStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GPerDriverStrength.TabIndex = 721;
            // 
            // comboBox_RPerDriverStrength
            // 
            this.comboBox_RPerDriverStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RPerDriverStrength.FormattingEnabled = true;
            this.comboBox_RPerDriverStrength.Location = new System.Drawing.Point(189, 508);
            this.comboBox_RPerDriverStrength.Name = "comboBox_RPerDriverStrength";
            this.comboBox_RPerDriverStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RPerDriverStrength.TabIndex = 720;
            // 
            // comboBox_BPerDriverModeSet
            // 
            this.comboBox_BPerDriverModeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BPerDriverModeSet.FormattingEnabled = true;
            this.comboBox_BPerDriverModeSet.Location = new System.Drawing.Point(485, 484);
            this.comboBox_BPerDriverModeSet.Name = "comboBox_BPerDriverModeSet";
            this.comboBox_BPerDriverModeSet.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BPerDriverModeSet.TabIndex = 719;
            // 
            // comboBox_GPerDriverModeSet
            // 
            this.comboBox_GPerDriverModeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GPerDriverModeSet.FormattingEnabled = true;
            this.comboBox_GPerDriverModeSet.Location = new System.Drawing.Point(336, 484);
            this.comboBox_GPerDriverModeSet.Name = "comboBox_GPerDriverModeSet";
            this.comboBox_GPerDriverModeSet.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GPerDriverModeSet.TabIndex = 718;
            // 
            // comboBox_RPerDriverModeSet
            // 
            this.comboBox_RPerDriverModeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RPerDriverModeSet.FormattingEnabled = true;
            this.comboBox_RPerDriverModeSet.Location = new System.Drawing.Point(189, 484);
            this.comboBox_RPerDriverModeSet.Name = "comboBox_RPerDriverModeSet";
            this.comboBox_RPerDriverModeSet.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RPerDriverModeSet.TabIndex = 717;
            // 
            // comboBox_BLineBlankrange
            // 
            this.comboBox_BLineBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLineBlankrange.FormattingEnabled = true;
            this.comboBox_BLineBlankrange.Location = new System.Drawing.Point(485, 267);
            this.comboBox_BLineBlankrange.Name = "comboBox_BLineBlankrange";
            this.comboBox_BLineBlankrange.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLineBlankrange.TabIndex = 716;
            // 
            // comboBox_GLineBlankrange
            // 
            this.comboBox_GLineBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLineBlankrange.FormattingEnabled = true;
            this.comboBox_GLineBlankrange.Location = new System.Drawing.Point(336, 267);
            this.comboBox_GLineBlankrange.Name = "comboBox_GLineBlankrange";
            this.comboBox_GLineBlankrange.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLineBlankrange.TabIndex = 715;
            // 
            // comboBox_RLineBlankrange
            // 
            this.comboBox_RLineBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLineBlankrange.FormattingEnabled = true;
            this.comboBox_RLineBlankrange.Location = new System.Drawing.Point(189, 267);
            this.comboBox_RLineBlankrange.Name = "comboBox_RLineBlankrange";
            this.comboBox_RLineBlankrange.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLineBlankrange.TabIndex = 714;
            // 
            // label_CompsentionSettingNum
            // 
            this.label_CompsentionSettingNum.AutoSize = true;
            this.label_CompsentionSettingNum.Location = new System.Drawing.Point(575, 465);
            this.label_CompsentionSettingNum.Name = "label_CompsentionSettingNum";
            this.label_CompsentionSettingNum.Size = new System.Drawing.Size(47, 12);
            this.label_CompsentionSettingNum.TabIndex = 713;
            this.label_CompsentionSettingNum.Text = "（0~3）";
            // 
            // label_CoupBlankGradeNum
            // 
            this.label_CoupBlankGradeNum.AutoSize = true;
            this.label_CoupBlankGradeNum.Location = new System.Drawing.Point(575, 222);
            this.label_CoupBlankGradeNum.Name = "label_CoupBlankGradeNum";
            this.label_CoupBlankGradeNum.Size = new System.Drawing.Size(47, 12);
            this.label_CoupBlankGradeNum.TabIndex = 675;
            this.label_CoupBlankGradeNum.Text = "（0~7）";
            // 
            // label_WrapBlankGradeNum
            // 
            this.label_WrapBlankGradeNum.AutoSize = true;
            this.label_WrapBlankGradeNum.Location = new System.Drawing.Point(575, 150);
            this.label_WrapBlankGradeNum.Name = "label_WrapBlankGradeNum";
            this.label_WrapBlankGradeNum.Size = new System.Drawing.Size(47, 12);
            this.label_WrapBlankGradeNum.TabIndex = 661;
            this.label_WrapBlankGradeNum.Text = "（0~7）";
            // 
            // label_LowAshEnhanceUniformityNum
            // 
            this.label_LowAshEnhanceUniformityNum.AutoSize = true;
            this.label_LowAshEnhanceUniformityNum.Location = new System.Drawing.Point(575, 54);
            this.label_LowAshEnhanceUniformityNum.Name = "label_LowAshEnhanceUniformityNum";
            this.label_LowAshEnhanceUniformityNum.Size = new System.Drawing.Size(47, 12);
            this.label_LowAshEnhanceUniformityNum.TabIndex = 445;
            this.label_LowAshEnhanceUniformityNum.Text = "（0~3）";
            // 
            // numericUpDown_BCompsentionSetting
            // 
            this.numericUpDown_BCompsentionSetting.Location = new System.Drawing.Point(485, 461);
            this.numericUpDown_BCompsentionSetting.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BCompsentionSetting.Name = "numericUpDown_BCompsentionSetting";
            this.numericUpDown_BCompsentionSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCompsentionSetting.TabIndex = 712;
            this.numericUpDown_BCompsentionSetting.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GCompsentionSetting
            // 
            this.numericUpDown_GCompsentionSetting.Location = new System.Drawing.Point(336, 461);
            this.numericUpDown_GCompsentionSetting.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GCompsentionSetting.Name = "numericUpDown_GCompsentionSetting";
            this.numericUpDown_GCompsentionSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCompsentionSetting.TabIndex = 711;
            this.numericUpDown_GCompsentionSetting.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCompsentionSetting
            // 
            this.numericUpDown_RCompsentionSetting.Location = new System.Drawing.Point(189, 461);
            this.numericUpDown_RCompsentionSetting.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RCompsentionSetting.Name = "numericUpDown_RCompsentionSetting";
            this.numericUpDown_RCompsentionSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCompsentionSetting.TabIndex = 710;
            this.numericUpDown_RCompsentionSetting.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_BScanMode
            // 
            this.checkBox_BScanMode.AutoEllipsis = true;
            this.checkBox_BScanMode.Location = new System.Drawing.Point(485, 388);
            this.checkBox_BScanMode.Name = "checkBox_BScanMode";
            this.checkBox_BScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BScanMode.TabIndex = 705;
            this.checkBox_BScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_GScanMode
            // 
            this.checkBox_GScanMode.AutoEllipsis = true;
            this.checkBox_GScanMode.Location = new System.Drawing.Point(336, 388);
            this.checkBox_GScanMode.Name = "checkBox_GScanMode";
            this.checkBox_GScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GScanMode.TabIndex = 704;
            this.checkBox_GScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_RScanMode
            // 
            this.checkBox_RScanMode.AutoEllipsis = true;
            this.checkBox_RScanMode.Location = new System.Drawing.Point(189, 388);
            this.checkBox_RScanMode.Name = "checkBox_RScanMode";
            this.checkBox_RScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RScanMode.TabIndex = 703;
            this.checkBox_RScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BDynamicEnergySavingEn
            // 
            this.checkBox_BDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_BDynamicEnergySavingEn.Location = new System.Drawing.Point(485, 364);
            this.checkBox_BDynamicEnergySavingEn.Name = "checkBox_BDynamicEnergySavingEn";
            this.checkBox_BDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BDynamicEnergySavingEn.TabIndex = 698;
            this.checkBox_BDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicEnergySavingEn
            // 
            this.checkBox_GDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_GDynamicEnergySavingEn.Location = new System.Drawing.Point(336, 364);
            this.checkBox_GDynamicEnergySavingEn.Name = "checkBox_GDynamicEnergySavingEn";
            this.checkBox_GDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GDynamicEnergySavingEn.TabIndex = 697;
            this.checkBox_GDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynamicEnergySavingEn
            // 
            this.checkBox_RDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_RDynamicEnergySavingEn.Location = new System.Drawing.Point(189, 364);
            this.checkBox_RDynamicEnergySavingEn.Name = "checkBox_RDynamicEnergySavingEn";
            this.checkBox_RDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RDynamicEnergySavingEn.TabIndex = 696;
            this.checkBox_RDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            this.label_DynamicEnergySavingEn.AutoEllipsis = true;
            this.label_DynamicEnergySavingEn.Location = new System.Drawing.Point(18, 364);
            this.label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            this.label_DynamicEnergySavingEn.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySavingEn.TabIndex = 695;
            this.label_DynamicEnergySavingEn.Text = "动态节能:";
            this.label_DynamicEnergySavingEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBreakBlankingAddMode
            // 
            this.label_LineBreakBlankingAddMode.AutoEllipsis = true;
            this.label_LineBreakBlankingAddMode.Location = new System.Drawing.Point(18, 289);
            this.label_LineBreakBlankingAddMode.Name = "label_LineBreakBlankingAddMode";
            this.label_LineBreakBlankingAddMode.Size = new System.Drawing.Size(127, 23);
            this.label_LineBreakBlankingAddMode.TabIndex = 686;
            this.label_LineBreakBlankingAddMode.Text = "消隐增强模式设置:";
            this.label_LineBreakBlankingAddMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBreakBlankingAddLevel
            // 
            this.label_LineBreakBlankingAddLevel.AutoEllipsis = true;
            this.label_LineBreakBlankingAddLevel.Location = new System.Drawing.Point(18, 313);
            this.label_LineBreakBlankingAddLevel.Name = "label_LineBreakBlankingAddLevel";
            this.label_LineBreakBlankingAddLevel.Size = new System.Drawing.Size(127, 23);
            this.label_LineBreakBlankingAddLevel.TabIndex = 681;
            this.label_LineBreakBlankingAddLevel.Text = "消隐增强等级设置:";
            this.label_LineBreakBlankingAddLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimization
            // 
            this.label_CouplingOptimization.AutoEllipsis = true;
            this.label_CouplingOptimization.Location = new System.Drawing.Point(18, 241);
            this.label_CouplingOptimization.Name = "label_CouplingOptimization";
            this.label_CouplingOptimization.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimization.TabIndex = 676;
            this.label_CouplingOptimization.Text = "耦合优化设置:";
            this.label_CouplingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BCoupBlankGrade
            // 
            this.numericUpDown_BCoupBlankGrade.Location = new System.Drawing.Point(485, 218);
            this.numericUpDown_BCoupBlankGrade.Maximum = new decimal(new int[] {
            7,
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
            this.numericUpDown_GCoupBlankGrade.Location = new System.Drawing.Point(336, 218);
            this.numericUpDown_GCoupBlankGrade.Maximum = new decimal(new int[] {
            7,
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
            this.numericUpDown_RCoupBlankGrade.Location = new System.Drawing.Point(189, 218);
            this.numericUpDown_RCoupBlankGrade.Maximum = new decimal(new int[] {
            7,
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
            this.label_CouplingBlankingLevel.Location = new System.Drawing.Point(18, 217);
            this.label_CouplingBlankingLevel.Name = "label_CouplingBlankingLevel";
            this.label_CouplingBlankingLevel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingBlankingLevel.TabIndex = 671;
            this.label_CouplingBlankingLevel.Text = "耦合消隐等级:";
            this.label_CouplingBlankingLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CoupledBlankingMode
            // 
            this.label_CoupledBlankingMode.AutoEllipsis = true;
            this.label_CoupledBlankingMode.Location = new System.Drawing.Point(18, 193);
            this.label_CoupledBlankingMode.Name = "label_CoupledBlankingMode";
            this.label_CoupledBlankingMode.Size = new System.Drawing.Size(127, 23);
            this.label_CoupledBlankingMode.TabIndex = 666;
            this.label_CoupledBlankingMode.Text = "耦合消隐模式:";
            this.label_CoupledBlankingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BWrapBlankStrengthMode
            // 
            this.checkBox_BWrapBlankStrengthMode.AutoEllipsis = true;
            this.checkBox_BWrapBlankStrengthMode.Location = new System.Drawing.Point(485, 169);
            this.checkBox_BWrapBlankStrengthMode.Name = "checkBox_BWrapBlankStrengthMode";
            this.checkBox_BWrapBlankStrengthMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BWrapBlankStrengthMode.TabIndex = 665;
            this.checkBox_BWrapBlankStrengthMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_GWrapBlankStrengthMode
            // 
            this.checkBox_GWrapBlankStrengthMode.AutoEllipsis = true;
            this.checkBox_GWrapBlankStrengthMode.Location = new System.Drawing.Point(336, 169);
            this.checkBox_GWrapBlankStrengthMode.Name = "checkBox_GWrapBlankStrengthMode";
            this.checkBox_GWrapBlankStrengthMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GWrapBlankStrengthMode.TabIndex = 664;
            this.checkBox_GWrapBlankStrengthMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_RWrapBlankStrengthMode
            // 
            this.checkBox_RWrapBlankStrengthMode.AutoEllipsis = true;
            this.checkBox_RWrapBlankStrengthMode.Location = new System.Drawing.Point(189, 169);
            this.checkBox_RWrapBlankStrengthMode.Name = "checkBox_RWrapBlankStrengthMode";
            this.checkBox_RWrapBlankStrengthMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RWrapBlankStrengthMode.TabIndex = 663;
            this.checkBox_RWrapBlankStrengthMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShadowEliminationEhancedEn
            // 
            this.checkBox_ShadowEliminationEhancedEn.AutoEllipsis = true;
            this.checkBox_ShadowEliminationEhancedEn.Location = new System.Drawing.Point(18, 169);
            this.checkBox_ShadowEliminationEhancedEn.Name = "checkBox_ShadowEliminationEhancedEn";
            this.checkBox_ShadowEliminationEhancedEn.Size = new System.Drawing.Size(127, 23);
            this.checkBox_ShadowEliminationEhancedEn.TabIndex = 662;
            this.checkBox_ShadowEliminationEhancedEn.Text = "换行消隐增强模式:";
            this.checkBox_ShadowEliminationEhancedEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BWrapBlankGrade
            // 
            this.numericUpDown_BWrapBlankGrade.Location = new System.Drawing.Point(485, 146);
            this.numericUpDown_BWrapBlankGrade.Maximum = new decimal(new int[] {
            7,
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
            this.numericUpDown_GWrapBlankGrade.Location = new System.Drawing.Point(336, 146);
            this.numericUpDown_GWrapBlankGrade.Maximum = new decimal(new int[] {
            7,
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
            this.numericUpDown_RWrapBlankGrade.Location = new System.Drawing.Point(189, 146);
            this.numericUpDown_RWrapBlankGrade.Maximum = new decimal(new int[] {
            7,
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
            // label_LineBlankToStrength
            // 
            this.label_LineBlankToStrength.AutoEllipsis = true;
            this.label_LineBlankToStrength.Location = new System.Drawing.Point(18, 145);
            this.label_LineBlankToStrength.Name = "label_LineBlankToStrength";
            this.label_LineBlankToStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankToStrength.TabIndex = 657;
            this.label_LineBlankToStrength.Text = "换行消隐等级:";
            this.label_LineBlankToStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlankPattern
            // 
            this.label_LineBlankPattern.AutoEllipsis = true;
            this.label_LineBlankPattern.Location = new System.Drawing.Point(18, 121);
            this.label_LineBlankPattern.Name = "label_LineBlankPattern";
            this.label_LineBlankPattern.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankPattern.TabIndex = 652;
            this.label_LineBlankPattern.Text = "换行消隐模式:";
            this.label_LineBlankPattern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(18, 97);
            this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
            this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionStrength.TabIndex = 647;
            this.label_LowGrayCompsentionStrength.Text = "低灰补偿强度:";
            this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowCompsention
            // 
            this.label_LowCompsention.AutoEllipsis = true;
            this.label_LowCompsention.Location = new System.Drawing.Point(18, 73);
            this.label_LowCompsention.Name = "label_LowCompsention";
            this.label_LowCompsention.Size = new System.Drawing.Size(127, 23);
            this.label_LowCompsention.TabIndex = 642;
            this.label_LowCompsention.Text = "低灰补偿模式:";
            this.label_LowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AshCompensationSetting
            // 
            this.label_AshCompensationSetting.AutoEllipsis = true;
            this.label_AshCompensationSetting.Location = new System.Drawing.Point(18, 460);
            this.label_AshCompensationSetting.Name = "label_AshCompensationSetting";
            this.label_AshCompensationSetting.Size = new System.Drawing.Size(127, 23);
            this.label_AshCompensationSetting.TabIndex = 462;
            this.label_AshCompensationSetting.Text = "启辉补偿设置1:";
            this.label_AshCompensationSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(485, 437);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 454;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(336, 437);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 453;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(189, 437);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 452;
            // 
            // label_PerDriverMode
            // 
            this.label_PerDriverMode.AutoEllipsis = true;
            this.label_PerDriverMode.Location = new System.Drawing.Point(18, 484);
            this.label_PerDriverMode.Name = "label_PerDriverMode";
            this.label_PerDriverMode.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverMode.TabIndex = 437;
            this.label_PerDriverMode.Text = "预驱动模式设置:";
            this.label_PerDriverMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PredriveStrength
            // 
            this.label_PredriveStrength.AutoEllipsis = true;
            this.label_PredriveStrength.Location = new System.Drawing.Point(18, 508);
            this.label_PredriveStrength.Name = "label_PredriveStrength";
            this.label_PredriveStrength.Size = new System.Drawing.Size(127, 23);
            this.label_PredriveStrength.TabIndex = 425;
            this.label_PredriveStrength.Text = "预驱动强度:";
            this.label_PredriveStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConstantCurrentInflectionPoint
            // 
            this.label_ConstantCurrentInflectionPoint.AutoEllipsis = true;
            this.label_ConstantCurrentInflectionPoint.Location = new System.Drawing.Point(18, 436);
            this.label_ConstantCurrentInflectionPoint.Name = "label_ConstantCurrentInflectionPoint";
            this.label_ConstantCurrentInflectionPoint.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantCurrentInflectionPoint.TabIndex = 417;
            this.label_ConstantCurrentInflectionPoint.Text = "恒流拐点:";
            this.label_ConstantCurrentInflectionPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(485, 413);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_BCurrentGear.TabIndex = 400;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(336, 413);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GCurrentGear.TabIndex = 399;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(189, 413);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_RCurrentGear.TabIndex = 398;
            // 
            // label_CurrentGear
            // 
            this.label_CurrentGear.AutoEllipsis = true;
            this.label_CurrentGear.Location = new System.Drawing.Point(18, 412);
            this.label_CurrentGear.Name = "label_CurrentGear";
            this.label_CurrentGear.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentGear.TabIndex = 397;
            this.label_CurrentGear.Text = "电流档位:";
            this.label_CurrentGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScanMode
            // 
            this.label_ScanMode.AutoEllipsis = true;
            this.label_ScanMode.Location = new System.Drawing.Point(18, 388);
            this.label_ScanMode.Name = "label_ScanMode";
            this.label_ScanMode.Size = new System.Drawing.Size(127, 23);
            this.label_ScanMode.TabIndex = 393;
            this.label_ScanMode.Text = "奇偶扫描:";
            this.label_ScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BOpentestVoltage
            // 
            this.comboBox_BOpentestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpentestVoltage.FormattingEnabled = true;
            this.comboBox_BOpentestVoltage.Location = new System.Drawing.Point(485, 341);
            this.comboBox_BOpentestVoltage.Name = "comboBox_BOpentestVoltage";
            this.comboBox_BOpentestVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BOpentestVoltage.TabIndex = 384;
            // 
            // comboBox_GOpentestVoltage
            // 
            this.comboBox_GOpentestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpentestVoltage.FormattingEnabled = true;
            this.comboBox_GOpentestVoltage.Location = new System.Drawing.Point(336, 341);
            this.comboBox_GOpentestVoltage.Name = "comboBox_GOpentestVoltage";
            this.comboBox_GOpentestVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GOpentestVoltage.TabIndex = 383;
            // 
            // comboBox_ROpentestVoltage
            // 
            this.comboBox_ROpentestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpentestVoltage.FormattingEnabled = true;
            this.comboBox_ROpentestVoltage.Location = new System.Drawing.Point(189, 341);
            this.comboBox_ROpentestVoltage.Name = "comboBox_ROpentestVoltage";
            this.comboBox_ROpentestVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ROpentestVoltage.TabIndex = 382;
            // 
            // label_OpenDetectionVoltage
            // 
            this.label_OpenDetectionVoltage.AutoEllipsis = true;
            this.label_OpenDetectionVoltage.Location = new System.Drawing.Point(18, 340);
            this.label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            this.label_OpenDetectionVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDetectionVoltage.TabIndex = 381;
            this.label_OpenDetectionVoltage.Text = "开路检测电压:";
            this.label_OpenDetectionVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ListBlankingTime
            // 
            this.label_ListBlankingTime.AutoEllipsis = true;
            this.label_ListBlankingTime.Location = new System.Drawing.Point(18, 265);
            this.label_ListBlankingTime.Name = "label_ListBlankingTime";
            this.label_ListBlankingTime.Size = new System.Drawing.Size(127, 23);
            this.label_ListBlankingTime.TabIndex = 357;
            this.label_ListBlankingTime.Text = "列消隐区间:";
            this.label_ListBlankingTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowAshEnhanceUniformity
            // 
            this.numericUpDown_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(485, 49);
            this.numericUpDown_BLowAshEnhanceUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BLowAshEnhanceUniformity.Name = "numericUpDown_BLowAshEnhanceUniformity";
            this.numericUpDown_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowAshEnhanceUniformity.TabIndex = 356;
            // 
            // numericUpDown_GLowAshEnhanceUniformity
            // 
            this.numericUpDown_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(336, 50);
            this.numericUpDown_GLowAshEnhanceUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GLowAshEnhanceUniformity.Name = "numericUpDown_GLowAshEnhanceUniformity";
            this.numericUpDown_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowAshEnhanceUniformity.TabIndex = 355;
            // 
            // numericUpDown_RLowAshEnhanceUniformity
            // 
            this.numericUpDown_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(189, 50);
            this.numericUpDown_RLowAshEnhanceUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RLowAshEnhanceUniformity.Name = "numericUpDown_RLowAshEnhanceUniformity";
            this.numericUpDown_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowAshEnhanceUniformity.TabIndex = 354;
            // 
            // label_LowAshEnhanceUniformity
            // 
            this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(18, 49);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshEnhanceUniformity.TabIndex = 279;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀性:";
            this.label_LowAshEnhanceUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelB
            // 
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(483, 14);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(68, 25);
            this.labelB.TabIndex = 215;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(334, 14);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(68, 25);
            this.labelG.TabIndex = 214;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR
            // 
            this.labelR.BackColor = System.Drawing.Color.Red;
            this.labelR.Location = new System.Drawing.Point(189, 14);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(68, 25);
            this.labelR.TabIndex = 213;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(33, 484);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
            this.uC_ChipCurrentGain1.TabIndex = 214;
            // 
            // UC_CFD955BExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Name = "UC_CFD955BExtend";
            this.Size = new System.Drawing.Size(1400, 676);
            this.Load += new System.EventHandler(this.UC_CFD955BExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompsentionSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompsentionSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompsentionSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Not created by InitializeComponent, so Dispose finds it null unless something else
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the six register group controls. GetAdvancedFromUI, the TextChanged handler and
        /// the default reset all read its visibility as the expert-mode flag.
        /// </summary>
        private Panel panel_Expert;
        /// <summary>
        /// ChipExtReg1 to ChipExtReg6 each show and return one 8-byte register group, in numeric
        /// order.
        /// </summary>
        private UC_ChipExtendReg ChipExtReg4;
        private UC_ChipExtendReg ChipExtReg1;
        private UC_ChipExtendReg ChipExtReg2;
        private UC_ChipExtendReg ChipExtReg3;
        private CrystalButton crystalButton_setDefineValue;
        /// <summary>
        /// Mode toggle button. Its caption is set by EnabledControl and its own TextChanged
        /// handler.
        /// </summary>
        private CrystalButton crystalButton_Advance;
        private CrystalButton crystalButton_Send;
        private UC_ChipExtendReg ChipExtReg6;
        private UC_ChipExtendReg ChipExtReg5;
        /// <summary>
        /// Ordinary per-colour form; Load moves the expert panel onto its location.
        /// </summary>
        private Panel panel_Normal;
        private ComboBox comboBox_BConstantCurrentInflectionPoint;
        private ComboBox comboBox_GConstantCurrentInflectionPoint;
        private ComboBox comboBox_RConstantCurrentInflectionPoint;
        private Label label_LowAshEnhanceUniformityNum;
        private Label label_PerDriverMode;
        private Label label_PredriveStrength;
        private Label label_ConstantCurrentInflectionPoint;
        private ComboBox comboBox_BCurrentGear;
        private ComboBox comboBox_GCurrentGear;
        private ComboBox comboBox_RCurrentGear;
        private Label label_CurrentGear;
        private Label label_ScanMode;
        private ComboBox comboBox_BOpentestVoltage;
        private ComboBox comboBox_GOpentestVoltage;
        private Label label_OpenDetectionVoltage;
        private Label label_ListBlankingTime;
        private NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private Label label_LowAshEnhanceUniformity;
        private Label labelB;
        private Label labelG;
        private Label labelR;
        /// <summary>
        /// Gain control below the ordinary panel, used only through GainStepInfo, GetCurrentGain
        /// and SetCurrentGain.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Label label_AshCompensationSetting;
        private Label label_LowGrayCompsentionStrength;
        private Label label_LowCompsention;
        private Label label_CoupBlankGradeNum;
        private NumericUpDown numericUpDown_BCoupBlankGrade;
        private NumericUpDown numericUpDown_GCoupBlankGrade;
        private NumericUpDown numericUpDown_RCoupBlankGrade;
        private Label label_CouplingBlankingLevel;
        private Label label_CoupledBlankingMode;
        private CheckBox checkBox_BWrapBlankStrengthMode;
        private CheckBox checkBox_GWrapBlankStrengthMode;
        private CheckBox checkBox_RWrapBlankStrengthMode;
        /// <summary>
        /// Declared as a Label and used only as the caption for the WrapBlankStrengthMode check
        /// boxes.
        /// </summary>
        private Label checkBox_ShadowEliminationEhancedEn;
        private Label label_WrapBlankGradeNum;
        private NumericUpDown numericUpDown_BWrapBlankGrade;
        private NumericUpDown numericUpDown_GWrapBlankGrade;
        private NumericUpDown numericUpDown_RWrapBlankGrade;
        private Label label_LineBlankToStrength;
        private Label label_LineBlankPattern;
        private Label label_LineBreakBlankingAddMode;
        private Label label_LineBreakBlankingAddLevel;
        private Label label_CouplingOptimization;
        private CheckBox checkBox_BDynamicEnergySavingEn;
        private CheckBox checkBox_GDynamicEnergySavingEn;
        private CheckBox checkBox_RDynamicEnergySavingEn;
        private Label label_DynamicEnergySavingEn;
        private ComboBox comboBox_ROpentestVoltage;
        private CheckBox checkBox_BScanMode;
        private CheckBox checkBox_GScanMode;
        private CheckBox checkBox_RScanMode;
        private Label label_CompsentionSettingNum;
        private NumericUpDown numericUpDown_BCompsentionSetting;
        private NumericUpDown numericUpDown_GCompsentionSetting;
        private NumericUpDown numericUpDown_RCompsentionSetting;
        private ComboBox comboBox_BLineBlankrange;
        private ComboBox comboBox_GLineBlankrange;
        private ComboBox comboBox_RLineBlankrange;
        private ComboBox comboBox_BPerDriverStrength;
        private ComboBox comboBox_GPerDriverStrength;
        private ComboBox comboBox_RPerDriverStrength;
        private ComboBox comboBox_BPerDriverModeSet;
        private ComboBox comboBox_GPerDriverModeSet;
        private ComboBox comboBox_RPerDriverModeSet;
        private ComboBox comboBox_BBlankStrengthGradeSet;
        private ComboBox comboBox_GBlankStrengthGradeSet;
        private ComboBox comboBox_RBlankStrengthGradeSet;
        private ComboBox comboBox_BBlankStrengthModeSet;
        private ComboBox comboBox_GBlankStrengthModeSet;
        private ComboBox comboBox_RBlankStrengthModeSet;
        private ComboBox comboBox_BLowGrayCompsentionMode;
        private ComboBox comboBox_GLowGrayCompsentionMode;
        private ComboBox comboBox_RLowGrayCompsentionMode;
        private ComboBox comboBox_BWrapBlankMode;
        private ComboBox comboBox_GWrapBlankMode;
        private ComboBox comboBox_RWrapBlankMode;
        private ComboBox comboBox_BLowGrayCompsentionStrength;
        private ComboBox comboBox_GLowGrayCompsentionStrength;
        private ComboBox comboBox_RLowGrayCompsentionStrength;
        private ComboBox comboBox_BCouplingOptimizationEn;
        private ComboBox comboBox_GCouplingOptimizationEn;
        private ComboBox comboBox_RCouplingOptimizationEn;
        private ComboBox comboBox_BCoupBlankMode;
        private ComboBox comboBox_GCoupBlankMode;
        private ComboBox comboBox_RCoupBlankMode;



    }
}
