namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_LS9952AutoSetStepHome
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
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
            this.comboBox_Channel = new Nova.Control.ComboBoxWithTooltip();
            this.label_ChannelNum = new System.Windows.Forms.Label();
            this.panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_scanBdWorkMode
            // 
            this.groupBox_scanBdWorkMode.Location = new System.Drawing.Point(7,276);
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new System.Drawing.Point(3,131);
            // 
            // comboBox_Channel
            // 

            this.comboBox_Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Channel.FormattingEnabled = true;
            this.comboBox_Channel.Location = new System.Drawing.Point(192, 252);
            this.comboBox_Channel.MaxDropDownItems = 60;
            this.comboBox_Channel.Name = "comboBox_Channel";
            this.comboBox_Channel.Size = new System.Drawing.Size(107, 20);
            this.comboBox_Channel.TabIndex = 349;
            // 
            // label_ChannelNum
            // 
            this.label_ChannelNum.AutoEllipsis = true;
            this.label_ChannelNum.Location = new System.Drawing.Point(14, 252);
            this.label_ChannelNum.Name = "label_ChannelNum";
            this.label_ChannelNum.Size = new System.Drawing.Size(84, 20);
            this.label_ChannelNum.TabIndex = 339;
            this.label_ChannelNum.Text = "芯片通道数：";
            this.label_ChannelNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_LS9952AutoSetStepHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.comboBox_Channel);
            this.Controls.Add(this.label_ChannelNum);
            this.Name = "UC_LS9952AutoSetStepHome";
            this.Size = new System.Drawing.Size(510, 373);
            this.Controls.SetChildIndex(this.label_ChannelNum, 0);
            this.Controls.SetChildIndex(this.comboBox_Channel, 0);
            this.Controls.SetChildIndex(this.groupBox_ModuleInfo, 0);
            this.Controls.SetChildIndex(this.groupBox_scanBdWorkMode, 0);
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion

        private Nova.Control.ComboBoxWithTooltip comboBox_Channel;
        private System.Windows.Forms.Label label_ChannelNum;


    }
}
