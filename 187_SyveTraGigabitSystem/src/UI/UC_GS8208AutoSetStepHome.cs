/*
 * A user control for the auto-setup home step of chip type 266 that adds two numeric inputs, T1H
 * and T0H, to the base class's module info group. Editing either input only refreshes its label
 * with the value times 8 in nanoseconds. Nothing reaches the scan board property until
 * SpecialDataSet copies both values into it as bytes.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_GS8208AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private System.Windows.Forms.Label label_auto0;
        private System.Windows.Forms.NumericUpDown numericUpDown_AutoT0H;
        private System.Windows.Forms.NumericUpDown numericUpDown_AutoT1H;
        private System.Windows.Forms.Label label_auto1;
        private System.Windows.Forms.Label label_AutoT0H;
        private System.Windows.Forms.Label label_AutoT1H;
        private System.Windows.Forms.Panel panel2;

        private ChipGS8208Info _chipInfo = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public override ChipType SelectChipType
        {
            get
            {
                return new ChipType(266);
            }
        }

        public UC_GS8208AutoSetStepHome()
        {
            InitializeComponent();
            // Created after InitializeComponent, and only read here to set IsPWMChip from the chip
            // info.
            _chipInfo = new ChipGS8208Info();

            IsPWMChip = _chipInfo.IsPWMChip;
        }

       
        /// <summary>
        /// Writes T1H before T0H. Each write returns early without storing anything when
        /// ScanBoardProp is null.
        /// </summary>
        public override void SpecialDataSet()
        {
            SaveAutoT1H();
            SaveAutoT0H();
        }

        #region 按钮、控件事件处理及自定义代码区 Area

        /// <summary>
        /// GS8208的在设置控件事件中只做界面的更新（不用判断下载是否成功）
        /// </summary>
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
            // The label is value times 8, so the designer default 104 shows "* 8 = 832 ns". The
            // control limits keep T1H labels between 632 and 1240 ns and T0H labels between 8 and
            // 616 ns.
            label_AutoT1H.Text = "* 8 = "+((int)this.numericUpDown_AutoT1H.Value*8).ToString()+" ns";
            label_AutoT0H.Text = "* 8 = "+((int)this.numericUpDown_AutoT0H.Value*8).ToString()+" ns";
        }

        private void SaveAutoT1H()
        {         
            if (null == this.ScanBoardProp)
            {
                return;
            }
            // The designer bounds of 79 to 155 keep this within a byte. The value is stored in the
            // property named GS8208_T1L.
            int T1H = (int)this.numericUpDown_AutoT1H.Value;
            (this.ScanBoardProp.ChipPropey as ChipGS8208RGBVExtendProperty).GS8208_T1L = (byte)T1H;
        }

        private void SaveAutoT0H()
        {
            if (null == this.ScanBoardProp)
            {
                return;
            }
            // The bounds of 1 to 77 fit a byte. The value is stored in GS8208_T0L.
            int T0H = (int)this.numericUpDown_AutoT0H.Value;
            (this.ScanBoardProp.ChipPropey as ChipGS8208RGBVExtendProperty).GS8208_T0L = (byte)T0H;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam moduleAutoSetParam1 = new SyveTra.GigabitSystem.UI.NewChip.ModuleAutoSetParam();
            SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern needIntelligentDiscern1 = new SyveTra.GigabitSystem.UI.NewChip.NeedIntelligentDiscern();
            SyveTra.GigabitSystem.UI.NewChip.TempParameterData tempParameterData1 = new SyveTra.GigabitSystem.UI.NewChip.TempParameterData();
            this.label_AutoT0H = new System.Windows.Forms.Label();
            this.label_AutoT1H = new System.Windows.Forms.Label();
            this.label_auto0 = new System.Windows.Forms.Label();
            this.numericUpDown_AutoT0H = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AutoT1H = new System.Windows.Forms.NumericUpDown();
            this.label_auto1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox_ModuleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT0H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT1H)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Controls.Add(this.panel2);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel2, 0);
            // 
            // label_AutoT0H
            // 
            this.label_AutoT0H.AutoEllipsis = true;
            this.label_AutoT0H.Location = new System.Drawing.Point(386, 9);
            this.label_AutoT0H.Name = "label_AutoT0H";
            this.label_AutoT0H.Size = new System.Drawing.Size(85, 20);
            this.label_AutoT0H.TabIndex = 397;
            this.label_AutoT0H.Text = "* 8 = 416 ns";
            this.label_AutoT0H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AutoT1H
            // 
            this.label_AutoT1H.AutoEllipsis = true;
            this.label_AutoT1H.Location = new System.Drawing.Point(139, 9);
            this.label_AutoT1H.Name = "label_AutoT1H";
            this.label_AutoT1H.Size = new System.Drawing.Size(81, 20);
            this.label_AutoT1H.TabIndex = 396;
            this.label_AutoT1H.Text = "* 8 = 832 ns";
            this.label_AutoT1H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_auto0
            // 
            this.label_auto0.AutoEllipsis = true;
            this.label_auto0.Location = new System.Drawing.Point(231, 9);
            this.label_auto0.Name = "label_auto0";
            this.label_auto0.Size = new System.Drawing.Size(87, 20);
            this.label_auto0.TabIndex = 27;
            this.label_auto0.Text = "零码周期T0H:";
            this.label_auto0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_AutoT0H
            // 
            this.numericUpDown_AutoT0H.Location = new System.Drawing.Point(324, 9);
            this.numericUpDown_AutoT0H.Maximum = new decimal(new int[] {
            77,
            0,
            0,
            0});
            this.numericUpDown_AutoT0H.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_AutoT0H.Name = "numericUpDown_AutoT0H";
            this.numericUpDown_AutoT0H.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_AutoT0H.TabIndex = 26;
            this.numericUpDown_AutoT0H.Value = new decimal(new int[] {
            52,
            0,
            0,
            0});
            this.numericUpDown_AutoT0H.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // numericUpDown_AutoT1H
            // 
            this.numericUpDown_AutoT1H.Location = new System.Drawing.Point(84, 9);
            this.numericUpDown_AutoT1H.Maximum = new decimal(new int[] {
            155,
            0,
            0,
            0});
            this.numericUpDown_AutoT1H.Minimum = new decimal(new int[] {
            79,
            0,
            0,
            0});
            this.numericUpDown_AutoT1H.Name = "numericUpDown_AutoT1H";
            this.numericUpDown_AutoT1H.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_AutoT1H.TabIndex = 25;
            this.numericUpDown_AutoT1H.Value = new decimal(new int[] {
            104,
            0,
            0,
            0});
            this.numericUpDown_AutoT1H.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label_auto1
            // 
            this.label_auto1.AutoEllipsis = true;
            this.label_auto1.Location = new System.Drawing.Point(4, 9);
            this.label_auto1.Name = "label_auto1";
            this.label_auto1.Size = new System.Drawing.Size(77, 20);
            this.label_auto1.TabIndex = 24;
            this.label_auto1.Text = "一码周期T1H:";
            this.label_auto1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_auto0);
            this.panel2.Controls.Add(this.numericUpDown_AutoT0H);
            this.panel2.Controls.Add(this.label_auto1);
            this.panel2.Controls.Add(this.label_AutoT0H);
            this.panel2.Controls.Add(this.numericUpDown_AutoT1H);
            this.panel2.Controls.Add(this.label_AutoT1H);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 119);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(491, 34);
            this.panel2.TabIndex = 400;
            // 
            // UC_GS8208AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            moduleAutoSetParam1.ChipInfo = null;
            moduleAutoSetParam1.DriverNumPerColor = 1;
            moduleAutoSetParam1.IsNornalModule = true;
            moduleAutoSetParam1.LogicalPixColsInMod = 0;
            moduleAutoSetParam1.LogicalPixRowsInMod = 0;
            moduleAutoSetParam1.NeedDiscernItem = needIntelligentDiscern1;
            moduleAutoSetParam1.SmartSetRunType = SyveTra.GigabitSystem.Common.SmartSetRunMode.SimpleSet;
            moduleAutoSetParam1.TempParaData = tempParameterData1;
            this.ModuleAutoSetParam = moduleAutoSetParam1;
            this.Name = "UC_GS8208AutoSetStepHome";
            this.groupBox_ModuleInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT0H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoT1H)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    
        #endregion
    }
}
