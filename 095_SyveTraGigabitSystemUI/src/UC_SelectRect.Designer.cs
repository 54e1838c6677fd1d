namespace SyveTra.GigabitSystem.UI
{
    partial class UC_SelectRect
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
            this.gb_AreaType = new System.Windows.Forms.GroupBox();
            this.cmb_CurrentSender = new Nova.Control.ComboBoxWithTooltip();
            this.num_AreaHeight = new System.Windows.Forms.NumericUpDown();
            this.num_AreaWidth = new System.Windows.Forms.NumericUpDown();
            this.lb_CurrentSender = new System.Windows.Forms.Label();
            this.num_StartY = new System.Windows.Forms.NumericUpDown();
            this.num_StartX = new System.Windows.Forms.NumericUpDown();
            this.lb_AreaHeight = new System.Windows.Forms.Label();
            this.lb_AreaWidth = new System.Windows.Forms.Label();
            this.lb_StartY = new System.Windows.Forms.Label();
            this.lb_StartX = new System.Windows.Forms.Label();
            this.gb_AreaType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_AreaHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AreaWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_StartY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_StartX)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_AreaType
            // 
            this.gb_AreaType.Controls.Add(this.cmb_CurrentSender);
            this.gb_AreaType.Controls.Add(this.num_AreaHeight);
            this.gb_AreaType.Controls.Add(this.num_AreaWidth);
            this.gb_AreaType.Controls.Add(this.lb_CurrentSender);
            this.gb_AreaType.Controls.Add(this.num_StartY);
            this.gb_AreaType.Controls.Add(this.num_StartX);
            this.gb_AreaType.Controls.Add(this.lb_AreaHeight);
            this.gb_AreaType.Controls.Add(this.lb_AreaWidth);
            this.gb_AreaType.Controls.Add(this.lb_StartY);
            this.gb_AreaType.Controls.Add(this.lb_StartX);
            this.gb_AreaType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_AreaType.Location = new System.Drawing.Point(0, 0);
            this.gb_AreaType.Name = "gb_AreaType";
            this.gb_AreaType.Size = new System.Drawing.Size(189, 170);
            this.gb_AreaType.TabIndex = 4;
            this.gb_AreaType.TabStop = false;
            this.gb_AreaType.Text = "截取";
            // 
            // cmb_CurrentSender
            // 
            this.cmb_CurrentSender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CurrentSender.FormattingEnabled = true;
            this.cmb_CurrentSender.Location = new System.Drawing.Point(94, 25);
            this.cmb_CurrentSender.Name = "cmb_CurrentSender";
            this.cmb_CurrentSender.Size = new System.Drawing.Size(92, 20);
            this.cmb_CurrentSender.TabIndex = 5;
            this.cmb_CurrentSender.SelectedIndexChanged += new System.EventHandler(this.cmb_CurrentSender_SelectedIndexChanged);
            // 
            // num_AreaHeight
            // 
            this.num_AreaHeight.Location = new System.Drawing.Point(94, 125);
            this.num_AreaHeight.Maximum = new decimal(new int[] {
            3840,
            0,
            0,
            0});
            this.num_AreaHeight.Name = "num_AreaHeight";
            this.num_AreaHeight.Size = new System.Drawing.Size(80, 21);
            this.num_AreaHeight.TabIndex = 1;
            this.num_AreaHeight.Value = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            this.num_AreaHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_Enter_KeyDown);
            this.num_AreaHeight.Leave += new System.EventHandler(this.num_Leave);
            this.num_AreaHeight.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // num_AreaWidth
            // 
            this.num_AreaWidth.Location = new System.Drawing.Point(94, 100);
            this.num_AreaWidth.Maximum = new decimal(new int[] {
            3840,
            0,
            0,
            0});
            this.num_AreaWidth.Name = "num_AreaWidth";
            this.num_AreaWidth.Size = new System.Drawing.Size(80, 21);
            this.num_AreaWidth.TabIndex = 1;
            this.num_AreaWidth.Value = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.num_AreaWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_Enter_KeyDown);
            this.num_AreaWidth.Leave += new System.EventHandler(this.num_Leave);
            this.num_AreaWidth.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // lb_CurrentSender
            // 
            this.lb_CurrentSender.AutoEllipsis = true;
            this.lb_CurrentSender.Location = new System.Drawing.Point(8, 25);
            this.lb_CurrentSender.Name = "lb_CurrentSender";
            this.lb_CurrentSender.Size = new System.Drawing.Size(80, 20);
            this.lb_CurrentSender.TabIndex = 4;
            this.lb_CurrentSender.Text = "当前设备:";
            // 
            // num_StartY
            // 
            this.num_StartY.Location = new System.Drawing.Point(94, 75);
            this.num_StartY.Maximum = new decimal(new int[] {
            3840,
            0,
            0,
            0});
            this.num_StartY.Name = "num_StartY";
            this.num_StartY.Size = new System.Drawing.Size(80, 21);
            this.num_StartY.TabIndex = 1;
            this.num_StartY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_Enter_KeyDown);
            this.num_StartY.Leave += new System.EventHandler(this.num_Leave);
            this.num_StartY.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // num_StartX
            // 
            this.num_StartX.Location = new System.Drawing.Point(94, 50);
            this.num_StartX.Maximum = new decimal(new int[] {
            3840,
            0,
            0,
            0});
            this.num_StartX.Name = "num_StartX";
            this.num_StartX.Size = new System.Drawing.Size(80, 21);
            this.num_StartX.TabIndex = 1;
            this.num_StartX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_Enter_KeyDown);
            this.num_StartX.Leave += new System.EventHandler(this.num_Leave);
            this.num_StartX.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // lb_AreaHeight
            // 
            this.lb_AreaHeight.AutoEllipsis = true;
            this.lb_AreaHeight.Location = new System.Drawing.Point(8, 125);
            this.lb_AreaHeight.Name = "lb_AreaHeight";
            this.lb_AreaHeight.Size = new System.Drawing.Size(80, 20);
            this.lb_AreaHeight.TabIndex = 0;
            this.lb_AreaHeight.Text = "区域高度:";
            // 
            // lb_AreaWidth
            // 
            this.lb_AreaWidth.AutoEllipsis = true;
            this.lb_AreaWidth.Location = new System.Drawing.Point(8, 100);
            this.lb_AreaWidth.Name = "lb_AreaWidth";
            this.lb_AreaWidth.Size = new System.Drawing.Size(80, 20);
            this.lb_AreaWidth.TabIndex = 0;
            this.lb_AreaWidth.Text = "区域宽度:";
            // 
            // lb_StartY
            // 
            this.lb_StartY.AutoEllipsis = true;
            this.lb_StartY.Location = new System.Drawing.Point(8, 75);
            this.lb_StartY.Name = "lb_StartY";
            this.lb_StartY.Size = new System.Drawing.Size(80, 20);
            this.lb_StartY.TabIndex = 0;
            this.lb_StartY.Text = "垂直起始:";
            // 
            // lb_StartX
            // 
            this.lb_StartX.AutoEllipsis = true;
            this.lb_StartX.Location = new System.Drawing.Point(8, 50);
            this.lb_StartX.Name = "lb_StartX";
            this.lb_StartX.Size = new System.Drawing.Size(80, 20);
            this.lb_StartX.TabIndex = 0;
            this.lb_StartX.Text = "水平起始:";
            // 
            // UC_SelectRect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gb_AreaType);
            this.Name = "UC_SelectRect";
            this.Size = new System.Drawing.Size(189, 170);
            this.gb_AreaType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_AreaHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AreaWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_StartY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_StartX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_AreaType;
        private Nova.Control.ComboBoxWithTooltip cmb_CurrentSender;
        private System.Windows.Forms.NumericUpDown num_AreaHeight;
        private System.Windows.Forms.NumericUpDown num_AreaWidth;
        private System.Windows.Forms.Label lb_CurrentSender;
        private System.Windows.Forms.NumericUpDown num_StartY;
        private System.Windows.Forms.NumericUpDown num_StartX;
        private System.Windows.Forms.Label lb_AreaHeight;
        private System.Windows.Forms.Label lb_AreaWidth;
        private System.Windows.Forms.Label lb_StartY;
        private System.Windows.Forms.Label lb_StartX;
    }
}
