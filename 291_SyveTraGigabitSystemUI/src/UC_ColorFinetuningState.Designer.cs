namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ColorFinetuningState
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_FineTuning = new System.Windows.Forms.GroupBox();
            this.tabControl_FineTuning = new System.Windows.Forms.TabControl();
            this.tabPage_FineTuningRed = new System.Windows.Forms.TabPage();
            this.tabPage_FineTuningGreen = new System.Windows.Forms.TabPage();
            this.tabPage_FineTuningBlue = new System.Windows.Forms.TabPage();
            this.panel_UcBatchUserControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_FineTuning.SuspendLayout();
            this.tabControl_FineTuning.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_BatchUserControl_Example
            // 
            this.uC_BatchUserControl_Example.Size = new System.Drawing.Size(140, 484);
            // 
            // panel_UcBatchUserControl
            // 
            this.panel_UcBatchUserControl.Size = new System.Drawing.Size(140, 484);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_FineTuning);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(140, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 484);
            this.panel1.TabIndex = 0;
            // 
            // groupBox_FineTuning
            // 
            this.groupBox_FineTuning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_FineTuning.Controls.Add(this.tabControl_FineTuning);
            this.groupBox_FineTuning.Location = new System.Drawing.Point(10, 10);
            this.groupBox_FineTuning.Name = "groupBox_FineTuning";
            this.groupBox_FineTuning.Size = new System.Drawing.Size(637, 471);
            this.groupBox_FineTuning.TabIndex = 1;
            this.groupBox_FineTuning.TabStop = false;
            // 
            // tabControl_FineTuning
            // 
            this.tabControl_FineTuning.Controls.Add(this.tabPage_FineTuningRed);
            this.tabControl_FineTuning.Controls.Add(this.tabPage_FineTuningGreen);
            this.tabControl_FineTuning.Controls.Add(this.tabPage_FineTuningBlue);
            this.tabControl_FineTuning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_FineTuning.Location = new System.Drawing.Point(3, 17);
            this.tabControl_FineTuning.Name = "tabControl_FineTuning";
            this.tabControl_FineTuning.SelectedIndex = 0;
            this.tabControl_FineTuning.Size = new System.Drawing.Size(631, 451);
            this.tabControl_FineTuning.TabIndex = 0;
            this.tabControl_FineTuning.SelectedIndexChanged += new System.EventHandler(this.tabControl_FineTuning_SelectedIndexChanged);
            // 
            // tabPage_FineTuningRed
            // 
            this.tabPage_FineTuningRed.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_FineTuningRed.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FineTuningRed.Name = "tabPage_FineTuningRed";
            this.tabPage_FineTuningRed.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_FineTuningRed.Size = new System.Drawing.Size(623, 425);
            this.tabPage_FineTuningRed.TabIndex = 0;
            this.tabPage_FineTuningRed.Text = "微调红色";
            // 
            // tabPage_FineTuningGreen
            // 
            this.tabPage_FineTuningGreen.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_FineTuningGreen.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FineTuningGreen.Name = "tabPage_FineTuningGreen";
            this.tabPage_FineTuningGreen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_FineTuningGreen.Size = new System.Drawing.Size(633, 397);
            this.tabPage_FineTuningGreen.TabIndex = 1;
            this.tabPage_FineTuningGreen.Text = "微调绿色";
            // 
            // tabPage_FineTuningBlue
            // 
            this.tabPage_FineTuningBlue.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_FineTuningBlue.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FineTuningBlue.Name = "tabPage_FineTuningBlue";
            this.tabPage_FineTuningBlue.Size = new System.Drawing.Size(633, 397);
            this.tabPage_FineTuningBlue.TabIndex = 2;
            this.tabPage_FineTuningBlue.Text = "微调蓝色";
            // 
            // UC_ColorFinetuningState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UC_ColorFinetuningState";
            this.Size = new System.Drawing.Size(790, 484);
            this.Controls.SetChildIndex(this.panel_UcBatchUserControl, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel_UcBatchUserControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_FineTuning.ResumeLayout(false);
            this.tabControl_FineTuning.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl_FineTuning;
        private System.Windows.Forms.TabPage tabPage_FineTuningRed;
        private System.Windows.Forms.TabPage tabPage_FineTuningGreen;
        private System.Windows.Forms.TabPage tabPage_FineTuningBlue;
        private System.Windows.Forms.GroupBox groupBox_FineTuning;
    }
}
