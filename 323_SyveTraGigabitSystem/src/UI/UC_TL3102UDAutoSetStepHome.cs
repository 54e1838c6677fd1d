/*
 * Auto-set home step page, exported through System.ComponentModel.Composition as a
 * UC_AutoSetStepHomeBase, that reports a fixed chip type and copies its PWM flag from a new chip
 * info object made in the constructor. The layout sets only background colour, double buffering
 * and scaling.
 */
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_TL3102UDAutoSetStepHome : UC_AutoSetStepHomeBase
    {
        /// <summary>
        /// Each read builds a new ChipType instance, always with the same value.
        /// </summary>
        public override ChipType SelectChipType => new ChipType(0x107);

        private ChipTL3102UDInfo _chipInfo = null;

        private System.ComponentModel.IContainer components = null;

        public UC_TL3102UDAutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipTL3102UDInfo();
            IsPWMChip = _chipInfo.IsPWMChip;
        }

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
            this.SuspendLayout();
            // 
            // UC_TL3102UDAutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.DoubleBuffered = true;
            this.Name = "UC_TL3102UDAutoSetStepHome";
            this.ResumeLayout(false);

        }
    }
}
