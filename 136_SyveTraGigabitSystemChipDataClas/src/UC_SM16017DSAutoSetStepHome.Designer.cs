namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_SM16017DSAutoSetStepHome
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rb_dataOutput_28Group;
        private System.Windows.Forms.RadioButton rb_dataOutput_24Group;
        private System.Windows.Forms.RadioButton rb_dataOutput_20Group;
        private System.Windows.Forms.RadioButton rb_dataOutput_normal;
        private System.Windows.Forms.Panel panel_dataGroupOutput;
        private System.Windows.Forms.Label label_dataGroupOutput;
        private System.Windows.Forms.RadioButton rb_hctrl_low;
        private System.Windows.Forms.RadioButton rb_hctrl_hight;
        private System.Windows.Forms.Label label_hctrl_polarity;
        private System.Windows.Forms.Panel panel_hctrl_polarity;
        private System.Windows.Forms.GroupBox groupBox_scanBdWorkMode;
        private System.Windows.Forms.RadioButton radioButton_normalModule;
        private System.Windows.Forms.Label label_ModuleType;
        private System.Windows.Forms.Label label_CodeType;
        private System.Windows.Forms.NumericUpDown numericUpDown_driverNumPerColor;
        private System.Windows.Forms.RadioButton radioButton_abnormalModule;
        private System.Windows.Forms.Label label_driverNumPerColor;
        private System.Windows.Forms.Panel panel_driverNumPerColor;
        private System.Windows.Forms.Label label_PixelInfo;
        private System.Windows.Forms.Label label_PixelRows;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixRowsInMod;
        private System.Windows.Forms.Label label_PixelCols;
        private System.Windows.Forms.NumericUpDown numericUpDown_pixColsInMod;
        private System.Windows.Forms.CheckBox checkBox_repeatTiems;
        private System.Windows.Forms.Panel panel_PixelInfo;
        private System.Windows.Forms.GroupBox groupBox_ModuleInfo;
        private Nova.Control.ComboBoxWithTooltip comboBox_Code;
        private Nova.Control.ComboBoxWithTooltip comboBox_scrDriveInfo;
        private System.Windows.Forms.GroupBox groupBox_ScrDriveInfo;
        private System.Windows.Forms.Label label_scrDriveInfo;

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
            this.rb_dataOutput_28Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_24Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_20Group = new System.Windows.Forms.RadioButton();
            this.rb_dataOutput_normal = new System.Windows.Forms.RadioButton();
            this.panel_dataGroupOutput = new System.Windows.Forms.Panel();
            this.label_dataGroupOutput = new System.Windows.Forms.Label();
            this.rb_hctrl_low = new System.Windows.Forms.RadioButton();
            this.rb_hctrl_hight = new System.Windows.Forms.RadioButton();
            this.label_hctrl_polarity = new System.Windows.Forms.Label();
            this.panel_hctrl_polarity = new System.Windows.Forms.Panel();
            this.groupBox_scanBdWorkMode = new System.Windows.Forms.GroupBox();
            this.radioButton_normalModule = new System.Windows.Forms.RadioButton();
            this.label_ModuleType = new System.Windows.Forms.Label();
            this.label_CodeType = new System.Windows.Forms.Label();
            this.numericUpDown_driverNumPerColor = new System.Windows.Forms.NumericUpDown();
            this.radioButton_abnormalModule = new System.Windows.Forms.RadioButton();
            this.label_driverNumPerColor = new System.Windows.Forms.Label();
            this.panel_driverNumPerColor = new System.Windows.Forms.Panel();
            this.label_PixelInfo = new System.Windows.Forms.Label();
            this.label_PixelRows = new System.Windows.Forms.Label();
            this.numericUpDown_pixRowsInMod = new System.Windows.Forms.NumericUpDown();
            this.label_PixelCols = new System.Windows.Forms.Label();
            this.numericUpDown_pixColsInMod = new System.Windows.Forms.NumericUpDown();
            this.checkBox_repeatTiems = new System.Windows.Forms.CheckBox();
            this.panel_PixelInfo = new System.Windows.Forms.Panel();
            this.groupBox_ModuleInfo = new System.Windows.Forms.GroupBox();
            this.comboBox_Code = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_scrDriveInfo = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox_ScrDriveInfo = new System.Windows.Forms.GroupBox();
            this.label_scrDriveInfo = new System.Windows.Forms.Label();
            this.panel_dataGroupOutput.SuspendLayout();
            this.panel_hctrl_polarity.SuspendLayout();
            this.groupBox_scanBdWorkMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_PixelInfo.SuspendLayout();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.groupBox_ScrDriveInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_dataOutput_28Group
            // 
            this.rb_dataOutput_28Group.AutoEllipsis = true;
            this.rb_dataOutput_28Group.Location = new System.Drawing.Point(385, 6);
            this.rb_dataOutput_28Group.Name = "rb_dataOutput_28Group";
            this.rb_dataOutput_28Group.Size = new System.Drawing.Size(94, 20);
            this.rb_dataOutput_28Group.TabIndex = 36;
            this.rb_dataOutput_28Group.Text = "28组";
            this.rb_dataOutput_28Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_24Group
            // 
            this.rb_dataOutput_24Group.AutoEllipsis = true;
            this.rb_dataOutput_24Group.Location = new System.Drawing.Point(279, 6);
            this.rb_dataOutput_24Group.Name = "rb_dataOutput_24Group";
            this.rb_dataOutput_24Group.Size = new System.Drawing.Size(89, 20);
            this.rb_dataOutput_24Group.TabIndex = 35;
            this.rb_dataOutput_24Group.Text = "24组";
            this.rb_dataOutput_24Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_20Group
            // 
            this.rb_dataOutput_20Group.AutoEllipsis = true;
            this.rb_dataOutput_20Group.Location = new System.Drawing.Point(185, 6);
            this.rb_dataOutput_20Group.Name = "rb_dataOutput_20Group";
            this.rb_dataOutput_20Group.Size = new System.Drawing.Size(78, 20);
            this.rb_dataOutput_20Group.TabIndex = 34;
            this.rb_dataOutput_20Group.Text = "20组";
            this.rb_dataOutput_20Group.UseVisualStyleBackColor = true;
            // 
            // rb_dataOutput_normal
            // 
            this.rb_dataOutput_normal.AutoEllipsis = true;
            this.rb_dataOutput_normal.Checked = true;
            this.rb_dataOutput_normal.Location = new System.Drawing.Point(105, 6);
            this.rb_dataOutput_normal.Name = "rb_dataOutput_normal";
            this.rb_dataOutput_normal.Size = new System.Drawing.Size(66, 20);
            this.rb_dataOutput_normal.TabIndex = 32;
            this.rb_dataOutput_normal.TabStop = true;
            this.rb_dataOutput_normal.Text = "常规";
            this.rb_dataOutput_normal.UseVisualStyleBackColor = true;
            // 
            // panel_dataGroupOutput
            // 
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_28Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_24Group);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_20Group);
            this.panel_dataGroupOutput.Controls.Add(this.label_dataGroupOutput);
            this.panel_dataGroupOutput.Controls.Add(this.rb_dataOutput_normal);
            this.panel_dataGroupOutput.Location = new System.Drawing.Point(8, 17);
            this.panel_dataGroupOutput.Name = "panel_dataGroupOutput";
            this.panel_dataGroupOutput.Size = new System.Drawing.Size(485, 33);
            this.panel_dataGroupOutput.TabIndex = 32;
            // 
            // label_dataGroupOutput
            // 
            this.label_dataGroupOutput.AutoEllipsis = true;
            this.label_dataGroupOutput.Location = new System.Drawing.Point(7, 6);
            this.label_dataGroupOutput.Name = "label_dataGroupOutput";
            this.label_dataGroupOutput.Size = new System.Drawing.Size(72, 20);
            this.label_dataGroupOutput.TabIndex = 33;
            this.label_dataGroupOutput.Text = "HUB模式：";
            this.label_dataGroupOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rb_hctrl_low
            // 
            this.rb_hctrl_low.AutoEllipsis = true;
            this.rb_hctrl_low.Location = new System.Drawing.Point(278, 6);
            this.rb_hctrl_low.Name = "rb_hctrl_low";
            this.rb_hctrl_low.Size = new System.Drawing.Size(102, 26);
            this.rb_hctrl_low.TabIndex = 36;
            this.rb_hctrl_low.Text = "低";
            this.rb_hctrl_low.UseVisualStyleBackColor = true;
            // 
            // rb_hctrl_hight
            // 
            this.rb_hctrl_hight.AutoEllipsis = true;
            this.rb_hctrl_hight.Checked = true;
            this.rb_hctrl_hight.Location = new System.Drawing.Point(182, 6);
            this.rb_hctrl_hight.Name = "rb_hctrl_hight";
            this.rb_hctrl_hight.Size = new System.Drawing.Size(78, 26);
            this.rb_hctrl_hight.TabIndex = 35;
            this.rb_hctrl_hight.TabStop = true;
            this.rb_hctrl_hight.Text = "高";
            this.rb_hctrl_hight.UseVisualStyleBackColor = true;
            // 
            // label_hctrl_polarity
            // 
            this.label_hctrl_polarity.AutoEllipsis = true;
            this.label_hctrl_polarity.Location = new System.Drawing.Point(6, 6);
            this.label_hctrl_polarity.Name = "label_hctrl_polarity";
            this.label_hctrl_polarity.Size = new System.Drawing.Size(140, 26);
            this.label_hctrl_polarity.TabIndex = 33;
            this.label_hctrl_polarity.Text = "余辉控制信号极性：";
            this.label_hctrl_polarity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_hctrl_polarity
            // 
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_low);
            this.panel_hctrl_polarity.Controls.Add(this.rb_hctrl_hight);
            this.panel_hctrl_polarity.Controls.Add(this.label_hctrl_polarity);
            this.panel_hctrl_polarity.Location = new System.Drawing.Point(9, 53);
            this.panel_hctrl_polarity.Name = "panel_hctrl_polarity";
            this.panel_hctrl_polarity.Size = new System.Drawing.Size(484, 37);
            this.panel_hctrl_polarity.TabIndex = 7;
            // 
            // groupBox_scanBdWorkMode
            // 
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_hctrl_polarity);
            this.groupBox_scanBdWorkMode.Controls.Add(this.panel_dataGroupOutput);
            this.groupBox_scanBdWorkMode.Location = new System.Drawing.Point(3, 273);
            this.groupBox_scanBdWorkMode.Name = "groupBox_scanBdWorkMode";
            this.groupBox_scanBdWorkMode.Size = new System.Drawing.Size(497, 98);
            this.groupBox_scanBdWorkMode.TabIndex = 32;
            this.groupBox_scanBdWorkMode.TabStop = false;
            this.groupBox_scanBdWorkMode.Text = "接收卡工作模式";
            // 
            // radioButton_normalModule
            // 
            this.radioButton_normalModule.AutoEllipsis = true;
            this.radioButton_normalModule.Location = new System.Drawing.Point(202, 25);
            this.radioButton_normalModule.Name = "radioButton_normalModule";
            this.radioButton_normalModule.Size = new System.Drawing.Size(130, 20);
            this.radioButton_normalModule.TabIndex = 0;
            this.radioButton_normalModule.TabStop = true;
            this.radioButton_normalModule.Text = "常规灯板";
            this.radioButton_normalModule.UseVisualStyleBackColor = true;
            this.radioButton_normalModule.CheckedChanged += new System.EventHandler(this.radioButton_normalModule_CheckedChanged);
            // 
            // label_ModuleType
            // 
            this.label_ModuleType.AutoEllipsis = true;
            this.label_ModuleType.Location = new System.Drawing.Point(9, 25);
            this.label_ModuleType.Name = "label_ModuleType";
            this.label_ModuleType.Size = new System.Drawing.Size(131, 20);
            this.label_ModuleType.TabIndex = 20;
            this.label_ModuleType.Text = "灯板类型:";
            this.label_ModuleType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CodeType
            // 
            this.label_CodeType.AutoEllipsis = true;
            this.label_CodeType.Location = new System.Drawing.Point(10, 140);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new System.Drawing.Size(158, 20);
            this.label_CodeType.TabIndex = 7;
            this.label_CodeType.Text = "行译码方式:";
            this.label_CodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_driverNumPerColor
            // 
            this.numericUpDown_driverNumPerColor.Location = new System.Drawing.Point(193, 8);
            this.numericUpDown_driverNumPerColor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_driverNumPerColor.Name = "numericUpDown_driverNumPerColor";
            this.numericUpDown_driverNumPerColor.Size = new System.Drawing.Size(98, 21);
            this.numericUpDown_driverNumPerColor.TabIndex = 2;
            this.numericUpDown_driverNumPerColor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.AutoEllipsis = true;
            this.radioButton_abnormalModule.Location = new System.Drawing.Point(344, 25);
            this.radioButton_abnormalModule.Name = "radioButton_abnormalModule";
            this.radioButton_abnormalModule.Size = new System.Drawing.Size(130, 20);
            this.radioButton_abnormalModule.TabIndex = 1;
            this.radioButton_abnormalModule.TabStop = true;
            this.radioButton_abnormalModule.Text = "异型灯板";
            this.radioButton_abnormalModule.UseVisualStyleBackColor = true;
            // 
            // label_driverNumPerColor
            // 
            this.label_driverNumPerColor.AutoEllipsis = true;
            this.label_driverNumPerColor.Location = new System.Drawing.Point(4, 10);
            this.label_driverNumPerColor.Name = "label_driverNumPerColor";
            this.label_driverNumPerColor.Size = new System.Drawing.Size(175, 20);
            this.label_driverNumPerColor.TabIndex = 21;
            this.label_driverNumPerColor.Text = "一组数据一种颜色驱动芯片数:";
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Controls.Add(this.numericUpDown_driverNumPerColor);
            this.panel_driverNumPerColor.Controls.Add(this.label_driverNumPerColor);
            this.panel_driverNumPerColor.Location = new System.Drawing.Point(9, 52);
            this.panel_driverNumPerColor.Name = "panel_driverNumPerColor";
            this.panel_driverNumPerColor.Size = new System.Drawing.Size(422, 33);
            this.panel_driverNumPerColor.TabIndex = 22;
            // 
            // label_PixelInfo
            // 
            this.label_PixelInfo.AutoEllipsis = true;
            this.label_PixelInfo.Location = new System.Drawing.Point(7, 5);
            this.label_PixelInfo.Name = "label_PixelInfo";
            this.label_PixelInfo.Size = new System.Drawing.Size(160, 20);
            this.label_PixelInfo.TabIndex = 0;
            this.label_PixelInfo.Text = "点数(虚拟屏按实点设置):";
            this.label_PixelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PixelRows
            // 
            this.label_PixelRows.AutoEllipsis = true;
            this.label_PixelRows.AutoSize = true;
            this.label_PixelRows.Location = new System.Drawing.Point(336, 10);
            this.label_PixelRows.Name = "label_PixelRows";
            this.label_PixelRows.Size = new System.Drawing.Size(23, 12);
            this.label_PixelRows.TabIndex = 4;
            this.label_PixelRows.Text = "行:";
            // 
            // numericUpDown_pixRowsInMod
            // 
            this.numericUpDown_pixRowsInMod.Location = new System.Drawing.Point(375, 7);
            this.numericUpDown_pixRowsInMod.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_pixRowsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pixRowsInMod.Name = "numericUpDown_pixRowsInMod";
            this.numericUpDown_pixRowsInMod.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_pixRowsInMod.TabIndex = 4;
            this.numericUpDown_pixRowsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_PixelCols
            // 
            this.label_PixelCols.AutoEllipsis = true;
            this.label_PixelCols.AutoSize = true;
            this.label_PixelCols.Location = new System.Drawing.Point(194, 10);
            this.label_PixelCols.Name = "label_PixelCols";
            this.label_PixelCols.Size = new System.Drawing.Size(23, 12);
            this.label_PixelCols.TabIndex = 1;
            this.label_PixelCols.Text = "列:";
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Location = new System.Drawing.Point(234, 5);
            this.numericUpDown_pixColsInMod.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_pixColsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pixColsInMod.Name = "numericUpDown_pixColsInMod";
            this.numericUpDown_pixColsInMod.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_pixColsInMod.TabIndex = 3;
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // checkBox_repeatTiems
            // 
            this.checkBox_repeatTiems.AutoEllipsis = true;
            this.checkBox_repeatTiems.Location = new System.Drawing.Point(381, 137);
            this.checkBox_repeatTiems.Name = "checkBox_repeatTiems";
            this.checkBox_repeatTiems.Size = new System.Drawing.Size(93, 26);
            this.checkBox_repeatTiems.TabIndex = 0;
            this.checkBox_repeatTiems.Text = "重复译码";
            this.checkBox_repeatTiems.UseVisualStyleBackColor = true;
            this.checkBox_repeatTiems.Visible = false;
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Controls.Add(this.label_PixelInfo);
            this.panel_PixelInfo.Controls.Add(this.label_PixelRows);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixRowsInMod);
            this.panel_PixelInfo.Controls.Add(this.label_PixelCols);
            this.panel_PixelInfo.Controls.Add(this.numericUpDown_pixColsInMod);
            this.panel_PixelInfo.Location = new System.Drawing.Point(6, 95);
            this.panel_PixelInfo.Name = "panel_PixelInfo";
            this.panel_PixelInfo.Size = new System.Drawing.Size(470, 31);
            this.panel_PixelInfo.TabIndex = 23;
            // 
            // groupBox_ModuleInfo
            // 
            this.groupBox_ModuleInfo.Controls.Add(this.comboBox_Code);
            this.groupBox_ModuleInfo.Controls.Add(this.checkBox_repeatTiems);
            this.groupBox_ModuleInfo.Controls.Add(this.panel_PixelInfo);
            this.groupBox_ModuleInfo.Controls.Add(this.panel_driverNumPerColor);
            this.groupBox_ModuleInfo.Controls.Add(this.radioButton_abnormalModule);
            this.groupBox_ModuleInfo.Controls.Add(this.radioButton_normalModule);
            this.groupBox_ModuleInfo.Controls.Add(this.label_ModuleType);
            this.groupBox_ModuleInfo.Controls.Add(this.label_CodeType);
            this.groupBox_ModuleInfo.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ModuleInfo.Location = new System.Drawing.Point(3, 81);
            this.groupBox_ModuleInfo.Name = "groupBox_ModuleInfo";
            this.groupBox_ModuleInfo.Size = new System.Drawing.Size(497, 186);
            this.groupBox_ModuleInfo.TabIndex = 31;
            this.groupBox_ModuleInfo.TabStop = false;
            this.groupBox_ModuleInfo.Text = "模块信息";
            // 
            // comboBox_Code
            // 
            this.comboBox_Code.FormattingEnabled = true;
            this.comboBox_Code.Location = new System.Drawing.Point(202, 140);
            this.comboBox_Code.Name = "comboBox_Code";
            this.comboBox_Code.Size = new System.Drawing.Size(163, 20);
            this.comboBox_Code.TabIndex = 24;
            this.comboBox_Code.SelectedIndexChanged += new System.EventHandler(this.comboBox_Code_SelectedIndexChanged);
            // 
            // comboBox_scrDriveInfo
            // 
            this.comboBox_scrDriveInfo.FormattingEnabled = true;
            this.comboBox_scrDriveInfo.Location = new System.Drawing.Point(113, 27);
            this.comboBox_scrDriveInfo.Name = "comboBox_scrDriveInfo";
            this.comboBox_scrDriveInfo.Size = new System.Drawing.Size(318, 20);
            this.comboBox_scrDriveInfo.TabIndex = 51;
            this.comboBox_scrDriveInfo.SelectedIndexChanged += new System.EventHandler(this.comboBox_scrDriveInfo_SelectedIndexChanged);
            // 
            // groupBox_ScrDriveInfo
            // 
            this.groupBox_ScrDriveInfo.Controls.Add(this.comboBox_scrDriveInfo);
            this.groupBox_ScrDriveInfo.Controls.Add(this.label_scrDriveInfo);
            this.groupBox_ScrDriveInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupBox_ScrDriveInfo.Location = new System.Drawing.Point(3, 13);
            this.groupBox_ScrDriveInfo.Name = "groupBox_ScrDriveInfo";
            this.groupBox_ScrDriveInfo.Size = new System.Drawing.Size(497, 62);
            this.groupBox_ScrDriveInfo.TabIndex = 33;
            this.groupBox_ScrDriveInfo.TabStop = false;
            this.groupBox_ScrDriveInfo.Text = "模块芯片";
            // 
            // label_scrDriveInfo
            // 
            this.label_scrDriveInfo.AutoEllipsis = true;
            this.label_scrDriveInfo.Location = new System.Drawing.Point(10, 26);
            this.label_scrDriveInfo.Name = "label_scrDriveInfo";
            this.label_scrDriveInfo.Size = new System.Drawing.Size(96, 20);
            this.label_scrDriveInfo.TabIndex = 50;
            this.label_scrDriveInfo.Text = "数据类型:";
            this.label_scrDriveInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_SM16017DSAutoSetStepHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_scanBdWorkMode);
            this.Controls.Add(this.groupBox_ModuleInfo);
            this.Controls.Add(this.groupBox_ScrDriveInfo);
            this.Name = "UC_SM16017DSAutoSetStepHome";
            this.Size = new System.Drawing.Size(518, 386);
            this.Load += new System.EventHandler(this.UC_SM16017DSAutoSetStepHome_Load);
            this.panel_dataGroupOutput.ResumeLayout(false);
            this.panel_hctrl_polarity.ResumeLayout(false);
            this.groupBox_scanBdWorkMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.groupBox_ScrDriveInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
