namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_InputColorBase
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
            this.label_red = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            this.numericUpDown_red = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_green = new System.Windows.Forms.NumericUpDown();
            this.label_green = new System.Windows.Forms.Label();
            this.numericUpDown_blue = new System.Windows.Forms.NumericUpDown();
            this.label_blue = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blue)).BeginInit();
            this.SuspendLayout();
            // 
            // label_red
            // 
            this.label_red.AutoSize = true;
            this.label_red.Location = new System.Drawing.Point(73, 52);
            this.label_red.Name = "label_red";
            this.label_red.Size = new System.Drawing.Size(29, 12);
            this.label_red.TabIndex = 0;
            this.label_red.Text = "红：";
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(245, 207);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.TabIndex = 1;
            this.button_save.Text = "确定";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // numericUpDown_red
            // 
            this.numericUpDown_red.Location = new System.Drawing.Point(111, 48);
            this.numericUpDown_red.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_red.Name = "numericUpDown_red";
            this.numericUpDown_red.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_red.TabIndex = 2;
            // 
            // numericUpDown_green
            // 
            this.numericUpDown_green.Location = new System.Drawing.Point(111, 92);
            this.numericUpDown_green.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_green.Name = "numericUpDown_green";
            this.numericUpDown_green.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_green.TabIndex = 4;
            // 
            // label_green
            // 
            this.label_green.AutoSize = true;
            this.label_green.Location = new System.Drawing.Point(73, 96);
            this.label_green.Name = "label_green";
            this.label_green.Size = new System.Drawing.Size(29, 12);
            this.label_green.TabIndex = 3;
            this.label_green.Text = "绿：";
            // 
            // numericUpDown_blue
            // 
            this.numericUpDown_blue.Location = new System.Drawing.Point(111, 140);
            this.numericUpDown_blue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_blue.Name = "numericUpDown_blue";
            this.numericUpDown_blue.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_blue.TabIndex = 6;
            // 
            // label_blue
            // 
            this.label_blue.AutoSize = true;
            this.label_blue.Location = new System.Drawing.Point(73, 144);
            this.label_blue.Name = "label_blue";
            this.label_blue.Size = new System.Drawing.Size(29, 12);
            this.label_blue.TabIndex = 5;
            this.label_blue.Text = "蓝：";
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(326, 207);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 7;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // Frm_InputColorBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(423, 248);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.numericUpDown_blue);
            this.Controls.Add(this.label_blue);
            this.Controls.Add(this.numericUpDown_green);
            this.Controls.Add(this.label_green);
            this.Controls.Add(this.numericUpDown_red);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.label_red);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_InputColorBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置低灰基准色域";
            this.Load += new System.EventHandler(this.Frm_InputColorBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_red;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.NumericUpDown numericUpDown_red;
        private System.Windows.Forms.NumericUpDown numericUpDown_green;
        private System.Windows.Forms.Label label_green;
        private System.Windows.Forms.NumericUpDown numericUpDown_blue;
        private System.Windows.Forms.Label label_blue;
        private System.Windows.Forms.Button button_cancel;
    }
}
