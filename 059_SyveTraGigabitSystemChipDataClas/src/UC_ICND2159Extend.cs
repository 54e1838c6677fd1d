/*
 * Edits, stores and writes the extended register settings of the ICND2159 chip. One cloned chip
 * property object, _extendProperty, sits between two views. The normal panel offers per-color
 * combo boxes, numeric boxes, check boxes and gain controls. The expert panel holds four raw
 * register-group editors. Switching views, saving or sending first copies the visible view into
 * the property object. Each register group is then written with SendSynchronizeCmd, which blocks
 * until the device answers. The bad-pixel removal path sends a fixed series of register writes,
 * each with its own address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Model.ScanControlModel;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Control.Button;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_ICND2159Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Set only by the expert/normal toggle button, so UpDataMode copies the values of the view
        /// being left only when the user switched views, not during Load.
        /// </summary>
        bool _isClick = false;
        /// <summary>
        /// True while UpDataMode sets the toggle button's text, so crystalButton_expert_TextChanged
        /// does not rewrite that text as it changes.
        /// </summary>
        bool _isInitUI = false;
        /// <summary>
        /// Working copy of the chip registers. Both views read it and write it back, and the send
        /// methods serialize it. Several methods return early if it is null.
        /// </summary>
        ChipICND2159RGBVExtendProperty _extendProperty;
        /// <summary>
        /// Scan board settings supplied through ScanBdProp; scan type and SubFields are copied from
        /// it into the chip property before every save or send.
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();
        /// <summary>
        /// The getter copies the working chip property back into the scan board object before
        /// returning it. The setter clones the incoming chip property so that edits here stay apart
        /// from the caller's object.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // The `as` cast yields null when the scan board holds a different chip property
                // type; CopyTo receives that value as it is.
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipICND2159RGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a chip property of the ICND2159 extended type replaces _extendProperty and
                // the gamma table; any other value still replaces _scanBoardProperty.
                if (value.ChipPropey is ChipICND2159RGBVExtendProperty)
                {
                    ChipICND2159RGBVExtendProperty property = value.ChipPropey as ChipICND2159RGBVExtendProperty;
                    // Clone means edits in this control reach the scan board only through the
                    // getter's CopyTo, not by sharing one object.
                    _extendProperty = property.Clone() as ChipICND2159RGBVExtendProperty;
                    // Only the red gamma table is taken, and SendGammaTable writes this one table
                    // for all three colors.
                    _gammaTable = value.RedGammaTable;
                }
                // Stored for every value, including one whose chip property is of another type.
                _scanBoardProperty = value;
            }
        }

        /// <summary>
        /// Starts as a 512-byte array and is replaced by the scan board's red gamma table when
        /// ScanBdProp is set.
        /// </summary>
        byte[] _gammaTable = new byte[512];
        public UC_ICND2159Extend()
        {
            InitializeComponent();

            // The chip type is set after InitializeComponent, once all designer controls exist.
            this.ChipType = ChipType.Chip_ICND2159;
        }

        /// <summary>
        /// Brings _extendProperty up to date with the view named by IsAdvancedMode. SendRegData,
        /// SendErrGain and EnableErrGain all call it before they serialize any register group.
        /// </summary>
        public override void SaveDataParam()
        {
            // The stored mode flag, not the visible panel, picks which view's controls are read.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }

            //寄存器属性，和普通模式都要配置
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            // The cast keeps only the low byte; for example, a SubFields of 260 would be stored as
            // 4.
            _extendProperty.PartNumRef = (byte)_scanBoardProperty.SubFields;
        }

        /// <summary>
        /// Set-up order matters here: InitialUC must fill the combo items before UpdateOrdinaryUI
        /// selects entries by value. Both views are filled so either can be shown at once.
        /// UpDataMode then shows the saved mode, with _isClick false so no view's data is copied.
        /// </summary>
        private void UC_ICND2159Extend_Load(object sender, EventArgs e)
        {
            this.UpdateLanguage();
            Translate();
            InitialUC();
            UpdateAdvanceUC();   //高级模式界面
            UpdateOrdinaryUI();  //普通模式更新界面
            InitCurrentGain();
            UpDataMode(_extendProperty.IsAdvancedMode);
            // In the designer the expert panel sits to the right of the normal panel. Moving it
            // onto the same spot and cutting the width to 666 makes the two panels share one area,
            // and UpDataMode toggles which one is visible.
            panel_expert.Location = panel_Normal.Location;
            this.Size = new Size(666, this.Size.Height);
        }

        /// <summary>
        /// Passes the language settings to the four register editors and renames them from
        /// StrRegList, which must hold at least four entries.
        /// </summary>
        private void Translate()
        {

            this.uC_ChipExtendRegFirst.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegSecond.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegThird.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);
            this.uC_ChipExtendRegFourth.UpdateLanguage(this.LanguageFileName, this.ProxyLangName);

            // The names follow the order of the four register groups: first, second, third,
            // fourth.
            this.uC_ChipExtendRegFirst.RegName = StrRegList[0];
            this.uC_ChipExtendRegSecond.RegName = StrRegList[1];
            this.uC_ChipExtendRegThird.RegName = StrRegList[2];
            this.uC_ChipExtendRegFourth.RegName = StrRegList[3];
        }

        /// <summary>
        /// 高级模式 普通模式 选择
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Must be set before UpDataMode so that it copies the current view's values into the
            // property before showing the other view.
            _isClick = true;
            // Flips the stored mode; UpDataMode then saves the new mode into IsAdvancedMode.
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// When the text changes outside UpDataMode, for instance after a language update, the text
        /// is reset to the localized label for the other mode. While the expert panel shows, the
        /// button offers normal mode, and the reverse.
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            if (!_isInitUI)
            {
                // Starting value only; the language lookup in either branch overwrites it, or a
                // fallback literal is used.
                string strText = "高级模式";
                if (panel_expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strText))
                    {
                        strText = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strText))
                    {
                        strText = "高级模式";
                    }
                }

                // Setting Text fires this handler again, but the same text is set, so a further
                // change event should not occur.
                this.crystalButton_expert.Text = strText;
            }
        }

        /// <summary>
        /// 默认设置按钮，将界面上参数置为默认值
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Reset happens in the property object first. Only the view on screen is refreshed
            // from it; the hidden view keeps its old controls until the next switch or load.
            _extendProperty.SetChipRegisterDefaultValue();

            //寄存器属性，和普通模式都要配置
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            // The default values do not include scan type and SubFields, so they are copied again
            // from the scan board.
            _extendProperty.PartNumRef = (byte)_scanBoardProperty.SubFields;
            // IsAdvancedMode is set from the visible panel so that a later SaveDataParam reads the
            // same view that was just refreshed.
            if (panel_expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUC();   //高级模式界面
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();  //普通模式更新界面
            }

        }

        /// <summary>
        /// 发送按钮，将界面上的最新设置反映到屏控制器上
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Saves the current view into the property, then writes all four register groups.
            SendRegData();
        }

        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 去除坏点
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // SendErrGain runs on the UI thread and waits on each device reply, so the group and
            // button are disabled for its whole run to block repeat clicks.
            groupBox_SerCong.Enabled = false;
            this.crystalButton_SetConfig.Enabled = false;
            SendErrGain();
            // Runs after SendErrGain returns, whether it ended with success, a warning or its
            // early return for an unchecked box.
            this.crystalButton_SetConfig.Enabled = true;
            groupBox_SerCong.Enabled = true;
        }


        /// <summary>
        /// A click on the enable box at once sends register group one, which carries the new
        /// IsRemoveBad flag.
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            _extendProperty.IsRemoveBad = checkBox_SetConfig.Checked;
            // EnableErrGain calls SaveDataParam first, so the rest of the current view is copied
            // and written along with this flag.
            EnableErrGain();
        }

        /// <summary>
        /// 去除坏点增强使能
        /// </summary>
        private void checkBox_EnableEnhancedMode_CheckedChanged(object sender, EventArgs e)
        {
            // A chained assignment: the custom gain control, the preset button and the preset
            // panel are all enabled exactly when the box is checked.
            uC_ChipCurrentGain2.Enabled = this.crystalButton_custom.Enabled = this.panel_EnhancedMode.Enabled = this.checkBox_EnableEnhancedMode.Checked;
            // This flag is stored now, but it reaches the device only when a send method
            // serializes the property.
            _extendProperty.IsRemoveBadEnhancedMode = this.checkBox_EnableEnhancedMode.Checked;
        }
        /// <summary>
        /// 预设模式
        /// </summary>
        private void crystalButton_custom_Click(object sender, EventArgs e)
        {
            // Shows the four preset buttons. SendErrGain reads uC_ChipCurrentGain2.Visible to
            // choose between preset and custom gains.
            this.uC_ChipCurrentGain2.Visible = false;
            this.panel_EnhancedMode.Visible = true;
        }
        /// <summary>
        /// 自定义模式
        /// </summary>
        private void crystalButton_Switch_Click(object sender, EventArgs e)
        {
            // Shows the custom gain control in place of the presets. SendErrGain then takes r, g
            // and b from this control.
            this.uC_ChipCurrentGain2.Visible = true;
            this.panel_EnhancedMode.Visible = false;
        }
        /// <summary>
        /// The four preset handlers store grade 0 to 3 and press the matching button.
        /// GetEnhancedType and GetEnhancedMode later read the pressed button, not the stored grade.
        /// </summary>
        private void crystalButton_EnhancedMode1_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedModeGrade = 0;
            EnhancedModeSingleRidge(0);
        }

        private void crystalButton_EnhancedMode2_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedModeGrade = 1;
            EnhancedModeSingleRidge(1);
        }

        private void crystalButton_EnhancedMode3_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedModeGrade = 2;
            EnhancedModeSingleRidge(2);
        }

        private void crystalButton_EnhancedMode4_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedModeGrade = 3;
            EnhancedModeSingleRidge(3);
        }
        #region 私有方法

        /// <summary>
        /// 更新当前增益
        /// </summary>
        private void InitCurrentGain()
        {
            // Returns without touching either gain control when no chip property has been set.
            if (null == this._extendProperty)
            {
                return;
            }
            // The step information is set before SetCurrentGain, and the same information goes to
            // both gain controls.
            uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;

            this.uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);
            this.uC_ChipCurrentGain2.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            // The custom enhanced-mode gain control always starts at 255 for each color, whatever
            // is stored in the property.
            uC_ChipCurrentGain2.SetCurrentGain(255, 255, 255);
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitialUC()
        {
            #region 第一扫偏暗复选框初始化
            // Items are cleared first, so a repeat call does not add duplicates.
            this.comboBox_rFirstLineSlantsDarkOptimization.Items.Clear();
            this.comboBox_gFirstLineSlantsDarkOptimization.Items.Clear();
            this.comboBox_bFirstLineSlantsDarkOptimization.Items.Clear();
            // Adds the texts "1" to "4". GetDataFromOrdinary stores SelectedIndex, so the text "1"
            // is saved as 0 and "4" as 3.
            for (int i = 0; i < 4; i++)
            {
                int index = i + 1;
                this.comboBox_rFirstLineSlantsDarkOptimization.Items.Add(index.ToString());
                this.comboBox_gFirstLineSlantsDarkOptimization.Items.Add(index.ToString());
                this.comboBox_bFirstLineSlantsDarkOptimization.Items.Add(index.ToString());
            }
            #endregion
            #region 颜色调整复选框初始化
            this.comboBox_RColorAdjust.Items.Clear();
            this.comboBox_GColorAdjust.Items.Clear();
            this.comboBox_BColorAdjust.Items.Clear();
            // Adds the texts "1" to "16", stored by index as 0 to 15; for example, choosing "9"
            // saves 8.
            for (int i = 0; i < 16; i++)
            {
                int index = i + 1;
                this.comboBox_RColorAdjust.Items.Add(index.ToString());
                this.comboBox_GColorAdjust.Items.Add(index.ToString());
                this.comboBox_BColorAdjust.Items.Add(index.ToString());
            }
            #endregion
        }
        /// <summary>
        /// 普通模式和高级模式切换
        /// </summary>
        /// <param name="enable">true为高级模式</param>
        private void UpDataMode(bool enable)
        {
            // Keeps crystalButton_expert_TextChanged from rewriting the text while this method
            // sets it.
            _isInitUI = true;
            string strText = "";
            if (enable)
            {
                panel_expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out strText))
                {
                    strText = "普通模式";
                }
                this.crystalButton_expert.Text = strText;
                // On a user switch, the normal view's edits are copied into the property before
                // UpdateAdvanceUC, so the register editors show them.
                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                // Runs on every call, so Load also fills the register editors from the stored
                // property.
                UpdateAdvanceUC();   //高级模式界面
            }
            else
            {
                panel_expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out strText))
                {
                    strText = "高级模式";
                }
                this.crystalButton_expert.Text = strText;
                if (_isClick)
                {
                    // The reverse case: register editor values are copied into the property before
                    // the normal controls are refilled from it.
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();  //普通模式更新界面
            }
            // Set after the copy above, because SaveDataParam reads the view this flag names.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }
        /// <summary>
        /// 显示高级模式界面
        /// </summary>
        private void UpdateAdvanceUC()
        {
            // All four color-property pieces must exist; otherwise the editors keep their current
            // contents.
            if (null == this._extendProperty
                || null == this._extendProperty.RedProperty
                || null == this._extendProperty.GreenProperty
                || null == this._extendProperty.BlueProperty) return;

            // Scan type and SubFields are refreshed first so the serialized register groups carry
            // the current scan board values.
            _extendProperty.ScanType = (byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.PartNumRef = (byte)_scanBoardProperty.SubFields;

            byte[] bytesG1 = this._extendProperty.GetFirstGroupBytes();
            byte[] bytesG2 = this._extendProperty.GetSecondGroupBytes();
            byte[] bytesG3 = this._extendProperty.GetThirdGroupBytes();
            byte[] bytesG4 = this._extendProperty.GetFourthGroupBytes();

            uC_ChipExtendRegFirst.UpdataRegValue(bytesG1);
            uC_ChipExtendRegSecond.UpdataRegValue(bytesG2);
            uC_ChipExtendRegThird.UpdataRegValue(bytesG3);
            uC_ChipExtendRegFourth.UpdataRegValue(bytesG4);
        }
        /// <summary>
        /// 从高级模式界面获取数据
        /// </summary>
        private void GetDataFromAdvance()
        {
            // Same guard as UpdateAdvanceUC: if any piece is missing, nothing is copied from the
            // editors.
            if (null == this._extendProperty
                || null == this._extendProperty.RedProperty
                || null == this._extendProperty.GreenProperty
                || null == this._extendProperty.BlueProperty)
            {
                return;
            }

            byte[] bytesG1 = this.uC_ChipExtendRegFirst.GetRegValue();
            byte[] bytesG2 = this.uC_ChipExtendRegSecond.GetRegValue();
            byte[] bytesG3 = this.uC_ChipExtendRegThird.GetRegValue();
            byte[] bytesG4 = this.uC_ChipExtendRegFourth.GetRegValue();

            // Groups one and two are rebuilt in 8-byte buffers. Array.Copy throws if an editor
            // returns more than eight bytes.
            byte[] bytesG5 = new byte[8];
            byte[] bytesG6 = new byte[8];
            Array.Copy(bytesG1, bytesG5, bytesG1.Length);
            // Byte 6 of group one becomes 1 while the expert panel shows; otherwise it keeps the
            // value copied from the editor.
            if (this.panel_expert.Visible)
            {
                bytesG5[6] = 0x01;
            }

            // Byte 7 of group one is always replaced by the pressed preset button's index, 0 to 3,
            // whatever the editor held.
            bytesG5[7] = GetEnhancedType();

            Array.Copy(bytesG2, bytesG6, bytesG2.Length);
            // Byte 6 of group two becomes 1 when the enhanced-mode box is checked; otherwise the
            // editor's byte stays.
            if (this.checkBox_EnableEnhancedMode.Checked)
            {
                bytesG6[6] = 0x01;
            }
            // Groups three and four go back unchanged; only groups one and two get the extra flag
            // bytes.
            _extendProperty.FromFirstGroupBytes(bytesG5);
            _extendProperty.FromSecondGroupBytes(bytesG6);
            _extendProperty.FromThirdGroupBytes(bytesG3);
            _extendProperty.FromFourthGroupBytes(bytesG4);
        }
        /// <summary>
        /// 更新普通模式界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // No null check here: the property and its red, green and blue parts must exist before
            // this runs.
            SetComBoxControlValue(this.comboBox_rFirstLineSlantsDarkOptimization, _extendProperty.RedProperty.FirstLineSlantsDarkOpt);
            SetComBoxControlValue(this.comboBox_gFirstLineSlantsDarkOptimization, _extendProperty.GreenProperty.FirstLineSlantsDarkOpt);
            SetComBoxControlValue(this.comboBox_bFirstLineSlantsDarkOptimization, _extendProperty.BlueProperty.FirstLineSlantsDarkOpt);

            // These boxes allow 0 to 3, and the ghost-level boxes below allow 0 to 31.
            SetNumericUpDownControlValue(this.numericUpDown_RLowAshPitsImprove, _extendProperty.RedProperty.LowAshPitsImprove);
            SetNumericUpDownControlValue(this.numericUpDown_gLowAshPitsImprove, _extendProperty.GreenProperty.LowAshPitsImprove);
            SetNumericUpDownControlValue(this.numericUpDown_BLowAshPitsImprove, _extendProperty.BlueProperty.LowAshPitsImprove);

            SetNumericUpDownControlValue(this.numericUpDown_RUnderEliminateGhost, _extendProperty.RedProperty.LowGrayAdjustGrade);
            SetNumericUpDownControlValue(this.numericUpDown_GUnderEliminateGhost, _extendProperty.GreenProperty.LowGrayAdjustGrade);
            SetNumericUpDownControlValue(this.numericUpDown_BUnderEliminateGhost, _extendProperty.BlueProperty.LowGrayAdjustGrade);

            this.checkBox_redLGC1.Checked = this._extendProperty.RedProperty.IsLowGrayAdjust;
            this.checkBox_greenLGC1.Checked = this._extendProperty.GreenProperty.IsLowGrayAdjust;
            this.checkBox_blueLGC1.Checked = this._extendProperty.BlueProperty.IsLowGrayAdjust;

            this.checkBox_rIsElimateShadow.Checked = this._extendProperty.RedProperty.IsElimateShadow;
            this.checkBox_gIsElimateShadow.Checked = this._extendProperty.GreenProperty.IsElimateShadow;
            this.checkBox_bIsElimateShadow.Checked = this._extendProperty.BlueProperty.IsElimateShadow;

            // The combo index equals the stored grade, matching the 1-to-16 item list that
            // InitialUC builds.
            SetComBoxControlValue(this.comboBox_RColorAdjust, _extendProperty.RedProperty.LowGrayCompensateGrade);
            SetComBoxControlValue(this.comboBox_GColorAdjust, _extendProperty.GreenProperty.LowGrayCompensateGrade);
            SetComBoxControlValue(this.comboBox_BColorAdjust, _extendProperty.BlueProperty.LowGrayCompensateGrade);

            this.checkBox_redLGC2.Checked = this._extendProperty.RedProperty.IsLowGrayCompensate;
            this.checkBox_greenLGC2.Checked = this._extendProperty.GreenProperty.IsLowGrayCompensate;
            this.checkBox_blueLGC2.Checked = this._extendProperty.BlueProperty.IsLowGrayCompensate;

            this.checkBox_RAberrationOptimize.Checked = this._extendProperty.RedProperty.IsAberrationOptimize;
            this.checkBox_GAberrationOptimize.Checked = this._extendProperty.GreenProperty.IsAberrationOptimize;
            this.checkBox_BAberrationOptimize.Checked = this._extendProperty.BlueProperty.IsAberrationOptimize;

            // Only the normal gain control is refilled here; the custom enhanced control keeps the
            // values that InitCurrentGain set.
            uC_ChipCurrentGain1.SetCurrentGain(this._extendProperty.RedGain, this._extendProperty.GreenGain, this._extendProperty.BlueGain);

            // Setting Checked in code does not raise the Click event, so this does not call
            // EnableErrGain. It does raise CheckedChanged on the enhanced box below.
            this.checkBox_SetConfig.Checked = this._extendProperty.IsRemoveBad;
            this.checkBox_EnableEnhancedMode.Checked = this._extendProperty.IsRemoveBadEnhancedMode;

            // Repeats the enable rule of checkBox_EnableEnhancedMode_CheckedChanged, in case
            // Checked did not change and that handler did not run.
            this.uC_ChipCurrentGain2.Enabled = this.crystalButton_custom.Enabled = this.panel_EnhancedMode.Enabled = this._extendProperty.IsRemoveBadEnhancedMode;

            // Presses the saved preset button, so GetEnhancedType reports it even before the user
            // clicks a preset.
            EnhancedModeSingleRidge(this._extendProperty.EnhancedModeGrade);
        }

        /// <summary>
        /// Copies every normal-view control into the color properties. Combo boxes are saved as
        /// SelectedIndex, so when nothing is selected the (byte) cast of -1 stores 255.
        /// </summary>
        private void GetDataFromOrdinary()
        {

            this._extendProperty.RedProperty.FirstLineSlantsDarkOpt = (byte)this.comboBox_rFirstLineSlantsDarkOptimization.SelectedIndex;
            this._extendProperty.GreenProperty.FirstLineSlantsDarkOpt = (byte)this.comboBox_gFirstLineSlantsDarkOptimization.SelectedIndex;
            this._extendProperty.BlueProperty.FirstLineSlantsDarkOpt = (byte)this.comboBox_bFirstLineSlantsDarkOptimization.SelectedIndex;

            // The decimal values are cast to byte. The designer caps these at 3 and the ghost
            // boxes at 31, so no value is cut.
            this._extendProperty.RedProperty.LowAshPitsImprove = (byte)this.numericUpDown_RLowAshPitsImprove.Value;
            this._extendProperty.GreenProperty.LowAshPitsImprove = (byte)this.numericUpDown_gLowAshPitsImprove.Value;
            this._extendProperty.BlueProperty.LowAshPitsImprove = (byte)this.numericUpDown_BLowAshPitsImprove.Value;

            this._extendProperty.RedProperty.LowGrayAdjustGrade = (byte)numericUpDown_RUnderEliminateGhost.Value;
            this._extendProperty.GreenProperty.LowGrayAdjustGrade = (byte)numericUpDown_GUnderEliminateGhost.Value;
            this._extendProperty.BlueProperty.LowGrayAdjustGrade = (byte)numericUpDown_BUnderEliminateGhost.Value;

            this._extendProperty.RedProperty.IsLowGrayAdjust = this.checkBox_redLGC1.Checked;
            this._extendProperty.GreenProperty.IsLowGrayAdjust = this.checkBox_greenLGC1.Checked;
            this._extendProperty.BlueProperty.IsLowGrayAdjust = this.checkBox_blueLGC1.Checked;

            this._extendProperty.RedProperty.IsElimateShadow = checkBox_rIsElimateShadow.Checked;
            this._extendProperty.GreenProperty.IsElimateShadow = checkBox_gIsElimateShadow.Checked;
            this._extendProperty.BlueProperty.IsElimateShadow = checkBox_bIsElimateShadow.Checked;

            this._extendProperty.RedProperty.LowGrayCompensateGrade = (byte)this.comboBox_RColorAdjust.SelectedIndex;
            this._extendProperty.GreenProperty.LowGrayCompensateGrade = (byte)this.comboBox_GColorAdjust.SelectedIndex;
            this._extendProperty.BlueProperty.LowGrayCompensateGrade = (byte)this.comboBox_BColorAdjust.SelectedIndex;

            this._extendProperty.RedProperty.IsLowGrayCompensate = this.checkBox_redLGC2.Checked;
            this._extendProperty.GreenProperty.IsLowGrayCompensate = this.checkBox_greenLGC2.Checked;
            this._extendProperty.BlueProperty.IsLowGrayCompensate = this.checkBox_blueLGC2.Checked;

            this._extendProperty.RedProperty.IsAberrationOptimize = this.checkBox_RAberrationOptimize.Checked;
            this._extendProperty.GreenProperty.IsAberrationOptimize = this.checkBox_GAberrationOptimize.Checked;
            this._extendProperty.BlueProperty.IsAberrationOptimize = this.checkBox_BAberrationOptimize.Checked;

            //红增益 绿增益 蓝增益

            int extN, extN1, extN2;
            // The three gain values come back through out parameters, in red, green, blue order.
            uC_ChipCurrentGain1.GetCurrentGain(out extN, out extN1, out extN2);
            this._extendProperty.RedGain = extN;
            this._extendProperty.GreenGain = extN1;
            this._extendProperty.BlueGain = extN2;
        }

        /// <summary>
        /// Sets all four preset buttons raised, then sets the one for the level to sunken. A level
        /// outside 0 to 3 leaves all four raised.
        /// </summary>
        private void EnhancedModeSingleRidge(byte EnhancedModeLevel)
        {
            this.crystalButton_EnhancedMode1.ButtonBorderStyle = ButtonBorderStyleType.Raised;
            this.crystalButton_EnhancedMode2.ButtonBorderStyle = ButtonBorderStyleType.Raised;
            this.crystalButton_EnhancedMode3.ButtonBorderStyle = ButtonBorderStyleType.Raised;
            this.crystalButton_EnhancedMode4.ButtonBorderStyle = ButtonBorderStyleType.Raised;

            // With no button sunken, GetEnhancedType falls through to 0x03 and GetEnhancedMode to
            // 0x00e5, the same as button four.
            switch (EnhancedModeLevel)
            {
                case 0: this.crystalButton_EnhancedMode1.ButtonBorderStyle = ButtonBorderStyleType.Below; break;
                case 1: this.crystalButton_EnhancedMode2.ButtonBorderStyle = ButtonBorderStyleType.Below; break;
                case 2: this.crystalButton_EnhancedMode3.ButtonBorderStyle = ButtonBorderStyleType.Below; break;
                case 3: this.crystalButton_EnhancedMode4.ButtonBorderStyle = ButtonBorderStyleType.Below; break;
            }
        }
        /// <summary>
        /// Maps the sunken preset button to the fixed gain value SendErrGain uses for all three
        /// colors when the presets are shown. For example, a sunken button three gives 0x00cc,
        /// which is 204.
        /// </summary>
        private ushort GetEnhancedMode()
        {
            if (crystalButton_EnhancedMode1.ButtonBorderStyle == ButtonBorderStyleType.Below)
            {
                return 0x0065;
            }
            if (crystalButton_EnhancedMode2.ButtonBorderStyle == ButtonBorderStyleType.Below)
            {
                return 0x008b;
            }
            if (crystalButton_EnhancedMode3.ButtonBorderStyle == ButtonBorderStyleType.Below)
            {
                return 0x00cc;
            }
            // Reached for button four and also when no button is sunken.
            return 0x00e5;
        }

        /// <summary>
        /// Returns the index, 0 to 3, of the sunken preset button. GetDataFromAdvance stores it in
        /// byte 7 of group one.
        /// </summary>
        private byte GetEnhancedType()
        {
            if (crystalButton_EnhancedMode1.ButtonBorderStyle == ButtonBorderStyleType.Below)
            {
                return 0x00;
            }
            if (crystalButton_EnhancedMode2.ButtonBorderStyle == ButtonBorderStyleType.Below)
            {
                return 0x01;
            }
            if (crystalButton_EnhancedMode3.ButtonBorderStyle == ButtonBorderStyleType.Below)
            {
                return 0x02;
            }
            // As with GetEnhancedMode, the fallback covers both button four and the case where no
            // button is sunken.
            return 0x03;
        }

        /// <summary>
        /// 将gammatable文件发送到显示屏
        /// </summary>
        private void SendGammaTable()
        {
            // Returns without writing files or sending requests when the table is null or empty.
            if (_gammaTable == null || _gammaTable.Length == 0) return;

            //保存成gamma文件，将伽玛数据发送到屏控制器
            this.SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            // The same table goes into the red, green and blue temporary files, so all three
            // colors get identical data.
            this.SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            this.SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);

            // Each request is addressed to the broadcast sender, port and scan board. It names the
            // temporary file written above, so the files must exist before the request is sent.
            PackageRequestWriteFile requestEvent = TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
                                                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         "SetGammaTable",
                                                                                         false,
                                                                                         ConstValue.TEMP_GAMMA_FILE,
                                                                                         0,
                                                                                         null,
                                                                                         null);
            this.ServerProxy.SendRequestWriteFile(requestEvent);


            // The requests are sent one after another, without any check between them.
            requestEvent = TGProtocolParser.SetGreenGammaTable(this.SelectedPortName,
                                                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         "SetGreenGammaTable",
                                                                                         false,
                                                                                         ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                                                         0,
                                                                                         null,
                                                                                         null);
            this.ServerProxy.SendRequestWriteFile(requestEvent);

            requestEvent = TGProtocolParser.SetBlueGammaTable(this.SelectedPortName,
                                                                                         SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                         SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                         SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                         "SetBlueGammaTable",
                                                                                         false,
                                                                                         ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                                                         0,
                                                                                         null,
                                                                                         null);
            this.ServerProxy.SendRequestWriteFile(requestEvent);
        }

        private void SendRegData()
        {

            // Nothing is saved or sent until a chip property has been set through ScanBdProp.
            if (null == this._extendProperty) return;

            // Copies the active view into the property, so the bytes sent match what is on screen.
            this.SaveDataParam();

            // All four groups are serialized before any write, so every write uses one snapshot of
            // the property.
            byte[] datG1 = this._extendProperty.GetFirstGroupBytes();
            byte[] datG2 = this._extendProperty.GetSecondGroupBytes();
            byte[] datG3 = this._extendProperty.GetThirdGroupBytes();
            byte[] datG4 = this._extendProperty.GetFourthGroupBytes();

            string ErrStr = "";

            // The groups are written in order, one to four. The first failure shows a warning and
            // stops, so later groups are not written. No message is shown when all four succeed.
            if (!SendSynchronizeCmd(0x0200008D, datG1))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }
            if (!SendSynchronizeCmd(0x020000EA, datG2))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }
            if (!SendSynchronizeCmd(0x02000071, datG3))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }
            if (!SendSynchronizeCmd(0x020000F5, datG4))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }
        }

        /// <summary>
        /// Runs the bad-pixel removal sequence. It writes the enhanced gains (when enhanced mode is
        /// enabled), then groups three and four with their changed fields, and then the fixed
        /// trigger writes. A restore phase follows, whose failures are reported together.
        /// </summary>
        private void SendErrGain()
        {

            // Does nothing when no chip property exists or the removal box is unchecked, so the
            // button has no effect until removal is enabled.
            if (null == this._extendProperty) return;

            if (!this.checkBox_SetConfig.Checked) return;

            // Saves the view first, so the bit fields set below are applied on top of the current
            // settings.
            this.SaveDataParam();

            string ErrStr = "";

            //自定义@预设
            UShortOperation.SetBitsValue(_extendProperty.RedProperty.ThirdRegValue, 14, 12, 0);
            UShortOperation.SetBitsValue(_extendProperty.GreenProperty.ThirdRegValue, 14, 12, 0);
            UShortOperation.SetBitsValue(_extendProperty.BlueProperty.ThirdRegValue, 14, 12, 0);
            // Before serializing, field bits 14 to 12 of each color's third register are given the
            // value 0.
            byte[] datG3 = _extendProperty.GetThirdGroupBytes();

            //旧芯片@新芯片
            UShortOperation.SetBitsValue(_extendProperty.RedProperty.FourthRegValue, 7, 7, 1);
            UShortOperation.SetBitsValue(_extendProperty.GreenProperty.FourthRegValue, 7, 7, 1);
            UShortOperation.SetBitsValue(_extendProperty.BlueProperty.FourthRegValue, 7, 7, 1);
            // Bit 7 of each color's fourth register is given the value 1 before group four is
            // serialized; the restore phase later gives it 0 again.
            byte[] datG4 = _extendProperty.GetFourthGroupBytes();

            //发送波形寄存器
            #region
            if (this.checkBox_EnableEnhancedMode.Checked)
            {
                //增益发送
                int r;
                int g;
                int b;
                // The visible control decides the source. The custom control gives separate r, g
                // and b. The preset path gives one value for all three; for example, preset 2
                // gives 0x008b, which is 139.
                if (uC_ChipCurrentGain2.Visible)
                {
                    uC_ChipCurrentGain2.GetCurrentGain(out r, out g, out b);
                }
                else
                {
                    ushort value = GetEnhancedMode();
                    r = value;
                    g = value;
                    b = value;
                }

                // The gain goes into bits 9 to 1 of each color's second register, then group two
                // is serialized and written.
                UShortOperation.SetBitsValue(_extendProperty.RedProperty.SecondRegValue, 9, 1, (ushort)r);
                UShortOperation.SetBitsValue(_extendProperty.GreenProperty.SecondRegValue, 9, 1, (ushort)g);
                UShortOperation.SetBitsValue(_extendProperty.BlueProperty.SecondRegValue, 9, 1, (ushort)b);
                // Written only in enhanced mode; if this write fails, the sequence stops before
                // any other register changes.
                byte[] datG2 = _extendProperty.GetSecondGroupBytes();
                if (!SendSynchronizeCmd(0x020000EA, datG2))
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                    {
                        ErrStr = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                    return;
                }
            }
            #endregion


            // Any failure from here to the trigger write shows a warning and returns before the
            // restore phase runs.
            if (!SendSynchronizeCmd(0x02000071, datG3))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }
            if (!SendSynchronizeCmd(0x020000F5, datG4))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }
            // A short wait separates the group writes from the two single-byte writes to the same
            // address, first 0x00 and then 0x05.
            CustomTransform.Delay(50, 2);
            // Address 0x020000FC gets one byte, 0x00, then after a second short wait one byte,
            // 0x05.
            if (!SendSynchronizeCmd(0x020000FC, new byte[] { 0x00 }))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }
            CustomTransform.Delay(50, 2);
            if (!SendSynchronizeCmd(0x020000FC, new byte[] { 0x05 }))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }

            //发送寄存器
            if (!SendSynchronizeCmd(0x0100009E, new byte[] { 0x02 }))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }
            // A 500 ms wait after the trigger write, before the restore writes begin.
            CustomTransform.Delay(500, 2);
            // Collects the results of the restore writes below; every write runs even if an
            // earlier one failed.
            bool restoreOk = true;


            #region
            //采集增益
            if (this.checkBox_EnableEnhancedMode.Checked)
            {
                //调节增益
                int r;
                int g;
                int b;
                // In enhanced mode, the normal gain control's values are copied into the property
                // and group two is resent, replacing the enhanced gains written earlier.
                uC_ChipCurrentGain1.GetCurrentGain(out r, out g, out b);
                _extendProperty.RedGain = (ushort)r;
                _extendProperty.GreenGain = (ushort)g;
                _extendProperty.BlueGain = (ushort)b;
                // From here on, a failed write does not stop the restore; any failure is reported
                // once all restore steps have run, in place of the success message.
                restoreOk &= SendSynchronizeCmd(0x020000EA, _extendProperty.GetSecondGroupBytes());
            }
            #endregion

            //波形更新
            UShortOperation.SetBitsValue(_extendProperty.RedProperty.ThirdRegValue, 14, 12, 0x04);
            UShortOperation.SetBitsValue(_extendProperty.GreenProperty.ThirdRegValue, 14, 12, 0x04);
            UShortOperation.SetBitsValue(_extendProperty.BlueProperty.ThirdRegValue, 14, 12, 0x04);
            // The third-register field (bits 14 to 12) is given 0x04 for each color, then group
            // three is written again.
            restoreOk &= SendSynchronizeCmd(0x02000071, _extendProperty.GetThirdGroupBytes());


            //关闭增益寄存器控制@波形寄存器
            UShortOperation.SetBitsValue(_extendProperty.RedProperty.FourthRegValue, 7, 7, 0x00);
            // Bit 7 of each color's fourth register is given 0 again, and group four is written as
            // the last restore step.
            UShortOperation.SetBitsValue(_extendProperty.GreenProperty.FourthRegValue, 7, 7, 0x00);
            UShortOperation.SetBitsValue(_extendProperty.BlueProperty.FourthRegValue, 7, 7, 0x00);
            restoreOk &= SendSynchronizeCmd(0x020000F5, _extendProperty.GetFourthGroupBytes());
            // One warning covers any failed restore write; a success message appears only when all
            // restore writes succeeded.
            if (!restoreOk)
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }

            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out ErrStr))
            {
                ErrStr = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Success);
        }

        /// <summary>
        /// Saves the current view and writes register group one alone, then shows a success or
        /// failure message.
        /// </summary>
        private void EnableErrGain()
        {

            if (null == this._extendProperty) return;

            // SaveDataParam reads the view named by IsAdvancedMode, so group one also carries any
            // other edits not yet sent from that view.
            this.SaveDataParam();

            byte[] datG1 = _extendProperty.GetFirstGroupBytes();
            string ErrStr = "";

            // Only group one is written, without the multi-step sequence of SendErrGain.
            if (!SendSynchronizeCmd(0x0200008D, datG1))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out ErrStr))
                {
                    ErrStr = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                return;
            }

            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out ErrStr))
            {
                ErrStr = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ErrStr, "", MessageBoxButtons.OK, MessageBoxIconType.Success);

        }

        /// <summary>
        /// Writes one block to all scan boards and blocks the calling thread until the reply
        /// callback runs or 5000 ms pass. It returns true only when the reply reports success.
        /// </summary>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {

            // Written by the reply callback, which may run on another thread. The AutoResetEvent
            // makes the caller wait for that write before reading it.
            bool isSuccess = false;
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            // The 32-bit address is split in two: for 0x020000EA the high word is 0x0200 and the
            // low word is 0x00EA.
            PackageRequestWriteData requestEvent = new PackageRequestWriteData(this.SelectedPortName,
                                                                               0xFE,
                                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                               (byte)ReceiverType.ScanBoard,
                                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                               (ushort)(address >> 16),
                                                                               (ushort)(address),
                                                                               (byte)FunctionCommandCode.SendData,
                                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                               null,
                                                                               false,
                                                                               data,
                                                                               data.Length,
                                                                               null,
                ((obj, packageEvent) =>
                {
                    //实现接收处理程序
                    isSuccess = false;
                    // Any one of the three results counts as success: ack code, communication
                    // result or package result.
                    if (packageEvent.Request.AckCode == AckCodes.OK || packageEvent.Request.CommResult == CommResults.Ok
                        || packageEvent.Request.PackResult == PackageResults.ok)
                    {
                        isSuccess = true;
                    }
                    // Set after isSuccess, so the waiting caller sees the final value when WaitOne
                    // returns.
                    autoEvent.Set();
                }));
            // A request that is not accepted for sending fails at once, without waiting.
            if (!this.ServerProxy.SendRequestWriteData(requestEvent))
            {
                return false;
            }
            // No reply within 5000 ms counts as failure, even if the device answers later.
            if (!autoEvent.WaitOne(5000))
            {
                return false;
            }
            autoEvent.Close();
            return isSuccess;
        }
        #endregion

    }
}
