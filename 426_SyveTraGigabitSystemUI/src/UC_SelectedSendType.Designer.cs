using System.ComponentModel;
using System.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SelectedSendType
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
        /// 
        private void InitializeComponent()
        {
            this.checkBox_NovaProHD = new CheckBox();
            this.checkBox_ReciveBoardFPGA = new CheckBox();
            this.checkBox_ScanBoMCU = new CheckBox();
            this.checkBox_ModuleBoardMCU = new CheckBox();
            this.SuspendLayout();
            // 
            // checkBox_NovaProHD
            // 
            checkBox_NovaProHD.AutoEllipsis = true;
            this.checkBox_NovaProHD.Checked = true;
            this.checkBox_NovaProHD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_NovaProHD.Location = new System.Drawing.Point(7, 2);
            this.checkBox_NovaProHD.Name = "checkBox_NovaProHD";
            this.checkBox_NovaProHD.Size = new System.Drawing.Size(91, 40);
            this.checkBox_NovaProHD.TabIndex = 0;
            this.checkBox_NovaProHD.Text = "发送卡";
            this.checkBox_NovaProHD.UseVisualStyleBackColor = true;
            this.checkBox_NovaProHD.CheckedChanged += new System.EventHandler(this.checkBox_SendingBoard_CheckedChanged);
            // 
            // checkBox_ReciveBoardFPGA
            // 
            checkBox_ReciveBoardFPGA.AutoEllipsis = true;
            this.checkBox_ReciveBoardFPGA.Location = new System.Drawing.Point(222, 2);
            this.checkBox_ReciveBoardFPGA.Name = "checkBox_ReciveBoardFPGA";
            this.checkBox_ReciveBoardFPGA.Size = new System.Drawing.Size(103, 40);
            this.checkBox_ReciveBoardFPGA.TabIndex = 1;
            this.checkBox_ReciveBoardFPGA.Text = "接收卡FPGA";
            this.checkBox_ReciveBoardFPGA.UseVisualStyleBackColor = true;
            // 
            // checkBox_ScanBoMCU
            // 
            checkBox_ScanBoMCU.AutoEllipsis = true;
            this.checkBox_ScanBoMCU.Location = new System.Drawing.Point(111, 2);
            this.checkBox_ScanBoMCU.Name = "checkBox_ScanBoMCU";
            this.checkBox_ScanBoMCU.Size = new System.Drawing.Size(105, 40);
            this.checkBox_ScanBoMCU.TabIndex = 3;
            this.checkBox_ScanBoMCU.Text = "接收卡MCU";
            this.checkBox_ScanBoMCU.UseVisualStyleBackColor = true;
            // 
            // checkBox_ModuleBoardMCU
            // 
            checkBox_ModuleBoardMCU.AutoEllipsis = true;
            this.checkBox_ModuleBoardMCU.Location = new System.Drawing.Point(331, 2);
            this.checkBox_ModuleBoardMCU.Name = "checkBox_ModuleBoardMCU";
            this.checkBox_ModuleBoardMCU.Size = new System.Drawing.Size(113, 40);
            this.checkBox_ModuleBoardMCU.TabIndex = 2;
            this.checkBox_ModuleBoardMCU.Text = "灯板MCU";
            this.checkBox_ModuleBoardMCU.UseVisualStyleBackColor = true;
            // 
            // UC_SelectedSendType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.checkBox_ScanBoMCU);
            this.Controls.Add(this.checkBox_ModuleBoardMCU);
            this.Controls.Add(this.checkBox_ReciveBoardFPGA);
            this.Controls.Add(this.checkBox_NovaProHD);
            this.Name = "UC_SelectedSendType";
            this.Size = new System.Drawing.Size(460, 45);
            this.ResumeLayout(false);

        }

        #endregion

        public CheckBox checkBox_NovaProHD;
        public CheckBox checkBox_ReciveBoardFPGA;
        public CheckBox checkBox_ScanBoMCU;
        public CheckBox checkBox_ModuleBoardMCU;
    }
}
