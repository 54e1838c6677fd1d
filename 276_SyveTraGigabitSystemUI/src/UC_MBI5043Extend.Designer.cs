namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI5043Extend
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
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.comboBox_BColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.label_SetColorCompensate = new System.Windows.Forms.Label();
            this.comboBox_BSelectPreChargeMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GSelectPreChargeMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RSelectPreChargeMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_SelectPreChargeMode = new System.Windows.Forms.Label();
            this.checkBox_BlueStar = new System.Windows.Forms.CheckBox();
            this.checkBox_GreenStar = new System.Windows.Forms.CheckBox();
            this.checkBox_RedStar = new System.Windows.Forms.CheckBox();
            this.label_EnableChangeMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(366, 20);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 73;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(262, 20);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 72;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(158, 20);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 71;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_BColorCompensate
            // 
            this.comboBox_BColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BColorCompensate.FormattingEnabled = true;
            this.comboBox_BColorCompensate.Location = new System.Drawing.Point(391, 56);
            this.comboBox_BColorCompensate.Name = "comboBox_BColorCompensate";
            this.comboBox_BColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_BColorCompensate.TabIndex = 77;
            // 
            // comboBox_GColorCompensate
            // 
            this.comboBox_GColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GColorCompensate.FormattingEnabled = true;
            this.comboBox_GColorCompensate.Location = new System.Drawing.Point(276, 56);
            this.comboBox_GColorCompensate.Name = "comboBox_GColorCompensate";
            this.comboBox_GColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_GColorCompensate.TabIndex = 76;
            // 
            // comboBox_RColorCompensate
            // 
            this.comboBox_RColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RColorCompensate.FormattingEnabled = true;
            this.comboBox_RColorCompensate.Location = new System.Drawing.Point(160, 58);
            this.comboBox_RColorCompensate.Name = "comboBox_RColorCompensate";
            this.comboBox_RColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_RColorCompensate.TabIndex = 75;
            // 
            // label_SetColorCompensate
            // 
            this.label_SetColorCompensate.AutoEllipsis = true;
            this.label_SetColorCompensate.Location = new System.Drawing.Point(3, 58);
            this.label_SetColorCompensate.Name = "label_SetColorCompensate";
            this.label_SetColorCompensate.Size = new System.Drawing.Size(138, 20);
            this.label_SetColorCompensate.TabIndex = 74;
            this.label_SetColorCompensate.Text = "偏色补偿设置:";
            this.label_SetColorCompensate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BSelectPreChargeMode
            // 
            this.comboBox_BSelectPreChargeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSelectPreChargeMode.FormattingEnabled = true;
            this.comboBox_BSelectPreChargeMode.Location = new System.Drawing.Point(391, 153);
            this.comboBox_BSelectPreChargeMode.Name = "comboBox_BSelectPreChargeMode";
            this.comboBox_BSelectPreChargeMode.Size = new System.Drawing.Size(74, 20);
            this.comboBox_BSelectPreChargeMode.TabIndex = 81;
            // 
            // comboBox_GSelectPreChargeMode
            // 
            this.comboBox_GSelectPreChargeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSelectPreChargeMode.FormattingEnabled = true;
            this.comboBox_GSelectPreChargeMode.Location = new System.Drawing.Point(276, 153);
            this.comboBox_GSelectPreChargeMode.Name = "comboBox_GSelectPreChargeMode";
            this.comboBox_GSelectPreChargeMode.Size = new System.Drawing.Size(74, 20);
            this.comboBox_GSelectPreChargeMode.TabIndex = 80;
            // 
            // comboBox_RSelectPreChargeMode
            // 
            this.comboBox_RSelectPreChargeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSelectPreChargeMode.FormattingEnabled = true;
            this.comboBox_RSelectPreChargeMode.Location = new System.Drawing.Point(160, 155);
            this.comboBox_RSelectPreChargeMode.Name = "comboBox_RSelectPreChargeMode";
            this.comboBox_RSelectPreChargeMode.Size = new System.Drawing.Size(74, 20);
            this.comboBox_RSelectPreChargeMode.TabIndex = 79;
            // 
            // label_SelectPreChargeMode
            // 
            this.label_SelectPreChargeMode.AutoEllipsis = true;
            this.label_SelectPreChargeMode.Location = new System.Drawing.Point(3, 155);
            this.label_SelectPreChargeMode.Name = "label_SelectPreChargeMode";
            this.label_SelectPreChargeMode.Size = new System.Drawing.Size(138, 20);
            this.label_SelectPreChargeMode.TabIndex = 78;
            this.label_SelectPreChargeMode.Text = "预充电模式设置:";
            this.label_SelectPreChargeMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BlueStar
            // 
            this.checkBox_BlueStar.AutoSize = true;
            this.checkBox_BlueStar.Location = new System.Drawing.Point(411, 113);
            this.checkBox_BlueStar.Name = "checkBox_BlueStar";
            this.checkBox_BlueStar.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BlueStar.TabIndex = 100;
            this.checkBox_BlueStar.Text = "启用";
            this.checkBox_BlueStar.UseVisualStyleBackColor = true;
            // 
            // checkBox_GreenStar
            // 
            this.checkBox_GreenStar.AutoSize = true;
            this.checkBox_GreenStar.Location = new System.Drawing.Point(276, 111);
            this.checkBox_GreenStar.Name = "checkBox_GreenStar";
            this.checkBox_GreenStar.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GreenStar.TabIndex = 99;
            this.checkBox_GreenStar.Text = "启用";
            this.checkBox_GreenStar.UseVisualStyleBackColor = true;
            // 
            // checkBox_RedStar
            // 
            this.checkBox_RedStar.AutoSize = true;
            this.checkBox_RedStar.Location = new System.Drawing.Point(160, 113);
            this.checkBox_RedStar.Name = "checkBox_RedStar";
            this.checkBox_RedStar.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RedStar.TabIndex = 98;
            this.checkBox_RedStar.Text = "启用";
            this.checkBox_RedStar.UseVisualStyleBackColor = true;
            // 
            // label_EnableChangeMode
            // 
            this.label_EnableChangeMode.AutoEllipsis = true;
            this.label_EnableChangeMode.Location = new System.Drawing.Point(3, 111);
            this.label_EnableChangeMode.Name = "label_EnableChangeMode";
            this.label_EnableChangeMode.Size = new System.Drawing.Size(138, 20);
            this.label_EnableChangeMode.TabIndex = 101;
            this.label_EnableChangeMode.Text = "使能预充电模式设置:";
            this.label_EnableChangeMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_MBI5043Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label_EnableChangeMode);
            this.Controls.Add(this.checkBox_BlueStar);
            this.Controls.Add(this.checkBox_GreenStar);
            this.Controls.Add(this.checkBox_RedStar);
            this.Controls.Add(this.comboBox_BSelectPreChargeMode);
            this.Controls.Add(this.comboBox_GSelectPreChargeMode);
            this.Controls.Add(this.comboBox_RSelectPreChargeMode);
            this.Controls.Add(this.label_SelectPreChargeMode);
            this.Controls.Add(this.comboBox_BColorCompensate);
            this.Controls.Add(this.comboBox_GColorCompensate);
            this.Controls.Add(this.comboBox_RColorCompensate);
            this.Controls.Add(this.label_SetColorCompensate);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Name = "UC_MBI5043Extend";
            this.Size = new System.Drawing.Size(508, 207);
            this.Load += new System.EventHandler(this.UC_MBI5043Extend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private Nova.Control.ComboBoxWithTooltip comboBox_BColorCompensate;
        private Nova.Control.ComboBoxWithTooltip comboBox_GColorCompensate;
        private Nova.Control.ComboBoxWithTooltip comboBox_RColorCompensate;
        private System.Windows.Forms.Label label_SetColorCompensate;
        private Nova.Control.ComboBoxWithTooltip comboBox_BSelectPreChargeMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_GSelectPreChargeMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_RSelectPreChargeMode;
        private System.Windows.Forms.Label label_SelectPreChargeMode;
        private System.Windows.Forms.CheckBox checkBox_BlueStar;
        private System.Windows.Forms.CheckBox checkBox_GreenStar;
        private System.Windows.Forms.CheckBox checkBox_RedStar;
        private System.Windows.Forms.Label label_EnableChangeMode;
    }
}
