namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipLS9930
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
            this.comboBox_FlashTotal = new System.Windows.Forms.ComboBox();
            this.label_FlashTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).BeginInit();
            this.groupBox_RowDecoding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            this.LineCullingParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).BeginInit();
            this.panel_PulseModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Controls.Add(this.comboBox_FlashTotal);
            this.groupBox_RowDecoding.Controls.Add(this.label_FlashTotal);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.label_LineShadowTime, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.label_LineShadowLimit, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.numericUpDown_LineShadow, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.numericUpDown_ShadowThree, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.label_lineCP, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.label_ctrlEndPoint, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.label_shadowArange, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.numericUpDown_shadow, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.label_ShadowThreeArange, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.label_FlashTotal, 0);
            this.groupBox_RowDecoding.Controls.SetChildIndex(this.comboBox_FlashTotal, 0);
            // 
            // comboBox_FlashTotal
            // 
            this.comboBox_FlashTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlashTotal.FormattingEnabled = true;
            this.comboBox_FlashTotal.Items.AddRange(new object[] {
            "Def0",
            "Def1",
            "Def2",
            "Def3",
            "Def4",
            "Def5",
            "Def6",
            "Def7",
            "Def8"});
            this.comboBox_FlashTotal.Location = new System.Drawing.Point(462, 45);
            this.comboBox_FlashTotal.Name = "comboBox_FlashTotal";
            this.comboBox_FlashTotal.Size = new System.Drawing.Size(72, 20);
            this.comboBox_FlashTotal.TabIndex = 340;
            this.comboBox_FlashTotal.SelectedIndexChanged += new System.EventHandler(this.comboBox_FlashTotal_DropDownClosed);
            // 
            // label_FlashTotal
            // 
            this.label_FlashTotal.AutoEllipsis = true;
            this.label_FlashTotal.Location = new System.Drawing.Point(356, 45);
            this.label_FlashTotal.Name = "label_FlashTotal";
            this.label_FlashTotal.Size = new System.Drawing.Size(76, 18);
            this.label_FlashTotal.TabIndex = 339;
            this.label_FlashTotal.Text = "抗干扰:";
            this.label_FlashTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipLS9930
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_Capability_ChipLS9930";
            this.Load += new System.EventHandler(this.UC_Capability_ChipLS9930_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).EndInit();
            this.groupBox_RowDecoding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            this.LineCullingParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).EndInit();
            this.panel_PulseModify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox comboBox_FlashTotal;
        private System.Windows.Forms.Label label_FlashTotal;
    }
}
