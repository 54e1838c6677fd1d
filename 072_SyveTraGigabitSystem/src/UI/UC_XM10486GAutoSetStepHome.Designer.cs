namespace SyveTra.GigabitSystem.UI
{
    partial class UC_XM10486GAutoSetStepHome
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
        private System.Windows.Forms.Panel panel_logicalPixInfo;
        private System.Windows.Forms.Label label_PerChipLogicalPixlst;
        private System.Windows.Forms.Label PixelRows;
        private System.Windows.Forms.NumericUpDown numericUpDown_logicalPixColsInMod;
        private System.Windows.Forms.Label PixelCols;
        private System.Windows.Forms.NumericUpDown numericUpDown_logicalPixRowsInMod;
        private System.Windows.Forms.Label label_PerChipPixelInfo;
        private Nova.Control.CrystalButton crystalButton_LoadingXMLConfiguration;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_logicalPixInfo = new System.Windows.Forms.Panel();
            this.label_PerChipLogicalPixlst = new System.Windows.Forms.Label();
            this.PixelRows = new System.Windows.Forms.Label();
            this.numericUpDown_logicalPixColsInMod = new System.Windows.Forms.NumericUpDown();
            this.PixelCols = new System.Windows.Forms.Label();
            this.numericUpDown_logicalPixRowsInMod = new System.Windows.Forms.NumericUpDown();
            this.label_PerChipPixelInfo = new System.Windows.Forms.Label();
            this.crystalButton_LoadingXMLConfiguration = new Nova.Control.CrystalButton();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.panel_logicalPixInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_logicalPixColsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_logicalPixRowsInMod)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Controls.Add(this.label_PerChipPixelInfo);
            this.panel_PixelInfo.Location = new System.Drawing.Point(3, 127);
            this.panel_PixelInfo.Controls.SetChildIndex(this.numericUpDown_pixColsInMod, 0);
            this.panel_PixelInfo.Controls.SetChildIndex(this.numericUpDown_pixRowsInMod, 0);
            this.panel_PixelInfo.Controls.SetChildIndex(this.label_PixelInfo, 0);
            this.panel_PixelInfo.Controls.SetChildIndex(this.label_PerChipPixelInfo, 0);
            // 
            // label_PixelInfo
            // 
            this.label_PixelInfo.Location = new System.Drawing.Point(304, 7);
            this.label_PixelInfo.Size = new System.Drawing.Size(10, 20);
            this.label_PixelInfo.Visible = false;
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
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
            this.groupBox_ModuleInfo.Controls.Add(this.crystalButton_LoadingXMLConfiguration);
            this.groupBox_ModuleInfo.Controls.Add(this.panel_logicalPixInfo);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_driverNumPerColor, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_logicalPixInfo, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_PixelInfo, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_RemoveChannel, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.crystalButton_LoadingXMLConfiguration, 0);
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new System.Drawing.Point(3, 131);
            // 
            // panel_logicalPixInfo
            // 
            this.panel_logicalPixInfo.Controls.Add(this.label_PerChipLogicalPixlst);
            this.panel_logicalPixInfo.Controls.Add(this.PixelRows);
            this.panel_logicalPixInfo.Controls.Add(this.numericUpDown_logicalPixColsInMod);
            this.panel_logicalPixInfo.Controls.Add(this.PixelCols);
            this.panel_logicalPixInfo.Controls.Add(this.numericUpDown_logicalPixRowsInMod);
            this.panel_logicalPixInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_logicalPixInfo.Location = new System.Drawing.Point(3, 93);
            this.panel_logicalPixInfo.Name = "panel_logicalPixInfo";
            this.panel_logicalPixInfo.Size = new System.Drawing.Size(491, 34);
            this.panel_logicalPixInfo.TabIndex = 56;
            // 
            // label_PerChipLogicalPixlst
            // 
            this.label_PerChipLogicalPixlst.AutoEllipsis = true;
            this.label_PerChipLogicalPixlst.Location = new System.Drawing.Point(4, 7);
            this.label_PerChipLogicalPixlst.Name = "label_PerChipLogicalPixlst";
            this.label_PerChipLogicalPixlst.Size = new System.Drawing.Size(167, 20);
            this.label_PerChipLogicalPixlst.TabIndex = 0;
            this.label_PerChipLogicalPixlst.Text = "单个芯片逻辑带载点数:";
            this.label_PerChipLogicalPixlst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PixelRows
            // 
            this.PixelRows.AutoEllipsis = true;
            this.PixelRows.Location = new System.Drawing.Point(326, 7);
            this.PixelRows.Name = "PixelRows";
            this.PixelRows.Size = new System.Drawing.Size(44, 20);
            this.PixelRows.TabIndex = 4;
            this.PixelRows.Text = "行:";
            this.PixelRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_logicalPixColsInMod
            // 
            this.numericUpDown_logicalPixColsInMod.Location = new System.Drawing.Point(231, 7);
            this.numericUpDown_logicalPixColsInMod.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_logicalPixColsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_logicalPixColsInMod.Name = "numericUpDown_logicalPixColsInMod";
            this.numericUpDown_logicalPixColsInMod.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_logicalPixColsInMod.TabIndex = 3;
            this.numericUpDown_logicalPixColsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // PixelCols
            // 
            this.PixelCols.AutoEllipsis = true;
            this.PixelCols.Location = new System.Drawing.Point(184, 7);
            this.PixelCols.Name = "PixelCols";
            this.PixelCols.Size = new System.Drawing.Size(41, 20);
            this.PixelCols.TabIndex = 1;
            this.PixelCols.Text = "列:";
            this.PixelCols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_logicalPixRowsInMod
            // 
            this.numericUpDown_logicalPixRowsInMod.Location = new System.Drawing.Point(376, 7);
            this.numericUpDown_logicalPixRowsInMod.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDown_logicalPixRowsInMod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_logicalPixRowsInMod.Name = "numericUpDown_logicalPixRowsInMod";
            this.numericUpDown_logicalPixRowsInMod.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_logicalPixRowsInMod.TabIndex = 4;
            this.numericUpDown_logicalPixRowsInMod.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_PerChipPixelInfo
            // 
            this.label_PerChipPixelInfo.AutoEllipsis = true;
            this.label_PerChipPixelInfo.Location = new System.Drawing.Point(4, 7);
            this.label_PerChipPixelInfo.Name = "label_PerChipPixelInfo";
            this.label_PerChipPixelInfo.Size = new System.Drawing.Size(167, 20);
            this.label_PerChipPixelInfo.TabIndex = 7;
            this.label_PerChipPixelInfo.Text = "单个芯片实际带载点数:";
            this.label_PerChipPixelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_LoadingXMLConfiguration
            // 
            this.crystalButton_LoadingXMLConfiguration.AutoEllipsis = true;
            this.crystalButton_LoadingXMLConfiguration.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadingXMLConfiguration.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadingXMLConfiguration.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadingXMLConfiguration.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadingXMLConfiguration.ButtonCornorRadius = 5;
            this.crystalButton_LoadingXMLConfiguration.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadingXMLConfiguration.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadingXMLConfiguration.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadingXMLConfiguration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadingXMLConfiguration.IsButtonFoucs = false;
            this.crystalButton_LoadingXMLConfiguration.Location = new System.Drawing.Point(9, 171);
            this.crystalButton_LoadingXMLConfiguration.Name = "crystalButton_LoadingXMLConfiguration";
            this.crystalButton_LoadingXMLConfiguration.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_LoadingXMLConfiguration.TabIndex = 349;
            this.crystalButton_LoadingXMLConfiguration.Text = "加载XM配置";
            this.crystalButton_LoadingXMLConfiguration.Transparency = 50;
            this.crystalButton_LoadingXMLConfiguration.UseVisualStyleBackColor = false;
            this.crystalButton_LoadingXMLConfiguration.Click += new System.EventHandler(this.crystalButton_LoadXMConfig_Click);
            // 
            // UC_XM10486GAutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_XM10486GAutoSetStepHome";
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.panel_logicalPixInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_logicalPixColsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_logicalPixRowsInMod)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
