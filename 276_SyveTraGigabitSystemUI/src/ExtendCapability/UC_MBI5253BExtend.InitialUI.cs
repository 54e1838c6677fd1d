/*
 * Wires the chip-enhancement settings page to its data. Each colour's setting objects
 * (_extendProperty.RedProperty, GreenProperty and BlueProperty) are tied to numeric and checkbox
 * controls through two-way WinForms bindings. Scan-board values in ScanBdProp and _scanBdProp are
 * not bound: they are copied into controls once, with range checks or zero-to-one substitution,
 * and GetLowAshExtendValue copies the low-ash ones back. InitialUI does the binding and then calls
 * the gain, bad-point grade, 5252 reset, pop-button and language initialisers in that order.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MBI5253BExtend : UserControl
    {
        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitialUI()
        {
            // The variable only holds the most recent Binding; each control keeps its own instance
            // in its DataBindings. A control rejects a second binding to the same property, so
            // InitialUI can run only once per control instance.
            Binding binding = null;

            //芯片增强
            //第一次扫描消影
            binding = new Binding("Value", _extendProperty.RedProperty,
                "FirstSweepElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            // With DataSourceUpdateMode.OnPropertyChanged, the colour property is written every
            // time the control's Value changes, not only when the control is validated. Formatting
            // is disabled, so the property type must convert directly to the control's decimal
            // Value.
            numericUpDown_redFirstSweepDimFirst.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.GreenProperty,
                "FirstSweepElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_greenFirstSweepDimFirst.DataBindings.Add(binding);
            binding = new Binding("Value", _extendProperty.BlueProperty,
                "FirstSweepElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_blueFirstSweepDimFirst.DataBindings.Add(binding);

            //消鬼影
            numericUpDown_RUnderEliminateGhost.Maximum = 31;
            // The range is set before the binding is added. That way the value the binding pushes
            // from the data source is checked against 0 to 31 and not against the range set in the
            // designer.
            numericUpDown_RUnderEliminateGhost.Minimum = 0;
            binding = new Binding("Value", _extendProperty.RedProperty,
                "UnderEliminateGhost", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RUnderEliminateGhost.DataBindings.Add(binding);

            numericUpDown_GUnderEliminateGhost.Maximum = 31;
            numericUpDown_GUnderEliminateGhost.Minimum = 0;
            binding = new Binding("Value", _extendProperty.GreenProperty,
                "UnderEliminateGhost", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GUnderEliminateGhost.DataBindings.Add(binding);

            numericUpDown_BUnderEliminateGhost.Maximum = 31;
            numericUpDown_BUnderEliminateGhost.Minimum = 0;
            binding = new Binding("Value", _extendProperty.BlueProperty,
                "UnderEliminateGhost", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BUnderEliminateGhost.DataBindings.Add(binding);

            //消鬼影增强模式
            binding = new Binding("Checked", _extendProperty.RedProperty,
                "UnderEliminateGhostingEnhancedMode", false, DataSourceUpdateMode.OnPropertyChanged);
            // Checkbox bindings use the Checked property, so each bound source property must be a
            // boolean flag.
            checkBox_RUnderEliminateGhostingEnhancedMode.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty.GreenProperty,
                "UnderEliminateGhostingEnhancedMode", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GUnderEliminateGhostingEnhancedMode.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty.BlueProperty,
                "UnderEliminateGhostingEnhancedMode", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BUnderEliminateGhostingEnhancedMode.DataBindings.Add(binding);

            //低灰增强均匀性
            binding = new Binding("Checked", _extendProperty.RedProperty,
                "LowAshEnhanceUniformity", false, DataSourceUpdateMode.OnPropertyChanged);
            // Only the red property's LowAshEnhanceUniformity gets a control in this method. The
            // green and blue properties are not bound here.
            checkBox_RLowAshEnhanceUniformity.DataBindings.Add(binding);

            //消灰去条纹低灰
            binding = new Binding("Checked", _extendProperty.RedProperty,
                "GrayHorizontalStripesEliminateLow", false, DataSourceUpdateMode.OnPropertyChanged);
            // The same source property is bound once per colour. Each checkbox writes only to its
            // own colour's object.
            checkBox_RGrayHorizontalStripesEliminateLow.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty.GreenProperty,
                "GrayHorizontalStripesEliminateLow", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_GGrayHorizontalStripesEliminateLow.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty.BlueProperty,
                "GrayHorizontalStripesEliminateLow", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBox_BGrayHorizontalStripesEliminateLow.DataBindings.Add(binding);

            //低灰偏色补偿
            numericUpDown_RLowAshColorCastCompensation.Maximum = 15;
            // The low-ash colour-cast compensation controls are limited to 0 to 15, half the 0 to
            // 31 range of the ghost-elimination controls above.
            numericUpDown_RLowAshColorCastCompensation.Minimum = 0;
            binding = new Binding("Value", _extendProperty.RedProperty,
                "LowAshColorCastCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RLowAshColorCastCompensation.DataBindings.Add(binding);

            numericUpDown_GLowAshColorCastCompensation.Maximum = 15;
            numericUpDown_GLowAshColorCastCompensation.Minimum = 0;
            binding = new Binding("Value", _extendProperty.GreenProperty,
                "LowAshColorCastCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GLowAshColorCastCompensation.DataBindings.Add(binding);

            numericUpDown_BLowAshColorCastCompensation.Maximum = 15;
            numericUpDown_BLowAshColorCastCompensation.Minimum = 0;
            binding = new Binding("Value", _extendProperty.BlueProperty,
                "LowAshColorCastCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BLowAshColorCastCompensation.DataBindings.Add(binding);

            //RGStrong：R&G 低灰校正增强1X
            numericUpDown_RAdvancedRLowAshColorCastCompensation1.Maximum = 31;
            // The 1X and 3X advanced compensation controls take 0 to 31 for all three colours.
            numericUpDown_RAdvancedRLowAshColorCastCompensation1.Minimum = 0;
            binding = new Binding("Value", _extendProperty.RedProperty,
                "AdvancedRLowAshColorCastCompensation1", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RAdvancedRLowAshColorCastCompensation1.DataBindings.Add(binding);

            numericUpDown_GAdvancedRLowAshColorCastCompensation1.Maximum = 31;
            numericUpDown_GAdvancedRLowAshColorCastCompensation1.Minimum = 0;
            binding = new Binding("Value", _extendProperty.GreenProperty,
                "AdvancedRLowAshColorCastCompensation1", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GAdvancedRLowAshColorCastCompensation1.DataBindings.Add(binding);

            numericUpDown_BAdvancedRLowAshColorCastCompensation1.Maximum = 31;
            numericUpDown_BAdvancedRLowAshColorCastCompensation1.Minimum = 0;
            binding = new Binding("Value", _extendProperty.BlueProperty,
                "AdvancedRLowAshColorCastCompensation1", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BAdvancedRLowAshColorCastCompensation1.DataBindings.Add(binding);

            //RGStrong：R&G 低灰校正增强2X
            numericUpDown_RAdvancedRLowAshColorCastCompensation2.Maximum = 7;
            // The 2X step is narrower, 0 to 7. A source value of 8 or more would not fit this
            // control's range.
            numericUpDown_RAdvancedRLowAshColorCastCompensation2.Minimum = 0;
            binding = new Binding("Value", _extendProperty.RedProperty,
                "AdvancedRLowAshColorCastCompensation2", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RAdvancedRLowAshColorCastCompensation2.DataBindings.Add(binding);

            numericUpDown_GAdvancedRLowAshColorCastCompensation2.Maximum = 7;
            numericUpDown_GAdvancedRLowAshColorCastCompensation2.Minimum = 0;
            binding = new Binding("Value", _extendProperty.GreenProperty,
                "AdvancedRLowAshColorCastCompensation2", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GAdvancedRLowAshColorCastCompensation2.DataBindings.Add(binding);

            numericUpDown_BAdvancedRLowAshColorCastCompensation2.Maximum = 7;
            numericUpDown_BAdvancedRLowAshColorCastCompensation2.Minimum = 0;
            binding = new Binding("Value", _extendProperty.BlueProperty,
                "AdvancedRLowAshColorCastCompensation2", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BAdvancedRLowAshColorCastCompensation2.DataBindings.Add(binding);


            //RGStrong：R&G 低灰校正增强3X
            numericUpDown_RAdvancedRLowAshColorCastCompensation3.Maximum = 31;
            numericUpDown_RAdvancedRLowAshColorCastCompensation3.Minimum = 0;
            binding = new Binding("Value", _extendProperty.RedProperty,
                "AdvancedRLowAshColorCastCompensation3", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RAdvancedRLowAshColorCastCompensation3.DataBindings.Add(binding);

            numericUpDown_GAdvancedRLowAshColorCastCompensation3.Maximum = 31;
            numericUpDown_GAdvancedRLowAshColorCastCompensation3.Minimum = 0;
            binding = new Binding("Value", _extendProperty.GreenProperty,
                "AdvancedRLowAshColorCastCompensation3", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GAdvancedRLowAshColorCastCompensation3.DataBindings.Add(binding);

            numericUpDown_BAdvancedRLowAshColorCastCompensation3.Maximum = 31;
            numericUpDown_BAdvancedRLowAshColorCastCompensation3.Minimum = 0;
            binding = new Binding("Value", _extendProperty.BlueProperty,
                "AdvancedRLowAshColorCastCompensation3", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BAdvancedRLowAshColorCastCompensation3.DataBindings.Add(binding);


            //文字消影
            binding = new Binding("Value", _extendProperty.RedProperty,
                "TextGhostElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            // The text ghost, cross-coupling, first-sweep bias and gradient compensation groups
            // set no range here. The control ranges from the designer apply when the bound values
            // are pushed in.
            numericUpDown_RTextGhostElimination.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GreenProperty,
                "TextGhostElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GTextGhostElimination.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BlueProperty,
                "TextGhostElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BTextGhostElimination.DataBindings.Add(binding);

            //串扰优化
            binding = new Binding("Value", _extendProperty.RedProperty,
                "CrossCouplingOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RCrossCouplingOptimization.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GreenProperty,
                "CrossCouplingOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GCrossCouplingOptimization.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BlueProperty,
                "CrossCouplingOptimization", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BCrossCouplingOptimization.DataBindings.Add(binding);

            //第一次扫描偏色消除
            binding = new Binding("Value", _extendProperty.RedProperty,
                "FirstSweepBiasElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RFirstSweepBiasElimination.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GreenProperty,
                "FirstSweepBiasElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GFirstSweepBiasElimination.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BlueProperty,
                "FirstSweepBiasElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BFirstSweepBiasElimination.DataBindings.Add(binding);

            //电流补偿
            binding = new Binding("Value", _extendProperty.RedProperty,
                "GradientCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RGradientCompensation.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GreenProperty,
                "GradientCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GGradientCompensation.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BlueProperty,
                "GradientCompensation", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BGradientCompensation.DataBindings.Add(binding);

            //电流补偿增强
            binding = new Binding("Value", _extendProperty.RedProperty,
                "GradientCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_RGradientCompensationOne.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.GreenProperty,
                "GradientCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_GGradientCompensationOne.DataBindings.Add(binding);

            binding = new Binding("Value", _extendProperty.BlueProperty,
                "GradientCompensationOne", false, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_BGradientCompensationOne.DataBindings.Add(binding); ;

            // These scan-board low-ash controls have no binding. Their values are copied in once
            // here, and changes reach ScanBdProp only when GetLowAshExtendValue is called.
            checkBox_IsOpenLowAshCompensation.Checked = ScanBdProp.IsOpenLowAshCompensation;
            // A stored zero is replaced by 1 in ScanBdProp itself before the control is filled. A
            // stored 0 therefore becomes 1 in both model and control, while a stored 5 is left as
            // 5.
            if (ScanBdProp.LowAshCompensationOne == 0)
            {
                ScanBdProp.LowAshCompensationOne = 1;
            }
            if (ScanBdProp.LowAshCompensationTwo == 0)
            {
                ScanBdProp.LowAshCompensationTwo = 1;
            }
            // Value is assigned after the zero substitution, so the control never starts at 0 from
            // this path.
            numericUpDown_LowAshCompensationOne.Value = ScanBdProp.LowAshCompensationOne;
            numericUpDown_LowAshCompensationTwo.Value = ScanBdProp.LowAshCompensationTwo;

            //低灰定点补偿
            numericUpDown_LowAshCompensationOne5253.Maximum = 255;
            numericUpDown_LowAshCompensationTwo5253.Maximum = 255;
            // This applies the same zero-to-one rule as the non-5253 pair, again changing the
            // stored ScanBdProp value.
            if (ScanBdProp.LowAshCompensationOne5253 == 0)
            {
                ScanBdProp.LowAshCompensationOne5253 = 1;
            }
            if (ScanBdProp.LowAshCompensationTwo5253 == 0)
            {
                ScanBdProp.LowAshCompensationTwo5253 = 1;
            }
            numericUpDown_LowAshCompensationOne5253.Value = ScanBdProp.LowAshCompensationOne5253;
            numericUpDown_LowAshCompensationTwo5253.Value = ScanBdProp.LowAshCompensationTwo5253;


            //减高对比
            if (ScanBdProp.ReduceHighContrast == 0)
            {
                ScanBdProp.ReduceHighContrast = 0;
            }

            // ReduceHighContrast is clamped in the model to at most 128. A stored 200 becomes 128,
            // and 100 is unchanged. No control is filled from it in this method.
            if (ScanBdProp.ReduceHighContrast > 128)
            {
                ScanBdProp.ReduceHighContrast = 128;
            }

            //灯珠故障消除
            binding = new Binding("Checked", _extendProperty,
                "FailureLEDElimination", false, DataSourceUpdateMode.OnPropertyChanged);
            // This checkbox is bound to _extendProperty itself, not to one colour's object, so it
            // holds a single flag for all colours.
            checkBox_SetConfig.DataBindings.Add(binding);

            // The button's enabled state is taken once from the current flag. Later changes to the
            // checkbox are handled by checkBox_SetConfig_CheckedChanged, attached on the next line
            // after the binding exists.
            crystalButton_SetConfig.Enabled = _extendProperty.FailureLEDElimination;
            checkBox_SetConfig.CheckedChanged += checkBox_SetConfig_CheckedChanged;

            //R / G/B
            InitialGain();

            //墨色一致脏点等级
            InitialDislodgeBadPointsGrade();

            //5252 自动复位
            Initial5252Reset();

            InitialPopButton();

            // This runs last, after every control has been filled.
            UpdateLanguage();

        }

        /// <summary>
        /// Takes Form_LEDScreenConfig.HsLangTable and keeps that reference in _hsTable. It changes
        /// no control text itself.
        /// </summary>
        private void UpdateLanguage()
        {
            var hs = Form_LEDScreenConfig.HsLangTable;
            this._hsTable = hs;
        }

        /// <summary>
        /// 墨色一致脏点等级
        /// </summary>
        private void InitialDislodgeBadPointsGrade()
        {
            // Each colour's grade is copied only if it lies within that control's own Minimum and
            // Maximum. Otherwise the control is set to 1, which must then lie within the range.
            // For example, with a range of 1 to 5 and a stored grade of 9, the control shows 1.
            // The stored grade is not changed, and since there is no binding, edits do not flow
            // back here.
            if (_extendProperty.RedProperty.DislodgeBadPointsGrade >= numericUpDown_RDislodgeBadPointsGrade.Minimum
                && _extendProperty.RedProperty.DislodgeBadPointsGrade <= numericUpDown_RDislodgeBadPointsGrade.Maximum)
            {
                numericUpDown_RDislodgeBadPointsGrade.Value = _extendProperty.RedProperty.DislodgeBadPointsGrade;
            }
            else
            {
                numericUpDown_RDislodgeBadPointsGrade.Value = 1;
            }

            // This is the same check and fallback for green, against the green control's own
            // range.
            if (_extendProperty.GreenProperty.DislodgeBadPointsGrade >= numericUpDown_GDislodgeBadPointsGrade.Minimum
                && _extendProperty.GreenProperty.DislodgeBadPointsGrade <= numericUpDown_GDislodgeBadPointsGrade.Maximum)
            {
                numericUpDown_GDislodgeBadPointsGrade.Value = _extendProperty.GreenProperty.DislodgeBadPointsGrade;
            }
            else
            {
                numericUpDown_GDislodgeBadPointsGrade.Value = 1;
            }

            // This is the same check and fallback for blue, against the blue control's own range.
            if (_extendProperty.BlueProperty.DislodgeBadPointsGrade >= numericUpDown_BDislodgeBadPointsGrade.Minimum
                && _extendProperty.BlueProperty.DislodgeBadPointsGrade <= numericUpDown_BDislodgeBadPointsGrade.Maximum)
            {
                numericUpDown_BDislodgeBadPointsGrade.Value = _extendProperty.BlueProperty.DislodgeBadPointsGrade;
            }
            else
            {
                numericUpDown_BDislodgeBadPointsGrade.Value = 1;
            }

        }

        /// <summary>
        /// 自动重置5252芯片
        /// </summary>
        private void Initial5252Reset()
        {
            // The checkbox mirrors the auto/manual 5252 reset switch. The two buttons are then
            // enabled opposite to each other.
            this.checkBox_AutoRester.Checked = _scanBdProp.AutoOrManual5252ResetSwitch;
            if (this.checkBox_AutoRester.Checked)
            {
                // In auto mode only the auto-reset settings button is usable. The manual reset
                // button is disabled.
                this.crystalButton_AutoResterSet.Enabled = true;
                this.crystalButton_Rester.Enabled = false;
            }
            else
            {
                // In manual mode only the manual reset button is usable.
                this.crystalButton_AutoResterSet.Enabled = false;
                this.crystalButton_Rester.Enabled = true;
            }
        }

        /// <summary>
        /// 初始化增益
        /// </summary>
        private void InitialGain()
        {
            // A gain outside the scroll bar's range is skipped, and the bar keeps its current
            // value. Unlike the bad-point grade, there is no fallback value. ScrollBar.Value
            // throws if assigned outside Minimum to Maximum.
            if (_scanBdProp.RedGain >= this.hScrollBar_RGain.Minimum &&
                _scanBdProp.RedGain <= this.hScrollBar_RGain.Maximum)
            {
                this.hScrollBar_RGain.Value = _scanBdProp.RedGain;
            }
            // This is the same range check for the green gain against its own scroll bar.
            if (_scanBdProp.GreenGain >= this.hScrollBar_GGain.Minimum &&
                _scanBdProp.GreenGain <= this.hScrollBar_GGain.Maximum)
            {
                this.hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            }
            // This is the same range check for the blue gain against its own scroll bar.
            if (_scanBdProp.BlueGain >= this.hScrollBar_BGain.Minimum &&
                _scanBdProp.BlueGain <= this.hScrollBar_BGain.Maximum)
            {
                this.hScrollBar_BGain.Value = _scanBdProp.BlueGain;
            }

            // The gain text boxes get their LostFocus handlers here. Each call to InitialGain adds
            // another subscription.
            floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
            floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
            floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;

            // The chip-dependent steps run only when the chip attribute dictionary has been set.
            if (_chipBuildInAttributeDict != null)
            {
                // Both calls receive the standard module's driver chip type. UpdataUIData runs
                // only if _curDisplayChipInfo.ReadChipSucAndSupportGain is true after these two
                // calls.
                FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    UpdataUIData();
                }
            }
        }

        /// <summary>
        /// Copies the five unbound low-ash controls back into ScanBdProp. Callers must invoke it
        /// before relying on those ScanBdProp values. Each decimal Value is cast to byte, so a
        /// value of 12 is stored as 12.
        /// </summary>
        public void GetLowAshExtendValue()
        {
            // The checkbox state is written back as a plain boolean.
            ScanBdProp.IsOpenLowAshCompensation = this.checkBox_IsOpenLowAshCompensation.Checked;
            ScanBdProp.LowAshCompensationOne = (byte)this.numericUpDown_LowAshCompensationOne.Value;
            ScanBdProp.LowAshCompensationTwo = (byte)this.numericUpDown_LowAshCompensationTwo.Value;
            // The 5253 controls were given a Maximum of 255 in InitialUI, so their values fit the
            // byte cast.
            ScanBdProp.LowAshCompensationOne5253 = (byte)this.numericUpDown_LowAshCompensationOne5253.Value;
            ScanBdProp.LowAshCompensationTwo5253 = (byte)this.numericUpDown_LowAshCompensationTwo5253.Value;
        }

        /// <summary>
        /// Passes the three scan-board gains to UpdateGain as bytes. In the default unchecked
        /// context, a gain wider than byte keeps only its low eight bits, so 300 would become 44.
        /// </summary>
        private void UpdataUIData()
        {
            //通用UI的增益
            UpdateGain((byte)_scanBdProp.RedGain, (byte)_scanBdProp.GreenGain, (byte)_scanBdProp.BlueGain);
        }
    }
}
