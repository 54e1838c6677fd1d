/*
 * Edits one driver chip's extended register settings in two views and sends them to the scanner
 * hardware. The normal view shows per-color level spinners, flags and current-gain steps. The
 * advanced view shows the same settings as three 8-byte register blocks that make up one 24-byte
 * group. Both views read from and write into the single _extendProperty object, which the
 * scan-board property exposes through ScanBdProp. Switching views first reads the view being left
 * into that object, then refreshes the other view. Sending saves the active view and writes the
 * 24-byte group. Bad-point removal writes separate registers, and replies to tagged requests are
 * reported in CompleteRequestDealing.
 */
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动芯片CX5720高级扩展UI类
    /// </summary>
    public partial class UC_CX5720Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the chip settings that every UI read and write goes through;
        /// ScanBdProp's setter replaces it with a clone, and SaveDataParam later hands this same
        /// instance to the scan-board property.
        /// </summary>
        private ChipCX5720RGBVExtendProperty _extendProperty = new ChipCX5720RGBVExtendProperty();

        /// <summary>
        /// 512-byte table that SendRegData writes unchanged to the red, green and blue temporary
        /// gamma files after a successful send.
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        /// <summary>
        /// Scan-board property given by the caller through ScanBdProp; its ChipPropey is kept in
        /// step with _extendProperty.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = new ScanBoardProperty();

        /// <summary>
        /// Header texts for register number and the three color chips, replaced in place by
        /// Translate with language-table entries.
        /// </summary>
        private readonly string[] _strRegistor = new string[4] { "寄存器编号", "红芯片", "绿芯片", "蓝芯片" };

        // 判断是否点击高级模式或者普通模式
        private bool _isClick;

        // 控制界面初始化
        private bool _isInitUI;

        /// <summary>
        /// 双倍刷新
        /// </summary>
        private bool _doubleMultiRefresh { get; set; }

        /// <summary>
        /// 255增强
        /// </summary>
        private bool _grayScaleEnhancementEn { get; set; }

        /// <summary>
        /// Reports a fixed library version of zero for this chip.
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public override ScanBoardProperty ScanBdProp
        {
            // Refreshes the stored chip property from _extendProperty on every read, so callers
            // always see the latest working values rather than what was last assigned.
            get
            {
                _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipCX5720RGBVExtendProperty);
                return _scanBdProperty;
            }
            set
            {
                // Only a chip property of the CX5720 extend type is adopted; any other type leaves
                // _extendProperty and the two flags as they were, while the board property itself
                // is still replaced below.
                ChipCX5720RGBVExtendProperty cX5720RGBVExtendProperty = value.ChipPropey as ChipCX5720RGBVExtendProperty;
                if (cX5720RGBVExtendProperty != null)
                {
                    // A clone is taken so edits in this control do not reach the caller's object
                    // until SaveDataParam or a read of ScanBdProp copies them back.
                    _extendProperty = (ChipCX5720RGBVExtendProperty)cX5720RGBVExtendProperty.Clone();
                    _doubleMultiRefresh = _extendProperty.DoubleMultiRefresh;
                    _grayScaleEnhancementEn = _extendProperty.GrayScaleEnhancementEn;
                }
                _scanBdProperty = value;
            }
        }

        /// <summary>
        /// 保存当前参数设置
        /// </summary>
        public override void SaveDataParam()
        {
            // Only the view that is active is read back; the hidden view's values are already in
            // _extendProperty from the last mode switch.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetNormalFromUI();
                _extendProperty.IsAdvancedMode = false;
            }
            // ScanCount must be synced before the property is handed on, because it comes from the
            // board's module settings and not from the UI.
            ResetScanBdPropData();
            // From here the board property and _extendProperty are the same instance, so later
            // edits to _extendProperty show through ScanBdProp directly.
            _scanBdProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCX5720RGBVExtendProperty);
        }

        /// <summary>
        /// Copies the board's module scan type into the chip property's scan count; the cast to
        /// byte keeps only the low 8 bits.
        /// </summary>
        private void ResetScanBdPropData()
        {
            // 同步ScanCount到扩展属性
            if (_scanBdProperty == null || _extendProperty == null)
            {
                return;
            }
            _extendProperty.ScanCount = (byte)_scanBdProperty.StandardLedModuleProp.ScanType;
        }

        public UC_CX5720Extend()
        {
            // Designer controls must exist before the chip type is set or anything else touches
            // them.
            InitializeComponent();
            base.ChipType = new ChipType(343, false);
        }

        /// <summary>
        /// Runs once the control loads, after a caller may already have set ScanBdProp, so the UI
        /// is filled from the assigned settings.
        /// </summary>
        private void UC_CX5720Extend_Load(object sender, EventArgs e)
        {
            // 通用方法基本语言包
            base.UpdateLanguage ();

            // Translation runs before the views are filled so the register blocks get their
            // localized names first.
            Translate();

            // 自定义电流调节控件事件
            InitCurrentGain();

            // Both views are filled up front; UpdateModel then shows one of them, and because
            // _isClick is false here it does not read either view back.
            UpdateAdvancedUI(_extendProperty);
            UpdateNormalUI();
            UpdateModel(_extendProperty.IsAdvancedMode);

            // 控件模式切换位置
            panel_Expert.Location = panel_Normal.Location;
            // The expert panel is stacked on the normal panel and the width cut to 654 so only one
            // panel area shows at a time; the bottom buttons at x 6, 461 and 571 still fit.
            Size = new Size(654, Size.Height);
        }

        /// <summary>
        /// 本地语言包
        /// </summary>
        private void Translate()
        {
            // 语言包
            ChipExtendReg1.UpdateLanguage(LanguageFileName, ProxyLangName);
            // Each register block gets the same language file and proxy name as this control.
            ChipExtendReg2.UpdateLanguage(LanguageFileName, ProxyLangName);
            ChipExtendReg3.UpdateLanguage(LanguageFileName, ProxyLangName);

            // Each entry is looked up by key, with its current text passed as the fallback.
            _strRegistor[0] = GetLangControlText(LanguageTable, "RegisterID", _strRegistor[0]);
            _strRegistor[1] = GetLangControlText(LanguageTable, "RedChip", _strRegistor[1]);
            _strRegistor[2] = GetLangControlText(LanguageTable, "GreenChip", _strRegistor[2]);
            _strRegistor[3] = GetLangControlText(LanguageTable, "BlueChip", _strRegistor[3]);

            // Block captions are re-read from the language table, replacing the names set in the
            // designer.
            ChipExtendReg1.RegName = GetLangControlText(LanguageTable, "ChipExtendReg1", "缓存器1");
            ChipExtendReg2.RegName = GetLangControlText(LanguageTable, "ChipExtendReg2", "缓存器2");
            ChipExtendReg3.RegName = GetLangControlText(LanguageTable, "ChipExtendReg3", "缓存器3");
        }

        /// <summary>
        /// 将高级扩展区域的数据进行刷新
        /// </summary>
        private void UpdateAdvancedUI(ChipCX5720RGBVExtendProperty extendProperty)
        {
            // Splits the 24-byte special group into three 8-byte blocks: bytes 0-7 to block 1,
            // 8-15 to block 2, 16-23 to block 3. The group must hold at least 24 bytes or
            // Array.Copy throws.
            byte[] specialGroupBytes = extendProperty.GetSpecialGroupBytes();
            byte[] values = new byte[8];
            byte[] values2 = new byte[8];
            byte[] values3 = new byte[8];
            Array.Copy(specialGroupBytes, 0, values, 0, 8);
            Array.Copy(specialGroupBytes, 8, values2, 0, 8);
            Array.Copy(specialGroupBytes, 16, values3, 0, 8);
            ChipExtendReg1.UpdataRegValue(values);
            ChipExtendReg2.UpdataRegValue(values2);
            ChipExtendReg3.UpdataRegValue(values3);
        }

        /// <summary>
        /// 获取高级扩展区域的数据进行刷新
        /// </summary>
        private void GetAdvancedFromUI(ChipCX5720RGBVExtendProperty extendProperty)
        {
            // Reverses UpdateAdvancedUI: block 1 fills offsets 0-7, block 2 fills 8-15 and block 3
            // fills 16-23, then the property parses the 24 bytes. Each block is expected to return
            // 8 bytes; shorter blocks leave zeros, and a longer third block throws.
            byte[] array = new byte[24];
            ChipExtendReg1.GetRegValue().CopyTo(array, 0);
            ChipExtendReg2.GetRegValue().CopyTo(array, 8);
            ChipExtendReg3.GetRegValue().CopyTo(array, 16);
            extendProperty.FromSpecialGroupBytes(array);
        }

        /// <summary>
        /// 将常规扩展区域的数据进行刷新
        /// </summary>
        private void UpdateNormalUI()
        {
            // Pushes every per-color level and flag from _extendProperty into the matching spinner
            // or check box, then the gain steps.
            SetNumericUpDownControlValue(numericUpDown_GhostShadowEliminationLevel_R, _extendProperty.RedProperty.GhostShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GhostShadowEliminationLevel_G, _extendProperty.GreenProperty.GhostShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_GhostShadowEliminationLevel_B, _extendProperty.BlueProperty.GhostShadowEliminationLevel);
            checkBox_ShadowEhancedModeEn_R.Checked = _extendProperty.RedProperty.ShadowEhancedModeEn;
            checkBox_ShadowEhancedModeEn_G.Checked = _extendProperty.GreenProperty.ShadowEhancedModeEn;
            checkBox_ShadowEhancedModeEn_B.Checked = _extendProperty.BlueProperty.ShadowEhancedModeEn;
            SetNumericUpDownControlValue(numericUpDown_CoupledEliminationLevel_R, _extendProperty.RedProperty.CoupledEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_CoupledEliminationLevel_G, _extendProperty.GreenProperty.CoupledEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_CoupledEliminationLevel_B, _extendProperty.BlueProperty.CoupledEliminationLevel);
            checkBox_CoupledElimination_R.Checked = _extendProperty.RedProperty.CoupledElimination;
            checkBox_CoupledElimination_G.Checked = _extendProperty.GreenProperty.CoupledElimination;
            checkBox_CoupledElimination_B.Checked = _extendProperty.BlueProperty.CoupledElimination;
            SetNumericUpDownControlValue(numericUpDown_FirstLineDark_R, _extendProperty.RedProperty.FirstLineDark);
            SetNumericUpDownControlValue(numericUpDown_FirstLineDark_G, _extendProperty.GreenProperty.FirstLineDark);
            SetNumericUpDownControlValue(numericUpDown_FirstLineDark_B, _extendProperty.BlueProperty.FirstLineDark);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationOne_R, _extendProperty.RedProperty.LowAshCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationOne_G, _extendProperty.GreenProperty.LowAshCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationOne_B, _extendProperty.BlueProperty.LowAshCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationTwo_R, _extendProperty.RedProperty.LowAshCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationTwo_G, _extendProperty.GreenProperty.LowAshCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_LowAshCompensationTwo_B, _extendProperty.BlueProperty.LowAshCompensationTwo);
            checkBox_SlowMotionEffect_R.Checked = _extendProperty.RedProperty.SlowMotionEffect;
            checkBox_SlowMotionEffect_G.Checked = _extendProperty.GreenProperty.SlowMotionEffect;
            checkBox_SlowMotionEffect_B.Checked = _extendProperty.BlueProperty.SlowMotionEffect;
            checkBox_ChannelEnergySaveModel.Checked = _extendProperty.ChannelEnergySaveSettingModel;
            checkBox_SuperSaveModel.Checked = _extendProperty.SuperSaveSettingModel;
            checkBox_ShortCircuitDetectionResult_R.Checked = _extendProperty.RedProperty.ShortCircuitDetectionResult;
            checkBox_ShortCircuitDetectionResult_G.Checked = _extendProperty.GreenProperty.ShortCircuitDetectionResult;
            checkBox_ShortCircuitDetectionResult_B.Checked = _extendProperty.BlueProperty.ShortCircuitDetectionResult;
            SetNumericUpDownControlValue(numericUpDown_OpenCircuitDetectionLevel_R, _extendProperty.RedProperty.OpenCircuitDetectionLevel);
            SetNumericUpDownControlValue(numericUpDown_OpenCircuitDetectionLevel_G, _extendProperty.GreenProperty.OpenCircuitDetectionLevel);
            SetNumericUpDownControlValue(numericUpDown_OpenCircuitDetectionLevel_B, _extendProperty.BlueProperty.OpenCircuitDetectionLevel);
            SetNumericUpDownControlValue(numericUpDown_ShortCircuitDetectionLevel_R, _extendProperty.RedProperty.ShortCircuitDetectionLevel);
            SetNumericUpDownControlValue(numericUpDown_ShortCircuitDetectionLevel_G, _extendProperty.GreenProperty.ShortCircuitDetectionLevel);
            SetNumericUpDownControlValue(numericUpDown_ShortCircuitDetectionLevel_B, _extendProperty.BlueProperty.ShortCircuitDetectionLevel);

            // 电流调节
            SetCurrentGain();
        }

        /// <summary>
        /// 从常规扩展区域的界面上读取数据
        /// </summary>
        private void GetNormalFromUI()
        {
            // The byte casts hold because the designer caps these spinners at 4 or 7 with a
            // default minimum of 0.
            _extendProperty.RedProperty.GhostShadowEliminationLevel = (byte)numericUpDown_GhostShadowEliminationLevel_R.Value;
            _extendProperty.GreenProperty.GhostShadowEliminationLevel = (byte)numericUpDown_GhostShadowEliminationLevel_G.Value;
            _extendProperty.BlueProperty.GhostShadowEliminationLevel = (byte)numericUpDown_GhostShadowEliminationLevel_B.Value;
            _extendProperty.RedProperty.ShadowEhancedModeEn = checkBox_ShadowEhancedModeEn_R.Checked;
            _extendProperty.GreenProperty.ShadowEhancedModeEn = checkBox_ShadowEhancedModeEn_G.Checked;
            _extendProperty.BlueProperty.ShadowEhancedModeEn = checkBox_ShadowEhancedModeEn_B.Checked;
            _extendProperty.RedProperty.CoupledEliminationLevel = (byte)numericUpDown_CoupledEliminationLevel_R.Value;
            _extendProperty.GreenProperty.CoupledEliminationLevel = (byte)numericUpDown_CoupledEliminationLevel_G.Value;
            _extendProperty.BlueProperty.CoupledEliminationLevel = (byte)numericUpDown_CoupledEliminationLevel_B.Value;
            _extendProperty.RedProperty.CoupledElimination = checkBox_CoupledElimination_R.Checked;
            _extendProperty.GreenProperty.CoupledElimination = checkBox_CoupledElimination_G.Checked;
            _extendProperty.BlueProperty.CoupledElimination = checkBox_CoupledElimination_B.Checked;
            _extendProperty.RedProperty.FirstLineDark = (byte)numericUpDown_FirstLineDark_R.Value;
            _extendProperty.GreenProperty.FirstLineDark = (byte)numericUpDown_FirstLineDark_G.Value;
            _extendProperty.BlueProperty.FirstLineDark = (byte)numericUpDown_FirstLineDark_B.Value;
            _extendProperty.RedProperty.LowAshCompensationOne = (byte)numericUpDown_LowAshCompensationOne_R.Value;
            _extendProperty.GreenProperty.LowAshCompensationOne = (byte)numericUpDown_LowAshCompensationOne_G.Value;
            _extendProperty.BlueProperty.LowAshCompensationOne = (byte)numericUpDown_LowAshCompensationOne_B.Value;
            _extendProperty.RedProperty.LowAshCompensationTwo = (byte)numericUpDown_LowAshCompensationTwo_R.Value;
            _extendProperty.GreenProperty.LowAshCompensationTwo = (byte)numericUpDown_LowAshCompensationTwo_G.Value;
            _extendProperty.BlueProperty.LowAshCompensationTwo = (byte)numericUpDown_LowAshCompensationTwo_B.Value;
            _extendProperty.RedProperty.SlowMotionEffect = checkBox_SlowMotionEffect_R.Checked;
            _extendProperty.GreenProperty.SlowMotionEffect = checkBox_SlowMotionEffect_G.Checked;
            _extendProperty.BlueProperty.SlowMotionEffect = checkBox_SlowMotionEffect_B.Checked;
            // The two energy-save flags are chip-wide rather than per color.
            _extendProperty.ChannelEnergySaveSettingModel = checkBox_ChannelEnergySaveModel.Checked;
            _extendProperty.SuperSaveSettingModel = checkBox_SuperSaveModel.Checked;
            _extendProperty.RedProperty.ShortCircuitDetectionResult = checkBox_ShortCircuitDetectionResult_R.Checked;
            _extendProperty.GreenProperty.ShortCircuitDetectionResult = checkBox_ShortCircuitDetectionResult_G.Checked;
            _extendProperty.BlueProperty.ShortCircuitDetectionResult = checkBox_ShortCircuitDetectionResult_B.Checked;
            _extendProperty.RedProperty.OpenCircuitDetectionLevel = (byte)numericUpDown_OpenCircuitDetectionLevel_R.Value;
            _extendProperty.GreenProperty.OpenCircuitDetectionLevel = (byte)numericUpDown_OpenCircuitDetectionLevel_G.Value;
            _extendProperty.BlueProperty.OpenCircuitDetectionLevel = (byte)numericUpDown_OpenCircuitDetectionLevel_B.Value;
            _extendProperty.RedProperty.ShortCircuitDetectionLevel = (byte)numericUpDown_ShortCircuitDetectionLevel_R.Value;
            _extendProperty.GreenProperty.ShortCircuitDetectionLevel = (byte)numericUpDown_ShortCircuitDetectionLevel_G.Value;
            _extendProperty.BlueProperty.ShortCircuitDetectionLevel = (byte)numericUpDown_ShortCircuitDetectionLevel_B.Value;

            // 电流调节
            int rGain;
            int gGain;
            int bGain;
            // The gain control reports one value per color through out parameters, stored directly
            // as the red, green and blue gains.
            uC_ChipCurrentGain1.GetCurrentGain(out rGain, out gGain, out bGain);
            _extendProperty.RedGain = rGain;
            _extendProperty.GreenGain = gGain;
            _extendProperty.BlueGain = bGain;
            // All three open-circuit result flags follow the single bad-point check box, so they
            // are always equal after this read.
            _extendProperty.RedProperty.OpenCircuitDetectionResult = checkBox_SetConfig.Checked;
            _extendProperty.GreenProperty.OpenCircuitDetectionResult = checkBox_SetConfig.Checked;
            _extendProperty.BlueProperty.OpenCircuitDetectionResult = checkBox_SetConfig.Checked;
        }

        /// <summary>
        /// 初始化电流调节
        /// </summary>
        private void InitCurrentGain()
        {
            // Step info is assigned before the gains are pushed as step positions below.
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            // 电流调节
            SetCurrentGain();
        }

        /// <summary>
        /// 电流调节
        /// </summary>
        private void SetCurrentGain()
        {
            // Guards calls made before any property exists; _extendProperty is otherwise created
            // at construction.
            if (_extendProperty == null)
            {
                return;
            }
            // Turns each stored gain into a step index for the gain control; the float result from
            // each call is discarded.
            _extendProperty.GetStepCurrentGain(_extendProperty.RedGain, out int redStep, out float _);
            _extendProperty.GetStepCurrentGain(_extendProperty.GreenGain, out int greenStep, out float _);
            _extendProperty.GetStepCurrentGain(_extendProperty.BlueGain, out int blueStep, out float _);
            uC_ChipCurrentGain1.SetCurrentGain(redStep, greenStep, blueStep);
        }

        /// <summary>
        /// 普通模式/高级模式 转换
        /// </summary>
        private void CrystalButton_expert_Click(object sender, EventArgs e)
        {
            // Marks this as a user switch so UpdateModel reads the view being left back into the
            // property before refreshing the other.
            _isClick = true;

            // 点击时,设置值相反
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            // For example, from normal mode the flag becomes true, UpdateModel reads the normal UI
            // into the property and then refills the three register blocks from it.
            UpdateModel(_extendProperty.IsAdvancedMode);
        }

        /// <summary>
        /// Shows the view for enable, sets the toggle button text, and, only after a user click,
        /// saves the view being left. It returns without changes if either property is null.
        /// </summary>
        private void UpdateModel(bool enable)
        {
            if (_scanBdProperty == null || _extendProperty == null)
            {
                return;
            }

            // Blocks the TextChanged handler while this method sets the button text.
            _isInitUI = true;
            string str;

            if (enable)
            {
                // 展示高级模式
                panel_Expert.Visible = true;
                // The button shows the mode it will switch to, so the advanced view labels it with
                // the normal-mode text.
                if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_AdvanceModel.Text = str;
                if (_isClick)
                {
                    // Reading the normal UI first keeps spinner edits; the advanced blocks are
                    // then rebuilt from the updated property.
                    GetNormalFromUI();
                    _isClick = false;
                }
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                // 展示普通模式
                panel_Expert.Visible = false;
                // In normal view the button offers the advanced mode.
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_AdvanceModel.Text = str;
                if (_isClick)
                {
                    // The register blocks are parsed first, so byte edits reach the property
                    // before the spinners are refilled.
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                UpdateNormalUI();
            }

            // Keeps the stored mode in line with the shown view, covering the Load call as well as
            // clicks.
            _extendProperty.IsAdvancedMode = enable;
            _isInitUI = false;
        }

        /// <summary>
        /// Restores the button text when it changes outside UpdateModel, choosing the text from the
        /// panel that is visible.
        /// </summary>
        private void CrystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateModel is setting the text.
            if (!_isInitUI)
            {
                string str;
                if (panel_Expert.Visible)
                {
                    if (!CustomTransform.GetLanguageString("CommonsMode", LanguageTable, out str))
                    {
                        str = "普通模式";
                    }
                }
                else if (!CustomTransform.GetLanguageString("SeniorSMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                crystalButton_AdvanceModel.Text = str;
            }
        }

        /// <summary>
        /// 恢复芯片默认值
        /// </summary>
        private void CrystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; any answer other than OK leaves all settings untouched.
            string strText = GetLangControlText(LanguageTable, "MessageBoxContent", "恢复默认值?");
            if (CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OKCancel,
                    MessageBoxIconType.Question) != DialogResult.OK)
            {
                return;
            }

            // Resets the registers, then syncs the board property the same way SaveDataParam does,
            // but without reading the UI.
            _extendProperty.SetChipRegisterDefaultValue();
            ResetScanBdPropData();
            _scanBdProperty.ChipPropey = _extendProperty;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCX5720RGBVExtendProperty);
            // Only the visible view is refilled from the defaults; the other refreshes from the
            // property on the next mode switch.
            if (panel_Expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvancedUI(_extendProperty);
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateNormalUI();
            }

            // Unchecking the box raises CheckedChanged only if it was checked, which then writes
            // the disable value to hardware. If it was already unchecked, nothing is sent.
            crystalButton_SetConfig.Enabled = false;
            checkBox_SetConfig.Checked = false;
            _extendProperty.RedProperty.OpenCircuitDetectionResult = false;
            _extendProperty.GreenProperty.OpenCircuitDetectionResult = false;
            _extendProperty.BlueProperty.OpenCircuitDetectionResult = false;
        }

        /// <summary>
        /// 去除坏点
        /// </summary>
        private void CheckBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both Click and CheckedChanged, so each call re-applies the state and
            // repeats the register write. The removal button is usable only while bad-point
            // handling is on.
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            _extendProperty.RedProperty.OpenCircuitDetectionResult =
                _extendProperty.GreenProperty.OpenCircuitDetectionResult =
                    _extendProperty.BlueProperty.OpenCircuitDetectionResult =
                        checkBox_SetConfig.Checked;

            // Checked selects 0x05 and unchecked 0x04; the same byte is stored on the board
            // property and written to hardware.
            byte pointFunc;
            if (checkBox_SetConfig.Checked)
            {
                pointFunc = 0x05;
            }
            else
            {
                pointFunc = 0x04;
            }
            // Reading ScanBdProp first copies _extendProperty into the board's chip property, so
            // the flags set above are carried along.
            ScanBdProp.BadPointEn = pointFunc;

            uint destAdd = 0x20001A9;
            byte[] regValue;
            regValue = new byte[1] { pointFunc };
            // The empty tag matches no success branch in CompleteRequestDealing, so only a failure
            // produces a message.
            SendRegDataToHW(destAdd, regValue, "");
        }

        /// <summary>
        /// 发送寄存器值
        /// </summary>
        private void SendRemovePointsRegValue()
        {
            // Packs 16 bytes in low-byte-first pairs: first-register values for red, green, blue
            // and VRed in bytes 0-7, then their third-register values in bytes 8-15. For example,
            // a value of 0x1234 becomes 0x34, 0x12, and bits above 16 are dropped.
            byte[] regvalue = new byte[16];
            regvalue[0] = (byte)_extendProperty.RedProperty.FirstRegValue;
            regvalue[1] = (byte)(_extendProperty.RedProperty.FirstRegValue >> 8);
            regvalue[2] = (byte)_extendProperty.GreenProperty.FirstRegValue;
            regvalue[3] = (byte)(_extendProperty.GreenProperty.FirstRegValue >> 8);
            regvalue[4] = (byte)_extendProperty.BlueProperty.FirstRegValue;
            regvalue[5] = (byte)(_extendProperty.BlueProperty.FirstRegValue >> 8);
            regvalue[6] = (byte)_extendProperty.VRedProperty.FirstRegValue;
            regvalue[7] = (byte)(_extendProperty.VRedProperty.FirstRegValue >> 8);
            regvalue[8] = (byte)_extendProperty.RedProperty.ThirdRegValue;
            regvalue[9] = (byte)(_extendProperty.RedProperty.ThirdRegValue >> 8);
            regvalue[10] = (byte)_extendProperty.GreenProperty.ThirdRegValue;
            regvalue[11] = (byte)(_extendProperty.GreenProperty.ThirdRegValue >> 8);
            regvalue[12] = (byte)_extendProperty.BlueProperty.ThirdRegValue;
            regvalue[13] = (byte)(_extendProperty.BlueProperty.ThirdRegValue >> 8);
            regvalue[14] = (byte)_extendProperty.VRedProperty.ThirdRegValue;
            regvalue[15] = (byte)(_extendProperty.VRedProperty.ThirdRegValue >> 8);
            // The tag "RemoveBadPointCmd" matches no success branch in CompleteRequestDealing, so
            // only a failure produces a message.
            SendRegDataToHW(0x1B000300, regvalue, "RemoveBadPointCmd");
        }

        /// <summary>
        ///  设置芯片去除坏点
        /// </summary>
        private void CrystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Register values go out first, with a pause before the command write that follows.
            SendRemovePointsRegValue();
            CustomTransform.Delay(200, 5);

            uint destAdd = 0x100009E;
            byte[] regValue;
            regValue = new byte[1] { 0x02 };
            // This write's tag is the one CompleteRequestDealing reports as a successful bad-point
            // removal.
            SendRegDataToHW(destAdd, regValue, "SendRemoveBadPointsCommand");
        }

        /// <summary>
        /// 发送芯片寄存器参数
        /// </summary>
        private void CrystalButton_SendData_Click(object sender, EventArgs e)
        {
            // Save, send and messages are all handled in SendRegData.
            SendRegData();
        }

        /// <summary>
        /// 发送芯片该参数
        /// </summary>
        private void SendRegData()
        {
            // Guards against an unset property before any save or send.
            if (_extendProperty == null)
            {
                return;
            }

            // 保存当前参数设置
            SaveDataParam();

            // The group is built after saving, so it reflects the active view's current values.
            byte[] specialGroupBytes = _extendProperty.GetSpecialGroupBytes();
            // 发送数据 uint16组
            string strText;
            // On a failed send it warns and returns early, so the gamma files are written only
            // after a successful send.
            if (!SendSynchronizeCmdToScaner(0x1B000000, specialGroupBytes))
            {
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strText))
                {
                    strText = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // 保存伽马表，R、G、B伽马一致
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE);
            // The same table is written for green and blue, keeping all three color files
            // identical.
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            // 发送成功提示
            if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strText))
            {
                strText = "发送成功！";
            }
            CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        /// <summary>
        /// 接收回复处理
        /// </summary>
        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            string strText;

            // Replies can arrive on another thread, so the handler re-invokes itself on the UI
            // thread before touching message boxes.
            if (base.InvokeRequired)
            {
                CompletePackageRequestEventHandler d = CompleteRequestDealing;
                Invoke(d, new[] { sender, e });
            }
            else
            {
                strText = string.Empty;
                // Success needs a zero ack code plus OK communication and package results; any
                // other reply shows the failure message whatever its tag.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.Ok && e.Request.PackResult == PackageResults.ok)
                {
                    // 写入普通寄存器成功
                    if (e.Request.Tag == "SendRegistorDataToHW" || e.Request.Tag == "SendEnableErrGain")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strText))
                        {
                            strText = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OK);
                    }

                    // 重置
                    if (e.Request.Tag == "SendDataReset")
                    {
                        if (!CustomTransform.GetLanguageString("SendDtatReset", LanguageTable, out strText))
                        {
                            strText = "重置成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OK);
                    }

                    // 去除坏点的作用
                    if (e.Request.Tag == "SendRemoveBadPointsCommand")
                    {
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", LanguageTable, out strText))
                        {
                            strText = "去除坏点成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strText))
                    {
                        strText = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, strText, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }
    }
}
