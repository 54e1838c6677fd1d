namespace SyveTra.GigabitSystem.ChipAXS6018
{
    partial class UC_Axs6018Gain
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

        private void InitializeComponent()
        {
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.label1__rextB = new System.Windows.Forms.Label();
            this.label_rextG = new System.Windows.Forms.Label();
            this.label_rextR = new System.Windows.Forms.Label();
            this.comboBox_BResistance = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GResistance = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RResistance = new Nova.Control.ComboBoxWithTooltip();
            this.label_BGainValue = new System.Windows.Forms.Label();
            this.label_GGainValue = new System.Windows.Forms.Label();
            this.label_RGainValue = new System.Windows.Forms.Label();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_B_AMValue = new System.Windows.Forms.Label();
            this.label_G_AMValue = new System.Windows.Forms.Label();
            this.label_R_AMValue = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(5, 101);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 215;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // label1__rextB
            // 
            this.label1__rextB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1__rextB.Location = new System.Drawing.Point(480, 72);
            this.label1__rextB.Name = "label1__rextB";
            this.label1__rextB.Size = new System.Drawing.Size(29, 12);
            this.label1__rextB.TabIndex = 214;
            this.label1__rextB.Text = "欧姆";
            // 
            // label_rextG
            // 
            this.label_rextG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_rextG.Location = new System.Drawing.Point(480, 40);
            this.label_rextG.Name = "label_rextG";
            this.label_rextG.Size = new System.Drawing.Size(29, 12);
            this.label_rextG.TabIndex = 213;
            this.label_rextG.Text = "欧姆";
            // 
            // label_rextR
            // 
            this.label_rextR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_rextR.Location = new System.Drawing.Point(480, 9);
            this.label_rextR.Name = "label_rextR";
            this.label_rextR.Size = new System.Drawing.Size(29, 12);
            this.label_rextR.TabIndex = 212;
            this.label_rextR.Text = "欧姆";
            // 
            // comboBox_BResistance
            // 
            this.comboBox_BResistance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_BResistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BResistance.FormattingEnabled = true;
            this.comboBox_BResistance.Location = new System.Drawing.Point(414, 68);
            this.comboBox_BResistance.Name = "comboBox_BResistance";
            this.comboBox_BResistance.Size = new System.Drawing.Size(52, 20);
            this.comboBox_BResistance.TabIndex = 211;
            this.comboBox_BResistance.SelectedIndexChanged += new System.EventHandler(this.comboBox_BResistance_SelectedIndexChanged);
            // 
            // comboBox_GResistance
            // 
            this.comboBox_GResistance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_GResistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GResistance.FormattingEnabled = true;
            this.comboBox_GResistance.Location = new System.Drawing.Point(414, 36);
            this.comboBox_GResistance.Name = "comboBox_GResistance";
            this.comboBox_GResistance.Size = new System.Drawing.Size(52, 20);
            this.comboBox_GResistance.TabIndex = 210;
            this.comboBox_GResistance.SelectedIndexChanged += new System.EventHandler(this.comboBox_GResistance_SelectedIndexChanged);
            // 
            // comboBox_RResistance
            // 
            this.comboBox_RResistance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_RResistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RResistance.FormattingEnabled = true;
            this.comboBox_RResistance.Location = new System.Drawing.Point(414, 5);
            this.comboBox_RResistance.Name = "comboBox_RResistance";
            this.comboBox_RResistance.Size = new System.Drawing.Size(52, 20);
            this.comboBox_RResistance.TabIndex = 209;
            this.comboBox_RResistance.SelectedIndexChanged += new System.EventHandler(this.comboBox_RResistance_SelectedIndexChanged);
            // 
            // label_BGainValue
            // 
            this.label_BGainValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_BGainValue.AutoSize = true;
            this.label_BGainValue.Location = new System.Drawing.Point(381, 72);
            this.label_BGainValue.Name = "label_BGainValue";
            this.label_BGainValue.Size = new System.Drawing.Size(11, 12);
            this.label_BGainValue.TabIndex = 208;
            this.label_BGainValue.Text = "3";
            // 
            // label_GGainValue
            // 
            this.label_GGainValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_GGainValue.AutoSize = true;
            this.label_GGainValue.Location = new System.Drawing.Point(381, 40);
            this.label_GGainValue.Name = "label_GGainValue";
            this.label_GGainValue.Size = new System.Drawing.Size(11, 12);
            this.label_GGainValue.TabIndex = 207;
            this.label_GGainValue.Text = "3";
            // 
            // label_RGainValue
            // 
            this.label_RGainValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_RGainValue.AutoSize = true;
            this.label_RGainValue.Location = new System.Drawing.Point(381, 9);
            this.label_RGainValue.Name = "label_RGainValue";
            this.label_RGainValue.Size = new System.Drawing.Size(11, 12);
            this.label_RGainValue.TabIndex = 206;
            this.label_RGainValue.Text = "3";
            // 
            // label_BGain
            // 
            this.label_BGain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(3, 65);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 205;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(3, 34);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 204;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(3, 3);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 203;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(67, 68);
            this.hScrollBar_BGain.Maximum = 15;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(311, 20);
            this.hScrollBar_BGain.TabIndex = 202;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Value = 3;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(67, 36);
            this.hScrollBar_GGain.Maximum = 15;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(311, 20);
            this.hScrollBar_GGain.TabIndex = 201;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Value = 3;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(67, 5);
            this.hScrollBar_RGain.Maximum = 15;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(311, 20);
            this.hScrollBar_RGain.TabIndex = 200;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Value = 3;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.72152F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.27848F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.Controls.Add(this.label_B_AMValue, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_G_AMValue, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_R_AMValue, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_RGain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_GGain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1__rextB, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_BGain, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_rextG, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.hScrollBar_RGain, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_rextR, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.hScrollBar_GGain, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_BResistance, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.hScrollBar_BGain, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_GResistance, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_RGainValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_RResistance, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_GGainValue, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_BGainValue, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 94);
            this.tableLayoutPanel1.TabIndex = 216;
            // 
            // label_B_AMValue
            // 
            this.label_B_AMValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_B_AMValue.AutoSize = true;
            this.label_B_AMValue.Location = new System.Drawing.Point(537, 72);
            this.label_B_AMValue.Name = "label_B_AMValue";
            this.label_B_AMValue.Size = new System.Drawing.Size(35, 12);
            this.label_B_AMValue.TabIndex = 217;
            this.label_B_AMValue.Text = "1.2mA";
            // 
            // label_G_AMValue
            // 
            this.label_G_AMValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_G_AMValue.AutoSize = true;
            this.label_G_AMValue.Location = new System.Drawing.Point(537, 40);
            this.label_G_AMValue.Name = "label_G_AMValue";
            this.label_G_AMValue.Size = new System.Drawing.Size(35, 12);
            this.label_G_AMValue.TabIndex = 216;
            this.label_G_AMValue.Text = "1.2mA";
            // 
            // label_R_AMValue
            // 
            this.label_R_AMValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_R_AMValue.AutoSize = true;
            this.label_R_AMValue.Location = new System.Drawing.Point(537, 9);
            this.label_R_AMValue.Name = "label_R_AMValue";
            this.label_R_AMValue.Size = new System.Drawing.Size(35, 12);
            this.label_R_AMValue.TabIndex = 215;
            this.label_R_AMValue.Text = "1.2mA";
            // 
            // UC_Axs6018Gain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.checkBox_GainSynchronous);
            this.Name = "UC_Axs6018Gain";
            this.Size = new System.Drawing.Size(600, 129);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.Label label1__rextB;
        private System.Windows.Forms.Label label_rextG;
        private System.Windows.Forms.Label label_rextR;
        private Nova.Control.ComboBoxWithTooltip comboBox_BResistance;
        private Nova.Control.ComboBoxWithTooltip comboBox_GResistance;
        private Nova.Control.ComboBoxWithTooltip comboBox_RResistance;
        private System.Windows.Forms.Label label_BGainValue;
        private System.Windows.Forms.Label label_GGainValue;
        private System.Windows.Forms.Label label_RGainValue;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_B_AMValue;
        private System.Windows.Forms.Label label_G_AMValue;
        private System.Windows.Forms.Label label_R_AMValue;
    }
}
