namespace SyveTra.GigabitSystem.UI
{
    partial class Form_Recovery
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
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBox_Screen = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Port = new Nova.Control.ComboBoxWithTooltip();
            this.label_Screen = new System.Windows.Forms.Label();
            this.label_Port = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.crystalButton_Recover = new Nova.Control.CrystalButton();
            this.crystalButton_Repeal = new Nova.Control.CrystalButton();
            this.crystalButton_Browser = new Nova.Control.CrystalButton();
            this.textBox_Address = new System.Windows.Forms.TextBox();
            this.label_FilePath = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBox_Screen);
            this.groupBox4.Controls.Add(this.comboBox_Port);
            this.groupBox4.Controls.Add(this.label_Screen);
            this.groupBox4.Controls.Add(this.label_Port);
            this.groupBox4.Location = new System.Drawing.Point(16, 15);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(664, 49);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "选择显示屏";
            // 
            // comboBox_Screen
            // 
            this.comboBox_Screen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Screen.FormattingEnabled = true;
            this.comboBox_Screen.Location = new System.Drawing.Point(419, 17);
            this.comboBox_Screen.Name = "comboBox_Screen";
            this.comboBox_Screen.Size = new System.Drawing.Size(152, 20);
            this.comboBox_Screen.TabIndex = 6;
            this.comboBox_Screen.SelectedIndexChanged += new System.EventHandler(this.comboBox_Screen_SelectedIndexChanged);
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Port.FormattingEnabled = true;
            this.comboBox_Port.Location = new System.Drawing.Point(127, 17);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(150, 20);
            this.comboBox_Port.TabIndex = 5;
            this.comboBox_Port.SelectedIndexChanged += new System.EventHandler(this.comboBox_Port_SelectedIndexChanged);
            // 
            // label_Screen
            // 
            this.label_Screen.AutoEllipsis = true;
            this.label_Screen.Location = new System.Drawing.Point(324, 19);
            this.label_Screen.Name = "label_Screen";
            this.label_Screen.Size = new System.Drawing.Size(88, 24);
            this.label_Screen.TabIndex = 4;
            this.label_Screen.Text = "显示屏序号：";
            // 
            // label_Port
            // 
            this.label_Port.AutoEllipsis = true;
            this.label_Port.Location = new System.Drawing.Point(28, 19);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(88, 24);
            this.label_Port.TabIndex = 3;
            this.label_Port.Text = "串口：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.crystalButton_Recover);
            this.groupBox1.Controls.Add(this.crystalButton_Repeal);
            this.groupBox1.Controls.Add(this.crystalButton_Browser);
            this.groupBox1.Controls.Add(this.textBox_Address);
            this.groupBox1.Controls.Add(this.label_FilePath);
            this.groupBox1.Location = new System.Drawing.Point(16, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(664, 119);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "还原亮暗线";
            // 
            // crystalButton_Recover
            // 
            this.crystalButton_Recover.AutoEllipsis = true;
            this.crystalButton_Recover.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Recover.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Recover.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Recover.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Recover.ButtonCornorRadius = 5;
            this.crystalButton_Recover.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Recover.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Recover.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Recover.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Recover.IsButtonFoucs = false;
            this.crystalButton_Recover.Location = new System.Drawing.Point(499, 71);
            this.crystalButton_Recover.Name = "crystalButton_Recover";
            this.crystalButton_Recover.Size = new System.Drawing.Size(72, 30);
            this.crystalButton_Recover.TabIndex = 152;
            this.crystalButton_Recover.Text = "还原";
            this.crystalButton_Recover.Transparency = 50;
            this.crystalButton_Recover.UseVisualStyleBackColor = false;
            this.crystalButton_Recover.Click += new System.EventHandler(this.crystalButton_Recover_Click);
            // 
            // crystalButton_Repeal
            // 
            this.crystalButton_Repeal.AutoEllipsis = true;
            this.crystalButton_Repeal.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Repeal.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Repeal.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Repeal.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Repeal.ButtonCornorRadius = 5;
            this.crystalButton_Repeal.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Repeal.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Repeal.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Repeal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Repeal.IsButtonFoucs = false;
            this.crystalButton_Repeal.Location = new System.Drawing.Point(577, 71);
            this.crystalButton_Repeal.Name = "crystalButton_Repeal";
            this.crystalButton_Repeal.Size = new System.Drawing.Size(72, 30);
            this.crystalButton_Repeal.TabIndex = 152;
            this.crystalButton_Repeal.Text = "撤销";
            this.crystalButton_Repeal.Transparency = 50;
            this.crystalButton_Repeal.UseVisualStyleBackColor = false;
            this.crystalButton_Repeal.Click += new System.EventHandler(this.crystalButton_Repeal_Click);
            // 
            // crystalButton_Browser
            // 
            this.crystalButton_Browser.AutoEllipsis = true;
            this.crystalButton_Browser.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Browser.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Browser.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Browser.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Browser.ButtonCornorRadius = 5;
            this.crystalButton_Browser.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Browser.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Browser.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Browser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Browser.IsButtonFoucs = false;
            this.crystalButton_Browser.Location = new System.Drawing.Point(577, 24);
            this.crystalButton_Browser.Name = "crystalButton_Browser";
            this.crystalButton_Browser.Size = new System.Drawing.Size(72, 30);
            this.crystalButton_Browser.TabIndex = 152;
            this.crystalButton_Browser.Text = "浏览";
            this.crystalButton_Browser.Transparency = 50;
            this.crystalButton_Browser.UseVisualStyleBackColor = false;
            this.crystalButton_Browser.Click += new System.EventHandler(this.crystalButton_Browser_Click);
            // 
            // textBox_Address
            // 
            this.textBox_Address.Location = new System.Drawing.Point(127, 30);
            this.textBox_Address.Name = "textBox_Address";
            this.textBox_Address.ReadOnly = true;
            this.textBox_Address.Size = new System.Drawing.Size(444, 21);
            this.textBox_Address.TabIndex = 1;
            // 
            // label_FilePath
            // 
            this.label_FilePath.Location = new System.Drawing.Point(25, 34);
            this.label_FilePath.Name = "label_FilePath";
            this.label_FilePath.Size = new System.Drawing.Size(88, 24);
            this.label_FilePath.TabIndex = 0;
            this.label_FilePath.Text = "亮暗线文件：";
            // 
            // Form_Recovery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(697, 207);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Recovery";
            this.ShowIcon = false;
            this.Text = "还原亮暗线";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Recovery_FormClosing);
            this.Load += new System.EventHandler(this.Form_Recovery_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
        private System.Windows.Forms.GroupBox groupBox4;
        private Nova.Control.ComboBoxWithTooltip comboBox_Screen;
        private Nova.Control.ComboBoxWithTooltip comboBox_Port;
        private System.Windows.Forms.Label label_Screen;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_Address;
        private System.Windows.Forms.Label label_FilePath;
        private Nova.Control.CrystalButton crystalButton_Recover;
        private Nova.Control.CrystalButton crystalButton_Repeal;
        private Nova.Control.CrystalButton crystalButton_Browser;

    }
}
