namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    partial class Frm_BERDetection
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl_ScreenInfo = new System.Windows.Forms.TabControl();
            this.StatusStrip_StateInfo = new System.Windows.Forms.StatusStrip();
            this.toolStrStatus_Care = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_State = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lab_sec = new System.Windows.Forms.Label();
            this.lab_time = new System.Windows.Forms.Label();
            this.numericUpDown_Interval = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Clear = new Nova.Control.CrystalButton();
            this.checkBox_AutoRefresh = new System.Windows.Forms.CheckBox();
            this.crystalButton_Refresh = new Nova.Control.CrystalButton();
            this.checkBox_FullScreenOperation = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.StatusStrip_StateInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Interval)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tabControl_ScreenInfo);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 446);
            this.panel1.TabIndex = 0;
            // 
            // tabControl_ScreenInfo
            // 
            this.tabControl_ScreenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_ScreenInfo.Location = new System.Drawing.Point(0, 0);
            this.tabControl_ScreenInfo.Name = "tabControl_ScreenInfo";
            this.tabControl_ScreenInfo.SelectedIndex = 0;
            this.tabControl_ScreenInfo.Size = new System.Drawing.Size(742, 444);
            this.tabControl_ScreenInfo.TabIndex = 0;
            // 
            // StatusStrip_StateInfo
            // 
            this.StatusStrip_StateInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrStatus_Care,
            this.toolStripStatusLabel_State});
            this.StatusStrip_StateInfo.Location = new System.Drawing.Point(0, 461);
            this.StatusStrip_StateInfo.Name = "StatusStrip_StateInfo";
            this.StatusStrip_StateInfo.Size = new System.Drawing.Size(906, 22);
            this.StatusStrip_StateInfo.TabIndex = 1;
            this.StatusStrip_StateInfo.Text = "statusStrip1";
            // 
            // toolStrStatus_Care
            // 
            this.toolStrStatus_Care.Name = "toolStrStatus_Care";
            this.toolStrStatus_Care.Size = new System.Drawing.Size(71, 17);
            this.toolStrStatus_Care.Text = "Care状态：";
            // 
            // toolStripStatusLabel_State
            // 
            this.toolStripStatusLabel_State.Name = "toolStripStatusLabel_State";
            this.toolStripStatusLabel_State.Size = new System.Drawing.Size(32, 17);
            this.toolStripStatusLabel_State.Text = "空闲";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lab_sec);
            this.panel2.Controls.Add(this.lab_time);
            this.panel2.Controls.Add(this.numericUpDown_Interval);
            this.panel2.Controls.Add(this.crystalButton_Clear);
            this.panel2.Controls.Add(this.checkBox_AutoRefresh);
            this.panel2.Controls.Add(this.crystalButton_Refresh);
            this.panel2.Controls.Add(this.checkBox_FullScreenOperation);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(762, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(144, 461);
            this.panel2.TabIndex = 2;
            // 
            // lab_sec
            // 
            this.lab_sec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_sec.AutoSize = true;
            this.lab_sec.Location = new System.Drawing.Point(122, 341);
            this.lab_sec.Name = "lab_sec";
            this.lab_sec.Size = new System.Drawing.Size(11, 12);
            this.lab_sec.TabIndex = 8;
            this.lab_sec.Text = "s";
            // 
            // lab_time
            // 
            this.lab_time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_time.AutoSize = true;
            this.lab_time.Location = new System.Drawing.Point(15, 340);
            this.lab_time.Name = "lab_time";
            this.lab_time.Size = new System.Drawing.Size(65, 12);
            this.lab_time.TabIndex = 7;
            this.lab_time.Text = "刷新间隔：";
            // 
            // numericUpDown_Interval
            // 
            this.numericUpDown_Interval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown_Interval.Enabled = false;
            this.numericUpDown_Interval.Location = new System.Drawing.Point(81, 335);
            this.numericUpDown_Interval.Name = "numericUpDown_Interval";
            this.numericUpDown_Interval.Size = new System.Drawing.Size(39, 21);
            this.numericUpDown_Interval.TabIndex = 6;
            this.numericUpDown_Interval.ValueChanged += new System.EventHandler(this.numericUpDown_Interval_ValueChanged);
            // 
            // crystalButton_Clear
            // 
            this.crystalButton_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Clear.AutoEllipsis = true;
            this.crystalButton_Clear.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Clear.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Clear.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Clear.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Clear.ButtonCornorRadius = 5;
            this.crystalButton_Clear.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Clear.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Clear.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Clear.IsButtonFoucs = false;
            this.crystalButton_Clear.Location = new System.Drawing.Point(17, 422);
            this.crystalButton_Clear.Name = "crystalButton_Clear";
            this.crystalButton_Clear.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_Clear.TabIndex = 5;
            this.crystalButton_Clear.Text = "清零";
            this.crystalButton_Clear.Transparency = 50;
            this.crystalButton_Clear.UseVisualStyleBackColor = false;
            this.crystalButton_Clear.Click += new System.EventHandler(this.crystalButton_Clear_Click);
            // 
            // checkBox_AutoRefresh
            // 
            this.checkBox_AutoRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_AutoRefresh.AutoSize = true;
            this.checkBox_AutoRefresh.Location = new System.Drawing.Point(17, 306);
            this.checkBox_AutoRefresh.Name = "checkBox_AutoRefresh";
            this.checkBox_AutoRefresh.Size = new System.Drawing.Size(72, 16);
            this.checkBox_AutoRefresh.TabIndex = 4;
            this.checkBox_AutoRefresh.Text = "自动刷新";
            this.checkBox_AutoRefresh.UseVisualStyleBackColor = true;
            this.checkBox_AutoRefresh.CheckedChanged += new System.EventHandler(this.checkBox_AutoRefresh_CheckedChanged);
            // 
            // crystalButton_Refresh
            // 
            this.crystalButton_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Refresh.AutoEllipsis = true;
            this.crystalButton_Refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Refresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Refresh.ButtonCornorRadius = 5;
            this.crystalButton_Refresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Refresh.IsButtonFoucs = false;
            this.crystalButton_Refresh.Location = new System.Drawing.Point(17, 374);
            this.crystalButton_Refresh.Name = "crystalButton_Refresh";
            this.crystalButton_Refresh.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_Refresh.TabIndex = 3;
            this.crystalButton_Refresh.Text = "刷新";
            this.crystalButton_Refresh.Transparency = 50;
            this.crystalButton_Refresh.UseVisualStyleBackColor = false;
            this.crystalButton_Refresh.Click += new System.EventHandler(this.crystalButton_Refresh_Click);
            // 
            // checkBox_FullScreenOperation
            // 
            this.checkBox_FullScreenOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_FullScreenOperation.AutoSize = true;
            this.checkBox_FullScreenOperation.Location = new System.Drawing.Point(17, 277);
            this.checkBox_FullScreenOperation.Name = "checkBox_FullScreenOperation";
            this.checkBox_FullScreenOperation.Size = new System.Drawing.Size(72, 16);
            this.checkBox_FullScreenOperation.TabIndex = 2;
            this.checkBox_FullScreenOperation.Text = "全屏操作";
            this.checkBox_FullScreenOperation.UseVisualStyleBackColor = true;
            // 
            // Frm_BERDetection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 483);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.StatusStrip_StateInfo);
            this.Controls.Add(this.panel1);
            this.Name = "Frm_BERDetection";
            this.Text = "误码检测";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_BERDetection_FormClosed);
            this.panel1.ResumeLayout(false);
            this.StatusStrip_StateInfo.ResumeLayout(false);
            this.StatusStrip_StateInfo.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Interval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip StatusStrip_StateInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl_ScreenInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStrStatus_Care;
        private System.Windows.Forms.CheckBox checkBox_FullScreenOperation;
        private System.Windows.Forms.Label lab_sec;
        private System.Windows.Forms.Label lab_time;
        private System.Windows.Forms.NumericUpDown numericUpDown_Interval;
        private Nova.Control.CrystalButton crystalButton_Clear;
        private System.Windows.Forms.CheckBox checkBox_AutoRefresh;
        private Nova.Control.CrystalButton crystalButton_Refresh;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_State;
    }
}
