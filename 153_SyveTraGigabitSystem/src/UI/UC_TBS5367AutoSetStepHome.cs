/*
 * A WinForms step page for the TBS5367 chip that adds one numeric setting to the base page's
 * module group. The setting ranges from 0 to 1 and defaults to 1. SpecialDataSet and
 * Reg0xSixteenToCalGrayClockMode both copy that value as a byte into the scan board's chip
 * property, and the latter also returns it. With no scan board property, neither writes anything
 * and the latter returns 0.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.Drawing;


namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The MEF export lets a composition container supply this page under the
    /// UC_AutoSetStepHomeBase contract.
    /// </summary>
    [Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_TBS5367AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipTBS5367Info _chipInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_0x16RegToCalGrayClock;
        private System.Windows.Forms.NumericUpDown numericUpDown_0x16RegToCalGrayClock;
        public override SyveTra.GigabitSystem.Common.ChipType SelectChipType
        {
            get
            {
                return ChipType.Chip_TBS5367;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public UC_TBS5367AutoSetStepHome()
        {
            InitializeComponent();
            _chipInfo = new ChipTBS5367Info();
            // Runs after InitializeComponent, copying the chip's PWM flag into the base page.
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }

        /// <summary>
        /// 设置指定芯片自定义的属性
        /// </summary>
        public override void SpecialDataSet()
        {
            Save0x16RegToCalGrayClock();
        }

        public override byte Reg0xSixteenToCalGrayClockMode()
        {
            if (null == ScanBoardProp)
            {
                return 0x00;
            }
            // The control's 0 to 1 range keeps the byte cast exact, so 1 stays 1.
            int val = (int)this.numericUpDown_0x16RegToCalGrayClock.Value;
            (ScanBoardProp.ChipPropey as ChipTBS5367RGBVExtendProperty).IsGrayClockCalcByDclk = ((byte)val);
            return (byte)val;
        }

        private void Save0x16RegToCalGrayClock()
        {
            if (null == ScanBoardProp)
            {
                return;
            }
            int val = (int)this.numericUpDown_0x16RegToCalGrayClock.Value;
            (ScanBoardProp.ChipPropey as ChipTBS5367RGBVExtendProperty).IsGrayClockCalcByDclk = ((byte)val);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Edits controls the base class already built and adds panel2 to groupBox_ModuleInfo, with
        /// layout suspended until the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_0x16RegToCalGrayClock = new System.Windows.Forms.Label();
            this.numericUpDown_0x16RegToCalGrayClock = new System.Windows.Forms.NumericUpDown();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_0x16RegToCalGrayClock)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(3, 55);
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.TabStop = false;
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Controls.Add(this.panel2);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_driverNumPerColor, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_PixelInfo, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_RemoveChannel, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel2, 0);
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new System.Drawing.Point(3, 131);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_0x16RegToCalGrayClock);
            this.panel2.Controls.Add(this.numericUpDown_0x16RegToCalGrayClock);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 131);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(491, 34);
            this.panel2.TabIndex = 401;
            // 
            // label_0x16RegToCalGrayClock
            // 
            this.label_0x16RegToCalGrayClock.AutoEllipsis = true;
            this.label_0x16RegToCalGrayClock.Location = new System.Drawing.Point(4, 6);
            this.label_0x16RegToCalGrayClock.Name = "label_0x16RegToCalGrayClock";
            this.label_0x16RegToCalGrayClock.Size = new System.Drawing.Size(167, 20);
            this.label_0x16RegToCalGrayClock.TabIndex = 27;
            this.label_0x16RegToCalGrayClock.Text = "灰度时钟实际值计算模式选择:";
            this.label_0x16RegToCalGrayClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_0x16RegToCalGrayClock
            // 
            this.numericUpDown_0x16RegToCalGrayClock.Location = new System.Drawing.Point(186, 6);
            this.numericUpDown_0x16RegToCalGrayClock.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_0x16RegToCalGrayClock.Name = "numericUpDown_0x16RegToCalGrayClock";
            this.numericUpDown_0x16RegToCalGrayClock.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_0x16RegToCalGrayClock.TabIndex = 26;
            this.numericUpDown_0x16RegToCalGrayClock.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // UC_TBS5367AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_TBS5367AutoSetStepHome";
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_0x16RegToCalGrayClock)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
