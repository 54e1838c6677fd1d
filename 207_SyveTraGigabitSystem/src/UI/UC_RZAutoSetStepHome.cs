/*
 * Supplies the chip-specific page of the setup wizard: the constructor lays out the controls and
 * copies the PWM flag from a chip info object, the two numeric boxes update their timing labels,
 * and SpecialDataSet writes both box values into the scan board's chip property.
 */
using System;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICN3100的设置向导
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public partial class UC_RZAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        public override ChipType SelectChipType
        {
            get { return new ChipType(257); }
        }

        ChipICN3100Info _chipInfo = null;

        public UC_RZAutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipICN3100Info();
            IsPWMChip = _chipInfo.IsPWMChip;
        }

        public override void SpecialDataSet()
        {
            // Both saves read only the numeric boxes, so they can run in either order.
            SaveAutoT1H();
            SaveAutoT0H();
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }

        private void UpdateCapability()
        {
            // Shows the box value times 8 in nanoseconds, e.g. 60 gives "* 8 = 480 ns"; it runs
            // only on a change, so the designer's initial text stays until the first edit.
            label_AutoT1H.Text    = ("* 8 = " + ((int)numericUpDown_AutoT1H.Value * 8).ToString())+" ns";
            label_AutoT0H.Text = ("* 8 = " + ((int)numericUpDown_AutoT0H.Value * 8).ToString())+" ns";
        }

        private void SaveAutoT1H()
        {
            // With no scan board property, nothing is written and no error is raised.
            if (ScanBoardProp == null)
            {
                return;
            }

            // The box range of 1 to 155 keeps the byte cast lossless.
            int value = (int)numericUpDown_AutoT1H.Value;
            (ScanBoardProp.ChipPropey as ChipICN3100RGBVExtendProperty).ICN3100_T1L = (byte)value;
        }

        private void SaveAutoT0H()
        {
            if (ScanBoardProp == null)
            {
                return;
            }

            int value = (int)numericUpDown_AutoT0H.Value;
            (ScanBoardProp.ChipPropey as ChipICN3100RGBVExtendProperty).ICN3100_T0L = (byte)value;
        }
    }
}
