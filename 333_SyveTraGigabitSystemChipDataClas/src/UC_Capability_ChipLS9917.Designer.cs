namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipLS9917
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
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
            // UC_Capability_ChipLS9917
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_Capability_ChipLS9917";
            this.Load += new System.EventHandler(this.UC_Capability_ChipLS9917_Load);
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

        #endregion
    }
}
