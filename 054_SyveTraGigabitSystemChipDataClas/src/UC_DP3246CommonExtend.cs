/*
 * Connects a chip's scan-board property to a two-view settings panel and sends the edited values
 * to hardware as register writes. ScanBdProp's setter puts a Clone of the incoming chip property
 * into _extendProperty, and its getter copies that working copy back before returning. The form
 * view holds per-colour knee voltage, low-gray, shadow and gain controls; the register view holds
 * two raw byte editors. SaveDataParam reads whichever view is active into _extendProperty, and the
 * send methods start a chain of tagged writes. CompleteRequestDealing moves that chain forward on
 * each successful acknowledgement.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 调整芯片扩展信息
    /// </summary>
    public partial class UC_DP3246CommonExtend : UI.NewChip.UC_ChipExtendBase
    {
        /// <summary>
        /// Reading this property first copies the edited _extendProperty into the chip property
        /// held by _scanBdProp, so callers always get the current edits rather than the values that
        /// were loaded.
        /// </summary>
        public override Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // The as cast gives null when the stored chip property is of another type; CopyTo
                // receives that result unchanged.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipDP3246CommonRGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Only a matching chip property replaces _extendProperty. Any other type keeps the
                // previous working copy, but value is still stored below.
                if (value.ChipPropey is ChipDP3246CommonRGBVExtendProperty)
                {
                    ChipDP3246CommonRGBVExtendProperty _extendProperty1 = value.ChipPropey as ChipDP3246CommonRGBVExtendProperty;
                    // Edits go to the Clone, so the passed object changes only when the getter
                    // copies values back into it.
                    _extendProperty = (ChipDP3246CommonRGBVExtendProperty)_extendProperty1.Clone();
                    // This cached mode is what RecoveryParameters writes back after each read or
                    // default reset.
                    this._clkDataTransMode = this._extendProperty.ClkDataTransMode;
                }

                this._scanBdProp = value;
            }
        }
        #region 私有变量

        /// <summary>
        /// Cached from the last assigned property; it has no control on either view, so every
        /// restore comes from here.
        /// </summary>
        byte _clkDataTransMode;
        /// <summary>
        /// Set only by the mode button, so UpDataMode reads the view being left before it refreshes
        /// the other; the Load call runs with it false.
        /// </summary>
        private bool _isClick = false;
        /// <summary>
        /// True only while Load runs, so the mode button's TextChanged handler ignores the text
        /// changes made during setup.
        /// </summary>
        private bool _isInitial = false;
        /// <summary>
        /// 扩展信息
        /// </summary>
        ChipDP3246CommonRGBVExtendProperty _extendProperty = new ChipDP3246CommonRGBVExtendProperty();
        /// <summary>
        /// Holds the last property given to the setter. It is also the object passed to
        /// UpdateParamer when defaults are restored.
        /// </summary>
        private ScanBoardProperty _scanBdProp = new ScanBoardProperty();
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_DP3246CommonExtend()
        {
            // The base constructor and InitializeComponent run before ChipType is set, so nothing
            // in the designer code can see the chip model.
            this.InitializeComponent();
            ChipType = new ChipType(ChipModelEnum.DP3246Commom);
        }

        #region 公有接口
        /// <summary>
        /// 保存并生成新的requestItem以保存数据
        /// </summary>
        public override void SaveDataParam()
        {
            // The stored mode flag, not panel visibility, chooses which view is read, so the flag
            // must stay in step with the visible panel.
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                // While the register panel is visible here, GetDataFromAdvance also sets byte 6 of
                // the first group to 0x01.
                GetDataFromAdvance();
            }
            //恢复
            RecoveryParameters();
        }

        #endregion

        #region 私有函数
        /// <summary>
        /// 窗口初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_DP3246CommonExtend_Load(object sender, EventArgs e)
        {
            // Turned off again at the end of Load, so the TextChanged handler ignores every text
            // set made during setup.
            _isInitial = true;
            UpdateLanguage();
            Translate();
            // Gains are set first because UpDataMode(false) calls SetCurrentGain1 and
            // SetCurrentGain2 again through UpdateOrdinaryUI.
            InitCurrentGain();
            // The combo items must exist before UpDataMode. UpdateOrdinaryUI sets SelectedIndex
            // from the stored grades, and any index from 0 up on an empty list throws.
            IntialComBoxControl();
            UpDataMode(_extendProperty.IsAdvancedMode);
            // The designer places the two panels side by side in a 1370-wide control. Stacking
            // them and cutting the width to 686 shows one view at a time.
            panel_Expert.Location = this.panel_Normal.Location;
            this.Size = new Size(686, this.Size.Height);
            _isInitial = false;
        }

        /// <summary>
        /// 切换UC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Tells UpDataMode to read the current view's values into _extendProperty before it
            // shows the other view, so edits carry across the switch.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// 获取默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Uses the language table entry when it exists, with the Chinese text as the fallback.
            string _message = GetLangControlText(this.LanguageTable, "MessageBoxContent", "恢复默认值?");

            DialogResult _result = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _message, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);

            if (_result == DialogResult.OK)
            {
                // The stored scan-board property is passed in before the chip defaults are
                // written, and ClkDataTransMode is then restored from the cache.
                _extendProperty.UpdateParamer(_scanBdProp);

                this._extendProperty.SetChipRegisterDefaultValue();
                RecoveryParameters();
                // The panel that is visible, not the stored flag, decides which view is refreshed,
                // and the flag is then set to match it.
                if (panel_Expert.Visible)
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvanceUC();
                }
                else
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }
            }
        }

        /// <summary>
        /// R 灯拐电压 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_RKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The knee voltage handlers show the current range for the chosen index; for example,
            // index 2 shows "0.5mA~25mA".
            TB_RCurOutputRange.Text = GetCurOutputRange(this.cb_RKneeVoltage.SelectedIndex);
        }

        /// <summary>
        /// G 灯拐电压
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_GKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            TB_GCurOutputRange.Text = GetCurOutputRange(this.cb_GKneeVoltage.SelectedIndex);
        }

        /// <summary>
        ///  B 灯拐电压
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_BKneeVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            TB_BCurOutputRange.Text = GetCurOutputRange(this.cb_BKneeVoltage.SelectedIndex);
        }

        /// <summary>
        /// 文本变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            // When the text changes after Load, it is replaced with the language-table label for
            // the view that is not showing: the form-view label while the register panel is
            // visible, otherwise the register-view label.
            if (!_isInitial)
            {
                string strText = "高级模式";
                if (panel_Expert.Visible)
                {
                    // GetLanguageString always assigns strText through out, so the fallback is
                    // needed each time a lookup fails.
                    if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out strText))
                    {
                        strText = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out strText))
                    {
                        strText = "高级模式";
                    }
                }                
                crystalButton_Advance.Text = strText;
            }
        }
        /// <summary>
        /// 初始化电流增益
        /// </summary>
        private void InitCurrentGain()
        {
            // The step info is assigned to each gain control before its values are pushed through
            // SetCurrentGain.
            if (_extendProperty == null)
            {
                return;
            }
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();
            uC_ChipCurrentGain2.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain2();
        }


        /// <summary>
        /// 初始化下拉选择框
        /// </summary>
        private void IntialComBoxControl()
        {
            // Clearing first keeps a repeated call from adding the five entries twice.
            cb_RKneeVoltage.Items.Clear();
            cb_GKneeVoltage.Items.Clear();
            cb_BKneeVoltage.Items.Clear();

            // The item order must match the grade numbers used by GetCurOutputRange and by
            // ConstantCurrentOutputInflectionPointGrade: index 0 is the first range and index 4
            // the last.
            cb_RKneeVoltage.Items.Add("0.18V-0.28V");
            cb_RKneeVoltage.Items.Add("0.2V-0.3V");
            cb_RKneeVoltage.Items.Add("0.23V-0.4V");
            cb_RKneeVoltage.Items.Add("0.26V-0.5V");
            cb_RKneeVoltage.Items.Add("0.34V-0.6V");

            cb_GKneeVoltage.Items.Add("0.18V-0.28V");
            cb_GKneeVoltage.Items.Add("0.2V-0.3V");
            cb_GKneeVoltage.Items.Add("0.23V-0.4V");
            cb_GKneeVoltage.Items.Add("0.26V-0.5V");
            cb_GKneeVoltage.Items.Add("0.34V-0.6V");

            cb_BKneeVoltage.Items.Add("0.18V-0.28V");
            cb_BKneeVoltage.Items.Add("0.2V-0.3V");
            cb_BKneeVoltage.Items.Add("0.23V-0.4V");
            cb_BKneeVoltage.Items.Add("0.26V-0.5V");
            cb_BKneeVoltage.Items.Add("0.34V-0.6V");

        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // StrRegList needs at least two entries, because the names of both register editors
            // are read from indexes 0 and 1.
            this.ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            this.ChipExtReg2.UpdateLanguage(LanguageFileName, ProxyLangName);

            this.ChipExtReg1.RegName = this.StrRegList[0];
            this.ChipExtReg2.RegName = this.StrRegList[1];

            // Without a language table, the second gain control keeps whatever title it already
            // has.
            if (LanguageTable != null)
            {
                string colorCurrentGain = "";
                if (!CustomTransform.GetLanguageString("CurrentGainOfDecayingPoint", this.LanguageTable, out colorCurrentGain))
                {
                    colorCurrentGain = "去坏点电流增益";
                }

                uC_ChipCurrentGain2.SetTitleText(colorCurrentGain);
            }

        }



        /// <summary>
        /// 恢复未暴露的参数
        /// </summary>
        private void RecoveryParameters()
        {
            //不暴露出界面的参数给高级模式使用时逻辑错误，所以此处固定被暴露出参数。
            _extendProperty.ClkDataTransMode = _clkDataTransMode;
        }


        /// <summary>
        /// Hides or shows the register panel, sets the mode button's label, reads the view being
        /// left when the button was clicked, and refreshes the view now shown. IsAdvancedMode is
        /// set last, so it still holds the old mode while the data is read.
        /// </summary>
        private void UpDataMode(bool enable)
        {
            string strText = "";
            if (enable)
            {
                // Making the panel visible before anything else matters: a later
                // GetDataFromAdvance checks this visibility when it forces byte 6.
                panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", this.LanguageTable, out strText))
                {
                    strText = "普通模式";
                }
                crystalButton_Advance.Text = strText;
                if (_isClick)
                {
                    // The form view's values go into _extendProperty before UpdateAdvanceUC turns
                    // them into register bytes, so what the user set is shown as register bytes.
                    this.GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUC();
            }
            else
            {
                // Hiding the panel first means the GetDataFromAdvance below does not force byte 6
                // of the first group.
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", this.LanguageTable, out strText))
                {
                    strText = "高级模式";
                }
                crystalButton_Advance.Text = strText;
                if (_isClick)
                {
                    // The edited register bytes are read back into the property before
                    // UpdateOrdinaryUI shows them as separate fields.
                    this.GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 根据拐点电压等级获取电流输出范围
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private String GetCurOutputRange(int index)
        {
            // Any index outside 0 to 4, such as -1 when nothing is selected, falls back to the
            // same text as index 1.
            string strTextOutputRange = "0.5mA~21mA";
            switch (index)
            {
                case 0:
                    strTextOutputRange = "0.5mA~18mA";
                    break;
                case 1:
                    strTextOutputRange = "0.5mA~21mA";
                    break;
                case 2:
                    strTextOutputRange = "0.5mA~25mA";
                    break;
                case 3:
                    strTextOutputRange = "0.5mA~30mA";
                    break;
                case 4:
                    strTextOutputRange = "0.5mA~36mA";
                    break;
            }
            return strTextOutputRange;
        }

        /// <summary>
        /// 设置UCcurGain1
        /// </summary>
        private void SetCurrentGain1()
        {
            int _stepAccuracy;
            float _stepGain;
            // GetStepCurrentGain returns a step number and a gain value. Only the step numbers
            // reach the control; _stepGain is discarded.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out _stepAccuracy, out _stepGain);

            int _stepAccuracy1;
            float _stepGain1;
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out _stepAccuracy1, out _stepGain1);

            int _stepAccuracy2;
            float _stepGain2;
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out _stepAccuracy2, out _stepGain2);
            // This control holds RedGain, GreenGain and BlueGain. The other control, titled in
            // Translate, holds the Err gains.
            uC_ChipCurrentGain1.SetCurrentGain(_stepAccuracy, _stepAccuracy1, _stepAccuracy2);
        }

        /// <summary>
        /// 设置UCcurGain2
        /// </summary>
        private void SetCurrentGain2()
        {
            int _stepAccuracy;
            float _stepGain;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrRedGain, out _stepAccuracy, out _stepGain);

            int _stepAccuracy1;
            float _stepGain1;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrGreenGain, out _stepAccuracy1, out _stepGain1);

            int _stepAccuracy2;
            float _stepGain2;
            _extendProperty.GetStepCurrentGain(_extendProperty.ErrBlueGain, out _stepAccuracy2, out _stepGain2);
            uC_ChipCurrentGain2.SetCurrentGain(_stepAccuracy, _stepAccuracy1, _stepAccuracy2);
        }


        /// <summary>
        /// 高级模式更新控件
        /// </summary>
        private void UpdateAdvanceUC()
        {
            // With any colour property missing the register editors are left as they were, and
            // UpdateOrdinaryUI would also fail on them.
            if ((_extendProperty == null) || (_extendProperty.RedProperty == null) || (_extendProperty.GreenProperty == null) ||
                    (_extendProperty.BlueProperty == null))
            {
                return;
            }

            // ClkDataTransMode is restored before the bytes are built, so the register view always
            // shows the cached mode.
            RecoveryParameters();
            byte[] FirstGroup = _extendProperty.GetFirstGroupBytes();
            byte[] Secondgroup = _extendProperty.GetSecondGroupBytes();

            ChipExtReg1.UpdataRegValue(FirstGroup);
            ChipExtReg2.UpdataRegValue(Secondgroup);
        }

        /// <summary>
        /// 从高级模式获取扩展属性
        /// </summary>
        private void GetDataFromAdvance()
        {
            // With any colour property missing the editor bytes are dropped and _extendProperty
            // keeps its values.
            if ((_extendProperty == null) || (_extendProperty.RedProperty == null) || (_extendProperty.GreenProperty == null) ||
                    (_extendProperty.BlueProperty == null))
            {
                return;
            }

            byte[] Firstgroup = ChipExtReg1.GetRegValue();
            byte[] Secondgroup = ChipExtReg2.GetRegValue();

            byte[] Firstgroup_Temp = new byte[8];
            // Each group is copied into an 8-byte buffer. A shorter editor array leaves the
            // remaining bytes 0; a longer one makes Array.Copy throw.
            Array.Copy(Firstgroup, Firstgroup_Temp, Firstgroup.Length);
            // The check is on visibility: through SaveDataParam or Send the panel is visible and
            // byte 6 becomes 0x01, but on the mode switch it is already hidden and the editor's
            // byte is kept.
            if (panel_Expert.Visible)
            {
                Firstgroup_Temp[6] = 0x01;
            }
            byte[] Secondgroup_Temp = new byte[8];
            Array.Copy(Secondgroup, Secondgroup_Temp, Secondgroup.Length);

            _extendProperty.FromFirstGroupBytes(Firstgroup_Temp);
            _extendProperty.FromSecondGroupBytes(Secondgroup_Temp);
        }

        /// <summary>
        /// 更新普通模式UI
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // 拐点电压等级
            this.cb_RKneeVoltage.SelectedIndex = _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade;
            // Setting SelectedIndex raises the SelectedIndexChanged handlers. A grade above 4
            // throws, because each combo holds only five items.
            this.cb_GKneeVoltage.SelectedIndex = _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade;
            this.cb_BKneeVoltage.SelectedIndex = _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade;
            // 电流输出范围
            this.TB_RCurOutputRange.Text = this.GetCurOutputRange(this.cb_RKneeVoltage.SelectedIndex);
            // The range boxes are also filled here because the index-changed event does not fire
            // when the stored grade equals the current selection.
            this.TB_GCurOutputRange.Text = this.GetCurOutputRange(this.cb_GKneeVoltage.SelectedIndex);
            this.TB_BCurOutputRange.Text = this.GetCurOutputRange(this.cb_BKneeVoltage.SelectedIndex);
            // 低灰补偿
            this.SetNumericUpDownControlValue(this.numUD_RGammaSmoothingLevel, _extendProperty.RedProperty.GammaSmoothingLevel);
            this.SetNumericUpDownControlValue(this.numUD_GGammaSmoothingLevel, _extendProperty.GreenProperty.GammaSmoothingLevel);
            this.SetNumericUpDownControlValue(this.numUD_BGammaSmoothingLevel, _extendProperty.BlueProperty.GammaSmoothingLevel);
            // 消影等级
            this.checkBox_RShadowEliminationLevel.Checked = _extendProperty.RedProperty.ShadowEliminationLevelEnable;
            this.checkBox_GShadowEliminationLevel.Checked = _extendProperty.GreenProperty.ShadowEliminationLevelEnable;
            this.checkBox_BShadowEliminationLevel.Checked = _extendProperty.BlueProperty.ShadowEliminationLevelEnable;

            this.SetNumericUpDownControlValue(this.numUD_RShadowEliminationLevel, _extendProperty.RedProperty.ShadowEliminationLevel);
            this.SetNumericUpDownControlValue(this.numUD_GShadowEliminationLevel, _extendProperty.GreenProperty.ShadowEliminationLevel);
            this.SetNumericUpDownControlValue(this.numUD_BShadowEliminationLevel, _extendProperty.BlueProperty.ShadowEliminationLevel);
            // 黑屏节能模式
            this.checkBox_BlackScreenEnergySavingEnable.Checked = _extendProperty.BlackScreenEnergySaving;
            // 去除坏点
            this.checkBox_SetConfig.Checked = _extendProperty.EnableToRemoveBadPoints;
            // The bad-point button can only be used while removal is enabled, the same rule the
            // checkbox Click handler keeps.
            this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;

            // Each gain control is refilled from _extendProperty after the other fields, through
            // the same step conversion that InitCurrentGain uses.
            SetCurrentGain2();
            SetCurrentGain1();
        }


        /// <summary>
        /// 从普通模式获取控件
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // 拐点电压等级
            _extendProperty.RedProperty.ConstantCurrentOutputInflectionPointGrade = (byte)this.cb_RKneeVoltage.SelectedIndex;
            // A combo with no selection gives -1, and the byte cast stores 255. The only way back
            // to a valid grade is to select an item.
            _extendProperty.GreenProperty.ConstantCurrentOutputInflectionPointGrade = (byte)this.cb_GKneeVoltage.SelectedIndex;
            _extendProperty.BlueProperty.ConstantCurrentOutputInflectionPointGrade = (byte)this.cb_BKneeVoltage.SelectedIndex;

            // 低灰补偿(GammaSmoothingLevel)
            _extendProperty.RedProperty.GammaSmoothingLevel = Convert.ToByte(numUD_RGammaSmoothingLevel.Value);
            // These values are whole numbers within the control maximums of 15 and 31, so
            // Convert.ToByte does not overflow.
            _extendProperty.GreenProperty.GammaSmoothingLevel = Convert.ToByte(numUD_GGammaSmoothingLevel.Value);
            _extendProperty.BlueProperty.GammaSmoothingLevel = Convert.ToByte(numUD_BGammaSmoothingLevel.Value);
            // 消影等级(ShadowEliminationLevel)
            _extendProperty.RedProperty.ShadowEliminationLevelEnable = this.checkBox_RShadowEliminationLevel.Checked;
            _extendProperty.GreenProperty.ShadowEliminationLevelEnable = this.checkBox_GShadowEliminationLevel.Checked;
            _extendProperty.BlueProperty.ShadowEliminationLevelEnable = this.checkBox_BShadowEliminationLevel.Checked;

            _extendProperty.RedProperty.ShadowEliminationLevel = Convert.ToByte(numUD_RShadowEliminationLevel.Value);
            _extendProperty.GreenProperty.ShadowEliminationLevel = Convert.ToByte(numUD_GShadowEliminationLevel.Value);
            _extendProperty.BlueProperty.ShadowEliminationLevel = Convert.ToByte(numUD_BShadowEliminationLevel.Value);

            // 黑屏节能模式
            _extendProperty.BlackScreenEnergySaving = this.checkBox_BlackScreenEnergySavingEnable.Checked;

            //去除坏点
            _extendProperty.EnableToRemoveBadPoints = this.checkBox_SetConfig.Checked;

            int _stepAccuracyErr;
            int _stepAccuracy1Err;
            int _stepAccuracy2Err;

            // The second control's three steps, in red, green and blue order, go to the Err gains.
            uC_ChipCurrentGain2.GetCurrentGain(out _stepAccuracyErr, out _stepAccuracy1Err, out _stepAccuracy2Err);
            _extendProperty.ErrRedGain = _stepAccuracyErr;
            _extendProperty.ErrGreenGain = _stepAccuracy1Err;
            _extendProperty.ErrBlueGain = _stepAccuracy2Err;

            int _stepAccuracy;
            int _stepAccuracy1;
            int _stepAccuracy2;

            uC_ChipCurrentGain1.GetCurrentGain(out _stepAccuracy, out _stepAccuracy1, out _stepAccuracy2);

            
                // The first control's steps go to the main RGB gains, matching what
                // SetCurrentGain1 shows.
                _extendProperty.RedGain = _stepAccuracy;
                _extendProperty.GreenGain = _stepAccuracy1;
                _extendProperty.BlueGain = _stepAccuracy2;
           
        }
        #region 去除坏点
        /// <summary>
        /// 设置芯片扩展信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_GetRidOfTheBadPoints_Click(object sender, EventArgs e)
        {
            if (_extendProperty == null)
            {
                return;
            }
            // A one-byte command written to its own address. The acknowledgement for the
            // RemovePointResetCmd tag shows the result and enables the button again.
            byte[] ResetCmdGroup = new byte[] { 0x02 };
            SendRegDataToHW(0x0100009E, ResetCmdGroup, "RemovePointResetCmd");
        }

        /// <summary>
        /// 启用去除坏点Click，用于修改选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_EnableToRemoveBadPoints_Click(object sender, EventArgs e)
        {
            // CheckBox toggles Checked before it raises Click, so this reads the new state.
            this.crystalButton_SetConfig.Enabled = this.checkBox_SetConfig.Checked;
            _extendProperty.EnableToRemoveBadPoints = this.checkBox_SetConfig.Checked;

            // SaveDataParam reads the whole active view into _extendProperty, so other unsent
            // edits also go out with this write.
            SaveDataParam();
            //Req_RemoveBadPointEn--地址234
            byte[] ParaByte = _extendProperty.GetSecondGroupBytes();
            if (ParaByte != null)
            {
                // 0x2000000 + 0xEA is 0x20000EA. When this write is acknowledged,
                // CompleteRequestDealing sends the fourth group to 0x20000F5.
                SendRegDataToHW((uint)0x2000000 + 0xEA, ParaByte, "RemoveBadPointEn1");
            }
        }
        #endregion
        #region 发送数据
        /// <summary>
        /// 发送按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // Starts the full send chain; the success message appears only after the fourth write
            // is acknowledged.
            SendRegData();
        }

        /// <summary>
        /// 发送寄存器数据
        /// </summary>
        private void SendRegData()
        {
            if (this._extendProperty == null)
            {
                return;
            }

            // Reads the active view into _extendProperty first, so the bytes sent match what is on
            // screen.
            this.SaveDataParam();
            //数据发送--地址141
            byte[] ParaByte = this._extendProperty.GetFirstGroupBytes();
            if (ParaByte != null)
            {
                // 0x2000000 + 0x8D is 0x200008D. The next group is not sent here but after this
                // write is acknowledged.
                this.SendRegDataToHW((uint)0x2000000 + 0x8D, ParaByte, "SendFirstReg");
            }

            //数据发送--地址234
            byte[] ParaByte1 = this._extendProperty.GetSecondGroupBytes();
            // The second group is sent from here only when no first group was produced; otherwise
            // CompleteRequestDealing sends it after the first write is acknowledged.
            if (ParaByte == null && ParaByte1 != null)
            {
                this.SendRegDataToHW((uint)0x2000000 + 0xEA, ParaByte1, "SendSecondReg");
            }
        }
        #endregion

        /// <summary>
        /// 重写命令处理完毕响应函数（发送）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            //跨线程调用
            if (this.InvokeRequired)
            {
                // Completions can arrive on another thread. Invoke runs this same method again on
                // the UI thread and waits for it, so the code below touches controls only on the
                // UI thread.
                CompletePackageRequestEventHandler doUpdateChT2 = new CompletePackageRequestEventHandler(
                    delegate (object sender1, CompletePackageRequestEventArgs e1)
                    {
                        CompleteRequestDealing(sender1, e1);
                    });
                this.Invoke(doUpdateChT2, new object[] { sender, e });
                return;
            }

            //单线程调用
            if (e.Request.AckCode == 0x00
                && e.Request.CommResult == Nova.IO.Port.CommResults.Success
                && e.Request.PackResult == PackageResults.ok)
            {
                string _message = string.Empty;
                // On each acknowledged tag the next group is written. The order is first group at
                // 0x8D, second at 0xEA, third at 0x71 and fourth at 0xF5, all offsets from
                // 0x2000000.
                if (e.Request.Tag == "SendFirstReg")
                {
                    byte[] ParaByte1 = this._extendProperty.GetSecondGroupBytes();
                    if (ParaByte1 != null)
                    {
                        this.SendRegDataToHW((uint)0x2000000 + 0xEA, ParaByte1, "SendSecondReg");
                    }
                }

                // This is a separate if, not an else, so a SendSecondReg acknowledgement is
                // checked here even after the SendFirstReg branch above.
                if (e.Request.Tag == "SendSecondReg")
                {
                    byte[] ParaByte2 = this._extendProperty.GetThirdGroupBytes();
                    if (ParaByte2 != null)
                    {
                        this.SendRegDataToHW((uint)0x2000000 + 0x71, ParaByte2, "SendThirdReg");
                    }
                }

                // The else-if chain begins here, so each tag below is compared only when the tag
                // is not SendThirdReg.
                if (e.Request.Tag == "SendThirdReg")
                {
                    //数据发送--地址245
                    byte[] ParaByte = this._extendProperty.GetFourthGroupBytes();
                    if (ParaByte != null)
                    {
                        this.SendRegDataToHW((uint)0x2000000 + 0xF5, ParaByte, "SendFourthReg");
                    }
                }
                else if (e.Request.Tag == "SendFourthReg")
                {
                    // Reached only at the end of the full chain, so a single success message
                    // covers all four writes.
                    if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out _message))
                    {
                        _message = "发送成功！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                #region 去除坏点
                else if (e.Request.Tag == "RemoveBadPointEn1")
                {
                    //数据发送--地址245
                    byte[] ParaByte = this._extendProperty.GetFourthGroupBytes();
                    // The bad-point enable chain: after the second group at 0xEA, the fourth group
                    // is written to 0xF5 with its own tag, so its end is told apart from the full
                    // send.
                    if (ParaByte != null)
                    {
                        this.SendRegDataToHW((uint)0x2000000 + 0xF5, ParaByte, "RemoveBadPointEn");
                    }
                }
                else if (e.Request.Tag == "RemoveBadPointEn")
                {
                    // Only turning the feature off shows a message; turning it on ends the chain
                    // without one.
                    if (!this.checkBox_SetConfig.Checked)
                    {
                        if (!CustomTransform.GetLanguageString("SetFunSuccessed", this.LanguageTable, out _message))
                        {
                            _message = "取消去除坏点功能成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else if (e.Request.Tag == "RemovePointResetCmd")
                {
                    if (!CustomTransform.GetLanguageString("SetDataSuccessd", this.LanguageTable, out _message))
                    {
                        _message = "去除成功！";

                    }

                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                    // Enables the button again after the acknowledgement, without checking the
                    // enable checkbox.
                    this.crystalButton_SetConfig.Enabled = true;
                }
                #endregion
            }
            else
            {
                // Any failed step shows one generic failure message whatever its tag. No further
                // write is sent, so the chain stops at that group.
                string _message = "";
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out _message))
                {
                    _message = "发送失败！";

                }

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, _message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }
        #endregion

    }
}
