namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipLS9937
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineNoise)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_OELoLevel
            // 
            this.numericUpDown_OELoLevel.Location = new System.Drawing.Point(153, 31);
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(7, 114);
            // 
            // label_LineShadowTime
            // 
            this.label_LineShadowTime.Location = new System.Drawing.Point(13, 19);
            this.label_LineShadowTime.Size = new System.Drawing.Size(106, 20);
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(7, 3);
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(623, 96);
            // 
            // comboBoxWithTooltip_DutyCycle
            // 
            this.comboBoxWithTooltip_DutyCycle.Location = new System.Drawing.Point(462, 71);
            this.comboBoxWithTooltip_DutyCycle.Visible = false;
            // 
            // label_Occupy
            // 
            this.label_Occupy.Location = new System.Drawing.Point(356, 70);
            this.label_Occupy.Visible = false;
            // 
            // label_Duty
            // 
            this.label_Duty.Location = new System.Drawing.Point(544, 71);
            this.label_Duty.Visible = false;
            // 
            // label_MaxRefresh
            // 
            this.label_MaxRefresh.Location = new System.Drawing.Point(356, 18);
            // 
            // label_danweiHZ
            // 
            this.label_danweiHZ.Location = new System.Drawing.Point(544, 18);
            // 
            // comboBox_MaxRefresh
            // 
            this.comboBox_MaxRefresh.Location = new System.Drawing.Point(462, 18);
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(129, 70);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_Phase
            // 
            this.label_Phase.Location = new System.Drawing.Point(13, 70);
            // 
            // label_ClockPhase1
            // 
            this.label_ClockPhase1.Location = new System.Drawing.Point(206, 70);
            this.label_ClockPhase1.Text = "(0~3)";
            // 
            // crystalButton_Default
            // 
            this.crystalButton_Default.Location = new System.Drawing.Point(256, 70);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(206, 44);
            // 
            // textBox_BrightEfficiency
            // 
            this.textBox_BrightEfficiency.Location = new System.Drawing.Point(129, 43);
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(13, 43);
            // 
            // label_OEHiLevel
            // 
            this.label_OEHiLevel.Location = new System.Drawing.Point(2, 34);
            // 
            // LineCullingParameters
            // 
            this.LineCullingParameters.Location = new System.Drawing.Point(7, 195);
            this.LineCullingParameters.Size = new System.Drawing.Size(623, 182);
            // 
            // comboBox_RowEliminateModeThree
            // 
            this.comboBox_RowEliminateModeThree.Location = new System.Drawing.Point(239, 27);
            // 
            // comboBox_RowEliminateModeTwo
            // 
            this.comboBox_RowEliminateModeTwo.Location = new System.Drawing.Point(182, 27);
            // 
            // comboBox_RowEliminateModeOne
            // 
            this.comboBox_RowEliminateModeOne.Location = new System.Drawing.Point(129, 27);
            // 
            // label_RowDownClampLimit
            // 
            this.label_RowDownClampLimit.Location = new System.Drawing.Point(294, 82);
            // 
            // numericUpDown_RowDownClampThree
            // 
            this.numericUpDown_RowDownClampThree.Location = new System.Drawing.Point(239, 82);
            // 
            // numericUpDown_RowDownClampTwo
            // 
            this.numericUpDown_RowDownClampTwo.Location = new System.Drawing.Point(182, 82);
            // 
            // checkBox_PulseModify
            // 
            this.checkBox_PulseModify.Location = new System.Drawing.Point(354, 18);
            // 
            // numericUpDown_RowDownClampOne
            // 
            this.numericUpDown_RowDownClampOne.Location = new System.Drawing.Point(129, 82);
            // 
            // label_RowEliminationClamp
            // 
            this.label_RowEliminationClamp.Location = new System.Drawing.Point(13, 82);
            // 
            // label_RowDownVoltagePointLimit
            // 
            this.label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(294, 54);
            // 
            // numericUpDown_RowDownVoltagePointThree
            // 
            this.numericUpDown_RowDownVoltagePointThree.Location = new System.Drawing.Point(239, 54);
            // 
            // numericUpDown_RowDownVoltagePointTwo
            // 
            this.numericUpDown_RowDownVoltagePointTwo.Location = new System.Drawing.Point(182, 54);
            // 
            // numericUpDown_RowDownVoltagePointOne
            // 
            this.numericUpDown_RowDownVoltagePointOne.Location = new System.Drawing.Point(129, 54);
            // 
            // label_RowEliminateVoltage
            // 
            this.label_RowEliminateVoltage.Location = new System.Drawing.Point(13, 54);
            this.label_RowEliminateVoltage.Text = "行消影电位0/1";
            // 
            // label_RowEliminateMode
            // 
            this.label_RowEliminateMode.Location = new System.Drawing.Point(13, 27);
            // 
            // panel_PulseModify
            // 
            this.panel_PulseModify.Location = new System.Drawing.Point(354, 44);
            this.panel_PulseModify.Size = new System.Drawing.Size(258, 57);
            // 
            // label_OEHiLevelLimit
            // 
            this.label_OEHiLevelLimit.Location = new System.Drawing.Point(202, 34);
            // 
            // numericUpDown_OEHiLevel
            // 
            this.numericUpDown_OEHiLevel.Location = new System.Drawing.Point(109, 31);
            // 
            // textBox_moveStepLength
            // 
            this.textBox_moveStepLength.Location = new System.Drawing.Point(462, 44);
            // 
            // label_moveStepLength
            // 
            this.label_moveStepLength.Location = new System.Drawing.Point(356, 44);
            // 
            // label_LineNoise
            // 
            this.label_LineNoise.Location = new System.Drawing.Point(186, 110);
            // 
            // numericUpDown_LineNoise
            // 
            this.numericUpDown_LineNoise.Location = new System.Drawing.Point(129, 109);
            // 
            // checkBox_LineNoise
            // 
            this.checkBox_LineNoise.Location = new System.Drawing.Point(15, 109);
            // 
            // UC_Capability_ChipLS9937
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_Capability_ChipLS9937";
            this.Size = new System.Drawing.Size(741, 405);
            this.Load += new System.EventHandler(this.UC_Capability_ChipLS9937_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineNoise)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
