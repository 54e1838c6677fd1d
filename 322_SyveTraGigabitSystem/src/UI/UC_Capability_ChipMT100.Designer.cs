namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipMT100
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_GrayDepth = new System.Windows.Forms.Label();
            this.label_T1 = new System.Windows.Forms.Label();
            this.label_T0 = new System.Windows.Forms.Label();
            this.label_T1H = new System.Windows.Forms.Label();
            this.label_T1L = new System.Windows.Forms.Label();
            this.label_T0H = new System.Windows.Forms.Label();
            this.label_T0L = new System.Windows.Forms.Label();
            this.numericUpDown_OneCodeCycle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_T0H = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ZeroCodeCycle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_T1H = new System.Windows.Forms.NumericUpDown();
            this.textBox_T1L = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textBox_T0L = new System.Windows.Forms.TextBox();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_OneCodeCycleValue = new System.Windows.Forms.Label();
            this.label_T1HValue = new System.Windows.Forms.Label();
            this.label_ZeroCodeCycleValue = new System.Windows.Forms.Label();
            this.label_T0HValue = new System.Windows.Forms.Label();
            this.label_T1LValue = new System.Windows.Forms.Label();
            this.label_T0LValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OneCodeCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T0H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZeroCodeCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T1H)).BeginInit();
            this.SuspendLayout();
            // 
            // label_GrayDepth
            // 
            this.label_GrayDepth.AutoEllipsis = true;
            this.label_GrayDepth.Location = new System.Drawing.Point(15, 106);
            this.label_GrayDepth.Name = "label_GrayDepth";
            this.label_GrayDepth.Size = new System.Drawing.Size(84, 20);
            this.label_GrayDepth.TabIndex = 139;
            this.label_GrayDepth.Text = "灰度级数:";
            this.label_GrayDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1
            // 
            this.label_T1.AutoEllipsis = true;
            this.label_T1.Location = new System.Drawing.Point(15, 13);
            this.label_T1.Name = "label_T1";
            this.label_T1.Size = new System.Drawing.Size(84, 20);
            this.label_T1.TabIndex = 374;
            this.label_T1.Text = "一码周期:";
            this.label_T1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0
            // 
            this.label_T0.AutoEllipsis = true;
            this.label_T0.Location = new System.Drawing.Point(298, 13);
            this.label_T0.Name = "label_T0";
            this.label_T0.Size = new System.Drawing.Size(84, 20);
            this.label_T0.TabIndex = 375;
            this.label_T0.Text = "零码周期:";
            this.label_T0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1H
            // 
            this.label_T1H.AutoEllipsis = true;
            this.label_T1H.Location = new System.Drawing.Point(15, 42);
            this.label_T1H.Name = "label_T1H";
            this.label_T1H.Size = new System.Drawing.Size(84, 20);
            this.label_T1H.TabIndex = 378;
            this.label_T1H.Text = "T1H:";
            this.label_T1H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1L
            // 
            this.label_T1L.AutoEllipsis = true;
            this.label_T1L.Location = new System.Drawing.Point(15, 74);
            this.label_T1L.Name = "label_T1L";
            this.label_T1L.Size = new System.Drawing.Size(84, 20);
            this.label_T1L.TabIndex = 379;
            this.label_T1L.Text = "T1L:";
            this.label_T1L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0H
            // 
            this.label_T0H.AutoEllipsis = true;
            this.label_T0H.Location = new System.Drawing.Point(298, 42);
            this.label_T0H.Name = "label_T0H";
            this.label_T0H.Size = new System.Drawing.Size(84, 20);
            this.label_T0H.TabIndex = 380;
            this.label_T0H.Text = "T0H:";
            this.label_T0H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0L
            // 
            this.label_T0L.AutoEllipsis = true;
            this.label_T0L.Location = new System.Drawing.Point(298, 74);
            this.label_T0L.Name = "label_T0L";
            this.label_T0L.Size = new System.Drawing.Size(84, 20);
            this.label_T0L.TabIndex = 381;
            this.label_T0L.Text = "T0L:";
            this.label_T0L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OneCodeCycle
            // 
            this.numericUpDown_OneCodeCycle.Location = new System.Drawing.Point(105, 12);
            this.numericUpDown_OneCodeCycle.Maximum = new decimal(new int[] { 318, 0, 0, 0 });
            this.numericUpDown_OneCodeCycle.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OneCodeCycle.Name = "numericUpDown_OneCodeCycle";
            this.numericUpDown_OneCodeCycle.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_OneCodeCycle.TabIndex = 385;
            this.numericUpDown_OneCodeCycle.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OneCodeCycle.ValueChanged += new System.EventHandler(this.numericUpDown_OneCodeCycle_ValueChanged);
            // 
            // numericUpDown_T0H
            // 
            this.numericUpDown_T0H.Location = new System.Drawing.Point(388, 44);
            this.numericUpDown_T0H.Maximum = new decimal(new int[] { 318, 0, 0, 0 });
            this.numericUpDown_T0H.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_T0H.Name = "numericUpDown_T0H";
            this.numericUpDown_T0H.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_T0H.TabIndex = 386;
            this.numericUpDown_T0H.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_T0H.ValueChanged += new System.EventHandler(this.numericUpDown_T0H_ValueChanged);
            // 
            // numericUpDown_ZeroCodeCycle
            // 
            this.numericUpDown_ZeroCodeCycle.Location = new System.Drawing.Point(388, 12);
            this.numericUpDown_ZeroCodeCycle.Maximum = new decimal(new int[] { 318, 0, 0, 0 });
            this.numericUpDown_ZeroCodeCycle.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ZeroCodeCycle.Name = "numericUpDown_ZeroCodeCycle";
            this.numericUpDown_ZeroCodeCycle.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_ZeroCodeCycle.TabIndex = 387;
            this.numericUpDown_ZeroCodeCycle.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ZeroCodeCycle.ValueChanged += new System.EventHandler(this.numericUpDown_ZeroCodeCycle_ValueChanged);
            // 
            // numericUpDown_T1H
            // 
            this.numericUpDown_T1H.Location = new System.Drawing.Point(105, 42);
            this.numericUpDown_T1H.Maximum = new decimal(new int[] { 318, 0, 0, 0 });
            this.numericUpDown_T1H.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_T1H.Name = "numericUpDown_T1H";
            this.numericUpDown_T1H.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_T1H.TabIndex = 388;
            this.numericUpDown_T1H.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_T1H.ValueChanged += new System.EventHandler(this.numericUpDown_T1H_ValueChanged);
            // 
            // textBox_T1L
            // 
            this.textBox_T1L.Enabled = false;
            this.textBox_T1L.Location = new System.Drawing.Point(105, 75);
            this.textBox_T1L.Name = "textBox_T1L";
            this.textBox_T1L.Size = new System.Drawing.Size(94, 21);
            this.textBox_T1L.TabIndex = 389;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // textBox_T0L
            // 
            this.textBox_T0L.Enabled = false;
            this.textBox_T0L.Location = new System.Drawing.Point(388, 75);
            this.textBox_T0L.Name = "textBox_T0L";
            this.textBox_T0L.Size = new System.Drawing.Size(94, 21);
            this.textBox_T0L.TabIndex = 391;
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(105, 106);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(94, 21);
            this.textBox_GrayDepth.TabIndex = 392;
            // 
            // label_OneCodeCycleValue
            // 
            this.label_OneCodeCycleValue.AutoSize = true;
            this.label_OneCodeCycleValue.Location = new System.Drawing.Point(205, 17);
            this.label_OneCodeCycleValue.Name = "label_OneCodeCycleValue";
            this.label_OneCodeCycleValue.Size = new System.Drawing.Size(53, 12);
            this.label_OneCodeCycleValue.TabIndex = 393;
            this.label_OneCodeCycleValue.Text = "* 8 = 24";
            // 
            // label_T1HValue
            // 
            this.label_T1HValue.AutoSize = true;
            this.label_T1HValue.Location = new System.Drawing.Point(205, 46);
            this.label_T1HValue.Name = "label_T1HValue";
            this.label_T1HValue.Size = new System.Drawing.Size(53, 12);
            this.label_T1HValue.TabIndex = 394;
            this.label_T1HValue.Text = "* 8 = 24";
            // 
            // label_ZeroCodeCycleValue
            // 
            this.label_ZeroCodeCycleValue.AutoSize = true;
            this.label_ZeroCodeCycleValue.Location = new System.Drawing.Point(488, 17);
            this.label_ZeroCodeCycleValue.Name = "label_ZeroCodeCycleValue";
            this.label_ZeroCodeCycleValue.Size = new System.Drawing.Size(53, 12);
            this.label_ZeroCodeCycleValue.TabIndex = 395;
            this.label_ZeroCodeCycleValue.Text = "* 8 = 24";
            // 
            // label_T0HValue
            // 
            this.label_T0HValue.AutoSize = true;
            this.label_T0HValue.Location = new System.Drawing.Point(488, 49);
            this.label_T0HValue.Name = "label_T0HValue";
            this.label_T0HValue.Size = new System.Drawing.Size(53, 12);
            this.label_T0HValue.TabIndex = 396;
            this.label_T0HValue.Text = "* 8 = 24";
            // 
            // label_T1LValue
            // 
            this.label_T1LValue.AutoSize = true;
            this.label_T1LValue.Location = new System.Drawing.Point(205, 78);
            this.label_T1LValue.Name = "label_T1LValue";
            this.label_T1LValue.Size = new System.Drawing.Size(53, 12);
            this.label_T1LValue.TabIndex = 397;
            this.label_T1LValue.Text = "* 8 = 24";
            // 
            // label_T0LValue
            // 
            this.label_T0LValue.AutoSize = true;
            this.label_T0LValue.Location = new System.Drawing.Point(488, 78);
            this.label_T0LValue.Name = "label_T0LValue";
            this.label_T0LValue.Size = new System.Drawing.Size(53, 12);
            this.label_T0LValue.TabIndex = 398;
            this.label_T0LValue.Text = "* 8 = 24";
            // 
            // UC_Capability_ChipMT100
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.label_T0LValue);
            this.Controls.Add(this.label_T1LValue);
            this.Controls.Add(this.label_T0HValue);
            this.Controls.Add(this.label_ZeroCodeCycleValue);
            this.Controls.Add(this.label_T1HValue);
            this.Controls.Add(this.label_OneCodeCycleValue);
            this.Controls.Add(this.textBox_GrayDepth);
            this.Controls.Add(this.textBox_T0L);
            this.Controls.Add(this.textBox_T1L);
            this.Controls.Add(this.numericUpDown_T1H);
            this.Controls.Add(this.numericUpDown_ZeroCodeCycle);
            this.Controls.Add(this.numericUpDown_T0H);
            this.Controls.Add(this.numericUpDown_OneCodeCycle);
            this.Controls.Add(this.label_T0L);
            this.Controls.Add(this.label_T0H);
            this.Controls.Add(this.label_T1L);
            this.Controls.Add(this.label_T1H);
            this.Controls.Add(this.label_T0);
            this.Controls.Add(this.label_T1);
            this.Controls.Add(this.label_GrayDepth);
            this.Name = "UC_Capability_ChipMT100";
            this.Size = new System.Drawing.Size(579, 137);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip3001_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OneCodeCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T0H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZeroCodeCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T1H)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_GrayDepth;
        private System.Windows.Forms.Label label_T1;
        private System.Windows.Forms.Label label_T0;
        private System.Windows.Forms.Label label_T1H;
        private System.Windows.Forms.Label label_T1L;
        private System.Windows.Forms.Label label_T0H;
        private System.Windows.Forms.Label label_T0L;
        private System.Windows.Forms.NumericUpDown numericUpDown_OneCodeCycle;
        private System.Windows.Forms.NumericUpDown numericUpDown_T0H;
        private System.Windows.Forms.NumericUpDown numericUpDown_ZeroCodeCycle;
        private System.Windows.Forms.NumericUpDown numericUpDown_T1H;
        private System.Windows.Forms.TextBox textBox_T1L;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TextBox textBox_T0L;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        private System.Windows.Forms.Label label_OneCodeCycleValue;
        private System.Windows.Forms.Label label_T1HValue;
        private System.Windows.Forms.Label label_ZeroCodeCycleValue;
        private System.Windows.Forms.Label label_T0HValue;
        private System.Windows.Forms.Label label_T1LValue;
        private System.Windows.Forms.Label label_T0LValue;
    }
}
