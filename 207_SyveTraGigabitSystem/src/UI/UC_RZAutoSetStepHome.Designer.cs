using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_RZAutoSetStepHome
    {
        private System.ComponentModel.IContainer components = null;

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
            ModuleAutoSetParam moduleAutoSetParam = new ModuleAutoSetParam();
            NeedIntelligentDiscern needIntelligentDiscern = new NeedIntelligentDiscern();
            TempParameterData tempParameterData = new TempParameterData();
            this.label_AutoT0H = new System.Windows.Forms.Label();
            this.label_AutoT1H = new System.Windows.Forms.Label();
            this.label_auto0 = new System.Windows.Forms.Label();
            this.numericUpDown_AutoT0H = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AutoT1H = new System.Windows.Forms.NumericUpDown();
            this.label_auto1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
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
            // label_AutoT0H
            // 
            this.label_AutoT0H.AutoEllipsis = true;
            this.label_AutoT0H.Location = new System.Drawing.Point(386, 9);
            this.label_AutoT0H.Name = "label_AutoT0H";
            this.label_AutoT0H.Size = new System.Drawing.Size(85, 20);
            this.label_AutoT0H.TabIndex = 397;
            this.label_AutoT0H.Text = "* 8 = 160ns";
            this.label_AutoT0H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AutoT1H
            // 
            this.label_AutoT1H.AutoEllipsis = true;
            this.label_AutoT1H.Location = new System.Drawing.Point(139, 9);
            this.label_AutoT1H.Name = "label_AutoT1H";
            this.label_AutoT1H.Size = new System.Drawing.Size(81, 20);
            this.label_AutoT1H.TabIndex = 396;
            this.label_AutoT1H.Text = "* 8 = 480 ns";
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
            this.numericUpDown_AutoT0H.Maximum = new decimal(new int[] { 155, 0, 0, 0 });
            this.numericUpDown_AutoT0H.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_AutoT0H.Name = "numericUpDown_AutoT0H";
            this.numericUpDown_AutoT0H.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_AutoT0H.TabIndex = 26;
            this.numericUpDown_AutoT0H.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown_AutoT0H.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // numericUpDown_AutoT1H
            // 
            this.numericUpDown_AutoT1H.Location = new System.Drawing.Point(84, 9);
            this.numericUpDown_AutoT1H.Maximum = new decimal(new int[] { 155, 0, 0, 0 });
            this.numericUpDown_AutoT1H.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_AutoT1H.Name = "numericUpDown_AutoT1H";
            this.numericUpDown_AutoT1H.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_AutoT1H.TabIndex = 25;
            this.numericUpDown_AutoT1H.Value = new decimal(new int[] { 60, 0, 0, 0 });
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
            this.panel2.Location = new System.Drawing.Point(3, 131);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(491, 34);
            this.panel2.TabIndex = 400;
            // 
            // UC_RZAutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Margin = new System.Windows.Forms.Padding(0);
            moduleAutoSetParam.ChipInfo = null;
            moduleAutoSetParam.DriverNumPerColor = ((byte)(1));
            moduleAutoSetParam.IsNornalModule = true;
            moduleAutoSetParam.LogicalPixColsInMod = ((byte)(0));
            moduleAutoSetParam.LogicalPixRowsInMod = ((byte)(0));
            moduleAutoSetParam.NeedDiscernItem = needIntelligentDiscern;
            moduleAutoSetParam.SmartSetRunType = default(SmartSetRunMode);
            moduleAutoSetParam.TempParaData = tempParameterData;
            this.ModuleAutoSetParam = moduleAutoSetParam;
            this.Name = "UC_RZAutoSetStepHome";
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

        private System.Windows.Forms.Label label_auto0;
        private System.Windows.Forms.NumericUpDown numericUpDown_AutoT0H;
        private System.Windows.Forms.NumericUpDown numericUpDown_AutoT1H;
        private System.Windows.Forms.Label label_auto1;
        private System.Windows.Forms.Label label_AutoT0H;
        private System.Windows.Forms.Label label_AutoT1H;
        private System.Windows.Forms.Panel panel2;
    }
}
