namespace SyveTra.GigabitSystem.UI
{
    partial class UC_FiveIntervalLine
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label_ValueOfBrightness1 = new System.Windows.Forms.Label();
            this.label_ValueOfBrightness2 = new System.Windows.Forms.Label();
            this.label_ValueOfBrightness3 = new System.Windows.Forms.Label();
            this.label_ValueOfBrightness4 = new System.Windows.Forms.Label();
            this.label_ValueOfBrightness5 = new System.Windows.Forms.Label();
            this.label_TimePoint1 = new System.Windows.Forms.Label();
            this.label_TimePoint2 = new System.Windows.Forms.Label();
            this.label_TimePoint3 = new System.Windows.Forms.Label();
            this.label_TimePoint4 = new System.Windows.Forms.Label();
            this.label_TimePoint5 = new System.Windows.Forms.Label();
            this.label_TimePoint6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_ValueOfBrightness1
            // 
            this.label_ValueOfBrightness1.AutoSize = true;
            this.label_ValueOfBrightness1.Location = new System.Drawing.Point(40, 8);
            this.label_ValueOfBrightness1.Name = "label_ValueOfBrightness1";
            this.label_ValueOfBrightness1.Size = new System.Drawing.Size(0, 12);
            this.label_ValueOfBrightness1.TabIndex = 18;
            // 
            // label_ValueOfBrightness2
            // 
            this.label_ValueOfBrightness2.AutoSize = true;
            this.label_ValueOfBrightness2.Location = new System.Drawing.Point(112, 8);
            this.label_ValueOfBrightness2.Name = "label_ValueOfBrightness2";
            this.label_ValueOfBrightness2.Size = new System.Drawing.Size(0, 12);
            this.label_ValueOfBrightness2.TabIndex = 19;
            // 
            // label_ValueOfBrightness3
            // 
            this.label_ValueOfBrightness3.AutoSize = true;
            this.label_ValueOfBrightness3.Location = new System.Drawing.Point(184, 8);
            this.label_ValueOfBrightness3.Name = "label_ValueOfBrightness3";
            this.label_ValueOfBrightness3.Size = new System.Drawing.Size(0, 12);
            this.label_ValueOfBrightness3.TabIndex = 20;
            // 
            // label_ValueOfBrightness4
            // 
            this.label_ValueOfBrightness4.AutoSize = true;
            this.label_ValueOfBrightness4.Location = new System.Drawing.Point(256, 8);
            this.label_ValueOfBrightness4.Name = "label_ValueOfBrightness4";
            this.label_ValueOfBrightness4.Size = new System.Drawing.Size(0, 12);
            this.label_ValueOfBrightness4.TabIndex = 21;
            // 
            // label_ValueOfBrightness5
            // 
            this.label_ValueOfBrightness5.AutoSize = true;
            this.label_ValueOfBrightness5.Location = new System.Drawing.Point(328, 8);
            this.label_ValueOfBrightness5.Name = "label_ValueOfBrightness5";
            this.label_ValueOfBrightness5.Size = new System.Drawing.Size(0, 12);
            this.label_ValueOfBrightness5.TabIndex = 22;
            // 
            // label_TimePoint1
            // 
            this.label_TimePoint1.AutoSize = true;
            this.label_TimePoint1.Location = new System.Drawing.Point(3, 27);
            this.label_TimePoint1.Name = "label_TimePoint1";
            this.label_TimePoint1.Size = new System.Drawing.Size(0, 12);
            this.label_TimePoint1.TabIndex = 23;
            // 
            // label_TimePoint2
            // 
            this.label_TimePoint2.AutoSize = true;
            this.label_TimePoint2.Location = new System.Drawing.Point(74, 27);
            this.label_TimePoint2.Name = "label_TimePoint2";
            this.label_TimePoint2.Size = new System.Drawing.Size(0, 12);
            this.label_TimePoint2.TabIndex = 24;
            // 
            // label_TimePoint3
            // 
            this.label_TimePoint3.AutoSize = true;
            this.label_TimePoint3.Location = new System.Drawing.Point(145, 27);
            this.label_TimePoint3.Name = "label_TimePoint3";
            this.label_TimePoint3.Size = new System.Drawing.Size(0, 12);
            this.label_TimePoint3.TabIndex = 25;
            // 
            // label_TimePoint4
            // 
            this.label_TimePoint4.AutoSize = true;
            this.label_TimePoint4.Location = new System.Drawing.Point(216, 27);
            this.label_TimePoint4.Name = "label_TimePoint4";
            this.label_TimePoint4.Size = new System.Drawing.Size(0, 12);
            this.label_TimePoint4.TabIndex = 26;
            // 
            // label_TimePoint5
            // 
            this.label_TimePoint5.AutoSize = true;
            this.label_TimePoint5.Location = new System.Drawing.Point(287, 27);
            this.label_TimePoint5.Name = "label_TimePoint5";
            this.label_TimePoint5.Size = new System.Drawing.Size(0, 12);
            this.label_TimePoint5.TabIndex = 27;
            // 
            // label_TimePoint6
            // 
            this.label_TimePoint6.AutoSize = true;
            this.label_TimePoint6.Location = new System.Drawing.Point(358, 27);
            this.label_TimePoint6.Name = "label_TimePoint6";
            this.label_TimePoint6.Size = new System.Drawing.Size(0, 12);
            this.label_TimePoint6.TabIndex = 28;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(7, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(390, 29);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // UC_FiveIntervalLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_TimePoint6);
            this.Controls.Add(this.label_TimePoint5);
            this.Controls.Add(this.label_TimePoint4);
            this.Controls.Add(this.label_TimePoint3);
            this.Controls.Add(this.label_TimePoint2);
            this.Controls.Add(this.label_TimePoint1);
            this.Controls.Add(this.label_ValueOfBrightness1);
            this.Controls.Add(this.label_ValueOfBrightness2);
            this.Controls.Add(this.label_ValueOfBrightness3);
            this.Controls.Add(this.label_ValueOfBrightness4);
            this.Controls.Add(this.label_ValueOfBrightness5);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UC_FiveIntervalLine";
            this.Size = new System.Drawing.Size(400, 50);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_ValueOfBrightness1;
        private System.Windows.Forms.Label label_ValueOfBrightness2;
        private System.Windows.Forms.Label label_ValueOfBrightness3;
        private System.Windows.Forms.Label label_ValueOfBrightness4;
        private System.Windows.Forms.Label label_ValueOfBrightness5;
        private System.Windows.Forms.Label label_TimePoint1;
        private System.Windows.Forms.Label label_TimePoint2;
        private System.Windows.Forms.Label label_TimePoint3;
        private System.Windows.Forms.Label label_TimePoint4;
        private System.Windows.Forms.Label label_TimePoint5;
        private System.Windows.Forms.Label label_TimePoint6;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
