/*
 * Drives the DCLK combo boxes for shift clock, phase and high-ratio occupancy. InitClockControl
 * fills the clock list and a static table that maps each shown frequency to its unit cycle.
 * UpdateShiftClock and SaveShiftClock use that table to convert between
 * MLCore.MLScanBoardProperty.DclkUnitCycle and the combo text. Changing the clock rebuilds the
 * phase list, whose items run from 0 to one less than the unit cycle, and SavePhase stores the
 * selected index as the phase. Most methods do nothing while container_capdclk is injecting, and
 * the ones that touch the scan board property skip that work when it is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public static class DclkUIMethods
    {
        /// <summary>
        /// This fallback clock source is used only when the current unit cycle is missing from the
        /// table.
        /// </summary>
        public static ClockAndPhaseValue ClkAndPhase = ClockAndPhaseValue.Default;
        
        /// <summary>
        /// InitClockControl fills this table, pairing each kept unit cycle with its shown
        /// one-decimal frequency; it stays empty until that runs, so lookups find nothing before
        /// then.
        /// </summary>
        static private List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// While this is true, SaveShiftClock ignores combo changes.
        /// </summary>
        static bool _eventLocker = false;

        public static void InitClockControl(ComboBox clkCtrl)
        {
            if (MLCore.IsContainerInjecting("container_capdclk"))
                return;

            if (MLCore.MLScanBoardProperty != null)
            {
                byte Min_ClkUnitCycle = 4;
                byte Max_ClkUnitCycle = 64;

                clkCtrl.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Cycles run from 64 down to 4, so the frequency 125/cycle rises down the list.
                // Several cycles can round to the same text: 64, 63, 62 and 61 all give 2.0, and
                // only the first one seen, 64, is kept.
                for (int clockTick = Max_ClkUnitCycle; clockTick >= Min_ClkUnitCycle; clockTick--)
                {
                    float clockSampleTemp = 125f / clockTick;
                    string clockStr = clockSampleTemp.ToString("f1");
                    if (!clkCtrl.Items.Contains(clockStr))
                    {
                        clkCtrl.Items.Add(clockStr);

                        // 保证Value:UIValue 数值0正常
                        ShiftClockMapTable clkMap = default(ShiftClockMapTable);
                        clkMap.Value = (byte)clockTick;
                        // UIValue is parsed from the same text that was added to the list, so it
                        // compares equal to float.Parse of a selected item in SaveShiftClock.
                        clkMap.UIValue = float.Parse(clockStr);
                        stc_ShiftClockUnitCycle.Add(clkMap);
                    }
                }
            }
        }

        static internal void InitOccupyControl(ComboBoxWithTooltip occupyControl)
        {
            occupyControl.Items.Clear();
            // The occupancy choices are 25, 50 and 75, matching the 25..75 range that the validity
            // checks accept.
            var shiftValue = new int[] { 25, 50, 75 };
            foreach (var value in shiftValue)
            {
                occupyControl.Items.Add(value);
            }
        }

        static public void UpdateShiftClock(ComboBox cb)
        {
            if (MLCore.IsContainerInjecting("container_capdclk"))
                return;
            if (MLCore.MLScanBoardProperty != null)
            {

                bool isContain = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == MLCore.MLScanBoardProperty.DclkUnitCycle)
                    {
                        cb.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isContain = true;
                        break;
                    }
                }

                if (!isContain)
                {   // 兼容异常时使用
                    // A unit cycle that is not in the table, such as one dropped as a duplicate,
                    // shows ClkAndPhase.Clock divided by the cycle instead.
                    float clockUI = ClkAndPhase.Clock / (float)MLCore.MLScanBoardProperty.DclkUnitCycle;
                    cb.Text = clockUI.ToString("f1");
                    return;
                }
            }
        }

        static public void SaveShiftClock(ComboBox cb)
        {
            if (_eventLocker || MLCore.IsContainerInjecting("container_capdclk"))
                return;

            var comboBox_Phase = MLCore.GetControl<ComboBox>("container_capdclk", "comboBox_Phase");

            try
            {
                // No selection leaves both the unit cycle and the phase list untouched.
                if (cb.SelectedIndex == -1)
                {
                    return;
                }

                if (MLCore.MLScanBoardProperty != null)
                {
                    float uiValue = float.Parse(cb.Text);

                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                        {
                            MLCore.MLScanBoardProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    // The phase list is rebuilt for the new cycle. A previous phase that no longer
                    // fits selects the last item; for example, phase 10 with a new cycle of 8
                    // selects 7.
                    int phaseIndex = comboBox_Phase.SelectedIndex;
                    InitPhaseControl(comboBox_Phase);
                    if (phaseIndex >= MLCore.MLScanBoardProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = phaseIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        static public void InitPhaseControl(ComboBox phaseControl)
        {
            if (MLCore.IsContainerInjecting("container_capdclk"))
                return;

            Console.WriteLine("phaseControl.Text:" + phaseControl.Text);
            if (MLCore.MLScanBoardProperty != null)
            {
                phaseControl.Items.Clear();
                // Items run from 0 to DclkUnitCycle-1, so an item's index equals its phase value,
                // which SavePhase relies on.
                for (byte i = 0; i < MLCore.MLScanBoardProperty.DclkUnitCycle; i++)
                {
                    phaseControl.Items.Add(i.ToString());
                }
            }
        }

        static public void UpdatePhaseControl(ComboBox cb)
        {
            if (MLCore.IsContainerInjecting("container_capdclk"))
                return;
            if (MLCore.MLScanBoardProperty != null)
            {
                cb.Text = MLCore.MLScanBoardProperty.DclkPhase.ToString();
                // A phase at or beyond the unit cycle is still shown, but flagged invalid.
                bool isVaild = MLCore.MLScanBoardProperty.DclkPhase < MLCore.MLScanBoardProperty.DclkUnitCycle;
                MLCore.VaildPartCap.SetVaild(cb, isVaild);
            }
        }

        static public void UpdateOccupyControl(ComboBoxWithTooltip cb)
        {
            if (MLCore.IsContainerInjecting("container_capdclk"))
                return;
            if (MLCore.MLScanBoardProperty != null)
            {
                int occupy = MLCore.MLScanBoardProperty.DclkHighRatio;
                cb.Text = occupy.ToString();
                // A ratio from the board that falls outside 25..75 is still shown as-is, but
                // flagged invalid.
                bool isVaild = (occupy <= 75) && (occupy >= 25);
                MLCore.VaildPartCap.SetVaild(cb, isVaild);
            }
        }

        static public void SaveOccupy(ComboBox cb)
        {
            try
            {
                float occupy;
                // Text that is not a number, or lies outside 25..75, is flagged invalid and
                // replaced by 75 before saving.
                if (float.TryParse(cb.Text, out occupy) &&

                    occupy <= 75 &&
                    occupy >= 25)
                {
                    MLCore.VaildPartCap.SetVaild(cb, true);
                }
                else
                {
                    occupy = 75;
                    MLCore.VaildPartCap.SetVaild(cb, false);
                }
                if (MLCore.MLScanBoardProperty != null)
                {
                    MLCore.MLScanBoardProperty.DclkHighRatio = (byte)occupy;
                    // DclkHigh is the ratio's share of the unit cycle, rounded by Convert.ToByte
                    // and capped at cycle-1. For example, 50 with cycle 8 gives 4. With 75 and
                    // cycle 2, the share is 1.5, which rounds to 2 and is then capped to 1.
                    byte dclkHigh = Convert.ToByte(occupy * MLCore.MLScanBoardProperty.DclkUnitCycle / 100f);
                    // 兜底保护，若设置比例导致使用整体时钟 需强制偏移 -1
                    dclkHigh = (byte)Math.Min(dclkHigh, MLCore.MLScanBoardProperty.DclkUnitCycle - 1);
                    MLCore.MLScanBoardProperty.DclkHigh = dclkHigh;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        static public void SavePhase(ComboBox cb)
        {
            if (MLCore.MLScanBoardProperty != null)
            {
                // No selection keeps the phase as it is.
                if (cb.SelectedIndex < 0)
                    return;
                // The index is stored directly as the phase, because the phase items are 0 upward.
                MLCore.MLScanBoardProperty.DclkPhase = (byte)cb.SelectedIndex;
            }
        }
    }
}
