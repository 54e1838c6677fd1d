namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_IpSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_IpSetting));
            this.label_LanMode = new System.Windows.Forms.Label();
            this.label_address = new System.Windows.Forms.Label();
            this.label_mask = new System.Windows.Forms.Label();
            this.label_gateway = new System.Windows.Forms.Label();
            this.comboBox_mode = new System.Windows.Forms.ComboBox();
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.crystalButton_default = new Nova.Control.CrystalButton();
            this.ipAddressTextBox_gate = new IPAddressTextBox();
            this.ipAddressTextBox_mask = new IPAddressTextBox();
            this.ipAddressTextBox_ip = new IPAddressTextBox();
            this.SuspendLayout();
            // 
            // label_LanMode
            // 
            this.label_LanMode.AutoEllipsis = true;
            this.label_LanMode.Location = new System.Drawing.Point(19, 29);
            this.label_LanMode.Name = "label_LanMode";
            this.label_LanMode.Size = new System.Drawing.Size(65, 12);
            this.label_LanMode.TabIndex = 7;
            this.label_LanMode.Text = "网络模式：";
            // 
            // label_address
            // 
            this.label_address.AutoEllipsis = true;
            this.label_address.Location = new System.Drawing.Point(19, 69);
            this.label_address.Name = "label_address";
            this.label_address.Size = new System.Drawing.Size(65, 12);
            this.label_address.TabIndex = 8;
            this.label_address.Text = "IP地址：";
            // 
            // label_mask
            // 
            this.label_mask.AutoEllipsis = true;
            this.label_mask.Location = new System.Drawing.Point(19, 116);
            this.label_mask.Name = "label_mask";
            this.label_mask.Size = new System.Drawing.Size(65, 12);
            this.label_mask.TabIndex = 9;
            this.label_mask.Text = "子网掩码：";
            // 
            // label_gateway
            // 
            this.label_gateway.AutoEllipsis = true;
            this.label_gateway.Location = new System.Drawing.Point(19, 163);
            this.label_gateway.Name = "label_gateway";
            this.label_gateway.Size = new System.Drawing.Size(65, 12);
            this.label_gateway.TabIndex = 10;
            this.label_gateway.Text = "默认网关：";
            // 
            // comboBox_mode
            // 
            this.comboBox_mode.FormattingEnabled = true;
            this.comboBox_mode.Location = new System.Drawing.Point(113, 25);
            this.comboBox_mode.Name = "comboBox_mode";
            this.comboBox_mode.Size = new System.Drawing.Size(219, 20);
            this.comboBox_mode.TabIndex = 11;
            this.comboBox_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_mode_SelectedIndexChanged);
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.AutoEllipsis = true;
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ok.ButtonCornorRadius = 5;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(212, 214);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_ok.TabIndex = 0;
            this.crystalButton_ok.Text = "确认";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new System.EventHandler(this.crystalButton_ok_Click);
            // 
            // crystalButton_default
            // 
            this.crystalButton_default.AutoEllipsis = true;
            this.crystalButton_default.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_default.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_default.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_default.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_default.ButtonCornorRadius = 5;
            this.crystalButton_default.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_default.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_default.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_default.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_default.IsButtonFoucs = false;
            this.crystalButton_default.Location = new System.Drawing.Point(58, 214);
            this.crystalButton_default.Name = "crystalButton_default";
            this.crystalButton_default.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_default.TabIndex = 0;
            this.crystalButton_default.Text = "恢复默认";
            this.crystalButton_default.Transparency = 50;
            this.crystalButton_default.UseVisualStyleBackColor = false;
            this.crystalButton_default.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // ipAddressTextBox_gate
            // 
            this.ipAddressTextBox_gate.Location = new System.Drawing.Point(113, 153);
            this.ipAddressTextBox_gate.Name = "ipAddressTextBox_gate";
            this.ipAddressTextBox_gate.Size = new System.Drawing.Size(219, 33);
            this.ipAddressTextBox_gate.TabIndex = 6;
            this.ipAddressTextBox_gate.Value = ((System.Net.IPAddress)(resources.GetObject("ipAddressTextBox_gate.Value")));
            // 
            // ipAddressTextBox_mask
            // 
            this.ipAddressTextBox_mask.Location = new System.Drawing.Point(113, 106);
            this.ipAddressTextBox_mask.Name = "ipAddressTextBox_mask";
            this.ipAddressTextBox_mask.Size = new System.Drawing.Size(219, 33);
            this.ipAddressTextBox_mask.TabIndex = 5;
            this.ipAddressTextBox_mask.Value = ((System.Net.IPAddress)(resources.GetObject("ipAddressTextBox_mask.Value")));
            // 
            // ipAddressTextBox_ip
            // 
            this.ipAddressTextBox_ip.Location = new System.Drawing.Point(113, 59);
            this.ipAddressTextBox_ip.Name = "ipAddressTextBox_ip";
            this.ipAddressTextBox_ip.Size = new System.Drawing.Size(219, 33);
            this.ipAddressTextBox_ip.TabIndex = 4;
            this.ipAddressTextBox_ip.Value = ((System.Net.IPAddress)(resources.GetObject("ipAddressTextBox_ip.Value")));
            // 
            // Frm_IpSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(347, 259);
            this.Controls.Add(this.comboBox_mode);
            this.Controls.Add(this.label_gateway);
            this.Controls.Add(this.label_mask);
            this.Controls.Add(this.label_address);
            this.Controls.Add(this.label_LanMode);
            this.Controls.Add(this.ipAddressTextBox_gate);
            this.Controls.Add(this.ipAddressTextBox_mask);
            this.Controls.Add(this.ipAddressTextBox_ip);
            this.Controls.Add(this.crystalButton_ok);
            this.Controls.Add(this.crystalButton_default);
            this.Name = "Frm_IpSetting";
            this.Text = "设置IP";
            this.Load += new System.EventHandler(this.Frm_IpSetting_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private IPAddressTextBox ipAddressTextBox_ip;
        private IPAddressTextBox ipAddressTextBox_mask;
        private IPAddressTextBox ipAddressTextBox_gate;
        private System.Windows.Forms.Label label_LanMode;
        private System.Windows.Forms.Label label_address;
        private System.Windows.Forms.Label label_mask;
        private System.Windows.Forms.Label label_gateway;
        private System.Windows.Forms.ComboBox comboBox_mode;
        private Nova.Control.CrystalButton crystalButton_ok;
        private Nova.Control.CrystalButton crystalButton_default;
    }
}
