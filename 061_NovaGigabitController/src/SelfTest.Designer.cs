namespace Nova.GigabitController
{
    partial class SelfTest
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows 窗体设计器支持所必需的方法 - 不要使用代码编辑器修改此方法
        /// 的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Screenlist = new System.Windows.Forms.Label();
            this.listBox_Screens = new System.Windows.Forms.ListBox();
            this.label_Port = new System.Windows.Forms.Label();
            this.comboBox_Port = new System.Windows.Forms.ComboBox();
            this.label_DeviceType = new System.Windows.Forms.Label();
            this.comboBox_DeviceType = new System.Windows.Forms.ComboBox();
            this.label_Sender = new System.Windows.Forms.Label();
            this.numericUpDown_Sender = new System.Windows.Forms.NumericUpDown();
            this.label_PortIndex = new System.Windows.Forms.Label();
            this.numericUpDown_PortIndex = new System.Windows.Forms.NumericUpDown();
            this.label_Scanner = new System.Windows.Forms.Label();
            this.numericUpDown_Scanner = new System.Windows.Forms.NumericUpDown();
            this.label_Addr = new System.Windows.Forms.Label();
            this.textBox_Addr = new System.Windows.Forms.TextBox();
            this.label_Length = new System.Windows.Forms.Label();
            this.numericUpDown_Length = new System.Windows.Forms.NumericUpDown();
            this.label_Data = new System.Windows.Forms.Label();
            this.textBox_Data = new System.Windows.Forms.TextBox();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.crystalButton_Write = new Nova.Control.CrystalButton();
            this.comboBox_TestMode = new System.Windows.Forms.ComboBox();
            this.crystalButton_SendTestMode = new Nova.Control.CrystalButton();
            this.groupBox_Register = new System.Windows.Forms.GroupBox();
            this.groupBox_SelfTestMode = new System.Windows.Forms.GroupBox();
            this.label_State = new System.Windows.Forms.Label();
            this.groupBox_Register.SuspendLayout();
            this.groupBox_SelfTestMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PortIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Scanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Length)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Screenlist
            // 
            this.label_Screenlist.AutoSize = true;
            this.label_Screenlist.Location = new System.Drawing.Point(12, 12);
            this.label_Screenlist.Name = "label_Screenlist";
            this.label_Screenlist.Text = "显示屏列表：";
            // 
            // listBox_Screens
            // 
            this.listBox_Screens.FormattingEnabled = true;
            this.listBox_Screens.ItemHeight = 12;
            this.listBox_Screens.Location = new System.Drawing.Point(12, 32);
            this.listBox_Screens.Name = "listBox_Screens";
            this.listBox_Screens.Size = new System.Drawing.Size(140, 268);
            this.listBox_Screens.SelectedIndexChanged += new System.EventHandler(this.listBox_Screens_SelectedIndexChanged);
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(168, 14);
            this.label_Port.Name = "label_Port";
            this.label_Port.Text = "通讯口：";
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Port.FormattingEnabled = true;
            this.comboBox_Port.Location = new System.Drawing.Point(240, 10);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(120, 20);
            // 
            // label_DeviceType
            // 
            this.label_DeviceType.AutoSize = true;
            this.label_DeviceType.Location = new System.Drawing.Point(168, 44);
            this.label_DeviceType.Name = "label_DeviceType";
            this.label_DeviceType.Text = "设备类型：";
            // 
            // comboBox_DeviceType
            // 
            this.comboBox_DeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DeviceType.FormattingEnabled = true;
            this.comboBox_DeviceType.Location = new System.Drawing.Point(240, 40);
            this.comboBox_DeviceType.Name = "comboBox_DeviceType";
            this.comboBox_DeviceType.Size = new System.Drawing.Size(120, 20);
            this.comboBox_DeviceType.SelectedIndexChanged += new System.EventHandler(this.comboBox_DeviceType_SelectedIndexChanged);
            // 
            // label_Sender
            // 
            this.label_Sender.AutoSize = true;
            this.label_Sender.Location = new System.Drawing.Point(168, 74);
            this.label_Sender.Name = "label_Sender";
            this.label_Sender.Text = "发送卡：";
            // 
            // numericUpDown_Sender
            // 
            this.numericUpDown_Sender.Location = new System.Drawing.Point(228, 70);
            this.numericUpDown_Sender.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Sender.Name = "numericUpDown_Sender";
            this.numericUpDown_Sender.Size = new System.Drawing.Size(50, 21);
            // 
            // label_PortIndex
            // 
            this.label_PortIndex.AutoSize = true;
            this.label_PortIndex.Location = new System.Drawing.Point(290, 74);
            this.label_PortIndex.Name = "label_PortIndex";
            this.label_PortIndex.Text = "网口：";
            // 
            // numericUpDown_PortIndex
            // 
            this.numericUpDown_PortIndex.Location = new System.Drawing.Point(332, 70);
            this.numericUpDown_PortIndex.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_PortIndex.Name = "numericUpDown_PortIndex";
            this.numericUpDown_PortIndex.Size = new System.Drawing.Size(50, 21);
            // 
            // label_Scanner
            // 
            this.label_Scanner.AutoSize = true;
            this.label_Scanner.Location = new System.Drawing.Point(394, 74);
            this.label_Scanner.Name = "label_Scanner";
            this.label_Scanner.Text = "接收卡：";
            // 
            // numericUpDown_Scanner
            // 
            this.numericUpDown_Scanner.Location = new System.Drawing.Point(454, 70);
            this.numericUpDown_Scanner.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_Scanner.Name = "numericUpDown_Scanner";
            this.numericUpDown_Scanner.Size = new System.Drawing.Size(66, 21);
            // 
            // label_Addr
            // 
            this.label_Addr.AutoSize = true;
            this.label_Addr.Location = new System.Drawing.Point(12, 24);
            this.label_Addr.Name = "label_Addr";
            this.label_Addr.Text = "地址：";
            // 
            // textBox_Addr
            // 
            this.textBox_Addr.Location = new System.Drawing.Point(60, 20);
            this.textBox_Addr.Name = "textBox_Addr";
            this.textBox_Addr.Size = new System.Drawing.Size(100, 21);
            this.textBox_Addr.Text = "0x02000000";
            // 
            // label_Length
            // 
            this.label_Length.AutoSize = true;
            this.label_Length.Location = new System.Drawing.Point(176, 24);
            this.label_Length.Name = "label_Length";
            this.label_Length.Text = "长度：";
            // 
            // numericUpDown_Length
            // 
            this.numericUpDown_Length.Location = new System.Drawing.Point(220, 20);
            this.numericUpDown_Length.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_Length.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Length.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Length.Name = "numericUpDown_Length";
            this.numericUpDown_Length.Size = new System.Drawing.Size(60, 21);
            // 
            // label_Data
            // 
            this.label_Data.AutoSize = true;
            this.label_Data.Location = new System.Drawing.Point(12, 54);
            this.label_Data.Name = "label_Data";
            this.label_Data.Text = "数据：";
            // 
            // textBox_Data
            // 
            this.textBox_Data.Location = new System.Drawing.Point(60, 50);
            this.textBox_Data.Name = "textBox_Data";
            this.textBox_Data.Size = new System.Drawing.Size(280, 21);
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.Location = new System.Drawing.Point(100, 80);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_Read.Text = "读取";
            this.crystalButton_Read.UseVisualStyleBackColor = false;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // crystalButton_Write
            // 
            this.crystalButton_Write.Location = new System.Drawing.Point(200, 80);
            this.crystalButton_Write.Name = "crystalButton_Write";
            this.crystalButton_Write.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_Write.Text = "写入";
            this.crystalButton_Write.UseVisualStyleBackColor = false;
            this.crystalButton_Write.Click += new System.EventHandler(this.crystalButton_Write_Click);
            // 
            // comboBox_TestMode
            // 
            this.comboBox_TestMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TestMode.FormattingEnabled = true;
            this.comboBox_TestMode.Location = new System.Drawing.Point(12, 24);
            this.comboBox_TestMode.Name = "comboBox_TestMode";
            this.comboBox_TestMode.Size = new System.Drawing.Size(180, 20);
            // 
            // crystalButton_SendTestMode
            // 
            this.crystalButton_SendTestMode.Location = new System.Drawing.Point(200, 20);
            this.crystalButton_SendTestMode.Name = "crystalButton_SendTestMode";
            this.crystalButton_SendTestMode.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_SendTestMode.Text = "发送";
            this.crystalButton_SendTestMode.UseVisualStyleBackColor = false;
            this.crystalButton_SendTestMode.Click += new System.EventHandler(this.crystalButton_SendTestMode_Click);
            // 
            // groupBox_Register
            // 
            this.groupBox_Register.Controls.Add(this.label_Addr);
            this.groupBox_Register.Controls.Add(this.textBox_Addr);
            this.groupBox_Register.Controls.Add(this.label_Length);
            this.groupBox_Register.Controls.Add(this.numericUpDown_Length);
            this.groupBox_Register.Controls.Add(this.label_Data);
            this.groupBox_Register.Controls.Add(this.textBox_Data);
            this.groupBox_Register.Controls.Add(this.crystalButton_Read);
            this.groupBox_Register.Controls.Add(this.crystalButton_Write);
            this.groupBox_Register.Location = new System.Drawing.Point(168, 104);
            this.groupBox_Register.Name = "groupBox_Register";
            this.groupBox_Register.Size = new System.Drawing.Size(360, 118);
            this.groupBox_Register.TabStop = false;
            this.groupBox_Register.Text = "读写数据";
            // 
            // groupBox_SelfTestMode
            // 
            this.groupBox_SelfTestMode.Controls.Add(this.comboBox_TestMode);
            this.groupBox_SelfTestMode.Controls.Add(this.crystalButton_SendTestMode);
            this.groupBox_SelfTestMode.Location = new System.Drawing.Point(168, 230);
            this.groupBox_SelfTestMode.Name = "groupBox_SelfTestMode";
            this.groupBox_SelfTestMode.Size = new System.Drawing.Size(360, 60);
            this.groupBox_SelfTestMode.TabStop = false;
            this.groupBox_SelfTestMode.Text = "自检画面";
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.Location = new System.Drawing.Point(168, 298);
            this.label_State.Name = "label_State";
            this.label_State.Text = "";
            // 
            // SelfTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(544, 320);
            this.Controls.Add(this.label_Screenlist);
            this.Controls.Add(this.listBox_Screens);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.comboBox_Port);
            this.Controls.Add(this.label_DeviceType);
            this.Controls.Add(this.comboBox_DeviceType);
            this.Controls.Add(this.label_Sender);
            this.Controls.Add(this.numericUpDown_Sender);
            this.Controls.Add(this.label_PortIndex);
            this.Controls.Add(this.numericUpDown_PortIndex);
            this.Controls.Add(this.label_Scanner);
            this.Controls.Add(this.numericUpDown_Scanner);
            this.Controls.Add(this.groupBox_Register);
            this.Controls.Add(this.groupBox_SelfTestMode);
            this.Controls.Add(this.label_State);
            this.Name = "SelfTest";
            this.Text = "自检";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Sender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PortIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Scanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Length)).EndInit();
            this.groupBox_Register.ResumeLayout(false);
            this.groupBox_Register.PerformLayout();
            this.groupBox_SelfTestMode.ResumeLayout(false);
            this.groupBox_SelfTestMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Screenlist;
        private System.Windows.Forms.ListBox listBox_Screens;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ComboBox comboBox_Port;
        private System.Windows.Forms.Label label_DeviceType;
        private System.Windows.Forms.ComboBox comboBox_DeviceType;
        private System.Windows.Forms.Label label_Sender;
        private System.Windows.Forms.NumericUpDown numericUpDown_Sender;
        private System.Windows.Forms.Label label_PortIndex;
        private System.Windows.Forms.NumericUpDown numericUpDown_PortIndex;
        private System.Windows.Forms.Label label_Scanner;
        private System.Windows.Forms.NumericUpDown numericUpDown_Scanner;
        private System.Windows.Forms.Label label_Addr;
        private System.Windows.Forms.TextBox textBox_Addr;
        private System.Windows.Forms.Label label_Length;
        private System.Windows.Forms.NumericUpDown numericUpDown_Length;
        private System.Windows.Forms.Label label_Data;
        private System.Windows.Forms.TextBox textBox_Data;
        private Nova.Control.CrystalButton crystalButton_Read;
        private Nova.Control.CrystalButton crystalButton_Write;
        private System.Windows.Forms.ComboBox comboBox_TestMode;
        private Nova.Control.CrystalButton crystalButton_SendTestMode;
        private System.Windows.Forms.GroupBox groupBox_Register;
        private System.Windows.Forms.GroupBox groupBox_SelfTestMode;
        private System.Windows.Forms.Label label_State;
    }
}
