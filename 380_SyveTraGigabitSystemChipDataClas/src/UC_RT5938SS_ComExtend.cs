/*
 * Edits the extended register settings of one chip type through two views that share one spot: a
 * per-colour normal panel and an expert panel that shows the first register group as raw bytes.
 * _extendProperty is the working copy. The ScanBdProp setter fills it, and it must be set before
 * Load, which reads IsAdvancedMode from it. SaveDataParam reads whichever view that flag names
 * back into the copy. Send saves first, then turns the copy into the first-group bytes and passes
 * them to the base class with a tag. CompleteRequestDealing matches that tag to report the result
 * on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF exports the control under its base type, so it is imported as a UC_ChipExtendBase and
    /// not by its own class.
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_RT5938SS_ComExtend : UC_ChipExtendBase
    {
        #region 变量
        /// <summary>
        /// Working copy that all UI reads and writes go through. It is replaced by the setter and
        /// copied out by the getter.
        /// </summary>
        private ChipRT5938SS_ComRGBVExtendProperty _extendProperty;
        /// <summary>
        /// Holder handed back by the getter. The setter replaces it with the caller's own object.
        /// </summary>
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// 高级模式按钮是否被点击
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// 是否在初始化UI
        /// </summary>
        private bool _isInitUI = false;
        #endregion

        /// <summary>
        /// 扫描板属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // The result holds the working copy only as of the last SaveDataParam or mode switch.
            // Control edits that have not been read back are not included.
            get
            {
                _extendProperty.CopyTo(_scanBoardProperty.ChipPropey as ChipRT5938SS_ComRGBVExtendProperty);
                return _scanBoardProperty;
            }
            set
            {
                // Only a chip property of this exact type replaces the working copy. Any other
                // type leaves the previous copy in place but still replaces the holder.
                ChipRT5938SS_ComRGBVExtendProperty prop = value.ChipPropey as ChipRT5938SS_ComRGBVExtendProperty;
                if (prop != null)
                {
                    // The working copy comes from prop.Clone(), not from prop itself, so UI edits
                    // reach the caller only through the getter's CopyTo.
                    _extendProperty = prop.Clone() as ChipRT5938SS_ComRGBVExtendProperty;
                }
                // Stored as given, so the getter's CopyTo writes into this same object's
                // ChipPropey.
                _scanBoardProperty = value;
            }
        }

        public UC_RT5938SS_ComExtend()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_RT5938SS_Common;
        }

        /// <summary>
        /// A mode switch in UpDataMode stores the new flag, so this reads the panel that is showing
        /// at the time.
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
        }

        /// <summary>
        /// Translate runs before UpDataMode, so the button text set there comes from the loaded
        /// language table.
        /// </summary>
        private void UC_RT5938SS_ComExtend_Load(object sender, EventArgs e)
        {
            UpdateLanguage();
            Translate();
            InitCurrentGain();
            UpDataMode(_extendProperty.IsAdvancedMode);
            // The expert panel is designed at x 660 and is moved here onto the normal panel, so
            // only Visible tells the two apart. The width of 686 trims the designed width of 1311
            // to one 644-wide panel plus margin.
            panel_Expert.Location = panel_Normal.Location;
            Size = new Size(686, Size.Height);
        }

        private void Translate()
        {
            ChipExtReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            // The expert view has a single register group, and it takes the first name in
            // StrRegList.
            ChipExtReg1.RegName = StrRegList[0];
        }

        /// <summary>
        /// _isClick tells UpDataMode to read the view being left into the working copy before it
        /// fills the other view.
        /// </summary>
        private void crystalButton_Advance_Click(object sender, EventArgs e)
        {
            _isClick = true;
            UpDataMode(!_extendProperty.IsAdvancedMode);
        }

        private void crystalButton_DefaultValue_Click(object sender, EventArgs e)
        {
            // After the reset, only the visible panel is redrawn, and IsAdvancedMode is set to
            // match that panel.
            _extendProperty.SetChipRegisterDefaultValue();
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

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        //由于按钮文本需要动态改变，所以不能放在翻译按钮
        private void crystalButton_Advance_TextChanged(object sender, EventArgs e)
        {
            // UpDataMode sets the text itself and raises this flag meanwhile. Outside of it, this
            // restores the label that fits the visible panel after any other text change.
            if (_isInitUI)
            {
                return;
            }
            string tmp = "高级模式";
            if (panel_Expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out tmp))
                {
                    tmp = "普通模式";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SeniorSMode", base.LanguageTable, out tmp))
                {
                    tmp = "高级模式";
                }
            }
            crystalButton_Advance.Text = tmp;
        }

        /// <summary>
        /// 初始化电流增益
        /// </summary>
        private void InitCurrentGain()
        {
            // When no property has been set yet, the gain control keeps its designer state.
            if (_extendProperty == null)
            {
                return;
            }
            // The step table goes in before the indices, which are positions in that table.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            SetCurrentGain1();
        }

        private void SetCurrentGain1()
        {
            int gainIndexR, gainIndexG, gainIndexB;
            float currentR, currentG, currentB;
            // Only the step index is passed on. The matching current values come back from
            // GetStepCurrentGain but are not used.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out gainIndexR, out currentR);
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out gainIndexG, out currentG);
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out gainIndexB, out currentB);
            uC_ChipCurrentGain1.SetCurrentGain(gainIndexR, gainIndexG, gainIndexB);
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        /// <param name="enable"></param>
        private void UpDataMode(bool enable)
        {
            // The flag silences crystalButton_Advance_TextChanged while this method sets the
            // button text.
            _isInitUI = true;
            string str = "";
            if (enable)
            {
                panel_Expert.Visible = true;
                if (!CustomTransform.GetLanguageString("CommonsMode", base.LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;
                //从普通模式转到高级模式
                if (_isClick)
                {
                    // Without this read-back, the expert bytes would miss the edits made in the
                    // normal panel. On Load _isClick is false, so the controls, which are not yet
                    // filled, are never read.
                    GetDataFromOrdinary();
                    _isClick = false;
                }
                UpdateAdvanceUC();
            }
            else
            {
                panel_Expert.Visible = false;
                if (!CustomTransform.GetLanguageString("SeniorSMode", base.LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_Advance.Text = str;
                //从高级模式转到普通模式
                if (_isClick)
                {
                    GetDataFromAdvance();
                    _isClick = false;
                }
                UpdateOrdinaryUI();
            }
            // Stored last, so SaveDataParam and the default button follow the mode now shown.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }
        #region 高级模式

        private void UpdateAdvanceUC()
        {
            // Each of the three colour properties must exist before bytes are built or read back.
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            byte[] FirstGroup = _extendProperty.GetFirstGroupBytes();
            ChipExtReg1.UpdataRegValue(FirstGroup);
        }

        private void GetDataFromAdvance()
        {
            if (_extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }
            byte[] RegData = ChipExtReg1.GetRegValue();
            // The buffer is fixed at 8 bytes. A shorter register array leaves the trailing bytes
            // zero. The copy length is RegData.Length, so that array must not be longer than 8.
            byte[] FirstGroup = new byte[8];
            Array.Copy(RegData, FirstGroup, RegData.Length);
            if (panel_Expert.Visible)
            {
                FirstGroup[6] = 1;
            }
            _extendProperty.FromFirstGroupBytes(FirstGroup);
        }
        #endregion

        #region 普通模式

        /// <summary>
        /// There is no null check here, so callers need all three colour properties present.
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            checkBox_REliminateEable.Checked = _extendProperty.RedProperty.EliminateEnable;
            checkBox_GEliminateEable.Checked = _extendProperty.GreenProperty.EliminateEnable;
            checkBox_BEliminateEable.Checked = _extendProperty.BlueProperty.EliminateEnable;
            // Each level control has a designer maximum of 7, which keeps the later Byte cast in
            // range.
            SetNumericUpDownControlValue(numericUpDown_RGhostEliminationLevel, _extendProperty.RedProperty.EliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GGhostEliminationLevel, _extendProperty.GreenProperty.EliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_BGhostEliminationLevel, _extendProperty.BlueProperty.EliminationLevel);
            checkBox_RSlowOpen.Checked = _extendProperty.RedProperty.SlowOpen;
            checkBox_GSlowOpen.Checked = _extendProperty.GreenProperty.SlowOpen;
            checkBox_BSlowOpen.Checked = _extendProperty.BlueProperty.SlowOpen;
            checkBox_RPowerSavinModeEn.Checked = _extendProperty.RedProperty.PowerSavingModeEn;
            checkBox_GPowerSavinModeEn.Checked = _extendProperty.GreenProperty.PowerSavingModeEn;
            checkBox_BPowerSavinModeEn.Checked = _extendProperty.BlueProperty.PowerSavingModeEn;
            //更新电流增益
            SetCurrentGain1();
        }

        private void GetDataFromOrdinary()
        {
            _extendProperty.RedProperty.EliminateEnable = checkBox_REliminateEable.Checked;
            _extendProperty.GreenProperty.EliminateEnable = checkBox_GEliminateEable.Checked;
            _extendProperty.BlueProperty.EliminateEnable = checkBox_BEliminateEable.Checked;
            _extendProperty.RedProperty.EliminationLevel = (Byte)numericUpDown_RGhostEliminationLevel.Value;
            _extendProperty.GreenProperty.EliminationLevel = (Byte)numericUpDown_GGhostEliminationLevel.Value;
            _extendProperty.BlueProperty.EliminationLevel = (Byte)numericUpDown_BGhostEliminationLevel.Value;
            _extendProperty.RedProperty.SlowOpen = checkBox_RSlowOpen.Checked;
            _extendProperty.GreenProperty.SlowOpen = checkBox_GSlowOpen.Checked;
            _extendProperty.BlueProperty.SlowOpen = checkBox_BSlowOpen.Checked;
            _extendProperty.RedProperty.PowerSavingModeEn = checkBox_RPowerSavinModeEn.Checked;
            _extendProperty.GreenProperty.PowerSavingModeEn = checkBox_GPowerSavinModeEn.Checked;
            _extendProperty.BlueProperty.PowerSavingModeEn = checkBox_BPowerSavinModeEn.Checked;
            //获取电流增益
            int curGainIndexR, curGainIndexG, curGainIndexB;
            // The gain control returns step indices, the same form that GetStepCurrentGain takes,
            // so they are stored straight into the gain fields.
            uC_ChipCurrentGain1.GetCurrentGain(out curGainIndexR, out curGainIndexG, out curGainIndexB);
            _extendProperty.RedGain = curGainIndexR;
            _extendProperty.GreenGain = curGainIndexG;
            _extendProperty.BlueGain = curGainIndexB;
        }
        #endregion

        #region 发送参数

        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // Saving first makes the sent bytes include edits that are still only in the controls.
            SaveDataParam();
            byte[] FirstGroup = _extendProperty.GetFirstGroupBytes();
            // The tag is the key that CompleteRequestDealing checks to pick the success message.
            SendRegDataToHW(0x0200008D, FirstGroup, "SendExtendData");
        }

        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread. In that case the method calls itself
            // again through Invoke, so the message box is always shown from the UI thread.
            if (!this.InvokeRequired)
            {
                string msg = string.Empty;

                // Success needs a zero ack code, an OK comm result and an ok package result, all
                // three together.
                if (e.Request.AckCode == 0
                    && e.Request.CommResult == Nova.IO.Port.CommResults.OK
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // A success message is shown only for this control's tag. Every failure shows
                    // the fault message, whatever the tag.
                    if (e.Request.Tag == "SendExtendData")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out msg))
                        {
                            msg = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Info);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out msg))
                    {
                        msg = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, msg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Exclamation);
                }
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(handler, sender, e);
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed only on an explicit dispose, and the base class
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg1 = new UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_BGhostEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGhostEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGhostEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.label_SlowOpen = new System.Windows.Forms.Label();
            this.checkBox_BSlowOpen = new System.Windows.Forms.CheckBox();
            this.checkBox_RSlowOpen = new System.Windows.Forms.CheckBox();
            this.checkBox_GSlowOpen = new System.Windows.Forms.CheckBox();
            this.checkBox_REliminateEable = new System.Windows.Forms.CheckBox();
            this.checkBox_GEliminateEable = new System.Windows.Forms.CheckBox();
            this.checkBox_BEliminateEable = new System.Windows.Forms.CheckBox();
            this.label_EliminateEable = new System.Windows.Forms.Label();
            this.checkBox_RPowerSavinModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GPowerSavinModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_BPowerSavinModeEn = new System.Windows.Forms.CheckBox();
            this.label_PowerSavinModeEn = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.crystalButton_DefaultValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGhostEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGhostEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGhostEliminationLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoSize = true;
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Location = new System.Drawing.Point(660, 5);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(644, 530);
            this.panel_Expert.TabIndex = 321;
            // 
            // ChipExtReg1
            // 
            this.ChipExtReg1.Location = new System.Drawing.Point(13, 18);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(314, 150);
            this.ChipExtReg1.TabIndex = 3;
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.numericUpDown_BGhostEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GGhostEliminationLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RGhostEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_SlowOpen);
            this.panel_Normal.Controls.Add(this.checkBox_BSlowOpen);
            this.panel_Normal.Controls.Add(this.checkBox_RSlowOpen);
            this.panel_Normal.Controls.Add(this.checkBox_GSlowOpen);
            this.panel_Normal.Controls.Add(this.checkBox_REliminateEable);
            this.panel_Normal.Controls.Add(this.checkBox_GEliminateEable);
            this.panel_Normal.Controls.Add(this.checkBox_BEliminateEable);
            this.panel_Normal.Controls.Add(this.label_EliminateEable);
            this.panel_Normal.Controls.Add(this.checkBox_RPowerSavinModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_GPowerSavinModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_BPowerSavinModeEn);
            this.panel_Normal.Controls.Add(this.label_PowerSavinModeEn);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.label13);
            this.panel_Normal.Controls.Add(this.label14);
            this.panel_Normal.Controls.Add(this.label15);
            this.panel_Normal.Location = new System.Drawing.Point(6, 5);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(644, 530);
            this.panel_Normal.TabIndex = 320;
            // 
            // numericUpDown_BGhostEliminationLevel
            // 
            this.numericUpDown_BGhostEliminationLevel.Location = new System.Drawing.Point(522, 83);
            this.numericUpDown_BGhostEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BGhostEliminationLevel.Name = "numericUpDown_BGhostEliminationLevel";
            this.numericUpDown_BGhostEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BGhostEliminationLevel.TabIndex = 654;
            // 
            // numericUpDown_GGhostEliminationLevel
            // 
            this.numericUpDown_GGhostEliminationLevel.Location = new System.Drawing.Point(347, 83);
            this.numericUpDown_GGhostEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GGhostEliminationLevel.Name = "numericUpDown_GGhostEliminationLevel";
            this.numericUpDown_GGhostEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GGhostEliminationLevel.TabIndex = 653;
            // 
            // numericUpDown_RGhostEliminationLevel
            // 
            this.numericUpDown_RGhostEliminationLevel.Location = new System.Drawing.Point(174, 83);
            this.numericUpDown_RGhostEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RGhostEliminationLevel.Name = "numericUpDown_RGhostEliminationLevel";
            this.numericUpDown_RGhostEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RGhostEliminationLevel.TabIndex = 652;
            // 
            // label_SlowOpen
            // 
            this.label_SlowOpen.AutoEllipsis = true;
            this.label_SlowOpen.Location = new System.Drawing.Point(19, 152);
            this.label_SlowOpen.Name = "label_SlowOpen";
            this.label_SlowOpen.Size = new System.Drawing.Size(121, 20);
            this.label_SlowOpen.TabIndex = 651;
            this.label_SlowOpen.Text = "慢速开启：";
            this.label_SlowOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BSlowOpen
            // 
            this.checkBox_BSlowOpen.AutoEllipsis = true;
            this.checkBox_BSlowOpen.Location = new System.Drawing.Point(522, 151);
            this.checkBox_BSlowOpen.Name = "checkBox_BSlowOpen";
            this.checkBox_BSlowOpen.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BSlowOpen.TabIndex = 649;
            this.checkBox_BSlowOpen.UseVisualStyleBackColor = true;
            // 
            // checkBox_RSlowOpen
            // 
            this.checkBox_RSlowOpen.AutoEllipsis = true;
            this.checkBox_RSlowOpen.Location = new System.Drawing.Point(174, 151);
            this.checkBox_RSlowOpen.Name = "checkBox_RSlowOpen";
            this.checkBox_RSlowOpen.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RSlowOpen.TabIndex = 648;
            this.checkBox_RSlowOpen.UseVisualStyleBackColor = true;
            // 
            // checkBox_GSlowOpen
            // 
            this.checkBox_GSlowOpen.AutoEllipsis = true;
            this.checkBox_GSlowOpen.Location = new System.Drawing.Point(347, 151);
            this.checkBox_GSlowOpen.Name = "checkBox_GSlowOpen";
            this.checkBox_GSlowOpen.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GSlowOpen.TabIndex = 650;
            this.checkBox_GSlowOpen.UseVisualStyleBackColor = true;
            // 
            // checkBox_REliminateEable
            // 
            this.checkBox_REliminateEable.AutoEllipsis = true;
            this.checkBox_REliminateEable.Location = new System.Drawing.Point(174, 49);
            this.checkBox_REliminateEable.Name = "checkBox_REliminateEable";
            this.checkBox_REliminateEable.Size = new System.Drawing.Size(93, 23);
            this.checkBox_REliminateEable.TabIndex = 640;
            this.checkBox_REliminateEable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEliminateEable
            // 
            this.checkBox_GEliminateEable.AutoEllipsis = true;
            this.checkBox_GEliminateEable.Location = new System.Drawing.Point(347, 49);
            this.checkBox_GEliminateEable.Name = "checkBox_GEliminateEable";
            this.checkBox_GEliminateEable.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GEliminateEable.TabIndex = 641;
            this.checkBox_GEliminateEable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BEliminateEable
            // 
            this.checkBox_BEliminateEable.AutoEllipsis = true;
            this.checkBox_BEliminateEable.Location = new System.Drawing.Point(522, 49);
            this.checkBox_BEliminateEable.Name = "checkBox_BEliminateEable";
            this.checkBox_BEliminateEable.Size = new System.Drawing.Size(82, 23);
            this.checkBox_BEliminateEable.TabIndex = 642;
            this.checkBox_BEliminateEable.UseVisualStyleBackColor = true;
            // 
            // label_EliminateEable
            // 
            this.label_EliminateEable.AutoEllipsis = true;
            this.label_EliminateEable.Location = new System.Drawing.Point(19, 49);
            this.label_EliminateEable.Name = "label_EliminateEable";
            this.label_EliminateEable.Size = new System.Drawing.Size(105, 23);
            this.label_EliminateEable.TabIndex = 643;
            this.label_EliminateEable.Text = "消影使能";
            this.label_EliminateEable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RPowerSavinModeEn
            // 
            this.checkBox_RPowerSavinModeEn.AutoEllipsis = true;
            this.checkBox_RPowerSavinModeEn.Location = new System.Drawing.Point(174, 117);
            this.checkBox_RPowerSavinModeEn.Name = "checkBox_RPowerSavinModeEn";
            this.checkBox_RPowerSavinModeEn.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RPowerSavinModeEn.TabIndex = 636;
            this.checkBox_RPowerSavinModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GPowerSavinModeEn
            // 
            this.checkBox_GPowerSavinModeEn.AutoEllipsis = true;
            this.checkBox_GPowerSavinModeEn.Location = new System.Drawing.Point(347, 117);
            this.checkBox_GPowerSavinModeEn.Name = "checkBox_GPowerSavinModeEn";
            this.checkBox_GPowerSavinModeEn.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GPowerSavinModeEn.TabIndex = 637;
            this.checkBox_GPowerSavinModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_BPowerSavinModeEn
            // 
            this.checkBox_BPowerSavinModeEn.AutoEllipsis = true;
            this.checkBox_BPowerSavinModeEn.Location = new System.Drawing.Point(522, 117);
            this.checkBox_BPowerSavinModeEn.Name = "checkBox_BPowerSavinModeEn";
            this.checkBox_BPowerSavinModeEn.Size = new System.Drawing.Size(82, 23);
            this.checkBox_BPowerSavinModeEn.TabIndex = 638;
            this.checkBox_BPowerSavinModeEn.UseVisualStyleBackColor = true;
            // 
            // label_PowerSavinModeEn
            // 
            this.label_PowerSavinModeEn.AutoEllipsis = true;
            this.label_PowerSavinModeEn.Location = new System.Drawing.Point(19, 117);
            this.label_PowerSavinModeEn.Name = "label_PowerSavinModeEn";
            this.label_PowerSavinModeEn.Size = new System.Drawing.Size(121, 23);
            this.label_PowerSavinModeEn.TabIndex = 639;
            this.label_PowerSavinModeEn.Text = "省电模式：";
            this.label_PowerSavinModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 371);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(633, 145);
            this.uC_ChipCurrentGain1.TabIndex = 359;
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(19, 84);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(105, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 363;
            this.label_ShadowEliminationLevel1.Text = "消影等级:";
            this.label_ShadowEliminationLevel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_DefaultValue.Location = new System.Drawing.Point(421, 542);
            this.crystalButton_DefaultValue.Name = "crystalButton_DefaultValue";
            this.crystalButton_DefaultValue.Size = new System.Drawing.Size(112, 30);
            this.crystalButton_DefaultValue.TabIndex = 325;
            this.crystalButton_DefaultValue.Text = "默认值";
            this.crystalButton_DefaultValue.Transparency = 50;
            this.crystalButton_DefaultValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultValue.Click += new System.EventHandler(this.crystalButton_DefaultValue_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(9, 544);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 323;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(560, 544);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Send.TabIndex = 324;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // UC_RT5938SS_ComExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_DefaultValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_RT5938SS_ComExtend";
            this.Size = new System.Drawing.Size(1311, 580);
            this.Load += new System.EventHandler(this.UC_RT5938SS_ComExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGhostEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGhostEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGhostEliminationLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel_Expert;
        private UC_ChipExtendReg ChipExtReg1;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGhostEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGhostEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGhostEliminationLevel;
        private System.Windows.Forms.Label label_SlowOpen;
        private System.Windows.Forms.CheckBox checkBox_BSlowOpen;
        private System.Windows.Forms.CheckBox checkBox_RSlowOpen;
        private System.Windows.Forms.CheckBox checkBox_GSlowOpen;
        private System.Windows.Forms.CheckBox checkBox_REliminateEable;
        private System.Windows.Forms.CheckBox checkBox_GEliminateEable;
        private System.Windows.Forms.CheckBox checkBox_BEliminateEable;
        private System.Windows.Forms.Label label_EliminateEable;
        private System.Windows.Forms.CheckBox checkBox_RPowerSavinModeEn;
        private System.Windows.Forms.CheckBox checkBox_GPowerSavinModeEn;
        private System.Windows.Forms.CheckBox checkBox_BPowerSavinModeEn;
        private System.Windows.Forms.Label label_PowerSavinModeEn;
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Nova.Control.CrystalButton crystalButton_DefaultValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        #endregion
    }
}
