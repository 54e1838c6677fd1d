namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MultiLayerCorrectionThresholdAdjust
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
            this.groupBox_threshold = new System.Windows.Forms.GroupBox();
            this.label_switch = new System.Windows.Forms.Label();
            this.comboBox_switch = new System.Windows.Forms.ComboBox();
            this.label_up = new System.Windows.Forms.Label();
            this.numericUpDown_up = new System.Windows.Forms.NumericUpDown();
            this.label_down = new System.Windows.Forms.Label();
            this.numericUpDown_down = new System.Windows.Forms.NumericUpDown();
            this.button_set = new System.Windows.Forms.Button();
            this.button_back = new System.Windows.Forms.Button();
            this.label_result = new System.Windows.Forms.Label();
            this.groupBox_threshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_up)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_down)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_threshold
            // 
            this.groupBox_threshold.Controls.Add(this.label_switch);
            this.groupBox_threshold.Controls.Add(this.comboBox_switch);
            this.groupBox_threshold.Controls.Add(this.label_up);
            this.groupBox_threshold.Controls.Add(this.numericUpDown_up);
            this.groupBox_threshold.Controls.Add(this.label_down);
            this.groupBox_threshold.Controls.Add(this.numericUpDown_down);
            this.groupBox_threshold.Controls.Add(this.button_set);
            this.groupBox_threshold.Controls.Add(this.button_back);
            this.groupBox_threshold.Controls.Add(this.label_result);
            this.groupBox_threshold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_threshold.Name = "groupBox_threshold";
            this.groupBox_threshold.Size = new System.Drawing.Size(360, 200);
            this.groupBox_threshold.TabStop = false;
            this.groupBox_threshold.Text = "多层校正阈值调整";
            // 
            // label_switch
            // 
            this.label_switch.AutoSize = true;
            this.label_switch.Location = new System.Drawing.Point(16, 28);
            this.label_switch.Name = "label_switch";
            this.label_switch.Text = "阈值开关";
            // 
            // comboBox_switch
            // 
            this.comboBox_switch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_switch.Location = new System.Drawing.Point(120, 24);
            this.comboBox_switch.Name = "comboBox_switch";
            this.comboBox_switch.Size = new System.Drawing.Size(140, 20);
            this.comboBox_switch.TabIndex = 0;
            // 
            // label_up
            // 
            this.label_up.AutoSize = true;
            this.label_up.Location = new System.Drawing.Point(16, 60);
            this.label_up.Name = "label_up";
            this.label_up.Text = "上阈值";
            // 
            // numericUpDown_up
            // 
            this.numericUpDown_up.Location = new System.Drawing.Point(120, 56);
            this.numericUpDown_up.Name = "numericUpDown_up";
            this.numericUpDown_up.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_up.TabIndex = 1;
            // 
            // label_down
            // 
            this.label_down.AutoSize = true;
            this.label_down.Location = new System.Drawing.Point(16, 92);
            this.label_down.Name = "label_down";
            this.label_down.Text = "下阈值";
            // 
            // numericUpDown_down
            // 
            this.numericUpDown_down.Location = new System.Drawing.Point(120, 88);
            this.numericUpDown_down.Name = "numericUpDown_down";
            this.numericUpDown_down.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_down.TabIndex = 2;
            // 
            // button_set
            // 
            this.button_set.Location = new System.Drawing.Point(120, 124);
            this.button_set.Name = "button_set";
            this.button_set.Size = new System.Drawing.Size(64, 24);
            this.button_set.TabIndex = 3;
            this.button_set.Text = "设置";
            this.button_set.UseVisualStyleBackColor = true;
            // 
            // button_back
            // 
            this.button_back.Location = new System.Drawing.Point(196, 124);
            this.button_back.Name = "button_back";
            this.button_back.Size = new System.Drawing.Size(64, 24);
            this.button_back.TabIndex = 4;
            this.button_back.Text = "返回";
            this.button_back.UseVisualStyleBackColor = true;
            // 
            // label_result
            // 
            this.label_result.AutoSize = true;
            this.label_result.Location = new System.Drawing.Point(16, 160);
            this.label_result.Name = "label_result";
            // 
            // UC_MultiLayerCorrectionThresholdAdjust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_threshold);
            this.Name = "UC_MultiLayerCorrectionThresholdAdjust";
            this.Size = new System.Drawing.Size(360, 200);
            this.groupBox_threshold.ResumeLayout(false);
            this.groupBox_threshold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_up)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_down)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_threshold;
        private System.Windows.Forms.Label label_switch;
        private System.Windows.Forms.ComboBox comboBox_switch;
        private System.Windows.Forms.Label label_up;
        private System.Windows.Forms.NumericUpDown numericUpDown_up;
        private System.Windows.Forms.Label label_down;
        private System.Windows.Forms.NumericUpDown numericUpDown_down;
        private System.Windows.Forms.Button button_set;
        private System.Windows.Forms.Button button_back;
        private System.Windows.Forms.Label label_result;
    }
}
