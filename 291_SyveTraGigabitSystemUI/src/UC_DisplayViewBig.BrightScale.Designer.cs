namespace SyveTra.GigabitSystem.UI 
{    
    partial class UC_DisplayViewBig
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_brightScale = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.hScrollBar_brightScale = new System.Windows.Forms.HScrollBar();
            this.label_brightness = new System.Windows.Forms.Label();
            this.radioButton_White = new System.Windows.Forms.RadioButton();
            this.radioButton_Fuchsia = new System.Windows.Forms.RadioButton();
            this.radioButton_Yellow = new System.Windows.Forms.RadioButton();
            this.radioButton_Cyan = new System.Windows.Forms.RadioButton();
            this.radioButton_Blue = new System.Windows.Forms.RadioButton();
            this.radioButton_Lime = new System.Windows.Forms.RadioButton();
            this.radioButton_Red = new System.Windows.Forms.RadioButton();
            this.checkBox_AutoChange = new System.Windows.Forms.CheckBox();
            this.numericUpDown_TimerInteval = new System.Windows.Forms.NumericUpDown();
            this.label_TimerAfterName = new System.Windows.Forms.Label();
            this.label_TimerBeforeName = new System.Windows.Forms.Label();
            this.timer_AutoChangeColor = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimerInteval)).BeginInit();
            this.SuspendLayout();
            // 
            // label_brightScale
            // 
            this.label_brightScale.AutoSize = true;
            this.label_brightScale.Location = new System.Drawing.Point(537, 107);
            this.label_brightScale.Name = "label_brightScale";
            this.label_brightScale.Size = new System.Drawing.Size(17, 12);
            this.label_brightScale.TabIndex = 44;
            this.label_brightScale.Text = "50";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(555, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "%";
            // 
            // hScrollBar_brightScale
            // 
            this.hScrollBar_brightScale.LargeChange = 1;
            this.hScrollBar_brightScale.Location = new System.Drawing.Point(86, 103);
            this.hScrollBar_brightScale.Name = "hScrollBar_brightScale";
            this.hScrollBar_brightScale.Size = new System.Drawing.Size(448, 20);
            this.hScrollBar_brightScale.TabIndex = 41;
            this.hScrollBar_brightScale.TabStop = true;
            this.hScrollBar_brightScale.Value = 50;
            this.hScrollBar_brightScale.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_brightScale_Scroll);
            // 
            // label_brightness
            // 
            this.label_brightness.AutoEllipsis = true;
            this.label_brightness.Location = new System.Drawing.Point(22, 106);
            this.label_brightness.Name = "label_brightness";
            this.label_brightness.Size = new System.Drawing.Size(61, 20);
            this.label_brightness.TabIndex = 42;
            this.label_brightness.Text = "亮度：";
            // 
            // radioButton_White
            // 
            this.radioButton_White.AutoEllipsis = true;
            this.radioButton_White.BackColor = System.Drawing.Color.White;
            this.radioButton_White.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_White.Location = new System.Drawing.Point(492, 57);
            this.radioButton_White.Name = "radioButton_White";
            this.radioButton_White.Size = new System.Drawing.Size(40, 20);
            this.radioButton_White.TabIndex = 34;
            this.radioButton_White.TabStop = true;
            this.radioButton_White.Tag = "6";
            this.radioButton_White.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_White.UseVisualStyleBackColor = false;
            this.radioButton_White.CheckedChanged += new System.EventHandler(this.radioButton_White_CheckedChanged);
            this.radioButton_White.Click += new System.EventHandler(this.radioButton_White_Click);
            // 
            // radioButton_Fuchsia
            // 
            this.radioButton_Fuchsia.AutoEllipsis = true;
            this.radioButton_Fuchsia.BackColor = System.Drawing.Color.Fuchsia;
            this.radioButton_Fuchsia.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Fuchsia.Location = new System.Drawing.Point(414, 57);
            this.radioButton_Fuchsia.Name = "radioButton_Fuchsia";
            this.radioButton_Fuchsia.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Fuchsia.TabIndex = 35;
            this.radioButton_Fuchsia.TabStop = true;
            this.radioButton_Fuchsia.Tag = "5";
            this.radioButton_Fuchsia.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Fuchsia.UseVisualStyleBackColor = false;
            this.radioButton_Fuchsia.Click += new System.EventHandler(this.radioButton_White_Click);
            // 
            // radioButton_Yellow
            // 
            this.radioButton_Yellow.AutoEllipsis = true;
            this.radioButton_Yellow.BackColor = System.Drawing.Color.Yellow;
            this.radioButton_Yellow.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Yellow.Location = new System.Drawing.Point(336, 57);
            this.radioButton_Yellow.Name = "radioButton_Yellow";
            this.radioButton_Yellow.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Yellow.TabIndex = 36;
            this.radioButton_Yellow.TabStop = true;
            this.radioButton_Yellow.Tag = "4";
            this.radioButton_Yellow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Yellow.UseVisualStyleBackColor = false;
            this.radioButton_Yellow.Click += new System.EventHandler(this.radioButton_White_Click);
            // 
            // radioButton_Cyan
            // 
            this.radioButton_Cyan.AutoEllipsis = true;
            this.radioButton_Cyan.BackColor = System.Drawing.Color.Cyan;
            this.radioButton_Cyan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Cyan.Location = new System.Drawing.Point(258, 57);
            this.radioButton_Cyan.Name = "radioButton_Cyan";
            this.radioButton_Cyan.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Cyan.TabIndex = 37;
            this.radioButton_Cyan.TabStop = true;
            this.radioButton_Cyan.Tag = "3";
            this.radioButton_Cyan.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Cyan.UseVisualStyleBackColor = false;
            this.radioButton_Cyan.Click += new System.EventHandler(this.radioButton_White_Click);
            // 
            // radioButton_Blue
            // 
            this.radioButton_Blue.AutoEllipsis = true;
            this.radioButton_Blue.BackColor = System.Drawing.Color.Blue;
            this.radioButton_Blue.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Blue.Location = new System.Drawing.Point(180, 57);
            this.radioButton_Blue.Name = "radioButton_Blue";
            this.radioButton_Blue.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Blue.TabIndex = 38;
            this.radioButton_Blue.TabStop = true;
            this.radioButton_Blue.Tag = "2";
            this.radioButton_Blue.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Blue.UseVisualStyleBackColor = false;
            this.radioButton_Blue.Click += new System.EventHandler(this.radioButton_White_Click);
            // 
            // radioButton_Lime
            // 
            this.radioButton_Lime.AutoEllipsis = true;
            this.radioButton_Lime.BackColor = System.Drawing.Color.Lime;
            this.radioButton_Lime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Lime.Location = new System.Drawing.Point(102, 57);
            this.radioButton_Lime.Name = "radioButton_Lime";
            this.radioButton_Lime.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Lime.TabIndex = 39;
            this.radioButton_Lime.TabStop = true;
            this.radioButton_Lime.Tag = "1";
            this.radioButton_Lime.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Lime.UseVisualStyleBackColor = false;
            this.radioButton_Lime.Click += new System.EventHandler(this.radioButton_White_Click);
            // 
            // radioButton_Red
            // 
            this.radioButton_Red.AutoEllipsis = true;
            this.radioButton_Red.BackColor = System.Drawing.Color.Red;
            this.radioButton_Red.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_Red.Location = new System.Drawing.Point(24, 57);
            this.radioButton_Red.Name = "radioButton_Red";
            this.radioButton_Red.Size = new System.Drawing.Size(40, 20);
            this.radioButton_Red.TabIndex = 40;
            this.radioButton_Red.TabStop = true;
            this.radioButton_Red.Tag = "0";
            this.radioButton_Red.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton_Red.UseVisualStyleBackColor = false;
            this.radioButton_Red.Click += new System.EventHandler(this.radioButton_White_Click);
            // 
            // checkBox_AutoChange
            // 
            this.checkBox_AutoChange.AutoEllipsis = true;
            this.checkBox_AutoChange.Checked = true;
            this.checkBox_AutoChange.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoChange.Location = new System.Drawing.Point(24, 9);
            this.checkBox_AutoChange.Name = "checkBox_AutoChange";
            this.checkBox_AutoChange.Size = new System.Drawing.Size(148, 33);
            this.checkBox_AutoChange.TabIndex = 33;
            this.checkBox_AutoChange.Text = "自动切换";
            this.checkBox_AutoChange.UseVisualStyleBackColor = true;
            this.checkBox_AutoChange.CheckedChanged += new System.EventHandler(this.checkBox_AutoChange_CheckedChanged);
            // 
            // numericUpDown_TimerInteval
            // 
            this.numericUpDown_TimerInteval.Location = new System.Drawing.Point(261, 15);
            this.numericUpDown_TimerInteval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_TimerInteval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TimerInteval.Name = "numericUpDown_TimerInteval";
            this.numericUpDown_TimerInteval.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown_TimerInteval.TabIndex = 32;
            this.numericUpDown_TimerInteval.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_TimerInteval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_TimerInteval_KeyUp);
            // 
            // label_TimerAfterName
            // 
            this.label_TimerAfterName.AutoEllipsis = true;
            this.label_TimerAfterName.Location = new System.Drawing.Point(313, 17);
            this.label_TimerAfterName.Name = "label_TimerAfterName";
            this.label_TimerAfterName.Size = new System.Drawing.Size(163, 20);
            this.label_TimerAfterName.TabIndex = 30;
            this.label_TimerAfterName.Text = "秒切换(1-60秒)";
            // 
            // label_TimerBeforeName
            // 
            this.label_TimerBeforeName.AutoEllipsis = true;
            this.label_TimerBeforeName.Location = new System.Drawing.Point(199, 17);
            this.label_TimerBeforeName.Name = "label_TimerBeforeName";
            this.label_TimerBeforeName.Size = new System.Drawing.Size(56, 20);
            this.label_TimerBeforeName.TabIndex = 31;
            this.label_TimerBeforeName.Text = "间隔";
            // 
            // timer_AutoChangeColor
            // 
            this.timer_AutoChangeColor.Interval = 3000;
            this.timer_AutoChangeColor.Tick += new System.EventHandler(this.timer_AutoChangeColor_Tick);
            // 
            // UC_DisplayViewBig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label_brightScale);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.hScrollBar_brightScale);
            this.Controls.Add(this.label_brightness);
            this.Controls.Add(this.radioButton_White);
            this.Controls.Add(this.radioButton_Fuchsia);
            this.Controls.Add(this.radioButton_Yellow);
            this.Controls.Add(this.radioButton_Cyan);
            this.Controls.Add(this.radioButton_Blue);
            this.Controls.Add(this.radioButton_Lime);
            this.Controls.Add(this.radioButton_Red);
            this.Controls.Add(this.checkBox_AutoChange);
            this.Controls.Add(this.numericUpDown_TimerInteval);
            this.Controls.Add(this.label_TimerAfterName);
            this.Controls.Add(this.label_TimerBeforeName);
            this.Name = "UC_DisplayViewBig";
            this.Size = new System.Drawing.Size(600, 133);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimerInteval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label_brightScale;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.HScrollBar hScrollBar_brightScale;
        private System.Windows.Forms.Label label_brightness;
        private System.Windows.Forms.RadioButton radioButton_White;
        private System.Windows.Forms.RadioButton radioButton_Fuchsia;
        private System.Windows.Forms.RadioButton radioButton_Yellow;
        private System.Windows.Forms.RadioButton radioButton_Cyan;
        private System.Windows.Forms.RadioButton radioButton_Blue;
        private System.Windows.Forms.RadioButton radioButton_Lime;
        private System.Windows.Forms.RadioButton radioButton_Red;
        private System.Windows.Forms.CheckBox checkBox_AutoChange;
        private System.Windows.Forms.NumericUpDown numericUpDown_TimerInteval;
        private System.Windows.Forms.Label label_TimerAfterName;
        private System.Windows.Forms.Label label_TimerBeforeName;
        private System.Windows.Forms.Timer timer_AutoChangeColor;
    }
}
