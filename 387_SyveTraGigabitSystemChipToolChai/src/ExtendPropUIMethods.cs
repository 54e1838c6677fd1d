/*
 * Moves a set of per-colour (R, G, B) extended chip settings between WinForms controls and a chip
 * property store that MLCore reads and writes by "params_extendproperty/..." keys, and sends
 * related commands to scan boards. IntialComBoxControl fills the combo box item lists and selects
 * their stored indexes. It then calls UpdateOrdinaryUI to load every other control, and
 * UpdataLowGrayFirstLineDarkCompsention to pick which compensation spinner each colour shows.
 * SaveOrdinaryDataToChipModel walks the same controls the other way and writes each value back
 * under the same key it was read from. Hardware writes go through the SendDataToHW extension,
 * which hands SendToHW to the framework's asynchronous command template together with the address,
 * tag and bytes. Controls are looked up by container and name on every call, so no control
 * references are kept between calls; apart from MLCore, the only static state here is _isClick.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipToolChainML.Controls;
using Nova.Control;
using System.Collections.Generic;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.HardwareFiles;
using Nova.Lct.Framework.Common;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// Static helpers and a Control extension shared by the extended-property UI; every method
    /// works on the current MLCore context rather than on its own state.
    /// </summary>
    public static class ExtendPropUIMethods
    {
        /// <summary>
        /// 是否是点击按钮
        /// </summary>
        public static bool _isClick = false;
        #region ExtendProperty
        /// <summary>
        /// Builds the item lists of the extended grid's combo boxes, selects the stored indexes,
        /// then loads the rest of the grid from the chip store.
        /// </summary>
        public static void IntialComBoxControl()
        {
            // While MLCore reports this container as injecting, the method returns before touching
            // any control or item list.
            if (MLCore.IsContainerInjecting("container_extendgrid")) return;
            var comboBox_RSlowlyOpen = MLCore.GetControl<ComboBox>("container_extendgrid", "comboBox_RSlowlyOpen");
            var comboBox_GSlowlyOpen = MLCore.GetControl<ComboBox>("container_extendgrid", "comboBox_GSlowlyOpen");
            var comboBox_BSlowlyOpen = MLCore.GetControl<ComboBox>("container_extendgrid", "comboBox_BSlowlyOpen");
            var comboBox_RKneeVoltage = MLCore.GetControl<ComboBox>("container_extendgrid", "comboBox_RKneeVoltage");
            var comboBox_GKneeVoltage = MLCore.GetControl<ComboBox>("container_extendgrid", "comboBox_GKneeVoltage");
            var comboBox_BKneeVoltage = MLCore.GetControl<ComboBox>("container_extendgrid", "comboBox_BKneeVoltage");
            var comboBox_BlackScreenEnergySaving = MLCore.GetControl<ComboBox>("container_extendgrid", "comboBox_BlackScreenEnergySaving");
            var comboBox_DisplayMode = MLCore.GetControl<ComboBox>("container_extendgrid", "comboBox_DisplayMode");


            // Each list is cleared before it is filled, so calling this method again does not
            // duplicate entries.
            comboBox_RSlowlyOpen.Items.Clear();
            comboBox_GSlowlyOpen.Items.Clear();
            comboBox_BSlowlyOpen.Items.Clear();

            // The slowly-open lists hold the integers 1 to 4, and the store keeps the selected
            // index, 0 to 3. For example, a stored 2 selects the item 3, and choosing item 1 saves
            // 0.
            for (int i = 0; i < 4; ++i)
            {
                string item = (i + 1).ToString();
                comboBox_RSlowlyOpen.Items.Add(i + 1);
                comboBox_GSlowlyOpen.Items.Add(i + 1);
                comboBox_BSlowlyOpen.Items.Add(i + 1);
            }

            comboBox_RKneeVoltage.Items.Clear();
            comboBox_GKneeVoltage.Items.Clear();
            comboBox_BKneeVoltage.Items.Clear();
            // The knee-voltage items are 0.16 + i * 0.08 for i = 0..3, giving 0.16, 0.24, 0.32 and
            // 0.40. They are added as doubles, and the store again keeps only the index 0 to 3.
            for (int i = 0; i < 4; ++i)
            {
                string item = (0.16 + (i) * 0.08).ToString("f2"); //2位小数；
                comboBox_RKneeVoltage.Items.Add((0.16 + (i) * 0.08));
                comboBox_GKneeVoltage.Items.Add((0.16 + (i) * 0.08));
                comboBox_BKneeVoltage.Items.Add((0.16 + (i) * 0.08));
            }

            // Both lists get exactly two entries from the language package buffers, so the stored
            // energy-saving mode and display mode must be 0 or 1 to be valid indexes.
            comboBox_BlackScreenEnergySaving.Items.Clear();
            comboBox_BlackScreenEnergySaving.Items.Add(MLCore.ExtendPropLangPackage.BlackScreenEnergySavingBuffers[0]);
            comboBox_BlackScreenEnergySaving.Items.Add(MLCore.ExtendPropLangPackage.BlackScreenEnergySavingBuffers[1]);

            comboBox_DisplayMode.Items.Clear();
            comboBox_DisplayMode.Items.Add(MLCore.ExtendPropLangPackage.DisplayModeBuffers[0]);
            comboBox_DisplayMode.Items.Add(MLCore.ExtendPropLangPackage.DisplayModeBuffers[1]);


            // Stored values are used directly as SelectedIndex. A WinForms ComboBox throws
            // ArgumentOutOfRangeException for an index below -1 or at or above its item count, so
            // each stored value must match the list built above.
            comboBox_RSlowlyOpen.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/SlowlyOpeningR");
            comboBox_GSlowlyOpen.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/SlowlyOpeningG");
            comboBox_BSlowlyOpen.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/SlowlyOpeningB");
            comboBox_RKneeVoltage.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/KneeVoltageR");
            comboBox_GKneeVoltage.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/KneeVoltageG");
            comboBox_BKneeVoltage.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/KneeVoltageB");
            // These two keys are read through the typed overloads (ushort and int).
            // UpdateOrdinaryUI reads the same keys through the untyped overload.
            comboBox_BlackScreenEnergySaving.SelectedIndex = MLCore.GetChipPropertyValue<ushort>("params_extendproperty/EnergySavingMode");
            comboBox_DisplayMode.SelectedIndex = MLCore.GetChipPropertyValue<int>("params_extendproperty/DisplayMode");

            // UpdateOrdinaryUI must run before the visibility update, because it sets the
            // fine-tuning check boxes from the store and UpdataLowGrayFirstLineDarkCompsention
            // reads those check boxes.
            UpdateOrdinaryUI();
            UpdataLowGrayFirstLineDarkCompsention();


            //不允许去除坏点复选框按钮控制使能
            var enableToRemoveBadPoints = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_EnableToRemoveBadPoints");
            // The remove-bad-points button is enabled only while its check box is checked.
            // UpdateOrdinaryUI has just loaded that check box from the store.
            var crystalButton_GetRidOfTheBadPoints = MLCore.GetControl<CrystalButton>("container_extendgrid", "crystalButton_GetRidOfTheBadPoints");
            crystalButton_GetRidOfTheBadPoints.Enabled = enableToRemoveBadPoints.Checked;

        }

        /// <summary>
        /// For each colour, exactly one of the two first-line dark compensation spinners is
        /// visible: the Up spinner when that colour's fine-tuning box is checked, the Down spinner
        /// otherwise. Both spinners stay bound to their own keys, so a hidden spinner's value is
        /// still saved.
        /// </summary>
        public static void UpdataLowGrayFirstLineDarkCompsention()
        {
            var checkBox_RFineTuning = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_RFineTuning");
            var checkBox_GFineTuning = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_GFineTuning");
            var checkBox_BFineTuning = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_BFineTuning");

            var numericUpDown_RLowGrayFirstLineDarkCompsentionUp = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionUp");
            var numericUpDown_RLowGrayFirstLineDarkCompsentionDown = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionDown");

            var numericUpDown_GLowGrayFirstLineDarkCompsentionUp = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionUp");
            var numericUpDown_GLowGrayFirstLineDarkCompsentionDown = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionDown");

            var numericUpDown_BLowGrayFirstLineDarkCompsentionUp = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionUp");
            var numericUpDown_BLowGrayFirstLineDarkCompsentionDown = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionDown");
            numericUpDown_RLowGrayFirstLineDarkCompsentionUp.Visible = checkBox_RFineTuning.Checked;
            numericUpDown_RLowGrayFirstLineDarkCompsentionDown.Visible = !checkBox_RFineTuning.Checked;

            numericUpDown_GLowGrayFirstLineDarkCompsentionUp.Visible = checkBox_GFineTuning.Checked;
            numericUpDown_GLowGrayFirstLineDarkCompsentionDown.Visible = !checkBox_GFineTuning.Checked;

            numericUpDown_BLowGrayFirstLineDarkCompsentionUp.Visible = checkBox_BFineTuning.Checked;
            numericUpDown_BLowGrayFirstLineDarkCompsentionDown.Visible = !checkBox_BFineTuning.Checked;
        }

        /// <summary>
        /// Switches the extend control between its expert panel and its normal and current-gain
        /// panels, relabels the advance button and records the mode in the chip store.
        /// </summary>
        public static void UpDateMode(bool enable)
        {
            UserControl userControl;

            // If the "ov_Extend" overload cannot be loaded, or is not a UC_ExtendControl, the
            // method returns before any panel, label or stored value changes.
            if (MLUISupports.LoadOverload("ov_Extend", out userControl) == false || userControl == null) return;
            UC_ExtendControl uC_ExtendControl = userControl as UC_ExtendControl;
            if (uC_ExtendControl == null)
            {
                return;
            }
            string outStr = "";

            // This button lives in "container_extendopters", not in the extended grid container
            // used elsewhere in this class.
            var crystalButton_Advanced = MLCore.GetControl<CrystalButton>("container_extendopters", "crystalButton_Advance");
            if (enable == true)
            {
                // In expert mode the expert panel is shown and both other panels are hidden. The
                // button then shows the "CommonsMode" translation, so its text names the mode a
                // click switches to.
                uC_ExtendControl.panel_Expert.Visible = true;
                uC_ExtendControl.panel_Normal.Visible = uC_ExtendControl.panel_CurrentGain.Visible = false;

                MLCore.CapLangPackage.Translate("MainTable", "CommonsMode", out outStr, @"普通模式");
                crystalButton_Advanced.Text = outStr;

                // _isClick is cleared in both branches, so a set flag lasts only until the next
                // call to this method.
                if (_isClick)
                {
                    _isClick = false;
                }
            }
            else
            {
                // In normal mode the expert panel is hidden, the normal and current-gain panels
                // are shown, and the button shows the "AdvancedMode" translation.
                uC_ExtendControl.panel_Expert.Visible = false;
                uC_ExtendControl.panel_Normal.Visible = uC_ExtendControl.panel_CurrentGain.Visible = true;

                MLCore.CapLangPackage.Translate("MainTable", "AdvancedMode", out outStr, @"高级模式");
                crystalButton_Advanced.Text = outStr;
                if (_isClick)
                {
                    _isClick = false;
                }
            }

            // The mode is stored as the byte 1 for expert and 0 for normal, after the panels have
            // been updated.
            MLCore.SetChipPropertyValue("params_extendproperty/IsAdvancedMode", (byte)(enable == true ? 1 : 0));
        }

        /// <summary>
        /// Loads every extended-grid control, and the current-gain control, from the chip store.
        /// Keys and controls pair one to one with SaveOrdinaryDataToChipModel.
        /// </summary>
        private static void UpdateOrdinaryUI()
        {
            // The same names are looked up again here instead of being passed in. Any rename must
            // be made in this method, in IntialComBoxControl and in the save method.
            var numericUpDown_RShadowEliminationLevel = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RShadowEliminationLevel");
            var numericUpDown_GShadowEliminationLevel = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GShadowEliminationLevel");
            var numericUpDown_BShadowEliminationLevel = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BShadowEliminationLevel");
            var numericUpDown_RShadowEliminationTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RShadowEliminationTime");
            var numericUpDown_GShadowEliminationTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GShadowEliminationTime");
            var numericUpDown_BShadowEliminationTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BShadowEliminationTime");
            var numericUpDown_LowAshUniformity = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_LowAshUniformity");

            var checkBox_RFineTuning = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_RFineTuning");
            var checkBox_GFineTuning = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_GFineTuning");
            var checkBox_BFineTuning = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_BFineTuning");

            var numericUpDown_RLowGrayFirstLineDarkCompsentionUp = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionUp");
            var numericUpDown_GLowGrayFirstLineDarkCompsentionUp = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionUp");
            var numericUpDown_BLowGrayFirstLineDarkCompsentionUp = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionUp");

            var numericUpDown_RLowGrayFirstLineDarkCompsentionDown = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionDown");
            var numericUpDown_GLowGrayFirstLineDarkCompsentionDown = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionDown");
            var numericUpDown_BLowGrayFirstLineDarkCompsentionDown = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionDown");


            var numericUpDown_RLowAshColorCompensation = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowAshColorCompensation");
            var numericUpDown_GLowAshColorCompensation = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowAshColorCompensation");
            var numericUpDown_BLowAshColorCompensation = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowAshColorCompensation");

            var numericUpDown_RLowGrayFirstLineDarkCompsentionTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionTime");
            var numericUpDown_GLowGrayFirstLineDarkCompsentionTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionTime");
            var numericUpDown_BLowGrayFirstLineDarkCompsentionTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionTime");

            var numericUpDown_RCouplingOptimizationSecond = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RCouplingOptimizationSecond");
            var numericUpDown_GCouplingOptimizationSecond = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GCouplingOptimizationSecond");
            var numericUpDown_BCouplingOptimizationSecond = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BCouplingOptimizationSecond");
            var checkBox_REnableCouplingToAdjust = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_REnableCouplingToAdjust");
            var checkBox_GEnableCouplingToAdjust = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_GEnableCouplingToAdjust");
            var checkBox_BEnableCouplingToAdjust = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_BEnableCouplingToAdjust");

            var numericUpDown_RCouplingOptimizationFirst = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RCouplingOptimizationFirst");
            var numericUpDown_GCouplingOptimizationFirst = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GCouplingOptimizationFirst");
            var numericUpDown_BCouplingOptimizationFirst = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BCouplingOptimizationFirst");
            var checkBox_CouplingEnhancedMode = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_CouplingEnhancedMode");


            // The combo boxes are fetched as ComboBoxWithTooltip here, while IntialComBoxControl
            // fetches the same names as ComboBox.
            var comboBox_RSlowlyOpen = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_RSlowlyOpen");
            var comboBox_GSlowlyOpen = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_GSlowlyOpen");
            var comboBox_BSlowlyOpen = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_BSlowlyOpen");
            var comboBox_RKneeVoltage = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_RKneeVoltage");
            var comboBox_GKneeVoltage = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_GKneeVoltage");
            var comboBox_BKneeVoltage = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_BKneeVoltage");
            var comboBox_BlackScreenEnergySaving = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_BlackScreenEnergySaving");
            var comboBox_DisplayMode = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_DisplayMode");

            var crystalButton_GetRidOfTheBadPoints = MLCore.GetControl<CrystalButton>("container_extendgrid", "crystalButton_GetRidOfTheBadPoints");
            var enableToRemoveBadPoints = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_EnableToRemoveBadPoints");

            // The current-gain control lives in its own container, "container_extendcurrentgain".
            UC_ChipCurrentGain uC_ChipCurrentGain = MLCore.GetControl<UC_ChipCurrentGain>("container_extendcurrentgain", "control_ChipCurrentGain");

            // NumericUpDown.Value throws ArgumentOutOfRangeException when set outside the
            // control's Minimum..Maximum, so each stored value must fit its spinner's range.
            numericUpDown_RShadowEliminationLevel.Value = MLCore.GetChipPropertyValue("params_extendproperty/ShadowEliminationLevelR");
            numericUpDown_GShadowEliminationLevel.Value = MLCore.GetChipPropertyValue("params_extendproperty/ShadowEliminationLevelG");
            numericUpDown_BShadowEliminationLevel.Value = MLCore.GetChipPropertyValue("params_extendproperty/ShadowEliminationLevelB");
            numericUpDown_RShadowEliminationTime.Value = MLCore.GetChipPropertyValue("params_extendproperty/ShadowEliminationTimeR");
            numericUpDown_GShadowEliminationTime.Value = MLCore.GetChipPropertyValue("params_extendproperty/ShadowEliminationTimeG");
            numericUpDown_BShadowEliminationTime.Value = MLCore.GetChipPropertyValue("params_extendproperty/ShadowEliminationTimeB");
            numericUpDown_LowAshUniformity.Value = MLCore.GetChipPropertyValue("params_extendproperty/LowAshUniformity");

            // A check box is checked only when its stored value equals exactly 1; 0, and any value
            // other than 1, leave it unchecked.
            checkBox_RFineTuning.Checked = (MLCore.GetChipPropertyValue("params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnableR") == 1);
            checkBox_GFineTuning.Checked = (MLCore.GetChipPropertyValue("params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnableG") == 1);
            checkBox_BFineTuning.Checked = (MLCore.GetChipPropertyValue("params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnableB") == 1);

            numericUpDown_RLowGrayFirstLineDarkCompsentionUp.Value = MLCore.GetChipPropertyValue("params_extendproperty/TheFirstSweepDarkCompensationUpR");
            numericUpDown_GLowGrayFirstLineDarkCompsentionUp.Value = MLCore.GetChipPropertyValue("params_extendproperty/TheFirstSweepDarkCompensationUpG");
            numericUpDown_BLowGrayFirstLineDarkCompsentionUp.Value = MLCore.GetChipPropertyValue("params_extendproperty/TheFirstSweepDarkCompensationUpB");

            // The Down values are read as ushort, while the Up values just above use the untyped
            // overload.
            numericUpDown_RLowGrayFirstLineDarkCompsentionDown.Value = MLCore.GetChipPropertyValue<ushort>("params_extendproperty/FineTuningTheFirstSweepDarkCompensationDownR");
            numericUpDown_GLowGrayFirstLineDarkCompsentionDown.Value = MLCore.GetChipPropertyValue<ushort>("params_extendproperty/FineTuningTheFirstSweepDarkCompensationDownG");
            numericUpDown_BLowGrayFirstLineDarkCompsentionDown.Value = MLCore.GetChipPropertyValue<ushort>("params_extendproperty/FineTuningTheFirstSweepDarkCompensationDownB");


            numericUpDown_RLowAshColorCompensation.Value = MLCore.GetChipPropertyValue("params_extendproperty/LowAshColorCompensationR");
            numericUpDown_GLowAshColorCompensation.Value = MLCore.GetChipPropertyValue("params_extendproperty/LowAshColorCompensationG");
            numericUpDown_BLowAshColorCompensation.Value = MLCore.GetChipPropertyValue("params_extendproperty/LowAshColorCompensationB");

            numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value = MLCore.GetChipPropertyValue("params_extendproperty/TheFirstLineSlantsDarkCompensationTimeR");
            numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value = MLCore.GetChipPropertyValue("params_extendproperty/TheFirstLineSlantsDarkCompensationTimeG");
            numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value = MLCore.GetChipPropertyValue("params_extendproperty/TheFirstLineSlantsDarkCompensationTimeB");

            numericUpDown_RCouplingOptimizationSecond.Value = MLCore.GetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust2R");
            numericUpDown_GCouplingOptimizationSecond.Value = MLCore.GetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust2G");
            numericUpDown_BCouplingOptimizationSecond.Value = MLCore.GetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust2B");

            checkBox_REnableCouplingToAdjust.Checked = (MLCore.GetChipPropertyValue("params_extendproperty/EnableCouplingToAdjustR") == 1);
            checkBox_GEnableCouplingToAdjust.Checked = (MLCore.GetChipPropertyValue("params_extendproperty/EnableCouplingToAdjustG") == 1);
            checkBox_BEnableCouplingToAdjust.Checked = (MLCore.GetChipPropertyValue("params_extendproperty/EnableCouplingToAdjustB") == 1);

            numericUpDown_RCouplingOptimizationFirst.Value = MLCore.GetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust1R");
            numericUpDown_GCouplingOptimizationFirst.Value = MLCore.GetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust1G");
            numericUpDown_BCouplingOptimizationFirst.Value = MLCore.GetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust1B");
            checkBox_CouplingEnhancedMode.Checked = MLCore.GetChipPropertyValue("params_extendproperty/CouplingEnhancedMode") == 1;
            // These combo indexes repeat what IntialComBoxControl already set. When this method is
            // called from ResetScanBdPropData, they are the only place the combo boxes get
            // refreshed.
            comboBox_RSlowlyOpen.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/SlowlyOpeningR");
            comboBox_GSlowlyOpen.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/SlowlyOpeningG");
            comboBox_BSlowlyOpen.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/SlowlyOpeningB");
            comboBox_RKneeVoltage.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/KneeVoltageR");
            comboBox_GKneeVoltage.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/KneeVoltageG");
            comboBox_BKneeVoltage.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/KneeVoltageB");
            comboBox_BlackScreenEnergySaving.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/EnergySavingMode");
            comboBox_DisplayMode.SelectedIndex = MLCore.GetChipPropertyValue("params_extendproperty/DisplayMode");
            //是否开启去除坏点选择框控制
            enableToRemoveBadPoints.Checked = (MLCore.GetChipPropertyValue("params_extendproperty/EnableToRemoveBadPoints") == 1);
            // Keeps the remove-bad-points button enablement in step with the check box just
            // loaded.
            crystalButton_GetRidOfTheBadPoints.Enabled = enableToRemoveBadPoints.Checked;

            // The three chip gains from the store are pushed into the current-gain control in R,
            // G, B order.
            uC_ChipCurrentGain.SetCurrentGain(MLCore.GetChipPropertyValue("params_extendproperty/ChipGainR"), MLCore.GetChipPropertyValue("params_extendproperty/ChipGainG"), MLCore.GetChipPropertyValue("params_extendproperty/ChipGainB"));
        }

        /// <summary>
        /// Writes every extended-grid control, and the current-gain control, back to the chip store
        /// under the same keys UpdateOrdinaryUI reads.
        /// </summary>
        public static void SaveOrdinaryDataToChipModel()
        {
            var numericUpDown_RShadowEliminationLevel = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RShadowEliminationLevel");
            var numericUpDown_GShadowEliminationLevel = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GShadowEliminationLevel");
            var numericUpDown_BShadowEliminationLevel = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BShadowEliminationLevel");
            var numericUpDown_RShadowEliminationTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RShadowEliminationTime");
            var numericUpDown_GShadowEliminationTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GShadowEliminationTime");
            var numericUpDown_BShadowEliminationTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BShadowEliminationTime");
            var numericUpDown_LowAshUniformity = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_LowAshUniformity");

            var checkBox_RFineTuning = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_RFineTuning");
            var checkBox_GFineTuning = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_GFineTuning");
            var checkBox_BFineTuning = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_BFineTuning");

            var numericUpDown_RLowGrayFirstLineDarkCompsentionUp = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionUp");
            var numericUpDown_GLowGrayFirstLineDarkCompsentionUp = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionUp");
            var numericUpDown_BLowGrayFirstLineDarkCompsentionUp = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionUp");

            var numericUpDown_RLowGrayFirstLineDarkCompsentionDown = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionDown");
            var numericUpDown_GLowGrayFirstLineDarkCompsentionDown = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionDown");
            var numericUpDown_BLowGrayFirstLineDarkCompsentionDown = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionDown");


            var numericUpDown_RLowAshColorCompensation = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowAshColorCompensation"); ;
            var numericUpDown_GLowAshColorCompensation = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowAshColorCompensation");
            var numericUpDown_BLowAshColorCompensation = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowAshColorCompensation");

            var numericUpDown_RLowGrayFirstLineDarkCompsentionTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RLowGrayFirstLineDarkCompsentionTime");
            var numericUpDown_GLowGrayFirstLineDarkCompsentionTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GLowGrayFirstLineDarkCompsentionTime");
            var numericUpDown_BLowGrayFirstLineDarkCompsentionTime = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BLowGrayFirstLineDarkCompsentionTime");

            var numericUpDown_RCouplingOptimizationSecond = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RCouplingOptimizationSecond");
            var numericUpDown_GCouplingOptimizationSecond = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GCouplingOptimizationSecond");
            var numericUpDown_BCouplingOptimizationSecond = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BCouplingOptimizationSecond");
            var checkBox_REnableCouplingToAdjust = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_REnableCouplingToAdjust");
            var checkBox_GEnableCouplingToAdjust = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_GEnableCouplingToAdjust");
            var checkBox_BEnableCouplingToAdjust = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_BEnableCouplingToAdjust");

            var numericUpDown_RCouplingOptimizationFirst = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_RCouplingOptimizationFirst");
            var numericUpDown_GCouplingOptimizationFirst = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_GCouplingOptimizationFirst");
            var numericUpDown_BCouplingOptimizationFirst = MLCore.GetControl<NumericUpDown>("container_extendgrid", "numericUpDown_BCouplingOptimizationFirst");
            var checkBox_CouplingEnhancedMode = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_CouplingEnhancedMode");

            var comboBox_RSlowlyOpen = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_RSlowlyOpen");
            var comboBox_GSlowlyOpen = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_GSlowlyOpen");
            var comboBox_BSlowlyOpen = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_BSlowlyOpen");
            var comboBox_RKneeVoltage = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_RKneeVoltage");
            var comboBox_GKneeVoltage = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_GKneeVoltage");
            var comboBox_BKneeVoltage = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_BKneeVoltage");
            var comboBox_BlackScreenEnergySaving = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_BlackScreenEnergySaving");
            var comboBox_DisplayMode = MLCore.GetControl<ComboBoxWithTooltip>("container_extendgrid", "comboBox_DisplayMode");

            var crystalButton_GetRidOfTheBadPoints = MLCore.GetControl<CrystalButton>("container_extendgrid", "crystalButton_GetRidOfTheBadPoints");
            var enableToRemoveBadPoints = MLCore.GetControl<CheckBox>("container_extendgrid", "checkBox_EnableToRemoveBadPoints");

            UC_ChipCurrentGain uC_ChipCurrentGain = MLCore.GetControl<UC_ChipCurrentGain>("container_extendcurrentgain", "control_ChipCurrentGain");

            // Spinner values are decimals cast to byte. C# truncates any fraction, for example
            // 12.7 becomes 12, and a decimal outside 0..255 raises OverflowException, so spinner
            // ranges must stay within a byte.
            MLCore.SetChipPropertyValue("params_extendproperty/ShadowEliminationLevelR", (byte)numericUpDown_RShadowEliminationLevel.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/ShadowEliminationLevelG", (byte)numericUpDown_GShadowEliminationLevel.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/ShadowEliminationLevelB", (byte)numericUpDown_BShadowEliminationLevel.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/ShadowEliminationTimeR", (byte)numericUpDown_RShadowEliminationTime.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/ShadowEliminationTimeG", (byte)numericUpDown_GShadowEliminationTime.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/ShadowEliminationTimeB", (byte)numericUpDown_BShadowEliminationTime.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/LowAshUniformity", (byte)numericUpDown_LowAshUniformity.Value);

            // Check boxes are written as the int 1 or 0, not as a byte, matching the "== 1" test
            // used when loading.
            MLCore.SetChipPropertyValue("params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnableR", (checkBox_RFineTuning.Checked ? 1 : 0));
            MLCore.SetChipPropertyValue("params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnableG", (checkBox_GFineTuning.Checked ? 1 : 0));
            MLCore.SetChipPropertyValue("params_extendproperty/FineTuningTheFirstSweepDarkCompensationEnableB", (checkBox_BFineTuning.Checked ? 1 : 0));

            MLCore.SetChipPropertyValue("params_extendproperty/TheFirstSweepDarkCompensationUpR", (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionUp.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/TheFirstSweepDarkCompensationUpG", (byte)numericUpDown_GLowGrayFirstLineDarkCompsentionUp.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/TheFirstSweepDarkCompensationUpB", (byte)numericUpDown_BLowGrayFirstLineDarkCompsentionUp.Value);

            MLCore.SetChipPropertyValue("params_extendproperty/FineTuningTheFirstSweepDarkCompensationDownR", (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionDown.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/FineTuningTheFirstSweepDarkCompensationDownG", (byte)numericUpDown_GLowGrayFirstLineDarkCompsentionDown.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/FineTuningTheFirstSweepDarkCompensationDownB", (byte)numericUpDown_BLowGrayFirstLineDarkCompsentionDown.Value);


            MLCore.SetChipPropertyValue("params_extendproperty/LowAshColorCompensationR", (byte)numericUpDown_RLowAshColorCompensation.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/LowAshColorCompensationG", (byte)numericUpDown_GLowAshColorCompensation.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/LowAshColorCompensationB", (byte)numericUpDown_BLowAshColorCompensation.Value);

            MLCore.SetChipPropertyValue("params_extendproperty/TheFirstLineSlantsDarkCompensationTimeR", (byte)numericUpDown_RLowGrayFirstLineDarkCompsentionTime.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/TheFirstLineSlantsDarkCompensationTimeG", (byte)numericUpDown_GLowGrayFirstLineDarkCompsentionTime.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/TheFirstLineSlantsDarkCompensationTimeB", (byte)numericUpDown_BLowGrayFirstLineDarkCompsentionTime.Value);

            MLCore.SetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust2R", (byte)numericUpDown_RCouplingOptimizationSecond.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust2G", (byte)numericUpDown_GCouplingOptimizationSecond.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust2B", (byte)numericUpDown_BCouplingOptimizationSecond.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/EnableCouplingToAdjustR", (checkBox_REnableCouplingToAdjust.Checked ? 1 : 0));
            MLCore.SetChipPropertyValue("params_extendproperty/EnableCouplingToAdjustG", (checkBox_GEnableCouplingToAdjust.Checked ? 1 : 0));
            MLCore.SetChipPropertyValue("params_extendproperty/EnableCouplingToAdjustB", (checkBox_BEnableCouplingToAdjust.Checked ? 1 : 0));

            MLCore.SetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust1R", (byte)numericUpDown_RCouplingOptimizationFirst.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust1G", (byte)numericUpDown_GCouplingOptimizationFirst.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/CrossCouplingToAdjust1B", (byte)numericUpDown_BCouplingOptimizationFirst.Value);
            MLCore.SetChipPropertyValue("params_extendproperty/CouplingEnhancedMode", (checkBox_CouplingEnhancedMode.Checked ? 1 : 0));

            // Combo boxes store their SelectedIndex as a byte. With no selection the index is -1,
            // which becomes 255 under C#'s default unchecked conversion.
            MLCore.SetChipPropertyValue("params_extendproperty/SlowlyOpeningR", (byte)comboBox_RSlowlyOpen.SelectedIndex);
            MLCore.SetChipPropertyValue("params_extendproperty/SlowlyOpeningG", (byte)comboBox_GSlowlyOpen.SelectedIndex);
            MLCore.SetChipPropertyValue("params_extendproperty/SlowlyOpeningB", (byte)comboBox_BSlowlyOpen.SelectedIndex);
            MLCore.SetChipPropertyValue("params_extendproperty/KneeVoltageR", (byte)comboBox_RKneeVoltage.SelectedIndex);
            MLCore.SetChipPropertyValue("params_extendproperty/KneeVoltageG", (byte)comboBox_GKneeVoltage.SelectedIndex);
            MLCore.SetChipPropertyValue("params_extendproperty/KneeVoltageB", (byte)comboBox_BKneeVoltage.SelectedIndex);
            MLCore.SetChipPropertyValue("params_extendproperty/EnergySavingMode", (byte)comboBox_BlackScreenEnergySaving.SelectedIndex);
            MLCore.SetChipPropertyValue("params_extendproperty/DisplayMode", (byte)comboBox_DisplayMode.SelectedIndex);
            MLCore.SetChipPropertyValue("params_extendproperty/EnableToRemoveBadPoints", (enableToRemoveBadPoints.Checked ? 1 : 0));


            // The gains come back from the control as ints.
            int Rgain, Ggain, Bgain;
            uC_ChipCurrentGain.GetCurrentGain(out Rgain, out Ggain, out Bgain);

            // Each gain above 255 is stored as 255, for example 300 becomes 255. A gain of 200
            // passes through unchanged.
            MLCore.SetChipPropertyValue("params_extendproperty/ChipGainR", (byte)(Rgain > 255 ? 255 : Rgain));
            MLCore.SetChipPropertyValue("params_extendproperty/ChipGainG", (byte)(Ggain > 255 ? 255 : Ggain));
            MLCore.SetChipPropertyValue("params_extendproperty/ChipGainB", (byte)(Bgain > 255 ? 255 : Bgain));

        }

        //清除坏点
        public static void SaveBadPoint(CheckBox checkBox, bool isCbon)
        {
            // BadPointEn becomes 5 when the box is checked and 4 when it is not. It is kept on the
            // scan board property and also sent alone to the register address used here.
            MLCore.MLScanBoardProperty.BadPointEn = (byte)(checkBox.Checked ? 5 : 4);
            // SendDataToHW is the extension defined below, so the box's parent form owns the
            // waiting animation.
            checkBox.SendDataToHW(0x020001A9, "SetBadPointEnToHW", new byte[] { MLCore.MLScanBoardProperty.BadPointEn });
            // Only when enabling does the method also send the current special register group
            // bytes and then a single 0x02 to a second address.
            if (checkBox.Checked)
            {
                checkBox.SendDataToHW(0x1B000000, "SendSpecialRegToHW", MLCore.CurrentCDP.GetSpecialGroupBytes());
                checkBox.SendDataToHW(0x0100009E, "RemovePointResetCmd", new byte[] { 0x02 });
            }
        }

        /// <summary>
        /// 向硬件发送高级数据配置
        /// </summary>
        public static void SendRegData(CrystalButton crystalButton)
        {
            // Without a current scan board property, nothing is saved or sent.
            if (MLCore.MLScanBoardProperty == null) return;
            // The extended properties are applied to the scan board property before the register
            // bytes are fetched.
            SaveDataParam();

            var data = MLCore.CurrentCDP.GetSpecialGroupBytes();
            // Each byte is also written to the console one line at a time, which gives a trace of
            // exactly what is sent.
            Console.WriteLine(string.Format("SendRegDataLength/Regvaluelength：{0}\r\n", data.Length));
            for (int j = 0; j < data.Length; j++)
            {
                Console.WriteLine(string.Format("SendRegData/Regvalue：{0}\r\n", data[j]));
            }
            if (data != null)
            {
                // The bytes are fetched again for the send rather than taken from the local copy.
                crystalButton.SendDataToHW(0x1B000000, "SendSpecialRegToHW", MLCore.CurrentCDP.GetSpecialGroupBytes());
            }
        }

        /// <summary>
        /// 保存高级参数数据
        /// </summary>
        public static void SaveDataParam()
        {
            // Hands the current scan board property to MLCore.ApplyExtendPropertiesMethod; this
            // call is the whole save step.
            MLCore.ApplyExtendPropertiesMethod(MLCore.MLScanBoardProperty);
        }


        /// <summary>
        /// 重置扫描板相关的数据
        /// </summary>
        public static void ResetScanBdPropData()
        {
            // Without a current scan board property, neither the store nor the UI is touched.
            if (MLCore.MLScanBoardProperty == null) return;
            #region 扫描板类型步骤数据的初始化
            // ScanType is stored as an int, SubFields and RefNumPerVs as bytes, and the three Gclk
            // frequency values as they are.
            MLCore.SetChipPropertyValue("params_extendproperty/ScanType", (int)MLCore.MLScanBoardProperty.StandardLedModuleProp.ScanType);
            MLCore.SetChipPropertyValue("params_extendproperty/SubFields", (byte)MLCore.MLScanBoardProperty.SubFields);
            MLCore.SetChipPropertyValue("params_extendproperty/Refresh", (byte)MLCore.MLScanBoardProperty.RefNumPerVs);
            MLCore.SetChipPropertyValue("params_extendproperty/GclkFreqP", MLCore.MLScanBoardProperty.GclkFreqP);
            MLCore.SetChipPropertyValue("params_extendproperty/GclkFreqM", MLCore.MLScanBoardProperty.GclkFreqM);
            MLCore.SetChipPropertyValue("params_extendproperty/GclkFreqN", MLCore.MLScanBoardProperty.GclkFreqN);
            #endregion

            // The grid is reloaded from the store after the copy, so the controls show the reset
            // values.
            UpdateOrdinaryUI();
        }

        /// <summary>
        /// Registers the current chip as the refresh-rate parameter for the sender's current field
        /// rate. This happens only when all of the following hold: the scan board property exists,
        /// its auto-adjust parameter exists, its parameter list is non-null and non-empty, the chip
        /// property casts to ChipDomainChipProperty, and MLCore.IsConfigAutoAdjustRefreshRateParam
        /// is false.
        /// </summary>
        private static void UpdateAutoRefreshParam()
        {
            var curChip = MLCore.GetChipDomainChipProperty() as ChipDomainChipProperty;
            if (MLCore.MLScanBoardProperty != null && MLCore.MLScanBoardProperty.ChipAutoAdjustRefreshRateParam != null
                && MLCore.MLScanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null &&
                MLCore.MLScanBoardProperty.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0 &&
                curChip != null)
            {
                if (MLCore.IsConfigAutoAdjustRefreshRateParam == false)
                {
                    // The sender's field rate is converted to the chip's auto-adjust frequency
                    // type and tagged with IsConfigCurrentField = true.
                    var autoAdjustFreq = CustomTransform.SenderFreqTypeToChipAutoFreq((int)MLCore.CurrentSenderProperty.FieldRate);
                    MLCore.MLScanBoardProperty.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(new SingleRefreshRateParam { AutoAdjustFreqType = autoAdjustFreq, IsConfigCurrentField = true, RefreshRateParam = curChip });
                }
            }
        }

        /// <summary>
        /// Gives the control the chip's current-gain step info first, then loads the three gains
        /// through SetCurrentGain.
        /// </summary>
        public static void InitCurrentGain(UC_ChipCurrentGain uC_ChipCurrentGain)
        {
            var curChip = MLCore.GetChipDomainChipProperty() as ChipDomainChipProperty;
            uC_ChipCurrentGain.GainStepInfo = curChip.CurrentGainStepInfo;
            SetCurrentGain(uC_ChipCurrentGain);
        }

        /// <summary>
        /// Converts each colour gain with GetStepCurrentGain and passes only the integer output to
        /// the control.
        /// </summary>
        public static void SetCurrentGain(UC_ChipCurrentGain uC_ChipCurrentGain)
        {
            var curChip = MLCore.GetChipDomainChipProperty() as ChipDomainChipProperty;

            int R;
            float r1;
            curChip.GetStepCurrentGain(curChip.RedGain, out R, out r1);
            int G;
            float g1;
            curChip.GetStepCurrentGain(curChip.GreenGain, out G, out g1);
            int B;
            float b1;
            curChip.GetStepCurrentGain(curChip.BlueGain, out B, out b1);

            uC_ChipCurrentGain.SetCurrentGain(R, G, B);
        }

        /// <summary>
        /// Reads the three integers from the control and assigns them directly to RedGain,
        /// GreenGain and BlueGain.
        /// </summary>
        public static void GetCurrentGain(UC_ChipCurrentGain uC_ChipCurrentGain)
        {
            var curChip = MLCore.GetChipDomainChipProperty() as ChipDomainChipProperty;
            int R, G, B;
            uC_ChipCurrentGain.GetCurrentGain(out R, out G, out B);

            curChip.RedGain = R;
            curChip.GreenGain = G;
            curChip.BlueGain = B;
        }

        #endregion

        #region 发送参数相关

        /// <summary>
        /// Extension on Control that runs a hardware write through the framework's asynchronous
        /// command template with a waiting animation. The template takes a fixed six-element array.
        /// </summary>
        public static void SendDataToHW(this Control srcControl, int Addr, string Tag, byte[] Data)
        {
            string waitingMessage = "正在发送数据，请稍后...";
            object[] commandParams = new object[6];
            // Slot 0 is the list of worker functions, here only SendToHW, and slot 1 holds their
            // waiting messages in the same order.
            commandParams[0] = new List<Func<object[], ResultData>>()
                {
                    SendToHW
                };
            commandParams[1] = new List<string>() { waitingMessage };
            // Slot 2 maps the worker's ResultData to a one-element array holding true only when
            // the reply result is AllSuccess.
            commandParams[2] = new Func<ResultData, object[]>(res =>
                {
                    return new object[] { res.ReplyPackageResult == ReplyPackageResult.AllSuccess };
                });
            // Slot 3 is the argument array passed to SendToHW. SendToHW reads Addr, Tag and Data
            // at indexes 2, 3 and 4, so their positions must not move.
            commandParams[3] = new object[] { MLCore.CurrentServerProxy, MLCore.CurrentSelectedPortName, Addr, Tag, Data };
            // Slot 4 is the form that owns the animation, found from the control that triggered
            // the send.
            commandParams[4] = srcControl.GetParentForm();
            commandParams[5] = false;
            Nova.Lct.Framework.Global.Global.AsyncCommandTemplateMethod(commandParams, AsyncCommandType.WaitingAnimation);
        }

        /// <summary>
        /// Sends Data with Tag to register Addr on scan boards, using the sender, port and scan
        /// board broadcast constants, and turns the boolean outcome into a ResultData.
        /// </summary>
        public static ResultData SendToHW(object[] args)
        {
            int Addr = (int)args[2];

            string Tag = (string)args[3];

            byte[] Data = (byte[])args[4];

            // Server proxy and port name are read from MLCore at call time; the copies at indexes
            // 0 and 1 of args are not used here.
            bool Result = CommonMarsTransportOperate.CommonSendCommand(MLCore.CurrentServerProxy,
                    MLCore.CurrentSelectedPortName,
                    DeviceTypes.SCANBOARD, new ScanBoardPosition() { SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS, PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS, ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS },
                    Addr,
                    Tag,
                    Data);

            // On failure the SendDataFailed value is cast to ReplyPackageResult and appended to
            // the tag in the message. The mapper in SendDataToHW then yields false for it.
            if (Result != true) return new ResultData { ReplyPackageResult = (ReplyPackageResult)SendDataResult.SendDataFailed, ResultMsg = Tag + (ReplyPackageResult)SendDataResult.SendDataFailed };

            // On success the result is AllSuccess, and the message names the tag.
            return new ResultData { ReplyPackageResult = ReplyPackageResult.AllSuccess, ResultMsg = "SendData  " + Tag + " success: " + ReplyPackageResult.AllSuccess };
        }


        #endregion

    }
}
