/*
 * Edits the extended register settings of a CS2033 driver chip for one scan board and writes them
 * to the hardware in four register groups. Assigning ScanBdProp clones the board's chip property
 * into _extendProperty, and every edit lands on that copy until SaveDataParam copies it back. The
 * control offers an ordinary panel of per-colour R, G and B fields and an expert panel of four raw
 * register groups; EnabledControl switches between them and, after a button click, moves the
 * pending values through _extendProperty so the other view sees them. Sending saves first, then
 * broadcasts all four groups, and one shared callback reports results on the UI thread. ScanBdProp
 * has to be set before the Load event, because loading dereferences both _scanBdProp and
 * _extendProperty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CS2033控制芯片扩展Control
    /// </summary>
    [Export(typeof(UC_ChipExtendBase))]
    public partial class UC_CS2033Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy of the board's chip settings. Every UI read and write goes through it, and
        /// it reaches the scan board only through CopyTo in SaveDataParam.
        /// </summary>
        private ChipCS2033RGBVExtendProperty _extendProperty;   //扩展属性


        /// <summary>
        /// Board this control edits. Its sub-field count, grey depth and module scan type are
        /// copied into _extendProperty again before every serialization, save and default reset.
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// Assigning a board replaces the working copy, so unsaved edits made on the previous copy
        /// are dropped.
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            set
            {
               
                _scanBdProp = value;
                // Works on a clone, so edits and mode switches leave the board's own chip property
                // untouched until SaveDataParam. ChipPropey must be a
                // ChipCS2033RGBVExtendProperty: for any other type the as-cast yields null and the
                // Clone call throws.
                _extendProperty = (ChipCS2033RGBVExtendProperty)(value.ChipPropey as ChipCS2033RGBVExtendProperty).Clone();
                // The board-level values are pushed into the copy right away, so the copy matches
                // this board before any view is filled from it.
                _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
                _extendProperty.SubField = (byte)_scanBdProp.SubFields;
                _extendProperty.GrayDepth = _scanBdProp.GrayDepth;

                // The GCLK flag is captured once here and written back into the copy wherever the
                // board values are resynced.
                _isEnMultiplyGclk = _extendProperty.EnGCLKMutiRate;
            }
            get
            {
                // Returns the board exactly as assigned. The working clone is not exposed through
                // this property.
                return _scanBdProp;
            }
        }




        /// <summary>
        /// Set only by the mode button. It tells EnabledControl that the switch came from the user,
        /// so values must be carried from the view being left into _extendProperty. The flag is
        /// cleared once that transfer is done.
        /// </summary>
        Boolean _isClick = false;
        /// <summary>
        /// Copy of the copy's EnGCLKMutiRate taken at assignment. UpdateAdvancedUI, SaveDataParam
        /// and the default reset restore it into _extendProperty.
        /// </summary>
        Boolean _isEnMultiplyGclk = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_CS2033Extend()
        {
            // The designer layout must exist before ChipType or any child control is touched.
            InitializeComponent();
            // Identifies the chip type this extension control handles.
            this.ChipType = Common.ChipType.NationalChipCS2033;
        }

        /// <summary>
        /// 将UI上的扩展设置保存到扫描板属性中
        /// </summary>
        public override void SaveDataParam()
        {
            // Reads from whichever view matches the stored mode. Expert mode decodes the four raw
            // register groups; ordinary mode reads the per-colour fields and the gain control. The
            // mode flag is then re-assigned to the view that was read.
            if (_extendProperty.IsAdvancedMode)
            {
                GetAdvancedFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                GetOrdinaryFromUI(_extendProperty);
                _extendProperty.IsAdvancedMode = false;
            }

            
            // Board-level values are restored after the UI read. This keeps sub-field count, grey
            // depth, scan type and the GCLK flag tied to the board, whatever the read put into the
            // copy.
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.SubField = (byte)this._scanBdProp.SubFields;
            _extendProperty.GrayDepth = this._scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            

            // Copies the working copy into the board's existing chip property object. This is the
            // only point where edits reach the scan board.
            _extendProperty.CopyTo(this.ScanBdProp.ChipPropey as ChipCS2033RGBVExtendProperty);
        }

        //加载
        private void UC_CS2033Extend_Load(object sender, EventArgs e)
        {
            // Language strings are loaded first, so Translate can read StrRegList and the button
            // captions set later can resolve from LanguageTable.
            this.UpdateLanguage();
            Translate();

            // The combo lists are filled before either view is populated. Ordinary-mode list
            // values are stored as indices (GetOrdinaryFromUI reads SelectedIndex), so the lists
            // need entries before a value can be selected.
            InitialComboxItems();

            // Both views are filled from the same copy, so either one is current whichever mode
            // ends up shown.
            UpdateAdvancedUI(_extendProperty);

            UpdateOrdinaryUI(_extendProperty);

            // Runs after UpdateOrdinaryUI, which has already applied the gains once. This call
            // sets the gain step info and then applies the gains again.
            InitCurrentGain();

            // Shows the panel that matches the stored mode. _isClick is still false here, so no
            // values move between the views.
            EnabledControl(_extendProperty.IsAdvancedMode, true);
          
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void Translate()
        {

            // The register group captions come from StrRegList in order, first to fourth, so the
            // list needs at least four entries.
            uC_ChipExtendReg_1.RegName = StrRegList[0];
            uC_ChipExtendReg_2.RegName = StrRegList[1];
            uC_ChipExtendReg_3.RegName = StrRegList[2];
            uC_ChipExtendReg_4.RegName = StrRegList[3];
           
        }

        /// <summary>
        /// 初始化电流增益
        /// </summary>
        private void InitCurrentGain()
        {
            // The step info is assigned before the gains are set, so the gain control has it when
            // the values arrive.
            uC_ChipCurrentGain1.GainStepInfo = this._extendProperty.CurrentGainStepInfo;
            uC_ChipCurrentGain1.SetCurrentGain(_extendProperty.RedGain, _extendProperty.GreenGain, _extendProperty.BlueGain);
        }

        /// <summary>
        /// 启用或禁用控件
        /// </summary>
        /// <param name="enable"></param>
        private void EnabledControl(bool enable, bool isInital)
        {
            // Does nothing until ScanBdProp has been assigned, because both the board and the
            // working copy are needed below.
            if ((_scanBdProp == null) || (_extendProperty == null))
            {
                return;
            }
            string btnText = string.Empty;
            if (enable)
            {
                // While the expert panel is showing, the button offers the way back to ordinary
                // mode. The caption falls back to built-in text when the language table lacks the
                // key.
                if (!Common.CustomTransform.GetLanguageString("OrdinaryMode", LanguageTable, out btnText))
                {
                    btnText = "普通模式";
                }
                crystalButton_expert.Text = btnText;
                panel_expert.Visible = true;

                // On a user switch into expert mode, the ordinary fields are read into the copy
                // first and the register groups are then rebuilt from it. Edits made in the
                // ordinary view therefore carry into the raw registers.
                if (_isClick)
                {
                    this.GetOrdinaryFromUI(_extendProperty);
                    UpdateAdvancedUI(_extendProperty);
                    _isClick = false;
                }

            }
            else
            {
                // Leaving expert mode, the button again offers expert mode. The same fallback
                // applies if the key is missing.
                if (!Common.CustomTransform.GetLanguageString("AdvancedMode", LanguageTable, out btnText))
                {
                    btnText = "高级模式";
                }
                panel_expert.Visible = false;
                crystalButton_expert.Text = btnText;


                // On a user switch out of expert mode, the edited register groups are decoded into
                // the copy before the ordinary fields are refilled. The panel is already hidden at
                // this point, which affects byte 6 in GetAdvancedFromUI.
                if (_isClick)
                {
                    //获取面板内容
                    this.GetAdvancedFromUI(_extendProperty);
                    _isClick = false;
                }

                //更新面板
                UpdateOrdinaryUI(_extendProperty);

            }
            // Stored last, so the flag matches the panel now visible. On a click the caller has
            // already toggled it, and this assignment repeats the same value.
            _extendProperty.IsAdvancedMode = enable;
        }

        /// <summary>
        /// 初始化ComboBox控件选项
        /// </summary>
        private void InitialComboxItems()
        {
            //列消隐强度调整
            comboBox_RLineBlankStrength.Items.Clear();
            comboBox_GLineBlankStrength.Items.Clear();
            comboBox_BLineBlankStrength.Items.Clear();

            // Eight entries, "0" to "7". Caption and index coincide, so the shown number is also
            // the stored value.
            for (int i = 0; i < 8; i++)
            {
                comboBox_RLineBlankStrength.Items.Add(i.ToString());
                comboBox_GLineBlankStrength.Items.Add(i.ToString());
                comboBox_BLineBlankStrength.Items.Add(i.ToString());
            }

            //耦合强度调整
            comboBox_RCouplingStrengthAdjust.Items.Clear();
            comboBox_GCouplingStrengthAdjust.Items.Clear();
            comboBox_BCouplingStrengthAdjust.Items.Clear();

            // Captions run "1" to "4", but the stored value is SelectedIndex, 0 to 3; choosing "3"
            // stores 2. Every list below built from i + 1 has the same one-off shift.
            for (int i = 0; i < 4; i++)
            {
                comboBox_RCouplingStrengthAdjust.Items.Add((i + 1).ToString());
                comboBox_GCouplingStrengthAdjust.Items.Add((i + 1).ToString());
                comboBox_BCouplingStrengthAdjust.Items.Add((i + 1).ToString());
            }

            //开路检测点调整
            comboBox_ROpenTestPointAdjust.Items.Clear();
            comboBox_GOpenTestPointAdjust.Items.Clear();
            comboBox_BOpenTestPointAdjust.Items.Clear();
            // Two choices, captions "1" and "2", stored as 0 and 1.
            for (int i = 0; i < 2; i++)
            {
                comboBox_ROpenTestPointAdjust.Items.Add((i + 1).ToString());
                comboBox_GOpenTestPointAdjust.Items.Add((i + 1).ToString());
                comboBox_BOpenTestPointAdjust.Items.Add((i + 1).ToString());
            }

            //低灰补偿时间设定
            comboBox_RLowGrayCompsentionTimeSettingMode.Items.Clear();
            comboBox_GLowGrayCompsentionTimeSettingMode.Items.Clear();
            comboBox_BLowGrayCompsentionTimeSettingMode.Items.Clear();

            // Two choices, shown as "1" and "2" and stored as 0 and 1.
            for (int i = 0; i < 2; i++)
            {
                comboBox_RLowGrayCompsentionTimeSettingMode.Items.Add((i + 1).ToString());
                comboBox_GLowGrayCompsentionTimeSettingMode.Items.Add((i + 1).ToString());
                comboBox_BLowGrayCompsentionTimeSettingMode.Items.Add((i + 1).ToString());
            }

            //耦合范围调整
            comboBox_RCouplingRangeAdjust.Items.Clear();
            comboBox_GCouplingRangeAdjust.Items.Clear();
            comboBox_BCouplingRangeAdjust.Items.Clear();

            // Four choices, shown as "1" to "4" and stored as 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                comboBox_RCouplingRangeAdjust.Items.Add((i + 1).ToString());
                comboBox_GCouplingRangeAdjust.Items.Add((i + 1).ToString());
                comboBox_BCouplingRangeAdjust.Items.Add((i + 1).ToString());
            }

            //扫描模式
            comboBox_RScanMode.Items.Clear();
            comboBox_GScanMode.Items.Clear();
            comboBox_BScanMode.Items.Clear();

            // Two choices, shown as "1" and "2" and stored as 0 and 1.
            for (int i = 0; i < 2; i++)
            {
                comboBox_RScanMode.Items.Add((i + 1).ToString());
                comboBox_GScanMode.Items.Add((i + 1).ToString());
                comboBox_BScanMode.Items.Add((i + 1).ToString());
            }

            //电流档位
            comboBox_RCurrentGear.Items.Clear();
            comboBox_GCurrentGear.Items.Clear();
            comboBox_BCurrentGear.Items.Clear();

            // Four choices, shown as "1" to "4" and stored as 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                comboBox_RCurrentGear.Items.Add((i + 1).ToString());
                comboBox_GCurrentGear.Items.Add((i + 1).ToString());
                comboBox_BCurrentGear.Items.Add((i + 1).ToString());
            }

            //输出响应
            comboBox_ROutputResponse.Items.Clear();
            comboBox_GOutputResponse.Items.Clear();
            comboBox_BOutputResponse.Items.Clear();

            // Unlike its neighbours, this list uses i directly, so the captions "0" and "1" equal
            // the stored index.
            for (int i = 0; i < 2; i++)
            {
                comboBox_ROutputResponse.Items.Add((i).ToString());
                comboBox_GOutputResponse.Items.Add((i).ToString());
                comboBox_BOutputResponse.Items.Add((i).ToString());
            }
            //预驱动模式
            comboBox_RPerDriverMode.Items.Clear();
            comboBox_GPerDriverMode.Items.Clear();
            comboBox_BPerDriverMode.Items.Clear();
            

            // Two choices, shown as "1" and "2" and stored as 0 and 1.
            for (int i = 0; i < 2; i++)
            {
                comboBox_RPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_GPerDriverMode.Items.Add((i + 1).ToString());
                comboBox_BPerDriverMode.Items.Add((i + 1).ToString());
            }

            //开路阈值

            comboBox_ROpentestThresholdValue.Items.Clear();
            comboBox_GOpentestThresholdValue.Items.Clear();
            comboBox_BOpentestThresholdValue.Items.Clear();
            // Four threshold captions. For i = 0, 1, 2 the caption is 0.2 + 0.4 * i, giving 0.2,
            // 0.6 and 1.0. The last entry is fixed at 1.6 instead of the stepped 1.4. The stored
            // value is the index 0 to 3, not the number shown.
            for (int i = 0; i < 4; i++)
            {

                float tempVale = 0;
                if (i == 3)
                {
                    tempVale = 1.6f;
                }
                else
                {
                    tempVale = 0.2f + 0.4f * i;
                }

                comboBox_ROpentestThresholdValue.Items.Add(tempVale.ToString("f1"));
                comboBox_GOpentestThresholdValue.Items.Add(tempVale.ToString("f1"));
                comboBox_BOpentestThresholdValue.Items.Add(tempVale.ToString("f1"));
            }

            //恒流拐点

            comboBox_RConstantCurrentInflectionPoint.Items.Clear();
            comboBox_GConstantCurrentInflectionPoint.Items.Clear();
            comboBox_BConstantCurrentInflectionPoint.Items.Clear();
            // Captions fall by 0.1 from 0.5, so i = 0 to 3 gives "0.5V", "0.4V", "0.3V" and
            // "0.2V", and index 0 is the highest voltage. The "f1" format hides float error: 0.5 -
            // 0.3f is about 0.19999999 and prints as "0.2".
            for (int i = 0; i < 4; i++)
            {

                string tempValue = (0.5 - i * 0.1f).ToString("f1") + "V";


                comboBox_RConstantCurrentInflectionPoint.Items.Add(tempValue);
                comboBox_GConstantCurrentInflectionPoint.Items.Add(tempValue);
                comboBox_BConstantCurrentInflectionPoint.Items.Add(tempValue);
            }




        }

        /// <summary>
        /// 更新高级模式的界面
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateAdvancedUI(ChipCS2033RGBVExtendProperty extendProperty)
        {
            // Leaves the register editors unchanged when the copy or any colour part is missing.
            if ((extendProperty == null)
                || (extendProperty.RedProperty == null)
                || (extendProperty.GreenProperty == null)
                || (extendProperty.BlueProperty == null))
            {
                return;
            }
            // The board-level values are refreshed in the copy just before it is serialized, so
            // the four groups are built from the current board settings.
            extendProperty.EnGCLKMutiRate = this._isEnMultiplyGclk;
            extendProperty.SubField = (byte)this._scanBdProp.SubFields;
            extendProperty.GrayDepth = this._scanBdProp.GrayDepth;
            extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;
            // Group n is shown in editor uC_ChipExtendReg_n. GetAdvancedFromUI reads the editors
            // back in the same order.
            byte[] bytes1 = extendProperty.GetFirstGroupBytes();
            byte[] bytes2 = extendProperty.GetSecondGroupBytes();
            byte[] bytes3 = extendProperty.GetThirdGroupBytes();
            byte[] bytes4 = extendProperty.GetFourthGroupBytes();
            uC_ChipExtendReg_1.UpdataRegValue(bytes1);
            uC_ChipExtendReg_2.UpdataRegValue(bytes2);
            uC_ChipExtendReg_3.UpdataRegValue(bytes3);
            uC_ChipExtendReg_4.UpdataRegValue(bytes4);
        }

        /// <summary>
        /// 普通界面模式
        /// </summary>
        /// <param name="extendProperty"></param>
        private void UpdateOrdinaryUI(ChipCS2033RGBVExtendProperty extendProperty)
        {
            // Leaves the ordinary fields unchanged when the copy or any colour part is missing.
            if ((extendProperty == null)
                || (extendProperty.RedProperty == null)
                || (extendProperty.GreenProperty == null)
                || (extendProperty.BlueProperty == null))
            {
                return;
            }

            //低灰均匀性提升
            SetNumericUpDownControlValue(numericUpDown_RLowAshEnhanceUniformity, extendProperty.RedProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_GLowAshEnhanceUniformity, extendProperty.GreenProperty.LowAshEnhanceUniformity);
            SetNumericUpDownControlValue(numericUpDown_BLowAshEnhanceUniformity, extendProperty.BlueProperty.LowAshEnhanceUniformity);

            // A stored line blank strength of 0 to 7 selects the caption with the same number.
            SetComBoxControlValue(comboBox_RLineBlankStrength, extendProperty.RedProperty.LineBlankStrength);
            SetComBoxControlValue(comboBox_GLineBlankStrength, extendProperty.GreenProperty.LineBlankStrength);
            SetComBoxControlValue(comboBox_BLineBlankStrength, extendProperty.BlueProperty.LineBlankStrength);

            //列消隐增强模式
            checkBoxn_RUnderGhost.Checked = extendProperty.RedProperty.LineBlankEnhanceModeEn;
            checkBoxn_GUnderGhost.Checked = extendProperty.GreenProperty.LineBlankEnhanceModeEn;
            checkBoxn_BUnderGhost.Checked = extendProperty.BlueProperty.LineBlankEnhanceModeEn;

            //耦合优化
            checkBox_REnableCouplingEnhan.Checked = extendProperty.RedProperty.CouplingOptimizationEn;
            checkBox_GEnableCouplingEnhan.Checked = extendProperty.GreenProperty.CouplingOptimizationEn;
            checkBox_BEnableCouplingEnhan.Checked = extendProperty.BlueProperty.CouplingOptimizationEn;

            //预驱动使能
            checkBox_RRefreshUp.Checked = extendProperty.RedProperty.PerDriverEnable;
            checkBox_GRefreshUp.Checked = extendProperty.GreenProperty.PerDriverEnable;
            checkBox_BRefreshUp.Checked = extendProperty.BlueProperty.PerDriverEnable;

            //开路保护使能
            checkBox_RLowAshYaxisEn.Checked = extendProperty.RedProperty.OpenProtectEnable;
            checkBox_GLowAshYaxisEn.Checked = extendProperty.GreenProperty.OpenProtectEnable;
            checkBox_BLowAshYaxisEn.Checked = extendProperty.BlueProperty.OpenProtectEnable;

            //耦合强度调整
            SetComBoxControlValue(comboBox_RCouplingStrengthAdjust, extendProperty.RedProperty.CouplingStrengthAdjust);
            SetComBoxControlValue(comboBox_GCouplingStrengthAdjust, extendProperty.GreenProperty.CouplingStrengthAdjust);
            SetComBoxControlValue(comboBox_BCouplingStrengthAdjust, extendProperty.BlueProperty.CouplingStrengthAdjust);

            //开路检测点调整
            SetComBoxControlValue(comboBox_ROpenTestPointAdjust, extendProperty.RedProperty.OpenTestPointAdjust);
            SetComBoxControlValue(comboBox_GOpenTestPointAdjust, extendProperty.GreenProperty.OpenTestPointAdjust);
            SetComBoxControlValue(comboBox_BOpenTestPointAdjust, extendProperty.BlueProperty.OpenTestPointAdjust);

            //低灰补偿时间设定
            SetComBoxControlValue(comboBox_RLowGrayCompsentionTimeSettingMode, extendProperty.RedProperty.LowGrayCompsentionTimeSettingMode);
            SetComBoxControlValue(comboBox_GLowGrayCompsentionTimeSettingMode, extendProperty.GreenProperty.LowGrayCompsentionTimeSettingMode);
            SetComBoxControlValue(comboBox_BLowGrayCompsentionTimeSettingMode, extendProperty.BlueProperty.LowGrayCompsentionTimeSettingMode);

            //耦合范围调整
            SetComBoxControlValue(comboBox_RCouplingRangeAdjust, extendProperty.RedProperty.CouplingRangeAdjust);
            SetComBoxControlValue(comboBox_GCouplingRangeAdjust, extendProperty.GreenProperty.CouplingRangeAdjust);
            SetComBoxControlValue(comboBox_BCouplingRangeAdjust, extendProperty.BlueProperty.CouplingRangeAdjust);

            //扫描模式
            SetComBoxControlValue(comboBox_RScanMode, extendProperty.RedProperty.ScanMode);
            SetComBoxControlValue(comboBox_GScanMode, extendProperty.GreenProperty.ScanMode);
            SetComBoxControlValue(comboBox_BScanMode, extendProperty.BlueProperty.ScanMode);

            //开路动态检测
            checkBox_RFirstSweepEliminationMedium.Checked = extendProperty.RedProperty.OpenDynamicTestEnable;
            checkBox_GFirstSweepEliminationMedium.Checked = extendProperty.GreenProperty.OpenDynamicTestEnable;
            checkBox_BFirstSweepEliminationMedium.Checked = extendProperty.BlueProperty.OpenDynamicTestEnable;

            //电流补偿
            checkBox_RLowCompsention.Checked = extendProperty.RedProperty.CurrentCompsentionEnable;
            checkBox_GLowCompsention.Checked = extendProperty.GreenProperty.CurrentCompsentionEnable;
            checkBox_BLowCompsention.Checked = extendProperty.BlueProperty.CurrentCompsentionEnable;

            //动态节能
            checkBox_RChannelPowerSavingModeEn.Checked = extendProperty.RedProperty.DynamicEnergySavingEn;
            checkBox_GChannelPowerSavingModeEn.Checked = extendProperty.GreenProperty.DynamicEnergySavingEn;
            checkBox_BChannelPowerSavingModeEn.Checked = extendProperty.BlueProperty.DynamicEnergySavingEn;

            //低灰补偿强度
            SetNumericUpDownControlValue(numericUpDown_RLowGrayCompsentionStrength, extendProperty.RedProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayCompsentionStrength, extendProperty.GreenProperty.LowGrayCompsentionStrength);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayCompsentionStrength, extendProperty.BlueProperty.LowGrayCompsentionStrength);

            //列消隐时长
            SetNumericUpDownControlValue(numericUpDown_RLineEliminationLength, extendProperty.RedProperty.LineEliminationLength);
            SetNumericUpDownControlValue(numericUpDown_GLineEliminationLength, extendProperty.GreenProperty.LineEliminationLength);
            SetNumericUpDownControlValue(numericUpDown_BLineEliminationLength, extendProperty.BlueProperty.LineEliminationLength);

            //电流档位
            SetComBoxControlValue(comboBox_RCurrentGear, extendProperty.RedProperty.CurrentGear);
            SetComBoxControlValue(comboBox_GCurrentGear, extendProperty.GreenProperty.CurrentGear);
            SetComBoxControlValue(comboBox_BCurrentGear, extendProperty.BlueProperty.CurrentGear);

            //预驱动时长
            SetNumericUpDownControlValue(numericUpDown_RPerDriverTimeSetting, extendProperty.RedProperty.PerDriverTimeSetting);
            SetNumericUpDownControlValue(numericUpDown_GPerDriverTimeSetting, extendProperty.GreenProperty.PerDriverTimeSetting);
            SetNumericUpDownControlValue(numericUpDown_BPerDriverTimeSetting, extendProperty.BlueProperty.PerDriverTimeSetting);

            //电流补偿档位
            SetNumericUpDownControlValue(numericUpDown_RCurrentCompsentionGear, extendProperty.RedProperty.CurrentCompsentionGear);
            SetNumericUpDownControlValue(numericUpDown_GCurrentCompsentionGear, extendProperty.GreenProperty.CurrentCompsentionGear);
            SetNumericUpDownControlValue(numericUpDown_BCurrentCompsentionGear, extendProperty.BlueProperty.CurrentCompsentionGear);

            //输出响应
            SetComBoxControlValue(comboBox_ROutputResponse, extendProperty.RedProperty.OutputResponse);
            SetComBoxControlValue(comboBox_GOutputResponse, extendProperty.GreenProperty.OutputResponse);
            SetComBoxControlValue(comboBox_BOutputResponse, extendProperty.BlueProperty.OutputResponse);

            //预驱动模式
            SetComBoxControlValue(comboBox_RPerDriverMode, extendProperty.RedProperty.PerDriverMode);
            SetComBoxControlValue(comboBox_GPerDriverMode, extendProperty.GreenProperty.PerDriverMode);
            SetComBoxControlValue(comboBox_BPerDriverMode, extendProperty.BlueProperty.PerDriverMode);

            //开路阈值
            SetComBoxControlValue(comboBox_ROpentestThresholdValue, extendProperty.RedProperty.OpentestThresholdValue);
            SetComBoxControlValue(comboBox_GOpentestThresholdValue, extendProperty.GreenProperty.OpentestThresholdValue);
            SetComBoxControlValue(comboBox_BOpentestThresholdValue, extendProperty.BlueProperty.OpentestThresholdValue);

            //恒流拐点
            SetComBoxControlValue(comboBox_RConstantCurrentInflectionPoint, extendProperty.RedProperty.ConstantCurrentInflectionPoint);
            SetComBoxControlValue(comboBox_GConstantCurrentInflectionPoint, extendProperty.GreenProperty.ConstantCurrentInflectionPoint);
            SetComBoxControlValue(comboBox_BConstantCurrentInflectionPoint, extendProperty.BlueProperty.ConstantCurrentInflectionPoint);

            //电流增益
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);

        }

        /// <summary>
        /// 从UI界面中获取信息至扩展属性
        /// </summary>
        /// <returns></returns>
        private void GetOrdinaryFromUI(ChipCS2033RGBVExtendProperty extendProperty)
        {
            if ((extendProperty == null)
                || (extendProperty.RedProperty == null)
                || (extendProperty.GreenProperty == null)
                || (extendProperty.BlueProperty == null))
            {
                return;
            }

          
            //低灰均匀性提升
            extendProperty.RedProperty.LowAshEnhanceUniformity = (byte)(numericUpDown_RLowAshEnhanceUniformity.Value);
            extendProperty.GreenProperty.LowAshEnhanceUniformity = (byte)(numericUpDown_GLowAshEnhanceUniformity.Value);


            // Numeric fields are bounded by their designer ranges, 0 up to a maximum of 1, 3, 7 or
            // 31, so the byte cast keeps the value unchanged.
            extendProperty.BlueProperty.LowAshEnhanceUniformity = (byte)(numericUpDown_BLowAshEnhanceUniformity.Value);

            // List fields store SelectedIndex, so each list needs a selection here. With none, -1
            // is cast to byte.
            extendProperty.RedProperty.LineBlankStrength = (byte)(comboBox_RLineBlankStrength.SelectedIndex);
            extendProperty.GreenProperty.LineBlankStrength = (byte)(comboBox_GLineBlankStrength.SelectedIndex);
            extendProperty.BlueProperty.LineBlankStrength = (byte)(comboBox_BLineBlankStrength.SelectedIndex);

            //列消隐增强模式
            extendProperty.RedProperty.LineBlankEnhanceModeEn = checkBoxn_RUnderGhost.Checked;
            extendProperty.GreenProperty.LineBlankEnhanceModeEn = checkBoxn_GUnderGhost.Checked;
            extendProperty.BlueProperty.LineBlankEnhanceModeEn = checkBoxn_BUnderGhost.Checked;

            //耦合优化
            extendProperty.RedProperty.CouplingOptimizationEn = checkBox_REnableCouplingEnhan.Checked;
            extendProperty.GreenProperty.CouplingOptimizationEn = checkBox_GEnableCouplingEnhan.Checked;
            extendProperty.BlueProperty.CouplingOptimizationEn = checkBox_BEnableCouplingEnhan.Checked;

            //预驱动使能
            extendProperty.RedProperty.PerDriverEnable = checkBox_RRefreshUp.Checked;
            extendProperty.GreenProperty.PerDriverEnable = checkBox_GRefreshUp.Checked;
            extendProperty.BlueProperty.PerDriverEnable = checkBox_BRefreshUp.Checked;

            //开路保护使能
            extendProperty.RedProperty.OpenProtectEnable = checkBox_RLowAshYaxisEn.Checked;
            extendProperty.GreenProperty.OpenProtectEnable = checkBox_GLowAshYaxisEn.Checked;
            extendProperty.BlueProperty.OpenProtectEnable = checkBox_BLowAshYaxisEn.Checked;

            //耦合强度调整
            extendProperty.RedProperty.CouplingStrengthAdjust = (byte)comboBox_RCouplingStrengthAdjust.SelectedIndex;
            extendProperty.GreenProperty.CouplingStrengthAdjust = (byte)comboBox_GCouplingStrengthAdjust.SelectedIndex;
            extendProperty.BlueProperty.CouplingStrengthAdjust = (byte)comboBox_BCouplingStrengthAdjust.SelectedIndex;


            //开路检测点调整
            extendProperty.RedProperty.OpenTestPointAdjust = (byte)comboBox_ROpenTestPointAdjust.SelectedIndex;
            extendProperty.GreenProperty.OpenTestPointAdjust = (byte)comboBox_GOpenTestPointAdjust.SelectedIndex;
            extendProperty.BlueProperty.OpenTestPointAdjust = (byte)comboBox_BOpenTestPointAdjust.SelectedIndex;

            //低灰补偿时间设定
            extendProperty.RedProperty.LowGrayCompsentionTimeSettingMode = (byte)comboBox_RLowGrayCompsentionTimeSettingMode.SelectedIndex;
            extendProperty.GreenProperty.LowGrayCompsentionTimeSettingMode = (byte)comboBox_GLowGrayCompsentionTimeSettingMode.SelectedIndex;
            extendProperty.BlueProperty.LowGrayCompsentionTimeSettingMode = (byte)comboBox_BLowGrayCompsentionTimeSettingMode.SelectedIndex;

            //耦合范围调整
            extendProperty.RedProperty.CouplingRangeAdjust = (byte)comboBox_RCouplingRangeAdjust.SelectedIndex;
            extendProperty.GreenProperty.CouplingRangeAdjust = (byte)comboBox_GCouplingRangeAdjust.SelectedIndex;
            extendProperty.BlueProperty.CouplingRangeAdjust = (byte)comboBox_BCouplingRangeAdjust.SelectedIndex;

            //扫描模式
            extendProperty.RedProperty.ScanMode = (byte)comboBox_RScanMode.SelectedIndex;
            extendProperty.GreenProperty.ScanMode = (byte)comboBox_GScanMode.SelectedIndex;
            extendProperty.BlueProperty.ScanMode = (byte)comboBox_BScanMode.SelectedIndex;

            //开路动态检测
            extendProperty.RedProperty.OpenDynamicTestEnable = checkBox_RFirstSweepEliminationMedium.Checked;
            extendProperty.GreenProperty.OpenDynamicTestEnable = checkBox_GFirstSweepEliminationMedium.Checked;
            extendProperty.BlueProperty.OpenDynamicTestEnable = checkBox_BFirstSweepEliminationMedium.Checked;

            //电流补偿
            extendProperty.RedProperty.CurrentCompsentionEnable = checkBox_RLowCompsention.Checked;
            extendProperty.GreenProperty.CurrentCompsentionEnable = checkBox_GLowCompsention.Checked;
            extendProperty.BlueProperty.CurrentCompsentionEnable = checkBox_BLowCompsention.Checked;


            //动态节能
            extendProperty.RedProperty.DynamicEnergySavingEn = checkBox_RChannelPowerSavingModeEn.Checked;
            extendProperty.GreenProperty.DynamicEnergySavingEn = checkBox_GChannelPowerSavingModeEn.Checked;
            extendProperty.BlueProperty.DynamicEnergySavingEn = checkBox_BChannelPowerSavingModeEn.Checked;

            //低灰补偿强度
            extendProperty.RedProperty.LowGrayCompsentionStrength = (byte)numericUpDown_RLowGrayCompsentionStrength.Value;
            extendProperty.GreenProperty.LowGrayCompsentionStrength = (byte)numericUpDown_GLowGrayCompsentionStrength.Value;
            extendProperty.BlueProperty.LowGrayCompsentionStrength = (byte)numericUpDown_BLowGrayCompsentionStrength.Value;

            //列消隐时长
            extendProperty.RedProperty.LineEliminationLength = (byte)numericUpDown_RLineEliminationLength.Value;
            extendProperty.GreenProperty.LineEliminationLength = (byte)numericUpDown_GLineEliminationLength.Value;
            extendProperty.BlueProperty.LineEliminationLength = (byte)numericUpDown_BLineEliminationLength.Value;

            //电流档位
            extendProperty.RedProperty.CurrentGear = (byte)comboBox_RCurrentGear.SelectedIndex;
            extendProperty.GreenProperty.CurrentGear = (byte)comboBox_GCurrentGear.SelectedIndex;
            extendProperty.BlueProperty.CurrentGear = (byte)comboBox_BCurrentGear.SelectedIndex;

            //预驱动时长
            extendProperty.RedProperty.PerDriverTimeSetting = (byte)numericUpDown_RPerDriverTimeSetting.Value;
            extendProperty.GreenProperty.PerDriverTimeSetting = (byte)numericUpDown_GPerDriverTimeSetting.Value;
            extendProperty.BlueProperty.PerDriverTimeSetting = (byte)numericUpDown_BPerDriverTimeSetting.Value;

            //电流补偿档位
            extendProperty.RedProperty.CurrentCompsentionGear = (byte)numericUpDown_RCurrentCompsentionGear.Value;
            extendProperty.GreenProperty.CurrentCompsentionGear = (byte)numericUpDown_GCurrentCompsentionGear.Value;
            extendProperty.BlueProperty.CurrentCompsentionGear = (byte)numericUpDown_BCurrentCompsentionGear.Value;

            //输出响应
            extendProperty.RedProperty.OutputResponse = (byte)comboBox_ROutputResponse.SelectedIndex;
            extendProperty.GreenProperty.OutputResponse = (byte)comboBox_GOutputResponse.SelectedIndex;
            extendProperty.BlueProperty.OutputResponse = (byte)comboBox_BOutputResponse.SelectedIndex;

            //预驱动模式
            extendProperty.RedProperty.PerDriverMode = (byte)comboBox_RPerDriverMode.SelectedIndex;
            extendProperty.GreenProperty.PerDriverMode = (byte)comboBox_GPerDriverMode.SelectedIndex;
            extendProperty.BlueProperty.PerDriverMode = (byte)comboBox_BPerDriverMode.SelectedIndex;

            //开路阈值
            extendProperty.RedProperty.OpentestThresholdValue = (byte)comboBox_ROpentestThresholdValue.SelectedIndex;
            extendProperty.GreenProperty.OpentestThresholdValue = (byte)comboBox_GOpentestThresholdValue.SelectedIndex;
            extendProperty.BlueProperty.OpentestThresholdValue = (byte)comboBox_BOpentestThresholdValue.SelectedIndex;


            //恒流拐点
            extendProperty.RedProperty.ConstantCurrentInflectionPoint = (byte)comboBox_RConstantCurrentInflectionPoint.SelectedIndex;
            extendProperty.GreenProperty.ConstantCurrentInflectionPoint = (byte)comboBox_GConstantCurrentInflectionPoint.SelectedIndex;
            extendProperty.BlueProperty.ConstantCurrentInflectionPoint = (byte)comboBox_BConstantCurrentInflectionPoint.SelectedIndex;


            // The gains come back from the gain control through out parameters and are stored on
            // the copy as ints.
            int redGain = 0, greenGain = 0, blueGain = 0;
            //电流增益
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            extendProperty.RedGain = redGain;
            extendProperty.GreenGain = greenGain;
            extendProperty.BlueGain = blueGain;





            
        }

        /// <summary>
        /// 从UI界面中获取信息至扩展属性
        /// </summary>
        /// <returns></returns>
        private void GetAdvancedFromUI(ChipCS2033RGBVExtendProperty extendProperty)
        {
            // Leaves the copy unchanged when it or any colour part is missing.
            if ((extendProperty == null)
                || (extendProperty.RedProperty == null)
                || (extendProperty.GreenProperty == null)
                || (extendProperty.BlueProperty == null))
            {
                return;
            }
            


            //先获取寄存器信息
            byte[] firstGroupBytes = uC_ChipExtendReg_1.GetRegValue();
            byte[] secondGroupBytes = uC_ChipExtendReg_2.GetRegValue();
            byte[] thirdGroupBytes = uC_ChipExtendReg_3.GetRegValue();
            byte[] fourthGroupBytes = uC_ChipExtendReg_4.GetRegValue();
            // The first group is widened into a fixed 8-byte buffer. Bytes past
            // firstGroupBytes.Length stay zero, and Array.Copy throws if the editor returns more
            // than 8. For example, a 6-byte group fills bytes 0 to 5 and leaves bytes 6 and 7
            // zero.
            byte[] gummedPaersterLogo = new byte[8];
            Array.Copy(firstGroupBytes, gummedPaersterLogo, firstGroupBytes.Length);
            // Byte 6 is forced to 1 only while the expert panel is visible, overriding the
            // editor's value. When EnabledControl switches to ordinary mode it hides the panel
            // first, so on that path byte 6 keeps whatever the editor held.
            if (panel_expert.Visible)
            {
                gummedPaersterLogo[6] = 1;
            }

            //更新扩展属性
            extendProperty.FromFirstGroupBytes(gummedPaersterLogo);
            extendProperty.FromSecondGroupBytes(secondGroupBytes);
            extendProperty.FromThirdGroupBytes(thirdGroupBytes);
            extendProperty.FromFourthGroupBytes(fourthGroupBytes);
            

        }

        //按键——专家模式
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // The flag is raised before switching, so EnabledControl transfers the values of the
            // view being left.
            _isClick = true;
            // Toggles the stored mode. EnabledControl then shows the matching panel and writes the
            // same value back.
            _extendProperty.IsAdvancedMode = !_extendProperty.IsAdvancedMode;
            EnabledControl(_extendProperty.IsAdvancedMode, false);
        }

        //按键——发送
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // Sending always saves the current view into the board property first, through
            // SendExtendData.
            SendExtendData();
        }
        /// <summary>
        /// 分四组发送增强属性
        /// </summary>
        private void SendExtendData()
        {
            // Saves first, so the bytes sent match the UI and the scan board property holds the
            // same values the hardware receives.
            SaveDataParam();

            
            byte[] firstGroupByte = null;
            byte[] secondGroupByte = null; ;
            byte[] thirdGroupByte = null;
            byte[] fourthGroupByte = null;

            // All four groups are serialized from the just-saved copy before any request is built.
            firstGroupByte = _extendProperty.GetFirstGroupBytes();
            secondGroupByte = _extendProperty.GetSecondGroupBytes();
            thirdGroupByte = _extendProperty.GetThirdGroupBytes();
            fourthGroupByte = _extendProperty.GetFourthGroupBytes();

           

            // Each group goes to the broadcast sender, port and scan board addresses on the
            // selected port, with the same timeout and callback. The four requests are issued back
            // to back, with no check on earlier results.
            PackageRequestWriteData requestFirstGroupWriteData = TGProtocolParser.WriteFirstGroupRegistorGain(
            this.SelectedPortName,
            SystemAddress.SENDER_BROADCAST_ADDRESS,
            SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            "SetConfigRegister",
            false,
            firstGroupByte,
            null,
            new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            this.ServerProxy.SendRequestWriteData(requestFirstGroupWriteData);



            // The callback reads the tag strings, and only "SetConfigRegisterWrite4" is singled
            // out there.
            PackageRequestWriteData requestSecondGroupWriteData = TGProtocolParser.WriteSecondGroupRegistorGain(
           this.SelectedPortName,
           SystemAddress.SENDER_BROADCAST_ADDRESS,
           SystemAddress.PORT_BROADCAST_ADDRESS,
           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
           "SetConfigRegisterWrite3_1",
           false,
           secondGroupByte,
           null,
           new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            this.ServerProxy.SendRequestWriteData(requestSecondGroupWriteData);



            PackageRequestWriteData requestThirdGroupWriteData = TGProtocolParser.WriteThirdGroupRegistorGain(
            this.SelectedPortName,
            SystemAddress.SENDER_BROADCAST_ADDRESS,
            SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            "SetConfigRegisterWrite3_1",
            false,
            thirdGroupByte,
            null,
            new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            this.ServerProxy.SendRequestWriteData(requestThirdGroupWriteData);




            // The fourth group's tag is the one that produces the success prompt, so a fully
            // successful send shows one success box rather than four.
            PackageRequestWriteData requestFourthGroupWriteData = TGProtocolParser.WriteFourthGroupRegistorGain(
            this.SelectedPortName,
            SystemAddress.SENDER_BROADCAST_ADDRESS,
            SystemAddress.PORT_BROADCAST_ADDRESS,
            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
            "SetConfigRegisterWrite4",
            false,
            fourthGroupByte,
            null,
            new CompletePackageRequestEventHandler(CompleteRequestSendExtendData));

            // Last request of the send; results for all four arrive through
            // CompleteRequestSendExtendData.
            this.ServerProxy.SendRequestWriteData(requestFourthGroupWriteData);


           
            

        }

        //发送回调
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completions may arrive off the UI thread. In that case the handler calls itself
            // again through Invoke, so message boxes are only shown on the control's thread.
            if (!this.InvokeRequired)
            {
                String message = String.Empty;
                // Success needs all three conditions: AckCode 0, CommResult SUCCESS and PackResult
                // ok.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.SUCCESS) && (e.Request.PackResult == PackageResults.ok))
                {
                    // Only the fourth group's success shows a prompt, and earlier successes stay
                    // silent. Any failing group shows its own error box, so several failing groups
                    // in one send show several boxes.
                    if (e.Request.Tag == "SetConfigRegisterWrite4")
                    {
                        if (!Common.CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out message))
                        {
                            message = "发送成功！";
                        }

                        CustomMessageBox.ShowCustomMessageBox(ParentForm, message, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Prompt);
                    }
                }
                else
                {
                    if (!Common.CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out message))
                    {
                        message = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, message, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // Re-enters this handler with the same sender and arguments on the UI thread.
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                Invoke(method, new object[] { sender, e });
            }
        }

        //按键——恢复芯片默认状态
        private void crystalButton_SetDefaultVaule_Click(object sender, EventArgs e)
        {
            // Resets the register values in the working copy only. Nothing reaches the scan board
            // until SaveDataParam or a send.
            _extendProperty.SetChipRegisterDefaultValue();

            // The reset is followed by the usual resync of board-level values and the GCLK flag.
            _extendProperty.EnGCLKMutiRate = _isEnMultiplyGclk;
            _extendProperty.SubField = (byte)this._scanBdProp.SubFields;
            _extendProperty.GrayDepth = this._scanBdProp.GrayDepth;
            _extendProperty.ScanType = (byte)_scanBdProp.StandardLedModuleProp.ScanType;

            // The mode follows the visible panel, and only that view is refreshed from the
            // defaults. The hidden view is rebuilt from the copy when the user next switches to
            // it.
            if (panel_expert.Visible)
            {
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvancedUI(_extendProperty);

            }
            else
            {
                // In ordinary mode the per-colour fields and the gains are refilled from the
                // defaults.
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI(_extendProperty);
            }

         
        }

      
        
    }
}
