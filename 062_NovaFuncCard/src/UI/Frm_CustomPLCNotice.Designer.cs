namespace Nova.FuncCard.UI
{
    partial class Frm_CustomPLCNotice
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.editTextBox_eight = new Nova.Control.CheakBoxEdit.EditTextBox();
            this.editTextBox_seven = new Nova.Control.CheakBoxEdit.EditTextBox();
            this.editTextBox_six = new Nova.Control.CheakBoxEdit.EditTextBox();
            this.editTextBox_five = new Nova.Control.CheakBoxEdit.EditTextBox();
            this.editTextBox_four = new Nova.Control.CheakBoxEdit.EditTextBox();
            this.editTextBox_three = new Nova.Control.CheakBoxEdit.EditTextBox();
            this.editTextBox_two = new Nova.Control.CheakBoxEdit.EditTextBox();
            this.label_Way2Note = new System.Windows.Forms.Label();
            this.editTextBox_one = new Nova.Control.CheakBoxEdit.EditTextBox();
            this.label_Way1Note = new System.Windows.Forms.Label();
            this.label_Way3Note = new System.Windows.Forms.Label();
            this.label_Way4Note = new System.Windows.Forms.Label();
            this.label_Way5Note = new System.Windows.Forms.Label();
            this.label_Way6Note = new System.Windows.Forms.Label();
            this.label_Way7Note = new System.Windows.Forms.Label();
            this.label_Way8Note = new System.Windows.Forms.Label();
            this.label_screenPower = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(323, 338);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.editTextBox_eight, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.editTextBox_seven, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.editTextBox_six, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.editTextBox_five, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.editTextBox_four, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.editTextBox_three, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.editTextBox_two, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_Way2Note, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.editTextBox_one, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_Way1Note, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_Way3Note, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label_Way4Note, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label_Way5Note, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.label_Way6Note, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.label_Way7Note, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.label_Way8Note, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.label_screenPower, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(317, 318);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // editTextBox_eight
            // 
            this.editTextBox_eight.ADDVisible = true;
            this.editTextBox_eight.DElVisible = true;
            this.editTextBox_eight.Dock = System.Windows.Forms.DockStyle.Top;
            this.editTextBox_eight.Location = new System.Drawing.Point(53, 278);
            this.editTextBox_eight.Name = "editTextBox_eight";
            this.editTextBox_eight.Size = new System.Drawing.Size(261, 29);
            this.editTextBox_eight.TabIndex = 10;
            this.editTextBox_eight.Tag = "7";
            // 
            // editTextBox_seven
            // 
            this.editTextBox_seven.ADDVisible = true;
            this.editTextBox_seven.DElVisible = true;
            this.editTextBox_seven.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editTextBox_seven.Location = new System.Drawing.Point(53, 243);
            this.editTextBox_seven.Name = "editTextBox_seven";
            this.editTextBox_seven.Size = new System.Drawing.Size(261, 29);
            this.editTextBox_seven.TabIndex = 9;
            this.editTextBox_seven.Tag = "6";
            // 
            // editTextBox_six
            // 
            this.editTextBox_six.ADDVisible = true;
            this.editTextBox_six.DElVisible = true;
            this.editTextBox_six.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editTextBox_six.Location = new System.Drawing.Point(53, 208);
            this.editTextBox_six.Name = "editTextBox_six";
            this.editTextBox_six.Size = new System.Drawing.Size(261, 29);
            this.editTextBox_six.TabIndex = 8;
            this.editTextBox_six.Tag = "5";
            // 
            // editTextBox_five
            // 
            this.editTextBox_five.ADDVisible = true;
            this.editTextBox_five.DElVisible = true;
            this.editTextBox_five.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editTextBox_five.Location = new System.Drawing.Point(53, 173);
            this.editTextBox_five.Name = "editTextBox_five";
            this.editTextBox_five.Size = new System.Drawing.Size(261, 29);
            this.editTextBox_five.TabIndex = 7;
            this.editTextBox_five.Tag = "4";
            // 
            // editTextBox_four
            // 
            this.editTextBox_four.ADDVisible = true;
            this.editTextBox_four.DElVisible = true;
            this.editTextBox_four.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editTextBox_four.Location = new System.Drawing.Point(53, 138);
            this.editTextBox_four.Name = "editTextBox_four";
            this.editTextBox_four.Size = new System.Drawing.Size(261, 29);
            this.editTextBox_four.TabIndex = 6;
            this.editTextBox_four.Tag = "3";
            // 
            // editTextBox_three
            // 
            this.editTextBox_three.ADDVisible = true;
            this.editTextBox_three.DElVisible = true;
            this.editTextBox_three.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editTextBox_three.Location = new System.Drawing.Point(53, 103);
            this.editTextBox_three.Name = "editTextBox_three";
            this.editTextBox_three.Size = new System.Drawing.Size(261, 29);
            this.editTextBox_three.TabIndex = 5;
            this.editTextBox_three.Tag = "2";
            // 
            // editTextBox_two
            // 
            this.editTextBox_two.ADDVisible = true;
            this.editTextBox_two.DElVisible = true;
            this.editTextBox_two.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editTextBox_two.Location = new System.Drawing.Point(53, 68);
            this.editTextBox_two.Name = "editTextBox_two";
            this.editTextBox_two.Size = new System.Drawing.Size(261, 29);
            this.editTextBox_two.TabIndex = 4;
            this.editTextBox_two.Tag = "1";
            // 
            // label_Way2Note
            // 
            this.label_Way2Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Way2Note.AutoSize = true;
            this.label_Way2Note.Location = new System.Drawing.Point(3, 70);
            this.label_Way2Note.Name = "label_Way2Note";
            this.label_Way2Note.Size = new System.Drawing.Size(41, 24);
            this.label_Way2Note.TabIndex = 2;
            this.label_Way2Note.Text = "第二项备注：";
            this.label_Way2Note.Visible = false;
            // 
            // editTextBox_one
            // 
            this.editTextBox_one.ADDVisible = true;
            this.editTextBox_one.DElVisible = true;
            this.editTextBox_one.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editTextBox_one.Location = new System.Drawing.Point(53, 33);
            this.editTextBox_one.Name = "editTextBox_one";
            this.editTextBox_one.Size = new System.Drawing.Size(261, 29);
            this.editTextBox_one.TabIndex = 0;
            this.editTextBox_one.Tag = "0";
            // 
            // label_Way1Note
            // 
            this.label_Way1Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Way1Note.AutoSize = true;
            this.label_Way1Note.Location = new System.Drawing.Point(3, 35);
            this.label_Way1Note.Name = "label_Way1Note";
            this.label_Way1Note.Size = new System.Drawing.Size(41, 24);
            this.label_Way1Note.TabIndex = 1;
            this.label_Way1Note.Text = "第一项备注：";
            this.label_Way1Note.Visible = false;
            // 
            // label_Way3Note
            // 
            this.label_Way3Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Way3Note.AutoSize = true;
            this.label_Way3Note.Location = new System.Drawing.Point(3, 105);
            this.label_Way3Note.Name = "label_Way3Note";
            this.label_Way3Note.Size = new System.Drawing.Size(41, 24);
            this.label_Way3Note.TabIndex = 3;
            this.label_Way3Note.Text = "第三项备注：";
            this.label_Way3Note.Visible = false;
            // 
            // label_Way4Note
            // 
            this.label_Way4Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Way4Note.AutoSize = true;
            this.label_Way4Note.Location = new System.Drawing.Point(3, 140);
            this.label_Way4Note.Name = "label_Way4Note";
            this.label_Way4Note.Size = new System.Drawing.Size(41, 24);
            this.label_Way4Note.TabIndex = 3;
            this.label_Way4Note.Text = "第四项备注：";
            // 
            // label_Way5Note
            // 
            this.label_Way5Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Way5Note.AutoSize = true;
            this.label_Way5Note.Location = new System.Drawing.Point(3, 175);
            this.label_Way5Note.Name = "label_Way5Note";
            this.label_Way5Note.Size = new System.Drawing.Size(41, 24);
            this.label_Way5Note.TabIndex = 3;
            this.label_Way5Note.Text = "第五项备注：";
            // 
            // label_Way6Note
            // 
            this.label_Way6Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Way6Note.AutoSize = true;
            this.label_Way6Note.Location = new System.Drawing.Point(3, 210);
            this.label_Way6Note.Name = "label_Way6Note";
            this.label_Way6Note.Size = new System.Drawing.Size(41, 24);
            this.label_Way6Note.TabIndex = 3;
            this.label_Way6Note.Text = "第六项备注：";
            // 
            // label_Way7Note
            // 
            this.label_Way7Note.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Way7Note.AutoSize = true;
            this.label_Way7Note.Location = new System.Drawing.Point(3, 245);
            this.label_Way7Note.Name = "label_Way7Note";
            this.label_Way7Note.Size = new System.Drawing.Size(41, 24);
            this.label_Way7Note.TabIndex = 3;
            this.label_Way7Note.Text = "第七项备注：";
            // 
            // label_Way8Note
            // 
            this.label_Way8Note.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_Way8Note.AutoSize = true;
            this.label_Way8Note.Location = new System.Drawing.Point(4, 285);
            this.label_Way8Note.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label_Way8Note.Name = "label_Way8Note";
            this.label_Way8Note.Size = new System.Drawing.Size(41, 24);
            this.label_Way8Note.TabIndex = 3;
            this.label_Way8Note.Text = "第八项备注：";
            // 
            // label_screenPower
            // 
            this.label_screenPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_screenPower.AutoSize = true;
            this.label_screenPower.Location = new System.Drawing.Point(110, 9);
            this.label_screenPower.Margin = new System.Windows.Forms.Padding(60, 0, 3, 0);
            this.label_screenPower.Name = "label_screenPower";
            this.label_screenPower.Size = new System.Drawing.Size(53, 12);
            this.label_screenPower.TabIndex = 11;
            this.label_screenPower.Text = "屏体电源";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84.89933F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.10067F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(329, 406);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.85715F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel3.Controls.Add(this.crystalButton_Cancel, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.crystalButton_OK, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 347);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(323, 56);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_Cancel.AutoEllipsis = true;
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Cancel.ButtonCornorRadius = 3;
            this.crystalButton_Cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Cancel.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Cancel.IsButtonFoucs = false;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(236, 13);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_Cancel.TabIndex = 49;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.Transparency = 50;
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            this.crystalButton_Cancel.Click += new System.EventHandler(this.crystalButton_Cancel_Click);
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.crystalButton_OK.AutoEllipsis = true;
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_OK.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_OK.ButtonCornorRadius = 3;
            this.crystalButton_OK.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_OK.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_OK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OK.IsButtonFoucs = false;
            this.crystalButton_OK.Location = new System.Drawing.Point(144, 13);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_OK.TabIndex = 48;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.Transparency = 50;
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // Frm_CustomPLCNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(329, 406);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_CustomPLCNotice";
            this.Text = "设置备注";
            this.Load += new System.EventHandler(this.Frm_CustomPLCNotice_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Nova.Control.CrystalButton crystalButton_OK;
        private Nova.Control.CrystalButton crystalButton_Cancel;
        private Nova.Control.CheakBoxEdit.EditTextBox editTextBox_one;
        private System.Windows.Forms.Label label_Way1Note;
        private System.Windows.Forms.Label label_Way2Note;
        private System.Windows.Forms.Label label_Way3Note;
        private System.Windows.Forms.Label label_Way4Note;
        private System.Windows.Forms.Label label_Way5Note;
        private System.Windows.Forms.Label label_Way6Note;
        private System.Windows.Forms.Label label_Way7Note;
        private System.Windows.Forms.Label label_Way8Note;
        private Nova.Control.CheakBoxEdit.EditTextBox editTextBox_three;
        private Nova.Control.CheakBoxEdit.EditTextBox editTextBox_two;
        private Nova.Control.CheakBoxEdit.EditTextBox editTextBox_eight;
        private Nova.Control.CheakBoxEdit.EditTextBox editTextBox_seven;
        private Nova.Control.CheakBoxEdit.EditTextBox editTextBox_six;
        private Nova.Control.CheakBoxEdit.EditTextBox editTextBox_five;
        private Nova.Control.CheakBoxEdit.EditTextBox editTextBox_four;
        private System.Windows.Forms.Label label_screenPower;
    }
}
