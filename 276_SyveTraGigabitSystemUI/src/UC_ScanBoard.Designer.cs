namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ScanBoard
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
            this.groupBox_Module = new System.Windows.Forms.GroupBox();
            this.label_ModuleWidth = new System.Windows.Forms.Label();
            this.numericUpDown_ModuleWidth = new System.Windows.Forms.NumericUpDown();
            this.label_ModuleHeight = new System.Windows.Forms.Label();
            this.numericUpDown_ModuleHeight = new System.Windows.Forms.NumericUpDown();
            this.label_CabinetWidth = new System.Windows.Forms.Label();
            this.numericUpDown_CabinetWidth = new System.Windows.Forms.NumericUpDown();
            this.label_CabinetHeight = new System.Windows.Forms.Label();
            this.numericUpDown_CabinetHeight = new System.Windows.Forms.NumericUpDown();
            this.label_DriverChip = new System.Windows.Forms.Label();
            this.comboBox_DriverChip = new System.Windows.Forms.ComboBox();
            this.radioButton_Regular = new System.Windows.Forms.RadioButton();
            this.radioButton_Irregular = new System.Windows.Forms.RadioButton();
            this.crystalButton_ReadFromHW = new Nova.Control.CrystalButton();
            this.crystalButton_SendToHW = new Nova.Control.CrystalButton();
            this.crystalButton_SmartSetting = new Nova.Control.CrystalButton();
            this.crystalButton_ReturnToQuickConfig = new Nova.Control.CrystalButton();
            this.label_Result = new System.Windows.Forms.Label();
            this.panel_ChipPage = new System.Windows.Forms.Panel();
            this.groupBox_Module.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CabinetWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CabinetHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Module
            // 
            this.groupBox_Module.Controls.Add(this.radioButton_Irregular);
            this.groupBox_Module.Controls.Add(this.radioButton_Regular);
            this.groupBox_Module.Controls.Add(this.comboBox_DriverChip);
            this.groupBox_Module.Controls.Add(this.label_DriverChip);
            this.groupBox_Module.Controls.Add(this.numericUpDown_CabinetHeight);
            this.groupBox_Module.Controls.Add(this.label_CabinetHeight);
            this.groupBox_Module.Controls.Add(this.numericUpDown_CabinetWidth);
            this.groupBox_Module.Controls.Add(this.label_CabinetWidth);
            this.groupBox_Module.Controls.Add(this.numericUpDown_ModuleHeight);
            this.groupBox_Module.Controls.Add(this.label_ModuleHeight);
            this.groupBox_Module.Controls.Add(this.numericUpDown_ModuleWidth);
            this.groupBox_Module.Controls.Add(this.label_ModuleWidth);
            this.groupBox_Module.Location = new System.Drawing.Point(10, 10);
            this.groupBox_Module.Name = "groupBox_Module";
            this.groupBox_Module.Size = new System.Drawing.Size(560, 110);
            this.groupBox_Module.TabIndex = 0;
            this.groupBox_Module.TabStop = false;
            this.groupBox_Module.Text = "模组信息";
            // 
            // label_ModuleWidth
            // 
            this.label_ModuleWidth.AutoSize = true;
            this.label_ModuleWidth.Location = new System.Drawing.Point(15, 28);
            this.label_ModuleWidth.Name = "label_ModuleWidth";
            this.label_ModuleWidth.Size = new System.Drawing.Size(59, 12);
            this.label_ModuleWidth.TabIndex = 0;
            this.label_ModuleWidth.Text = "模组宽度:";
            // 
            // numericUpDown_ModuleWidth
            // 
            this.numericUpDown_ModuleWidth.Location = new System.Drawing.Point(100, 25);
            this.numericUpDown_ModuleWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_ModuleWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModuleWidth.Name = "numericUpDown_ModuleWidth";
            this.numericUpDown_ModuleWidth.Size = new System.Drawing.Size(100, 21);
            this.numericUpDown_ModuleWidth.TabIndex = 1;
            this.numericUpDown_ModuleWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModuleWidth.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label_ModuleHeight
            // 
            this.label_ModuleHeight.AutoSize = true;
            this.label_ModuleHeight.Location = new System.Drawing.Point(15, 58);
            this.label_ModuleHeight.Name = "label_ModuleHeight";
            this.label_ModuleHeight.Size = new System.Drawing.Size(59, 12);
            this.label_ModuleHeight.TabIndex = 2;
            this.label_ModuleHeight.Text = "模组高度:";
            // 
            // numericUpDown_ModuleHeight
            // 
            this.numericUpDown_ModuleHeight.Location = new System.Drawing.Point(100, 55);
            this.numericUpDown_ModuleHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_ModuleHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModuleHeight.Name = "numericUpDown_ModuleHeight";
            this.numericUpDown_ModuleHeight.Size = new System.Drawing.Size(100, 21);
            this.numericUpDown_ModuleHeight.TabIndex = 3;
            this.numericUpDown_ModuleHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModuleHeight.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label_CabinetWidth
            // 
            this.label_CabinetWidth.AutoSize = true;
            this.label_CabinetWidth.Location = new System.Drawing.Point(290, 28);
            this.label_CabinetWidth.Name = "label_CabinetWidth";
            this.label_CabinetWidth.Size = new System.Drawing.Size(71, 12);
            this.label_CabinetWidth.TabIndex = 4;
            this.label_CabinetWidth.Text = "接收卡宽度:";
            // 
            // numericUpDown_CabinetWidth
            // 
            this.numericUpDown_CabinetWidth.Location = new System.Drawing.Point(375, 25);
            this.numericUpDown_CabinetWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_CabinetWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CabinetWidth.Name = "numericUpDown_CabinetWidth";
            this.numericUpDown_CabinetWidth.Size = new System.Drawing.Size(100, 21);
            this.numericUpDown_CabinetWidth.TabIndex = 5;
            this.numericUpDown_CabinetWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CabinetWidth.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label_CabinetHeight
            // 
            this.label_CabinetHeight.AutoSize = true;
            this.label_CabinetHeight.Location = new System.Drawing.Point(290, 58);
            this.label_CabinetHeight.Name = "label_CabinetHeight";
            this.label_CabinetHeight.Size = new System.Drawing.Size(71, 12);
            this.label_CabinetHeight.TabIndex = 6;
            this.label_CabinetHeight.Text = "接收卡高度:";
            // 
            // numericUpDown_CabinetHeight
            // 
            this.numericUpDown_CabinetHeight.Location = new System.Drawing.Point(375, 55);
            this.numericUpDown_CabinetHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_CabinetHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CabinetHeight.Name = "numericUpDown_CabinetHeight";
            this.numericUpDown_CabinetHeight.Size = new System.Drawing.Size(100, 21);
            this.numericUpDown_CabinetHeight.TabIndex = 7;
            this.numericUpDown_CabinetHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CabinetHeight.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label_DriverChip
            // 
            this.label_DriverChip.AutoSize = true;
            this.label_DriverChip.Location = new System.Drawing.Point(15, 85);
            this.label_DriverChip.Name = "label_DriverChip";
            this.label_DriverChip.Size = new System.Drawing.Size(59, 12);
            this.label_DriverChip.TabIndex = 8;
            this.label_DriverChip.Text = "驱动芯片:";
            // 
            // comboBox_DriverChip
            // 
            this.comboBox_DriverChip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DriverChip.FormattingEnabled = true;
            this.comboBox_DriverChip.Location = new System.Drawing.Point(100, 82);
            this.comboBox_DriverChip.Name = "comboBox_DriverChip";
            this.comboBox_DriverChip.Size = new System.Drawing.Size(180, 20);
            this.comboBox_DriverChip.TabIndex = 9;
            this.comboBox_DriverChip.SelectedIndexChanged += new System.EventHandler(this.comboBox_DriverChip_SelectedIndexChanged);
            this.comboBox_DriverChip.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBox_DriverChip_Format);
            // 
            // radioButton_Regular
            // 
            this.radioButton_Regular.AutoSize = true;
            this.radioButton_Regular.Location = new System.Drawing.Point(300, 84);
            this.radioButton_Regular.Name = "radioButton_Regular";
            this.radioButton_Regular.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Regular.TabIndex = 10;
            this.radioButton_Regular.TabStop = true;
            this.radioButton_Regular.Text = "常规箱体";
            this.radioButton_Regular.UseVisualStyleBackColor = true;
            // 
            // radioButton_Irregular
            // 
            this.radioButton_Irregular.AutoSize = true;
            this.radioButton_Irregular.Location = new System.Drawing.Point(405, 84);
            this.radioButton_Irregular.Name = "radioButton_Irregular";
            this.radioButton_Irregular.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Irregular.TabIndex = 11;
            this.radioButton_Irregular.TabStop = true;
            this.radioButton_Irregular.Text = "异形箱体";
            this.radioButton_Irregular.UseVisualStyleBackColor = true;
            this.radioButton_Irregular.CheckedChanged += new System.EventHandler(this.radioButton_Irregular_CheckedChanged);
            // 
            // crystalButton_ReadFromHW
            // 
            this.crystalButton_ReadFromHW.AutoEllipsis = true;
            this.crystalButton_ReadFromHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReadFromHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReadFromHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReadFromHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ReadFromHW.ButtonCornorRadius = 5;
            this.crystalButton_ReadFromHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReadFromHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReadFromHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ReadFromHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReadFromHW.IsButtonFoucs = false;
            this.crystalButton_ReadFromHW.Location = new System.Drawing.Point(580, 20);
            this.crystalButton_ReadFromHW.Name = "crystalButton_ReadFromHW";
            this.crystalButton_ReadFromHW.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_ReadFromHW.TabIndex = 1;
            this.crystalButton_ReadFromHW.Text = "从接收卡读取";
            this.crystalButton_ReadFromHW.Transparency = 50;
            this.crystalButton_ReadFromHW.UseVisualStyleBackColor = false;
            this.crystalButton_ReadFromHW.Click += new System.EventHandler(this.crystalButton_ReadFromHW_Click);
            // 
            // crystalButton_SendToHW
            // 
            this.crystalButton_SendToHW.AutoEllipsis = true;
            this.crystalButton_SendToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendToHW.ButtonCornorRadius = 5;
            this.crystalButton_SendToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendToHW.IsButtonFoucs = false;
            this.crystalButton_SendToHW.Location = new System.Drawing.Point(580, 55);
            this.crystalButton_SendToHW.Name = "crystalButton_SendToHW";
            this.crystalButton_SendToHW.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_SendToHW.TabIndex = 2;
            this.crystalButton_SendToHW.Text = "发送";
            this.crystalButton_SendToHW.Transparency = 50;
            this.crystalButton_SendToHW.UseVisualStyleBackColor = false;
            this.crystalButton_SendToHW.Click += new System.EventHandler(this.crystalButton_SendToHW_Click);
            // 
            // crystalButton_SmartSetting
            // 
            this.crystalButton_SmartSetting.AutoEllipsis = true;
            this.crystalButton_SmartSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SmartSetting.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SmartSetting.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SmartSetting.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SmartSetting.ButtonCornorRadius = 5;
            this.crystalButton_SmartSetting.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SmartSetting.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SmartSetting.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SmartSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SmartSetting.IsButtonFoucs = false;
            this.crystalButton_SmartSetting.Location = new System.Drawing.Point(700, 20);
            this.crystalButton_SmartSetting.Name = "crystalButton_SmartSetting";
            this.crystalButton_SmartSetting.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_SmartSetting.TabIndex = 3;
            this.crystalButton_SmartSetting.Text = "智能设置";
            this.crystalButton_SmartSetting.Transparency = 50;
            this.crystalButton_SmartSetting.UseVisualStyleBackColor = false;
            this.crystalButton_SmartSetting.Click += new System.EventHandler(this.crystalButton_SmartSetting_Click);
            // 
            // crystalButton_ReturnToQuickConfig
            // 
            this.crystalButton_ReturnToQuickConfig.AutoEllipsis = true;
            this.crystalButton_ReturnToQuickConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReturnToQuickConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReturnToQuickConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReturnToQuickConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ReturnToQuickConfig.ButtonCornorRadius = 5;
            this.crystalButton_ReturnToQuickConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ReturnToQuickConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ReturnToQuickConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ReturnToQuickConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReturnToQuickConfig.IsButtonFoucs = false;
            this.crystalButton_ReturnToQuickConfig.Location = new System.Drawing.Point(700, 55);
            this.crystalButton_ReturnToQuickConfig.Name = "crystalButton_ReturnToQuickConfig";
            this.crystalButton_ReturnToQuickConfig.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_ReturnToQuickConfig.TabIndex = 6;
            this.crystalButton_ReturnToQuickConfig.Text = "快速配屏";
            this.crystalButton_ReturnToQuickConfig.Transparency = 50;
            this.crystalButton_ReturnToQuickConfig.UseVisualStyleBackColor = false;
            this.crystalButton_ReturnToQuickConfig.Visible = false;
            this.crystalButton_ReturnToQuickConfig.Click += new System.EventHandler(this.crystalButton_ReturnToQuickConfig_Click);
            // 
            // label_Result
            // 
            this.label_Result.Location = new System.Drawing.Point(580, 90);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(200, 20);
            this.label_Result.TabIndex = 4;
            // 
            // panel_ChipPage
            // 
            this.panel_ChipPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ChipPage.AutoScroll = true;
            this.panel_ChipPage.Location = new System.Drawing.Point(10, 125);
            this.panel_ChipPage.Name = "panel_ChipPage";
            this.panel_ChipPage.Size = new System.Drawing.Size(780, 490);
            this.panel_ChipPage.TabIndex = 5;
            // 
            // UC_ScanBoard
            // 
            this.Controls.Add(this.crystalButton_ReturnToQuickConfig);
            this.Controls.Add(this.panel_ChipPage);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.crystalButton_SmartSetting);
            this.Controls.Add(this.crystalButton_SendToHW);
            this.Controls.Add(this.crystalButton_ReadFromHW);
            this.Controls.Add(this.groupBox_Module);
            this.Name = "UC_ScanBoard";
            this.Size = new System.Drawing.Size(800, 625);
            this.groupBox_Module.ResumeLayout(false);
            this.groupBox_Module.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModuleHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CabinetWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CabinetHeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 定义控件

        private System.Windows.Forms.GroupBox groupBox_Module;
        private System.Windows.Forms.Label label_ModuleWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModuleWidth;
        private System.Windows.Forms.Label label_ModuleHeight;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModuleHeight;
        private System.Windows.Forms.Label label_CabinetWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_CabinetWidth;
        private System.Windows.Forms.Label label_CabinetHeight;
        private System.Windows.Forms.NumericUpDown numericUpDown_CabinetHeight;
        private System.Windows.Forms.Label label_DriverChip;
        private System.Windows.Forms.ComboBox comboBox_DriverChip;
        private System.Windows.Forms.RadioButton radioButton_Regular;
        private System.Windows.Forms.RadioButton radioButton_Irregular;
        private Nova.Control.CrystalButton crystalButton_ReadFromHW;
        private Nova.Control.CrystalButton crystalButton_SendToHW;
        private Nova.Control.CrystalButton crystalButton_SmartSetting;
        private Nova.Control.CrystalButton crystalButton_ReturnToQuickConfig;
        private System.Windows.Forms.Label label_Result;
        private System.Windows.Forms.Panel panel_ChipPage;

        #endregion
    }
}
