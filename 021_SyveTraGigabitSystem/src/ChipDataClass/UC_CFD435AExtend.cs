/*
 * Provides the settings panel for one chip type. MEF exports it as a UC_ChipExtendBase, and
 * ScanBdProp binds it to a scan board. Setting ScanBdProp clones the board's chip property into
 * _extendProperty, and every edit works on that copy until SaveDataParam copies it back. The copy
 * is shown in two views: an ordinary view of per-colour controls (UpdateOrdinaryUI and
 * GetOrdinaryFromUI) and an advanced view of four raw register groups (UpdateAdvancedUI and
 * GetAdvancedFromUI); switching modes moves values from the view being left into the copy and then
 * into the other view. Sending saves first, then queues the four register groups as broadcast
 * write requests whose completions are reported on the UI thread. A separate checkbox writes one
 * byte to a fixed address and waits for the reply on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System.Threading;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF exports this control under its base type, so a host that imports UC_ChipExtendBase can
    /// find it without naming this class.
    /// </summary>
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public class UC_CFD435AExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Builds the designer controls and tags the chip type only; no chip data exists yet,
        /// because _extendProperty is filled by the ScanBdProp setter and shown by the Load
        /// handler.
        /// </summary>
        public UC_CFD435AExtend()
        {
            InitializeComponent();

            this.ChipType = ChipType.Chip_CFD435A;
        }

        #region 变量
        /// <summary>
        /// Working copy that both views read and write. Only SaveDataParam pushes it back into the
        /// scan board's own chip property, so discarding the control discards unsaved edits.
        /// </summary>
        private ChipCFD435ARGBVExtendProperty _extendProperty;//芯片扩展属性
        /// <summary>
        /// Scan board whose SubFields, GrayDepth and ScanType are stamped onto the working copy
        /// before every register encode, every save and every default reset.
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// Must be set before the control loads, because the Load handler and EnabledControl read
        /// _extendProperty and _scanBdProp.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
            set
            {
                _scanBdProp = value;
                // Precondition: value must be non-null, and its ChipPropey must be a
                // ChipCFD435ARGBVExtendProperty. Otherwise the 'as' cast yields null and the Clone
                // call throws NullReferenceException. The clone keeps edits off the board's
                // property until a save.
                _extendProperty = (ChipCFD435ARGBVExtendProperty)(_scanBdProp.ChipPropey as ChipCFD435ARGBVExtendProperty).Clone();
                // Scan-board values replace whatever the clone held, so the register bytes encoded
                // later match the board's current scan settings.
                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
                // The multiply flag is read once here from the stored property. SaveDataParam,
                // UpdateAdvancedUI and the default handler write it back, and nothing in this
                // control changes it.
                _isEnMultiplyGclk = _extendProperty.EnGCLKMutiRate;
            }
        }

        /// <summary>
        /// Set only by the mode button. It tells EnabledControl that a user switch is in progress
        /// and values must be carried between the views; EnabledControl clears it. During Load it
        /// stays false, so no transfer happens there.
        /// </summary>
        private bool _isClick = false;
        private bool _isEnMultiplyGclk = false;//是否开启倍频
        #endregion

        #region 公共方法
        /// <summary>
        /// Reads values from the view that matches IsAdvancedMode, stamps the scan-board fields,
        /// and copies the result into the board's chip property. SendExtendData calls this first,
        /// so every send also persists the settings.
        /// </summary>
        public override void SaveDataParam()
        {
            if (_extendProperty.IsAdvancedMode == true)
            {
                GetAdvancedFromUI(_extendProperty);
                // The mode flag is assigned again after the read, so the saved mode is the one the
                // user is in, whatever the register parse stored.
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }

            // Stamped after the UI read, so these four fields come from the scan board and the
            // captured multiply flag rather than from bytes typed into the register grids.
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            // Writes into the same board property object that the setter cloned, so the same 'as'
            // cast precondition applies here.
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as ChipCFD435ARGBVExtendProperty);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Runs once when the control first loads. Order matters: captions and combo items must
        /// exist before values are selected into them. Both views are filled so either is current.
        /// InitCurrentGain sets the step table and then the gains. EnabledControl runs last to show
        /// the panel for the stored mode.
        /// </summary>
        private void UC_CFD435AExtend_Load(object sender, EventArgs e)
        {
            base.UpdateLanguage();
            Translate();
            InitialComboxItems();
            // The register grids are filled even when ordinary mode will be shown, so the hidden
            // view is already current when the user first switches.
            UpdateAdvancedUI(_extendProperty);

            UpdateOrdinaryUI(_extendProperty);
            InitCurrentGain();//从芯片扩展属性读取芯片电流配置
            EnabledControl(_extendProperty.IsAdvancedMode, true);//根据芯片扩展属性中芯片处于普通、高级模式来实现界面上直接选择的切换

        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {
            // Each register-group control gets the language source before its caption is set from
            // the base class's StrRegList.
            uC_ChipExtendReg_1.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            uC_ChipExtendReg_2.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            uC_ChipExtendReg_3.UpdateLanguage(LanguageFileName, this.ProxyLangName);
            uC_ChipExtendReg_4.UpdateLanguage(LanguageFileName, this.ProxyLangName);

            // Indexes 0 to 3 map to groups one to four, so StrRegList needs at least four entries
            // or this throws.
            uC_ChipExtendReg_1.RegName = StrRegList[0];
            uC_ChipExtendReg_2.RegName = StrRegList[1];
            uC_ChipExtendReg_3.RegName = StrRegList[2];
            uC_ChipExtendReg_4.RegName = StrRegList[3];
        }

        private void InitCurrentGain()
        {
            //先更新下档位信息
            uC_ChipCurrentGain1.GainStepInfo = _extendProperty.CurrentGainStepInfo;
            // GainStepInfo is assigned first so the gain control has its step table when the three
            // gains arrive. UpdateOrdinaryUI calls SetCurrentGain without refreshing the step
            // table.
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 界面实现普通模式和高级模式的转换，普通模式即隐藏芯片寄存器面板
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Returns before touching the UI when ScanBdProp was never set; IsAdvancedMode is then
            // left unchanged.
            if (_scanBdProp == null || _extendProperty == null)
                return;

            string str = string.Empty;
            // enable true means advanced mode. The button caption then names the ordinary mode,
            // which is the mode a click would switch to. The literal text is used only when the
            // language table has no entry for the key.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out str))
                {
                    str = "普通模式";
                }
                crystalButton_Advance.Text = str;
                // Showing panel_Expert is the whole view switch. It was added to Controls before
                // panel_Normal and the gain control, so it sits in front of both; panel_Normal
                // itself is never hidden.
                panel_Expert.Visible = true;
                if (_isClick == true)//普通模式切换为高级模式时，将普通模式写入到芯片扩展属性，再用芯片扩展属性更新寄存器控件
                {
                    // Order is required: ordinary values go into the copy first, then
                    // UpdateAdvancedUI re-encodes the copy so the register grids show what the
                    // user had just set.
                    GetOrdinaryFromUI(_extendProperty);
                    UpdateAdvancedUI(_extendProperty);
                    _isClick = false;
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out str))
                {
                    str = "高级模式";
                }
                // Hiding the panel before GetAdvancedFromUI runs means its visibility check is
                // false, so byte 6 of the first group is parsed as typed rather than forced.
                panel_Expert.Visible = false;
                crystalButton_Advance.Text = str;

                if (_isClick == true)
                {
                    // On a user switch, the register bytes are parsed back into the copy before
                    // the ordinary controls are refreshed from it. On load, the copy already holds
                    // the stored values.
                    GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }
                // Runs on every ordinary-mode call, load included, so the ordinary controls always
                // mirror the copy after a switch.
                UpdateOrdinaryUI(_extendProperty);
            }

            // Assigned even though the click handler already toggled the flag, so calls from Load
            // also leave the flag matching the visible panel.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// Rebuilds every drop-down. GetOrdinaryFromUI saves SelectedIndex, so an item's position
        /// in these lists, not its text, is what reaches the chip property. Clearing first stops
        /// repeated calls from duplicating items.
        /// </summary>
        private void InitialComboxItems()
        {
            comboBox_RLineBlankStrength.Items.Clear();
            comboBox_GLineBlankStrength.Items.Clear();
            comboBox_BLineBlankStrength.Items.Clear();
            // Line blank strength lists 0 to 7, so the saved index equals the number shown.
            for (int i = 0; i < 8; i++)
            {
                comboBox_RLineBlankStrength.Items.Add(i.ToString());
                comboBox_GLineBlankStrength.Items.Add(i.ToString());
                comboBox_BLineBlankStrength.Items.Add(i.ToString());
            }

            comboBox_RCouplingStrengthAdjust.Items.Clear();
            comboBox_GCouplingStrengthAdjust.Items.Clear();
            comboBox_BCouplingStrengthAdjust.Items.Clear();
            // These lists show 1 to N while the saved value is the index 0 to N-1. For example,
            // choosing "3" for coupling strength stores 2.
            for (int i = 0; i < 4; i++)
            {
                comboBox_RCouplingStrengthAdjust.Items.Add((i + 1).ToString());
                comboBox_GCouplingStrengthAdjust.Items.Add((i + 1).ToString());
                comboBox_BCouplingStrengthAdjust.Items.Add((i + 1).ToString());
            }

            comboBox_ROpenTestPointAdjust.Items.Clear();
            comboBox_GOpenTestPointAdjust.Items.Clear();
            comboBox_BOpenTestPointAdjust.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                comboBox_ROpenTestPointAdjust.Items.Add((i + 1).ToString());
                comboBox_GOpenTestPointAdjust.Items.Add((i + 1).ToString());
                comboBox_BOpenTestPointAdjust.Items.Add((i + 1).ToString());
            }

            comboBox_RLowGrayCompsentionTimeSettingMode.Items.Clear();
            comboBox_GLowGrayCompsentionTimeSettingMode.Items.Clear();
            comboBox_BLowGrayCompsentionTimeSettingMode.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                comboBox_RLowGrayCompsentionTimeSettingMode.Items.Add((i + 1).ToString());
                comboBox_GLowGrayCompsentionTimeSettingMode.Items.Add((i + 1).ToString());
                comboBox_BLowGrayCompsentionTimeSettingMode.Items.Add((i + 1).ToString());
            }

            comboBox_RCouplingRangeAdjust.Items.Clear();
            comboBox_GCouplingRangeAdjust.Items.Clear();
            comboBox_BCouplingRangeAdjust.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                comboBox_RCouplingRangeAdjust.Items.Add((i + 1).ToString());
                comboBox_GCouplingRangeAdjust.Items.Add((i + 1).ToString());
                comboBox_BCouplingRangeAdjust.Items.Add((i + 1).ToString());
            }

            comboBox_RScanMode.Items.Clear();
            comboBox_GScanMode.Items.Clear();
            comboBox_BScanMode.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                comboBox_RScanMode.Items.Add((i + 1).ToString());
                comboBox_GScanMode.Items.Add((i + 1).ToString());
                comboBox_BScanMode.Items.Add((i + 1).ToString());
            }

            comboBox_RCurrentGear.Items.Clear();
            comboBox_GCurrentGear.Items.Clear();
            comboBox_BCurrentGear.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                comboBox_RCurrentGear.Items.Add((i + 1).ToString());
                comboBox_GCurrentGear.Items.Add((i + 1).ToString());
                comboBox_BCurrentGear.Items.Add((i + 1).ToString());
            }

            comboBox_ROutputResponse.Items.Clear();
            comboBox_GOutputResponse.Items.Clear();
            comboBox_BOutputResponse.Items.Clear();
            // The lists show 0 and 1, so the index equals the text.
            for (int i = 0; i < 2; i++)
            {
                comboBox_ROutputResponse.Items.Add(i.ToString());
                comboBox_GOutputResponse.Items.Add(i.ToString());
                comboBox_BOutputResponse.Items.Add(i.ToString());
            }

            comboBox_RCurrentCompsentionGear.Items.Clear();
            comboBox_GCurrentCompsentionGear.Items.Clear();
            comboBox_BCurrentCompsentionGear.Items.Clear();
            {
                // Only two entries, "4" then "2": index 0 is the "4" entry and index 1 is the "2"
                // entry.
                comboBox_RCurrentCompsentionGear.Items.Add((4).ToString());
                comboBox_GCurrentCompsentionGear.Items.Add((4).ToString());
                comboBox_BCurrentCompsentionGear.Items.Add((4).ToString());
                comboBox_RCurrentCompsentionGear.Items.Add((2).ToString());
                comboBox_GCurrentCompsentionGear.Items.Add((2).ToString());
                comboBox_BCurrentCompsentionGear.Items.Add((2).ToString());

            }

            comboBox_RPerDriverMode.Items.Clear();
            comboBox_GPerDriverMode.Items.Clear();
            comboBox_BPerDriverMode.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                comboBox_RPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_GPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_BPerDriverMode.Items.Add((i + 1).ToString());
            }

            comboBox_ROpentestThresholdValue.Items.Clear();
            comboBox_GOpentestThresholdValue.Items.Clear();
            comboBox_BOpentestThresholdValue.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                float number = 0;
                // Gives 0.2, 0.6 and 1.0 for i = 0, 1, 2 from 0.2 + 0.4*i. i = 3 is special-cased
                // to 1.6 instead of the 1.4 the formula would give.
                if (i == 3)
                {
                    number = 1.6f;
                }
                else
                {
                    number = 0.2f + 0.4f * i;
                }
                // "f1" keeps one decimal digit in the current culture's format, so float error
                // such as 0.6000001 shows as "0.6".
                comboBox_ROpentestThresholdValue.Items.Add(number.ToString("f1"));
                comboBox_GOpentestThresholdValue.Items.Add(number.ToString("f1"));
                comboBox_BOpentestThresholdValue.Items.Add(number.ToString("f1"));
            }

            comboBox_RConstantCurrentInflectionPoint.Items.Clear();
            comboBox_GConstantCurrentInflectionPoint.Items.Clear();
            comboBox_BConstantCurrentInflectionPoint.Items.Clear();
            for (int i = 0; i < 4; i++)
            {
                // Descends 0.5V, 0.4V, 0.3V, 0.2V for indexes 0 to 3; "f1" rounds away double
                // error in results like 0.5 - 0.3.
                string number = (0.5 - i * 0.1).ToString("f1") + "V";
                comboBox_RConstantCurrentInflectionPoint.Items.Add(number);
                comboBox_GConstantCurrentInflectionPoint.Items.Add(number);
                comboBox_BConstantCurrentInflectionPoint.Items.Add(number);
            }
        }

        // 根据扩展属性中所有芯片内部寄存器值，赋值到芯片每一个寄存器控件UC_ChipExtendReg
        private void UpdateAdvancedUI(ChipCFD435ARGBVExtendProperty extendProperty)
        {
            // Returns without changing the grids when the property or any colour sub-property is
            // missing.
            if (extendProperty == null
                || extendProperty.RedProperty == null
                || extendProperty.GreenProperty == null
                || extendProperty.BlueProperty == null)
                return;
            // Mutates the passed property: the scan-board fields and the multiply flag are stamped
            // in before encoding, so the group bytes carry the board's current scan settings.
            extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            extendProperty.SubField = (byte)_scanBdProp.SubFields;
            extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;

            // Each Get*GroupBytes result feeds the register control with the same number;
            // GetAdvancedFromUI reverses this pairing.
            byte[] firstByteArray = extendProperty.GetFirstGroupBytes();
            byte[] secondByteArray = extendProperty.GetSecondGroupBytes();
            byte[] thirdByteArray = extendProperty.GetThirdGroupBytes();
            byte[] fourthByteArray = extendProperty.GetFourthGroupBytes();
            uC_ChipExtendReg_1.UpdataRegValue(firstByteArray);
            uC_ChipExtendReg_2.UpdataRegValue(secondByteArray);
            uC_ChipExtendReg_3.UpdataRegValue(thirdByteArray);
            uC_ChipExtendReg_4.UpdataRegValue(fourthByteArray);
        }

        //根据芯片扩展属性各配置属性，界面上显示各控件值
        private void UpdateOrdinaryUI(ChipCFD435ARGBVExtendProperty extendProperty)
        {
            if (extendProperty == null
               || extendProperty.RedProperty == null
               || extendProperty.GreenProperty == null
               || extendProperty.BlueProperty == null)
                return;

            // Every setting is shown per colour in R, G, B column order. Combo settings go through
            // the base SetComBoxControlValue, numeric ones through SetNumericUpDownControlValue,
            // and checkbox flags are assigned directly.
            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity, extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity, extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity, extendProperty.BlueProperty.LowAshEnhanceUniformity);

            SetComBoxControlValue(comboBox_RLineBlankStrength, extendProperty.RedProperty.LineBlankStrength);
            SetComBoxControlValue(comboBox_GLineBlankStrength, extendProperty.GreenProperty.LineBlankStrength);
            SetComBoxControlValue(comboBox_BLineBlankStrength, extendProperty.BlueProperty.LineBlankStrength);

            checkBoxn_RUnderGhost.Checked = extendProperty.RedProperty.LineBlankEnhanceModeEn;
            checkBoxn_GUnderGhost.Checked = extendProperty.GreenProperty.LineBlankEnhanceModeEn;
            checkBoxn_BUnderGhost.Checked = extendProperty.BlueProperty.LineBlankEnhanceModeEn;

            checkBox_REnableCouplingEnhan.Checked = extendProperty.RedProperty.CouplingOptimizationEn;
            checkBox_GEnableCouplingEnhan.Checked = extendProperty.GreenProperty.CouplingOptimizationEn;
            checkBox_BEnableCouplingEnhan.Checked = extendProperty.BlueProperty.CouplingOptimizationEn;

            checkBox_RRefreshUp.Checked = extendProperty.RedProperty.PerDriverEnable;
            checkBox_GRefreshUp.Checked = extendProperty.GreenProperty.PerDriverEnable;
            checkBox_BRefreshUp.Checked = extendProperty.BlueProperty.PerDriverEnable;

            checkBox_RLowAshYaxisEn.Checked = extendProperty.RedProperty.OpenProtectEnable;
            checkBox_GLowAshYaxisEn.Checked = extendProperty.GreenProperty.OpenProtectEnable;
            checkBox_BLowAshYaxisEn.Checked = extendProperty.BlueProperty.OpenProtectEnable;

            SetComBoxControlValue(comboBox_RCouplingStrengthAdjust, extendProperty.RedProperty.CouplingStrengthAdjust);
            SetComBoxControlValue(comboBox_GCouplingStrengthAdjust, extendProperty.GreenProperty.CouplingStrengthAdjust);
            SetComBoxControlValue(comboBox_BCouplingStrengthAdjust, extendProperty.BlueProperty.CouplingStrengthAdjust);

            SetComBoxControlValue(comboBox_ROpenTestPointAdjust, extendProperty.RedProperty.OpenTestPointAdjust);
            SetComBoxControlValue(comboBox_GOpenTestPointAdjust, extendProperty.GreenProperty.OpenTestPointAdjust);
            SetComBoxControlValue(comboBox_BOpenTestPointAdjust, extendProperty.BlueProperty.OpenTestPointAdjust);

            SetComBoxControlValue(comboBox_RLowGrayCompsentionTimeSettingMode, extendProperty.RedProperty.LowGrayCompsentionTimeSettingMode);
            SetComBoxControlValue(comboBox_GLowGrayCompsentionTimeSettingMode, extendProperty.GreenProperty.LowGrayCompsentionTimeSettingMode);
            SetComBoxControlValue(comboBox_BLowGrayCompsentionTimeSettingMode, extendProperty.BlueProperty.LowGrayCompsentionTimeSettingMode);

            SetComBoxControlValue(comboBox_RCouplingRangeAdjust, extendProperty.RedProperty.CouplingRangeAdjust);
            SetComBoxControlValue(comboBox_GCouplingRangeAdjust, extendProperty.GreenProperty.CouplingRangeAdjust);
            SetComBoxControlValue(comboBox_BCouplingRangeAdjust, extendProperty.BlueProperty.CouplingRangeAdjust);

            SetComBoxControlValue(comboBox_RScanMode, extendProperty.RedProperty.ScanMode);
            SetComBoxControlValue(comboBox_GScanMode, extendProperty.GreenProperty.ScanMode);
            SetComBoxControlValue(comboBox_BScanMode, extendProperty.BlueProperty.ScanMode);

            checkBox_RFirstSweepEliminationMedium.Checked = extendProperty.RedProperty.OpenDynamicTestEnable;
            checkBox_GFirstSweepEliminationMedium.Checked = extendProperty.GreenProperty.OpenDynamicTestEnable;
            checkBox_BFirstSweepEliminationMedium.Checked = extendProperty.BlueProperty.OpenDynamicTestEnable;

            checkBox_RLowCompsention.Checked = extendProperty.RedProperty.CurrentCompsentionEnable;
            checkBox_GLowCompsention.Checked = extendProperty.GreenProperty.CurrentCompsentionEnable;
            checkBox_BLowCompsention.Checked = extendProperty.BlueProperty.CurrentCompsentionEnable;

            checkBox_RChannelPowerSavingModeEn.Checked = extendProperty.RedProperty.DynamicEnergySavingEn;
            checkBox_GChannelPowerSavingModeEn.Checked = extendProperty.GreenProperty.DynamicEnergySavingEn;
            checkBox_BChannelPowerSavingModeEn.Checked = extendProperty.BlueProperty.DynamicEnergySavingEn;

            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionStrength, extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionStrength, extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionStrength, extendProperty.BlueProperty.LowGrayCompsentionStrength);

            SetNumericUpDownControlValue(numericUpDown_RLineEliminationLength, extendProperty.RedProperty.LineEliminationLength);
            SetNumericUpDownControlValue(numericUpDown_GLineEliminationLength, extendProperty.GreenProperty.LineEliminationLength);
            SetNumericUpDownControlValue(numericUpDown_BLineEliminationLength, extendProperty.BlueProperty.LineEliminationLength);

            SetComBoxControlValue(comboBox_RCurrentGear, extendProperty.RedProperty.CurrentGear);
            SetComBoxControlValue(comboBox_GCurrentGear, extendProperty.GreenProperty.CurrentGear);
            SetComBoxControlValue(comboBox_BCurrentGear, extendProperty.BlueProperty.CurrentGear);

            SetNumericUpDownControlValue(numericUpDown_RPerDriverTimeSetting, extendProperty.RedProperty.PerDriverTimeSetting);
            SetNumericUpDownControlValue(numericUpDown_GPerDriverTimeSetting, extendProperty.GreenProperty.PerDriverTimeSetting);
            SetNumericUpDownControlValue(numericUpDown_BPerDriverTimeSetting, extendProperty.BlueProperty.PerDriverTimeSetting);

            // OutputResponse goes to the 0..1 numeric boxes. The combo boxes named OutputResponse
            // hold SetWeakup, further down.
            SetNumericUpDownControlValue(numericUpDown_OutputResponseR, extendProperty.RedProperty.OutputResponse);
            SetNumericUpDownControlValue(numericUpDown_OutputResponseg, extendProperty.GreenProperty.OutputResponse);
            SetNumericUpDownControlValue(numericUpDown_OutputResponseB, extendProperty.BlueProperty.OutputResponse);

            SetComBoxControlValue(comboBox_RCurrentCompsentionGear, extendProperty.RedProperty.LowGrayGoodLevel);
            SetComBoxControlValue(comboBox_GCurrentCompsentionGear, extendProperty.GreenProperty.LowGrayGoodLevel);
            SetComBoxControlValue(comboBox_BCurrentCompsentionGear, extendProperty.BlueProperty.LowGrayGoodLevel);

            SetComBoxControlValue(comboBox_ROutputResponse, extendProperty.RedProperty.SetWeakup);
            SetComBoxControlValue(comboBox_GOutputResponse, extendProperty.GreenProperty.SetWeakup);
            SetComBoxControlValue(comboBox_BOutputResponse, extendProperty.BlueProperty.SetWeakup);

            SetComBoxControlValue(comboBox_RPerDriverMode, extendProperty.RedProperty.PerDriverMode);
            SetComBoxControlValue(comboBox_GPerDriverMode, extendProperty.GreenProperty.PerDriverMode);
            SetComBoxControlValue(comboBox_BPerDriverMode, extendProperty.BlueProperty.PerDriverMode);

            SetComBoxControlValue(comboBox_ROpentestThresholdValue, extendProperty.RedProperty.OpentestThresholdValue);
            SetComBoxControlValue(comboBox_GOpentestThresholdValue, extendProperty.GreenProperty.OpentestThresholdValue);
            SetComBoxControlValue(comboBox_BOpentestThresholdValue, extendProperty.BlueProperty.OpentestThresholdValue);

            SetComBoxControlValue(comboBox_RConstantCurrentInflectionPoint, extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            SetComBoxControlValue(comboBox_GConstantCurrentInflectionPoint, extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            SetComBoxControlValue(comboBox_BConstantCurrentInflectionPoint, extendProperty.BlueProperty.ConstantCurrentInflectionPoint);

            // Gains are applied without updating GainStepInfo; on load, InitCurrentGain sets the
            // step table afterwards and applies the gains again.
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
        }
        /// <summary>
        /// 将扩展属性值从界面上读取
        /// </summary>
        private void GetOrdinaryFromUI(ChipCFD435ARGBVExtendProperty extendProperty)
        {
            int red = 0, green = 0, blue = 0;
            // Leaves the property untouched when any colour sub-property is missing.
            if (extendProperty == null
                || extendProperty.RedProperty == null
                || extendProperty.GreenProperty == null
                || extendProperty.BlueProperty == null)
                return;

            // NumericUpDown values are decimals cast to byte. The designer maxima keep them small:
            // 3 here, 31 for compensation strength, 3 for pre-drive time, and 1 for elimination
            // length and output response.
            extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)numericUpDown_RLowAshEnhanceUniformity.Value;
            extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)numericUpDown_GLowAshEnhanceUniformity.Value;
            extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)numericUpDown_BLowAshEnhanceUniformity.Value;

            // Combo settings store SelectedIndex, so the item order built in InitialComboxItems
            // defines the stored value.
            extendProperty.RedProperty.LineBlankStrength = (byte)comboBox_RLineBlankStrength.SelectedIndex;
            extendProperty.GreenProperty.LineBlankStrength = (byte)comboBox_GLineBlankStrength.SelectedIndex;
            extendProperty.BlueProperty.LineBlankStrength = (byte)comboBox_BLineBlankStrength.SelectedIndex;

            extendProperty.RedProperty.LineBlankEnhanceModeEn = checkBoxn_RUnderGhost.Checked;
            extendProperty.GreenProperty.LineBlankEnhanceModeEn = checkBoxn_GUnderGhost.Checked;
            extendProperty.BlueProperty.LineBlankEnhanceModeEn = checkBoxn_BUnderGhost.Checked;

            extendProperty.RedProperty.CouplingOptimizationEn = checkBox_REnableCouplingEnhan.Checked;
            extendProperty.GreenProperty.CouplingOptimizationEn = checkBox_GEnableCouplingEnhan.Checked;
            extendProperty.BlueProperty.CouplingOptimizationEn = checkBox_BEnableCouplingEnhan.Checked;

            extendProperty.RedProperty.PerDriverEnable = checkBox_RRefreshUp.Checked;
            extendProperty.GreenProperty.PerDriverEnable = checkBox_GRefreshUp.Checked;
            extendProperty.BlueProperty.PerDriverEnable = checkBox_BRefreshUp.Checked;

            extendProperty.RedProperty.OpenProtectEnable = checkBox_RLowAshYaxisEn.Checked;
            extendProperty.GreenProperty.OpenProtectEnable = checkBox_GLowAshYaxisEn.Checked;
            extendProperty.BlueProperty.OpenProtectEnable = checkBox_BLowAshYaxisEn.Checked;

            extendProperty.RedProperty.CouplingStrengthAdjust = (byte)comboBox_RCouplingStrengthAdjust.SelectedIndex;
            extendProperty.GreenProperty.CouplingStrengthAdjust = (byte)comboBox_GCouplingStrengthAdjust.SelectedIndex;
            extendProperty.BlueProperty.CouplingStrengthAdjust = (byte)comboBox_BCouplingStrengthAdjust.SelectedIndex;

            extendProperty.RedProperty.OpenTestPointAdjust = (byte)comboBox_ROpenTestPointAdjust.SelectedIndex;
            extendProperty.GreenProperty.OpenTestPointAdjust = (byte)comboBox_GOpenTestPointAdjust.SelectedIndex;
            extendProperty.BlueProperty.OpenTestPointAdjust = (byte)comboBox_BOpenTestPointAdjust.SelectedIndex;

            extendProperty.RedProperty.LowGrayCompsentionTimeSettingMode = (byte)comboBox_RLowGrayCompsentionTimeSettingMode.SelectedIndex;
            extendProperty.GreenProperty.LowGrayCompsentionTimeSettingMode = (byte)comboBox_GLowGrayCompsentionTimeSettingMode.SelectedIndex;
            extendProperty.BlueProperty.LowGrayCompsentionTimeSettingMode = (byte)comboBox_BLowGrayCompsentionTimeSettingMode.SelectedIndex;

            extendProperty.RedProperty.CouplingRangeAdjust = (byte)comboBox_RCouplingRangeAdjust.SelectedIndex;
            extendProperty.GreenProperty.CouplingRangeAdjust = (byte)comboBox_GCouplingRangeAdjust.SelectedIndex;
            extendProperty.BlueProperty.CouplingRangeAdjust = (byte)comboBox_BCouplingRangeAdjust.SelectedIndex;

            extendProperty.RedProperty.ScanMode = (byte)comboBox_RScanMode.SelectedIndex;
            extendProperty.GreenProperty.ScanMode = (byte)comboBox_GScanMode.SelectedIndex;
            extendProperty.BlueProperty.ScanMode = (byte)comboBox_BScanMode.SelectedIndex;

            extendProperty.RedProperty.OpenDynamicTestEnable = checkBox_RFirstSweepEliminationMedium.Checked;
            extendProperty.GreenProperty.OpenDynamicTestEnable = checkBox_GFirstSweepEliminationMedium.Checked;
            extendProperty.BlueProperty.OpenDynamicTestEnable = checkBox_BFirstSweepEliminationMedium.Checked;

            extendProperty.RedProperty.CurrentCompsentionEnable = checkBox_RLowCompsention.Checked;
            extendProperty.GreenProperty.CurrentCompsentionEnable = checkBox_GLowCompsention.Checked;
            extendProperty.BlueProperty.CurrentCompsentionEnable = checkBox_BLowCompsention.Checked;

            extendProperty.RedProperty.DynamicEnergySavingEn = checkBox_RChannelPowerSavingModeEn.Checked;
            extendProperty.GreenProperty.DynamicEnergySavingEn = checkBox_GChannelPowerSavingModeEn.Checked;
            extendProperty.BlueProperty.DynamicEnergySavingEn = checkBox_BChannelPowerSavingModeEn.Checked;

            extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)numericUpDown_RLowGrayCompsentionStrength.Value;
            extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)numericUpDown_GLowGrayCompsentionStrength.Value;
            extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)numericUpDown_BLowGrayCompsentionStrength.Value;
            extendProperty.RedProperty.LineEliminationLength = (byte)numericUpDown_RLineEliminationLength.Value;
            extendProperty.GreenProperty.LineEliminationLength = (byte)numericUpDown_GLineEliminationLength.Value;
            extendProperty.BlueProperty.LineEliminationLength = (byte)numericUpDown_BLineEliminationLength.Value;

            extendProperty.RedProperty.CurrentGear = (byte)comboBox_RCurrentGear.SelectedIndex;
            extendProperty.GreenProperty.CurrentGear = (byte)comboBox_GCurrentGear.SelectedIndex;
            extendProperty.BlueProperty.CurrentGear = (byte)comboBox_BCurrentGear.SelectedIndex;

            extendProperty.RedProperty.PerDriverTimeSetting = (byte)numericUpDown_RPerDriverTimeSetting.Value;
            extendProperty.GreenProperty.PerDriverTimeSetting = (byte)numericUpDown_GPerDriverTimeSetting.Value;
            extendProperty.BlueProperty.PerDriverTimeSetting = (byte)numericUpDown_BPerDriverTimeSetting.Value;

            extendProperty.RedProperty.OutputResponse = (byte)numericUpDown_OutputResponseR.Value;
            extendProperty.GreenProperty.OutputResponse = (byte)numericUpDown_OutputResponseg.Value;
            extendProperty.BlueProperty.OutputResponse = (byte)numericUpDown_OutputResponseB.Value;

            extendProperty.RedProperty.LowGrayGoodLevel = (byte)comboBox_RCurrentCompsentionGear.SelectedIndex;
            extendProperty.GreenProperty.LowGrayGoodLevel = (byte)comboBox_GCurrentCompsentionGear.SelectedIndex;
            extendProperty.BlueProperty.LowGrayGoodLevel = (byte)comboBox_BCurrentCompsentionGear.SelectedIndex;

            // SetWeakup is read from the comboBox_*OutputResponse lists, while OutputResponse
            // itself comes from the numeric boxes above.
            extendProperty.RedProperty.SetWeakup = (byte)comboBox_ROutputResponse.SelectedIndex;
            extendProperty.GreenProperty.SetWeakup = (byte)comboBox_GOutputResponse.SelectedIndex;
            extendProperty.BlueProperty.SetWeakup = (byte)comboBox_BOutputResponse.SelectedIndex;

            extendProperty.RedProperty.PerDriverMode = (byte)comboBox_RPerDriverMode.SelectedIndex;
            extendProperty.GreenProperty.PerDriverMode = (byte)comboBox_GPerDriverMode.SelectedIndex;
            extendProperty.BlueProperty.PerDriverMode = (byte) comboBox_BPerDriverMode.SelectedIndex;

            extendProperty.RedProperty.OpentestThresholdValue = (byte)comboBox_ROpentestThresholdValue.SelectedIndex;
            extendProperty.GreenProperty.OpentestThresholdValue = (byte)comboBox_GOpentestThresholdValue.SelectedIndex;
            extendProperty.BlueProperty.OpentestThresholdValue = (byte)comboBox_BOpentestThresholdValue.SelectedIndex;

            extendProperty.RedProperty.ConstantCurrentInflectionPoint = (byte)comboBox_RConstantCurrentInflectionPoint.SelectedIndex;
            extendProperty.GreenProperty.ConstantCurrentInflectionPoint = (byte)comboBox_GConstantCurrentInflectionPoint.SelectedIndex;
            extendProperty.BlueProperty.ConstantCurrentInflectionPoint = (byte)comboBox_BConstantCurrentInflectionPoint.SelectedIndex;

            // The gain control returns ints through out parameters, which are copied into the
            // three gain properties.
            uC_ChipCurrentGain1.GetCurrentGain(out red, out green, out blue);
            extendProperty.RedGain = red;
            extendProperty.GreenGain = green;
            extendProperty.BlueGain = blue;
        }
        /// <summary>
        /// 扩展属性值赋值
        /// </summary>
        private void GetAdvancedFromUI(ChipCFD435ARGBVExtendProperty extendProperty)
        {
            // Returns without parsing when any colour sub-property is missing, leaving the copy as
            // it was.
            if (extendProperty == null
                || extendProperty.RedProperty == null
                || extendProperty.GreenProperty == null
                || extendProperty.BlueProperty == null)
                return;

            byte[] firstByteArray = uC_ChipExtendReg_1.GetRegValue();
            byte[] secondByteArray = uC_ChipExtendReg_2.GetRegValue();
            byte[] thirdByteArray = uC_ChipExtendReg_3.GetRegValue();
            byte[] fourthByteArray = uC_ChipExtendReg_4.GetRegValue();

            // The first group is rebuilt in an 8-byte buffer. A shorter array from the grid is
            // zero-padded at the end; a longer one makes Array.Copy throw ArgumentException.
            byte[] newFirstByteArray = new byte[8];
            Array.Copy(firstByteArray, newFirstByteArray, firstByteArray.Length);
            // Byte 6 is forced to 0x01 only while the register panel is visible, as during
            // SaveDataParam in advanced mode. During a switch to ordinary mode the panel is
            // already hidden, so the typed byte is kept.
            if (panel_Expert.Visible == true)
            {
                newFirstByteArray[6] = 0x01;
            }
            extendProperty.FromFirstGroupBytes(newFirstByteArray);
            // Groups two to four are parsed exactly as their grids return them, with no length
            // adjustment.
            extendProperty.FromSecondGroupBytes(secondByteArray);
            extendProperty.FromThirdGroupBytes(thirdByteArray);
            extendProperty.FromFourthGroupBytes(fourthByteArray);
        }
        #endregion

        /// <summary>
        /// Toggles the stored mode, then applies it. _isClick makes EnabledControl carry values
        /// from the view being left into the other one.
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            _isClick = true;
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode,false);
        }

        /// <summary>
        /// Sends whatever is on screen; SendExtendData saves to the scan board before encoding.
        /// </summary>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendExtendData();
        }

        #region 发送扩展数据
        /// <summary>
        /// Saves, encodes the copy into four groups, and queues four write requests in group order.
        /// Each request is broadcast to every sender, port and scan board address on
        /// SelectedPortName. Nothing is awaited here; each result arrives in
        /// CompleteRequestSendExtendData with its tag.
        /// </summary>
        private void SendExtendData()
        {
            SaveDataParam();
            byte[] firstByteArray = null;
            byte[] secondByteArray = null;
            byte[] thirdByteArray = null;
            byte[] fourthByteArray = null;


            firstByteArray = _extendProperty.GetFirstGroupBytes();
            secondByteArray = _extendProperty.GetSecondGroupBytes();
            thirdByteArray = _extendProperty.GetThirdGroupBytes();
            fourthByteArray = _extendProperty.GetFourthGroupBytes();

            // The tag string is how the completion handler tells requests apart; only the fourth
            // group's tag can raise the success message.
            PackageRequestWriteData requestData =  TGProtocolParser.WriteFirstGroupRegistorGain(SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false,
                    firstByteArray, null, CompleteRequestSendExtendData);
            // The return value is not checked, so a request that cannot be queued produces no
            // message.
            ServerProxy.SendRequestWriteData(requestData);

            requestData = TGProtocolParser.WriteSecondGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                   SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                   CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3_1", false,
                   secondByteArray, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(requestData);

            requestData = TGProtocolParser.WriteThirdGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3_1", false,
                                thirdByteArray, null, CompleteRequestSendExtendData);
            ServerProxy.SendRequestWriteData(requestData);

            requestData = TGProtocolParser.WriteFourthGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite4", false,
                fourthByteArray, null, CompleteRequestSendExtendData);
            // Queued last; its success alone produces the success box.
            ServerProxy.SendRequestWriteData(requestData);
        }

        /// <summary>
        /// Completions can arrive on a worker thread. When InvokeRequired is true, the handler
        /// re-enters itself on the UI thread through Invoke before showing any message box.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                string str = string.Empty;
                // A request counts as successful only when all three hold: ack code 0, comm result
                // Finish and pack result ok.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Finish
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // Successful groups one to three stay silent, so a fully successful send shows
                    // one box.
                    if (e.Request.Tag == "SetConfigRegisterWrite4")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out str))
                        {
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, str, string.Empty,
                                                        MessageBoxButtons.OK, MessageBoxIconType.Information); 
                    }
                  
                }
                else
                {
                    // Every failed request shows its own error box, so one send can raise up to
                    // four.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out str))
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, str, string.Empty,
                                                    MessageBoxButtons.OK, MessageBoxIconType.Error); 
                }
            }
            else
            {
                // Invoke blocks the calling thread until the UI thread has run the handler with
                // the same sender and arguments.
                CompletePackageRequestEventHandler _CompleteEvent = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                base.Invoke(_CompleteEvent, new object[] { sender, e });
            }
        }
        #endregion

        /// <summary>
        /// Resets the copy's registers to chip defaults, stamps the scan-board fields again, and
        /// refreshes only the visible view. panel_Expert.Visible decides the mode here. Nothing
        /// reaches the board until a save or send.
        /// </summary>
        private void crystalButton_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            _extendProperty.SetChipRegisterDefaultValue();
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.SubField = (byte)_scanBdProp.SubFields;
            _extendProperty.GrayDepth = _scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            // The visible panel also sets IsAdvancedMode, so a later SaveDataParam reads from the
            // same view that was just refreshed.
            if (panel_Expert.Visible == true)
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
        /// <summary>
        /// Writes data to one address and blocks the calling thread until the reply callback
        /// signals or 5000 ms pass. Returns false when the request cannot be queued or the wait
        /// times out; otherwise it returns the flag set by the callback.
        /// </summary>
        private bool SendSynchronizeCmd(uint address, byte[] data)
        {
            bool isSuccess = false;

            AutoResetEvent eventRespon = new AutoResetEvent(false);
            // The 32-bit address is split into its high and low 16 bits; for example, 0x02000168
            // gives 0x0200 and 0x0168. The byte count is data.Length.
            PackageRequestWriteData requestData = new PackageRequestWriteData(SelectedPortName, 0xFE,
                              SystemAddress.SENDER_BROADCAST_ADDRESS, 1, SystemAddress.PORT_BROADCAST_ADDRESS,
                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS, (ushort)(address >> 16), (ushort)address, 0x00,
                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, null, false, data, data.Length,
                              null, (sender, obj) =>
                              {
                                  isSuccess = false;
                                  // isSuccess becomes true when any one of the three result checks
                                  // passes.
                                  if ((obj.Request.AckCode == 0) || (obj.Request.CommResult == Nova.IO.Port.CommResults.Finish)
                                  || (obj.Request.PackResult == PackageResults.ok))
                                  {
                                      isSuccess = true;
                                  }

                                  // Set comes after isSuccess is written, so the waiting thread
                                  // reads the callback's result.
                                  eventRespon.Set();
                              });

            if (ServerProxy.SendRequestWriteData(requestData) == false)
            {
                return false;
            }

            // The wait runs on the caller's thread, which is the UI thread when called from the
            // checkbox click.
            if (eventRespon.WaitOne(5000) == false)
            {
                return false;
            }
            else
            {
                return isSuccess;
            }
        }
        /// <summary>
        /// Click fires after the checkbox has toggled. Checked sends 0x55 and unchecked sends 0x00
        /// to 0x02000168. The bool result is discarded, and the UI thread can block for up to 5 s.
        /// </summary>
        private void checkBox1_Click_1(object sender, EventArgs e)
        {
            if (checkBox_OpenTestToZero.Checked == true)
                SendSynchronizeCmd(0x02000168, new byte[] { 0x55 });
            else
                SendSynchronizeCmd(0x02000168, new byte[] { 0x00 });
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// No code in this control assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer dispose pattern: components are released only on an explicit dispose, then the
        /// base control disposes its children.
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
        /// Builds the layout. panel_Expert (four register grids) and panel_Normal (per-colour rows)
        /// overlap at the top left, the gain control sits below panel_Normal, and the three buttons
        /// run along the bottom. Combo boxes use DropDownList, so only listed items can be chosen.
        /// panel_Normal auto-scrolls because its rows reach about y=784 while the panel is 475
        /// tall.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendReg_4 = new UC_ChipExtendReg();
            this.uC_ChipExtendReg_1 = new UC_ChipExtendReg();
            this.uC_ChipExtendReg_2 = new UC_ChipExtendReg();
            this.uC_ChipExtendReg_3 = new UC_ChipExtendReg();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain1 = new UC_ChipCurrentGain();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_OutputResponseB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OutputResponseg = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OutputResponseR = new System.Windows.Forms.NumericUpDown();
            this.label_OutputResponse = new System.Windows.Forms.Label();
            this.checkBox_OpenTestToZero = new System.Windows.Forms.CheckBox();
            this.comboBox_BCurrentCompsentionGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentCompsentionGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentCompsentionGear = new System.Windows.Forms.ComboBox();
            this.comboBox_BLineBlankStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_GLineBlankStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_RLineBlankStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.label_hang = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_BOpentestThresholdValue = new System.Windows.Forms.ComboBox();
            this.comboBox_GOpentestThresholdValue = new System.Windows.Forms.ComboBox();
            this.comboBox_ROpentestThresholdValue = new System.Windows.Forms.ComboBox();
            this.label_OpentestThresholdValue = new System.Windows.Forms.Label();
            this.comboBox_BPerDriverMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GPerDriverMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RPerDriverMode = new System.Windows.Forms.ComboBox();
            this.label_PreDriverMode = new System.Windows.Forms.Label();
            this.comboBox_BOutputResponse = new System.Windows.Forms.ComboBox();
            this.comboBox_GOutputResponse = new System.Windows.Forms.ComboBox();
            this.comboBox_ROutputResponse = new System.Windows.Forms.ComboBox();
            this.label_WakeUpSet = new System.Windows.Forms.Label();
            this.label_LowGrayGood = new System.Windows.Forms.Label();
            this.numericUpDown_BPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.label_PerDriverTimeSetting = new System.Windows.Forms.Label();
            this.numericUpDown_BLineEliminationLength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLineEliminationLength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLineEliminationLength = new System.Windows.Forms.NumericUpDown();
            this.label_LineEliminationLength = new System.Windows.Forms.Label();
            this.label_ConstantCurrentInflectionPoint = new System.Windows.Forms.Label();
            this.checkBox_BChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySavingEn = new System.Windows.Forms.Label();
            this.checkBox_BLowCompsention = new System.Windows.Forms.CheckBox();
            this.checkBox_GLowCompsention = new System.Windows.Forms.CheckBox();
            this.checkBox_RLowCompsention = new System.Windows.Forms.CheckBox();
            this.label_Optimizedlowashdisplay = new System.Windows.Forms.Label();
            this.checkBox_BFirstSweepEliminationMedium = new System.Windows.Forms.CheckBox();
            this.checkBox_GFirstSweepEliminationMedium = new System.Windows.Forms.CheckBox();
            this.checkBox_RFirstSweepEliminationMedium = new System.Windows.Forms.CheckBox();
            this.label_OpenDynamicTestEnable = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentGear = new System.Windows.Forms.Label();
            this.comboBox_BScanMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GScanMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RScanMode = new System.Windows.Forms.ComboBox();
            this.label_ScanMode = new System.Windows.Forms.Label();
            this.checkBox_BLowAshYaxisEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GLowAshYaxisEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RLowAshYaxisEn = new System.Windows.Forms.CheckBox();
            this.label_OpenProtectEnable = new System.Windows.Forms.Label();
            this.checkBox_BRefreshUp = new System.Windows.Forms.CheckBox();
            this.checkBox_GRefreshUp = new System.Windows.Forms.CheckBox();
            this.checkBox_RRefreshUp = new System.Windows.Forms.CheckBox();
            this.label_PerDriverEnable = new System.Windows.Forms.Label();
            this.comboBox_BCouplingRangeAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_GCouplingRangeAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_RCouplingRangeAdjust = new System.Windows.Forms.ComboBox();
            this.label_CouplingRangeAdjust = new System.Windows.Forms.Label();
            this.comboBox_BLowGrayCompsentionTimeSettingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GLowGrayCompsentionTimeSettingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RLowGrayCompsentionTimeSettingMode = new System.Windows.Forms.ComboBox();
            this.label_LowGrayCompsentionTimeSettingMode = new System.Windows.Forms.Label();
            this.checkBox_BEnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.checkBox_REnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationEn = new System.Windows.Forms.Label();
            this.comboBox_BOpenTestPointAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_GOpenTestPointAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_ROpenTestPointAdjust = new System.Windows.Forms.ComboBox();
            this.label_OpenTestPointAdjust = new System.Windows.Forms.Label();
            this.comboBox_BCouplingStrengthAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_GCouplingStrengthAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_RCouplingStrengthAdjust = new System.Windows.Forms.ComboBox();
            this.label_CouplingStrengthAdjust = new System.Windows.Forms.Label();
            this.checkBoxn_BUnderGhost = new System.Windows.Forms.CheckBox();
            this.checkBoxn_GUnderGhost = new System.Windows.Forms.CheckBox();
            this.checkBoxn_RUnderGhost = new System.Windows.Forms.CheckBox();
            this.label_LineBlankEnhanceModeEn = new System.Windows.Forms.Label();
            this.label_LineBlankStrength = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OutputResponseB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OutputResponseg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OutputResponseR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineEliminationLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineEliminationLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineEliminationLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.uC_ChipExtendReg_4);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendReg_1);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendReg_2);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendReg_3);
            this.panel_Expert.Location = new System.Drawing.Point(14, 11);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(706, 635);
            this.panel_Expert.TabIndex = 203;
            // 
            // uC_ChipExtendReg_4
            // 
            this.uC_ChipExtendReg_4.Location = new System.Drawing.Point(345, 298);
            this.uC_ChipExtendReg_4.Name = "uC_ChipExtendReg_4";
            this.uC_ChipExtendReg_4.RegName = "第四组寄存器";
            this.uC_ChipExtendReg_4.Size = new System.Drawing.Size(314, 280);
            this.uC_ChipExtendReg_4.TabIndex = 3;
            // 
            // uC_ChipExtendReg_1
            // 
            this.uC_ChipExtendReg_1.Location = new System.Drawing.Point(26, 11);
            this.uC_ChipExtendReg_1.Name = "uC_ChipExtendReg_1";
            this.uC_ChipExtendReg_1.RegName = "第一组寄存器";
            this.uC_ChipExtendReg_1.Size = new System.Drawing.Size(291, 265);
            this.uC_ChipExtendReg_1.TabIndex = 0;
            // 
            // uC_ChipExtendReg_2
            // 
            this.uC_ChipExtendReg_2.Location = new System.Drawing.Point(345, 12);
            this.uC_ChipExtendReg_2.Name = "uC_ChipExtendReg_2";
            this.uC_ChipExtendReg_2.RegName = "第二组寄存器";
            this.uC_ChipExtendReg_2.Size = new System.Drawing.Size(314, 264);
            this.uC_ChipExtendReg_2.TabIndex = 1;
            // 
            // uC_ChipExtendReg_3
            // 
            this.uC_ChipExtendReg_3.Location = new System.Drawing.Point(26, 298);
            this.uC_ChipExtendReg_3.Name = "uC_ChipExtendReg_3";
            this.uC_ChipExtendReg_3.RegName = "第三组寄存器";
            this.uC_ChipExtendReg_3.Size = new System.Drawing.Size(291, 280);
            this.uC_ChipExtendReg_3.TabIndex = 2;
            // 
            // crystalButton_Advance
            // 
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(14, 652);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(91, 28);
            this.crystalButton_Advance.TabIndex = 206;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_Send
            // 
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
            this.crystalButton_Send.Location = new System.Drawing.Point(617, 652);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(86, 28);
            this.crystalButton_Send.TabIndex = 207;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // crystalButton_setDefineValue
            // 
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
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(481, 652);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(119, 28);
            this.crystalButton_setDefineValue.TabIndex = 208;
            this.crystalButton_setDefineValue.Text = "恢复寄存器默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_SetDefaultVaule_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(14, 494);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(695, 152);
            this.uC_ChipCurrentGain1.TabIndex = 205;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_OutputResponseB);
            this.panel_Normal.Controls.Add(this.numericUpDown_OutputResponseg);
            this.panel_Normal.Controls.Add(this.numericUpDown_OutputResponseR);
            this.panel_Normal.Controls.Add(this.label_OutputResponse);
            this.panel_Normal.Controls.Add(this.checkBox_OpenTestToZero);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentCompsentionGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentCompsentionGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentCompsentionGear);
            this.panel_Normal.Controls.Add(this.comboBox_BLineBlankStrength);
            this.panel_Normal.Controls.Add(this.comboBox_GLineBlankStrength);
            this.panel_Normal.Controls.Add(this.comboBox_RLineBlankStrength);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label_hang);
            this.panel_Normal.Controls.Add(this.label10);
            this.panel_Normal.Controls.Add(this.label9);
            this.panel_Normal.Controls.Add(this.label7);
            this.panel_Normal.Controls.Add(this.label4);
            this.panel_Normal.Controls.Add(this.comboBox_BOpentestThresholdValue);
            this.panel_Normal.Controls.Add(this.comboBox_GOpentestThresholdValue);
            this.panel_Normal.Controls.Add(this.comboBox_ROpentestThresholdValue);
            this.panel_Normal.Controls.Add(this.label_OpentestThresholdValue);
            this.panel_Normal.Controls.Add(this.comboBox_BPerDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_GPerDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_RPerDriverMode);
            this.panel_Normal.Controls.Add(this.label_PreDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_BOutputResponse);
            this.panel_Normal.Controls.Add(this.comboBox_GOutputResponse);
            this.panel_Normal.Controls.Add(this.comboBox_ROutputResponse);
            this.panel_Normal.Controls.Add(this.label_WakeUpSet);
            this.panel_Normal.Controls.Add(this.label_LowGrayGood);
            this.panel_Normal.Controls.Add(this.numericUpDown_BPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_GPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_RPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.label_PerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLineEliminationLength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLineEliminationLength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLineEliminationLength);
            this.panel_Normal.Controls.Add(this.label_LineEliminationLength);
            this.panel_Normal.Controls.Add(this.label_ConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.checkBox_BChannelPowerSavingModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_GChannelPowerSavingModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_RChannelPowerSavingModeEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_BLowCompsention);
            this.panel_Normal.Controls.Add(this.checkBox_GLowCompsention);
            this.panel_Normal.Controls.Add(this.checkBox_RLowCompsention);
            this.panel_Normal.Controls.Add(this.label_Optimizedlowashdisplay);
            this.panel_Normal.Controls.Add(this.checkBox_BFirstSweepEliminationMedium);
            this.panel_Normal.Controls.Add(this.checkBox_GFirstSweepEliminationMedium);
            this.panel_Normal.Controls.Add(this.checkBox_RFirstSweepEliminationMedium);
            this.panel_Normal.Controls.Add(this.label_OpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_BScanMode);
            this.panel_Normal.Controls.Add(this.comboBox_GScanMode);
            this.panel_Normal.Controls.Add(this.comboBox_RScanMode);
            this.panel_Normal.Controls.Add(this.label_ScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_BLowAshYaxisEn);
            this.panel_Normal.Controls.Add(this.checkBox_GLowAshYaxisEn);
            this.panel_Normal.Controls.Add(this.checkBox_RLowAshYaxisEn);
            this.panel_Normal.Controls.Add(this.label_OpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BRefreshUp);
            this.panel_Normal.Controls.Add(this.checkBox_GRefreshUp);
            this.panel_Normal.Controls.Add(this.checkBox_RRefreshUp);
            this.panel_Normal.Controls.Add(this.label_PerDriverEnable);
            this.panel_Normal.Controls.Add(this.comboBox_BCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_RCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.label_CouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_BLowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.comboBox_GLowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.comboBox_RLowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.checkBox_BEnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.checkBox_GEnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.checkBox_REnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.comboBox_BOpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GOpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_ROpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.label_OpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_BCouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GCouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_RCouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.label_CouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.checkBoxn_BUnderGhost);
            this.panel_Normal.Controls.Add(this.checkBoxn_GUnderGhost);
            this.panel_Normal.Controls.Add(this.checkBoxn_RUnderGhost);
            this.panel_Normal.Controls.Add(this.label_LineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.label_LineBlankStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_BlueReg);
            this.panel_Normal.Controls.Add(this.label_GreenReg);
            this.panel_Normal.Controls.Add(this.label_RedReg);
            this.panel_Normal.Location = new System.Drawing.Point(14, 13);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(706, 475);
            this.panel_Normal.TabIndex = 205;
            // 
            // numericUpDown_OutputResponseB
            // 
            this.numericUpDown_OutputResponseB.Location = new System.Drawing.Point(504, 761);
            this.numericUpDown_OutputResponseB.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_OutputResponseB.Name = "numericUpDown_OutputResponseB";
            this.numericUpDown_OutputResponseB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_OutputResponseB.TabIndex = 465;
            this.numericUpDown_OutputResponseB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_OutputResponseg
            // 
            this.numericUpDown_OutputResponseg.Location = new System.Drawing.Point(336, 761);
            this.numericUpDown_OutputResponseg.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_OutputResponseg.Name = "numericUpDown_OutputResponseg";
            this.numericUpDown_OutputResponseg.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_OutputResponseg.TabIndex = 464;
            this.numericUpDown_OutputResponseg.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_OutputResponseR
            // 
            this.numericUpDown_OutputResponseR.Location = new System.Drawing.Point(185, 761);
            this.numericUpDown_OutputResponseR.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_OutputResponseR.Name = "numericUpDown_OutputResponseR";
            this.numericUpDown_OutputResponseR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_OutputResponseR.TabIndex = 463;
            this.numericUpDown_OutputResponseR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_OutputResponse
            // 
            this.label_OutputResponse.AutoEllipsis = true;
            this.label_OutputResponse.Location = new System.Drawing.Point(15, 758);
            this.label_OutputResponse.Name = "label_OutputResponse";
            this.label_OutputResponse.Size = new System.Drawing.Size(127, 23);
            this.label_OutputResponse.TabIndex = 462;
            this.label_OutputResponse.Text = "输出响应:";
            this.label_OutputResponse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_OpenTestToZero
            // 
            this.checkBox_OpenTestToZero.AutoEllipsis = true;
            this.checkBox_OpenTestToZero.Location = new System.Drawing.Point(15, 784);
            this.checkBox_OpenTestToZero.Name = "checkBox_OpenTestToZero";
            this.checkBox_OpenTestToZero.Size = new System.Drawing.Size(168, 23);
            this.checkBox_OpenTestToZero.TabIndex = 461;
            this.checkBox_OpenTestToZero.Text = "开路检测清零";
            this.checkBox_OpenTestToZero.UseVisualStyleBackColor = true;
            this.checkBox_OpenTestToZero.Click += new System.EventHandler(this.checkBox1_Click_1);
            // 
            // comboBox_BCurrentCompsentionGear
            // 
            this.comboBox_BCurrentCompsentionGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentCompsentionGear.FormattingEnabled = true;
            this.comboBox_BCurrentCompsentionGear.Location = new System.Drawing.Point(504, 630);
            this.comboBox_BCurrentCompsentionGear.Name = "comboBox_BCurrentCompsentionGear";
            this.comboBox_BCurrentCompsentionGear.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BCurrentCompsentionGear.TabIndex = 460;
            // 
            // comboBox_GCurrentCompsentionGear
            // 
            this.comboBox_GCurrentCompsentionGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentCompsentionGear.FormattingEnabled = true;
            this.comboBox_GCurrentCompsentionGear.Location = new System.Drawing.Point(336, 632);
            this.comboBox_GCurrentCompsentionGear.Name = "comboBox_GCurrentCompsentionGear";
            this.comboBox_GCurrentCompsentionGear.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GCurrentCompsentionGear.TabIndex = 459;
            // 
            // comboBox_RCurrentCompsentionGear
            // 
            this.comboBox_RCurrentCompsentionGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentCompsentionGear.FormattingEnabled = true;
            this.comboBox_RCurrentCompsentionGear.Location = new System.Drawing.Point(185, 633);
            this.comboBox_RCurrentCompsentionGear.Name = "comboBox_RCurrentCompsentionGear";
            this.comboBox_RCurrentCompsentionGear.Size = new System.Drawing.Size(73, 20);
            this.comboBox_RCurrentCompsentionGear.TabIndex = 458;
            // 
            // comboBox_BLineBlankStrength
            // 
            this.comboBox_BLineBlankStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLineBlankStrength.FormattingEnabled = true;
            this.comboBox_BLineBlankStrength.Location = new System.Drawing.Point(502, 85);
            this.comboBox_BLineBlankStrength.Name = "comboBox_BLineBlankStrength";
            this.comboBox_BLineBlankStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLineBlankStrength.TabIndex = 457;
            // 
            // comboBox_GLineBlankStrength
            // 
            this.comboBox_GLineBlankStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLineBlankStrength.FormattingEnabled = true;
            this.comboBox_GLineBlankStrength.Location = new System.Drawing.Point(337, 86);
            this.comboBox_GLineBlankStrength.Name = "comboBox_GLineBlankStrength";
            this.comboBox_GLineBlankStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLineBlankStrength.TabIndex = 456;
            // 
            // comboBox_RLineBlankStrength
            // 
            this.comboBox_RLineBlankStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLineBlankStrength.FormattingEnabled = true;
            this.comboBox_RLineBlankStrength.Location = new System.Drawing.Point(185, 86);
            this.comboBox_RLineBlankStrength.Name = "comboBox_RLineBlankStrength";
            this.comboBox_RLineBlankStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLineBlankStrength.TabIndex = 455;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(504, 534);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 454;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(336, 534);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 453;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(185, 533);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 452;
            // 
            // label_hang
            // 
            this.label_hang.AutoSize = true;
            this.label_hang.Location = new System.Drawing.Point(580, 636);
            this.label_hang.Name = "label_hang";
            this.label_hang.Size = new System.Drawing.Size(17, 12);
            this.label_hang.TabIndex = 451;
            this.label_hang.Text = "行";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(580, 603);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 450;
            this.label10.Text = "（0~3）";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(580, 573);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 449;
            this.label9.Text = "（0~1）";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(578, 423);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 447;
            this.label7.Text = "（0~31）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(578, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 445;
            this.label4.Text = "（0~3）";
            // 
            // comboBox_BOpentestThresholdValue
            // 
            this.comboBox_BOpentestThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpentestThresholdValue.FormattingEnabled = true;
            this.comboBox_BOpentestThresholdValue.Location = new System.Drawing.Point(504, 730);
            this.comboBox_BOpentestThresholdValue.Name = "comboBox_BOpentestThresholdValue";
            this.comboBox_BOpentestThresholdValue.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BOpentestThresholdValue.TabIndex = 444;
            // 
            // comboBox_GOpentestThresholdValue
            // 
            this.comboBox_GOpentestThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpentestThresholdValue.FormattingEnabled = true;
            this.comboBox_GOpentestThresholdValue.Location = new System.Drawing.Point(336, 731);
            this.comboBox_GOpentestThresholdValue.Name = "comboBox_GOpentestThresholdValue";
            this.comboBox_GOpentestThresholdValue.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GOpentestThresholdValue.TabIndex = 443;
            // 
            // comboBox_ROpentestThresholdValue
            // 
            this.comboBox_ROpentestThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpentestThresholdValue.FormattingEnabled = true;
            this.comboBox_ROpentestThresholdValue.Location = new System.Drawing.Point(185, 731);
            this.comboBox_ROpentestThresholdValue.Name = "comboBox_ROpentestThresholdValue";
            this.comboBox_ROpentestThresholdValue.Size = new System.Drawing.Size(73, 20);
            this.comboBox_ROpentestThresholdValue.TabIndex = 442;
            // 
            // label_OpentestThresholdValue
            // 
            this.label_OpentestThresholdValue.AutoEllipsis = true;
            this.label_OpentestThresholdValue.Location = new System.Drawing.Point(15, 731);
            this.label_OpentestThresholdValue.Name = "label_OpentestThresholdValue";
            this.label_OpentestThresholdValue.Size = new System.Drawing.Size(127, 23);
            this.label_OpentestThresholdValue.TabIndex = 441;
            this.label_OpentestThresholdValue.Text = "开路检测阈值:";
            this.label_OpentestThresholdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BPerDriverMode
            // 
            this.comboBox_BPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BPerDriverMode.FormattingEnabled = true;
            this.comboBox_BPerDriverMode.Location = new System.Drawing.Point(504, 696);
            this.comboBox_BPerDriverMode.Name = "comboBox_BPerDriverMode";
            this.comboBox_BPerDriverMode.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BPerDriverMode.TabIndex = 440;
            // 
            // comboBox_GPerDriverMode
            // 
            this.comboBox_GPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GPerDriverMode.FormattingEnabled = true;
            this.comboBox_GPerDriverMode.Location = new System.Drawing.Point(336, 697);
            this.comboBox_GPerDriverMode.Name = "comboBox_GPerDriverMode";
            this.comboBox_GPerDriverMode.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GPerDriverMode.TabIndex = 439;
            // 
            // comboBox_RPerDriverMode
            // 
            this.comboBox_RPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RPerDriverMode.FormattingEnabled = true;
            this.comboBox_RPerDriverMode.Location = new System.Drawing.Point(185, 697);
            this.comboBox_RPerDriverMode.Name = "comboBox_RPerDriverMode";
            this.comboBox_RPerDriverMode.Size = new System.Drawing.Size(73, 20);
            this.comboBox_RPerDriverMode.TabIndex = 438;
            // 
            // label_PreDriverMode
            // 
            this.label_PreDriverMode.AutoEllipsis = true;
            this.label_PreDriverMode.Location = new System.Drawing.Point(15, 697);
            this.label_PreDriverMode.Name = "label_PreDriverMode";
            this.label_PreDriverMode.Size = new System.Drawing.Size(127, 23);
            this.label_PreDriverMode.TabIndex = 437;
            this.label_PreDriverMode.Text = "预驱动模式:";
            this.label_PreDriverMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BOutputResponse
            // 
            this.comboBox_BOutputResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOutputResponse.FormattingEnabled = true;
            this.comboBox_BOutputResponse.Location = new System.Drawing.Point(504, 664);
            this.comboBox_BOutputResponse.Name = "comboBox_BOutputResponse";
            this.comboBox_BOutputResponse.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BOutputResponse.TabIndex = 436;
            // 
            // comboBox_GOutputResponse
            // 
            this.comboBox_GOutputResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOutputResponse.FormattingEnabled = true;
            this.comboBox_GOutputResponse.Location = new System.Drawing.Point(336, 665);
            this.comboBox_GOutputResponse.Name = "comboBox_GOutputResponse";
            this.comboBox_GOutputResponse.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GOutputResponse.TabIndex = 435;
            // 
            // comboBox_ROutputResponse
            // 
            this.comboBox_ROutputResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROutputResponse.FormattingEnabled = true;
            this.comboBox_ROutputResponse.Location = new System.Drawing.Point(185, 665);
            this.comboBox_ROutputResponse.Name = "comboBox_ROutputResponse";
            this.comboBox_ROutputResponse.Size = new System.Drawing.Size(73, 20);
            this.comboBox_ROutputResponse.TabIndex = 434;
            // 
            // label_WakeUpSet
            // 
            this.label_WakeUpSet.AutoEllipsis = true;
            this.label_WakeUpSet.Location = new System.Drawing.Point(15, 663);
            this.label_WakeUpSet.Name = "label_WakeUpSet";
            this.label_WakeUpSet.Size = new System.Drawing.Size(127, 23);
            this.label_WakeUpSet.TabIndex = 433;
            this.label_WakeUpSet.Text = "唤醒设置:";
            this.label_WakeUpSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayGood
            // 
            this.label_LowGrayGood.AutoEllipsis = true;
            this.label_LowGrayGood.Location = new System.Drawing.Point(15, 630);
            this.label_LowGrayGood.Name = "label_LowGrayGood";
            this.label_LowGrayGood.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayGood.TabIndex = 429;
            this.label_LowGrayGood.Text = "低灰优化模式:";
            this.label_LowGrayGood.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BPerDriverTimeSetting
            // 
            this.numericUpDown_BPerDriverTimeSetting.Location = new System.Drawing.Point(504, 599);
            this.numericUpDown_BPerDriverTimeSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BPerDriverTimeSetting.Name = "numericUpDown_BPerDriverTimeSetting";
            this.numericUpDown_BPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BPerDriverTimeSetting.TabIndex = 428;
            this.numericUpDown_BPerDriverTimeSetting.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GPerDriverTimeSetting
            // 
            this.numericUpDown_GPerDriverTimeSetting.Location = new System.Drawing.Point(336, 601);
            this.numericUpDown_GPerDriverTimeSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GPerDriverTimeSetting.Name = "numericUpDown_GPerDriverTimeSetting";
            this.numericUpDown_GPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GPerDriverTimeSetting.TabIndex = 427;
            this.numericUpDown_GPerDriverTimeSetting.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RPerDriverTimeSetting
            // 
            this.numericUpDown_RPerDriverTimeSetting.Location = new System.Drawing.Point(185, 599);
            this.numericUpDown_RPerDriverTimeSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RPerDriverTimeSetting.Name = "numericUpDown_RPerDriverTimeSetting";
            this.numericUpDown_RPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RPerDriverTimeSetting.TabIndex = 426;
            this.numericUpDown_RPerDriverTimeSetting.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_PerDriverTimeSetting
            // 
            this.label_PerDriverTimeSetting.AutoEllipsis = true;
            this.label_PerDriverTimeSetting.Location = new System.Drawing.Point(15, 598);
            this.label_PerDriverTimeSetting.Name = "label_PerDriverTimeSetting";
            this.label_PerDriverTimeSetting.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverTimeSetting.TabIndex = 425;
            this.label_PerDriverTimeSetting.Text = "预驱动时长:";
            this.label_PerDriverTimeSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLineEliminationLength
            // 
            this.numericUpDown_BLineEliminationLength.Location = new System.Drawing.Point(504, 568);
            this.numericUpDown_BLineEliminationLength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLineEliminationLength.Name = "numericUpDown_BLineEliminationLength";
            this.numericUpDown_BLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLineEliminationLength.TabIndex = 424;
            this.numericUpDown_BLineEliminationLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLineEliminationLength
            // 
            this.numericUpDown_GLineEliminationLength.Location = new System.Drawing.Point(336, 570);
            this.numericUpDown_GLineEliminationLength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLineEliminationLength.Name = "numericUpDown_GLineEliminationLength";
            this.numericUpDown_GLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLineEliminationLength.TabIndex = 423;
            this.numericUpDown_GLineEliminationLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLineEliminationLength
            // 
            this.numericUpDown_RLineEliminationLength.Location = new System.Drawing.Point(185, 568);
            this.numericUpDown_RLineEliminationLength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLineEliminationLength.Name = "numericUpDown_RLineEliminationLength";
            this.numericUpDown_RLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLineEliminationLength.TabIndex = 422;
            this.numericUpDown_RLineEliminationLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LineEliminationLength
            // 
            this.label_LineEliminationLength.AutoEllipsis = true;
            this.label_LineEliminationLength.Location = new System.Drawing.Point(15, 567);
            this.label_LineEliminationLength.Name = "label_LineEliminationLength";
            this.label_LineEliminationLength.Size = new System.Drawing.Size(127, 23);
            this.label_LineEliminationLength.TabIndex = 421;
            this.label_LineEliminationLength.Text = "列消隐时长:";
            this.label_LineEliminationLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConstantCurrentInflectionPoint
            // 
            this.label_ConstantCurrentInflectionPoint.AutoEllipsis = true;
            this.label_ConstantCurrentInflectionPoint.Location = new System.Drawing.Point(15, 535);
            this.label_ConstantCurrentInflectionPoint.Name = "label_ConstantCurrentInflectionPoint";
            this.label_ConstantCurrentInflectionPoint.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantCurrentInflectionPoint.TabIndex = 417;
            this.label_ConstantCurrentInflectionPoint.Text = "恒流拐点:";
            this.label_ConstantCurrentInflectionPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BChannelPowerSavingModeEn
            // 
            this.checkBox_BChannelPowerSavingModeEn.AutoEllipsis = true;
            this.checkBox_BChannelPowerSavingModeEn.Location = new System.Drawing.Point(504, 504);
            this.checkBox_BChannelPowerSavingModeEn.Name = "checkBox_BChannelPowerSavingModeEn";
            this.checkBox_BChannelPowerSavingModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BChannelPowerSavingModeEn.TabIndex = 416;
            this.checkBox_BChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_BChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GChannelPowerSavingModeEn
            // 
            this.checkBox_GChannelPowerSavingModeEn.AutoEllipsis = true;
            this.checkBox_GChannelPowerSavingModeEn.Location = new System.Drawing.Point(336, 504);
            this.checkBox_GChannelPowerSavingModeEn.Name = "checkBox_GChannelPowerSavingModeEn";
            this.checkBox_GChannelPowerSavingModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GChannelPowerSavingModeEn.TabIndex = 415;
            this.checkBox_GChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_GChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RChannelPowerSavingModeEn
            // 
            this.checkBox_RChannelPowerSavingModeEn.AutoEllipsis = true;
            this.checkBox_RChannelPowerSavingModeEn.Location = new System.Drawing.Point(185, 504);
            this.checkBox_RChannelPowerSavingModeEn.Name = "checkBox_RChannelPowerSavingModeEn";
            this.checkBox_RChannelPowerSavingModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RChannelPowerSavingModeEn.TabIndex = 414;
            this.checkBox_RChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_RChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            this.label_DynamicEnergySavingEn.AutoEllipsis = true;
            this.label_DynamicEnergySavingEn.Location = new System.Drawing.Point(15, 504);
            this.label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            this.label_DynamicEnergySavingEn.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySavingEn.TabIndex = 413;
            this.label_DynamicEnergySavingEn.Text = "动态节能:";
            this.label_DynamicEnergySavingEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BLowCompsention
            // 
            this.checkBox_BLowCompsention.AutoEllipsis = true;
            this.checkBox_BLowCompsention.Location = new System.Drawing.Point(504, 476);
            this.checkBox_BLowCompsention.Name = "checkBox_BLowCompsention";
            this.checkBox_BLowCompsention.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BLowCompsention.TabIndex = 412;
            this.checkBox_BLowCompsention.Text = "开启";
            this.checkBox_BLowCompsention.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLowCompsention
            // 
            this.checkBox_GLowCompsention.AutoEllipsis = true;
            this.checkBox_GLowCompsention.Location = new System.Drawing.Point(336, 476);
            this.checkBox_GLowCompsention.Name = "checkBox_GLowCompsention";
            this.checkBox_GLowCompsention.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GLowCompsention.TabIndex = 411;
            this.checkBox_GLowCompsention.Text = "开启";
            this.checkBox_GLowCompsention.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLowCompsention
            // 
            this.checkBox_RLowCompsention.AutoEllipsis = true;
            this.checkBox_RLowCompsention.Location = new System.Drawing.Point(185, 476);
            this.checkBox_RLowCompsention.Name = "checkBox_RLowCompsention";
            this.checkBox_RLowCompsention.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RLowCompsention.TabIndex = 410;
            this.checkBox_RLowCompsention.Text = "开启";
            this.checkBox_RLowCompsention.UseVisualStyleBackColor = true;
            // 
            // label_Optimizedlowashdisplay
            // 
            this.label_Optimizedlowashdisplay.AutoEllipsis = true;
            this.label_Optimizedlowashdisplay.Location = new System.Drawing.Point(15, 476);
            this.label_Optimizedlowashdisplay.Name = "label_Optimizedlowashdisplay";
            this.label_Optimizedlowashdisplay.Size = new System.Drawing.Size(127, 23);
            this.label_Optimizedlowashdisplay.TabIndex = 409;
            this.label_Optimizedlowashdisplay.Text = "低灰显示优化:";
            this.label_Optimizedlowashdisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BFirstSweepEliminationMedium
            // 
            this.checkBox_BFirstSweepEliminationMedium.AutoEllipsis = true;
            this.checkBox_BFirstSweepEliminationMedium.Location = new System.Drawing.Point(504, 449);
            this.checkBox_BFirstSweepEliminationMedium.Name = "checkBox_BFirstSweepEliminationMedium";
            this.checkBox_BFirstSweepEliminationMedium.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BFirstSweepEliminationMedium.TabIndex = 408;
            this.checkBox_BFirstSweepEliminationMedium.Text = "开启";
            this.checkBox_BFirstSweepEliminationMedium.UseVisualStyleBackColor = true;
            // 
            // checkBox_GFirstSweepEliminationMedium
            // 
            this.checkBox_GFirstSweepEliminationMedium.AutoEllipsis = true;
            this.checkBox_GFirstSweepEliminationMedium.Location = new System.Drawing.Point(336, 449);
            this.checkBox_GFirstSweepEliminationMedium.Name = "checkBox_GFirstSweepEliminationMedium";
            this.checkBox_GFirstSweepEliminationMedium.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GFirstSweepEliminationMedium.TabIndex = 407;
            this.checkBox_GFirstSweepEliminationMedium.Text = "开启";
            this.checkBox_GFirstSweepEliminationMedium.UseVisualStyleBackColor = true;
            // 
            // checkBox_RFirstSweepEliminationMedium
            // 
            this.checkBox_RFirstSweepEliminationMedium.AutoEllipsis = true;
            this.checkBox_RFirstSweepEliminationMedium.Location = new System.Drawing.Point(185, 449);
            this.checkBox_RFirstSweepEliminationMedium.Name = "checkBox_RFirstSweepEliminationMedium";
            this.checkBox_RFirstSweepEliminationMedium.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RFirstSweepEliminationMedium.TabIndex = 406;
            this.checkBox_RFirstSweepEliminationMedium.Text = "开启";
            this.checkBox_RFirstSweepEliminationMedium.UseVisualStyleBackColor = true;
            // 
            // label_OpenDynamicTestEnable
            // 
            this.label_OpenDynamicTestEnable.AutoEllipsis = true;
            this.label_OpenDynamicTestEnable.Location = new System.Drawing.Point(15, 449);
            this.label_OpenDynamicTestEnable.Name = "label_OpenDynamicTestEnable";
            this.label_OpenDynamicTestEnable.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDynamicTestEnable.TabIndex = 405;
            this.label_OpenDynamicTestEnable.Text = "开路动态检测:";
            this.label_OpenDynamicTestEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowGrayCompsentionStrength
            // 
            this.numericUpDown_BLowGrayCompsentionStrength.Location = new System.Drawing.Point(504, 419);
            this.numericUpDown_BLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompsentionStrength.Name = "numericUpDown_BLowGrayCompsentionStrength";
            this.numericUpDown_BLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowGrayCompsentionStrength.TabIndex = 404;
            this.numericUpDown_BLowGrayCompsentionStrength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompsentionStrength
            // 
            this.numericUpDown_GLowGrayCompsentionStrength.Location = new System.Drawing.Point(336, 421);
            this.numericUpDown_GLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompsentionStrength.Name = "numericUpDown_GLowGrayCompsentionStrength";
            this.numericUpDown_GLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowGrayCompsentionStrength.TabIndex = 403;
            this.numericUpDown_GLowGrayCompsentionStrength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayCompsentionStrength
            // 
            this.numericUpDown_RLowGrayCompsentionStrength.Location = new System.Drawing.Point(185, 419);
            this.numericUpDown_RLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompsentionStrength.Name = "numericUpDown_RLowGrayCompsentionStrength";
            this.numericUpDown_RLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowGrayCompsentionStrength.TabIndex = 402;
            this.numericUpDown_RLowGrayCompsentionStrength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(15, 418);
            this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
            this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionStrength.TabIndex = 401;
            this.label_LowGrayCompsentionStrength.Text = "低灰补偿强度:";
            this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(504, 388);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCurrentGear.TabIndex = 400;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(336, 388);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCurrentGear.TabIndex = 399;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(185, 388);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCurrentGear.TabIndex = 398;
            // 
            // label_CurrentGear
            // 
            this.label_CurrentGear.AutoEllipsis = true;
            this.label_CurrentGear.Location = new System.Drawing.Point(15, 388);
            this.label_CurrentGear.Name = "label_CurrentGear";
            this.label_CurrentGear.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentGear.TabIndex = 397;
            this.label_CurrentGear.Text = "电流档位:";
            this.label_CurrentGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BScanMode
            // 
            this.comboBox_BScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BScanMode.FormattingEnabled = true;
            this.comboBox_BScanMode.Location = new System.Drawing.Point(504, 355);
            this.comboBox_BScanMode.Name = "comboBox_BScanMode";
            this.comboBox_BScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BScanMode.TabIndex = 396;
            // 
            // comboBox_GScanMode
            // 
            this.comboBox_GScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GScanMode.FormattingEnabled = true;
            this.comboBox_GScanMode.Location = new System.Drawing.Point(336, 356);
            this.comboBox_GScanMode.Name = "comboBox_GScanMode";
            this.comboBox_GScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GScanMode.TabIndex = 395;
            // 
            // comboBox_RScanMode
            // 
            this.comboBox_RScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RScanMode.FormattingEnabled = true;
            this.comboBox_RScanMode.Location = new System.Drawing.Point(185, 356);
            this.comboBox_RScanMode.Name = "comboBox_RScanMode";
            this.comboBox_RScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RScanMode.TabIndex = 394;
            // 
            // label_ScanMode
            // 
            this.label_ScanMode.AutoEllipsis = true;
            this.label_ScanMode.Location = new System.Drawing.Point(15, 354);
            this.label_ScanMode.Name = "label_ScanMode";
            this.label_ScanMode.Size = new System.Drawing.Size(127, 23);
            this.label_ScanMode.TabIndex = 393;
            this.label_ScanMode.Text = "扫描模式:";
            this.label_ScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BLowAshYaxisEn
            // 
            this.checkBox_BLowAshYaxisEn.AutoEllipsis = true;
            this.checkBox_BLowAshYaxisEn.Location = new System.Drawing.Point(504, 326);
            this.checkBox_BLowAshYaxisEn.Name = "checkBox_BLowAshYaxisEn";
            this.checkBox_BLowAshYaxisEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BLowAshYaxisEn.TabIndex = 392;
            this.checkBox_BLowAshYaxisEn.Text = "开启";
            this.checkBox_BLowAshYaxisEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLowAshYaxisEn
            // 
            this.checkBox_GLowAshYaxisEn.AutoEllipsis = true;
            this.checkBox_GLowAshYaxisEn.Location = new System.Drawing.Point(336, 326);
            this.checkBox_GLowAshYaxisEn.Name = "checkBox_GLowAshYaxisEn";
            this.checkBox_GLowAshYaxisEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GLowAshYaxisEn.TabIndex = 391;
            this.checkBox_GLowAshYaxisEn.Text = "开启";
            this.checkBox_GLowAshYaxisEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLowAshYaxisEn
            // 
            this.checkBox_RLowAshYaxisEn.AutoEllipsis = true;
            this.checkBox_RLowAshYaxisEn.Location = new System.Drawing.Point(185, 326);
            this.checkBox_RLowAshYaxisEn.Name = "checkBox_RLowAshYaxisEn";
            this.checkBox_RLowAshYaxisEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RLowAshYaxisEn.TabIndex = 390;
            this.checkBox_RLowAshYaxisEn.Text = "开启";
            this.checkBox_RLowAshYaxisEn.UseVisualStyleBackColor = true;
            // 
            // label_OpenProtectEnable
            // 
            this.label_OpenProtectEnable.AutoEllipsis = true;
            this.label_OpenProtectEnable.Location = new System.Drawing.Point(15, 326);
            this.label_OpenProtectEnable.Name = "label_OpenProtectEnable";
            this.label_OpenProtectEnable.Size = new System.Drawing.Size(127, 23);
            this.label_OpenProtectEnable.TabIndex = 389;
            this.label_OpenProtectEnable.Text = "开路保护使能:";
            this.label_OpenProtectEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BRefreshUp
            // 
            this.checkBox_BRefreshUp.AutoEllipsis = true;
            this.checkBox_BRefreshUp.Location = new System.Drawing.Point(504, 299);
            this.checkBox_BRefreshUp.Name = "checkBox_BRefreshUp";
            this.checkBox_BRefreshUp.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BRefreshUp.TabIndex = 388;
            this.checkBox_BRefreshUp.Text = "开启";
            this.checkBox_BRefreshUp.UseVisualStyleBackColor = true;
            // 
            // checkBox_GRefreshUp
            // 
            this.checkBox_GRefreshUp.AutoEllipsis = true;
            this.checkBox_GRefreshUp.Location = new System.Drawing.Point(336, 299);
            this.checkBox_GRefreshUp.Name = "checkBox_GRefreshUp";
            this.checkBox_GRefreshUp.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GRefreshUp.TabIndex = 387;
            this.checkBox_GRefreshUp.Text = "开启";
            this.checkBox_GRefreshUp.UseVisualStyleBackColor = true;
            // 
            // checkBox_RRefreshUp
            // 
            this.checkBox_RRefreshUp.AutoEllipsis = true;
            this.checkBox_RRefreshUp.Location = new System.Drawing.Point(185, 299);
            this.checkBox_RRefreshUp.Name = "checkBox_RRefreshUp";
            this.checkBox_RRefreshUp.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RRefreshUp.TabIndex = 386;
            this.checkBox_RRefreshUp.Text = "开启";
            this.checkBox_RRefreshUp.UseVisualStyleBackColor = true;
            // 
            // label_PerDriverEnable
            // 
            this.label_PerDriverEnable.AutoEllipsis = true;
            this.label_PerDriverEnable.Location = new System.Drawing.Point(15, 299);
            this.label_PerDriverEnable.Name = "label_PerDriverEnable";
            this.label_PerDriverEnable.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverEnable.TabIndex = 385;
            this.label_PerDriverEnable.Text = "预驱动使能:";
            this.label_PerDriverEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCouplingRangeAdjust
            // 
            this.comboBox_BCouplingRangeAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCouplingRangeAdjust.FormattingEnabled = true;
            this.comboBox_BCouplingRangeAdjust.Location = new System.Drawing.Point(504, 268);
            this.comboBox_BCouplingRangeAdjust.Name = "comboBox_BCouplingRangeAdjust";
            this.comboBox_BCouplingRangeAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCouplingRangeAdjust.TabIndex = 384;
            // 
            // comboBox_GCouplingRangeAdjust
            // 
            this.comboBox_GCouplingRangeAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCouplingRangeAdjust.FormattingEnabled = true;
            this.comboBox_GCouplingRangeAdjust.Location = new System.Drawing.Point(336, 269);
            this.comboBox_GCouplingRangeAdjust.Name = "comboBox_GCouplingRangeAdjust";
            this.comboBox_GCouplingRangeAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCouplingRangeAdjust.TabIndex = 383;
            // 
            // comboBox_RCouplingRangeAdjust
            // 
            this.comboBox_RCouplingRangeAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCouplingRangeAdjust.FormattingEnabled = true;
            this.comboBox_RCouplingRangeAdjust.Location = new System.Drawing.Point(185, 269);
            this.comboBox_RCouplingRangeAdjust.Name = "comboBox_RCouplingRangeAdjust";
            this.comboBox_RCouplingRangeAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCouplingRangeAdjust.TabIndex = 382;
            // 
            // label_CouplingRangeAdjust
            // 
            this.label_CouplingRangeAdjust.AutoEllipsis = true;
            this.label_CouplingRangeAdjust.Location = new System.Drawing.Point(15, 267);
            this.label_CouplingRangeAdjust.Name = "label_CouplingRangeAdjust";
            this.label_CouplingRangeAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingRangeAdjust.TabIndex = 381;
            this.label_CouplingRangeAdjust.Text = "耦合范围调整:";
            this.label_CouplingRangeAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BLowGrayCompsentionTimeSettingMode
            // 
            this.comboBox_BLowGrayCompsentionTimeSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLowGrayCompsentionTimeSettingMode.FormattingEnabled = true;
            this.comboBox_BLowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(502, 234);
            this.comboBox_BLowGrayCompsentionTimeSettingMode.Name = "comboBox_BLowGrayCompsentionTimeSettingMode";
            this.comboBox_BLowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLowGrayCompsentionTimeSettingMode.TabIndex = 380;
            // 
            // comboBox_GLowGrayCompsentionTimeSettingMode
            // 
            this.comboBox_GLowGrayCompsentionTimeSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLowGrayCompsentionTimeSettingMode.FormattingEnabled = true;
            this.comboBox_GLowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(336, 235);
            this.comboBox_GLowGrayCompsentionTimeSettingMode.Name = "comboBox_GLowGrayCompsentionTimeSettingMode";
            this.comboBox_GLowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLowGrayCompsentionTimeSettingMode.TabIndex = 379;
            // 
            // comboBox_RLowGrayCompsentionTimeSettingMode
            // 
            this.comboBox_RLowGrayCompsentionTimeSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowGrayCompsentionTimeSettingMode.FormattingEnabled = true;
            this.comboBox_RLowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(185, 235);
            this.comboBox_RLowGrayCompsentionTimeSettingMode.Name = "comboBox_RLowGrayCompsentionTimeSettingMode";
            this.comboBox_RLowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLowGrayCompsentionTimeSettingMode.TabIndex = 378;
            // 
            // label_LowGrayCompsentionTimeSettingMode
            // 
            this.label_LowGrayCompsentionTimeSettingMode.AutoEllipsis = true;
            this.label_LowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(15, 234);
            this.label_LowGrayCompsentionTimeSettingMode.Name = "label_LowGrayCompsentionTimeSettingMode";
            this.label_LowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionTimeSettingMode.TabIndex = 377;
            this.label_LowGrayCompsentionTimeSettingMode.Text = "低灰补偿时间设定:";
            this.label_LowGrayCompsentionTimeSettingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BEnableCouplingEnhan
            // 
            this.checkBox_BEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_BEnableCouplingEnhan.Location = new System.Drawing.Point(504, 207);
            this.checkBox_BEnableCouplingEnhan.Name = "checkBox_BEnableCouplingEnhan";
            this.checkBox_BEnableCouplingEnhan.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BEnableCouplingEnhan.TabIndex = 376;
            this.checkBox_BEnableCouplingEnhan.Text = "开启";
            this.checkBox_BEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingEnhan
            // 
            this.checkBox_GEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_GEnableCouplingEnhan.Location = new System.Drawing.Point(336, 207);
            this.checkBox_GEnableCouplingEnhan.Name = "checkBox_GEnableCouplingEnhan";
            this.checkBox_GEnableCouplingEnhan.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GEnableCouplingEnhan.TabIndex = 375;
            this.checkBox_GEnableCouplingEnhan.Text = "开启";
            this.checkBox_GEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_REnableCouplingEnhan
            // 
            this.checkBox_REnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_REnableCouplingEnhan.Location = new System.Drawing.Point(185, 207);
            this.checkBox_REnableCouplingEnhan.Name = "checkBox_REnableCouplingEnhan";
            this.checkBox_REnableCouplingEnhan.Size = new System.Drawing.Size(62, 23);
            this.checkBox_REnableCouplingEnhan.TabIndex = 374;
            this.checkBox_REnableCouplingEnhan.Text = "开启";
            this.checkBox_REnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimizationEn
            // 
            this.label_CouplingOptimizationEn.AutoEllipsis = true;
            this.label_CouplingOptimizationEn.Location = new System.Drawing.Point(15, 207);
            this.label_CouplingOptimizationEn.Name = "label_CouplingOptimizationEn";
            this.label_CouplingOptimizationEn.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationEn.TabIndex = 373;
            this.label_CouplingOptimizationEn.Text = "耦合优化:";
            this.label_CouplingOptimizationEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BOpenTestPointAdjust
            // 
            this.comboBox_BOpenTestPointAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpenTestPointAdjust.FormattingEnabled = true;
            this.comboBox_BOpenTestPointAdjust.Location = new System.Drawing.Point(502, 177);
            this.comboBox_BOpenTestPointAdjust.Name = "comboBox_BOpenTestPointAdjust";
            this.comboBox_BOpenTestPointAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BOpenTestPointAdjust.TabIndex = 372;
            // 
            // comboBox_GOpenTestPointAdjust
            // 
            this.comboBox_GOpenTestPointAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpenTestPointAdjust.FormattingEnabled = true;
            this.comboBox_GOpenTestPointAdjust.Location = new System.Drawing.Point(337, 178);
            this.comboBox_GOpenTestPointAdjust.Name = "comboBox_GOpenTestPointAdjust";
            this.comboBox_GOpenTestPointAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GOpenTestPointAdjust.TabIndex = 371;
            // 
            // comboBox_ROpenTestPointAdjust
            // 
            this.comboBox_ROpenTestPointAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpenTestPointAdjust.FormattingEnabled = true;
            this.comboBox_ROpenTestPointAdjust.Location = new System.Drawing.Point(185, 178);
            this.comboBox_ROpenTestPointAdjust.Name = "comboBox_ROpenTestPointAdjust";
            this.comboBox_ROpenTestPointAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ROpenTestPointAdjust.TabIndex = 370;
            // 
            // label_OpenTestPointAdjust
            // 
            this.label_OpenTestPointAdjust.AutoEllipsis = true;
            this.label_OpenTestPointAdjust.Location = new System.Drawing.Point(15, 176);
            this.label_OpenTestPointAdjust.Name = "label_OpenTestPointAdjust";
            this.label_OpenTestPointAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_OpenTestPointAdjust.TabIndex = 369;
            this.label_OpenTestPointAdjust.Text = "开路检测点调整:";
            this.label_OpenTestPointAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCouplingStrengthAdjust
            // 
            this.comboBox_BCouplingStrengthAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCouplingStrengthAdjust.FormattingEnabled = true;
            this.comboBox_BCouplingStrengthAdjust.Location = new System.Drawing.Point(502, 143);
            this.comboBox_BCouplingStrengthAdjust.Name = "comboBox_BCouplingStrengthAdjust";
            this.comboBox_BCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCouplingStrengthAdjust.TabIndex = 368;
            // 
            // comboBox_GCouplingStrengthAdjust
            // 
            this.comboBox_GCouplingStrengthAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCouplingStrengthAdjust.FormattingEnabled = true;
            this.comboBox_GCouplingStrengthAdjust.Location = new System.Drawing.Point(337, 144);
            this.comboBox_GCouplingStrengthAdjust.Name = "comboBox_GCouplingStrengthAdjust";
            this.comboBox_GCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCouplingStrengthAdjust.TabIndex = 367;
            // 
            // comboBox_RCouplingStrengthAdjust
            // 
            this.comboBox_RCouplingStrengthAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCouplingStrengthAdjust.FormattingEnabled = true;
            this.comboBox_RCouplingStrengthAdjust.Location = new System.Drawing.Point(185, 144);
            this.comboBox_RCouplingStrengthAdjust.Name = "comboBox_RCouplingStrengthAdjust";
            this.comboBox_RCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCouplingStrengthAdjust.TabIndex = 366;
            // 
            // label_CouplingStrengthAdjust
            // 
            this.label_CouplingStrengthAdjust.AutoEllipsis = true;
            this.label_CouplingStrengthAdjust.Location = new System.Drawing.Point(15, 142);
            this.label_CouplingStrengthAdjust.Name = "label_CouplingStrengthAdjust";
            this.label_CouplingStrengthAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingStrengthAdjust.TabIndex = 365;
            this.label_CouplingStrengthAdjust.Text = "耦合强度调整:";
            this.label_CouplingStrengthAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxn_BUnderGhost
            // 
            this.checkBoxn_BUnderGhost.AutoEllipsis = true;
            this.checkBoxn_BUnderGhost.Location = new System.Drawing.Point(504, 114);
            this.checkBoxn_BUnderGhost.Name = "checkBoxn_BUnderGhost";
            this.checkBoxn_BUnderGhost.Size = new System.Drawing.Size(62, 23);
            this.checkBoxn_BUnderGhost.TabIndex = 364;
            this.checkBoxn_BUnderGhost.Text = "开启";
            this.checkBoxn_BUnderGhost.UseVisualStyleBackColor = true;
            // 
            // checkBoxn_GUnderGhost
            // 
            this.checkBoxn_GUnderGhost.AutoEllipsis = true;
            this.checkBoxn_GUnderGhost.Location = new System.Drawing.Point(336, 114);
            this.checkBoxn_GUnderGhost.Name = "checkBoxn_GUnderGhost";
            this.checkBoxn_GUnderGhost.Size = new System.Drawing.Size(62, 23);
            this.checkBoxn_GUnderGhost.TabIndex = 363;
            this.checkBoxn_GUnderGhost.Text = "开启";
            this.checkBoxn_GUnderGhost.UseVisualStyleBackColor = true;
            // 
            // checkBoxn_RUnderGhost
            // 
            this.checkBoxn_RUnderGhost.AutoEllipsis = true;
            this.checkBoxn_RUnderGhost.Location = new System.Drawing.Point(188, 114);
            this.checkBoxn_RUnderGhost.Name = "checkBoxn_RUnderGhost";
            this.checkBoxn_RUnderGhost.Size = new System.Drawing.Size(62, 23);
            this.checkBoxn_RUnderGhost.TabIndex = 362;
            this.checkBoxn_RUnderGhost.Text = "开启";
            this.checkBoxn_RUnderGhost.UseVisualStyleBackColor = true;
            // 
            // label_LineBlankEnhanceModeEn
            // 
            this.label_LineBlankEnhanceModeEn.AutoEllipsis = true;
            this.label_LineBlankEnhanceModeEn.Location = new System.Drawing.Point(15, 113);
            this.label_LineBlankEnhanceModeEn.Name = "label_LineBlankEnhanceModeEn";
            this.label_LineBlankEnhanceModeEn.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankEnhanceModeEn.TabIndex = 361;
            this.label_LineBlankEnhanceModeEn.Text = "列消隐增强模式:";
            this.label_LineBlankEnhanceModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlankStrength
            // 
            this.label_LineBlankStrength.AutoEllipsis = true;
            this.label_LineBlankStrength.Location = new System.Drawing.Point(15, 85);
            this.label_LineBlankStrength.Name = "label_LineBlankStrength";
            this.label_LineBlankStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankStrength.TabIndex = 357;
            this.label_LineBlankStrength.Text = "列消隐强度调整:";
            this.label_LineBlankStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowAshEnhanceUniformity
            // 
            this.numericUpDown_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(502, 51);
            this.numericUpDown_BLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowAshEnhanceUniformity.Name = "numericUpDown_BLowAshEnhanceUniformity";
            this.numericUpDown_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowAshEnhanceUniformity.TabIndex = 356;
            this.numericUpDown_BLowAshEnhanceUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowAshEnhanceUniformity
            // 
            this.numericUpDown_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(337, 53);
            this.numericUpDown_GLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowAshEnhanceUniformity.Name = "numericUpDown_GLowAshEnhanceUniformity";
            this.numericUpDown_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowAshEnhanceUniformity.TabIndex = 355;
            this.numericUpDown_GLowAshEnhanceUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowAshEnhanceUniformity
            // 
            this.numericUpDown_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(185, 51);
            this.numericUpDown_RLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowAshEnhanceUniformity.Name = "numericUpDown_RLowAshEnhanceUniformity";
            this.numericUpDown_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowAshEnhanceUniformity.TabIndex = 354;
            this.numericUpDown_RLowAshEnhanceUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowAshEnhanceUniformity
            // 
            this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(15, 53);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshEnhanceUniformity.TabIndex = 279;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀性提升：";
            this.label_LowAshEnhanceUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_BlueReg.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BlueReg.Location = new System.Drawing.Point(502, 11);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(70, 25);
            this.label_BlueReg.TabIndex = 215;
            this.label_BlueReg.Tag = "";
            this.label_BlueReg.Text = "B";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_GreenReg.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GreenReg.Location = new System.Drawing.Point(337, 11);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(67, 25);
            this.label_GreenReg.TabIndex = 214;
            this.label_GreenReg.Tag = "";
            this.label_GreenReg.Text = "G";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RedReg
            // 
            this.label_RedReg.BackColor = System.Drawing.Color.Red;
            this.label_RedReg.Location = new System.Drawing.Point(185, 11);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(66, 25);
            this.label_RedReg.TabIndex = 213;
            this.label_RedReg.Tag = "";
            this.label_RedReg.Text = "R";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_CFD435AExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_CFD435AExtend";
            this.Size = new System.Drawing.Size(744, 688);
            this.Load += new System.EventHandler(this.UC_CFD435AExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OutputResponseB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OutputResponseg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OutputResponseR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineEliminationLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineEliminationLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineEliminationLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// When visible it covers panel_Normal and the gain control. Its Visible flag serves as the
        /// mode indicator in GetAdvancedFromUI and the default-value handler.
        /// </summary>
        private System.Windows.Forms.Panel panel_Expert;
        /// <summary>
        /// Register-group grids numbered 1 to 4, paired with the Get and From group byte methods of
        /// the same number.
        /// </summary>
        private UC_ChipExtendReg uC_ChipExtendReg_4;
        private UC_ChipExtendReg uC_ChipExtendReg_3;
        private UC_ChipExtendReg uC_ChipExtendReg_2;
        private UC_ChipExtendReg uC_ChipExtendReg_1;
        /// <summary>
        /// Holds the red, green and blue gains and their step table; in advanced mode it sits
        /// behind panel_Expert.
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        /// <summary>
        /// Mode toggle whose caption names the mode that a click switches to.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Advance;
        /// <summary>
        /// Triggers SendExtendData, which saves and then queues the four register writes.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_Send;
        /// <summary>
        /// Restores chip register defaults in the copy only.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private System.Windows.Forms.Panel panel_Normal;
        /// <summary>
        /// Lists "4" and "2"; the saved LowGrayGoodLevel is the index, 0 or 1.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BCurrentCompsentionGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentCompsentionGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentCompsentionGear;
        private System.Windows.Forms.ComboBox comboBox_BLineBlankStrength;
        private System.Windows.Forms.ComboBox comboBox_GLineBlankStrength;
        private System.Windows.Forms.ComboBox comboBox_RLineBlankStrength;
        private System.Windows.Forms.ComboBox comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.Label label_hang;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Threshold lists 0.2, 0.6, 1.0 and 1.6; the stored value is the index 0 to 3.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BOpentestThresholdValue;
        private System.Windows.Forms.ComboBox comboBox_GOpentestThresholdValue;
        private System.Windows.Forms.ComboBox comboBox_ROpentestThresholdValue;
        private System.Windows.Forms.Label label_OpentestThresholdValue;
        private System.Windows.Forms.ComboBox comboBox_BPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_GPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_RPerDriverMode;
        private System.Windows.Forms.Label label_PreDriverMode;
        /// <summary>
        /// These lists hold SetWeakup values 0 or 1, not OutputResponse.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BOutputResponse;
        private System.Windows.Forms.ComboBox comboBox_GOutputResponse;
        private System.Windows.Forms.ComboBox comboBox_ROutputResponse;
        private System.Windows.Forms.Label label_WakeUpSet;
        private System.Windows.Forms.Label label_LowGrayGood;
        /// <summary>
        /// Range 0..3; the value is cast to byte as PerDriverTimeSetting.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPerDriverTimeSetting;
        private System.Windows.Forms.Label label_PerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLineEliminationLength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLineEliminationLength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLineEliminationLength;
        private System.Windows.Forms.Label label_LineEliminationLength;
        private System.Windows.Forms.Label label_ConstantCurrentInflectionPoint;
        private System.Windows.Forms.CheckBox checkBox_BChannelPowerSavingModeEn;
        private System.Windows.Forms.CheckBox checkBox_GChannelPowerSavingModeEn;
        private System.Windows.Forms.CheckBox checkBox_RChannelPowerSavingModeEn;
        private System.Windows.Forms.Label label_DynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_BLowCompsention;
        private System.Windows.Forms.CheckBox checkBox_GLowCompsention;
        private System.Windows.Forms.CheckBox checkBox_RLowCompsention;
        private System.Windows.Forms.Label label_Optimizedlowashdisplay;
        private System.Windows.Forms.CheckBox checkBox_BFirstSweepEliminationMedium;
        private System.Windows.Forms.CheckBox checkBox_GFirstSweepEliminationMedium;
        private System.Windows.Forms.CheckBox checkBox_RFirstSweepEliminationMedium;
        private System.Windows.Forms.Label label_OpenDynamicTestEnable;
        /// <summary>
        /// Range 0..31, the widest numeric setting on the panel.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentGear;
        private System.Windows.Forms.ComboBox comboBox_BScanMode;
        private System.Windows.Forms.ComboBox comboBox_GScanMode;
        private System.Windows.Forms.ComboBox comboBox_RScanMode;
        private System.Windows.Forms.Label label_ScanMode;
        private System.Windows.Forms.CheckBox checkBox_BLowAshYaxisEn;
        private System.Windows.Forms.CheckBox checkBox_GLowAshYaxisEn;
        private System.Windows.Forms.CheckBox checkBox_RLowAshYaxisEn;
        private System.Windows.Forms.Label label_OpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_BRefreshUp;
        private System.Windows.Forms.CheckBox checkBox_GRefreshUp;
        private System.Windows.Forms.CheckBox checkBox_RRefreshUp;
        private System.Windows.Forms.Label label_PerDriverEnable;
        private System.Windows.Forms.ComboBox comboBox_BCouplingRangeAdjust;
        private System.Windows.Forms.ComboBox comboBox_GCouplingRangeAdjust;
        private System.Windows.Forms.ComboBox comboBox_RCouplingRangeAdjust;
        private System.Windows.Forms.Label label_CouplingRangeAdjust;
        private System.Windows.Forms.ComboBox comboBox_BLowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.ComboBox comboBox_GLowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.ComboBox comboBox_RLowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.Label label_LowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingEnhan;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingEnhan;
        private System.Windows.Forms.CheckBox checkBox_REnableCouplingEnhan;
        private System.Windows.Forms.Label label_CouplingOptimizationEn;
        private System.Windows.Forms.ComboBox comboBox_BOpenTestPointAdjust;
        private System.Windows.Forms.ComboBox comboBox_GOpenTestPointAdjust;
        private System.Windows.Forms.ComboBox comboBox_ROpenTestPointAdjust;
        private System.Windows.Forms.Label label_OpenTestPointAdjust;
        private System.Windows.Forms.ComboBox comboBox_BCouplingStrengthAdjust;
        private System.Windows.Forms.ComboBox comboBox_GCouplingStrengthAdjust;
        private System.Windows.Forms.ComboBox comboBox_RCouplingStrengthAdjust;
        private System.Windows.Forms.Label label_CouplingStrengthAdjust;
        private System.Windows.Forms.CheckBox checkBoxn_BUnderGhost;
        private System.Windows.Forms.CheckBox checkBoxn_GUnderGhost;
        private System.Windows.Forms.CheckBox checkBoxn_RUnderGhost;
        private System.Windows.Forms.Label label_LineBlankEnhanceModeEn;
        private System.Windows.Forms.Label label_LineBlankStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_RedReg;
        /// <summary>
        /// Not stored in _extendProperty; each click writes immediately through SendSynchronizeCmd.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_OpenTestToZero;
        private System.Windows.Forms.Label label_OutputResponse;
        /// <summary>
        /// Range 0..1; holds the blue OutputResponse, with the R and g boxes beside it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_OutputResponseB;
        private System.Windows.Forms.NumericUpDown numericUpDown_OutputResponseg;
        private System.Windows.Forms.NumericUpDown numericUpDown_OutputResponseR;
        #endregion
    }
}
