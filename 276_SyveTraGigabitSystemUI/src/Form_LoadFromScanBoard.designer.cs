namespace SyveTra.GigabitSystem.UI
{
    partial class Form_LoadFromScanBoard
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_LoadPosSetting = new System.Windows.Forms.Label();
            this.numberTextBox_SenderIndex = new Nova.Control.NumberTextBox();
            this.numberTextBox_PortIndex = new Nova.Control.NumberTextBox();
            this.numberTextBox_ScanBdIndex = new Nova.Control.NumberTextBox();
            this.label_SenderIndex = new System.Windows.Forms.Label();
            this.label_PortIndex = new System.Windows.Forms.Label();
            this.label_ScanBdIndex = new System.Windows.Forms.Label();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.groupBox_ScanBdPos = new System.Windows.Forms.GroupBox();
            this.groupBox_ScanBdPos.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_LoadPosSetting
            // 
            this.label_LoadPosSetting.AutoEllipsis = true;
            this.label_LoadPosSetting.BackColor = System.Drawing.Color.AliceBlue;
            this.label_LoadPosSetting.Location = new System.Drawing.Point(8, 12);
            this.label_LoadPosSetting.Name = "label_LoadPosSetting";
            this.label_LoadPosSetting.Size = new System.Drawing.Size(310, 31);
            this.label_LoadPosSetting.TabIndex = 0;
            this.label_LoadPosSetting.Text = "请选择从哪个接收卡读取信息？";
            // 
            // numberTextBox_SenderIndex
            // 
            this.numberTextBox_SenderIndex.IsTrimZeroBefore = true;
            this.numberTextBox_SenderIndex.Location = new System.Drawing.Point(30, 52);
            this.numberTextBox_SenderIndex.Name = "numberTextBox_SenderIndex";
            this.numberTextBox_SenderIndex.Size = new System.Drawing.Size(43, 21);
            this.numberTextBox_SenderIndex.TabIndex = 0;
            this.numberTextBox_SenderIndex.Text = "1";
            this.numberTextBox_SenderIndex.TextChanged += new System.EventHandler(this.numberTextBox_SenderIndex_TextChanged);
            // 
            // numberTextBox_PortIndex
            // 
            this.numberTextBox_PortIndex.IsTrimZeroBefore = true;
            this.numberTextBox_PortIndex.Location = new System.Drawing.Point(129, 52);
            this.numberTextBox_PortIndex.Name = "numberTextBox_PortIndex";
            this.numberTextBox_PortIndex.Size = new System.Drawing.Size(43, 21);
            this.numberTextBox_PortIndex.TabIndex = 1;
            this.numberTextBox_PortIndex.Text = "1";
            this.numberTextBox_PortIndex.TextChanged += new System.EventHandler(this.numberTextBox_PortIndex_TextChanged);
            // 
            // numberTextBox_ScanBdIndex
            // 
            this.numberTextBox_ScanBdIndex.IsTrimZeroBefore = true;
            this.numberTextBox_ScanBdIndex.Location = new System.Drawing.Point(228, 52);
            this.numberTextBox_ScanBdIndex.Name = "numberTextBox_ScanBdIndex";
            this.numberTextBox_ScanBdIndex.Size = new System.Drawing.Size(43, 21);
            this.numberTextBox_ScanBdIndex.TabIndex = 2;
            this.numberTextBox_ScanBdIndex.Text = "1";
            this.numberTextBox_ScanBdIndex.TextChanged += new System.EventHandler(this.numberTextBox_ScanBdIndex_TextChanged);
            // 
            // label_SenderIndex
            // 
            this.label_SenderIndex.AutoEllipsis = true;
            this.label_SenderIndex.Location = new System.Drawing.Point(20, 22);
            this.label_SenderIndex.Name = "label_SenderIndex";
            this.label_SenderIndex.Size = new System.Drawing.Size(65, 24);
            this.label_SenderIndex.TabIndex = 4;
            this.label_SenderIndex.Text = "发送卡序号";
            // 
            // label_PortIndex
            // 
            this.label_PortIndex.AutoEllipsis = true;
            this.label_PortIndex.BackColor = System.Drawing.Color.Transparent;
            this.label_PortIndex.Location = new System.Drawing.Point(124, 22);
            this.label_PortIndex.Name = "label_PortIndex";
            this.label_PortIndex.Size = new System.Drawing.Size(65, 24);
            this.label_PortIndex.TabIndex = 5;
            this.label_PortIndex.Text = "网口口序号";
            // 
            // label_ScanBdIndex
            // 
            this.label_ScanBdIndex.AutoEllipsis = true;
            this.label_ScanBdIndex.BackColor = System.Drawing.Color.Transparent;
            this.label_ScanBdIndex.Location = new System.Drawing.Point(219, 22);
            this.label_ScanBdIndex.Name = "label_ScanBdIndex";
            this.label_ScanBdIndex.Size = new System.Drawing.Size(65, 24);
            this.label_ScanBdIndex.TabIndex = 6;
            this.label_ScanBdIndex.Text = "接收卡序号";
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.AutoEllipsis = true;
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_OK.ButtonCornorRadius = 3;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(140, 147);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_OK.TabIndex = 2;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(228, 147);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Cancel.TabIndex = 3;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // groupBox_ScanBdPos
            // 
            this.groupBox_ScanBdPos.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_ScanBdPos.Controls.Add(this.numberTextBox_SenderIndex);
            this.groupBox_ScanBdPos.Controls.Add(this.label_SenderIndex);
            this.groupBox_ScanBdPos.Controls.Add(this.label_ScanBdIndex);
            this.groupBox_ScanBdPos.Controls.Add(this.numberTextBox_PortIndex);
            this.groupBox_ScanBdPos.Controls.Add(this.numberTextBox_ScanBdIndex);
            this.groupBox_ScanBdPos.Controls.Add(this.label_PortIndex);
            this.groupBox_ScanBdPos.Location = new System.Drawing.Point(7, 48);
            this.groupBox_ScanBdPos.Name = "groupBox_ScanBdPos";
            this.groupBox_ScanBdPos.Size = new System.Drawing.Size(311, 85);
            this.groupBox_ScanBdPos.TabIndex = 1;
            this.groupBox_ScanBdPos.TabStop = false;
            this.groupBox_ScanBdPos.Text = "接收卡位置";
            // 
            // Form_LoadFromScanBoard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(325, 186);
            this.Controls.Add(this.crystalButton_Cancel);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.label_LoadPosSetting);
            this.Controls.Add(this.groupBox_ScanBdPos);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_LoadFromScanBoard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请选择接收卡";
            this.Load += new System.EventHandler(this.Form_LoadFromScanBoard_Load);
            this.groupBox_ScanBdPos.ResumeLayout(false);
            this.groupBox_ScanBdPos.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_LoadPosSetting;
        private Nova.Control.NumberTextBox numberTextBox_SenderIndex;
        private Nova.Control.NumberTextBox numberTextBox_PortIndex;
        private Nova.Control.NumberTextBox numberTextBox_ScanBdIndex;
        private System.Windows.Forms.Label label_SenderIndex;
        private System.Windows.Forms.Label label_PortIndex;
        private System.Windows.Forms.Label label_ScanBdIndex;
        private Nova.Control.CrystalButton crystalButton_OK;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private System.Windows.Forms.GroupBox groupBox_ScanBdPos;
    }
}
