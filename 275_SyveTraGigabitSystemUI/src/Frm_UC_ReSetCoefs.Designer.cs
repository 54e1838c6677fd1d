namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_UC_ReSetCoefs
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
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.crystalButton_Save = new Nova.Control.CrystalButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numberTextBox8 = new Nova.Control.NumberTextBox();
            this.numberTextBox5 = new Nova.Control.NumberTextBox();
            this.numberTextBox2 = new Nova.Control.NumberTextBox();
            this.numberTextBox7 = new Nova.Control.NumberTextBox();
            this.numberTextBox4 = new Nova.Control.NumberTextBox();
            this.numberTextBox1 = new Nova.Control.NumberTextBox();
            this.numberTextBox6 = new Nova.Control.NumberTextBox();
            this.numberTextBox3 = new Nova.Control.NumberTextBox();
            this.numberTextBox_scannerCols = new Nova.Control.NumberTextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = ((int)(5u));
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(156, 167);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_cancel.TabIndex = 10;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = ((byte)(50));
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // crystalButton_Save
            // 
            this.crystalButton_Save.AutoEllipsis = true;
            this.crystalButton_Save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Save.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Save.ButtonCornorRadius = ((int)(5u));
            this.crystalButton_Save.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Save.IsButtonFoucs = false;
            this.crystalButton_Save.Location = new System.Drawing.Point(28, 167);
            this.crystalButton_Save.Name = "crystalButton_Save";
            this.crystalButton_Save.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_Save.TabIndex = 9;
            this.crystalButton_Save.Text = "确定";
            this.crystalButton_Save.Transparency = ((byte)(50));
            this.crystalButton_Save.UseVisualStyleBackColor = false;
            this.crystalButton_Save.Click += new System.EventHandler(this.crystalButton_Save_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numberTextBox8);
            this.groupBox1.Controls.Add(this.numberTextBox5);
            this.groupBox1.Controls.Add(this.numberTextBox2);
            this.groupBox1.Controls.Add(this.numberTextBox7);
            this.groupBox1.Controls.Add(this.numberTextBox4);
            this.groupBox1.Controls.Add(this.numberTextBox1);
            this.groupBox1.Controls.Add(this.numberTextBox6);
            this.groupBox1.Controls.Add(this.numberTextBox3);
            this.groupBox1.Controls.Add(this.numberTextBox_scannerCols);
            this.groupBox1.Location = new System.Drawing.Point(28, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(215, 149);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // numberTextBox8
            // 
            this.numberTextBox8.IsTrimZeroBefore = true;
            this.numberTextBox8.Location = new System.Drawing.Point(151, 102);
            this.numberTextBox8.MaxLength = 4;
            this.numberTextBox8.Name = "numberTextBox8";
            this.numberTextBox8.Size = new System.Drawing.Size(46, 21);
            this.numberTextBox8.TabIndex = 8;
            this.numberTextBox8.Text = "2047";
            this.numberTextBox8.TextChanged += new System.EventHandler(this.numberTextBox8_TextChanged);
            this.numberTextBox8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_KeyUp);
            // 
            // numberTextBox5
            // 
            this.numberTextBox5.IsTrimZeroBefore = true;
            this.numberTextBox5.Location = new System.Drawing.Point(151, 61);
            this.numberTextBox5.MaxLength = 4;
            this.numberTextBox5.Name = "numberTextBox5";
            this.numberTextBox5.Size = new System.Drawing.Size(46, 21);
            this.numberTextBox5.TabIndex = 5;
            this.numberTextBox5.Text = "0";
            this.numberTextBox5.TextChanged += new System.EventHandler(this.numberTextBox8_TextChanged);
            this.numberTextBox5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_KeyUp);
            // 
            // numberTextBox2
            // 
            this.numberTextBox2.IsTrimZeroBefore = true;
            this.numberTextBox2.Location = new System.Drawing.Point(151, 20);
            this.numberTextBox2.MaxLength = 4;
            this.numberTextBox2.Name = "numberTextBox2";
            this.numberTextBox2.Size = new System.Drawing.Size(46, 21);
            this.numberTextBox2.TabIndex = 2;
            this.numberTextBox2.Text = "0";
            this.numberTextBox2.TextChanged += new System.EventHandler(this.numberTextBox8_TextChanged);
            this.numberTextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_KeyUp);
            // 
            // numberTextBox7
            // 
            this.numberTextBox7.IsTrimZeroBefore = true;
            this.numberTextBox7.Location = new System.Drawing.Point(83, 102);
            this.numberTextBox7.MaxLength = 4;
            this.numberTextBox7.Name = "numberTextBox7";
            this.numberTextBox7.Size = new System.Drawing.Size(46, 21);
            this.numberTextBox7.TabIndex = 7;
            this.numberTextBox7.Text = "0";
            this.numberTextBox7.TextChanged += new System.EventHandler(this.numberTextBox8_TextChanged);
            this.numberTextBox7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_KeyUp);
            // 
            // numberTextBox4
            // 
            this.numberTextBox4.IsTrimZeroBefore = true;
            this.numberTextBox4.Location = new System.Drawing.Point(83, 61);
            this.numberTextBox4.MaxLength = 4;
            this.numberTextBox4.Name = "numberTextBox4";
            this.numberTextBox4.Size = new System.Drawing.Size(46, 21);
            this.numberTextBox4.TabIndex = 4;
            this.numberTextBox4.Text = "2047";
            this.numberTextBox4.TextChanged += new System.EventHandler(this.numberTextBox8_TextChanged);
            this.numberTextBox4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_KeyUp);
            // 
            // numberTextBox1
            // 
            this.numberTextBox1.IsTrimZeroBefore = true;
            this.numberTextBox1.Location = new System.Drawing.Point(83, 20);
            this.numberTextBox1.MaxLength = 4;
            this.numberTextBox1.Name = "numberTextBox1";
            this.numberTextBox1.Size = new System.Drawing.Size(46, 21);
            this.numberTextBox1.TabIndex = 1;
            this.numberTextBox1.Text = "0";
            this.numberTextBox1.TextChanged += new System.EventHandler(this.numberTextBox8_TextChanged);
            this.numberTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_KeyUp);
            // 
            // numberTextBox6
            // 
            this.numberTextBox6.IsTrimZeroBefore = true;
            this.numberTextBox6.Location = new System.Drawing.Point(15, 102);
            this.numberTextBox6.MaxLength = 4;
            this.numberTextBox6.Name = "numberTextBox6";
            this.numberTextBox6.Size = new System.Drawing.Size(46, 21);
            this.numberTextBox6.TabIndex = 6;
            this.numberTextBox6.Text = "0";
            this.numberTextBox6.TextChanged += new System.EventHandler(this.numberTextBox8_TextChanged);
            this.numberTextBox6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_KeyUp);
            // 
            // numberTextBox3
            // 
            this.numberTextBox3.IsTrimZeroBefore = true;
            this.numberTextBox3.Location = new System.Drawing.Point(15, 61);
            this.numberTextBox3.MaxLength = 4;
            this.numberTextBox3.Name = "numberTextBox3";
            this.numberTextBox3.Size = new System.Drawing.Size(46, 21);
            this.numberTextBox3.TabIndex = 3;
            this.numberTextBox3.Text = "0";
            this.numberTextBox3.TextChanged += new System.EventHandler(this.numberTextBox8_TextChanged);
            this.numberTextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_KeyUp);
            // 
            // numberTextBox_scannerCols
            // 
            this.numberTextBox_scannerCols.IsTrimZeroBefore = true;
            this.numberTextBox_scannerCols.Location = new System.Drawing.Point(15, 20);
            this.numberTextBox_scannerCols.MaxLength = 4;
            this.numberTextBox_scannerCols.Name = "numberTextBox_scannerCols";
            this.numberTextBox_scannerCols.Size = new System.Drawing.Size(46, 21);
            this.numberTextBox_scannerCols.TabIndex = 0;
            this.numberTextBox_scannerCols.Text = "2047";
            this.numberTextBox_scannerCols.TextChanged += new System.EventHandler(this.numberTextBox8_TextChanged);
            this.numberTextBox_scannerCols.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_KeyUp);
            // 
            // Frm_UC_ReSetCoefs
            // 
            this.AcceptButton = this.crystalButton_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.crystalButton_cancel;
            this.ClientSize = new System.Drawing.Size(268, 207);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_UC_ReSetCoefs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置系数";
            this.Load += new System.EventHandler(this.Frm_UC_ReSetCoefs_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_cancel;
        private Nova.Control.CrystalButton crystalButton_Save;
        private System.Windows.Forms.GroupBox groupBox1;
        private Nova.Control.NumberTextBox numberTextBox2;
        private Nova.Control.NumberTextBox numberTextBox1;
        private Nova.Control.NumberTextBox numberTextBox_scannerCols;
        private Nova.Control.NumberTextBox numberTextBox8;
        private Nova.Control.NumberTextBox numberTextBox5;
        private Nova.Control.NumberTextBox numberTextBox7;
        private Nova.Control.NumberTextBox numberTextBox4;
        private Nova.Control.NumberTextBox numberTextBox6;
        private Nova.Control.NumberTextBox numberTextBox3;
    }
}
