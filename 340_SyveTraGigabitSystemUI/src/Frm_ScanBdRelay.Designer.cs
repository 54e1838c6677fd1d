namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ScanBdRelay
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_serialPortSelected = new System.Windows.Forms.GroupBox();
            this.comboBox_serialPort = new System.Windows.Forms.ComboBox();
            this.label_serialPort = new System.Windows.Forms.Label();
            this.label_noScreenInfo = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl_LedScreenInfo = new System.Windows.Forms.TabControl();
            this.tabPage_OneLedScreen = new System.Windows.Forms.TabPage();
            this.panel1.SuspendLayout();
            this.groupBox_serialPortSelected.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl_LedScreenInfo.SuspendLayout();
            this.tabPage_OneLedScreen.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_serialPortSelected);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(510, 64);
            this.panel1.TabIndex = 1;
            // 
            // groupBox_serialPortSelected
            // 
            this.groupBox_serialPortSelected.Controls.Add(this.comboBox_serialPort);
            this.groupBox_serialPortSelected.Controls.Add(this.label_serialPort);
            this.groupBox_serialPortSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_serialPortSelected.Location = new System.Drawing.Point(0, 0);
            this.groupBox_serialPortSelected.Name = "groupBox_serialPortSelected";
            this.groupBox_serialPortSelected.Size = new System.Drawing.Size(510, 64);
            this.groupBox_serialPortSelected.TabIndex = 0;
            this.groupBox_serialPortSelected.TabStop = false;
            this.groupBox_serialPortSelected.Text = "串口选择";
            // 
            // comboBox_serialPort
            // 
            this.comboBox_serialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_serialPort.FormattingEnabled = true;
            this.comboBox_serialPort.Location = new System.Drawing.Point(96, 27);
            this.comboBox_serialPort.Name = "comboBox_serialPort";
            this.comboBox_serialPort.Size = new System.Drawing.Size(121, 20);
            this.comboBox_serialPort.TabIndex = 1;
            this.comboBox_serialPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_serialPort_SelectedIndexChanged);
            // 
            // label_serialPort
            // 
            this.label_serialPort.AutoSize = true;
            this.label_serialPort.Location = new System.Drawing.Point(25, 31);
            this.label_serialPort.Name = "label_serialPort";
            this.label_serialPort.Size = new System.Drawing.Size(41, 12);
            this.label_serialPort.TabIndex = 0;
            this.label_serialPort.Text = "串口：";
            // 
            // label_noScreenInfo
            // 
            this.label_noScreenInfo.AutoSize = true;
            this.label_noScreenInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label_noScreenInfo.ForeColor = System.Drawing.Color.Green;
            this.label_noScreenInfo.Location = new System.Drawing.Point(163, 161);
            this.label_noScreenInfo.Name = "label_noScreenInfo";
            this.label_noScreenInfo.Size = new System.Drawing.Size(110, 24);
            this.label_noScreenInfo.TabIndex = 2;
            this.label_noScreenInfo.Text = "无屏体信息";
            this.label_noScreenInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl_LedScreenInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(510, 457);
            this.panel2.TabIndex = 2;
            // 
            // tabControl_LedScreenInfo
            // 
            this.tabControl_LedScreenInfo.Controls.Add(this.tabPage_OneLedScreen);
            this.tabControl_LedScreenInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_LedScreenInfo.Location = new System.Drawing.Point(0, 0);
            this.tabControl_LedScreenInfo.Name = "tabControl_LedScreenInfo";
            this.tabControl_LedScreenInfo.SelectedIndex = 0;
            this.tabControl_LedScreenInfo.Size = new System.Drawing.Size(510, 457);
            this.tabControl_LedScreenInfo.TabIndex = 0;
            // 
            // tabPage_OneLedScreen
            // 
            this.tabPage_OneLedScreen.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_OneLedScreen.Controls.Add(this.label_noScreenInfo);
            this.tabPage_OneLedScreen.Location = new System.Drawing.Point(4, 22);
            this.tabPage_OneLedScreen.Name = "tabPage_OneLedScreen";
            this.tabPage_OneLedScreen.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_OneLedScreen.Size = new System.Drawing.Size(502, 431);
            this.tabPage_OneLedScreen.TabIndex = 0;
            this.tabPage_OneLedScreen.Text = "屏1";
            this.tabPage_OneLedScreen.UseVisualStyleBackColor = true;
            // 
            // Frm_ScanBdRelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(510, 521);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "Frm_ScanBdRelay";
            this.Text = "接收卡继电器控制";
            this.panel1.ResumeLayout(false);
            this.groupBox_serialPortSelected.ResumeLayout(false);
            this.groupBox_serialPortSelected.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabControl_LedScreenInfo.ResumeLayout(false);
            this.tabPage_OneLedScreen.ResumeLayout(false);
            this.tabPage_OneLedScreen.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_serialPortSelected;
        private System.Windows.Forms.Label label_serialPort;
        private System.Windows.Forms.ComboBox comboBox_serialPort;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl_LedScreenInfo;
        private System.Windows.Forms.TabPage tabPage_OneLedScreen;
        private System.Windows.Forms.Label label_noScreenInfo;
    }
}
