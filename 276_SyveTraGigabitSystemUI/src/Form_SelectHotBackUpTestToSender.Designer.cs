namespace SyveTra.GigabitSystem.UI
{
    partial class Form_SelectHotBackUpTestToSender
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

        private void InitializeComponent()
        {
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.label_Choice = new System.Windows.Forms.Label();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_ChangSenderMode = new Nova.Control.CrystalButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_tip = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_All
            // 
            this.checkBox_All.AutoEllipsis = true;
            this.checkBox_All.Checked = true;
            this.checkBox_All.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_All.Location = new System.Drawing.Point(25, 40);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(102, 20);
            this.checkBox_All.TabIndex = 8;
            this.checkBox_All.Text = "全选";
            this.checkBox_All.UseVisualStyleBackColor = true;
            this.checkBox_All.Click += new System.EventHandler(this.checkBox_All_Click);
            // 
            // label_Choice
            // 
            this.label_Choice.AutoEllipsis = true;
            this.label_Choice.Location = new System.Drawing.Point(23, 19);
            this.label_Choice.Name = "label_Choice";
            this.label_Choice.Size = new System.Drawing.Size(308, 18);
            this.label_Choice.TabIndex = 9;
            this.label_Choice.Text = "选择要开启的发送卡";
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(293, 309);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_Cancel.TabIndex = 11;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_ChangSenderMode
            // 
            this.crystalButton_ChangSenderMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_ChangSenderMode.AutoEllipsis = true;
            this.crystalButton_ChangSenderMode.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ChangSenderMode.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ChangSenderMode.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ChangSenderMode.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_ChangSenderMode.ButtonCornorRadius = 3;
            this.crystalButton_ChangSenderMode.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ChangSenderMode.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ChangSenderMode.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ChangSenderMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ChangSenderMode.IsButtonFoucs = false;
            this.crystalButton_ChangSenderMode.Location = new System.Drawing.Point(140, 309);
            this.crystalButton_ChangSenderMode.Name = "crystalButton_ChangSenderMode";
            this.crystalButton_ChangSenderMode.Size = new System.Drawing.Size(122, 30);
            this.crystalButton_ChangSenderMode.TabIndex = 12;
            this.crystalButton_ChangSenderMode.Text = "热备份验证开启";
            this.crystalButton_ChangSenderMode.Transparency = 50;
            this.crystalButton_ChangSenderMode.UseVisualStyleBackColor = false;
            this.crystalButton_ChangSenderMode.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(357, 194);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(25, 66);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 196);
            this.panel1.TabIndex = 14;
            // 
            // label_tip
            // 
            this.label_tip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_tip.AutoEllipsis = true;
            this.label_tip.Enabled = false;
            this.label_tip.Location = new System.Drawing.Point(24, 267);
            this.label_tip.Name = "label_tip";
            this.label_tip.Size = new System.Drawing.Size(359, 31);
            this.label_tip.TabIndex = 15;
            this.label_tip.Text = "提示：热备份验证开启之后，如果显示正确，则说明热备份生效，如显示不正确，请检查网线连接和热备份设置";
            // 
            // Form_SelectHotBackUpTestToSender
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(407, 351);
            this.Controls.Add(this.label_tip);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_ChangSenderMode);
            this.Controls.Add(this.checkBox_All);
            this.Controls.Add(this.label_Choice);
            this.Name = "Form_SelectHotBackUpTestToSender";
            this.Text = "热备份验证";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_SelectHotBackUpTestToSender_FormClosing);
            this.Load += new System.EventHandler(this.Form_SelectHotBackUpTestToSender_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_All;
        private System.Windows.Forms.Label label_Choice;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_ChangSenderMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_tip;
    }
}
