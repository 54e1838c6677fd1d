namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SM16136Extend
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_chainBue = new System.Windows.Forms.Label();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.label_LowGray = new System.Windows.Forms.Label();
            this.comboBox_RedLowImprove = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GreenLowImprove = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlueLowImprove = new Nova.Control.ComboBoxWithTooltip();
            this.label_blankingRed = new System.Windows.Forms.Label();
            this.checkBox_Red = new System.Windows.Forms.CheckBox();
            this.checkBox_Green = new System.Windows.Forms.CheckBox();
            this.checkBox_Blue = new System.Windows.Forms.CheckBox();
            this.label_Volat = new System.Windows.Forms.Label();
            this.comboBox_BlueVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GreenVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RedVoltage = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_LowBlue = new System.Windows.Forms.CheckBox();
            this.checkBox_LowGreen = new System.Windows.Forms.CheckBox();
            this.checkBox_lowRed = new System.Windows.Forms.CheckBox();
            this.label_lowImprove = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(474, 28);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(100, 20);
            this.label_chainBue.TabIndex = 6;
            this.label_chainBue.Text = "蓝芯片";
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(333, 28);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(100, 20);
            this.label_chainGreen.TabIndex = 5;
            this.label_chainGreen.Text = "绿芯片";
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(192, 28);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(100, 20);
            this.label_chainRed.TabIndex = 4;
            this.label_chainRed.Text = "红芯片";
            // 
            // label_LowGray
            // 
            this.label_LowGray.AutoEllipsis = true;
            this.label_LowGray.Location = new System.Drawing.Point(15, 192);
            this.label_LowGray.Name = "label_LowGray";
            this.label_LowGray.Size = new System.Drawing.Size(150, 20);
            this.label_LowGray.TabIndex = 7;
            this.label_LowGray.Text = "低灰偏色改善：";
            // 
            // comboBox_RedLowImprove
            // 
            this.comboBox_RedLowImprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RedLowImprove.Enabled = false;
            this.comboBox_RedLowImprove.FormattingEnabled = true;
            this.comboBox_RedLowImprove.Location = new System.Drawing.Point(175, 192);
            this.comboBox_RedLowImprove.Name = "comboBox_RedLowImprove";
            this.comboBox_RedLowImprove.Size = new System.Drawing.Size(101, 20);
            this.comboBox_RedLowImprove.TabIndex = 8;
            this.comboBox_RedLowImprove.SelectedIndexChanged += new System.EventHandler(this.comboBox_RedLowImprove_SelectedIndexChanged);
            // 
            // comboBox_GreenLowImprove
            // 
            this.comboBox_GreenLowImprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GreenLowImprove.FormattingEnabled = true;
            this.comboBox_GreenLowImprove.Location = new System.Drawing.Point(319, 189);
            this.comboBox_GreenLowImprove.Name = "comboBox_GreenLowImprove";
            this.comboBox_GreenLowImprove.Size = new System.Drawing.Size(104, 20);
            this.comboBox_GreenLowImprove.TabIndex = 9;
            this.comboBox_GreenLowImprove.SelectedIndexChanged += new System.EventHandler(this.comboBox_GreenLowImprove_SelectedIndexChanged);
            // 
            // comboBox_BlueLowImprove
            // 
            this.comboBox_BlueLowImprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlueLowImprove.FormattingEnabled = true;
            this.comboBox_BlueLowImprove.Location = new System.Drawing.Point(473, 192);
            this.comboBox_BlueLowImprove.Name = "comboBox_BlueLowImprove";
            this.comboBox_BlueLowImprove.Size = new System.Drawing.Size(97, 20);
            this.comboBox_BlueLowImprove.TabIndex = 10;
            this.comboBox_BlueLowImprove.SelectedIndexChanged += new System.EventHandler(this.comboBox_BlueLowImprove_SelectedIndexChanged);
            // 
            // label_blankingRed
            // 
            this.label_blankingRed.AutoEllipsis = true;
            this.label_blankingRed.Location = new System.Drawing.Point(15, 57);
            this.label_blankingRed.Name = "label_blankingRed";
            this.label_blankingRed.Size = new System.Drawing.Size(150, 20);
            this.label_blankingRed.TabIndex = 15;
            this.label_blankingRed.Text = "消隐使能：";
            // 
            // checkBox_Red
            // 
            this.checkBox_Red.AutoEllipsis = true;
            this.checkBox_Red.Location = new System.Drawing.Point(192, 59);
            this.checkBox_Red.Name = "checkBox_Red";
            this.checkBox_Red.Size = new System.Drawing.Size(80, 20);
            this.checkBox_Red.TabIndex = 16;
            this.checkBox_Red.Text = "启用";
            this.checkBox_Red.UseVisualStyleBackColor = true;
            this.checkBox_Red.CheckedChanged += new System.EventHandler(this.checkBox_Red_CheckedChanged);
            // 
            // checkBox_Green
            // 
            this.checkBox_Green.AutoEllipsis = true;
            this.checkBox_Green.Location = new System.Drawing.Point(329, 59);
            this.checkBox_Green.Name = "checkBox_Green";
            this.checkBox_Green.Size = new System.Drawing.Size(80, 20);
            this.checkBox_Green.TabIndex = 17;
            this.checkBox_Green.Text = "启用";
            this.checkBox_Green.UseVisualStyleBackColor = true;
            this.checkBox_Green.CheckedChanged += new System.EventHandler(this.checkBox_Green_CheckedChanged);
            // 
            // checkBox_Blue
            // 
            this.checkBox_Blue.AutoEllipsis = true;
            this.checkBox_Blue.Location = new System.Drawing.Point(475, 59);
            this.checkBox_Blue.Name = "checkBox_Blue";
            this.checkBox_Blue.Size = new System.Drawing.Size(80, 20);
            this.checkBox_Blue.TabIndex = 18;
            this.checkBox_Blue.Text = "启用";
            this.checkBox_Blue.UseVisualStyleBackColor = true;
            this.checkBox_Blue.CheckedChanged += new System.EventHandler(this.checkBox_Blue_CheckedChanged);
            // 
            // label_Volat
            // 
            this.label_Volat.AutoEllipsis = true;
            this.label_Volat.Location = new System.Drawing.Point(15, 98);
            this.label_Volat.Name = "label_Volat";
            this.label_Volat.Size = new System.Drawing.Size(150, 20);
            this.label_Volat.TabIndex = 19;
            this.label_Volat.Text = "消隐电压：";
            // 
            // comboBox_BlueVoltage
            // 
            this.comboBox_BlueVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlueVoltage.FormattingEnabled = true;
            this.comboBox_BlueVoltage.Location = new System.Drawing.Point(473, 100);
            this.comboBox_BlueVoltage.Name = "comboBox_BlueVoltage";
            this.comboBox_BlueVoltage.Size = new System.Drawing.Size(78, 20);
            this.comboBox_BlueVoltage.TabIndex = 22;
            this.comboBox_BlueVoltage.SelectedIndexChanged += new System.EventHandler(this.comboBox_BlueVoltage_SelectedIndexChanged);
            // 
            // comboBox_GreenVoltage
            // 
            this.comboBox_GreenVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GreenVoltage.FormattingEnabled = true;
            this.comboBox_GreenVoltage.Location = new System.Drawing.Point(327, 98);
            this.comboBox_GreenVoltage.Name = "comboBox_GreenVoltage";
            this.comboBox_GreenVoltage.Size = new System.Drawing.Size(78, 20);
            this.comboBox_GreenVoltage.TabIndex = 21;
            this.comboBox_GreenVoltage.SelectedIndexChanged += new System.EventHandler(this.comboBox_GreenVoltage_SelectedIndexChanged);
            // 
            // comboBox_RedVoltage
            // 
            this.comboBox_RedVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RedVoltage.FormattingEnabled = true;
            this.comboBox_RedVoltage.Location = new System.Drawing.Point(185, 100);
            this.comboBox_RedVoltage.Name = "comboBox_RedVoltage";
            this.comboBox_RedVoltage.Size = new System.Drawing.Size(74, 20);
            this.comboBox_RedVoltage.TabIndex = 20;
            this.comboBox_RedVoltage.SelectedIndexChanged += new System.EventHandler(this.comboBox_RedVoltage_SelectedIndexChanged);
            // 
            // checkBox_LowBlue
            // 
            this.checkBox_LowBlue.AutoEllipsis = true;
            this.checkBox_LowBlue.Location = new System.Drawing.Point(475, 146);
            this.checkBox_LowBlue.Name = "checkBox_LowBlue";
            this.checkBox_LowBlue.Size = new System.Drawing.Size(80, 20);
            this.checkBox_LowBlue.TabIndex = 26;
            this.checkBox_LowBlue.Text = "启用";
            this.checkBox_LowBlue.UseVisualStyleBackColor = true;
            this.checkBox_LowBlue.CheckedChanged += new System.EventHandler(this.checkBox_LowBlue_CheckedChanged);
            // 
            // checkBox_LowGreen
            // 
            this.checkBox_LowGreen.AutoEllipsis = true;
            this.checkBox_LowGreen.Location = new System.Drawing.Point(329, 146);
            this.checkBox_LowGreen.Name = "checkBox_LowGreen";
            this.checkBox_LowGreen.Size = new System.Drawing.Size(80, 20);
            this.checkBox_LowGreen.TabIndex = 25;
            this.checkBox_LowGreen.Text = "启用";
            this.checkBox_LowGreen.UseVisualStyleBackColor = true;
            this.checkBox_LowGreen.CheckedChanged += new System.EventHandler(this.checkBox_LowGreen_CheckedChanged);
            // 
            // checkBox_lowRed
            // 
            this.checkBox_lowRed.AutoEllipsis = true;
            this.checkBox_lowRed.Location = new System.Drawing.Point(192, 146);
            this.checkBox_lowRed.Name = "checkBox_lowRed";
            this.checkBox_lowRed.Size = new System.Drawing.Size(80, 20);
            this.checkBox_lowRed.TabIndex = 24;
            this.checkBox_lowRed.Text = "启用";
            this.checkBox_lowRed.UseVisualStyleBackColor = true;
            this.checkBox_lowRed.CheckedChanged += new System.EventHandler(this.checkBox_lowRed_CheckedChanged);
            // 
            // label_lowImprove
            // 
            this.label_lowImprove.AutoEllipsis = true;
            this.label_lowImprove.Location = new System.Drawing.Point(15, 144);
            this.label_lowImprove.Name = "label_lowImprove";
            this.label_lowImprove.Size = new System.Drawing.Size(150, 20);
            this.label_lowImprove.TabIndex = 23;
            this.label_lowImprove.Text = "低灰偏色使能：";
            // 
            // UC_SM16136Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.checkBox_LowBlue);
            this.Controls.Add(this.checkBox_LowGreen);
            this.Controls.Add(this.checkBox_lowRed);
            this.Controls.Add(this.label_lowImprove);
            this.Controls.Add(this.comboBox_BlueVoltage);
            this.Controls.Add(this.comboBox_GreenVoltage);
            this.Controls.Add(this.comboBox_RedVoltage);
            this.Controls.Add(this.label_Volat);
            this.Controls.Add(this.checkBox_Blue);
            this.Controls.Add(this.checkBox_Green);
            this.Controls.Add(this.checkBox_Red);
            this.Controls.Add(this.label_blankingRed);
            this.Controls.Add(this.comboBox_BlueLowImprove);
            this.Controls.Add(this.comboBox_GreenLowImprove);
            this.Controls.Add(this.comboBox_RedLowImprove);
            this.Controls.Add(this.label_LowGray);
            this.Controls.Add(this.label_chainBue);
            this.Controls.Add(this.label_chainGreen);
            this.Controls.Add(this.label_chainRed);
            this.Name = "UC_SM16136Extend";
            this.Size = new System.Drawing.Size(598, 253);
            this.Load += new System.EventHandler(this.UC_SM16136Extend_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_LowGray;
        private Nova.Control.ComboBoxWithTooltip comboBox_RedLowImprove;
        private Nova.Control.ComboBoxWithTooltip comboBox_GreenLowImprove;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlueLowImprove;
        private System.Windows.Forms.Label label_blankingRed;
        private System.Windows.Forms.CheckBox checkBox_Red;
        private System.Windows.Forms.CheckBox checkBox_Green;
        private System.Windows.Forms.CheckBox checkBox_Blue;
        private System.Windows.Forms.Label label_Volat;
        private Nova.Control.ComboBoxWithTooltip comboBox_BlueVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_GreenVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_RedVoltage;
        private System.Windows.Forms.CheckBox checkBox_LowBlue;
        private System.Windows.Forms.CheckBox checkBox_LowGreen;
        private System.Windows.Forms.CheckBox checkBox_lowRed;
        private System.Windows.Forms.Label label_lowImprove;
    }
}
