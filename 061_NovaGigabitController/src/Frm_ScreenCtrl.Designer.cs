namespace Nova.GigabitController
{
    partial class Frm_ScreenCtrl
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
            this.groupBox_Display = new System.Windows.Forms.GroupBox();
            this.crystalButton_Normal = new Nova.Control.CrystalButton();
            this.crystalButton_Black = new Nova.Control.CrystalButton();
            this.crystalButton_Lock = new Nova.Control.CrystalButton();
            this.groupBox_TestMode = new System.Windows.Forms.GroupBox();
            this.comboBox_TestMode = new System.Windows.Forms.ComboBox();
            this.crystalButton_SendTestMode = new Nova.Control.CrystalButton();
            this.label_State = new System.Windows.Forms.Label();
            this.groupBox_Display.SuspendLayout();
            this.groupBox_TestMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Screenlist
            // 
            this.label_Screenlist.AutoSize = true;
            this.label_Screenlist.Location = new System.Drawing.Point(12, 12);
            this.label_Screenlist.Name = "label_Screenlist";
            this.label_Screenlist.Size = new System.Drawing.Size(77, 12);
            this.label_Screenlist.Text = "显示屏列表：";
            // 
            // listBox_Screens
            // 
            this.listBox_Screens.FormattingEnabled = true;
            this.listBox_Screens.ItemHeight = 12;
            this.listBox_Screens.Location = new System.Drawing.Point(12, 32);
            this.listBox_Screens.Name = "listBox_Screens";
            this.listBox_Screens.Size = new System.Drawing.Size(160, 244);
            // 
            // crystalButton_Normal
            // 
            this.crystalButton_Normal.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Normal.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Normal.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Normal.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Normal.ButtonCornorRadius = 3;
            this.crystalButton_Normal.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Normal.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Normal.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Normal.IsButtonFoucs = false;
            this.crystalButton_Normal.Location = new System.Drawing.Point(16, 24);
            this.crystalButton_Normal.Name = "crystalButton_Normal";
            this.crystalButton_Normal.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_Normal.Text = "正常显示";
            this.crystalButton_Normal.Transparency = 50;
            this.crystalButton_Normal.UseVisualStyleBackColor = false;
            this.crystalButton_Normal.Click += new System.EventHandler(this.crystalButton_Normal_Click);
            // 
            // crystalButton_Black
            // 
            this.crystalButton_Black.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Black.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Black.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Black.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Black.ButtonCornorRadius = 3;
            this.crystalButton_Black.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Black.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Black.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Black.IsButtonFoucs = false;
            this.crystalButton_Black.Location = new System.Drawing.Point(112, 24);
            this.crystalButton_Black.Name = "crystalButton_Black";
            this.crystalButton_Black.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_Black.Text = "黑屏";
            this.crystalButton_Black.Transparency = 50;
            this.crystalButton_Black.UseVisualStyleBackColor = false;
            this.crystalButton_Black.Click += new System.EventHandler(this.crystalButton_Black_Click);
            // 
            // crystalButton_Lock
            // 
            this.crystalButton_Lock.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Lock.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Lock.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Lock.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Lock.ButtonCornorRadius = 3;
            this.crystalButton_Lock.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Lock.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Lock.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Lock.IsButtonFoucs = false;
            this.crystalButton_Lock.Location = new System.Drawing.Point(208, 24);
            this.crystalButton_Lock.Name = "crystalButton_Lock";
            this.crystalButton_Lock.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_Lock.Text = "锁屏";
            this.crystalButton_Lock.Transparency = 50;
            this.crystalButton_Lock.UseVisualStyleBackColor = false;
            this.crystalButton_Lock.Click += new System.EventHandler(this.crystalButton_Lock_Click);
            // 
            // groupBox_Display
            // 
            this.groupBox_Display.Controls.Add(this.crystalButton_Normal);
            this.groupBox_Display.Controls.Add(this.crystalButton_Black);
            this.groupBox_Display.Controls.Add(this.crystalButton_Lock);
            this.groupBox_Display.Location = new System.Drawing.Point(188, 26);
            this.groupBox_Display.Name = "groupBox_Display";
            this.groupBox_Display.Size = new System.Drawing.Size(316, 68);
            this.groupBox_Display.TabStop = false;
            this.groupBox_Display.Text = "显示控制";
            // 
            // comboBox_TestMode
            // 
            this.comboBox_TestMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TestMode.FormattingEnabled = true;
            this.comboBox_TestMode.Location = new System.Drawing.Point(16, 28);
            this.comboBox_TestMode.Name = "comboBox_TestMode";
            this.comboBox_TestMode.Size = new System.Drawing.Size(186, 20);
            // 
            // crystalButton_SendTestMode
            // 
            this.crystalButton_SendTestMode.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendTestMode.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendTestMode.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendTestMode.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendTestMode.ButtonCornorRadius = 3;
            this.crystalButton_SendTestMode.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendTestMode.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendTestMode.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_SendTestMode.IsButtonFoucs = false;
            this.crystalButton_SendTestMode.Location = new System.Drawing.Point(208, 24);
            this.crystalButton_SendTestMode.Name = "crystalButton_SendTestMode";
            this.crystalButton_SendTestMode.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_SendTestMode.Text = "发送";
            this.crystalButton_SendTestMode.Transparency = 50;
            this.crystalButton_SendTestMode.UseVisualStyleBackColor = false;
            this.crystalButton_SendTestMode.Click += new System.EventHandler(this.crystalButton_SendTestMode_Click);
            // 
            // groupBox_TestMode
            // 
            this.groupBox_TestMode.Controls.Add(this.comboBox_TestMode);
            this.groupBox_TestMode.Controls.Add(this.crystalButton_SendTestMode);
            this.groupBox_TestMode.Location = new System.Drawing.Point(188, 104);
            this.groupBox_TestMode.Name = "groupBox_TestMode";
            this.groupBox_TestMode.Size = new System.Drawing.Size(316, 68);
            this.groupBox_TestMode.TabStop = false;
            this.groupBox_TestMode.Text = "测试画面";
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.Location = new System.Drawing.Point(188, 184);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(0, 12);
            // 
            // Frm_ScreenCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(520, 290);
            this.Controls.Add(this.label_Screenlist);
            this.Controls.Add(this.listBox_Screens);
            this.Controls.Add(this.groupBox_Display);
            this.Controls.Add(this.groupBox_TestMode);
            this.Controls.Add(this.label_State);
            this.Name = "Frm_ScreenCtrl";
            this.Text = "画面控制";
            this.groupBox_Display.ResumeLayout(false);
            this.groupBox_TestMode.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Screenlist;
        private System.Windows.Forms.ListBox listBox_Screens;
        private System.Windows.Forms.GroupBox groupBox_Display;
        private Nova.Control.CrystalButton crystalButton_Normal;
        private Nova.Control.CrystalButton crystalButton_Black;
        private Nova.Control.CrystalButton crystalButton_Lock;
        private System.Windows.Forms.GroupBox groupBox_TestMode;
        private System.Windows.Forms.ComboBox comboBox_TestMode;
        private Nova.Control.CrystalButton crystalButton_SendTestMode;
        private System.Windows.Forms.Label label_State;
    }
}
