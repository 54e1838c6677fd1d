/*
 * A WinForms control that adapts the base auto-set home step to one chip by creating its chip
 * info, copying the PWM flag onto the base control, reporting a fixed chip type, and tweaking a
 * few inherited controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_CX5721AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipCX5721Info _chipInfo;

        private IContainer components = null;

        public UC_CX5721AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipCX5721Info();
            // Read once, after InitializeComponent has already run.
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }

        public override ChipType SelectChipType
        {
            // Each get builds a new ChipType instance.
            get { return new ChipType(264, false); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_PixelInfo.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown_pixRowsInMod).BeginInit();
            ((ISupportInitialize)this.numericUpDown_pixColsInMod).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown_driverNumPerColor).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Value = 16m;
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Location = new Point(3, 55);
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.TabStop = false;
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new Point(3, 131);
            // 
            // UC_CX5721AutoSetStepHome
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "UC_CX5721AutoSetStepHome";
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((ISupportInitialize)this.numericUpDown_pixRowsInMod).EndInit();
            ((ISupportInitialize)this.numericUpDown_pixColsInMod).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((ISupportInitialize)this.numericUpDown_driverNumPerColor).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
