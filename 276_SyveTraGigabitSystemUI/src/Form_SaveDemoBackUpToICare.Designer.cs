using Nova.Control;
using SyveTra.GigabitSystem.UI.Properties;

namespace SyveTra.GigabitSystem.UI
{
    partial class Form_SaveDemoBackUpToICare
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.textBox_userName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_username = new System.Windows.Forms.Label();
            this.panel_register = new System.Windows.Forms.Panel();
            this.textBox_ScreenName = new System.Windows.Forms.TextBox();
            this.label_ScreenName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_version = new System.Windows.Forms.Label();
            this.label_connentinfo = new System.Windows.Forms.Label();
            this.label_receive = new System.Windows.Forms.Label();
            this.crystalButton_SaveRegister = new Nova.Control.CrystalButton();
            this.label_sender = new System.Windows.Forms.Label();
            this.checkBoxr4 = new System.Windows.Forms.CheckBox();
            this.checkBoxr3 = new System.Windows.Forms.CheckBox();
            this.checkBoxr2 = new System.Windows.Forms.CheckBox();
            this.checkBoxr1 = new System.Windows.Forms.CheckBox();
            this.label_sysconfiginfo = new System.Windows.Forms.Label();
            this.textBox_FileName = new System.Windows.Forms.TextBox();
            this.label_sysconfigName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_serverNodes = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_register.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.AliceBlue;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_register, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 264F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(330, 359);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox_Password);
            this.panel1.Controls.Add(this.textBox_userName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label_username);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 58);
            this.panel1.TabIndex = 0;
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(117, 36);
            this.textBox_Password.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_Password.MaxLength = 25;
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Size = new System.Drawing.Size(200, 21);
            this.textBox_Password.TabIndex = 4;
            this.textBox_Password.UseSystemPasswordChar = true;
            // 
            // textBox_userName
            // 
            this.textBox_userName.Location = new System.Drawing.Point(117, 5);
            this.textBox_userName.MaxLength = 64;
            this.textBox_userName.Name = "textBox_userName";
            this.textBox_userName.Size = new System.Drawing.Size(200, 21);
            this.textBox_userName.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(6, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "密码";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_username
            // 
            this.label_username.AutoEllipsis = true;
            this.label_username.Location = new System.Drawing.Point(4, 10);
            this.label_username.Name = "label_username";
            this.label_username.Size = new System.Drawing.Size(108, 16);
            this.label_username.TabIndex = 2;
            this.label_username.Text = "屏老板/屏博士账户";
            this.label_username.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel_register
            // 
            this.panel_register.Controls.Add(this.textBox_ScreenName);
            this.panel_register.Controls.Add(this.label_ScreenName);
            this.panel_register.Location = new System.Drawing.Point(3, 67);
            this.panel_register.Name = "panel_register";
            this.panel_register.Size = new System.Drawing.Size(324, 27);
            this.panel_register.TabIndex = 1;
            // 
            // textBox_ScreenName
            // 
            this.textBox_ScreenName.Location = new System.Drawing.Point(117, 5);
            this.textBox_ScreenName.MaxLength = 64;
            this.textBox_ScreenName.Name = "textBox_ScreenName";
            this.textBox_ScreenName.Size = new System.Drawing.Size(200, 21);
            this.textBox_ScreenName.TabIndex = 3;
            // 
            // label_ScreenName
            // 
            this.label_ScreenName.AutoEllipsis = true;
            this.label_ScreenName.Location = new System.Drawing.Point(16, 7);
            this.label_ScreenName.Name = "label_ScreenName";
            this.label_ScreenName.Size = new System.Drawing.Size(90, 12);
            this.label_ScreenName.TabIndex = 0;
            this.label_ScreenName.Text = "显示屏名称";
            this.label_ScreenName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label_version);
            this.panel3.Controls.Add(this.label_connentinfo);
            this.panel3.Controls.Add(this.label_receive);
            this.panel3.Controls.Add(this.crystalButton_SaveRegister);
            this.panel3.Controls.Add(this.label_sender);
            this.panel3.Controls.Add(this.checkBoxr4);
            this.panel3.Controls.Add(this.checkBoxr3);
            this.panel3.Controls.Add(this.checkBoxr2);
            this.panel3.Controls.Add(this.checkBoxr1);
            this.panel3.Controls.Add(this.label_sysconfiginfo);
            this.panel3.Controls.Add(this.textBox_FileName);
            this.panel3.Controls.Add(this.label_sysconfigName);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(324, 258);
            this.panel3.TabIndex = 2;
            // 
            // label_version
            // 
            this.label_version.AutoEllipsis = true;
            this.label_version.Location = new System.Drawing.Point(115, 95);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(181, 13);
            this.label_version.TabIndex = 9;
            this.label_version.Text = "接收卡版本号/LCT版本号";
            // 
            // label_connentinfo
            // 
            this.label_connentinfo.AutoEllipsis = true;
            this.label_connentinfo.Location = new System.Drawing.Point(115, 75);
            this.label_connentinfo.Name = "label_connentinfo";
            this.label_connentinfo.Size = new System.Drawing.Size(181, 13);
            this.label_connentinfo.TabIndex = 8;
            this.label_connentinfo.Text = "连屏文件";
            // 
            // label_receive
            // 
            this.label_receive.AutoEllipsis = true;
            this.label_receive.Location = new System.Drawing.Point(115, 55);
            this.label_receive.Name = "label_receive";
            this.label_receive.Size = new System.Drawing.Size(181, 14);
            this.label_receive.TabIndex = 7;
            this.label_receive.Text = "接收卡备份文件";
            // 
            // crystalButton_SaveRegister
            // 
            this.crystalButton_SaveRegister.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_SaveRegister.AutoEllipsis = true;
            this.crystalButton_SaveRegister.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveRegister.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveRegister.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveRegister.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveRegister.ButtonCornorRadius = 3;
            this.crystalButton_SaveRegister.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveRegister.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveRegister.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveRegister.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveRegister.IsButtonFoucs = false;
            this.crystalButton_SaveRegister.Location = new System.Drawing.Point(114, 136);
            this.crystalButton_SaveRegister.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.crystalButton_SaveRegister.Name = "crystalButton_SaveRegister";
            this.crystalButton_SaveRegister.Size = new System.Drawing.Size(72, 25);
            this.crystalButton_SaveRegister.TabIndex = 8;
            this.crystalButton_SaveRegister.Text = "保存";
            this.crystalButton_SaveRegister.Transparency = 50;
            this.crystalButton_SaveRegister.UseVisualStyleBackColor = false;
            this.crystalButton_SaveRegister.Click += new System.EventHandler(this.crystalButton_SaveRegister_Click);
            // 
            // label_sender
            // 
            this.label_sender.AutoEllipsis = true;
            this.label_sender.Location = new System.Drawing.Point(115, 35);
            this.label_sender.Name = "label_sender";
            this.label_sender.Size = new System.Drawing.Size(181, 14);
            this.label_sender.TabIndex = 6;
            this.label_sender.Text = "发送卡备份文件";
            // 
            // checkBoxr4
            // 
            this.checkBoxr4.AutoSize = true;
            this.checkBoxr4.Location = new System.Drawing.Point(302, 94);
            this.checkBoxr4.Name = "checkBoxr4";
            this.checkBoxr4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxr4.TabIndex = 5;
            this.checkBoxr4.UseVisualStyleBackColor = true;
            this.checkBoxr4.Visible = false;
            // 
            // checkBoxr3
            // 
            this.checkBoxr3.AutoSize = true;
            this.checkBoxr3.Location = new System.Drawing.Point(302, 74);
            this.checkBoxr3.Name = "checkBoxr3";
            this.checkBoxr3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxr3.TabIndex = 5;
            this.checkBoxr3.UseVisualStyleBackColor = true;
            this.checkBoxr3.Visible = false;
            // 
            // checkBoxr2
            // 
            this.checkBoxr2.AutoSize = true;
            this.checkBoxr2.Location = new System.Drawing.Point(302, 55);
            this.checkBoxr2.Name = "checkBoxr2";
            this.checkBoxr2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxr2.TabIndex = 5;
            this.checkBoxr2.UseVisualStyleBackColor = true;
            this.checkBoxr2.Visible = false;
            // 
            // checkBoxr1
            // 
            this.checkBoxr1.AutoSize = true;
            this.checkBoxr1.Location = new System.Drawing.Point(302, 35);
            this.checkBoxr1.Name = "checkBoxr1";
            this.checkBoxr1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxr1.TabIndex = 5;
            this.checkBoxr1.UseVisualStyleBackColor = true;
            this.checkBoxr1.Visible = false;
            // 
            // label_sysconfiginfo
            // 
            this.label_sysconfiginfo.AutoEllipsis = true;
            this.label_sysconfiginfo.Location = new System.Drawing.Point(10, 35);
            this.label_sysconfiginfo.Name = "label_sysconfiginfo";
            this.label_sysconfiginfo.Size = new System.Drawing.Size(102, 14);
            this.label_sysconfiginfo.TabIndex = 4;
            this.label_sysconfiginfo.Text = "系统配置文件包含";
            this.label_sysconfiginfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_FileName
            // 
            this.textBox_FileName.Location = new System.Drawing.Point(117, 5);
            this.textBox_FileName.MaxLength = 64;
            this.textBox_FileName.Name = "textBox_FileName";
            this.textBox_FileName.Size = new System.Drawing.Size(200, 21);
            this.textBox_FileName.TabIndex = 3;
            this.textBox_FileName.Tag = "1";
            // 
            // label_sysconfigName
            // 
            this.label_sysconfigName.AllowDrop = true;
            this.label_sysconfigName.AutoEllipsis = true;
            this.label_sysconfigName.Location = new System.Drawing.Point(10, 8);
            this.label_sysconfigName.Name = "label_sysconfigName";
            this.label_sysconfigName.Size = new System.Drawing.Size(101, 18);
            this.label_sysconfigName.TabIndex = 0;
            this.label_sysconfigName.Text = "系统配置文件名称";
            this.label_sysconfigName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.comboBox_serverNodes);
            this.panel2.Location = new System.Drawing.Point(1, 367);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(328, 26);
            this.panel2.TabIndex = 9;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::SyveTra.GigabitSystem.UI.Properties.Resources.NoRegister_1;
            this.panel4.Location = new System.Drawing.Point(7, 6);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(9, 10);
            this.panel4.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "显示屏已注册";
            // 
            // comboBox_serverNodes
            // 
            this.comboBox_serverNodes.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_serverNodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_serverNodes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_serverNodes.FormattingEnabled = true;
            this.comboBox_serverNodes.Location = new System.Drawing.Point(237, 5);
            this.comboBox_serverNodes.Name = "comboBox_serverNodes";
            this.comboBox_serverNodes.Size = new System.Drawing.Size(86, 20);
            this.comboBox_serverNodes.TabIndex = 1;
            this.comboBox_serverNodes.SelectedIndexChanged += new System.EventHandler(this.comboBox_serverNodes_SelectedIndexChanged);
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.Controls.Add(this.tableLayoutPanel1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(330, 362);
            this.panel5.TabIndex = 8;
            // 
            // Form_SaveDemoBackUpToICare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(330, 393);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SaveDemoBackUpToICare";
            this.Text = "保存系统文件到云端";
            this.Load += new System.EventHandler(this.Form_SaveBackUpToICare_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_register.ResumeLayout(false);
            this.panel_register.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ComboBox comboBox_serverNodes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_username;
        private System.Windows.Forms.TextBox textBox_userName;
        private System.Windows.Forms.Label label_ScreenName;
        private System.Windows.Forms.TextBox textBox_ScreenName;
        private System.Windows.Forms.Label label_sysconfigName;
        private System.Windows.Forms.TextBox textBox_FileName;
        private System.Windows.Forms.Label label_sysconfiginfo;
        private System.Windows.Forms.CheckBox checkBoxr1;
        private System.Windows.Forms.CheckBox checkBoxr3;
        private System.Windows.Forms.CheckBox checkBoxr2;
        private CrystalButton crystalButton_SaveRegister;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_register;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBoxr4;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_connentinfo;
        private System.Windows.Forms.Label label_receive;
        private System.Windows.Forms.Label label_sender;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;

        #endregion
    }
}
