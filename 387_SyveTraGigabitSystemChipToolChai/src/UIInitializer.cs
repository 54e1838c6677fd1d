/*
 * Fills the controls the shell injected into the capability and extended-property pages, finding
 * each by container name and control name through MLCore.GetControl. InitCapControl first fills
 * the clock, phase, occupy and part-number combos, then loads model values into them. It then
 * refreshes the decode panel and driver capability and prints the current chip registers to the
 * console. InitExtendProp sets up the combo boxes and current-gain control, then switches between
 * normal and advanced mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipToolChainML.Steps;
using SyveTra.GigabitSystem.ChipToolChainML.UIGenerator;

using Nova.Control;
using RalsaTia.Common;
using RalsaTia.Shell;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public static class UIInitializer
    {
        public static void InitCapControl()
        {
            #region 数据时钟
            ComboBox comboClockControl = MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_ShiftClock");
            // The shift-clock combo serves as the gate: if it is not found, nothing on the page is
            // initialized.
            if (comboClockControl == null) return;

            ComboBox comboPhaseControl = MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_Phase");
            ComboBoxWithTooltip comboBox_Occupy = MLCore.GetControl<ComboBoxWithTooltip>("container_capdclk", "comboBox_Occupy");
            #endregion
            #region 性能参数
            ComboBox comboPartNumPerRef = MLCore.GetControl<ComboBox>("container_capparams", "comboBox_partNumPerRef");
            UC_CapabilityDecode capDecodePanel = MLCore.GetControl<UC_CapabilityDecode>("container_capabilitydecode", "control_CapabilityDecode");
            #endregion

            #region 灰度时钟
            ComboBoxWithTooltip comboGrayClockPMN = MLCore.GetControl<ComboBoxWithTooltip>("container_capgclk", "comboBox_GrayClockPMN");
            #endregion

            // The item lists are set up here, ahead of the Update calls below that load the
            // model's values into the same controls.
            DclkUIMethods.InitClockControl(comboClockControl);   
            DclkUIMethods.InitPhaseControl(comboPhaseControl);
            DclkUIMethods.InitOccupyControl(comboBox_Occupy);
            PerformanceParameterUIMethods.IntialPartNumPerRef(comboPartNumPerRef);

            #region 更新界面
            //Update UI From Model
            DclkUIMethods.UpdateShiftClock(comboClockControl);
            PerformanceParameterUIMethods.InitGrayClockPMN(comboGrayClockPMN);

            DclkUIMethods.UpdatePhaseControl(comboPhaseControl);
            DclkUIMethods.UpdateOccupyControl(comboBox_Occupy);
            capDecodePanel.UpdateParameters();
            CapabilityDriverChipMethods.UpdateCapability();

            // Each register item must yield at least four hex strings; only the first four are
            // printed, for example "Reg a,b,c,d".
            IList<HexRGBVItem> list = ChipDomainShellServices.DataAccessor.GetCurrentChipRegisters();
            foreach (var item in list)
            {
                string[] tmp = item.ToHexStringArray();
                Console.WriteLine("Reg {0},{1},{2},{3}", tmp[0], tmp[1], tmp[2], tmp[3]);
            }

            #endregion


        }


        /// <summary>
        /// 初始化扩展属性界面
        /// </summary>
        public static void InitExtendProp()
        {
            UC_ChipCurrentGain curGainControl = MLCore.GetControl<UC_ChipCurrentGain>("container_extendcurrentgain", "control_ChipCurrentGain");
            ExtendPropUIMethods.IntialComBoxControl();
            ExtendPropUIMethods.InitCurrentGain(curGainControl);
            // Advanced mode is chosen only when the stored property equals 1; any other value,
            // including 0, selects normal mode.
            ExtendPropUIMethods.UpDateMode(MLCore.GetChipPropertyValue("params_extendproperty/IsAdvancedMode") == 1);
        }

       
    }
}
