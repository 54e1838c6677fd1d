namespace SyveTra.GigabitSystem.UI
{
    partial class Form_IcChannelInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_ChipChannel = new System.Windows.Forms.GroupBox();
            this.uC_RemoveChannel_ICChannel = new Nova.Control.ChipChannel.UC_RemoveChannel();
            this.groupBox_ChipInfo = new System.Windows.Forms.GroupBox();
            this.panel_ChipNumber = new System.Windows.Forms.Panel();
            this.label_lawIcNumber = new System.Windows.Forms.Label();
            this.numericUpDown_lowIcNumber = new System.Windows.Forms.NumericUpDown();
            this.panel_ChipChannelEnable = new System.Windows.Forms.Panel();
            this.radioButton_isClose = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_isOpen = new System.Windows.Forms.RadioButton();
            this.panel_Button = new System.Windows.Forms.Panel();
            this.crystalButton_Cansel = new Nova.Control.CrystalButton();
            this.crystalButton_Save = new Nova.Control.CrystalButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox_ChipChannel.SuspendLayout();
            this.groupBox_ChipInfo.SuspendLayout();
            this.panel_ChipNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowIcNumber)).BeginInit();
            this.panel_ChipChannelEnable.SuspendLayout();
            this.panel_Button.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 883F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox_ChipChannel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_ChipInfo, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(883, 393);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox_ChipChannel
            // 
            this.groupBox_ChipChannel.Controls.Add(this.uC_RemoveChannel_ICChannel);
            this.groupBox_ChipChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ChipChannel.Location = new System.Drawing.Point(3, 70);
            this.groupBox_ChipChannel.Name = "groupBox_ChipChannel";
            this.groupBox_ChipChannel.Size = new System.Drawing.Size(877, 320);
            this.groupBox_ChipChannel.TabIndex = 1;
            this.groupBox_ChipChannel.TabStop = false;
            this.groupBox_ChipChannel.Text = "芯片通道信息";
            // 
            // uC_RemoveChannel_ICChannel
            // 
            this.uC_RemoveChannel_ICChannel.AutoSize = true;
            this.uC_RemoveChannel_ICChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_RemoveChannel_ICChannel.IcChannelNumber = 16;
            this.uC_RemoveChannel_ICChannel.IcNumber = 0;
            this.uC_RemoveChannel_ICChannel.Location = new System.Drawing.Point(3, 17);
            this.uC_RemoveChannel_ICChannel.Name = "uC_RemoveChannel_ICChannel";
            this.uC_RemoveChannel_ICChannel.Size = new System.Drawing.Size(871, 300);
            this.uC_RemoveChannel_ICChannel.TabIndex = 1;
            // 
            // groupBox_ChipInfo
            // 
            this.groupBox_ChipInfo.Controls.Add(this.panel_ChipNumber);
            this.groupBox_ChipInfo.Controls.Add(this.panel_ChipChannelEnable);
            this.groupBox_ChipInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ChipInfo.Location = new System.Drawing.Point(3, 3);
            this.groupBox_ChipInfo.Name = "groupBox_ChipInfo";
            this.groupBox_ChipInfo.Size = new System.Drawing.Size(877, 61);
            this.groupBox_ChipInfo.TabIndex = 0;
            this.groupBox_ChipInfo.TabStop = false;
            this.groupBox_ChipInfo.Text = "芯片信息";
            // 
            // panel_ChipNumber
            // 
            this.panel_ChipNumber.Controls.Add(this.label_lawIcNumber);
            this.panel_ChipNumber.Controls.Add(this.numericUpDown_lowIcNumber);
            this.panel_ChipNumber.Location = new System.Drawing.Point(397, 20);
            this.panel_ChipNumber.Name = "panel_ChipNumber";
            this.panel_ChipNumber.Size = new System.Drawing.Size(272, 27);
            this.panel_ChipNumber.TabIndex = 1;
            // 
            // label_lawIcNumber
            // 
            this.label_lawIcNumber.Location = new System.Drawing.Point(7, 8);
            this.label_lawIcNumber.Name = "label_lawIcNumber";
            this.label_lawIcNumber.Size = new System.Drawing.Size(143, 12);
            this.label_lawIcNumber.TabIndex = 1;
            this.label_lawIcNumber.Text = "一扫芯片个数:";
            // 
            // numericUpDown_lowIcNumber
            // 
            this.numericUpDown_lowIcNumber.Location = new System.Drawing.Point(156, 4);
            this.numericUpDown_lowIcNumber.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_lowIcNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_lowIcNumber.Name = "numericUpDown_lowIcNumber";
            this.numericUpDown_lowIcNumber.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_lowIcNumber.TabIndex = 20;
            this.numericUpDown_lowIcNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_lowIcNumber.ValueChanged += new System.EventHandler(this.numericUpDown_lowIcNumber_ValueChanged);
            this.numericUpDown_lowIcNumber.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_lowIcNumber_MouseWheel);
            // 
            // panel_ChipChannelEnable
            // 
            this.panel_ChipChannelEnable.Controls.Add(this.radioButton_isClose);
            this.panel_ChipChannelEnable.Controls.Add(this.label1);
            this.panel_ChipChannelEnable.Controls.Add(this.radioButton_isOpen);
            this.panel_ChipChannelEnable.Location = new System.Drawing.Point(41, 22);
            this.panel_ChipChannelEnable.Name = "panel_ChipChannelEnable";
            this.panel_ChipChannelEnable.Size = new System.Drawing.Size(326, 25);
            this.panel_ChipChannelEnable.TabIndex = 1;
            // 
            // radioButton_isClose
            // 
            this.radioButton_isClose.Location = new System.Drawing.Point(242, 4);
            this.radioButton_isClose.Name = "radioButton_isClose";
            this.radioButton_isClose.Size = new System.Drawing.Size(81, 16);
            this.radioButton_isClose.TabIndex = 3;
            this.radioButton_isClose.Text = "关闭";
            this.radioButton_isClose.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "开启芯片抽通道:";
            // 
            // radioButton_isOpen
            // 
            this.radioButton_isOpen.Checked = true;
            this.radioButton_isOpen.Location = new System.Drawing.Point(163, 4);
            this.radioButton_isOpen.Name = "radioButton_isOpen";
            this.radioButton_isOpen.Size = new System.Drawing.Size(73, 16);
            this.radioButton_isOpen.TabIndex = 2;
            this.radioButton_isOpen.TabStop = true;
            this.radioButton_isOpen.Text = "开启";
            this.radioButton_isOpen.UseVisualStyleBackColor = true;
            this.radioButton_isOpen.CheckedChanged += new System.EventHandler(this.radioButton_isOpen_CheckedChanged);
            // 
            // panel_Button
            // 
            this.panel_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_Button.Controls.Add(this.crystalButton_Cansel);
            this.panel_Button.Controls.Add(this.crystalButton_Save);
            this.panel_Button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Button.Location = new System.Drawing.Point(0, 393);
            this.panel_Button.Name = "panel_Button";
            this.panel_Button.Size = new System.Drawing.Size(883, 49);
            this.panel_Button.TabIndex = 268;
            // 
            // crystalButton_Cansel
            // 
            this.crystalButton_Cansel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Cansel.AutoEllipsis = true;
            this.crystalButton_Cansel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cansel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cansel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cansel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cansel.ButtonCornorRadius = 5;
            this.crystalButton_Cansel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cansel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cansel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_Cansel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cansel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cansel.IsButtonFoucs = false;
            this.crystalButton_Cansel.Location = new System.Drawing.Point(755, 9);
            this.crystalButton_Cansel.Name = "crystalButton_Cansel";
            this.crystalButton_Cansel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Cansel.TabIndex = 266;
            this.crystalButton_Cansel.Text = "取消";
            this.crystalButton_Cansel.Transparency = 50;
            this.crystalButton_Cansel.UseVisualStyleBackColor = false;
            this.crystalButton_Cansel.Click += new System.EventHandler(this.crystalButton_Cansel_Click);
            // 
            // crystalButton_Save
            // 
            this.crystalButton_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Save.AutoEllipsis = true;
            this.crystalButton_Save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Save.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Save.ButtonCornorRadius = 5;
            this.crystalButton_Save.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.crystalButton_Save.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Save.IsButtonFoucs = false;
            this.crystalButton_Save.Location = new System.Drawing.Point(657, 9);
            this.crystalButton_Save.Name = "crystalButton_Save";
            this.crystalButton_Save.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Save.TabIndex = 265;
            this.crystalButton_Save.Text = "确定";
            this.crystalButton_Save.Transparency = 50;
            this.crystalButton_Save.UseVisualStyleBackColor = false;
            this.crystalButton_Save.Click += new System.EventHandler(this.crystalButton_Save_Click);
            // 
            // Form_IcChannelInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(883, 442);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel_Button);
            this.MinimumSize = new System.Drawing.Size(899, 481);
            this.Name = "Form_IcChannelInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "串行抽通道";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox_ChipChannel.ResumeLayout(false);
            this.groupBox_ChipChannel.PerformLayout();
            this.groupBox_ChipInfo.ResumeLayout(false);
            this.panel_ChipNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowIcNumber)).EndInit();
            this.panel_ChipChannelEnable.ResumeLayout(false);
            this.panel_Button.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButton_isClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton_isOpen;
        private Nova.Control.CrystalButton crystalButton_Save;
        private Nova.Control.CrystalButton crystalButton_Cansel;
        private System.Windows.Forms.Label label_lawIcNumber;
        private System.Windows.Forms.NumericUpDown numericUpDown_lowIcNumber;
        private System.Windows.Forms.Panel panel_ChipChannelEnable;
        private System.Windows.Forms.Panel panel_ChipNumber;
        private System.Windows.Forms.GroupBox groupBox_ChipChannel;
        private System.Windows.Forms.GroupBox groupBox_ChipInfo;
        private System.Windows.Forms.Panel panel_Button;
        private Nova.Control.ChipChannel.UC_RemoveChannel uC_RemoveChannel_ICChannel;
    }
}
