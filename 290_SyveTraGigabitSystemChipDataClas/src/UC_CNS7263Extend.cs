/*
 * Edits the chip-specific register settings of one chip type in a WinForms user control, exported
 * through MEF as a UC_ChipExtendBase. A working settings object, _extendProperty, sits between the
 * host's ScanBoardProperty and the controls. The ScanBdProp setter loads it, and the Update*UI
 * methods push it onto either the ordinary panel or the four-group register panel. SaveDataParam
 * and the Get*FromUI methods read the active panel back into it. Only one panel is shown at a
 * time; EnabledControl switches them and, after a button click, first reads back the panel being
 * left. Button handlers save, then write bytes to hardware addresses through SendSynchronizeCmd or
 * the base SendRegDataToHW, and the Send button also writes a generated gamma table.
 */
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Nova.Windows.Forms;
using GammaCoreProcess;
using System.ComponentModel.Composition;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF Export attribute lets a composition container supply this control wherever a
    /// UC_ChipExtendBase is imported; the class has only the parameterless constructor.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_CNS7263Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Builds the designer controls, then tags the control with its chip type; data arrives
        /// later through ScanBdProp and is shown on Load.
        /// </summary>
        public UC_CNS7263Extend()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_CNS7263;
        }

        /// <summary>
        /// 电流增益初始化
        /// </summary>
        private void InitCurrentGain()
        {
            // Returns without touching the gain control when there is no working property; the
            // step info is assigned before the three gains are set.
            if (null == _extendProperty)
            {
                return;
            }
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(
                _extendProperty.RedGain,
                _extendProperty.GreenGain,
                _extendProperty.BlueGain);
        }

        /// <summary>
        /// Working copy of the chip settings that every UI read and write goes through; it starts
        /// as a fresh object and is replaced by the ScanBdProp setter.
        /// </summary>
        private ChipCNS7263RGBVExtendProperty _extendProperty = new ChipCNS7263RGBVExtendProperty();
        /// <summary>
        /// Board settings received from the host; ScanType, the gamma fields and
        /// IsSetLowEffectGamma are read from and written to it here.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        /// <summary>
        /// The getter copies the working settings into the board's chip property object before
        /// returning it, so the host sees edits that SaveDataParam has already pulled from the
        /// controls; control edits not yet saved are not included.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipCNS7263RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Only a chip property of type ChipCNS7263RGBVExtendProperty (or derived) replaces
                // the working settings; for any other type the old _extendProperty stays, while
                // _scanBdProp is still swapped for the new board object.
                if (value.ChipPropey is ChipCNS7263RGBVExtendProperty)
                {
                    ChipCNS7263RGBVExtendProperty cns7263RGBV = value.ChipPropey as ChipCNS7263RGBVExtendProperty;
                    // The working settings hold the result of Clone(), not the passed object, and
                    // take the scan type from the board's standard LED module property.
                    _extendProperty = (ChipCNS7263RGBVExtendProperty)cns7263RGBV.Clone();
                    _extendProperty.ScanType = (byte)value.StandardLedModuleProp.ScanType;
                }
                _scanBdProp = value;

            }
        }

        #region 界面显示

        /// <summary>
        /// 加载界面
        /// </summary>
        /// <param name="sender">keyboard, mouse, menu, or other object.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void UC_CNS7263Extend_Load(object sender, EventArgs e)
        {
            // Language setup runs first so the mode-button captions used by the TextChanged
            // handler are translated before EnabledControl sets the button text.
            UpdateLanguage();
            Translate();

            InitCurrentGain();
            // The voltage lists must be filled before EnabledControl, because the SelectedIndex
            // setters only accept an index below the item count and would otherwise leave the
            // boxes empty.
            InitKeenPointVoltageSelectedItem();
            //初始化界面显示
            EnabledControl(_extendProperty.IsAdvancedMode, true);

            // Mirrors the board's low-effective gamma flag; SaveDataParam writes it back.
            label_GammaMode.Checked = _scanBdProp.IsSetLowEffectGamma;
            //调整界面寄存器数据
            panel_Expert.Location = panel_Normal.Location;
            // The designer places panel_Expert at x = 643 beside panel_Normal in a 1285-wide
            // control. Moving it onto panel_Normal's location and shrinking to 640 x 595 makes the
            // two panels overlay, so panel_Expert's visibility decides which one is seen.
            this.Size = new System.Drawing.Size(640, 595);
        }

        /// <summary>
        /// Mode-button captions, defaulting to the Chinese text and replaced by Translate from the
        /// language table.
        /// </summary>
        private string _str_SeniorMode = "高级模式";
        private string _str_OrdinaryMode = "普通模式";
        /// <summary>
        /// Loads translated captions and renames the four register groups from StrRegList, which
        /// must hold at least four entries or the indexing throws.
        /// </summary>
        private void Translate()
        {
            _str_OrdinaryMode = GetLangControlText(LanguageTable, "OrdinaryMode", "普通模式");
            _str_SeniorMode = GetLangControlText(LanguageTable, "AdvancedMode", "高级模式");

            groupBox_FirstReg.UpdateLanguage(LanguageFileName, ProxyLangName);
            groupBox_SecondReg.UpdateLanguage(LanguageFileName, ProxyLangName);
            groupBox_ThreeReg.UpdateLanguage(LanguageFileName, ProxyLangName);
            groupBox_FourReg.UpdateLanguage(LanguageFileName, ProxyLangName);
            //修改各模块的名称
            groupBox_FirstReg.RegName = StrRegList[0];
            groupBox_SecondReg.RegName = StrRegList[1];
            groupBox_ThreeReg.RegName = StrRegList[2];
            groupBox_FourReg.RegName = StrRegList[3];
        }



        #region [_extendProperty变量从UI更新]
        /// <summary>
        /// Pulls whichever panel is active into _extendProperty, then refreshes its scan type and
        /// saves the gamma checkbox to the board. The send paths call this first so the hardware
        /// gets what the controls show.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode)
            {
                GetSeniorFromUI(_extendProperty);
            }
            else
            {
                GetOrdinaryFromUI(_extendProperty);
            }
            // Scan type is taken from the board, not the controls, so a scan type changed on the
            // board side reaches the chip settings on each save.
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            _scanBdProp.IsSetLowEffectGamma = label_GammaMode.Checked;

        }
        #endregion

        #region [_extendProperty变量更新UI]

        /// <summary>
        /// Adds nothing to the base implementation; the controls are refreshed through
        /// EnabledControl on Load and by the default-value handler instead.
        /// </summary>
        public override void UpdateDataParam()
        {
            base.UpdateDataParam();
        }

        /// <summary>
        /// 寄存器信息解析 -普通模式(Init参数时候也用)
        /// </summary>
        private void UpdateOrdinaryUI(ChipCNS7263RGBVExtendProperty extendProperty)
        {
            // Returns without changing any control if the settings or any of the three colour
            // channel objects is null. Each value must fit its control's Minimum..Maximum (1..32
            // for the EliminateAfterLowGrade levels, 1..16 for first-line and colour
            // optimization), since NumericUpDown.Value throws ArgumentOutOfRangeException outside
            // that range.
            if (null == extendProperty
                || null == extendProperty.RedProperty
                || null == extendProperty.GreenProperty
                || null == extendProperty.BlueProperty)
            { return; }
            // redProp
            numericUpDown_LowGrayLevelOptimization.Value = extendProperty.RedProperty.PWM_OPT;
            // The single PWM_REV and PWM_OPT controls show red's value; GetOrdinaryFromUI copies
            // them to green and blue.
            checkBox_RAberrationOptimizeR.Checked = extendProperty.RedProperty.PWM_REV;
            numericUpDown_REliminateAfterLowGrade.Value = extendProperty.RedProperty.ADJ;
            numericUpDown_GEliminateAfterLowGrade.Value = extendProperty.GreenProperty.ADJ;
            numericUpDown_BEliminateAfterLowGrade.Value = extendProperty.BlueProperty.ADJ;
            checkBox_rEliminateAfterLowGradeEnR.Checked = extendProperty.RedProperty.ADJ_Enable;
            checkBox_gEliminateAfterLowGradeEnG.Checked = extendProperty.GreenProperty.ADJ_Enable;
            checkBox_bEliminateAfterLowGradeEnB.Checked = extendProperty.BlueProperty.ADJ_Enable;

            // Gains, IsStarSwipPoint and MTTime come from the field _extendProperty rather than
            // the parameter; every caller shown passes that same object.
            uC_ChipCurrentGain1.SetCurrentGain(
                _extendProperty.RedGain,
                _extendProperty.GreenGain,
                _extendProperty.BlueGain);
            numericUpDown_RLowGrayColorOptimization.Value = extendProperty.RedProperty.PWM_ALL;
            numericUpDown_GLowGrayColorOptimization.Value = extendProperty.GreenProperty.PWM_ALL;
            numericUpDown_BLowGrayColorOptimization.Value = extendProperty.BlueProperty.PWM_ALL;

            numericUpDown_RFirstLineOffsetCompensation.Value = extendProperty.RedProperty.FirstLineOffsetCompensation;
            numericUpDown_GFirstLineOffsetCompensation.Value = extendProperty.GreenProperty.FirstLineOffsetCompensation;
            numericUpDown_BFirstLineOffsetCompensation.Value = extendProperty.BlueProperty.FirstLineOffsetCompensation;
            checkBox_rFirstLineOffsetCompensationEnR.Checked = extendProperty.RedProperty.FirstLineOffsetCompensation_Enable;
            checkBox_gFirstLineOffsetCompensationEnG.Checked = extendProperty.GreenProperty.FirstLineOffsetCompensation_Enable;
            checkBox_bFirstLineOffsetCompensationEnB.Checked = extendProperty.BlueProperty.FirstLineOffsetCompensation_Enable;
            // The stored voltage byte is a list index, not a voltage: index 3 selects "0.34". An
            // index of 8 or more is ignored and keeps the previous selection.
            comboBox_rKeenPointVoltageValue = extendProperty.RedProperty.KeenPointVoltage;
            comboBox_gKeenPointVoltageValue = extendProperty.GreenProperty.KeenPointVoltage;
            comboBox_bKeenPointVoltageValue = extendProperty.BlueProperty.KeenPointVoltage;
            checkBox_rLowGrayColorOptimizationEnR.Checked = extendProperty.RedProperty.PWM_ALL_Enable;
            checkBox_gLowGrayColorOptimizationEnG.Checked = extendProperty.GreenProperty.PWM_ALL_Enable;
            checkBox_bLowGrayColorOptimizationEnB.Checked = extendProperty.BlueProperty.PWM_ALL_Enable;

            // The remove-bad-points button and warning label follow the checkbox state, matching
            // what checkBox_SetConfig_Click does on a click.
            checkBox_SetConfig.Checked = _extendProperty.IsStarSwipPoint;
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            label_Prompt.Visible = checkBox_SetConfig.Checked;

            // MTTime must lie in 0..80, the range of numericUpDown_MTTime.
            numericUpDown_MTTime.Value = _extendProperty.MTTime;
        }

        /// <summary>
        /// Exposes the red voltage list selection as a byte index. The getter casts SelectedIndex,
        /// so in an unchecked context no selection (-1) reads as 255; the setter leaves the
        /// selection unchanged when value is not below the item count.
        /// </summary>
        public byte comboBox_rKeenPointVoltageValue
        {
            get
            {
                return (byte)(comboBox_rKeenPointVoltage.SelectedIndex);
            }
            set
            {
                if (comboBox_rKeenPointVoltage.Items.Count > value)
                    comboBox_rKeenPointVoltage.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Same index mapping as the red property, for the green list.
        /// </summary>
        public byte comboBox_gKeenPointVoltageValue
        {
            get
            {
                return (byte)(comboBox_gKeenPointVoltage.SelectedIndex);
            }
            set
            {
                if (comboBox_gKeenPointVoltage.Items.Count > value)
                    comboBox_gKeenPointVoltage.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Same index mapping as the red property, for the blue list.
        /// </summary>
        public byte comboBox_bKeenPointVoltageValue
        {
            get
            {
                return (byte)(comboBox_bKeenPointVoltage.SelectedIndex);
            }
            set
            {
                if (comboBox_bKeenPointVoltage.Items.Count > value)
                    comboBox_bKeenPointVoltage.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Reads the ordinary-panel controls into the settings, returning early on the same null
        /// checks as UpdateOrdinaryUI. Decimal control values are cast to byte; the designer ranges
        /// (at most 80) keep them within a byte.
        /// </summary>
        private void GetOrdinaryFromUI(ChipCNS7263RGBVExtendProperty extendProperty)
        {
            if (null == extendProperty
                || null == extendProperty.RedProperty
                || null == extendProperty.GreenProperty
                || null == extendProperty.BlueProperty)
            { return; }
            // Only red has aberration and low-gray-level controls, so the value read for red is
            // copied to green and blue, keeping all three channels equal.
            extendProperty.RedProperty.PWM_REV = checkBox_RAberrationOptimizeR.Checked;
            extendProperty.GreenProperty.PWM_REV = extendProperty.RedProperty.PWM_REV;
            extendProperty.BlueProperty.PWM_REV = extendProperty.RedProperty.PWM_REV;
            extendProperty.RedProperty.PWM_OPT = (byte)numericUpDown_LowGrayLevelOptimization.Value;
            extendProperty.GreenProperty.PWM_OPT = extendProperty.RedProperty.PWM_OPT;
            extendProperty.BlueProperty.PWM_OPT = extendProperty.RedProperty.PWM_OPT;
            extendProperty.RedProperty.ADJ = (byte)numericUpDown_REliminateAfterLowGrade.Value;
            extendProperty.GreenProperty.ADJ = (byte)numericUpDown_GEliminateAfterLowGrade.Value;
            extendProperty.BlueProperty.ADJ = (byte)numericUpDown_BEliminateAfterLowGrade.Value;

            extendProperty.RedProperty.ADJ_Enable = checkBox_rEliminateAfterLowGradeEnR.Checked;
            extendProperty.GreenProperty.ADJ_Enable = checkBox_gEliminateAfterLowGradeEnG.Checked;
            extendProperty.BlueProperty.ADJ_Enable = checkBox_bEliminateAfterLowGradeEnB.Checked;

            // Gains, like IsStarSwipPoint and MTTime below, are written to the field
            // _extendProperty; the callers shown always pass that field, so both names refer to
            // the same object.
            Int32 red, green, blue;
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;

            // Stores the selected list index per channel, not the displayed voltage text.
            extendProperty.RedProperty.KeenPointVoltage = comboBox_rKeenPointVoltageValue;
            extendProperty.GreenProperty.KeenPointVoltage = comboBox_gKeenPointVoltageValue;
            extendProperty.BlueProperty.KeenPointVoltage = comboBox_bKeenPointVoltageValue;
            extendProperty.RedProperty.FirstLineOffsetCompensation = (byte)numericUpDown_RFirstLineOffsetCompensation.Value;
            extendProperty.GreenProperty.FirstLineOffsetCompensation = (byte)numericUpDown_GFirstLineOffsetCompensation.Value;
            extendProperty.BlueProperty.FirstLineOffsetCompensation = (byte)numericUpDown_BFirstLineOffsetCompensation.Value;
            extendProperty.RedProperty.FirstLineOffsetCompensation_Enable = checkBox_rFirstLineOffsetCompensationEnR.Checked;
            extendProperty.GreenProperty.FirstLineOffsetCompensation_Enable = checkBox_gFirstLineOffsetCompensationEnG.Checked;
            extendProperty.BlueProperty.FirstLineOffsetCompensation_Enable = checkBox_bFirstLineOffsetCompensationEnB.Checked;

            extendProperty.RedProperty.PWM_ALL = (byte)numericUpDown_RLowGrayColorOptimization.Value;
            extendProperty.GreenProperty.PWM_ALL = (byte)numericUpDown_GLowGrayColorOptimization.Value;
            extendProperty.BlueProperty.PWM_ALL = (byte)numericUpDown_BLowGrayColorOptimization.Value;
            extendProperty.RedProperty.PWM_ALL_Enable = checkBox_rLowGrayColorOptimizationEnR.Checked;
            extendProperty.GreenProperty.PWM_ALL_Enable = checkBox_gLowGrayColorOptimizationEnG.Checked;
            extendProperty.BlueProperty.PWM_ALL_Enable = checkBox_bLowGrayColorOptimizationEnB.Checked;

            _extendProperty.IsStarSwipPoint = checkBox_SetConfig.Checked;

            _extendProperty.MTTime = (byte)numericUpDown_MTTime.Value;

        }

        /// <summary>
        /// 寄存器信息解析-高级模式
        /// </summary>
        private void UpdateAdvancedUI(ChipCNS7263RGBVExtendProperty extendProperty)
        {
            // Fills the four register groups from the settings' special group bytes, returning
            // early on the same null checks as the ordinary path.
            if (null == extendProperty
                || null == extendProperty.RedProperty
                || null == extendProperty.GreenProperty
                || null == extendProperty.BlueProperty)
            { return; }
            //扫描方式
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;

            //gamma数据
            byte[] spGroup1 = extendProperty.GetMySpecialGroupBytes(SpecialGrop.Special_GroupOne);
            // Each group is read through GetMySpecialGroupBytes with its own SpecialGrop value;
            // GetSeniorFromUI writes them back with the same four values in the same order.
            byte[] spGroup2 = extendProperty.GetMySpecialGroupBytes(SpecialGrop.Special_Group2);
            byte[] spGroup3 = extendProperty.GetMySpecialGroupBytes(SpecialGrop.Special_Group3);
            byte[] spGroup4 = extendProperty.GetMySpecialGroupBytes(SpecialGrop.Special_Group4);


            // Each register box is given its group's bytes to show; GetRegValue returns them after
            // editing.
            groupBox_FirstReg.UpdataRegValue(spGroup1);
            groupBox_SecondReg.UpdataRegValue(spGroup2);
            groupBox_ThreeReg.UpdataRegValue(spGroup3);
            groupBox_FourReg.UpdataRegValue(spGroup4);
        }

        /// <summary>
        /// 高级模式的筛点设置
        /// </summary>
        /// <param name="extendProperty"></param>
        private void GetSeniorFromUI(ChipCNS7263RGBVExtendProperty extendProperty)
        {
            // Reads the four register boxes back into the settings, the reverse of
            // UpdateAdvancedUI.
            if (null == extendProperty
                || null == extendProperty.RedProperty
                || null == extendProperty.GreenProperty
                || null == extendProperty.BlueProperty)
            { return; }

            byte[] spGroup1 = groupBox_FirstReg.GetRegValue();
            byte[] spGroup2 = groupBox_SecondReg.GetRegValue();
            byte[] spGroup3 = groupBox_ThreeReg.GetRegValue();
            byte[] spGroup4 = groupBox_FourReg.GetRegValue();

            // Each group is padded into a six-byte buffer. A box returning 4 bytes leaves bytes 4
            // and 5 at zero, and one returning more than 6 makes Array.Copy throw
            // ArgumentException.
            byte[] spGroupOne = new byte[6];//因为TryParse放回true会把数组清除 所以定义6个寄存器
            Array.Copy(spGroup1, spGroupOne, spGroup1.Length);

            byte[] spGroup2s = new byte[6];
            Array.Copy(spGroup2, spGroup2s, spGroup2.Length);

            byte[] spGroup3s = new byte[6];
            Array.Copy(spGroup3, spGroup3s, spGroup3.Length);

            byte[] spGroup4s = new byte[6];
            Array.Copy(spGroup4, spGroup4s, spGroup4.Length);

            // Writes back with the same SpecialGrop values used for reading, so each UI group maps
            // to the same settings group.
            extendProperty.FromMySpecialGroupBytes(SpecialGrop.Special_GroupOne, spGroupOne);
            extendProperty.FromMySpecialGroupBytes(SpecialGrop.Special_Group2, spGroup2s);
            extendProperty.FromMySpecialGroupBytes(SpecialGrop.Special_Group3, spGroup3s);
            extendProperty.FromMySpecialGroupBytes(SpecialGrop.Special_Group4, spGroup4s);

        }

        #endregion
        /// <summary>
        /// Rebuilds the three voltage lists with 8 identical entries from 0.28 + i * 0.02,
        /// formatted to two decimals: i = 0 gives "0.28" and i = 7 gives "0.42". The stored byte
        /// per channel is the index into this list. Clearing first keeps the count at 8 if this
        /// runs more than once.
        /// </summary>
        private void InitKeenPointVoltageSelectedItem()
        {
            comboBox_rKeenPointVoltage.Items.Clear();
            comboBox_gKeenPointVoltage.Items.Clear();
            comboBox_bKeenPointVoltage.Items.Clear();
            for (int i = 0; i < 8; ++i)
            {
                float temp = (float)(0.28 + i * 0.02);
                comboBox_rKeenPointVoltage.Items.Add(temp.ToString("F2"));
                comboBox_gKeenPointVoltage.Items.Add(temp.ToString("F2"));
                comboBox_bKeenPointVoltage.Items.Add(temp.ToString("F2"));
            }
        }

        #endregion
        /// <summary>
        /// Set only by the mode button, so that EnabledControl reads back the panel being left.
        /// EnabledControl clears it after that read, and the Load call leaves it false so nothing
        /// is read back at start.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// 高级模式切换按钮
        /// </summary>
        /// <param name="sender">keyboard, mouse, menu, or other object.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private void CrystalButton_expert_Click(object sender, EventArgs e)
        {
            // The flag is set, then the mode is toggled, so EnabledControl receives the new mode.
            // Going from ordinary to advanced passes true and reads back the ordinary panel.
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 启用模式
        /// </summary>
        /// <param name="enable">if set to <c>true</c> 高级模式显示高级模式的界面.</param>
        /// <param name="isInital">if set to <c>true</c> [is inital].</param>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Shows one panel and fills it from _extendProperty. panel_Expert was added to
            // Controls before panel_Normal, so after Load's move it sits in front and hides the
            // ordinary controls when visible.
            if (null == _scanBdProp || null == _extendProperty)
            { return; }

            
            string text_1stMode = string.Empty;
            if (enable) // 高级模式
            {
                // The caption from the language table is set here, but the button's TextChanged
                // handler then replaces it with _str_OrdinaryMode or _str_SeniorMode according to
                // IsAdvancedMode.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out text_1stMode))
                {
                    text_1stMode = "普通模式";
                }
                crystalButton_Advance.Text = text_1stMode;

                panel_Expert.Visible = true;
                // On a click the ordinary panel still holds the user's edits, so they are saved
                // into the settings before the advanced view is rebuilt from it; skipping this
                // would lose them.
                if (_isClick)
                {
                    GetOrdinaryFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out text_1stMode))
                {
                    text_1stMode = "高级模式";
                }
                panel_Expert.Visible = false;
                crystalButton_Advance.Text = text_1stMode;
                // The reverse case: register-box edits are read back before the ordinary panel is
                // refilled.
                if (_isClick)
                {
                    GetSeniorFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateOrdinaryUI(_extendProperty);
            }
            // Keeps the stored mode equal to the panel shown; on the click path it already holds
            // this value.
            _extendProperty.IsAdvancedMode = enable;
        }

        #region [发送数据到硬件]
        /// <summary>
        /// Records the checkbox state on both the board and the working settings. It then sends one
        /// command byte (0x05 when checked, 0x04 when cleared) to 0x20001A9, then the group-one
        /// bytes to 0x1B000000, then the 32-byte bad-point block. Group one comes from
        /// _extendProperty as last saved, without SaveDataParam, so panel edits not yet saved are
        /// not in it.
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                label_Prompt.Visible = (checkBox_SetConfig.Checked);
                // Reading ScanBdProp copies _extendProperty into the board's chip property before
                // IsStarSwipPoint is set on the returned board.
                ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
                _extendProperty.IsStarSwipPoint = checkBox_SetConfig.Checked;
                crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;

                if (checkBox_SetConfig.Checked)
                {
                    SendSynchronizeCmd(0x20001A9, new byte[] { 05 });
                }
                else
                {
                    SendSynchronizeCmd(0x20001A9, new byte[] { 04 });
                }

                byte[] data = _extendProperty.GetMySpecialGroupBytes(SyveTra.GigabitSystem.Common.SpecialGrop.Special_GroupOne);
                SendSynchronizeCmd(0x1B000000, data);

                SendBadPointData();
            }
        }

        /// <summary>
        /// 4Word发送坏点数据
        /// </summary>
        private void SendBadPointData()
        {
            // Packs sixteen 16-bit words, low byte first, in four blocks of four channels (R, G,
            // B, VRed): register 0 with bit 0x4000 set, register 3 with bit 0x80 set, register 3
            // unchanged, and register 0 with bit 0x4000 cleared. For register 0 = 0x1234, bytes
            // 0..1 are 0x34, 0x52 and bytes 24..25 are 0x34, 0x12. It expects all four channel
            // objects to be present and each RegisterArray to have at least four entries.
            byte[] data = new byte[32];

            data[0] = (byte)(_extendProperty.RedProperty.RegisterArray[0] | 0x4000);
            data[1] = (byte)((_extendProperty.RedProperty.RegisterArray[0] | 0x4000) >> 8);
            data[2] = (byte)(_extendProperty.GreenProperty.RegisterArray[0] | 0x4000);
            data[3] = (byte)((_extendProperty.GreenProperty.RegisterArray[0] | 0x4000) >> 8);
            data[4] = (byte)(_extendProperty.BlueProperty.RegisterArray[0] | 0x4000);
            data[5] = (byte)((_extendProperty.BlueProperty.RegisterArray[0] | 0x4000) >> 8);
            data[6] = (byte)(_extendProperty.VRedProperty.RegisterArray[0] | 0x4000);
            data[7] = (byte)((_extendProperty.VRedProperty.RegisterArray[0] | 0x4000) >> 8);
            data[8] = (byte)(_extendProperty.RedProperty.RegisterArray[3] | 0x80);
            data[9] = (byte)((_extendProperty.RedProperty.RegisterArray[3] | 0x80) >> 8);
            data[10] = (byte)(_extendProperty.GreenProperty.RegisterArray[3] | 0x80);
            data[11] = (byte)((_extendProperty.GreenProperty.RegisterArray[3] | 0x80) >> 8);
            data[12] = (byte)(_extendProperty.BlueProperty.RegisterArray[3] | 0x80);
            data[13] = (byte)((_extendProperty.BlueProperty.RegisterArray[3] | 0x80) >> 8);
            data[14] = (byte)(_extendProperty.VRedProperty.RegisterArray[3] | 0x80);
            data[15] = (byte)((_extendProperty.VRedProperty.RegisterArray[3] | 0x80) >> 8);
            data[16] = (byte)(_extendProperty.RedProperty.RegisterArray[3]);
            data[17] = (byte)(_extendProperty.RedProperty.RegisterArray[3] >> 8);
            data[18] = (byte)(_extendProperty.GreenProperty.RegisterArray[3]);
            data[19] = (byte)(_extendProperty.GreenProperty.RegisterArray[3] >> 8);
            data[20] = (byte)(_extendProperty.BlueProperty.RegisterArray[3]);
            data[21] = (byte)(_extendProperty.BlueProperty.RegisterArray[3] >> 8);
            data[22] = (byte)(_extendProperty.VRedProperty.RegisterArray[3]);
            data[23] = (byte)(_extendProperty.VRedProperty.RegisterArray[3] >> 8);
            data[24] = (byte)(_extendProperty.RedProperty.RegisterArray[0] & (~0x4000));
            data[25] = (byte)((_extendProperty.RedProperty.RegisterArray[0] & (~0x4000)) >> 8);
            data[26] = (byte)(_extendProperty.GreenProperty.RegisterArray[0] & (~0x4000));
            data[27] = (byte)((_extendProperty.GreenProperty.RegisterArray[0] & (~0x4000)) >> 8);
            data[28] = (byte)(_extendProperty.BlueProperty.RegisterArray[0] & (~0x4000));
            data[29] = (byte)((_extendProperty.BlueProperty.RegisterArray[0] & (~0x4000)) >> 8);
            data[30] = (byte)(_extendProperty.VRedProperty.RegisterArray[0] & (~0x4000));
            data[31] = (byte)((_extendProperty.VRedProperty.RegisterArray[0] & (~0x4000)) >> 8);
            // The whole block goes out in one write to 0x1B000300, which SendSynchronizeCmd splits
            // into 0x1B00 and 0x0300.
            SendSynchronizeCmd(0x1B000300, data);
        }


        /// <summary>
        /// Saves the controls into the settings and disables the button until the checkbox is
        /// clicked again or the ordinary panel is refreshed. The 0x02 byte to 0x100009E is sent
        /// only while the checkbox is checked.
        /// </summary>
        private void CrystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            SaveDataParam();
            crystalButton_SetConfig.Enabled = false;

            if (checkBox_SetConfig.Checked)
            {
                SendSynchronizeCmd(0x100009E, new byte[] { 02 });
            }
        }


        /// <summary>
        /// Forces the mode button caption to name the other mode: while in advanced mode it offers
        /// the ordinary one. Because it reads IsAdvancedMode, that flag must already hold the
        /// target mode when the text is set, which the click handler ensures by toggling first.
        /// </summary>
        void CrystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty.IsAdvancedMode)
            {
                crystalButton_Advance.Text = _str_OrdinaryMode;
            }
            else
            {
                crystalButton_Advance.Text = _str_SeniorMode;
            }
        }




        /// <summary>
        /// Saves the controls, then writes the full special group bytes to 0x1B000000 (skipped when
        /// GetSpecialGroupBytes returns null) and MTTime as one byte to 0x2000064. Unless the
        /// board's GammaValue is 254 or 255, it generates a gamma table using the low-effective
        /// checkbox state. That table is written to 0x05000000, 0x05000200 and 0x05000400, which
        /// are 5 &lt;&lt; 24 plus 0, 0x200 and 0x400.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            if (null == _extendProperty)
            { return; }

            SaveDataParam();
            //发送寄存器数据
            byte[] sendByteData = _extendProperty.GetSpecialGroupBytes();
            if (sendByteData != null)
                SendRegDataToHW(0x1B000000, sendByteData, "SendRegistorDataToHW");
            SendRegDataToHW(0x2000064, new byte[] { (byte)_extendProperty.MTTime }, "");
            //发送Gaama数据
            if (_scanBdProp.GammaValue != 255 && _scanBdProp.GammaValue != 254)
            {
                byte[] gammaData = GammaDealCore.GenerateGammaTable(_scanBdProp, label_GammaMode.Checked, true);
                SendRegDataToHW(5 << 24, gammaData, "");
                SendRegDataToHW(5 << 24 | 0x200, gammaData, "");
                SendRegDataToHW(5 << 24 | 0x400, gammaData, "");
                // The board's red, green and blue gamma tables are saved to the temp files named
                // by ConstValue, only on this gamma path.
                SaveGammaTableToFile(_scanBdProp.RedGammaTable, ConstValue.TEMP_GAMMA_FILE);
                SaveGammaTableToFile(_scanBdProp.GreenGammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
                SaveGammaTableToFile(_scanBdProp.BlueGammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            }
        }
        #endregion

        #region [发送同步数据到硬件]
        /// <summary>
        /// Sends one write request to the broadcast sender, port and scan-board addresses and
        /// blocks the calling thread until the completion callback fires or 5000 ms pass. The
        /// 32-bit address is split into two ushorts, so 0x20001A9 becomes 0x0200 and 0x01A9.
        /// Returns false when the proxy refuses the request or the wait times out; otherwise it
        /// returns the callback's verdict.
        /// </summary>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            bool isSuccess = false;
            // Signalled by the completion callback, which may run on another thread; isSuccess is
            // captured by the lambda and read after the wait.
            AutoResetEvent aEvent = new AutoResetEvent(false);

            var packageRequestWriteData = new PackageRequestWriteData(
                 this.SelectedPortName,//portno
                 254,                                          //sender
                 SystemAddress.SENDER_BROADCAST_ADDRESS,       //DesSender
                 1,                                            //networkport
                 SystemAddress.PORT_BROADCAST_ADDRESS,         //DesNetPort
                 SystemAddress.SCANBOARD_BROADCAST_ADDRESS,    //DestScanBrd
                 (ushort)(address >> 16), (ushort)(address), 0,//Address
                 CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,//
                 null,
                 false,//isIgnoreRespond
                 data, data.Length,
                 null,//BeginPackageRequestEventHandler,
                 (object sender, CompletePackageRequestEventArgs obj) =>
                 {
                     isSuccess = false;
                     // All three results must show success.
                     if (obj.Request.AckCode == 0 &&
                        obj.Request.CommResult == CommResults.ERR_NONE &&
                        obj.Request.PackResult == PackageResults.ok)
                     {
                         isSuccess = true;
                     }
                     // Set after isSuccess is written, so the waiting code reads the final value.
                     aEvent.Set();
                 });
            //发送数据
            if (!this.ServerProxy.SendRequestWriteData(packageRequestWriteData))
            {
                return false;
            }
            else
            {
                if (!aEvent.WaitOne(5000))
                {
                    return false;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// After an OK confirmation, resets the chip registers to defaults, restores the board's
        /// scan type, applies the board through UpdateParamer and sets MTTime to 0. It then
        /// refreshes whichever panel is visible and stores that mode. Cancel changes nothing, and
        /// nothing is sent to hardware here.
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            string text = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            DialogResult dgResult = CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                text, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            if (dgResult == DialogResult.OK)
            {
                // 还原界面参数
                _extendProperty.SetChipRegisterDefaultValue();
                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                //更新参数到界面上
                _extendProperty.UpdateParamer(_scanBdProp);
                _extendProperty.MTTime = 0;
                // The visible panel decides the mode, so the defaults appear on the panel
                // currently shown.
                if (this.panel_Expert.Visible == true)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvancedUI(_extendProperty);
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI(_extendProperty);
                }
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Designer component container for disposal; it stays null here since InitializeComponent
        /// never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class dispose the
        /// controls.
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
        /// Creates and lays out every control and wires the event handlers: Load, the mode button's
        /// Click and TextChanged, the checkbox Click, and the Set, Default and Send button clicks.
        /// The NumericUpDown Minimum and Maximum set here bound every value the settings may carry
        /// into the ordinary panel.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_MTTime = new System.Windows.Forms.NumericUpDown();
            this.label_MTTime = new System.Windows.Forms.Label();
            this.comboBox_rKeenPointVoltage = new System.Windows.Forms.ComboBox();
            this.label_BackwardCountMode = new System.Windows.Forms.Label();
            this.label_BlueChip = new System.Windows.Forms.Label();
            this.comboBox_bKeenPointVoltage = new System.Windows.Forms.ComboBox();
            this.label_LowGrayLevelOptimization = new System.Windows.Forms.Label();
            this.checkBox_RAberrationOptimizeR = new System.Windows.Forms.CheckBox();
            this.label_GreenChip = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayLevelOptimization = new System.Windows.Forms.NumericUpDown();
            this.label_KeenPointVoltage = new System.Windows.Forms.Label();
            this.comboBox_gKeenPointVoltage = new System.Windows.Forms.ComboBox();
            this.label_RedChip = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label_FirstLineOffsetCompensation = new System.Windows.Forms.Label();
            this.checkBox_bEliminateAfterLowGradeEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_gEliminateAfterLowGradeEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_rEliminateAfterLowGradeEnR = new System.Windows.Forms.CheckBox();
            this.label_blankingSetting = new System.Windows.Forms.Label();
            this.label_LowGrayColorOptimization = new System.Windows.Forms.Label();
            this.checkBox_rLowGrayColorOptimizationEnR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BEliminateAfterLowGrade = new System.Windows.Forms.NumericUpDown();
            this.checkBox_gLowGrayColorOptimizationEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_bLowGrayColorOptimizationEnB = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GEliminateAfterLowGrade = new System.Windows.Forms.NumericUpDown();
            this.checkBox_gFirstLineOffsetCompensationEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_rFirstLineOffsetCompensationEnR = new System.Windows.Forms.CheckBox();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.numericUpDown_REliminateAfterLowGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFirstLineOffsetCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFirstLineOffsetCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BFirstLineOffsetCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayColorOptimization = new System.Windows.Forms.NumericUpDown();
            this.checkBox_bFirstLineOffsetCompensationEnB = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RLowGrayColorOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayColorOptimization = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_FourReg = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.groupBox_ThreeReg = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.groupBox_SecondReg = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.groupBox_FirstReg = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.label_GammaMode = new System.Windows.Forms.CheckBox();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MTTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevelOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateAfterLowGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateAfterLowGrade)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateAfterLowGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstLineOffsetCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstLineOffsetCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstLineOffsetCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorOptimization)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.label_GammaMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_MTTime);
            this.panel_Normal.Controls.Add(this.label_MTTime);
            this.panel_Normal.Controls.Add(this.comboBox_rKeenPointVoltage);
            this.panel_Normal.Controls.Add(this.label_BackwardCountMode);
            this.panel_Normal.Controls.Add(this.label_BlueChip);
            this.panel_Normal.Controls.Add(this.comboBox_bKeenPointVoltage);
            this.panel_Normal.Controls.Add(this.label_LowGrayLevelOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_RAberrationOptimizeR);
            this.panel_Normal.Controls.Add(this.label_GreenChip);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayLevelOptimization);
            this.panel_Normal.Controls.Add(this.label_KeenPointVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_gKeenPointVoltage);
            this.panel_Normal.Controls.Add(this.label_RedChip);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_FirstLineOffsetCompensation);
            this.panel_Normal.Controls.Add(this.checkBox_bEliminateAfterLowGradeEnB);
            this.panel_Normal.Controls.Add(this.checkBox_gEliminateAfterLowGradeEnG);
            this.panel_Normal.Controls.Add(this.checkBox_rEliminateAfterLowGradeEnR);
            this.panel_Normal.Controls.Add(this.label_blankingSetting);
            this.panel_Normal.Controls.Add(this.label_LowGrayColorOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_rLowGrayColorOptimizationEnR);
            this.panel_Normal.Controls.Add(this.numericUpDown_BEliminateAfterLowGrade);
            this.panel_Normal.Controls.Add(this.checkBox_gLowGrayColorOptimizationEnG);
            this.panel_Normal.Controls.Add(this.checkBox_bLowGrayColorOptimizationEnB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GEliminateAfterLowGrade);
            this.panel_Normal.Controls.Add(this.checkBox_gFirstLineOffsetCompensationEnG);
            this.panel_Normal.Controls.Add(this.checkBox_rFirstLineOffsetCompensationEnR);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.numericUpDown_REliminateAfterLowGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RFirstLineOffsetCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GFirstLineOffsetCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BFirstLineOffsetCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayColorOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_bFirstLineOffsetCompensationEnB);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayColorOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayColorOptimization);
            this.panel_Normal.Location = new System.Drawing.Point(3, 3);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(634, 548);
            this.panel_Normal.TabIndex = 199;
            // 
            // numericUpDown_MTTime
            // 
            this.numericUpDown_MTTime.Location = new System.Drawing.Point(159, 226);
            this.numericUpDown_MTTime.Maximum = new decimal(new int[] { 80, 0, 0, 0 });
            this.numericUpDown_MTTime.Name = "numericUpDown_MTTime";
            this.numericUpDown_MTTime.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_MTTime.TabIndex = 369;
            this.numericUpDown_MTTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_MTTime
            // 
            this.label_MTTime.AutoEllipsis = true;
            this.label_MTTime.Location = new System.Drawing.Point(18, 226);
            this.label_MTTime.Name = "label_MTTime";
            this.label_MTTime.Size = new System.Drawing.Size(127, 23);
            this.label_MTTime.TabIndex = 368;
            this.label_MTTime.Text = "MT时间：";
            this.label_MTTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_rKeenPointVoltage
            // 
            this.comboBox_rKeenPointVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rKeenPointVoltage.FormattingEnabled = true;
            this.comboBox_rKeenPointVoltage.Location = new System.Drawing.Point(159, 138);
            this.comboBox_rKeenPointVoltage.Name = "comboBox_rKeenPointVoltage";
            this.comboBox_rKeenPointVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_rKeenPointVoltage.TabIndex = 367;
            // 
            // label_BackwardCountMode
            // 
            this.label_BackwardCountMode.AutoEllipsis = true;
            this.label_BackwardCountMode.Location = new System.Drawing.Point(17, 196);
            this.label_BackwardCountMode.Name = "label_BackwardCountMode";
            this.label_BackwardCountMode.Size = new System.Drawing.Size(127, 23);
            this.label_BackwardCountMode.TabIndex = 274;
            this.label_BackwardCountMode.Text = "反向计数模式：";
            this.label_BackwardCountMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlueChip
            // 
            this.label_BlueChip.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_BlueChip.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BlueChip.Location = new System.Drawing.Point(477, 6);
            this.label_BlueChip.Name = "label_BlueChip";
            this.label_BlueChip.Size = new System.Drawing.Size(69, 25);
            this.label_BlueChip.TabIndex = 212;
            this.label_BlueChip.Tag = "";
            this.label_BlueChip.Text = "B";
            this.label_BlueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_bKeenPointVoltage
            // 
            this.comboBox_bKeenPointVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_bKeenPointVoltage.FormattingEnabled = true;
            this.comboBox_bKeenPointVoltage.Location = new System.Drawing.Point(469, 138);
            this.comboBox_bKeenPointVoltage.Name = "comboBox_bKeenPointVoltage";
            this.comboBox_bKeenPointVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_bKeenPointVoltage.TabIndex = 269;
            // 
            // label_LowGrayLevelOptimization
            // 
            this.label_LowGrayLevelOptimization.AutoEllipsis = true;
            this.label_LowGrayLevelOptimization.Location = new System.Drawing.Point(17, 166);
            this.label_LowGrayLevelOptimization.Name = "label_LowGrayLevelOptimization";
            this.label_LowGrayLevelOptimization.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayLevelOptimization.TabIndex = 200;
            this.label_LowGrayLevelOptimization.Text = "低灰色阶优化：";
            this.label_LowGrayLevelOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RAberrationOptimizeR
            // 
            this.checkBox_RAberrationOptimizeR.AutoSize = true;
            this.checkBox_RAberrationOptimizeR.Location = new System.Drawing.Point(159, 200);
            this.checkBox_RAberrationOptimizeR.Name = "checkBox_RAberrationOptimizeR";
            this.checkBox_RAberrationOptimizeR.Size = new System.Drawing.Size(15, 14);
            this.checkBox_RAberrationOptimizeR.TabIndex = 272;
            this.checkBox_RAberrationOptimizeR.UseVisualStyleBackColor = true;
            // 
            // label_GreenChip
            // 
            this.label_GreenChip.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_GreenChip.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GreenChip.Location = new System.Drawing.Point(306, 6);
            this.label_GreenChip.Name = "label_GreenChip";
            this.label_GreenChip.Size = new System.Drawing.Size(73, 25);
            this.label_GreenChip.TabIndex = 211;
            this.label_GreenChip.Tag = "";
            this.label_GreenChip.Text = "G";
            this.label_GreenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_LowGrayLevelOptimization
            // 
            this.numericUpDown_LowGrayLevelOptimization.Location = new System.Drawing.Point(159, 169);
            this.numericUpDown_LowGrayLevelOptimization.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayLevelOptimization.Name = "numericUpDown_LowGrayLevelOptimization";
            this.numericUpDown_LowGrayLevelOptimization.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayLevelOptimization.TabIndex = 362;
            this.numericUpDown_LowGrayLevelOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_KeenPointVoltage
            // 
            this.label_KeenPointVoltage.AutoEllipsis = true;
            this.label_KeenPointVoltage.Location = new System.Drawing.Point(17, 136);
            this.label_KeenPointVoltage.Name = "label_KeenPointVoltage";
            this.label_KeenPointVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_KeenPointVoltage.TabIndex = 252;
            this.label_KeenPointVoltage.Text = "输出拐点电压：";
            this.label_KeenPointVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_gKeenPointVoltage
            // 
            this.comboBox_gKeenPointVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gKeenPointVoltage.FormattingEnabled = true;
            this.comboBox_gKeenPointVoltage.Location = new System.Drawing.Point(311, 138);
            this.comboBox_gKeenPointVoltage.Name = "comboBox_gKeenPointVoltage";
            this.comboBox_gKeenPointVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_gKeenPointVoltage.TabIndex = 361;
            // 
            // label_RedChip
            // 
            this.label_RedChip.BackColor = System.Drawing.Color.Red;
            this.label_RedChip.Location = new System.Drawing.Point(150, 6);
            this.label_RedChip.Name = "label_RedChip";
            this.label_RedChip.Size = new System.Drawing.Size(68, 25);
            this.label_RedChip.TabIndex = 210;
            this.label_RedChip.Tag = "";
            this.label_RedChip.Text = "R";
            this.label_RedChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(10, 376);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(605, 145);
            this.uC_ChipCurrentGain1.TabIndex = 360;
            // 
            // label_FirstLineOffsetCompensation
            // 
            this.label_FirstLineOffsetCompensation.AutoEllipsis = true;
            this.label_FirstLineOffsetCompensation.Location = new System.Drawing.Point(17, 46);
            this.label_FirstLineOffsetCompensation.Name = "label_FirstLineOffsetCompensation";
            this.label_FirstLineOffsetCompensation.Size = new System.Drawing.Size(127, 23);
            this.label_FirstLineOffsetCompensation.TabIndex = 278;
            this.label_FirstLineOffsetCompensation.Text = "首行偏暗补偿：";
            this.label_FirstLineOffsetCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_bEliminateAfterLowGradeEnB
            // 
            this.checkBox_bEliminateAfterLowGradeEnB.AutoEllipsis = true;
            this.checkBox_bEliminateAfterLowGradeEnB.Location = new System.Drawing.Point(553, 108);
            this.checkBox_bEliminateAfterLowGradeEnB.Name = "checkBox_bEliminateAfterLowGradeEnB";
            this.checkBox_bEliminateAfterLowGradeEnB.Size = new System.Drawing.Size(66, 23);
            this.checkBox_bEliminateAfterLowGradeEnB.TabIndex = 266;
            this.checkBox_bEliminateAfterLowGradeEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_gEliminateAfterLowGradeEnG
            // 
            this.checkBox_gEliminateAfterLowGradeEnG.AutoEllipsis = true;
            this.checkBox_gEliminateAfterLowGradeEnG.Location = new System.Drawing.Point(401, 108);
            this.checkBox_gEliminateAfterLowGradeEnG.Name = "checkBox_gEliminateAfterLowGradeEnG";
            this.checkBox_gEliminateAfterLowGradeEnG.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gEliminateAfterLowGradeEnG.TabIndex = 265;
            this.checkBox_gEliminateAfterLowGradeEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_rEliminateAfterLowGradeEnR
            // 
            this.checkBox_rEliminateAfterLowGradeEnR.AutoEllipsis = true;
            this.checkBox_rEliminateAfterLowGradeEnR.Location = new System.Drawing.Point(243, 108);
            this.checkBox_rEliminateAfterLowGradeEnR.Name = "checkBox_rEliminateAfterLowGradeEnR";
            this.checkBox_rEliminateAfterLowGradeEnR.Size = new System.Drawing.Size(62, 23);
            this.checkBox_rEliminateAfterLowGradeEnR.TabIndex = 222;
            this.checkBox_rEliminateAfterLowGradeEnR.UseVisualStyleBackColor = true;
            // 
            // label_blankingSetting
            // 
            this.label_blankingSetting.AutoEllipsis = true;
            this.label_blankingSetting.Location = new System.Drawing.Point(17, 106);
            this.label_blankingSetting.Name = "label_blankingSetting";
            this.label_blankingSetting.Size = new System.Drawing.Size(127, 23);
            this.label_blankingSetting.TabIndex = 225;
            this.label_blankingSetting.Text = "下鬼影消除等级：";
            this.label_blankingSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayColorOptimization
            // 
            this.label_LowGrayColorOptimization.AutoEllipsis = true;
            this.label_LowGrayColorOptimization.Location = new System.Drawing.Point(17, 76);
            this.label_LowGrayColorOptimization.Name = "label_LowGrayColorOptimization";
            this.label_LowGrayColorOptimization.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayColorOptimization.TabIndex = 292;
            this.label_LowGrayColorOptimization.Text = "低灰偏色修正：";
            this.label_LowGrayColorOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_rLowGrayColorOptimizationEnR
            // 
            this.checkBox_rLowGrayColorOptimizationEnR.AutoEllipsis = true;
            this.checkBox_rLowGrayColorOptimizationEnR.Location = new System.Drawing.Point(243, 77);
            this.checkBox_rLowGrayColorOptimizationEnR.Name = "checkBox_rLowGrayColorOptimizationEnR";
            this.checkBox_rLowGrayColorOptimizationEnR.Size = new System.Drawing.Size(64, 23);
            this.checkBox_rLowGrayColorOptimizationEnR.TabIndex = 291;
            this.checkBox_rLowGrayColorOptimizationEnR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BEliminateAfterLowGrade
            // 
            this.numericUpDown_BEliminateAfterLowGrade.Location = new System.Drawing.Point(469, 108);
            this.numericUpDown_BEliminateAfterLowGrade.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_BEliminateAfterLowGrade.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BEliminateAfterLowGrade.Name = "numericUpDown_BEliminateAfterLowGrade";
            this.numericUpDown_BEliminateAfterLowGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BEliminateAfterLowGrade.TabIndex = 360;
            this.numericUpDown_BEliminateAfterLowGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_gLowGrayColorOptimizationEnG
            // 
            this.checkBox_gLowGrayColorOptimizationEnG.AutoEllipsis = true;
            this.checkBox_gLowGrayColorOptimizationEnG.Location = new System.Drawing.Point(401, 77);
            this.checkBox_gLowGrayColorOptimizationEnG.Name = "checkBox_gLowGrayColorOptimizationEnG";
            this.checkBox_gLowGrayColorOptimizationEnG.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gLowGrayColorOptimizationEnG.TabIndex = 293;
            this.checkBox_gLowGrayColorOptimizationEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_bLowGrayColorOptimizationEnB
            // 
            this.checkBox_bLowGrayColorOptimizationEnB.AutoEllipsis = true;
            this.checkBox_bLowGrayColorOptimizationEnB.Location = new System.Drawing.Point(553, 77);
            this.checkBox_bLowGrayColorOptimizationEnB.Name = "checkBox_bLowGrayColorOptimizationEnB";
            this.checkBox_bLowGrayColorOptimizationEnB.Size = new System.Drawing.Size(67, 23);
            this.checkBox_bLowGrayColorOptimizationEnB.TabIndex = 290;
            this.checkBox_bLowGrayColorOptimizationEnB.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GEliminateAfterLowGrade
            // 
            this.numericUpDown_GEliminateAfterLowGrade.Location = new System.Drawing.Point(311, 108);
            this.numericUpDown_GEliminateAfterLowGrade.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_GEliminateAfterLowGrade.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GEliminateAfterLowGrade.Name = "numericUpDown_GEliminateAfterLowGrade";
            this.numericUpDown_GEliminateAfterLowGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GEliminateAfterLowGrade.TabIndex = 358;
            this.numericUpDown_GEliminateAfterLowGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_gFirstLineOffsetCompensationEnG
            // 
            this.checkBox_gFirstLineOffsetCompensationEnG.AutoEllipsis = true;
            this.checkBox_gFirstLineOffsetCompensationEnG.Location = new System.Drawing.Point(401, 46);
            this.checkBox_gFirstLineOffsetCompensationEnG.Name = "checkBox_gFirstLineOffsetCompensationEnG";
            this.checkBox_gFirstLineOffsetCompensationEnG.Size = new System.Drawing.Size(62, 23);
            this.checkBox_gFirstLineOffsetCompensationEnG.TabIndex = 287;
            this.checkBox_gFirstLineOffsetCompensationEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_rFirstLineOffsetCompensationEnR
            // 
            this.checkBox_rFirstLineOffsetCompensationEnR.AutoEllipsis = true;
            this.checkBox_rFirstLineOffsetCompensationEnR.Location = new System.Drawing.Point(243, 46);
            this.checkBox_rFirstLineOffsetCompensationEnR.Name = "checkBox_rFirstLineOffsetCompensationEnR";
            this.checkBox_rFirstLineOffsetCompensationEnR.Size = new System.Drawing.Size(62, 23);
            this.checkBox_rFirstLineOffsetCompensationEnR.TabIndex = 286;
            this.checkBox_rFirstLineOffsetCompensationEnR.UseVisualStyleBackColor = true;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(10, 274);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(592, 95);
            this.groupBox_SerCong.TabIndex = 350;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(278, 34);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(294, 27);
            this.label_Prompt.TabIndex = 63;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Prompt.Visible = false;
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
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(149, 34);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.CrystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(17, 39);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(118, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // numericUpDown_REliminateAfterLowGrade
            // 
            this.numericUpDown_REliminateAfterLowGrade.Location = new System.Drawing.Point(159, 108);
            this.numericUpDown_REliminateAfterLowGrade.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_REliminateAfterLowGrade.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_REliminateAfterLowGrade.Name = "numericUpDown_REliminateAfterLowGrade";
            this.numericUpDown_REliminateAfterLowGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_REliminateAfterLowGrade.TabIndex = 359;
            this.numericUpDown_REliminateAfterLowGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RFirstLineOffsetCompensation
            // 
            this.numericUpDown_RFirstLineOffsetCompensation.Location = new System.Drawing.Point(159, 46);
            this.numericUpDown_RFirstLineOffsetCompensation.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_RFirstLineOffsetCompensation.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RFirstLineOffsetCompensation.Name = "numericUpDown_RFirstLineOffsetCompensation";
            this.numericUpDown_RFirstLineOffsetCompensation.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RFirstLineOffsetCompensation.TabIndex = 353;
            this.numericUpDown_RFirstLineOffsetCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GFirstLineOffsetCompensation
            // 
            this.numericUpDown_GFirstLineOffsetCompensation.Location = new System.Drawing.Point(311, 46);
            this.numericUpDown_GFirstLineOffsetCompensation.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_GFirstLineOffsetCompensation.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GFirstLineOffsetCompensation.Name = "numericUpDown_GFirstLineOffsetCompensation";
            this.numericUpDown_GFirstLineOffsetCompensation.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GFirstLineOffsetCompensation.TabIndex = 352;
            this.numericUpDown_GFirstLineOffsetCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BFirstLineOffsetCompensation
            // 
            this.numericUpDown_BFirstLineOffsetCompensation.Location = new System.Drawing.Point(469, 46);
            this.numericUpDown_BFirstLineOffsetCompensation.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_BFirstLineOffsetCompensation.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BFirstLineOffsetCompensation.Name = "numericUpDown_BFirstLineOffsetCompensation";
            this.numericUpDown_BFirstLineOffsetCompensation.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BFirstLineOffsetCompensation.TabIndex = 354;
            this.numericUpDown_BFirstLineOffsetCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayColorOptimization
            // 
            this.numericUpDown_BLowGrayColorOptimization.Location = new System.Drawing.Point(469, 77);
            this.numericUpDown_BLowGrayColorOptimization.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_BLowGrayColorOptimization.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLowGrayColorOptimization.Name = "numericUpDown_BLowGrayColorOptimization";
            this.numericUpDown_BLowGrayColorOptimization.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowGrayColorOptimization.TabIndex = 357;
            this.numericUpDown_BLowGrayColorOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_bFirstLineOffsetCompensationEnB
            // 
            this.checkBox_bFirstLineOffsetCompensationEnB.AutoEllipsis = true;
            this.checkBox_bFirstLineOffsetCompensationEnB.Location = new System.Drawing.Point(553, 46);
            this.checkBox_bFirstLineOffsetCompensationEnB.Name = "checkBox_bFirstLineOffsetCompensationEnB";
            this.checkBox_bFirstLineOffsetCompensationEnB.Size = new System.Drawing.Size(62, 23);
            this.checkBox_bFirstLineOffsetCompensationEnB.TabIndex = 288;
            this.checkBox_bFirstLineOffsetCompensationEnB.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RLowGrayColorOptimization
            // 
            this.numericUpDown_RLowGrayColorOptimization.Location = new System.Drawing.Point(159, 77);
            this.numericUpDown_RLowGrayColorOptimization.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_RLowGrayColorOptimization.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowGrayColorOptimization.Name = "numericUpDown_RLowGrayColorOptimization";
            this.numericUpDown_RLowGrayColorOptimization.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowGrayColorOptimization.TabIndex = 356;
            this.numericUpDown_RLowGrayColorOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayColorOptimization
            // 
            this.numericUpDown_GLowGrayColorOptimization.Location = new System.Drawing.Point(311, 77);
            this.numericUpDown_GLowGrayColorOptimization.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_GLowGrayColorOptimization.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLowGrayColorOptimization.Name = "numericUpDown_GLowGrayColorOptimization";
            this.numericUpDown_GLowGrayColorOptimization.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowGrayColorOptimization.TabIndex = 355;
            this.numericUpDown_GLowGrayColorOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(411, 558);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(79, 28);
            this.crystalButton_DefaultCurrent.TabIndex = 37;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.tableLayoutPanel2);
            this.panel_Expert.Location = new System.Drawing.Point(643, 3);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(634, 548);
            this.panel_Expert.TabIndex = 202;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox_FourReg, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_ThreeReg, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_SecondReg, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_FirstReg, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(628, 539);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox_FourReg
            // 
            this.groupBox_FourReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_FourReg.Location = new System.Drawing.Point(317, 272);
            this.groupBox_FourReg.Name = "groupBox_FourReg";
            this.groupBox_FourReg.RegName = "第四组寄存器";
            this.groupBox_FourReg.Size = new System.Drawing.Size(308, 264);
            this.groupBox_FourReg.TabIndex = 3;
            // 
            // groupBox_ThreeReg
            // 
            this.groupBox_ThreeReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ThreeReg.Location = new System.Drawing.Point(3, 272);
            this.groupBox_ThreeReg.Name = "groupBox_ThreeReg";
            this.groupBox_ThreeReg.RegName = "第三组寄存器";
            this.groupBox_ThreeReg.Size = new System.Drawing.Size(308, 264);
            this.groupBox_ThreeReg.TabIndex = 2;
            // 
            // groupBox_SecondReg
            // 
            this.groupBox_SecondReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_SecondReg.Location = new System.Drawing.Point(317, 3);
            this.groupBox_SecondReg.Name = "groupBox_SecondReg";
            this.groupBox_SecondReg.RegName = "第二组寄存器";
            this.groupBox_SecondReg.Size = new System.Drawing.Size(308, 263);
            this.groupBox_SecondReg.TabIndex = 1;
            // 
            // groupBox_FirstReg
            // 
            this.groupBox_FirstReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_FirstReg.Location = new System.Drawing.Point(3, 3);
            this.groupBox_FirstReg.Name = "groupBox_FirstReg";
            this.groupBox_FirstReg.RegName = "第一组寄存器";
            this.groupBox_FirstReg.Size = new System.Drawing.Size(308, 263);
            this.groupBox_FirstReg.TabIndex = 0;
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(22, 558);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(91, 28);
            this.crystalButton_Advance.TabIndex = 200;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.CrystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.CrystalButton_expert_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(519, 558);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(86, 28);
            this.crystalButton_Send.TabIndex = 201;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_GammaMode
            // 
            this.label_GammaMode.AutoEllipsis = true;
            this.label_GammaMode.Location = new System.Drawing.Point(299, 226);
            this.label_GammaMode.Name = "label_GammaMode";
            this.label_GammaMode.Size = new System.Drawing.Size(126, 25);
            this.label_GammaMode.TabIndex = 628;
            this.label_GammaMode.Text = "低有效Gamma模式";
            this.label_GammaMode.UseVisualStyleBackColor = true;
            // 
            // UC_CNS7263Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefaultCurrent);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_CNS7263Extend";
            this.Size = new System.Drawing.Size(1285, 593);
            this.Load += new System.EventHandler(this.UC_CNS7263Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MTTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayLevelOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateAfterLowGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateAfterLowGrade)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateAfterLowGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstLineOffsetCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstLineOffsetCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstLineOffsetCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorOptimization)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds all ordinary-mode controls; it is never hidden, only covered by panel_Expert.
        /// </summary>
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.CheckBox checkBox_rLowGrayColorOptimizationEnR;
        private System.Windows.Forms.CheckBox checkBox_gLowGrayColorOptimizationEnG;
        private System.Windows.Forms.CheckBox checkBox_bLowGrayColorOptimizationEnB;
        private System.Windows.Forms.CheckBox checkBox_bFirstLineOffsetCompensationEnB;
        private System.Windows.Forms.CheckBox checkBox_gFirstLineOffsetCompensationEnG;
        private System.Windows.Forms.CheckBox checkBox_rFirstLineOffsetCompensationEnR;
        private System.Windows.Forms.ComboBox comboBox_bKeenPointVoltage;
        private System.Windows.Forms.CheckBox checkBox_bEliminateAfterLowGradeEnB;
        private System.Windows.Forms.CheckBox checkBox_gEliminateAfterLowGradeEnG;
        private System.Windows.Forms.CheckBox checkBox_rEliminateAfterLowGradeEnR;
        private System.Windows.Forms.CheckBox checkBox_RAberrationOptimizeR;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        /// <summary>
        /// Holds the four register groups; its Visible flag, set by EnabledControl, decides which
        /// mode is on screen and which panel the default-value handler refreshes.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        /// <summary>
        /// Its Checked state is the bad-point enable flag, stored as IsStarSwipPoint and
        /// controlling crystalButton_SetConfig and label_Prompt.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.Label label_BlueChip;
        private System.Windows.Forms.Label label_GreenChip;
        private System.Windows.Forms.Label label_RedChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstLineOffsetCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstLineOffsetCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstLineOffsetCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayColorOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayColorOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayColorOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateAfterLowGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateAfterLowGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateAfterLowGrade;
        private System.Windows.Forms.ComboBox comboBox_gKeenPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayLevelOptimization;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// The four register boxes map, in the order First, Second, Three, Four, to
        /// Special_GroupOne, Special_Group2, Special_Group3 and Special_Group4.
        /// </summary>
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg groupBox_FourReg;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg groupBox_ThreeReg;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg groupBox_SecondReg;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg groupBox_FirstReg;
        private System.Windows.Forms.Label label_FirstLineOffsetCompensation;
        private System.Windows.Forms.Label label_BackwardCountMode;
        private System.Windows.Forms.Label label_LowGrayColorOptimization;
        private System.Windows.Forms.Label label_blankingSetting;
        private System.Windows.Forms.Label label_KeenPointVoltage;
        private System.Windows.Forms.Label label_LowGrayLevelOptimization;
        /// <summary>
        /// Edits the red, green and blue current gains as Int32 values, using the step info set in
        /// InitCurrentGain.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        /// <summary>
        /// The three voltage lists hold the 8 entries built by InitKeenPointVoltageSelectedItem;
        /// their SelectedIndex is the stored per-channel value.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_rKeenPointVoltage;
        /// <summary>
        /// Bounded to 0..80 by the designer and sent as a single byte by the Send button.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_MTTime;
        private System.Windows.Forms.Label label_MTTime;
        /// <summary>
        /// A CheckBox despite its name; its Checked state mirrors the board's IsSetLowEffectGamma
        /// and is passed to GenerateGammaTable.
        /// </summary>
        private System.Windows.Forms.CheckBox label_GammaMode;

        #endregion
    }
}
