/*
 * Adds TA8028-specific timing inputs to the shared auto-setup home step. Two numeric boxes take
 * the T1H count (14–55) and the T0H count (55–109), and each has a label showing the count times 8
 * ns. SpecialDataSet copies both counts as bytes into the scan board's chip property.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_TA8028AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        ChipTA8028Info _chipInfo;

        private System.ComponentModel.IContainer components;
        private Label label_auto0;
        private NumericUpDown numericUpDown_AutoT0H;
        private NumericUpDown numericUpDown_AutoT1H;
        private Label label_auto1;
        private Label label_AutoT0H;
        private Label label_AutoT1H;
        private Panel panel2;

        public override ChipType SelectChipType
        {
            get
            {
                // A new ChipType for TA8028 is built on each read, with false as its second
                // argument.
                return new ChipType((int)ScreenLedChipType.TA8028, false);
            }
        }

        public UC_TA8028AutoSetStepHome()
        {
            // 设置PWM信息
            InitializeComponent();
            // Runs after InitializeComponent so the labels show the real counts instead of the
            // designer placeholder text.
            UpdateCapability();
            _chipInfo = new ChipTA8028Info();
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }

        public override void SpecialDataSet()
        {
            SaveAutoT1H();
            SaveAutoT0H();
        }

        /// <summary>
        /// 添加tx1h辅助计算 文本值显示
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }


        /// <summary>
        /// 添加tx0h辅助计算 文本值显示
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }

        /// <summary>
        /// Recomputes both duration labels from the current counts. For example, T1H = 55 gives "*
        /// 8 = 440 ns".
        /// </summary>
        private void UpdateCapability()
        {
            label_AutoT1H.Text = "* 8 = " + (((int)numericUpDown_AutoT1H.Value) * 8).ToString() + " ns";
            label_AutoT0H.Text = "* 8 = " + (((int)numericUpDown_AutoT0H.Value) * 8).ToString() + " ns";
        }

        private void SaveAutoT1H()
        {
            // With no scan board property set, nothing is stored.
            if (ScanBoardProp == null)
            {
                return;
            }
            // The count fits in a byte because the control's range is 14–55. The cast below throws
            // if ChipPropey is not a ChipTA8028RGBVExtendProperty.
            int iT1HValue = (int)this.numericUpDown_AutoT1H.Value;
            ((ChipTA8028RGBVExtendProperty)(ScanBoardProp.ChipPropey)).T1H = (byte)iT1HValue;
        }

        private void SaveAutoT0H()
        {
            if (ScanBoardProp == null)
            {
                return;
            }
            int iT0HValue = (int)this.numericUpDown_AutoT0H.Value;
            ((ChipTA8028RGBVExtendProperty)(ScanBoardProp.ChipPropey)).T0H = (byte)iT0HValue;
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
            ModuleAutoSetParam moduleAutoSetParam1 = new ModuleAutoSetParam();
            NeedIntelligentDiscern needIntelligentDiscern1 = new NeedIntelligentDiscern();
            TempParameterData tempParameterData1 = new TempParameterData();
            this.label_AutoT0H = new Label();
            this.label_AutoT1H = new Label();
            this.label_auto0 = new Label();
            this.numericUpDown_AutoT0H = new NumericUpDown();
            this.numericUpDown_AutoT1H = new NumericUpDown();
            this.label_auto1 = new Label();
            this.panel2 = new Panel();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT0H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT1H)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Location = new Point(3, 55);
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
            this.panel_RemoveChannel.Location = new Point(3, 131);
            // 
            // label_AutoT0H
            // 
            this.label_AutoT0H.AutoEllipsis = true;
            this.label_AutoT0H.Location = new Point(386, 9);
            this.label_AutoT0H.Name = "label_AutoT0H";
            this.label_AutoT0H.Size = new Size(85, 20);
            this.label_AutoT0H.TabIndex = 397;
            this.label_AutoT0H.Text = "* 8 = 416 ns";
            this.label_AutoT0H.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_AutoT1H
            // 
            this.label_AutoT1H.AutoEllipsis = true;
            this.label_AutoT1H.Location = new Point(139, 9);
            this.label_AutoT1H.Name = "label_AutoT1H";
            this.label_AutoT1H.Size = new Size(81, 20);
            this.label_AutoT1H.TabIndex = 396;
            this.label_AutoT1H.Text = "* 8 = 832 ns";
            this.label_AutoT1H.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_auto0
            // 
            this.label_auto0.AutoEllipsis = true;
            this.label_auto0.Location = new Point(231, 9);
            this.label_auto0.Name = "label_auto0";
            this.label_auto0.Size = new Size(87, 20);
            this.label_auto0.TabIndex = 27;
            this.label_auto0.Text = "零码周期T0H:";
            this.label_auto0.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_AutoT0H
            // 
            this.numericUpDown_AutoT0H.Location = new Point(324, 9);
            this.numericUpDown_AutoT0H.Maximum = new decimal(new int[] { 109, 0, 0, 0 });
            this.numericUpDown_AutoT0H.Minimum = new decimal(new int[] { 55, 0, 0, 0 });
            this.numericUpDown_AutoT0H.Name = "numericUpDown_AutoT0H";
            this.numericUpDown_AutoT0H.Size = new Size(56, 21);
            this.numericUpDown_AutoT0H.TabIndex = 26;
            this.numericUpDown_AutoT0H.Value = new decimal(new int[] { 55, 0, 0, 0 });
            this.numericUpDown_AutoT0H.ValueChanged += new EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // numericUpDown_AutoT1H
            // 
            this.numericUpDown_AutoT1H.Location = new Point(84, 9);
            this.numericUpDown_AutoT1H.Maximum = new decimal(new int[] { 55, 0, 0, 0 });
            this.numericUpDown_AutoT1H.Minimum = new decimal(new int[] { 14, 0, 0, 0 });
            this.numericUpDown_AutoT1H.Name = "numericUpDown_AutoT1H";
            this.numericUpDown_AutoT1H.Size = new Size(53, 21);
            this.numericUpDown_AutoT1H.TabIndex = 25;
            this.numericUpDown_AutoT1H.Value = new decimal(new int[] { 55, 0, 0, 0 });
            this.numericUpDown_AutoT1H.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label_auto1
            // 
            this.label_auto1.AutoEllipsis = true;
            this.label_auto1.Location = new Point(4, 9);
            this.label_auto1.Name = "label_auto1";
            this.label_auto1.Size = new Size(77, 20);
            this.label_auto1.TabIndex = 24;
            this.label_auto1.Text = "一码周期T1H:";
            this.label_auto1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_auto0);
            this.panel2.Controls.Add(this.numericUpDown_AutoT0H);
            this.panel2.Controls.Add(this.label_auto1);
            this.panel2.Controls.Add(this.label_AutoT0H);
            this.panel2.Controls.Add(this.numericUpDown_AutoT1H);
            this.panel2.Controls.Add(this.label_AutoT1H);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(3, 131);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(491, 34);
            this.panel2.TabIndex = 400;
            // 
            // UC_TA8028AutoSetStepHome
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Margin = new Padding(0);
            moduleAutoSetParam1.ChipInfo = null;
            moduleAutoSetParam1.DriverNumPerColor = 1;
            moduleAutoSetParam1.IsNornalModule = true;
            moduleAutoSetParam1.LogicalPixColsInMod = 0;
            moduleAutoSetParam1.LogicalPixRowsInMod = 0;
            moduleAutoSetParam1.NeedDiscernItem = needIntelligentDiscern1;
            moduleAutoSetParam1.SmartSetRunType = default(SmartSetRunMode);
            moduleAutoSetParam1.TempParaData = tempParameterData1;
            this.ModuleAutoSetParam = moduleAutoSetParam1;
            this.Name = "UC_TA8028AutoSetStepHome";
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT0H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT1H)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
