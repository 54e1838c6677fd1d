/*
 * A WinForms control, exported for composition as a UC_ChipExtendBase, that edits the extended
 * register settings of the CFD135A chip for the red, green and blue channels. It keeps a working
 * copy of the chip's extended property, and two views read and write that copy: an ordinary panel
 * of numeric boxes, check boxes and a gain control, and an expert panel showing the raw
 * first-group register bytes. Switching modes first pulls values out of the panel being left, then
 * repaints the panel being entered. Saving reads from whichever panel matches IsAdvancedMode, and
 * sending saves first before writing the first register group to hardware.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Composition;

using Nova.Drawing;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exporting under the base type lets a composition container that imports UC_ChipExtendBase
    /// pick this control up alongside other chip extension controls.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_CFD135AExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Set only by the mode button, so that UpDataMode copies values out of the panel being
        /// left; the Load path leaves it false, so the stored values are just displayed.
        /// </summary>
        bool _isClick = false;//用于判断点击高级模式按钮还是恢复默认值修改扩展属性
        /// <summary>
        /// True only while Load runs, so the TextChanged handler does not rework the button text
        /// while UpDataMode is setting it.
        /// </summary>
        bool _isInitial = false;//控件初始化判断

        /// <summary>
        /// Working copy that all edits go into; it reaches _scanBdProp only when the ScanBdProp
        /// getter runs CopyTo.
        /// </summary>
        private ChipCFD135ARGBVExtendProperty _extendProperty = new ChipCFD135ARGBVExtendProperty();

        /// <summary>
        /// Scan board property supplied through ScanBdProp; its ChipPropey receives the working
        /// copy on every read.
        /// </summary>
        SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProp = new Common.ScanBoardProperty();

        byte _clkDataTransMode;

        /// <summary>
        /// Each read copies the current edits into the stored scan board property, so callers
        /// always get the latest values without an explicit save step.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipCFD135ARGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // The working copy is replaced by a clone only when the incoming chip property has
                // this chip's type, so edits here do not touch the caller's object until it is
                // read back. Otherwise the previous working copy stays, while the scan board
                // reference is still replaced.
                if (value.ChipPropey is ChipCFD135ARGBVExtendProperty)
                {
                    var extProperty = value.ChipPropey as ChipCFD135ARGBVExtendProperty;
                    _extendProperty = (ChipCFD135ARGBVExtendProperty)extProperty.Clone();
                }
              
                _scanBdProp = value;
            }
        }



        public UC_CFD135AExtend()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_CFD135A;
        }

        /// <summary>
        /// IsAdvancedMode is kept in step with the visible panel by UpDataMode, so this reads
        /// whichever panel the user is looking at.
        /// </summary>
        public override void SaveDataParam()
        {
            if (!_extendProperty.IsAdvancedMode)
            {
                GetDataFromOrdinary();
            }
            else
            {
                GetDataFromAdvance();
            }

            RecoveryParameters();
        }

        /// <summary>
        /// Order matters: the gain step table is assigned before any gain is shown, and UpDataMode
        /// runs after language setup because it looks up button texts in LanguageTable.
        /// </summary>
        private void UC_CFD135AExtend_Load(object sender, EventArgs e)
        {
            _isInitial = true;

            UpdateLanguage();
            Translate();
            InitCurrentGain();

            UpDataMode(_extendProperty.IsAdvancedMode);

            // The expert panel is designed at x=693 beside the normal panel. Moving it onto the
            // normal panel's spot and cutting the width from 1370 to 686 makes it cover the
            // ordinary controls whenever it is visible.
            panel_Expert.Location = panel_Normal.Location;
            this.Size = new System.Drawing.Size(686, this.Size.Height);
            _isInitial = false;
        }

        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            // Flagging the click makes UpDataMode carry the user's edits from the current panel
            // into the working copy before the other panel is repainted.
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string msg = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");

            if (DialogResult.OK == CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OKCancel,
                MessageBoxIconType.Question))
            {
                // The working copy is refreshed from the current scan board property before
                // register defaults are applied, then the panel currently showing is repainted.
                // Which panel is showing is decided by panel_Expert.Visible rather than by the
                // stored flag.
                _extendProperty.UpdateParamer(_scanBdProp);
                _extendProperty.SetChipRegisterDefaultValue();
                RecoveryParameters();

                if (panel_Expert.Visible) //当前为高级模式
                {
                    _extendProperty.IsAdvancedMode = true;
                    UpdateAdvanceUC();
                }
                else  //当前为普通模式
                {
                    _extendProperty.IsAdvancedMode = false;
                    UpdateOrdinaryUI();
                }


            }

        }

        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            // Outside Load, any text change is replaced by the label that matches the visible
            // panel. A lookup key is tried first, and the built-in Chinese text is used when the
            // language table lacks it.
            if (!this._isInitial)
            {
                string srValue1 = "高级模式";

                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out srValue1))
                    {
                        srValue1 = "普通模式";
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out srValue1))
                    {
                        srValue1 = "高级模式";
                    }
                }

                crystalButton_Advance.Text = srValue1;
            }
        }

        //初始化UC_ChipCurrentGain控件
        private void InitCurrentGain()
        {
            // GainStepInfo must be set before SetCurrentGain1 so that the steps it passes are read
            // against this chip's step table.
            if (null == _extendProperty)
            {
                return;
            }

            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;

            SetCurrentGain1();
        }

        //翻译静态文本
        private void Translate()
        {
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            // The register grid's caption comes from the first entry of StrRegList, replacing the
            // designer text.
            ChipExtReg1.RegName = StrRegList[0];
        }

        private void RecoveryParameters()
        {
        }

        //切换普通模式和高级模式
        private void UpDataMode(bool enable)
        {
            // Entering advanced mode shows the expert panel and relabels the button for the way
            // back; leaving hides it. panel_Normal is never hidden here. Values are copied out of
            // the panel being left before the other one is repainted, and IsAdvancedMode is
            // updated last so that SaveDataParam then reads the matching panel.
            string srValue = "";

            if (enable)
            {
                panel_Expert.Visible = true;

                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out srValue))
                {
                    srValue = "普通模式";
                }

                crystalButton_Advance.Text = srValue;

                if (_isClick)
                {
                    GetDataFromOrdinary();
                    _isClick = false;
                }

                UpdateAdvanceUC();
            }
            else
            {
                panel_Expert.Visible = false;

                if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out srValue))
                {
                    srValue = "高级模式";
                }

                crystalButton_Advance.Text = srValue;

                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }

                UpdateOrdinaryUI();
            }

            _extendProperty.IsAdvancedMode = enable;
        }

        private void SetCurrentGain1()
        {
            // Each stored channel gain is converted into a step index and a current value, and
            // only the three step indices are handed to the gain control.
            int rStep, gStep, bStep;
            float rGainCurrent, gGainCurrent, bGainCurrent;

            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out rStep, out rGainCurrent);
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out gStep, out gGainCurrent);
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out bStep, out bGainCurrent);

            uC_ChipCurrentGain1.SetCurrentGain(rStep, gStep, bStep);
        }

        private void UpdateAdvanceUC()
        {
            // Returns without touching the grid if the property or any channel property is null;
            // otherwise the grid shows the working copy's first-group bytes.
            if (null == _extendProperty || null == _extendProperty.RedProperty
                || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }

            RecoveryParameters();

            //更新寄存器
            byte[] bytes = _extendProperty.GetFirstGroupBytes();
            ChipExtReg1.UpdataRegValue(bytes);
        }

        //从高级模式UI中获取参数
        private void GetDataFromAdvance()
        {
            if (null == _extendProperty || null == _extendProperty.RedProperty
                || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }

            // The grid bytes are padded into an 8-byte buffer. A shorter array leaves the trailing
            // bytes zero, and a longer one makes Array.Copy throw.
            byte[] bytes = ChipExtReg1.GetRegValue();
             byte[] tmpbytes = new byte[8];
             System.Array.Copy(bytes, tmpbytes, bytes.Length);

            // Index 6 is forced to 1 only while the expert panel is visible, which is the case
            // when saving from advanced mode. When switching back to ordinary mode, UpDataMode has
            // already hidden the panel, so the grid's own value is kept.
            if (panel_Expert.Visible)
            {
                tmpbytes[6] = 0x01;
            }

            _extendProperty.FromFirstGroupBytes(tmpbytes);
        }

        //更新普通模式UI
        private void UpdateOrdinaryUI()
        {
            // Fills the R, G and B columns from the working copy, then the gain control. In the
            // designer, the level and point boxes allow 0 to 3, and the blank-line boxes allow 0
            // to 7.
            SetNumericUpDownControlValue(numericUpDown_ConstantCurrentPointSettingR, _extendProperty.RedProperty.ConstantCurrentPointSetting);
            SetNumericUpDownControlValue(numericUpDown_ConstantCurrentPointSettingG, _extendProperty.GreenProperty.ConstantCurrentPointSetting);
            SetNumericUpDownControlValue(numericUpDown_ConstantCurrentPointSettingB, _extendProperty.BlueProperty.ConstantCurrentPointSetting);

            SetNumericUpDownControlValue(numericUpDown_ConstantCurrentLevelSettingR, _extendProperty.RedProperty.ConstantCurrentLevelSetting);
            SetNumericUpDownControlValue(numericUpDown_ConstantCurrentLevelSettingG, _extendProperty.GreenProperty.ConstantCurrentLevelSetting);
            SetNumericUpDownControlValue(numericUpDown_ConstantCurrentLevelSettingB, _extendProperty.BlueProperty.ConstantCurrentLevelSetting);

            checkBox_ResponseSettingR.Checked = _extendProperty.RedProperty.ResponseSetting;
            checkBox_ResponseSettingG.Checked = _extendProperty.GreenProperty.ResponseSetting;
            checkBox_ResponseSettingB.Checked = _extendProperty.BlueProperty.ResponseSetting;

            SetNumericUpDownControlValue(numUD_BlankLineStrengthR, _extendProperty.RedProperty.BlankLineStrength);
            SetNumericUpDownControlValue(numUD_BlankLineStrengthG, _extendProperty.GreenProperty.BlankLineStrength);
            SetNumericUpDownControlValue(numUD_BlankLineStrengthB, _extendProperty.BlueProperty.BlankLineStrength);

            checkBox_DoutModeR.Checked = _extendProperty.RedProperty.DoutMode;
            checkBox_DoutModeG.Checked = _extendProperty.GreenProperty.DoutMode;
            checkBox_DoutModeB.Checked = _extendProperty.BlueProperty.DoutMode;

            SetCurrentGain1();
        }

        //从普通模式UI获取数据
        private void GetDataFromOrdinary()
        {
            // The decimal values are cast to byte; the designer ranges of 0 to 3 and 0 to 7 fit
            // without loss.
            _extendProperty.RedProperty.ConstantCurrentPointSetting = (byte)numericUpDown_ConstantCurrentPointSettingR.Value;
            _extendProperty.GreenProperty.ConstantCurrentPointSetting = (byte)numericUpDown_ConstantCurrentPointSettingG.Value;
            _extendProperty.BlueProperty.ConstantCurrentPointSetting = (byte)numericUpDown_ConstantCurrentPointSettingB.Value;

            _extendProperty.RedProperty.ConstantCurrentLevelSetting = (byte)numericUpDown_ConstantCurrentLevelSettingR.Value;
            _extendProperty.GreenProperty.ConstantCurrentLevelSetting = (byte)numericUpDown_ConstantCurrentLevelSettingG.Value;
            _extendProperty.BlueProperty.ConstantCurrentLevelSetting = (byte)numericUpDown_ConstantCurrentLevelSettingB.Value;

            _extendProperty.RedProperty.ResponseSetting = checkBox_ResponseSettingR.Checked;
            _extendProperty.GreenProperty.ResponseSetting = checkBox_ResponseSettingG.Checked;
            _extendProperty.BlueProperty.ResponseSetting = checkBox_ResponseSettingB.Checked;

            _extendProperty.RedProperty.BlankLineStrength = (byte)numUD_BlankLineStrengthR.Value;
            _extendProperty.GreenProperty.BlankLineStrength = (byte)numUD_BlankLineStrengthG.Value;
            _extendProperty.BlueProperty.BlankLineStrength = (byte)numUD_BlankLineStrengthB.Value;

            _extendProperty.RedProperty.DoutMode = checkBox_DoutModeR.Checked;
            _extendProperty.GreenProperty.DoutMode = checkBox_DoutModeG.Checked;
            _extendProperty.BlueProperty.DoutMode = checkBox_DoutModeB.Checked;

            int rStep, gStep, bStep;
            // The gain control's step indices are stored directly as the channel gains.
            uC_ChipCurrentGain1.GetCurrentGain(out rStep, out gStep, out bStep);

            _extendProperty.RedGain = rStep;
            _extendProperty.GreenGain = gStep;
            _extendProperty.BlueGain = bStep;
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 保存数据并发送第一组寄存器
        /// </summary>
        private void SendRegData()
        {
            // Saving runs first so the bytes reflect whichever panel is active. Nothing is sent if
            // the property or the produced byte array is null; otherwise the first group goes to
            // the fixed register address under the SendFirstReg label.
            if (null == _extendProperty)
            {
                return;
            }

            //更新扩展参数
            SaveDataParam();

            byte[] bytes = _extendProperty.GetFirstGroupBytes();

            if (bytes != null)
            {
                SendRegDataToHW(0x0200008D, bytes, "SendFirstReg");
            }
        }

        #region//组件自动释放资源及组件初始化

        /// <summary>
        /// Designer container, disposed in Dispose when it exists.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization; the base class always gets the call.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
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
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_DoutModeB = new System.Windows.Forms.CheckBox();
            this.checkBox_DoutModeG = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ConstantCurrentLevelSettingB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ConstantCurrentLevelSettingG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ConstantCurrentLevelSettingR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ConstantCurrentPointSettingB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ConstantCurrentPointSettingG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ConstantCurrentPointSettingR = new System.Windows.Forms.NumericUpDown();
            this.numUD_BlankLineStrengthB = new System.Windows.Forms.NumericUpDown();
            this.numUD_BlankLineStrengthG = new System.Windows.Forms.NumericUpDown();
            this.numUD_BlankLineStrengthR = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankStrength = new System.Windows.Forms.Label();
            this.checkBox_ResponseSettingB = new System.Windows.Forms.CheckBox();
            this.checkBox_ResponseSettingG = new System.Windows.Forms.CheckBox();
            this.checkBox_ResponseSettingR = new System.Windows.Forms.CheckBox();
            this.label_ResponseSetting = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.checkBox_DoutModeR = new System.Windows.Forms.CheckBox();
            this.label_DoutMode = new System.Windows.Forms.Label();
            this.label3_current = new System.Windows.Forms.Label();
            this.lable_ConstantCurrentLevelSetting = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.crystalButton_DefaultValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentLevelSettingB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentLevelSettingG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentLevelSettingR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentPointSettingB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentPointSettingG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentPointSettingR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BlankLineStrengthB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BlankLineStrengthG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BlankLineStrengthR)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoSize = true;
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Location = new System.Drawing.Point(693, 7);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(666, 535);
            this.panel_Expert.TabIndex = 319;
            //
            // ChipExtReg1
            //
            this.ChipExtReg1.Location = new System.Drawing.Point(3, 18);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(314, 150);
            this.ChipExtReg1.TabIndex = 3;
            //
            // panel_Normal
            //
            this.panel_Normal.Controls.Add(this.checkBox_DoutModeB);
            this.panel_Normal.Controls.Add(this.checkBox_DoutModeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_ConstantCurrentLevelSettingB);
            this.panel_Normal.Controls.Add(this.numericUpDown_ConstantCurrentLevelSettingG);
            this.panel_Normal.Controls.Add(this.numericUpDown_ConstantCurrentLevelSettingR);
            this.panel_Normal.Controls.Add(this.numericUpDown_ConstantCurrentPointSettingB);
            this.panel_Normal.Controls.Add(this.numericUpDown_ConstantCurrentPointSettingG);
            this.panel_Normal.Controls.Add(this.numericUpDown_ConstantCurrentPointSettingR);
            this.panel_Normal.Controls.Add(this.numUD_BlankLineStrengthB);
            this.panel_Normal.Controls.Add(this.numUD_BlankLineStrengthG);
            this.panel_Normal.Controls.Add(this.numUD_BlankLineStrengthR);
            this.panel_Normal.Controls.Add(this.label_LineBlankStrength);
            this.panel_Normal.Controls.Add(this.checkBox_ResponseSettingB);
            this.panel_Normal.Controls.Add(this.checkBox_ResponseSettingG);
            this.panel_Normal.Controls.Add(this.checkBox_ResponseSettingR);
            this.panel_Normal.Controls.Add(this.label_ResponseSetting);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.checkBox_DoutModeR);
            this.panel_Normal.Controls.Add(this.label_DoutMode);
            this.panel_Normal.Controls.Add(this.label3_current);
            this.panel_Normal.Controls.Add(this.lable_ConstantCurrentLevelSetting);
            this.panel_Normal.Controls.Add(this.label13);
            this.panel_Normal.Controls.Add(this.label14);
            this.panel_Normal.Controls.Add(this.label15);
            this.panel_Normal.Location = new System.Drawing.Point(6, 7);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(664, 535);
            this.panel_Normal.TabIndex = 318;
            // 
            // checkBox_DoutModeB
            // 
            this.checkBox_DoutModeB.AutoEllipsis = true;
            this.checkBox_DoutModeB.Location = new System.Drawing.Point(494, 155);
            this.checkBox_DoutModeB.Name = "checkBox_DoutModeB";
            this.checkBox_DoutModeB.Size = new System.Drawing.Size(33, 18);
            this.checkBox_DoutModeB.TabIndex = 649;
            this.checkBox_DoutModeB.UseVisualStyleBackColor = true;
            // 
            // checkBox_DoutModeG
            // 
            this.checkBox_DoutModeG.AutoEllipsis = true;
            this.checkBox_DoutModeG.Location = new System.Drawing.Point(322, 155);
            this.checkBox_DoutModeG.Name = "checkBox_DoutModeG";
            this.checkBox_DoutModeG.Size = new System.Drawing.Size(33, 18);
            this.checkBox_DoutModeG.TabIndex = 648;
            this.checkBox_DoutModeG.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_ConstantCurrentLevelSettingB
            // 
            this.numericUpDown_ConstantCurrentLevelSettingB.Location = new System.Drawing.Point(494, 43);
            this.numericUpDown_ConstantCurrentLevelSettingB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ConstantCurrentLevelSettingB.Name = "numericUpDown_ConstantCurrentLevelSettingB";
            this.numericUpDown_ConstantCurrentLevelSettingB.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ConstantCurrentLevelSettingB.TabIndex = 647;
            this.numericUpDown_ConstantCurrentLevelSettingB.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_ConstantCurrentLevelSettingG
            // 
            this.numericUpDown_ConstantCurrentLevelSettingG.Location = new System.Drawing.Point(322, 43);
            this.numericUpDown_ConstantCurrentLevelSettingG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ConstantCurrentLevelSettingG.Name = "numericUpDown_ConstantCurrentLevelSettingG";
            this.numericUpDown_ConstantCurrentLevelSettingG.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ConstantCurrentLevelSettingG.TabIndex = 646;
            this.numericUpDown_ConstantCurrentLevelSettingG.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_ConstantCurrentLevelSettingR
            // 
            this.numericUpDown_ConstantCurrentLevelSettingR.Location = new System.Drawing.Point(169, 43);
            this.numericUpDown_ConstantCurrentLevelSettingR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ConstantCurrentLevelSettingR.Name = "numericUpDown_ConstantCurrentLevelSettingR";
            this.numericUpDown_ConstantCurrentLevelSettingR.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ConstantCurrentLevelSettingR.TabIndex = 645;
            this.numericUpDown_ConstantCurrentLevelSettingR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_ConstantCurrentPointSettingB
            // 
            this.numericUpDown_ConstantCurrentPointSettingB.Location = new System.Drawing.Point(494, 71);
            this.numericUpDown_ConstantCurrentPointSettingB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ConstantCurrentPointSettingB.Name = "numericUpDown_ConstantCurrentPointSettingB";
            this.numericUpDown_ConstantCurrentPointSettingB.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ConstantCurrentPointSettingB.TabIndex = 644;
            this.numericUpDown_ConstantCurrentPointSettingB.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_ConstantCurrentPointSettingG
            // 
            this.numericUpDown_ConstantCurrentPointSettingG.Location = new System.Drawing.Point(322, 71);
            this.numericUpDown_ConstantCurrentPointSettingG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ConstantCurrentPointSettingG.Name = "numericUpDown_ConstantCurrentPointSettingG";
            this.numericUpDown_ConstantCurrentPointSettingG.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ConstantCurrentPointSettingG.TabIndex = 643;
            this.numericUpDown_ConstantCurrentPointSettingG.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_ConstantCurrentPointSettingR
            // 
            this.numericUpDown_ConstantCurrentPointSettingR.Location = new System.Drawing.Point(169, 71);
            this.numericUpDown_ConstantCurrentPointSettingR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ConstantCurrentPointSettingR.Name = "numericUpDown_ConstantCurrentPointSettingR";
            this.numericUpDown_ConstantCurrentPointSettingR.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ConstantCurrentPointSettingR.TabIndex = 642;
            this.numericUpDown_ConstantCurrentPointSettingR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numUD_BlankLineStrengthB
            // 
            this.numUD_BlankLineStrengthB.Location = new System.Drawing.Point(494, 127);
            this.numUD_BlankLineStrengthB.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_BlankLineStrengthB.Name = "numUD_BlankLineStrengthB";
            this.numUD_BlankLineStrengthB.Size = new System.Drawing.Size(67, 21);
            this.numUD_BlankLineStrengthB.TabIndex = 639;
            this.numUD_BlankLineStrengthB.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numUD_BlankLineStrengthG
            // 
            this.numUD_BlankLineStrengthG.Location = new System.Drawing.Point(322, 127);
            this.numUD_BlankLineStrengthG.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_BlankLineStrengthG.Name = "numUD_BlankLineStrengthG";
            this.numUD_BlankLineStrengthG.Size = new System.Drawing.Size(67, 21);
            this.numUD_BlankLineStrengthG.TabIndex = 640;
            this.numUD_BlankLineStrengthG.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numUD_BlankLineStrengthR
            // 
            this.numUD_BlankLineStrengthR.Location = new System.Drawing.Point(169, 127);
            this.numUD_BlankLineStrengthR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_BlankLineStrengthR.Name = "numUD_BlankLineStrengthR";
            this.numUD_BlankLineStrengthR.Size = new System.Drawing.Size(67, 21);
            this.numUD_BlankLineStrengthR.TabIndex = 641;
            this.numUD_BlankLineStrengthR.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label_LineBlankStrength
            // 
            this.label_LineBlankStrength.AutoEllipsis = true;
            this.label_LineBlankStrength.Location = new System.Drawing.Point(5, 127);
            this.label_LineBlankStrength.Name = "label_LineBlankStrength";
            this.label_LineBlankStrength.Size = new System.Drawing.Size(106, 17);
            this.label_LineBlankStrength.TabIndex = 638;
            this.label_LineBlankStrength.Text = "列消隐强度调整";
            this.label_LineBlankStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ResponseSettingB
            // 
            this.checkBox_ResponseSettingB.AutoEllipsis = true;
            this.checkBox_ResponseSettingB.Location = new System.Drawing.Point(494, 99);
            this.checkBox_ResponseSettingB.Name = "checkBox_ResponseSettingB";
            this.checkBox_ResponseSettingB.Size = new System.Drawing.Size(34, 18);
            this.checkBox_ResponseSettingB.TabIndex = 637;
            this.checkBox_ResponseSettingB.UseVisualStyleBackColor = true;
            // 
            // checkBox_ResponseSettingG
            // 
            this.checkBox_ResponseSettingG.AutoEllipsis = true;
            this.checkBox_ResponseSettingG.Location = new System.Drawing.Point(322, 99);
            this.checkBox_ResponseSettingG.Name = "checkBox_ResponseSettingG";
            this.checkBox_ResponseSettingG.Size = new System.Drawing.Size(40, 18);
            this.checkBox_ResponseSettingG.TabIndex = 636;
            this.checkBox_ResponseSettingG.UseVisualStyleBackColor = true;
            // 
            // checkBox_ResponseSettingR
            // 
            this.checkBox_ResponseSettingR.AutoEllipsis = true;
            this.checkBox_ResponseSettingR.Location = new System.Drawing.Point(169, 99);
            this.checkBox_ResponseSettingR.Name = "checkBox_ResponseSettingR";
            this.checkBox_ResponseSettingR.Size = new System.Drawing.Size(41, 18);
            this.checkBox_ResponseSettingR.TabIndex = 635;
            this.checkBox_ResponseSettingR.UseVisualStyleBackColor = true;
            // 
            // label_ResponseSetting
            // 
            this.label_ResponseSetting.AutoEllipsis = true;
            this.label_ResponseSetting.Location = new System.Drawing.Point(5, 99);
            this.label_ResponseSetting.Name = "label_ResponseSetting";
            this.label_ResponseSetting.Size = new System.Drawing.Size(106, 17);
            this.label_ResponseSetting.TabIndex = 630;
            this.label_ResponseSetting.Text = "响应调整";
            this.label_ResponseSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(7, 179);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(641, 149);
            this.uC_ChipCurrentGain1.TabIndex = 629;
            // 
            // checkBox_DoutModeR
            // 
            this.checkBox_DoutModeR.AutoEllipsis = true;
            this.checkBox_DoutModeR.Location = new System.Drawing.Point(169, 155);
            this.checkBox_DoutModeR.Name = "checkBox_DoutModeR";
            this.checkBox_DoutModeR.Size = new System.Drawing.Size(33, 18);
            this.checkBox_DoutModeR.TabIndex = 623;
            this.checkBox_DoutModeR.UseVisualStyleBackColor = true;
            // 
            // label_DoutMode
            // 
            this.label_DoutMode.AutoEllipsis = true;
            this.label_DoutMode.Location = new System.Drawing.Point(5, 155);
            this.label_DoutMode.Name = "label_DoutMode";
            this.label_DoutMode.Size = new System.Drawing.Size(106, 17);
            this.label_DoutMode.TabIndex = 622;
            this.label_DoutMode.Text = "DOUT:";
            this.label_DoutMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3_current
            // 
            this.label3_current.AutoEllipsis = true;
            this.label3_current.Location = new System.Drawing.Point(5, 71);
            this.label3_current.Name = "label3_current";
            this.label3_current.Size = new System.Drawing.Size(106, 17);
            this.label3_current.TabIndex = 611;
            this.label3_current.Text = "恒流拐点设置";
            this.label3_current.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lable_ConstantCurrentLevelSetting
            // 
            this.lable_ConstantCurrentLevelSetting.AutoEllipsis = true;
            this.lable_ConstantCurrentLevelSetting.Location = new System.Drawing.Point(5, 43);
            this.lable_ConstantCurrentLevelSetting.Name = "lable_ConstantCurrentLevelSetting";
            this.lable_ConstantCurrentLevelSetting.Size = new System.Drawing.Size(106, 17);
            this.lable_ConstantCurrentLevelSetting.TabIndex = 610;
            this.lable_ConstantCurrentLevelSetting.Text = "恒流档位设置";
            this.lable_ConstantCurrentLevelSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(181, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 25);
            this.label13.TabIndex = 93;
            this.label13.Tag = "";
            this.label13.Text = "R";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.LimeGreen;
            this.label14.Location = new System.Drawing.Point(345, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 25);
            this.label14.TabIndex = 94;
            this.label14.Tag = "";
            this.label14.Text = "G";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(520, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 25);
            this.label15.TabIndex = 38;
            this.label15.Tag = "";
            this.label15.Text = "B";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // crystalButton_DefaultValue
            // 
            this.crystalButton_DefaultValue.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.crystalButton_DefaultValue.AutoEllipsis = true;
            this.crystalButton_DefaultValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultValue.ButtonCornorRadius = 3;
            this.crystalButton_DefaultValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultValue.IsButtonFoucs = false;
            this.crystalButton_DefaultValue.Location = new System.Drawing.Point(439, 550);
            this.crystalButton_DefaultValue.Name = "crystalButton_DefaultValue";
            this.crystalButton_DefaultValue.Size = new System.Drawing.Size(112, 30);
            this.crystalButton_DefaultValue.TabIndex = 322;
            this.crystalButton_DefaultValue.Text = "默认值";
            this.crystalButton_DefaultValue.Transparency = 50;
            this.crystalButton_DefaultValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(7, 551);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 320;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(568, 552);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Send.TabIndex = 321;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // UC_CFD135AExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_DefaultValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_CFD135AExtend";
            this.Size = new System.Drawing.Size(1370, 588);
            this.Load += new System.EventHandler(this.UC_CFD135AExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentLevelSettingB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentLevelSettingG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentLevelSettingR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentPointSettingB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentPointSettingG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConstantCurrentPointSettingR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BlankLineStrengthB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BlankLineStrengthG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_BlankLineStrengthR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Controls built in InitializeComponent. panel_Expert holds only the register grid, while
        /// panel_Normal holds the per-channel controls laid out in R, G and B columns.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg1;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Nova.Control.CrystalButton crystalButton_DefaultValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Label label3_current;
        private System.Windows.Forms.Label lable_ConstantCurrentLevelSetting;
        private System.Windows.Forms.CheckBox checkBox_DoutModeR;
        private System.Windows.Forms.Label label_DoutMode;
        /// <summary>
        /// Shared by SetCurrentGain1, which writes the steps, and GetDataFromOrdinary, which reads
        /// them back.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.CheckBox checkBox_ResponseSettingB;
        private System.Windows.Forms.CheckBox checkBox_ResponseSettingG;
        private System.Windows.Forms.CheckBox checkBox_ResponseSettingR;
        private System.Windows.Forms.Label label_ResponseSetting;
        private System.Windows.Forms.NumericUpDown numUD_BlankLineStrengthB;
        private System.Windows.Forms.NumericUpDown numUD_BlankLineStrengthG;
        private System.Windows.Forms.NumericUpDown numUD_BlankLineStrengthR;
        private System.Windows.Forms.Label label_LineBlankStrength;
        private System.Windows.Forms.CheckBox checkBox_DoutModeB;
        private System.Windows.Forms.CheckBox checkBox_DoutModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConstantCurrentLevelSettingB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConstantCurrentLevelSettingG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConstantCurrentLevelSettingR;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConstantCurrentPointSettingB;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConstantCurrentPointSettingG;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConstantCurrentPointSettingR;
        #endregion
    }
}
