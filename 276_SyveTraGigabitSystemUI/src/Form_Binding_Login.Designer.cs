namespace SyveTra.GigabitSystem.UI
{
    partial class Form_Binding_Login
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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_UserName = new System.Windows.Forms.Label();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.comboBox_Servers = new System.Windows.Forms.ComboBox();
            this.crystalButton_Binding = new Nova.Control.CrystalButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.875F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.125F));
            this.tableLayoutPanel1.Controls.Add(this.label_UserName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_Password, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox_UserName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox_Password, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_Servers, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.crystalButton_Binding, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60.44776F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39.55224F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(436, 322);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label_UserName
            // 
            this.label_UserName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_UserName.AutoSize = true;
            this.label_UserName.Location = new System.Drawing.Point(78, 80);
            this.label_UserName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(41, 12);
            this.label_UserName.TabIndex = 0;
            this.label_UserName.Text = "用户名";
            // 
            // label_Password
            // 
            this.label_Password.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(90, 122);
            this.label_Password.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(29, 12);
            this.label_Password.TabIndex = 0;
            this.label_Password.Text = "密码";
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox_UserName.Location = new System.Drawing.Point(132, 75);
            this.textBox_UserName.Margin = new System.Windows.Forms.Padding(11, 2, 2, 2);
            this.textBox_UserName.MaxLength = 64;
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(196, 21);
            this.textBox_UserName.TabIndex = 1;
            // 
            // textBox_Password
            // 
            this.textBox_Password.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox_Password.Location = new System.Drawing.Point(132, 118);
            this.textBox_Password.Margin = new System.Windows.Forms.Padding(11, 2, 2, 2);
            this.textBox_Password.MaxLength = 25;
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(196, 21);
            this.textBox_Password.TabIndex = 1;
            this.textBox_Password.UseSystemPasswordChar = true;
            // 
            // comboBox_Servers
            // 
            this.comboBox_Servers.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.comboBox_Servers.DisplayMember = "label";
            this.comboBox_Servers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Servers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Servers.FormattingEnabled = true;
            this.comboBox_Servers.Location = new System.Drawing.Point(342, 291);
            this.comboBox_Servers.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBox_Servers.Name = "comboBox_Servers";
            this.comboBox_Servers.Size = new System.Drawing.Size(92, 20);
            this.comboBox_Servers.TabIndex = 2;
            this.comboBox_Servers.ValueMember = "node";
            this.comboBox_Servers.SelectedIndexChanged += new System.EventHandler(this.comboBox_Servers_SelectedIndexChanged);
            // 
            // crystalButton_Binding
            // 
            this.crystalButton_Binding.AutoEllipsis = true;
            this.crystalButton_Binding.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Binding.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Binding.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Binding.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Binding.ButtonCornorRadius = 3;
            this.crystalButton_Binding.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Binding.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Binding.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Binding.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Binding.IsButtonFoucs = false;
            this.crystalButton_Binding.Location = new System.Drawing.Point(132, 153);
            this.crystalButton_Binding.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
            this.crystalButton_Binding.Name = "crystalButton_Binding";
            this.crystalButton_Binding.Size = new System.Drawing.Size(76, 25);
            this.crystalButton_Binding.TabIndex = 10;
            this.crystalButton_Binding.Text = "确定";
            this.crystalButton_Binding.Transparency = 50;
            this.crystalButton_Binding.UseVisualStyleBackColor = false;
            this.crystalButton_Binding.Click += new System.EventHandler(this.crystalButton_Binding_Click);
            // 
            // Form_Binding_Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(436, 322);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Binding_Login";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "绑定至屏老板/屏博士";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.ComboBox comboBox_Servers;
        private Nova.Control.CrystalButton crystalButton_Binding;
    }
}
