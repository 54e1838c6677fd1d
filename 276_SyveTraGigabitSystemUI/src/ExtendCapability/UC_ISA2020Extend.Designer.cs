namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_ISA2020Extend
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
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_RedWhiteBalance = new System.Windows.Forms.TextBox();
            this.hScrollBar_RWhiteBalance = new System.Windows.Forms.HScrollBar();
            this.groupBox_Gain = new System.Windows.Forms.Label();
            this.labe_resultString = new System.Windows.Forms.Label();
            this.label_Result = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_RedWhiteBalance
            // 
            this.textBox_RedWhiteBalance.CausesValidation = false;
            this.textBox_RedWhiteBalance.Enabled = false;
            this.textBox_RedWhiteBalance.Location = new System.Drawing.Point(322, 40);
            this.textBox_RedWhiteBalance.Name = "textBox_RedWhiteBalance";
            this.textBox_RedWhiteBalance.Size = new System.Drawing.Size(51, 21);
            this.textBox_RedWhiteBalance.TabIndex = 42;
            this.textBox_RedWhiteBalance.Text = "0";
            // 
            // hScrollBar_RWhiteBalance
            // 
            this.hScrollBar_RWhiteBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RWhiteBalance.CausesValidation = false;
            this.hScrollBar_RWhiteBalance.LargeChange = 1;
            this.hScrollBar_RWhiteBalance.Location = new System.Drawing.Point(89, 40);
            this.hScrollBar_RWhiteBalance.Maximum = 31;
            this.hScrollBar_RWhiteBalance.Name = "hScrollBar_RWhiteBalance";
            this.hScrollBar_RWhiteBalance.Size = new System.Drawing.Size(225, 20);
            this.hScrollBar_RWhiteBalance.TabIndex = 40;
            this.hScrollBar_RWhiteBalance.TabStop = true;
            this.hScrollBar_RWhiteBalance.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RWhiteBalance_Scroll);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.AutoEllipsis = true;
            this.groupBox_Gain.Location = new System.Drawing.Point(14, 42);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(72, 21);
            this.groupBox_Gain.TabIndex = 43;
            this.groupBox_Gain.Text = "电流增益：";
            // 
            // labe_resultString
            // 
            this.labe_resultString.AutoEllipsis = true;
            this.labe_resultString.Location = new System.Drawing.Point(14, 85);
            this.labe_resultString.Name = "labe_resultString";
            this.labe_resultString.Size = new System.Drawing.Size(49, 21);
            this.labe_resultString.TabIndex = 44;
            this.labe_resultString.Text = "结果：";
            // 
            // label_Result
            // 
            this.label_Result.AutoSize = true;
            this.label_Result.Location = new System.Drawing.Point(68, 103);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(0, 12);
            this.label_Result.TabIndex = 45;
            // 
            // UC_ISA2020Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.labe_resultString);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.textBox_RedWhiteBalance);
            this.Controls.Add(this.hScrollBar_RWhiteBalance);
            this.Name = "UC_ISA2020Extend";
            this.Size = new System.Drawing.Size(441, 134);
            this.Load += new System.EventHandler(this.UC_ISA2020Extend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.TextBox textBox_RedWhiteBalance;
        private System.Windows.Forms.HScrollBar hScrollBar_RWhiteBalance;
        private System.Windows.Forms.Label groupBox_Gain;
        private System.Windows.Forms.Label labe_resultString;
        private System.Windows.Forms.Label label_Result;
    }
}
