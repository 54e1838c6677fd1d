/*
 * A Windows Forms control, exported through MEF as a UC_ChipExtendBase, that edits and sends the
 * extended register settings of the FM6518 chip type. It keeps one ChipFM6518RGBVExtendProperty
 * (_extendProperty) and the ScanBoardProperty that carries it. Normal mode edits that property
 * through per-channel numeric boxes and checkboxes. Expert mode edits it as five raw register
 * groups. SaveDataParam pulls whichever panel is active back into the property. Sending writes the
 * five groups to fixed hardware addresses, and RequestComplete reacts to each acknowledgement by
 * its tag string, which also drives the multi-step dead-point removal sequence started from the
 * checkbox and button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;

using Nova.Drawing;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扩展界面
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public class UC_FM6518Extend : UC_ChipExtendBase
    {
        #region Attribute
        /// <summary>
        /// 芯片具体扩展属性
        /// </summary>
        ChipFM6518RGBVExtendProperty _extendProperty = new ChipFM6518RGBVExtendProperty();

        /// <summary>
        /// 扫描板常规参数属性
        /// </summary>
        ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        /// <summary>
        /// 是否点击模式按钮
        /// </summary>
        private bool _isClick = false;

        /// <summary>
        /// Working gamma table. Its initial 512 bytes are replaced by reference, not copied: the
        /// ScanBdProp setter points it at the incoming red table, and the manual dialog points it
        /// at the dialog's table. SendGammaTable writes whatever it references to three files.
        /// </summary>
        private byte[] _gammaTable = new byte[512];
        /// <summary>
        /// Designer component container; Dispose releases it when disposing and it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_FM6518Extend()
        {
            // Controls must exist before anything else touches them. ChipType identifies this
            // panel's chip to the base class.
            InitializeComponent();
            this.ChipType = ChipType.Chip_FM6518;
        }
        #endregion

        #region Override property

        /// <summary>
        /// 扩展界面参数对应芯片库的版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // Reports chip library version 0 for the parameters this panel edits.
                return 0;
            }
        }

        /// <summary>
        /// 实例化界面的属性
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Re-attaches the current _extendProperty on every read, so callers always get the
                // scan board object carrying the chip settings edited here, even after the setter
                // swapped _extendProperty.
                _scanBoardProperty.ChipPropey = _extendProperty;
                return _scanBoardProperty;
            }
            set
            {
                // The incoming chip property is adopted only when it is the FM6518 type; otherwise
                // the old _extendProperty stays, but the scan board object is still replaced.
                if (value.ChipPropey is ChipFM6518RGBVExtendProperty)
                {
                    ChipFM6518RGBVExtendProperty extedProerty = value.ChipPropey as ChipFM6518RGBVExtendProperty;
                    // From here _extendProperty and value.ChipPropey are the same object, so edits
                    // made through this panel are visible to the caller's instance before
                    // SaveDataParam runs.
                    _extendProperty = extedProerty;
                    _extendProperty.UpdateParamer(value);
                    // Only the red table is taken; this panel treats one table as the gamma for
                    // all three channels.
                    _gammaTable = value.RedGammaTable;
                }
                _scanBoardProperty = value;
            }
        }
        #endregion

        #region Override Method
        /// <summary>
        /// 保存参数数据
        /// </summary>
        public override void SaveDataParam()
        {
            // The source of truth is the mode flag. Expert mode decodes the register editors;
            // normal mode reads the individual controls. Only the visible mode is captured, so
            // edits in the hidden panel are not saved here.
            if (_extendProperty.IsAdvancedModel)
            {
                GetAdvancedFromUI();
            }
            else
            {
                GetOrdinaryFromUI();
            }
            // UpdateParamer runs only after the UI values are in the property. CopyTo then writes
            // the result into whatever object _scanBoardProperty.ChipPropey holds, which may be
            // _extendProperty itself after the setter has run.
            _extendProperty.UpdateParamer(_scanBoardProperty);
            _extendProperty.CopyTo(_scanBoardProperty.ChipPropey);
        }
        #endregion 

        #region Event
        /// <summary>
        /// Order matters. Language resources load before UpDateModel reads button captions. The
        /// gain control gets its step info before any gain values. _isClick is still false, so
        /// UpDateModel only fills the chosen panel and reads nothing back. The expert panel is then
        /// moved onto the normal panel's location at (10,7), and the control is narrowed from its
        /// designer width of 1290 to 649, so the two panels overlap and only Visible decides which
        /// one shows.
        /// </summary>
        private void UC_FM6518Extend_Load(object sender, EventArgs e)
        {
            // 更新语言资源
            base.UpdateLanguage();
            Translate();
            // 初始化数据
            InitCurrentGain();
            UpDateModel(_extendProperty.IsAdvancedModel);
            
            // 将高级模式Panel位置调整为普通模式panel的位置，便于切换
            this.panel_expert.Location = this.panel_Normal.Location;
            // 增加界面宽度
            this.Size = new Size(649, this.Size.Height);
        }

        /// <summary>
        /// 切换时扩展界面时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // _isClick tells UpDateModel that the user switched modes, so the panel being left is
            // read into the property before the other panel is refilled from it.
            _isClick = true;
            _extendProperty.IsAdvancedModel = !_extendProperty.IsAdvancedModel;
            UpDateModel(_extendProperty.IsAdvancedModel);
        }
        /// <summary>
        /// 恢复默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // 恢复成芯片寄存器的默认之
            _extendProperty.SetChipRegisterDefaultValue();
            // 更新到ScanBoardProperty
            _extendProperty.UpdateParamer(_scanBoardProperty);

            // The mode is chosen from which panel is actually visible rather than from the flag.
            // Only that panel is refreshed with the register defaults; the hidden panel is
            // refilled the next time the mode is switched.
            if (panel_expert.Visible)
            {
                _extendProperty.IsAdvancedModel = true;
                UpdateAdvancedUI();
            }
            else
            {
                _extendProperty.IsAdvancedModel = false;
                UpdateNormalUI();
            }
        }

        /// <summary>
        /// Checking the box only arms the removal; nothing is sent until crystalButton_SetConfig is
        /// pressed. Unchecking sends the first register group to 0x0200008D at once.
        /// RequestComplete then sees the box unchecked and shows the cancel-success message instead
        /// of continuing the sequence.
        /// </summary>
        private void checkBox_SetConfig_Click(object sender, EventArgs e)
        {
            label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            // The ScanBdProp getter returns _scanBoardProperty, so this writes the flag into the
            // scan board object; the next line writes it into the chip property.
            this.ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            this._extendProperty.IsStarSwipPoint = checkBox_SetConfig.Checked;
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            if (!checkBox_SetConfig.Checked)
            {
                byte[] buffer = this._extendProperty.GetFirstGroupBytes();
                SendRegDataToHW(0x0200008Du, buffer, "SetStarSwipPointEnable");
            }
        }

        /// <summary>
        /// The button stays disabled until RequestComplete re-enables it, either after the last
        /// removal step succeeds or after any failure. This prevents a second sequence from
        /// starting while one is in flight.
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            this.crystalButton_SetConfig.Enabled = false;
            byte[] buffer = this._extendProperty.GetFirstGroupBytes();
            // Uses the same tag as the checkbox path. Because the box is checked here,
            // RequestComplete continues with the removal steps instead of showing a message.
            SendRegDataToHW(0x0200008Du, buffer, "SetStarSwipPointEnable");
        }
        #endregion

        #region Private method
        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            //findex寄存器         
            uC_ChipExtendRegFirst.UpdateLanguage(LanguageFileName, ProxyLangName);
            // Each register editor loads its own language strings before its caption is replaced
            // below.
            uC_ChipExtendRegSecond.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegThird.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegFourth.UpdateLanguage(LanguageFileName, ProxyLangName);
            uC_ChipExtendRegFifth.UpdateLanguage(LanguageFileName, ProxyLangName);

            // StrRegList must hold at least five entries. Index 0 to 4 name the first to fifth
            // register groups, in the same order the Get/From group byte methods use.
            uC_ChipExtendRegFirst.RegName = StrRegList[0];
            uC_ChipExtendRegSecond.RegName = StrRegList[1];
            uC_ChipExtendRegThird.RegName = StrRegList[2];
            uC_ChipExtendRegFourth.RegName = StrRegList[3];
            uC_ChipExtendRegFifth.RegName = StrRegList[4];
        }


        /// <summary>
        /// 初始化电流增益的控件
        /// </summary>
        private void InitCurrentGain()
        {
            // Returns without touching the gain control if the property or any channel is null;
            // the other UI fill and read methods use the same guard.
            if (null == _extendProperty || null == _extendProperty.RedProperty
                || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }

            // Step info is assigned before the values so the gain control can interpret them with
            // the right steps.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 更新普通与高级模式
        /// </summary>
        /// <param name="enable"></param>
        private void UpDateModel(bool enable)
        {
            // `enable` true shows the expert panel and false shows the normal one. The button
            // caption always names the mode the user would switch to. Fallback captions are used
            // when the language table lacks the key.
            if (null == _scanBoardProperty || null == _extendProperty)
            {
                return;
            }
            // Example: in normal mode the user sets red low-gray adjust grade to 5 and clicks the
            // mode button. The flag becomes true, GetOrdinaryFromUI stores 5 in RedProperty, then
            // UpdateAdvancedUI shows group bytes encoding it. The edit therefore survives the
            // switch.
            string str = string.Empty;
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                this.crystalButton_expert.Text = str;
                panel_expert.Visible = true;
                if (_isClick)          // 主动切换的进行保存
                {
                    GetOrdinaryFromUI();
                    _isClick = false;
                }
                UpdateAdvancedUI();
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                panel_expert.Visible = false;
                this.crystalButton_expert.Text = str;
                // Leaving expert mode: register-editor bytes are decoded into the property before
                // the normal controls are refilled from it.
                if (_isClick)
                {
                    GetAdvancedFromUI();
                    _isClick = false;
                }
                UpdateNormalUI();
            }
            // Keeps the flag matched to the visible panel on both the load path and the click
            // path.
            _extendProperty.IsAdvancedModel = enable;
        }

        /// <summary>
        /// 更新普通界面
        /// </summary>
        private void UpdateNormalUI()
        {
            // Pushes the property into the normal-mode controls; GetOrdinaryFromUI is its reverse,
            // so any field added here needs a matching read there.
            if (null == _extendProperty || null == _extendProperty.RedProperty 
                || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }

            #region 消影设置

            // Each section fills the red, green and blue controls from the matching channel
            // property. The designer caps these boxes at 31, 15, 15, 1 and 3 per section.
            SetNumericUpDownControlValue(this.numericUpDown_rLowGrayAdjustGrade,_extendProperty.RedProperty.LowGrayAdjustGrade);
            SetNumericUpDownControlValue(this.numericUpDown_gLowGrayAdjustGrade, _extendProperty.GreenProperty.LowGrayAdjustGrade);
            SetNumericUpDownControlValue(this.numericUpDown_bLowGrayAdjustGrade, _extendProperty.BlueProperty.LowGrayAdjustGrade);

            this.checkBox_rIsLowGrayAdjust.Checked = _extendProperty.RedProperty.IsLowGrayAdjust;
            this.checkBox_gIsLowGrayAdjust.Checked = _extendProperty.GreenProperty.IsLowGrayAdjust;
            this.checkBox_bIsLowGrayAdjust.Checked = _extendProperty.BlueProperty.IsLowGrayAdjust;

            #endregion

            #region 低灰偏色补偿

            SetNumericUpDownControlValue(this.numericUpDown_rLowGrayCompensateGrade, _extendProperty.RedProperty.LowGrayCompensateGrade);
            SetNumericUpDownControlValue(this.numericUpDown_gLowGrayCompensateGrade, _extendProperty.GreenProperty.LowGrayCompensateGrade);
            SetNumericUpDownControlValue(this.numericUpDown_bLowGrayCompensateGrade, _extendProperty.BlueProperty.LowGrayCompensateGrade);

            this.checkBox_rIsLowGrayCompensate.Checked = _extendProperty.RedProperty.IsLowGrayCompensate;
            this.checkBox_gIsLowGrayCompensate.Checked = _extendProperty.GreenProperty.IsLowGrayCompensate;
            this.checkBox_bIsLowGrayCompensate.Checked = _extendProperty.BlueProperty.IsLowGrayCompensate;

            #endregion

            #region 第一扫偏暗补偿

            SetNumericUpDownControlValue(this.numericUpDown_rFirstLineSlantsDarkOptimization, _extendProperty.RedProperty.FirstLineSlantsDarkOptimization);
            SetNumericUpDownControlValue(this.numericUpDown_gFirstLineSlantsDarkOptimization, _extendProperty.GreenProperty.FirstLineSlantsDarkOptimization);
            SetNumericUpDownControlValue(this.numericUpDown_bFirstLineSlantsDarkOptimization, _extendProperty.BlueProperty.FirstLineSlantsDarkOptimization);

            this.checkBox_rFirstLineSlantsDarkOptimization.Checked = _extendProperty.RedProperty.IsFirstLineSlantsDark;
            this.checkBox_gFirstLineSlantsDarkOptimization.Checked = _extendProperty.GreenProperty.IsFirstLineSlantsDark;
            this.checkBox_bFirstLineSlantsDarkOptimization.Checked = _extendProperty.BlueProperty.IsFirstLineSlantsDark;

            #endregion

            #region 消除文字鬼影

            this.checkBox_rIsElimateShadow.Checked = _extendProperty.RedProperty.IsElimateShadow;
            this.checkBox_gIsElimateShadow.Checked = _extendProperty.GreenProperty.IsElimateShadow;
            this.checkBox_bIsElimateShadow.Checked = _extendProperty.BlueProperty.IsElimateShadow;

            #endregion

            #region 耦合优化

            SetNumericUpDownControlValue(this.numericUpDown_rCouplingOptimize, _extendProperty.RedProperty.CouplingOptimize);
            SetNumericUpDownControlValue(this.numericUpDown_gCouplingOptimize, _extendProperty.GreenProperty.CouplingOptimize);
            SetNumericUpDownControlValue(this.numericUpDown_bCouplingOptimize, _extendProperty.BlueProperty.CouplingOptimize);

            this.checkBox_rIsCouplingOptimize.Checked = _extendProperty.RedProperty.IsCouplingOptimize;
            this.checkBox_gIsCouplingOptimize.Checked = _extendProperty.GreenProperty.IsCouplingOptimize;
            this.checkBox_bIsCouplingOptimize.Checked = _extendProperty.BlueProperty.IsCouplingOptimize;

            #endregion

            #region 通道错开
            
            SetNumericUpDownControlValue(this.numericUpDown_rChannelStaggering, _extendProperty.RedProperty.ChannelStaggering);
            SetNumericUpDownControlValue(this.numericUpDown_gChannelStaggering, _extendProperty.GreenProperty.ChannelStaggering);
            SetNumericUpDownControlValue(this.numericUpDown_bChannelStaggering, _extendProperty.BlueProperty.ChannelStaggering);

            SetNumericUpDownControlValue(this.numericUpDown_rChannelOpeningSpeed, _extendProperty.RedProperty.ChannelOpeningSpeed);
            SetNumericUpDownControlValue(this.numericUpDown_gChannelOpeningSpeed, _extendProperty.GreenProperty.ChannelOpeningSpeed);
            SetNumericUpDownControlValue(this.numericUpDown_bChannelOpeningSpeed, _extendProperty.BlueProperty.ChannelOpeningSpeed);

            SetNumericUpDownControlValue(this.numericUpDown_rChannelClosingSpeed, _extendProperty.RedProperty.ChannelClosingSpeed);
            SetNumericUpDownControlValue(this.numericUpDown_gChannelClosingSpeed, _extendProperty.GreenProperty.ChannelClosingSpeed);
            SetNumericUpDownControlValue(this.numericUpDown_bChannelClosingSpeed, _extendProperty.BlueProperty.ChannelClosingSpeed);

            #endregion

            // The uniformity box and the three global checkboxes show only the red channel's
            // values. GetOrdinaryFromUI writes them back to all three channels, so differing green
            // or blue values are overwritten on the next save from normal mode.
            SetNumericUpDownControlValue(this.numericUpDown_LowAshPitsImprove, _extendProperty.RedProperty.LowAshEnhanceUniformity);

            this.checkBox_IsAberrationOptimize.Checked = _extendProperty.RedProperty.IsAberrationOptimize;
            this.checkBox_IsClampEnhancement.Checked = _extendProperty.RedProperty.IsClampEnhancement;
            this.checkBox_IsShadowingEnhancement.Checked = _extendProperty.RedProperty.IsShadowingEnhancement;

            // The removal checkbox, its button and its warning label are restored together from
            // the stored flag, so the button is usable only while removal is enabled.
            this.checkBox_SetConfig.Checked = _extendProperty.IsStarSwipPoint;
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;  // 对按钮的启用与否，进行控制
            this.label_Prompt.Visible = checkBox_SetConfig.Checked;

            // Gains are set again here, without refreshing step info, because this also runs after
            // defaults are restored and after mode switches.
            this.uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 更新高级模式UI
        /// </summary>
        private void UpdateAdvancedUI()
        {
            if (null == _extendProperty || null == _extendProperty.RedProperty
                || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }

            // Encodes the whole property into five byte groups. Each group is shown in the
            // register editor at the same position, in the same order used by GetAdvancedFromUI
            // and by the five hardware writes in SendExtendData.
            byte[] first = _extendProperty.GetFirstGroupBytes();
            byte[] second = _extendProperty.GetSecondGroupBytes();
            byte[] therid = _extendProperty.GetThirdGroupBytes();
            byte[] fourth = _extendProperty.GetFourthGroupBytes();
            byte[] fifth = _extendProperty.GetFifthGroupBytes();

            //findex寄存器
            uC_ChipExtendRegFirst.UpdataRegValue(first);
            uC_ChipExtendRegSecond.UpdataRegValue(second);
            uC_ChipExtendRegThird.UpdataRegValue(therid);
            uC_ChipExtendRegFourth.UpdataRegValue(fourth);
            uC_ChipExtendRegFifth.UpdataRegValue(fifth);
        }

        /// <summary>
        /// 获取普通模式参数 - 填充到 _extendProperty
        /// </summary>
        private void GetOrdinaryFromUI()
        {
            // Copies every normal-mode control into the property; it must cover the same fields
            // UpdateNormalUI fills, or a value would silently revert when switching modes.
            if (null == _extendProperty || null == _extendProperty.RedProperty
                || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }

            #region 消影设置
            // NumericUpDown.Value is decimal. The designer maxima keep every box well inside byte
            // range, so these casts do not truncate.
            this._extendProperty.RedProperty.LowGrayAdjustGrade = (byte)this.numericUpDown_rLowGrayAdjustGrade.Value;
            this._extendProperty.GreenProperty.LowGrayAdjustGrade = (byte)this.numericUpDown_gLowGrayAdjustGrade.Value;
            this._extendProperty.BlueProperty.LowGrayAdjustGrade = (byte)this.numericUpDown_bLowGrayAdjustGrade.Value;

            this._extendProperty.RedProperty.IsLowGrayAdjust = this.checkBox_rIsLowGrayAdjust.Checked;
            this._extendProperty.GreenProperty.IsLowGrayAdjust = this.checkBox_gIsLowGrayAdjust.Checked;
            this._extendProperty.BlueProperty.IsLowGrayAdjust = this.checkBox_bIsLowGrayAdjust.Checked;
            #endregion

            #region 低灰偏色补偿
            this._extendProperty.RedProperty.LowGrayCompensateGrade = (byte)this.numericUpDown_rLowGrayCompensateGrade.Value;
            this._extendProperty.GreenProperty.LowGrayCompensateGrade = (byte)this.numericUpDown_gLowGrayCompensateGrade.Value;
            this._extendProperty.BlueProperty.LowGrayCompensateGrade = (byte)this.numericUpDown_bLowGrayCompensateGrade.Value;

            this._extendProperty.RedProperty.IsLowGrayCompensate = this.checkBox_rIsLowGrayCompensate.Checked;
            this._extendProperty.GreenProperty.IsLowGrayCompensate = this.checkBox_gIsLowGrayCompensate.Checked;
            this._extendProperty.BlueProperty.IsLowGrayCompensate = this.checkBox_bIsLowGrayCompensate.Checked;
            #endregion

            #region 第一扫偏暗补偿

            this._extendProperty.RedProperty.FirstLineSlantsDarkOptimization = (byte)this.numericUpDown_rFirstLineSlantsDarkOptimization.Value;
            this._extendProperty.GreenProperty.FirstLineSlantsDarkOptimization = (byte)this.numericUpDown_gFirstLineSlantsDarkOptimization.Value;
            this._extendProperty.BlueProperty.FirstLineSlantsDarkOptimization = (byte)this.numericUpDown_bFirstLineSlantsDarkOptimization.Value;

            this._extendProperty.RedProperty.IsFirstLineSlantsDark = this.checkBox_rFirstLineSlantsDarkOptimization.Checked;
            this._extendProperty.GreenProperty.IsFirstLineSlantsDark = this.checkBox_gFirstLineSlantsDarkOptimization.Checked;
            this._extendProperty.BlueProperty.IsFirstLineSlantsDark = this.checkBox_bFirstLineSlantsDarkOptimization.Checked;

            #endregion

            #region 消除文字鬼影

            this._extendProperty.RedProperty.IsElimateShadow = this.checkBox_rIsElimateShadow.Checked;
            this._extendProperty.GreenProperty.IsElimateShadow = this.checkBox_gIsElimateShadow.Checked;
            this._extendProperty.BlueProperty.IsElimateShadow = this.checkBox_bIsElimateShadow.Checked;  
          
            #endregion

            #region 耦合优化

            this._extendProperty.RedProperty.CouplingOptimize = (byte)this.numericUpDown_rCouplingOptimize.Value;
            this._extendProperty.GreenProperty.CouplingOptimize = (byte)this.numericUpDown_gCouplingOptimize.Value;
            this._extendProperty.BlueProperty.CouplingOptimize = (byte)this.numericUpDown_bCouplingOptimize.Value;

            this._extendProperty.RedProperty.IsCouplingOptimize = this.checkBox_rIsCouplingOptimize.Checked;
            this._extendProperty.GreenProperty.IsCouplingOptimize = this.checkBox_gIsCouplingOptimize.Checked;
            this._extendProperty.BlueProperty.IsCouplingOptimize = this.checkBox_bIsCouplingOptimize.Checked;

            #endregion

            #region 通道错开

            this._extendProperty.RedProperty.ChannelStaggering = (byte)this.numericUpDown_rChannelStaggering.Value;
            this._extendProperty.GreenProperty.ChannelStaggering = (byte)this.numericUpDown_gChannelStaggering.Value;
            this._extendProperty.BlueProperty.ChannelStaggering = (byte)this.numericUpDown_bChannelStaggering.Value;

            this._extendProperty.RedProperty.ChannelOpeningSpeed = (byte)this.numericUpDown_rChannelOpeningSpeed.Value;
            this._extendProperty.GreenProperty.ChannelOpeningSpeed = (byte)this.numericUpDown_gChannelOpeningSpeed.Value;
            this._extendProperty.BlueProperty.ChannelOpeningSpeed = (byte)this.numericUpDown_bChannelOpeningSpeed.Value;

            this._extendProperty.RedProperty.ChannelClosingSpeed = (byte)this.numericUpDown_rChannelClosingSpeed.Value;
            this._extendProperty.GreenProperty.ChannelClosingSpeed = (byte)this.numericUpDown_gChannelClosingSpeed.Value;
            this._extendProperty.BlueProperty.ChannelClosingSpeed = (byte)this.numericUpDown_bChannelClosingSpeed.Value;

            #endregion

            #region pwm
            // 由于界面只有1个pwm值的设置，需要把所有通道都设置为同个值
            this._extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)this.numericUpDown_LowAshPitsImprove.Value;
            // Green and blue copy the same box as red so all three channels carry one uniformity
            // value.
            this._extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)this.numericUpDown_LowAshPitsImprove.Value;
            this._extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)this.numericUpDown_LowAshPitsImprove.Value;
            #endregion

            // Chained assignment: one checkbox sets the same flag on all three channels.
            this._extendProperty.RedProperty.IsAberrationOptimize = this._extendProperty.GreenProperty.IsAberrationOptimize = this._extendProperty.BlueProperty.IsAberrationOptimize = this.checkBox_IsAberrationOptimize.Checked;
            this._extendProperty.RedProperty.IsClampEnhancement = this._extendProperty.GreenProperty.IsClampEnhancement = this._extendProperty.BlueProperty.IsClampEnhancement = this.checkBox_IsClampEnhancement.Checked;
            this._extendProperty.RedProperty.IsShadowingEnhancement = this._extendProperty.GreenProperty.IsShadowingEnhancement = this._extendProperty.BlueProperty.IsShadowingEnhancement = this.checkBox_IsShadowingEnhancement.Checked;
            // The removal flag is saved with the rest so it survives into the scan board property.
            this._extendProperty.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            
            // The gain control returns three ints through out parameters; they are stored without
            // range checks here.
            int red = 0, green = 0, blue = 0;
            this.uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            _extendProperty.RedGain = red;
            _extendProperty.GreenGain = green;
            _extendProperty.BlueGain = blue;
        }

        /// <summary>
        /// 从UI获取高级模式
        /// </summary>
        private void GetAdvancedFromUI()
        {
            // Reverse of UpdateAdvancedUI: each editor's bytes are decoded back into the property.
            // Any field that appears in more than one group ends up with the value from the later
            // group.
            if (null == _extendProperty || null == _extendProperty.RedProperty
                || null == _extendProperty.GreenProperty || null == _extendProperty.BlueProperty)
            {
                return;
            }
            byte[] first = uC_ChipExtendRegFirst.GetRegValue();
            byte[] second = uC_ChipExtendRegSecond.GetRegValue();
            byte[] therid = uC_ChipExtendRegThird.GetRegValue();
            byte[] fourth = uC_ChipExtendRegFourth.GetRegValue();
            byte[] fifth = uC_ChipExtendRegFifth.GetRegValue();

            _extendProperty.FromFirstGroupBytes(first);
            _extendProperty.FromSecondGroupBytes(second);
            _extendProperty.FromThirdGroupBytes(therid);
            _extendProperty.FromFourthGroupBytes(fourth);
            _extendProperty.FromFifthGroupBytes(fifth);
        }
        #endregion
        /// <summary>
        /// The send button always saves the current panel first, through SendExtendData.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            this.SendExtendData();
        }

        private void SendExtendData()
        {
            // Saving first means the bytes sent reflect unsaved edits in the visible panel.
            this.SaveDataParam();
            byte[] firstData = null;
            byte[] secondData = null;
            byte[] thirdData = null;
            byte[] fourthData = null;
            byte[] fithData = null;
            firstData = _extendProperty.GetFirstGroupBytes();
            secondData = _extendProperty.GetSecondGroupBytes();
            thirdData = _extendProperty.GetThirdGroupBytes();
            fourthData = _extendProperty.GetFourthGroupBytes();
            fithData = _extendProperty.GetFifthGroupBytes();

            // Five writes to fixed register addresses, each with its own tag. RequestComplete
            // shows the success box only for the fifth tag, while a failure on any write shows the
            // failure box. A full send therefore yields one success message, or one or more
            // failure messages.
            this.SendRegDataToHW(0x0200008Du, firstData, "WriteRegistor_1");
            this.SendRegDataToHW(0x020000EAu, secondData, "WriteRegistor_2");
            this.SendRegDataToHW(0x02000071u, thirdData, "WriteRegistor_3");
            this.SendRegDataToHW(0x020000F5u, fourthData, "WriteRegistor_4");
            this.SendRegDataToHW(0x02000158u, fithData, "WriteRegistor_5");
        }

        /// <summary>
        /// 发送Gamma
        /// </summary>
        private void SendGammaTable()
        {
            // Does nothing when no table is held, so no files are written and no commands are
            // sent.
            if (this._gammaTable == null || this._gammaTable.Length == 0)
            {
                return;
            }
            // 没有单个通道的Gamma命令，所以把同一个Gamma表写到三个文件里面
            this.SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE);
            // The same table is written to the green and blue temp files as to the red one.
            this.SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            this.SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            // Each channel gets its own broadcast command naming its temp file. The three results
            // go to ServerProxy in red, green, blue order. Their tags match no branch in
            // RequestComplete, so only failures produce a message.
            var res = TGProtocolParser.SetRedGammaTable(SelectedPortName,
                                                      SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable",
                                                      false, ConstValue.TEMP_GAMMA_FILE,
                                                      0, null, null);
            this.ServerProxy.SendRequestWriteFile(res);
            res = TGProtocolParser.SetGreenGammaTable(SelectedPortName,
                                                      SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGreenGammaTable",
                                                      false, ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                      0, null, null);
            this.ServerProxy.SendRequestWriteFile(res);
            res = TGProtocolParser.SetBlueGammaTable(SelectedPortName,
                                                      SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetBlueGammaTable",
                                                      false, ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                      0, null, null);
            this.ServerProxy.SendRequestWriteFile(res);
        }

        /// <summary>
        /// Handles every acknowledgement for this panel. Off the UI thread it re-invokes itself
        /// through Invoke; on the UI thread it branches on the tag string.
        /// </summary>
        protected override void RequestComplete(Nova.Message.Common.PackageResults packageRes, Nova.IO.Port.CommResults comRes, SyveTra.GigabitSystem.Common.AckResults ackType, string strTag)
        {
            try
            {
                if (!InvokeRequired)
                {
                    string str = string.Empty;
                    // A request counts as successful only when the acknowledgement, the port
                    // result and the package result are all successful; anything else goes to the
                    // failure branch whatever the tag.
                    if (AckResults.Successful == ackType && Nova.IO.Port.CommResults.Successful == comRes
                        && Nova.Message.Common.PackageResults.ok == packageRes)
                    {
                        // Removal sequence: the first-group write is tagged
                        // SetStarSwipPointEnable. If the box is checked, this is followed by a
                        // one-byte zero write to 0x020000FC tagged SendRemovePointPixels1. That
                        // completion triggers a pause, then byte 5 to the same address and byte 2
                        // to 0x0100009E tagged SendRemoveDeadPixels. Its completion ends the
                        // sequence.
                        if (strTag == "SetStarSwipPointEnable")
                        {
                            if (checkBox_SetConfig.Checked == false)        // 不是勾选状态，直接提示成功
                            {
                                if (!CustomTransform.GetLanguageString("SetFunSuccessed", LanguageTable, out str))
                                {
                                    str = "取消去除坏点功能成功！";
                                }
                                CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.info);
                            }
                            else
                            {
                                // new byte[1] is a single zero byte.
                                this.SendRegDataToHW(0x020000FCu, new byte[1], "SendRemovePointPixels1");
                            }
                        }
                        else if (strTag == "SendRemovePointPixels1")
                        {
                            // Pauses between the zero write and the follow-up writes to the same
                            // address.
                            CustomTransform.Delay(50, 5);
                            // The empty tag matches no branch, so this write's success is silent,
                            // while its failure still shows the failure box and re-enables the
                            // button.
                            this.SendRegDataToHW(0x020000FCu, new byte[] { 5 }, "");
                            this.SendRegDataToHW(0x0100009Eu, new byte[] { 2 }, "SendRemoveDeadPixels");
                        }
                        else if (strTag == "SendRemoveDeadPixels")
                        {
                            if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out str))
                            {
                                str = "去除成功！";
                            }
                            // End of the removal sequence: success message, then the button is
                            // re-enabled if the box is still checked.
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.info);
                            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
                        }

                        // A separate if, not an else-if, because the register-write tags are never
                        // removal tags; the chain above simply falls through for them.
                        if (strTag == "WriteRegistor_5")
                        {
                            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                            {
                                str = "发送成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.info);
                        }
                    }
                    else
                    {
                        // Shared failure path for every tag, including the silent ones. It also
                        // re-enables the removal button so a failed sequence can be retried.
                        if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                        {
                            str = "发送失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.error);
                        this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
                    }
                }
                else
                {
                    //不是Invoke
                    this.Invoke((MethodInvoker)(() =>
                    {
                        // Re-enters on the UI thread, where InvokeRequired is false, so the branch
                        // above runs with the same arguments.
                        RequestComplete(packageRes, comRes, ackType, strTag);
                    }));
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Opens the gamma dialog on the scan board's red table. Cancel leaves everything
        /// unchanged. On OK, the returned table is copied into all three channel tables, so it must
        /// not be longer than any of them, or Array.Copy throws. _gammaTable then references the
        /// dialog's array.
        /// </summary>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            using (Frm_SetCustomGammaTable frm = new Frm_SetCustomGammaTable())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.GammaTable = this._scanBoardProperty.RedGammaTable;
                frm.ScanBoardProp = this._scanBoardProperty;
                frm.IsEnable = true;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                this._gammaTable = frm.GammaTable;
                Array.Copy(this._gammaTable, this._scanBoardProperty.RedGammaTable, this._gammaTable.Length);
                Array.Copy(this._gammaTable, this._scanBoardProperty.GreenGammaTable, this._gammaTable.Length);
                Array.Copy(this._gammaTable, this._scanBoardProperty.BlueGammaTable, this._gammaTable.Length);
                // Set only after the three tables are overwritten.
                this._scanBoardProperty.GammaValue = 255;
            }
        }
        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer, before the base class releases the control.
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
            FontAdjuster fontAdjuster2 = new FontAdjuster();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_FM6518Extend));
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_ChannelClosingSpeedRange = new System.Windows.Forms.Label();
            this.label_ChannelOpeningSpeedRange = new System.Windows.Forms.Label();
            this.label_ChannelStaggeringRange = new System.Windows.Forms.Label();
            this.label_IsCouplingOptimizeRange = new System.Windows.Forms.Label();
            this.label_FirstLineSlantsDarkOptimizationRange = new System.Windows.Forms.Label();
            this.label_LowLowGrayCompensateGradeRange = new System.Windows.Forms.Label();
            this.label_LowGrayAdjustGradeRange = new System.Windows.Forms.Label();
            this.checkBox_IsShadowingEnhancement = new System.Windows.Forms.CheckBox();
            this.label_IsShadowingEnhancement = new System.Windows.Forms.Label();
            this.checkBox_IsClampEnhancement = new System.Windows.Forms.CheckBox();
            this.label_IsClampEnhancement = new System.Windows.Forms.Label();
            this.checkBox_rIsCouplingOptimize = new System.Windows.Forms.CheckBox();
            this.checkBox_gIsCouplingOptimize = new System.Windows.Forms.CheckBox();
            this.checkBox_bIsCouplingOptimize = new System.Windows.Forms.CheckBox();
            this.numericUpDown_bCouplingOptimize = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gCouplingOptimize = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rCouplingOptimize = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bChannelClosingSpeed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gChannelClosingSpeed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rChannelClosingSpeed = new System.Windows.Forms.NumericUpDown();
            this.label_ChannelClosingSpeed = new System.Windows.Forms.Label();
            this.numericUpDown_bChannelOpeningSpeed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gChannelOpeningSpeed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rChannelOpeningSpeed = new System.Windows.Forms.NumericUpDown();
            this.label_ChannelOpeningSpeed = new System.Windows.Forms.Label();
            this.numericUpDown_bChannelStaggering = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gChannelStaggering = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rChannelStaggering = new System.Windows.Forms.NumericUpDown();
            this.label_ChannelStaggering = new System.Windows.Forms.Label();
            this.checkBox_rFirstLineSlantsDarkOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_gFirstLineSlantsDarkOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_bFirstLineSlantsDarkOptimization = new System.Windows.Forms.CheckBox();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel1 = new System.Windows.Forms.Panel();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationEn = new System.Windows.Forms.Label();
            this.numericUpDown_bLowGrayCompensateGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowGrayCompensateGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rLowGrayCompensateGrade = new System.Windows.Forms.NumericUpDown();
            this.label_redChip = new System.Windows.Forms.Label();
            this.checkBox_IsAberrationOptimize = new System.Windows.Forms.CheckBox();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_CrossCouplingOptimization = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.numericUpDown_bFirstLineSlantsDarkOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshPitsImprove = new System.Windows.Forms.NumericUpDown();
            this.label_PwmOptions = new System.Windows.Forms.Label();
            this.numericUpDown_gFirstLineSlantsDarkOptimization = new System.Windows.Forms.NumericUpDown();
            this.checkBox_gIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.numericUpDown_rFirstLineSlantsDarkOptimization = new System.Windows.Forms.NumericUpDown();
            this.checkBox_rIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.checkBox_bIsLowGrayAdjust = new System.Windows.Forms.CheckBox();
            this.label_FirstSweepCompensation = new System.Windows.Forms.Label();
            this.label_EliminateTheWordGhost = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.checkBox_bIsElimateShadow = new System.Windows.Forms.CheckBox();
            this.checkBox_rIsLowGrayAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_rLowGrayAdjustGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gLowGrayAdjustGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_bLowGrayAdjustGrade = new System.Windows.Forms.NumericUpDown();
            this.checkBox_rIsLowGrayCompensate = new System.Windows.Forms.CheckBox();
            this.checkBox_gIsLowGrayAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_gIsLowGrayCompensate = new System.Windows.Forms.CheckBox();
            this.checkBox_bIsLowGrayCompensate = new System.Windows.Forms.CheckBox();
            this.label_LowColorAjust = new System.Windows.Forms.Label();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegFifth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFourth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegThird = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCouplingOptimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCouplingOptimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCouplingOptimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bChannelClosingSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gChannelClosingSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rChannelClosingSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bChannelOpeningSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gChannelOpeningSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rChannelOpeningSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bChannelStaggering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gChannelStaggering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rChannelStaggering)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompensateGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompensateGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompensateGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineSlantsDarkOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshPitsImprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineSlantsDarkOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineSlantsDarkOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayAdjustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayAdjustGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayAdjustGrade)).BeginInit();
            this.panel_expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(405, 612);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_DefalutValue.TabIndex = 204;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(21, 612);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 201;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(526, 612);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(89, 28);
            this.crystalButton_SewndData.TabIndex = 202;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.label_ChannelClosingSpeedRange);
            this.panel_Normal.Controls.Add(this.label_ChannelOpeningSpeedRange);
            this.panel_Normal.Controls.Add(this.label_ChannelStaggeringRange);
            this.panel_Normal.Controls.Add(this.label_IsCouplingOptimizeRange);
            this.panel_Normal.Controls.Add(this.label_FirstLineSlantsDarkOptimizationRange);
            this.panel_Normal.Controls.Add(this.label_LowLowGrayCompensateGradeRange);
            this.panel_Normal.Controls.Add(this.label_LowGrayAdjustGradeRange);
            this.panel_Normal.Controls.Add(this.checkBox_IsShadowingEnhancement);
            this.panel_Normal.Controls.Add(this.label_IsShadowingEnhancement);
            this.panel_Normal.Controls.Add(this.checkBox_IsClampEnhancement);
            this.panel_Normal.Controls.Add(this.label_IsClampEnhancement);
            this.panel_Normal.Controls.Add(this.checkBox_rIsCouplingOptimize);
            this.panel_Normal.Controls.Add(this.checkBox_gIsCouplingOptimize);
            this.panel_Normal.Controls.Add(this.checkBox_bIsCouplingOptimize);
            this.panel_Normal.Controls.Add(this.numericUpDown_bCouplingOptimize);
            this.panel_Normal.Controls.Add(this.numericUpDown_gCouplingOptimize);
            this.panel_Normal.Controls.Add(this.numericUpDown_rCouplingOptimize);
            this.panel_Normal.Controls.Add(this.numericUpDown_bChannelClosingSpeed);
            this.panel_Normal.Controls.Add(this.numericUpDown_gChannelClosingSpeed);
            this.panel_Normal.Controls.Add(this.numericUpDown_rChannelClosingSpeed);
            this.panel_Normal.Controls.Add(this.label_ChannelClosingSpeed);
            this.panel_Normal.Controls.Add(this.numericUpDown_bChannelOpeningSpeed);
            this.panel_Normal.Controls.Add(this.numericUpDown_gChannelOpeningSpeed);
            this.panel_Normal.Controls.Add(this.numericUpDown_rChannelOpeningSpeed);
            this.panel_Normal.Controls.Add(this.label_ChannelOpeningSpeed);
            this.panel_Normal.Controls.Add(this.numericUpDown_bChannelStaggering);
            this.panel_Normal.Controls.Add(this.numericUpDown_gChannelStaggering);
            this.panel_Normal.Controls.Add(this.numericUpDown_rChannelStaggering);
            this.panel_Normal.Controls.Add(this.label_ChannelStaggering);
            this.panel_Normal.Controls.Add(this.checkBox_rFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_gFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_bFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.panel1);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_bLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_gLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_rLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.checkBox_IsAberrationOptimize);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingOptimization);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.numericUpDown_bFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshPitsImprove);
            this.panel_Normal.Controls.Add(this.label_PwmOptions);
            this.panel_Normal.Controls.Add(this.numericUpDown_gFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_gIsElimateShadow);
            this.panel_Normal.Controls.Add(this.numericUpDown_rFirstLineSlantsDarkOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_rIsElimateShadow);
            this.panel_Normal.Controls.Add(this.checkBox_bIsLowGrayAdjust);
            this.panel_Normal.Controls.Add(this.label_FirstSweepCompensation);
            this.panel_Normal.Controls.Add(this.label_EliminateTheWordGhost);
            this.panel_Normal.Controls.Add(this.label_UnderEliminateGhosting);
            this.panel_Normal.Controls.Add(this.checkBox_bIsElimateShadow);
            this.panel_Normal.Controls.Add(this.checkBox_rIsLowGrayAdjust);
            this.panel_Normal.Controls.Add(this.numericUpDown_rLowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_gLowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_bLowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.checkBox_rIsLowGrayCompensate);
            this.panel_Normal.Controls.Add(this.checkBox_gIsLowGrayAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_gIsLowGrayCompensate);
            this.panel_Normal.Controls.Add(this.checkBox_bIsLowGrayCompensate);
            this.panel_Normal.Controls.Add(this.label_LowColorAjust);
            this.panel_Normal.Location = new System.Drawing.Point(10, 7);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(626, 595);
            this.panel_Normal.TabIndex = 205;
            // 
            // label_ChannelClosingSpeedRange
            // 
            this.label_ChannelClosingSpeedRange.AutoSize = true;
            this.label_ChannelClosingSpeedRange.Location = new System.Drawing.Point(526, 251);
            this.label_ChannelClosingSpeedRange.Name = "label_ChannelClosingSpeedRange";
            this.label_ChannelClosingSpeedRange.Size = new System.Drawing.Size(47, 12);
            this.label_ChannelClosingSpeedRange.TabIndex = 452;
            this.label_ChannelClosingSpeedRange.Text = "（0~3）";
            // 
            // label_ChannelOpeningSpeedRange
            // 
            this.label_ChannelOpeningSpeedRange.AutoSize = true;
            this.label_ChannelOpeningSpeedRange.Location = new System.Drawing.Point(526, 220);
            this.label_ChannelOpeningSpeedRange.Name = "label_ChannelOpeningSpeedRange";
            this.label_ChannelOpeningSpeedRange.Size = new System.Drawing.Size(47, 12);
            this.label_ChannelOpeningSpeedRange.TabIndex = 451;
            this.label_ChannelOpeningSpeedRange.Text = "（0~3）";
            // 
            // label_ChannelStaggeringRange
            // 
            this.label_ChannelStaggeringRange.AutoSize = true;
            this.label_ChannelStaggeringRange.Location = new System.Drawing.Point(526, 191);
            this.label_ChannelStaggeringRange.Name = "label_ChannelStaggeringRange";
            this.label_ChannelStaggeringRange.Size = new System.Drawing.Size(47, 12);
            this.label_ChannelStaggeringRange.TabIndex = 450;
            this.label_ChannelStaggeringRange.Text = "（0~3）";
            // 
            // label_IsCouplingOptimizeRange
            // 
            this.label_IsCouplingOptimizeRange.AutoSize = true;
            this.label_IsCouplingOptimizeRange.Location = new System.Drawing.Point(526, 161);
            this.label_IsCouplingOptimizeRange.Name = "label_IsCouplingOptimizeRange";
            this.label_IsCouplingOptimizeRange.Size = new System.Drawing.Size(47, 12);
            this.label_IsCouplingOptimizeRange.TabIndex = 449;
            this.label_IsCouplingOptimizeRange.Text = "（0~1）";
            // 
            // label_FirstLineSlantsDarkOptimizationRange
            // 
            this.label_FirstLineSlantsDarkOptimizationRange.AutoSize = true;
            this.label_FirstLineSlantsDarkOptimizationRange.Location = new System.Drawing.Point(526, 106);
            this.label_FirstLineSlantsDarkOptimizationRange.Name = "label_FirstLineSlantsDarkOptimizationRange";
            this.label_FirstLineSlantsDarkOptimizationRange.Size = new System.Drawing.Size(53, 12);
            this.label_FirstLineSlantsDarkOptimizationRange.TabIndex = 448;
            this.label_FirstLineSlantsDarkOptimizationRange.Text = "（0~15）";
            // 
            // label_LowLowGrayCompensateGradeRange
            // 
            this.label_LowLowGrayCompensateGradeRange.AutoSize = true;
            this.label_LowLowGrayCompensateGradeRange.Location = new System.Drawing.Point(526, 77);
            this.label_LowLowGrayCompensateGradeRange.Name = "label_LowLowGrayCompensateGradeRange";
            this.label_LowLowGrayCompensateGradeRange.Size = new System.Drawing.Size(53, 12);
            this.label_LowLowGrayCompensateGradeRange.TabIndex = 447;
            this.label_LowLowGrayCompensateGradeRange.Text = "（0~15）";
            // 
            // label_LowGrayAdjustGradeRange
            // 
            this.label_LowGrayAdjustGradeRange.AutoSize = true;
            this.label_LowGrayAdjustGradeRange.Location = new System.Drawing.Point(526, 48);
            this.label_LowGrayAdjustGradeRange.Name = "label_LowGrayAdjustGradeRange";
            this.label_LowGrayAdjustGradeRange.Size = new System.Drawing.Size(53, 12);
            this.label_LowGrayAdjustGradeRange.TabIndex = 446;
            this.label_LowGrayAdjustGradeRange.Text = "（0~31）";
            // 
            // checkBox_IsShadowingEnhancement
            // 
            this.checkBox_IsShadowingEnhancement.AutoSize = true;
            this.checkBox_IsShadowingEnhancement.Location = new System.Drawing.Point(416, 308);
            this.checkBox_IsShadowingEnhancement.Name = "checkBox_IsShadowingEnhancement";
            this.checkBox_IsShadowingEnhancement.Size = new System.Drawing.Size(15, 14);
            this.checkBox_IsShadowingEnhancement.TabIndex = 322;
            this.checkBox_IsShadowingEnhancement.UseVisualStyleBackColor = true;
            // 
            // label_IsShadowingEnhancement
            // 
            this.label_IsShadowingEnhancement.AutoEllipsis = true;
            this.label_IsShadowingEnhancement.Location = new System.Drawing.Point(274, 304);
            this.label_IsShadowingEnhancement.Name = "label_IsShadowingEnhancement";
            this.label_IsShadowingEnhancement.Size = new System.Drawing.Size(115, 23);
            this.label_IsShadowingEnhancement.TabIndex = 323;
            this.label_IsShadowingEnhancement.Text = "消影增强";
            this.label_IsShadowingEnhancement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_IsClampEnhancement
            // 
            this.checkBox_IsClampEnhancement.AutoSize = true;
            this.checkBox_IsClampEnhancement.Location = new System.Drawing.Point(136, 308);
            this.checkBox_IsClampEnhancement.Name = "checkBox_IsClampEnhancement";
            this.checkBox_IsClampEnhancement.Size = new System.Drawing.Size(15, 14);
            this.checkBox_IsClampEnhancement.TabIndex = 320;
            this.checkBox_IsClampEnhancement.UseVisualStyleBackColor = true;
            // 
            // label_IsClampEnhancement
            // 
            this.label_IsClampEnhancement.AutoEllipsis = true;
            this.label_IsClampEnhancement.Location = new System.Drawing.Point(5, 304);
            this.label_IsClampEnhancement.Name = "label_IsClampEnhancement";
            this.label_IsClampEnhancement.Size = new System.Drawing.Size(115, 23);
            this.label_IsClampEnhancement.TabIndex = 321;
            this.label_IsClampEnhancement.Text = "钳位增强";
            this.label_IsClampEnhancement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_rIsCouplingOptimize
            // 
            this.checkBox_rIsCouplingOptimize.AutoEllipsis = true;
            this.checkBox_rIsCouplingOptimize.Location = new System.Drawing.Point(214, 157);
            this.checkBox_rIsCouplingOptimize.Name = "checkBox_rIsCouplingOptimize";
            this.checkBox_rIsCouplingOptimize.Size = new System.Drawing.Size(43, 23);
            this.checkBox_rIsCouplingOptimize.TabIndex = 318;
            this.checkBox_rIsCouplingOptimize.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsCouplingOptimize
            // 
            this.checkBox_gIsCouplingOptimize.AutoEllipsis = true;
            this.checkBox_gIsCouplingOptimize.Location = new System.Drawing.Point(353, 157);
            this.checkBox_gIsCouplingOptimize.Name = "checkBox_gIsCouplingOptimize";
            this.checkBox_gIsCouplingOptimize.Size = new System.Drawing.Size(43, 23);
            this.checkBox_gIsCouplingOptimize.TabIndex = 319;
            this.checkBox_gIsCouplingOptimize.UseVisualStyleBackColor = true;
            // 
            // checkBox_bIsCouplingOptimize
            // 
            this.checkBox_bIsCouplingOptimize.AutoEllipsis = true;
            this.checkBox_bIsCouplingOptimize.Location = new System.Drawing.Point(490, 157);
            this.checkBox_bIsCouplingOptimize.Name = "checkBox_bIsCouplingOptimize";
            this.checkBox_bIsCouplingOptimize.Size = new System.Drawing.Size(43, 23);
            this.checkBox_bIsCouplingOptimize.TabIndex = 317;
            this.checkBox_bIsCouplingOptimize.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_bCouplingOptimize
            // 
            this.numericUpDown_bCouplingOptimize.Location = new System.Drawing.Point(412, 158);
            this.numericUpDown_bCouplingOptimize.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_bCouplingOptimize.Name = "numericUpDown_bCouplingOptimize";
            this.numericUpDown_bCouplingOptimize.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_bCouplingOptimize.TabIndex = 316;
            this.numericUpDown_bCouplingOptimize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gCouplingOptimize
            // 
            this.numericUpDown_gCouplingOptimize.Location = new System.Drawing.Point(276, 158);
            this.numericUpDown_gCouplingOptimize.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_gCouplingOptimize.Name = "numericUpDown_gCouplingOptimize";
            this.numericUpDown_gCouplingOptimize.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gCouplingOptimize.TabIndex = 315;
            this.numericUpDown_gCouplingOptimize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_rCouplingOptimize
            // 
            this.numericUpDown_rCouplingOptimize.Location = new System.Drawing.Point(136, 158);
            this.numericUpDown_rCouplingOptimize.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_rCouplingOptimize.Name = "numericUpDown_rCouplingOptimize";
            this.numericUpDown_rCouplingOptimize.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rCouplingOptimize.TabIndex = 314;
            this.numericUpDown_rCouplingOptimize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_bChannelClosingSpeed
            // 
            this.numericUpDown_bChannelClosingSpeed.Location = new System.Drawing.Point(413, 247);
            this.numericUpDown_bChannelClosingSpeed.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_bChannelClosingSpeed.Name = "numericUpDown_bChannelClosingSpeed";
            this.numericUpDown_bChannelClosingSpeed.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_bChannelClosingSpeed.TabIndex = 313;
            this.numericUpDown_bChannelClosingSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gChannelClosingSpeed
            // 
            this.numericUpDown_gChannelClosingSpeed.Location = new System.Drawing.Point(277, 247);
            this.numericUpDown_gChannelClosingSpeed.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_gChannelClosingSpeed.Name = "numericUpDown_gChannelClosingSpeed";
            this.numericUpDown_gChannelClosingSpeed.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gChannelClosingSpeed.TabIndex = 312;
            this.numericUpDown_gChannelClosingSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_rChannelClosingSpeed
            // 
            this.numericUpDown_rChannelClosingSpeed.Location = new System.Drawing.Point(137, 247);
            this.numericUpDown_rChannelClosingSpeed.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_rChannelClosingSpeed.Name = "numericUpDown_rChannelClosingSpeed";
            this.numericUpDown_rChannelClosingSpeed.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rChannelClosingSpeed.TabIndex = 311;
            this.numericUpDown_rChannelClosingSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ChannelClosingSpeed
            // 
            this.label_ChannelClosingSpeed.AutoEllipsis = true;
            this.label_ChannelClosingSpeed.Location = new System.Drawing.Point(4, 246);
            this.label_ChannelClosingSpeed.Name = "label_ChannelClosingSpeed";
            this.label_ChannelClosingSpeed.Size = new System.Drawing.Size(115, 23);
            this.label_ChannelClosingSpeed.TabIndex = 310;
            this.label_ChannelClosingSpeed.Text = "通道关闭速度";
            this.label_ChannelClosingSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_bChannelOpeningSpeed
            // 
            this.numericUpDown_bChannelOpeningSpeed.Location = new System.Drawing.Point(413, 216);
            this.numericUpDown_bChannelOpeningSpeed.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_bChannelOpeningSpeed.Name = "numericUpDown_bChannelOpeningSpeed";
            this.numericUpDown_bChannelOpeningSpeed.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_bChannelOpeningSpeed.TabIndex = 309;
            this.numericUpDown_bChannelOpeningSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gChannelOpeningSpeed
            // 
            this.numericUpDown_gChannelOpeningSpeed.Location = new System.Drawing.Point(277, 216);
            this.numericUpDown_gChannelOpeningSpeed.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_gChannelOpeningSpeed.Name = "numericUpDown_gChannelOpeningSpeed";
            this.numericUpDown_gChannelOpeningSpeed.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gChannelOpeningSpeed.TabIndex = 308;
            this.numericUpDown_gChannelOpeningSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_rChannelOpeningSpeed
            // 
            this.numericUpDown_rChannelOpeningSpeed.Location = new System.Drawing.Point(137, 216);
            this.numericUpDown_rChannelOpeningSpeed.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_rChannelOpeningSpeed.Name = "numericUpDown_rChannelOpeningSpeed";
            this.numericUpDown_rChannelOpeningSpeed.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rChannelOpeningSpeed.TabIndex = 307;
            this.numericUpDown_rChannelOpeningSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ChannelOpeningSpeed
            // 
            this.label_ChannelOpeningSpeed.AutoEllipsis = true;
            this.label_ChannelOpeningSpeed.Location = new System.Drawing.Point(4, 215);
            this.label_ChannelOpeningSpeed.Name = "label_ChannelOpeningSpeed";
            this.label_ChannelOpeningSpeed.Size = new System.Drawing.Size(115, 23);
            this.label_ChannelOpeningSpeed.TabIndex = 306;
            this.label_ChannelOpeningSpeed.Text = "通道打开速度";
            this.label_ChannelOpeningSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_bChannelStaggering
            // 
            this.numericUpDown_bChannelStaggering.Location = new System.Drawing.Point(412, 186);
            this.numericUpDown_bChannelStaggering.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_bChannelStaggering.Name = "numericUpDown_bChannelStaggering";
            this.numericUpDown_bChannelStaggering.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_bChannelStaggering.TabIndex = 305;
            this.numericUpDown_bChannelStaggering.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gChannelStaggering
            // 
            this.numericUpDown_gChannelStaggering.Location = new System.Drawing.Point(276, 186);
            this.numericUpDown_gChannelStaggering.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_gChannelStaggering.Name = "numericUpDown_gChannelStaggering";
            this.numericUpDown_gChannelStaggering.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gChannelStaggering.TabIndex = 304;
            this.numericUpDown_gChannelStaggering.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_rChannelStaggering
            // 
            this.numericUpDown_rChannelStaggering.Location = new System.Drawing.Point(136, 186);
            this.numericUpDown_rChannelStaggering.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_rChannelStaggering.Name = "numericUpDown_rChannelStaggering";
            this.numericUpDown_rChannelStaggering.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rChannelStaggering.TabIndex = 303;
            this.numericUpDown_rChannelStaggering.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ChannelStaggering
            // 
            this.label_ChannelStaggering.AutoEllipsis = true;
            this.label_ChannelStaggering.Location = new System.Drawing.Point(5, 186);
            this.label_ChannelStaggering.Name = "label_ChannelStaggering";
            this.label_ChannelStaggering.Size = new System.Drawing.Size(115, 23);
            this.label_ChannelStaggering.TabIndex = 302;
            this.label_ChannelStaggering.Text = "通道错开";
            this.label_ChannelStaggering.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_rFirstLineSlantsDarkOptimization
            // 
            this.checkBox_rFirstLineSlantsDarkOptimization.AutoEllipsis = true;
            this.checkBox_rFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(216, 101);
            this.checkBox_rFirstLineSlantsDarkOptimization.Name = "checkBox_rFirstLineSlantsDarkOptimization";
            this.checkBox_rFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(43, 23);
            this.checkBox_rFirstLineSlantsDarkOptimization.TabIndex = 300;
            this.checkBox_rFirstLineSlantsDarkOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_gFirstLineSlantsDarkOptimization
            // 
            this.checkBox_gFirstLineSlantsDarkOptimization.AutoEllipsis = true;
            this.checkBox_gFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(355, 101);
            this.checkBox_gFirstLineSlantsDarkOptimization.Name = "checkBox_gFirstLineSlantsDarkOptimization";
            this.checkBox_gFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(43, 23);
            this.checkBox_gFirstLineSlantsDarkOptimization.TabIndex = 301;
            this.checkBox_gFirstLineSlantsDarkOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_bFirstLineSlantsDarkOptimization
            // 
            this.checkBox_bFirstLineSlantsDarkOptimization.AutoEllipsis = true;
            this.checkBox_bFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(492, 101);
            this.checkBox_bFirstLineSlantsDarkOptimization.Name = "checkBox_bFirstLineSlantsDarkOptimization";
            this.checkBox_bFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(43, 23);
            this.checkBox_bFirstLineSlantsDarkOptimization.TabIndex = 299;
            this.checkBox_bFirstLineSlantsDarkOptimization.UseVisualStyleBackColor = true;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(7, 445);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(614, 141);
            this.uC_ChipCurrentGain1.TabIndex = 298;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.popButton_ManuallySet);
            this.panel1.Controls.Add(this.label_GammaAdjust);
            this.panel1.Controls.Add(this.groupBox_SerCong);
            this.panel1.Location = new System.Drawing.Point(3, 335);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(601, 108);
            this.panel1.TabIndex = 297;
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.AutoEllipsis = true;
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.ThreeD;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(206, 10);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(105, 28);
            this.popButton_ManuallySet.TabIndex = 203;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Visible = false;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(3, 10);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(113, 23);
            this.label_GammaAdjust.TabIndex = 201;
            this.label_GammaAdjust.Text = "伽马曲线修正：";
            this.label_GammaAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GammaAdjust.Visible = false;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Location = new System.Drawing.Point(7, 40);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(580, 62);
            this.groupBox_SerCong.TabIndex = 200;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(199, 22);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(335, 22);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(179, 27);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(6, 27);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(168, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // label_CouplingOptimizationEn
            // 
            this.label_CouplingOptimizationEn.AutoEllipsis = true;
            this.label_CouplingOptimizationEn.Location = new System.Drawing.Point(5, 158);
            this.label_CouplingOptimizationEn.Name = "label_CouplingOptimizationEn";
            this.label_CouplingOptimizationEn.Size = new System.Drawing.Size(96, 23);
            this.label_CouplingOptimizationEn.TabIndex = 296;
            this.label_CouplingOptimizationEn.Text = "耦合优化：";
            this.label_CouplingOptimizationEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_bLowGrayCompensateGrade
            // 
            this.numericUpDown_bLowGrayCompensateGrade.Location = new System.Drawing.Point(413, 73);
            this.numericUpDown_bLowGrayCompensateGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_bLowGrayCompensateGrade.Name = "numericUpDown_bLowGrayCompensateGrade";
            this.numericUpDown_bLowGrayCompensateGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_bLowGrayCompensateGrade.TabIndex = 294;
            this.numericUpDown_bLowGrayCompensateGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gLowGrayCompensateGrade
            // 
            this.numericUpDown_gLowGrayCompensateGrade.Location = new System.Drawing.Point(277, 73);
            this.numericUpDown_gLowGrayCompensateGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_gLowGrayCompensateGrade.Name = "numericUpDown_gLowGrayCompensateGrade";
            this.numericUpDown_gLowGrayCompensateGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gLowGrayCompensateGrade.TabIndex = 293;
            this.numericUpDown_gLowGrayCompensateGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_rLowGrayCompensateGrade
            // 
            this.numericUpDown_rLowGrayCompensateGrade.Location = new System.Drawing.Point(137, 73);
            this.numericUpDown_rLowGrayCompensateGrade.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_rLowGrayCompensateGrade.Name = "numericUpDown_rLowGrayCompensateGrade";
            this.numericUpDown_rLowGrayCompensateGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rLowGrayCompensateGrade.TabIndex = 292;
            this.numericUpDown_rLowGrayCompensateGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(138, 8);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(75, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_IsAberrationOptimize
            // 
            this.checkBox_IsAberrationOptimize.AutoSize = true;
            this.checkBox_IsAberrationOptimize.Location = new System.Drawing.Point(416, 282);
            this.checkBox_IsAberrationOptimize.Name = "checkBox_IsAberrationOptimize";
            this.checkBox_IsAberrationOptimize.Size = new System.Drawing.Size(15, 14);
            this.checkBox_IsAberrationOptimize.TabIndex = 272;
            this.checkBox_IsAberrationOptimize.UseVisualStyleBackColor = true;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(279, 8);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(74, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CrossCouplingOptimization
            // 
            this.label_CrossCouplingOptimization.AutoEllipsis = true;
            this.label_CrossCouplingOptimization.Location = new System.Drawing.Point(276, 278);
            this.label_CrossCouplingOptimization.Name = "label_CrossCouplingOptimization";
            this.label_CrossCouplingOptimization.Size = new System.Drawing.Size(115, 23);
            this.label_CrossCouplingOptimization.TabIndex = 274;
            this.label_CrossCouplingOptimization.Text = "跨版耦合优化：";
            this.label_CrossCouplingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(412, 8);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_bFirstLineSlantsDarkOptimization
            // 
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(414, 102);
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Name = "numericUpDown_bFirstLineSlantsDarkOptimization";
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_bFirstLineSlantsDarkOptimization.TabIndex = 288;
            this.numericUpDown_bFirstLineSlantsDarkOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshPitsImprove
            // 
            this.numericUpDown_LowAshPitsImprove.Location = new System.Drawing.Point(137, 278);
            this.numericUpDown_LowAshPitsImprove.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowAshPitsImprove.Name = "numericUpDown_LowAshPitsImprove";
            this.numericUpDown_LowAshPitsImprove.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowAshPitsImprove.TabIndex = 200;
            this.numericUpDown_LowAshPitsImprove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_PwmOptions
            // 
            this.label_PwmOptions.AutoEllipsis = true;
            this.label_PwmOptions.Location = new System.Drawing.Point(5, 276);
            this.label_PwmOptions.Name = "label_PwmOptions";
            this.label_PwmOptions.Size = new System.Drawing.Size(114, 23);
            this.label_PwmOptions.TabIndex = 200;
            this.label_PwmOptions.Text = "低灰均匀性提升：";
            this.label_PwmOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_gFirstLineSlantsDarkOptimization
            // 
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(278, 102);
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Name = "numericUpDown_gFirstLineSlantsDarkOptimization";
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gFirstLineSlantsDarkOptimization.TabIndex = 287;
            this.numericUpDown_gFirstLineSlantsDarkOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_gIsElimateShadow
            // 
            this.checkBox_gIsElimateShadow.AutoEllipsis = true;
            this.checkBox_gIsElimateShadow.Location = new System.Drawing.Point(278, 131);
            this.checkBox_gIsElimateShadow.Name = "checkBox_gIsElimateShadow";
            this.checkBox_gIsElimateShadow.Size = new System.Drawing.Size(79, 23);
            this.checkBox_gIsElimateShadow.TabIndex = 284;
            this.checkBox_gIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_rFirstLineSlantsDarkOptimization
            // 
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Location = new System.Drawing.Point(138, 102);
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Name = "numericUpDown_rFirstLineSlantsDarkOptimization";
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rFirstLineSlantsDarkOptimization.TabIndex = 286;
            this.numericUpDown_rFirstLineSlantsDarkOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_rIsElimateShadow
            // 
            this.checkBox_rIsElimateShadow.AutoEllipsis = true;
            this.checkBox_rIsElimateShadow.Location = new System.Drawing.Point(137, 131);
            this.checkBox_rIsElimateShadow.Name = "checkBox_rIsElimateShadow";
            this.checkBox_rIsElimateShadow.Size = new System.Drawing.Size(79, 23);
            this.checkBox_rIsElimateShadow.TabIndex = 282;
            this.checkBox_rIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_bIsLowGrayAdjust
            // 
            this.checkBox_bIsLowGrayAdjust.AutoEllipsis = true;
            this.checkBox_bIsLowGrayAdjust.Location = new System.Drawing.Point(494, 43);
            this.checkBox_bIsLowGrayAdjust.Name = "checkBox_bIsLowGrayAdjust";
            this.checkBox_bIsLowGrayAdjust.Size = new System.Drawing.Size(41, 23);
            this.checkBox_bIsLowGrayAdjust.TabIndex = 266;
            this.checkBox_bIsLowGrayAdjust.UseVisualStyleBackColor = true;
            // 
            // label_FirstSweepCompensation
            // 
            this.label_FirstSweepCompensation.AutoEllipsis = true;
            this.label_FirstSweepCompensation.Location = new System.Drawing.Point(5, 101);
            this.label_FirstSweepCompensation.Name = "label_FirstSweepCompensation";
            this.label_FirstSweepCompensation.Size = new System.Drawing.Size(115, 23);
            this.label_FirstSweepCompensation.TabIndex = 278;
            this.label_FirstSweepCompensation.Text = "第一扫偏暗补偿：";
            this.label_FirstSweepCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.AutoEllipsis = true;
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(5, 130);
            this.label_EliminateTheWordGhost.Name = "label_EliminateTheWordGhost";
            this.label_EliminateTheWordGhost.Size = new System.Drawing.Size(114, 23);
            this.label_EliminateTheWordGhost.TabIndex = 283;
            this.label_EliminateTheWordGhost.Text = "消除文字鬼影：";
            this.label_EliminateTheWordGhost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(5, 43);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(115, 23);
            this.label_UnderEliminateGhosting.TabIndex = 225;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            this.label_UnderEliminateGhosting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_bIsElimateShadow
            // 
            this.checkBox_bIsElimateShadow.AutoEllipsis = true;
            this.checkBox_bIsElimateShadow.Location = new System.Drawing.Point(414, 131);
            this.checkBox_bIsElimateShadow.Name = "checkBox_bIsElimateShadow";
            this.checkBox_bIsElimateShadow.Size = new System.Drawing.Size(76, 23);
            this.checkBox_bIsElimateShadow.TabIndex = 285;
            this.checkBox_bIsElimateShadow.UseVisualStyleBackColor = true;
            // 
            // checkBox_rIsLowGrayAdjust
            // 
            this.checkBox_rIsLowGrayAdjust.AutoEllipsis = true;
            this.checkBox_rIsLowGrayAdjust.Location = new System.Drawing.Point(218, 43);
            this.checkBox_rIsLowGrayAdjust.Name = "checkBox_rIsLowGrayAdjust";
            this.checkBox_rIsLowGrayAdjust.Size = new System.Drawing.Size(41, 23);
            this.checkBox_rIsLowGrayAdjust.TabIndex = 222;
            this.checkBox_rIsLowGrayAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_rLowGrayAdjustGrade
            // 
            this.numericUpDown_rLowGrayAdjustGrade.Location = new System.Drawing.Point(138, 44);
            this.numericUpDown_rLowGrayAdjustGrade.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_rLowGrayAdjustGrade.Name = "numericUpDown_rLowGrayAdjustGrade";
            this.numericUpDown_rLowGrayAdjustGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_rLowGrayAdjustGrade.TabIndex = 259;
            this.numericUpDown_rLowGrayAdjustGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gLowGrayAdjustGrade
            // 
            this.numericUpDown_gLowGrayAdjustGrade.Location = new System.Drawing.Point(278, 44);
            this.numericUpDown_gLowGrayAdjustGrade.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_gLowGrayAdjustGrade.Name = "numericUpDown_gLowGrayAdjustGrade";
            this.numericUpDown_gLowGrayAdjustGrade.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gLowGrayAdjustGrade.TabIndex = 260;
            this.numericUpDown_gLowGrayAdjustGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_bLowGrayAdjustGrade
            // 
            this.numericUpDown_bLowGrayAdjustGrade.Location = new System.Drawing.Point(414, 44);
            this.numericUpDown_bLowGrayAdjustGrade.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_bLowGrayAdjustGrade.Name = "numericUpDown_bLowGrayAdjustGrade";
            this.numericUpDown_bLowGrayAdjustGrade.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_bLowGrayAdjustGrade.TabIndex = 261;
            this.numericUpDown_bLowGrayAdjustGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_rIsLowGrayCompensate
            // 
            this.checkBox_rIsLowGrayCompensate.AutoEllipsis = true;
            this.checkBox_rIsLowGrayCompensate.Location = new System.Drawing.Point(217, 72);
            this.checkBox_rIsLowGrayCompensate.Name = "checkBox_rIsLowGrayCompensate";
            this.checkBox_rIsLowGrayCompensate.Size = new System.Drawing.Size(42, 23);
            this.checkBox_rIsLowGrayCompensate.TabIndex = 252;
            this.checkBox_rIsLowGrayCompensate.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsLowGrayAdjust
            // 
            this.checkBox_gIsLowGrayAdjust.AutoEllipsis = true;
            this.checkBox_gIsLowGrayAdjust.Location = new System.Drawing.Point(357, 43);
            this.checkBox_gIsLowGrayAdjust.Name = "checkBox_gIsLowGrayAdjust";
            this.checkBox_gIsLowGrayAdjust.Size = new System.Drawing.Size(41, 23);
            this.checkBox_gIsLowGrayAdjust.TabIndex = 265;
            this.checkBox_gIsLowGrayAdjust.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsLowGrayCompensate
            // 
            this.checkBox_gIsLowGrayCompensate.AutoEllipsis = true;
            this.checkBox_gIsLowGrayCompensate.Location = new System.Drawing.Point(356, 72);
            this.checkBox_gIsLowGrayCompensate.Name = "checkBox_gIsLowGrayCompensate";
            this.checkBox_gIsLowGrayCompensate.Size = new System.Drawing.Size(42, 23);
            this.checkBox_gIsLowGrayCompensate.TabIndex = 256;
            this.checkBox_gIsLowGrayCompensate.UseVisualStyleBackColor = true;
            // 
            // checkBox_bIsLowGrayCompensate
            // 
            this.checkBox_bIsLowGrayCompensate.AutoEllipsis = true;
            this.checkBox_bIsLowGrayCompensate.Location = new System.Drawing.Point(493, 72);
            this.checkBox_bIsLowGrayCompensate.Name = "checkBox_bIsLowGrayCompensate";
            this.checkBox_bIsLowGrayCompensate.Size = new System.Drawing.Size(42, 23);
            this.checkBox_bIsLowGrayCompensate.TabIndex = 251;
            this.checkBox_bIsLowGrayCompensate.UseVisualStyleBackColor = true;
            // 
            // label_LowColorAjust
            // 
            this.label_LowColorAjust.AutoEllipsis = true;
            this.label_LowColorAjust.Location = new System.Drawing.Point(5, 72);
            this.label_LowColorAjust.Name = "label_LowColorAjust";
            this.label_LowColorAjust.Size = new System.Drawing.Size(115, 23);
            this.label_LowColorAjust.TabIndex = 252;
            this.label_LowColorAjust.Text = "低灰偏色补偿：";
            this.label_LowColorAjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFifth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFourth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_expert.Location = new System.Drawing.Point(646, 7);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(626, 595);
            this.panel_expert.TabIndex = 206;
            // 
            // uC_ChipExtendRegFifth
            // 
            this.uC_ChipExtendRegFifth.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.uC_ChipExtendRegFifth.Location = new System.Drawing.Point(8, 372);
            this.uC_ChipExtendRegFifth.Name = "uC_ChipExtendRegFifth";
            this.uC_ChipExtendRegFifth.RegName = "第五组寄存器";
            this.uC_ChipExtendRegFifth.Size = new System.Drawing.Size(288, 182);
            this.uC_ChipExtendRegFifth.TabIndex = 11;
            // 
            // uC_ChipExtendRegFourth
            // 
            this.uC_ChipExtendRegFourth.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.uC_ChipExtendRegFourth.Location = new System.Drawing.Point(325, 192);
            this.uC_ChipExtendRegFourth.Name = "uC_ChipExtendRegFourth";
            this.uC_ChipExtendRegFourth.RegName = "第四组寄存器";
            this.uC_ChipExtendRegFourth.Size = new System.Drawing.Size(288, 175);
            this.uC_ChipExtendRegFourth.TabIndex = 10;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(8, 191);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(288, 174);
            this.uC_ChipExtendRegThird.TabIndex = 9;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.uC_ChipExtendRegSecond.Location = new System.Drawing.Point(326, 9);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new System.Drawing.Size(287, 162);
            this.uC_ChipExtendRegSecond.TabIndex = 8;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(13, 9);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(288, 159);
            this.uC_ChipExtendRegFirst.TabIndex = 7;
            // 
            // UC_FM6518Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Name = "UC_FM6518Extend";
            this.Size = new System.Drawing.Size(1290, 653);
            this.Load += new System.EventHandler(this.UC_FM6518Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bCouplingOptimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gCouplingOptimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rCouplingOptimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bChannelClosingSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gChannelClosingSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rChannelClosingSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bChannelOpeningSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gChannelOpeningSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rChannelOpeningSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bChannelStaggering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gChannelStaggering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rChannelStaggering)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayCompensateGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayCompensateGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayCompensateGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bFirstLineSlantsDarkOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshPitsImprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gFirstLineSlantsDarkOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rFirstLineSlantsDarkOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowGrayAdjustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowGrayAdjustGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowGrayAdjustGrade)).EndInit();
            this.panel_expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        /// <summary>
        /// Normal-mode panel. It is visible whenever panel_expert is hidden and shares its location
        /// after Load.
        /// </summary>
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_GammaAdjust;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        /// <summary>
        /// Unchecking sends immediately; checking only enables crystalButton_SetConfig, which
        /// starts the removal sequence.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.Label label_CouplingOptimizationEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLowGrayCompensateGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowGrayCompensateGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLowGrayCompensateGrade;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.CheckBox checkBox_IsAberrationOptimize;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_CrossCouplingOptimization;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_bFirstLineSlantsDarkOptimization;
        /// <summary>
        /// The only uniformity control. It is read from the red channel and written to all three.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshPitsImprove;
        private System.Windows.Forms.Label label_PwmOptions;
        private System.Windows.Forms.NumericUpDown numericUpDown_gFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.CheckBox checkBox_gIsElimateShadow;
        private System.Windows.Forms.NumericUpDown numericUpDown_rFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.CheckBox checkBox_rIsElimateShadow;
        private System.Windows.Forms.CheckBox checkBox_bIsLowGrayAdjust;
        private System.Windows.Forms.Label label_FirstSweepCompensation;
        private System.Windows.Forms.Label label_EliminateTheWordGhost;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.CheckBox checkBox_bIsElimateShadow;
        private System.Windows.Forms.CheckBox checkBox_rIsLowGrayAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_rLowGrayAdjustGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_gLowGrayAdjustGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_bLowGrayAdjustGrade;
        private System.Windows.Forms.CheckBox checkBox_rIsLowGrayCompensate;
        private System.Windows.Forms.CheckBox checkBox_gIsLowGrayAdjust;
        private System.Windows.Forms.CheckBox checkBox_gIsLowGrayCompensate;
        private System.Windows.Forms.CheckBox checkBox_bIsLowGrayCompensate;
        private System.Windows.Forms.Label label_LowColorAjust;
        /// <summary>
        /// Expert-mode panel. Its Visible flag is what the default-value button uses to decide
        /// which mode to refresh.
        /// </summary>
        private System.Windows.Forms.Panel panel_expert;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        /// <summary>
        /// Holds red, green and blue gains. InitCurrentGain gives it step info before values are
        /// set, and GetOrdinaryFromUI reads them back.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        /// <summary>
        /// The fifth to first register editors map one-to-one to the fifth to first group byte
        /// methods and to the five hardware addresses in SendExtendData.
        /// </summary>
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFifth;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFourth;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegThird;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegSecond;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFirst;
        private System.Windows.Forms.CheckBox checkBox_rFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.CheckBox checkBox_gFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.CheckBox checkBox_bFirstLineSlantsDarkOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_bChannelClosingSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_gChannelClosingSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_rChannelClosingSpeed;
        private System.Windows.Forms.Label label_ChannelClosingSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_bChannelOpeningSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_gChannelOpeningSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_rChannelOpeningSpeed;
        private System.Windows.Forms.Label label_ChannelOpeningSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_bChannelStaggering;
        private System.Windows.Forms.NumericUpDown numericUpDown_gChannelStaggering;
        private System.Windows.Forms.NumericUpDown numericUpDown_rChannelStaggering;
        private System.Windows.Forms.Label label_ChannelStaggering;
        private System.Windows.Forms.CheckBox checkBox_rIsCouplingOptimize;
        private System.Windows.Forms.CheckBox checkBox_gIsCouplingOptimize;
        private System.Windows.Forms.CheckBox checkBox_bIsCouplingOptimize;
        private System.Windows.Forms.NumericUpDown numericUpDown_bCouplingOptimize;
        private System.Windows.Forms.NumericUpDown numericUpDown_gCouplingOptimize;
        private System.Windows.Forms.NumericUpDown numericUpDown_rCouplingOptimize;
        private System.Windows.Forms.CheckBox checkBox_IsShadowingEnhancement;
        private System.Windows.Forms.Label label_IsShadowingEnhancement;
        private System.Windows.Forms.CheckBox checkBox_IsClampEnhancement;
        private System.Windows.Forms.Label label_IsClampEnhancement;
        private System.Windows.Forms.Label label_ChannelClosingSpeedRange;
        private System.Windows.Forms.Label label_ChannelOpeningSpeedRange;
        private System.Windows.Forms.Label label_ChannelStaggeringRange;
        private System.Windows.Forms.Label label_IsCouplingOptimizeRange;
        private System.Windows.Forms.Label label_FirstLineSlantsDarkOptimizationRange;
        private System.Windows.Forms.Label label_LowLowGrayCompensateGradeRange;
        private System.Windows.Forms.Label label_LowGrayAdjustGradeRange;
        #endregion

    }
}
