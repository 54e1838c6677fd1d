namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_DeviceLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_password = new System.Windows.Forms.Panel();
            this.button_togglePassword = new System.Windows.Forms.Button();
            this.textBox_password = new System.Windows.Forms.TextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.crystalButton_Login = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.label_UserName = new System.Windows.Forms.Label();
            this.label_PassWord = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_password.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.AliceBlue;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_password, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox_name, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_UserName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_PassWord, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(334, 159);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_password
            // 
            this.panel_password.Controls.Add(this.button_togglePassword);
            this.panel_password.Controls.Add(this.textBox_password);
            this.panel_password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_password.Location = new System.Drawing.Point(117, 72);
            this.panel_password.Margin = new System.Windows.Forms.Padding(5, 20, 3, 3);
            this.panel_password.Name = "panel_password";
            this.panel_password.Size = new System.Drawing.Size(214, 30);
            this.panel_password.TabIndex = 1;
            // 
            // button_togglePassword
            // 
            this.button_togglePassword.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.button_togglePassword.BackColor = System.Drawing.Color.Transparent;
            this.button_togglePassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_togglePassword.FlatAppearance.BorderSize = 0;
            this.button_togglePassword.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.button_togglePassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_togglePassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_togglePassword.Location = new System.Drawing.Point(170, 0);
            this.button_togglePassword.Name = "button_togglePassword";
            this.button_togglePassword.Size = new System.Drawing.Size(21, 21);
            this.button_togglePassword.TabIndex = 5;
            this.button_togglePassword.TabStop = false;
            this.button_togglePassword.UseVisualStyleBackColor = false;
            this.button_togglePassword.Click += new System.EventHandler(this.button_togglePassword_Click);
            // 
            // textBox_password
            // 
            this.textBox_password.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "PassWord", true));
            this.textBox_password.Location = new System.Drawing.Point(0, 0);
            this.textBox_password.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.Size = new System.Drawing.Size(164, 21);
            this.textBox_password.TabIndex = 0;
            this.textBox_password.UseSystemPasswordChar = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(AsyncLoginInfo);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.crystalButton_Login, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.crystalButton_Cancel, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 108);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(328, 48);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // crystalButton_Login
            // 
            this.crystalButton_Login.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_Login.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.crystalButton_Login.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Login.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Login.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Login.ButtonCornorRadius = 3;
            this.crystalButton_Login.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Login.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Login.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Login.IsButtonFoucs = false;
            this.crystalButton_Login.Location = new System.Drawing.Point(64, 9);
            this.crystalButton_Login.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.crystalButton_Login.Name = "crystalButton_Login";
            this.crystalButton_Login.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Login.TabIndex = 2;
            this.crystalButton_Login.Text = "确定";
            this.crystalButton_Login.Transparency = 50;
            this.crystalButton_Login.UseVisualStyleBackColor = false;
            this.crystalButton_Login.Click += new System.EventHandler(this.crystalButton_Login_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(184, 9);
            this.crystalButton_Cancel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Cancel.TabIndex = 3;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // textBox_name
            // 
            this.textBox_name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "UserName", true));
            this.textBox_name.Location = new System.Drawing.Point(117, 33);
            this.textBox_name.Margin = new System.Windows.Forms.Padding(5, 33, 3, 3);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(164, 21);
            this.textBox_name.TabIndex = 0;
            // 
            // label_UserName
            // 
            this.label_UserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_UserName.AutoEllipsis = true;
            this.label_UserName.Location = new System.Drawing.Point(34, 33);
            this.label_UserName.Margin = new System.Windows.Forms.Padding(3, 33, 5, 0);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(73, 15);
            this.label_UserName.TabIndex = 2;
            this.label_UserName.Text = "用户名:";
            // 
            // label_PassWord
            // 
            this.label_PassWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_PassWord.AutoEllipsis = true;
            this.label_PassWord.Location = new System.Drawing.Point(36, 72);
            this.label_PassWord.Margin = new System.Windows.Forms.Padding(3, 20, 5, 0);
            this.label_PassWord.Name = "label_PassWord";
            this.label_PassWord.Size = new System.Drawing.Size(71, 15);
            this.label_PassWord.TabIndex = 1;
            this.label_PassWord.Text = "密码:";
            // 
            // Frm_DeviceLogin
            // 
            this.AcceptButton = this.crystalButton_Login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 159);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DeviceLogin";
            this.ShowIcon = false;
            this.Text = "连接终端";
            this.Load += new System.EventHandler(this.Frm_DeviceLogin_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel_password.ResumeLayout(false);
            this.panel_password.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.Label label_PassWord;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel_password;
        private System.Windows.Forms.Button button_togglePassword;
        private System.Windows.Forms.TextBox textBox_password;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CrystalButton crystalButton_Login;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
