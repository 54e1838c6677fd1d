namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND1068AutoSetStepHome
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
            this.panel_ChipExtensions = new System.Windows.Forms.Panel();
            this.comboBox_SingleOrDoubleEdge = new Nova.Control.ComboBoxWithTooltip();
            this.label_SingleOrDoubleEdge = new System.Windows.Forms.Label();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.panel_ChipExtensions.SuspendLayout();
            this.SuspendLayout();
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
            this.groupBox_ModuleInfo.Controls.Add(this.panel_ChipExtensions);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_driverNumPerColor, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_PixelInfo, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_RemoveChannel, 0);
            this.groupBox_ModuleInfo.Controls.SetChildIndex(this.panel_ChipExtensions, 0);
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new System.Drawing.Point(3, 131);
            // 
            // panel_ChipExtensions
            // 
            this.panel_ChipExtensions.Controls.Add(this.comboBox_SingleOrDoubleEdge);
            this.panel_ChipExtensions.Controls.Add(this.label_SingleOrDoubleEdge);
            this.panel_ChipExtensions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_ChipExtensions.Location = new System.Drawing.Point(3, 131);
            this.panel_ChipExtensions.Name = "panel_ChipExtensions";
            this.panel_ChipExtensions.Size = new System.Drawing.Size(491, 37);
            this.panel_ChipExtensions.TabIndex = 349;
            // 
            // comboBox_SingleOrDoubleEdge
            // 
            this.comboBox_SingleOrDoubleEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SingleOrDoubleEdge.FormattingEnabled = true;
            this.comboBox_SingleOrDoubleEdge.Location = new System.Drawing.Point(95, 8);
            this.comboBox_SingleOrDoubleEdge.Name = "comboBox_SingleOrDoubleEdge";
            this.comboBox_SingleOrDoubleEdge.Size = new System.Drawing.Size(80, 20);
            this.comboBox_SingleOrDoubleEdge.TabIndex = 166;
            // 
            // label_SingleOrDoubleEdge
            // 
            this.label_SingleOrDoubleEdge.AutoEllipsis = true;
            this.label_SingleOrDoubleEdge.Location = new System.Drawing.Point(6, 12);
            this.label_SingleOrDoubleEdge.Name = "label_SingleOrDoubleEdge";
            this.label_SingleOrDoubleEdge.Size = new System.Drawing.Size(83, 16);
            this.label_SingleOrDoubleEdge.TabIndex = 165;
            this.label_SingleOrDoubleEdge.Text = "单双沿切换:";
            // 
            // UC_ICND1068AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_ICND1068AutoSetStepHome";
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.panel_ChipExtensions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel_ChipExtensions;
        private Nova.Control.ComboBoxWithTooltip comboBox_SingleOrDoubleEdge;
        private System.Windows.Forms.Label label_SingleOrDoubleEdge;
    }
}
