namespace Nova.FuncCard.UI
{
    partial class UC_AudioFrequency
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
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            this.crystalButton_Refresh = new Nova.Control.CrystalButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Notice = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_AudioNotice = new System.Windows.Forms.Label();
            this.InfoDisplay_Info = new UC_OperInfoDisplay();
            this.panel_Ctrl = new System.Windows.Forms.Panel();
            this.groupBox_AudioFreType = new System.Windows.Forms.GroupBox();
            this.radioButton_HDMI = new System.Windows.Forms.RadioButton();
            this.radioButton_NormalCtrlSystem = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_Notice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_Ctrl.SuspendLayout();
            this.groupBox_AudioFreType.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_Set
            // 
            this.crystalButton_Set.AutoEllipsis = true;
            this.crystalButton_Set.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Set.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Set.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Set.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Set.ButtonCornorRadius = 3;
            this.crystalButton_Set.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Set.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Set.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Set.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Set.IsButtonFoucs = false;
            this.crystalButton_Set.Location = new System.Drawing.Point(456, 24);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Set.TabIndex = 78;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.Transparency = 50;
            this.crystalButton_Set.UseVisualStyleBackColor = false;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // crystalButton_Refresh
            // 
            this.crystalButton_Refresh.AutoEllipsis = true;
            this.crystalButton_Refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Refresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Refresh.ButtonCornorRadius = 3;
            this.crystalButton_Refresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Refresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Refresh.IsButtonFoucs = false;
            this.crystalButton_Refresh.Location = new System.Drawing.Point(456, 57);
            this.crystalButton_Refresh.Name = "crystalButton_Refresh";
            this.crystalButton_Refresh.Size = new System.Drawing.Size(60, 30);
            this.crystalButton_Refresh.TabIndex = 82;
            this.crystalButton_Refresh.Text = "刷新";
            this.crystalButton_Refresh.Transparency = 50;
            this.crystalButton_Refresh.UseVisualStyleBackColor = false;
            this.crystalButton_Refresh.Click += new System.EventHandler(this.crystalButton_Refresh_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_Notice, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.InfoDisplay_Info, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_Ctrl, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(564, 377);
            this.tableLayoutPanel1.TabIndex = 83;
            // 
            // panel_Notice
            // 
            this.panel_Notice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Notice.Controls.Add(this.pictureBox2);
            this.panel_Notice.Controls.Add(this.label_AudioNotice);
            this.panel_Notice.Location = new System.Drawing.Point(3, 3);
            this.panel_Notice.Name = "panel_Notice";
            this.panel_Notice.Size = new System.Drawing.Size(558, 78);
            this.panel_Notice.TabIndex = 107;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = Nova.FuncCard.UI.Properties.Resources.NoticeInfo;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(68, 75);
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // label_AudioNotice
            // 
            this.label_AudioNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_AudioNotice.AutoEllipsis = true;
            this.label_AudioNotice.BackColor = System.Drawing.Color.Transparent;
            this.label_AudioNotice.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AudioNotice.ForeColor = System.Drawing.Color.Green;
            this.label_AudioNotice.Location = new System.Drawing.Point(74, 3);
            this.label_AudioNotice.Name = "label_AudioNotice";
            this.label_AudioNotice.Size = new System.Drawing.Size(480, 75);
            this.label_AudioNotice.TabIndex = 0;
            this.label_AudioNotice.Text = "更换硬件后,请选择多功能卡连接的系统类型!";
            this.label_AudioNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InfoDisplay_Info
            // 
            this.InfoDisplay_Info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.InfoDisplay_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoDisplay_Info.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.InfoDisplay_Info.Location = new System.Drawing.Point(3, 290);
            this.InfoDisplay_Info.Name = "InfoDisplay_Info";
            this.InfoDisplay_Info.Size = new System.Drawing.Size(558, 84);
            this.InfoDisplay_Info.TabIndex = 29;
            // 
            // panel_Ctrl
            // 
            this.panel_Ctrl.Controls.Add(this.groupBox_AudioFreType);
            this.panel_Ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Ctrl.Location = new System.Drawing.Point(3, 87);
            this.panel_Ctrl.Name = "panel_Ctrl";
            this.panel_Ctrl.Size = new System.Drawing.Size(558, 197);
            this.panel_Ctrl.TabIndex = 28;
            // 
            // groupBox_AudioFreType
            // 
            this.groupBox_AudioFreType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_AudioFreType.Controls.Add(this.radioButton_HDMI);
            this.groupBox_AudioFreType.Controls.Add(this.radioButton_NormalCtrlSystem);
            this.groupBox_AudioFreType.Controls.Add(this.crystalButton_Refresh);
            this.groupBox_AudioFreType.Controls.Add(this.crystalButton_Set);
            this.groupBox_AudioFreType.Location = new System.Drawing.Point(3, 3);
            this.groupBox_AudioFreType.Name = "groupBox_AudioFreType";
            this.groupBox_AudioFreType.Size = new System.Drawing.Size(551, 95);
            this.groupBox_AudioFreType.TabIndex = 83;
            this.groupBox_AudioFreType.TabStop = false;
            this.groupBox_AudioFreType.Text = "多功能卡连接的系统类型";
            // 
            // radioButton_HDMI
            // 
            this.radioButton_HDMI.AutoSize = true;
            this.radioButton_HDMI.Location = new System.Drawing.Point(40, 60);
            this.radioButton_HDMI.Name = "radioButton_HDMI";
            this.radioButton_HDMI.Size = new System.Drawing.Size(59, 16);
            this.radioButton_HDMI.TabIndex = 84;
            this.radioButton_HDMI.TabStop = true;
            this.radioButton_HDMI.Text = "HDMI卡";
            this.radioButton_HDMI.UseVisualStyleBackColor = true;
            // 
            // radioButton_NormalCtrlSystem
            // 
            this.radioButton_NormalCtrlSystem.AutoSize = true;
            this.radioButton_NormalCtrlSystem.Location = new System.Drawing.Point(40, 27);
            this.radioButton_NormalCtrlSystem.Name = "radioButton_NormalCtrlSystem";
            this.radioButton_NormalCtrlSystem.Size = new System.Drawing.Size(113, 16);
            this.radioButton_NormalCtrlSystem.TabIndex = 83;
            this.radioButton_NormalCtrlSystem.TabStop = true;
            this.radioButton_NormalCtrlSystem.Text = "MSD300/MCTRL500";
            this.radioButton_NormalCtrlSystem.UseVisualStyleBackColor = true;
            // 
            // UC_AudioFrequency
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UC_AudioFrequency";
            this.Size = new System.Drawing.Size(564, 377);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_Notice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_Ctrl.ResumeLayout(false);
            this.groupBox_AudioFreType.ResumeLayout(false);
            this.groupBox_AudioFreType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Set;
        private Nova.Control.CrystalButton crystalButton_Refresh;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UC_OperInfoDisplay InfoDisplay_Info;
        private System.Windows.Forms.Panel panel_Ctrl;
        private System.Windows.Forms.Panel panel_Notice;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label_AudioNotice;
        private System.Windows.Forms.GroupBox groupBox_AudioFreType;
        private System.Windows.Forms.RadioButton radioButton_HDMI;
        private System.Windows.Forms.RadioButton radioButton_NormalCtrlSystem;
    }
}
