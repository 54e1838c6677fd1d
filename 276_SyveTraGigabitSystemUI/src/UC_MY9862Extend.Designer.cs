namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MY9862Extend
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
            this.label_CompensationMode = new System.Windows.Forms.Label();
            this.checkBox_RCompensationMode = new System.Windows.Forms.CheckBox();
            this.checkBox_GCompensationMode = new System.Windows.Forms.CheckBox();
            this.checkBox_BCompensationMode = new System.Windows.Forms.CheckBox();
            this.label_LowAshImprovement = new System.Windows.Forms.Label();
            this.label_FirstSweepCompensation = new System.Windows.Forms.Label();
            this.comboBox_GFirstSweepCompensation = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GLowAshImprovement = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RLowAshImprovement = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RFirstSweepCompensation = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BFirstSweepCompensation = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BLowAshImprovement = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BEliminateGhostingSet = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_REliminateGhostingSet = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GEliminateGhostingSet = new Nova.Control.ComboBoxWithTooltip();
            this.label_EliminateGhostingSet = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(451, 16);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 62;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(321, 16);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 61;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(204, 16);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 60;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_CompensationMode
            // 
            this.label_CompensationMode.AutoEllipsis = true;
            this.label_CompensationMode.Location = new System.Drawing.Point(3, 51);
            this.label_CompensationMode.Name = "label_CompensationMode";
            this.label_CompensationMode.Size = new System.Drawing.Size(171, 20);
            this.label_CompensationMode.TabIndex = 63;
            this.label_CompensationMode.Text = "大小电流低灰补偿选择：";
            this.label_CompensationMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_RCompensationMode
            // 
            this.checkBox_RCompensationMode.AutoEllipsis = true;
            this.checkBox_RCompensationMode.Location = new System.Drawing.Point(221, 55);
            this.checkBox_RCompensationMode.Name = "checkBox_RCompensationMode";
            this.checkBox_RCompensationMode.Size = new System.Drawing.Size(100, 20);
            this.checkBox_RCompensationMode.TabIndex = 96;
            this.checkBox_RCompensationMode.Text = "小电流";
            this.checkBox_RCompensationMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCompensationMode
            // 
            this.checkBox_GCompensationMode.AutoEllipsis = true;
            this.checkBox_GCompensationMode.Location = new System.Drawing.Point(335, 55);
            this.checkBox_GCompensationMode.Name = "checkBox_GCompensationMode";
            this.checkBox_GCompensationMode.Size = new System.Drawing.Size(100, 20);
            this.checkBox_GCompensationMode.TabIndex = 97;
            this.checkBox_GCompensationMode.Text = "小电流";
            this.checkBox_GCompensationMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCompensationMode
            // 
            this.checkBox_BCompensationMode.AutoEllipsis = true;
            this.checkBox_BCompensationMode.Location = new System.Drawing.Point(467, 55);
            this.checkBox_BCompensationMode.Name = "checkBox_BCompensationMode";
            this.checkBox_BCompensationMode.Size = new System.Drawing.Size(100, 20);
            this.checkBox_BCompensationMode.TabIndex = 98;
            this.checkBox_BCompensationMode.Text = "小电流";
            this.checkBox_BCompensationMode.UseVisualStyleBackColor = true;
            // 
            // label_LowAshImprovement
            // 
            this.label_LowAshImprovement.AutoEllipsis = true;
            this.label_LowAshImprovement.Location = new System.Drawing.Point(3, 97);
            this.label_LowAshImprovement.Name = "label_LowAshImprovement";
            this.label_LowAshImprovement.Size = new System.Drawing.Size(171, 20);
            this.label_LowAshImprovement.TabIndex = 99;
            this.label_LowAshImprovement.Text = "低灰补偿选择：";
            this.label_LowAshImprovement.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_FirstSweepCompensation
            // 
            this.label_FirstSweepCompensation.AutoEllipsis = true;
            this.label_FirstSweepCompensation.Location = new System.Drawing.Point(3, 147);
            this.label_FirstSweepCompensation.Name = "label_FirstSweepCompensation";
            this.label_FirstSweepCompensation.Size = new System.Drawing.Size(171, 20);
            this.label_FirstSweepCompensation.TabIndex = 103;
            this.label_FirstSweepCompensation.Text = "第一扫偏暗补偿：";
            this.label_FirstSweepCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_GFirstSweepCompensation
            // 
            this.comboBox_GFirstSweepCompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GFirstSweepCompensation.FormattingEnabled = true;
            this.comboBox_GFirstSweepCompensation.Location = new System.Drawing.Point(323, 148);
            this.comboBox_GFirstSweepCompensation.Name = "comboBox_GFirstSweepCompensation";
            this.comboBox_GFirstSweepCompensation.Size = new System.Drawing.Size(109, 20);
            this.comboBox_GFirstSweepCompensation.TabIndex = 106;
            // 
            // comboBox_GLowAshImprovement
            // 
            this.comboBox_GLowAshImprovement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLowAshImprovement.FormattingEnabled = true;
            this.comboBox_GLowAshImprovement.Location = new System.Drawing.Point(323, 98);
            this.comboBox_GLowAshImprovement.Name = "comboBox_GLowAshImprovement";
            this.comboBox_GLowAshImprovement.Size = new System.Drawing.Size(109, 20);
            this.comboBox_GLowAshImprovement.TabIndex = 105;
            // 
            // comboBox_RLowAshImprovement
            // 
            this.comboBox_RLowAshImprovement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowAshImprovement.FormattingEnabled = true;
            this.comboBox_RLowAshImprovement.Location = new System.Drawing.Point(195, 97);
            this.comboBox_RLowAshImprovement.Name = "comboBox_RLowAshImprovement";
            this.comboBox_RLowAshImprovement.Size = new System.Drawing.Size(109, 20);
            this.comboBox_RLowAshImprovement.TabIndex = 104;
            // 
            // comboBox_RFirstSweepCompensation
            // 
            this.comboBox_RFirstSweepCompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RFirstSweepCompensation.FormattingEnabled = true;
            this.comboBox_RFirstSweepCompensation.Location = new System.Drawing.Point(195, 149);
            this.comboBox_RFirstSweepCompensation.Name = "comboBox_RFirstSweepCompensation";
            this.comboBox_RFirstSweepCompensation.Size = new System.Drawing.Size(109, 20);
            this.comboBox_RFirstSweepCompensation.TabIndex = 107;
            // 
            // comboBox_BFirstSweepCompensation
            // 
            this.comboBox_BFirstSweepCompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BFirstSweepCompensation.FormattingEnabled = true;
            this.comboBox_BFirstSweepCompensation.Location = new System.Drawing.Point(453, 147);
            this.comboBox_BFirstSweepCompensation.Name = "comboBox_BFirstSweepCompensation";
            this.comboBox_BFirstSweepCompensation.Size = new System.Drawing.Size(109, 20);
            this.comboBox_BFirstSweepCompensation.TabIndex = 109;
            // 
            // comboBox_BLowAshImprovement
            // 
            this.comboBox_BLowAshImprovement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLowAshImprovement.FormattingEnabled = true;
            this.comboBox_BLowAshImprovement.Location = new System.Drawing.Point(453, 97);
            this.comboBox_BLowAshImprovement.Name = "comboBox_BLowAshImprovement";
            this.comboBox_BLowAshImprovement.Size = new System.Drawing.Size(109, 20);
            this.comboBox_BLowAshImprovement.TabIndex = 108;
            // 
            // comboBox_BEliminateGhostingSet
            // 
            this.comboBox_BEliminateGhostingSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BEliminateGhostingSet.FormattingEnabled = true;
            this.comboBox_BEliminateGhostingSet.Location = new System.Drawing.Point(453, 198);
            this.comboBox_BEliminateGhostingSet.Name = "comboBox_BEliminateGhostingSet";
            this.comboBox_BEliminateGhostingSet.Size = new System.Drawing.Size(109, 20);
            this.comboBox_BEliminateGhostingSet.TabIndex = 113;
            // 
            // comboBox_REliminateGhostingSet
            // 
            this.comboBox_REliminateGhostingSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_REliminateGhostingSet.FormattingEnabled = true;
            this.comboBox_REliminateGhostingSet.Location = new System.Drawing.Point(195, 200);
            this.comboBox_REliminateGhostingSet.Name = "comboBox_REliminateGhostingSet";
            this.comboBox_REliminateGhostingSet.Size = new System.Drawing.Size(109, 20);
            this.comboBox_REliminateGhostingSet.TabIndex = 112;
            // 
            // comboBox_GEliminateGhostingSet
            // 
            this.comboBox_GEliminateGhostingSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GEliminateGhostingSet.FormattingEnabled = true;
            this.comboBox_GEliminateGhostingSet.Location = new System.Drawing.Point(323, 199);
            this.comboBox_GEliminateGhostingSet.Name = "comboBox_GEliminateGhostingSet";
            this.comboBox_GEliminateGhostingSet.Size = new System.Drawing.Size(109, 20);
            this.comboBox_GEliminateGhostingSet.TabIndex = 111;
            // 
            // label_EliminateGhostingSet
            // 
            this.label_EliminateGhostingSet.AutoEllipsis = true;
            this.label_EliminateGhostingSet.Location = new System.Drawing.Point(3, 198);
            this.label_EliminateGhostingSet.Name = "label_EliminateGhostingSet";
            this.label_EliminateGhostingSet.Size = new System.Drawing.Size(171, 20);
            this.label_EliminateGhostingSet.TabIndex = 110;
            this.label_EliminateGhostingSet.Text = "鬼影消除设定：";
            this.label_EliminateGhostingSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_MY9862Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.comboBox_BEliminateGhostingSet);
            this.Controls.Add(this.comboBox_REliminateGhostingSet);
            this.Controls.Add(this.comboBox_GEliminateGhostingSet);
            this.Controls.Add(this.label_EliminateGhostingSet);
            this.Controls.Add(this.comboBox_BFirstSweepCompensation);
            this.Controls.Add(this.comboBox_BLowAshImprovement);
            this.Controls.Add(this.comboBox_RFirstSweepCompensation);
            this.Controls.Add(this.comboBox_GFirstSweepCompensation);
            this.Controls.Add(this.comboBox_GLowAshImprovement);
            this.Controls.Add(this.comboBox_RLowAshImprovement);
            this.Controls.Add(this.label_FirstSweepCompensation);
            this.Controls.Add(this.label_LowAshImprovement);
            this.Controls.Add(this.checkBox_BCompensationMode);
            this.Controls.Add(this.checkBox_GCompensationMode);
            this.Controls.Add(this.checkBox_RCompensationMode);
            this.Controls.Add(this.label_CompensationMode);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Name = "UC_MY9862Extend";
            this.Size = new System.Drawing.Size(608, 266);
            this.Load += new System.EventHandler(this.UC_MY9862Extend_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_CompensationMode;
        private System.Windows.Forms.CheckBox checkBox_RCompensationMode;
        private System.Windows.Forms.CheckBox checkBox_GCompensationMode;
        private System.Windows.Forms.CheckBox checkBox_BCompensationMode;
        private System.Windows.Forms.Label label_LowAshImprovement;
        private System.Windows.Forms.Label label_FirstSweepCompensation;
        private Nova.Control.ComboBoxWithTooltip comboBox_GFirstSweepCompensation;
        private Nova.Control.ComboBoxWithTooltip comboBox_GLowAshImprovement;
        private Nova.Control.ComboBoxWithTooltip comboBox_RLowAshImprovement;
        private Nova.Control.ComboBoxWithTooltip comboBox_RFirstSweepCompensation;
        private Nova.Control.ComboBoxWithTooltip comboBox_BFirstSweepCompensation;
        private Nova.Control.ComboBoxWithTooltip comboBox_BLowAshImprovement;
        private Nova.Control.ComboBoxWithTooltip comboBox_BEliminateGhostingSet;
        private Nova.Control.ComboBoxWithTooltip comboBox_REliminateGhostingSet;
        private Nova.Control.ComboBoxWithTooltip comboBox_GEliminateGhostingSet;
        private System.Windows.Forms.Label label_EliminateGhostingSet;
    }
}
