namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ComplexLeftBatch
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.GroupBox gbScanSize;
        internal System.Windows.Forms.Label lblCols;
        internal System.Windows.Forms.NumericUpDown nudCols;
        internal System.Windows.Forms.Label lblRows;
        internal System.Windows.Forms.NumericUpDown nudRows;
        internal System.Windows.Forms.Label lblLeftW;
        internal System.Windows.Forms.NumericUpDown nudCabWidth;
        internal Nova.Control.CrystalButton btnApplyWidth;
        internal System.Windows.Forms.Label lblLeftH;
        internal System.Windows.Forms.NumericUpDown nudCabHeight;
        internal Nova.Control.CrystalButton btnApplyHeight;
        internal Nova.Control.CrystalButton btnFullReset;
        internal System.Windows.Forms.GroupBox gbSender;
        internal System.Windows.Forms.Panel panelSenderScroll;
        internal System.Windows.Forms.Panel panelSenderContainer;
        internal System.Windows.Forms.GroupBox gbDvi;
        internal System.Windows.Forms.Panel panelDviContainer;
        internal System.Windows.Forms.GroupBox gbPort;
        internal System.Windows.Forms.Panel panelPortScroll;
        internal System.Windows.Forms.Panel panelPortContainer;
        internal System.Windows.Forms.GroupBox gbWire;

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
            this.gbScanSize = new System.Windows.Forms.GroupBox();
            this.lblCols = new System.Windows.Forms.Label();
            this.nudCols = new System.Windows.Forms.NumericUpDown();
            this.lblRows = new System.Windows.Forms.Label();
            this.nudRows = new System.Windows.Forms.NumericUpDown();
            this.lblLeftW = new System.Windows.Forms.Label();
            this.nudCabWidth = new System.Windows.Forms.NumericUpDown();
            this.btnApplyWidth = new Nova.Control.CrystalButton();
            this.lblLeftH = new System.Windows.Forms.Label();
            this.nudCabHeight = new System.Windows.Forms.NumericUpDown();
            this.btnApplyHeight = new Nova.Control.CrystalButton();
            this.btnFullReset = new Nova.Control.CrystalButton();
            this.gbSender = new System.Windows.Forms.GroupBox();
            this.panelSenderScroll = new System.Windows.Forms.Panel();
            this.panelSenderContainer = new System.Windows.Forms.Panel();
            this.gbDvi = new System.Windows.Forms.GroupBox();
            this.panelDviContainer = new System.Windows.Forms.Panel();
            this.gbPort = new System.Windows.Forms.GroupBox();
            this.panelPortScroll = new System.Windows.Forms.Panel();
            this.panelPortContainer = new System.Windows.Forms.Panel();
            this.gbWire = new System.Windows.Forms.GroupBox();
            this.gbScanSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabHeight)).BeginInit();
            this.gbSender.SuspendLayout();
            this.panelSenderScroll.SuspendLayout();
            this.gbDvi.SuspendLayout();
            this.gbPort.SuspendLayout();
            this.panelPortScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbScanSize
            // 
            this.gbScanSize.Controls.Add(this.lblCols);
            this.gbScanSize.Controls.Add(this.nudCols);
            this.gbScanSize.Controls.Add(this.lblRows);
            this.gbScanSize.Controls.Add(this.nudRows);
            this.gbScanSize.Controls.Add(this.lblLeftW);
            this.gbScanSize.Controls.Add(this.nudCabWidth);
            this.gbScanSize.Controls.Add(this.btnApplyWidth);
            this.gbScanSize.Controls.Add(this.lblLeftH);
            this.gbScanSize.Controls.Add(this.nudCabHeight);
            this.gbScanSize.Controls.Add(this.btnApplyHeight);
            this.gbScanSize.Controls.Add(this.btnFullReset);
            this.gbScanSize.Location = new System.Drawing.Point(2, 0);
            this.gbScanSize.Name = "gbScanSize";
            this.gbScanSize.Padding = new System.Windows.Forms.Padding(4);
            this.gbScanSize.Size = new System.Drawing.Size(176, 128);
            this.gbScanSize.TabIndex = 0;
            this.gbScanSize.TabStop = false;
            this.gbScanSize.Text = "接收卡设置";
            // 
            // lblCols
            // 
            this.lblCols.Location = new System.Drawing.Point(6, 20);
            this.lblCols.Name = "lblCols";
            this.lblCols.Size = new System.Drawing.Size(20, 20);
            this.lblCols.TabIndex = 10;
            this.lblCols.Text = "列";
            this.lblCols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudCols
            // 
            this.nudCols.Location = new System.Drawing.Point(28, 18);
            this.nudCols.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCols.Name = "nudCols";
            this.nudCols.Size = new System.Drawing.Size(56, 21);
            this.nudCols.TabIndex = 5;
            this.nudCols.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(92, 20);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(20, 20);
            this.lblRows.TabIndex = 11;
            this.lblRows.Text = "行";
            this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudRows
            // 
            this.nudRows.Location = new System.Drawing.Point(114, 18);
            this.nudRows.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRows.Name = "nudRows";
            this.nudRows.Size = new System.Drawing.Size(52, 21);
            this.nudRows.TabIndex = 6;
            this.nudRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblLeftW
            // 
            this.lblLeftW.Location = new System.Drawing.Point(6, 46);
            this.lblLeftW.Name = "lblLeftW";
            this.lblLeftW.Size = new System.Drawing.Size(36, 20);
            this.lblLeftW.TabIndex = 12;
            this.lblLeftW.Text = "宽度";
            this.lblLeftW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudCabWidth
            // 
            this.nudCabWidth.Location = new System.Drawing.Point(44, 44);
            this.nudCabWidth.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.nudCabWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCabWidth.Name = "nudCabWidth";
            this.nudCabWidth.Size = new System.Drawing.Size(46, 21);
            this.nudCabWidth.TabIndex = 0;
            this.nudCabWidth.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // btnApplyWidth
            // 
            this.btnApplyWidth.AutoEllipsis = true;
            this.btnApplyWidth.AutoSize = false;
            this.btnApplyWidth.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnApplyWidth.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(205)))), ((int)(((byte)(50)))));
            this.btnApplyWidth.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnApplyWidth.ButtonCornorRadius = 3;
            this.btnApplyWidth.Font = new System.Drawing.Font("宋体", 9F);
            this.btnApplyWidth.Location = new System.Drawing.Point(94, 43);
            this.btnApplyWidth.MaximumSize = new System.Drawing.Size(72, 23);
            this.btnApplyWidth.MinimumSize = new System.Drawing.Size(72, 23);
            this.btnApplyWidth.Name = "btnApplyWidth";
            this.btnApplyWidth.Size = new System.Drawing.Size(72, 23);
            this.btnApplyWidth.TabIndex = 1;
            this.btnApplyWidth.Text = "应用";
            this.btnApplyWidth.Transparency = 50;
            this.btnApplyWidth.UseVisualStyleBackColor = false;
            // 
            // lblLeftH
            // 
            this.lblLeftH.Location = new System.Drawing.Point(6, 72);
            this.lblLeftH.Name = "lblLeftH";
            this.lblLeftH.Size = new System.Drawing.Size(36, 20);
            this.lblLeftH.TabIndex = 13;
            this.lblLeftH.Text = "高度";
            this.lblLeftH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudCabHeight
            // 
            this.nudCabHeight.Location = new System.Drawing.Point(44, 70);
            this.nudCabHeight.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.nudCabHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCabHeight.Name = "nudCabHeight";
            this.nudCabHeight.Size = new System.Drawing.Size(46, 21);
            this.nudCabHeight.TabIndex = 2;
            this.nudCabHeight.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // btnApplyHeight
            // 
            this.btnApplyHeight.AutoEllipsis = true;
            this.btnApplyHeight.AutoSize = false;
            this.btnApplyHeight.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnApplyHeight.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(205)))), ((int)(((byte)(50)))));
            this.btnApplyHeight.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnApplyHeight.ButtonCornorRadius = 3;
            this.btnApplyHeight.Font = new System.Drawing.Font("宋体", 9F);
            this.btnApplyHeight.Location = new System.Drawing.Point(94, 69);
            this.btnApplyHeight.MaximumSize = new System.Drawing.Size(72, 23);
            this.btnApplyHeight.MinimumSize = new System.Drawing.Size(72, 23);
            this.btnApplyHeight.Name = "btnApplyHeight";
            this.btnApplyHeight.Size = new System.Drawing.Size(72, 23);
            this.btnApplyHeight.TabIndex = 3;
            this.btnApplyHeight.Text = "应用";
            this.btnApplyHeight.Transparency = 50;
            this.btnApplyHeight.UseVisualStyleBackColor = false;
            // 
            // btnFullReset
            // 
            this.btnFullReset.AutoEllipsis = true;
            this.btnFullReset.AutoSize = false;
            this.btnFullReset.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnFullReset.BottonActivatedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(205)))), ((int)(((byte)(50)))));
            this.btnFullReset.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnFullReset.ButtonCornorRadius = 3;
            this.btnFullReset.Font = new System.Drawing.Font("宋体", 9F);
            this.btnFullReset.Location = new System.Drawing.Point(8, 98);
            this.btnFullReset.MaximumSize = new System.Drawing.Size(160, 23);
            this.btnFullReset.MinimumSize = new System.Drawing.Size(160, 23);
            this.btnFullReset.Name = "btnFullReset";
            this.btnFullReset.Size = new System.Drawing.Size(160, 23);
            this.btnFullReset.TabIndex = 4;
            this.btnFullReset.Text = "全部重置";
            this.btnFullReset.Transparency = 50;
            this.btnFullReset.UseVisualStyleBackColor = false;
            // 
            // gbSender
            // 
            this.gbSender.Controls.Add(this.panelSenderScroll);
            this.gbSender.Location = new System.Drawing.Point(2, 132);
            this.gbSender.Name = "gbSender";
            this.gbSender.Size = new System.Drawing.Size(176, 72);
            this.gbSender.TabIndex = 1;
            this.gbSender.TabStop = false;
            this.gbSender.Text = "发送卡序号";
            // 
            // panelSenderScroll
            // 
            this.panelSenderScroll.AutoScroll = true;
            this.panelSenderScroll.Controls.Add(this.panelSenderContainer);
            this.panelSenderScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSenderScroll.Location = new System.Drawing.Point(3, 17);
            this.panelSenderScroll.Name = "panelSenderScroll";
            this.panelSenderScroll.Size = new System.Drawing.Size(170, 52);
            this.panelSenderScroll.TabIndex = 0;
            // 
            // panelSenderContainer
            // 
            this.panelSenderContainer.Location = new System.Drawing.Point(0, 0);
            this.panelSenderContainer.Name = "panelSenderContainer";
            this.panelSenderContainer.Size = new System.Drawing.Size(150, 200);
            this.panelSenderContainer.TabIndex = 0;
            // 
            // gbDvi
            // 
            this.gbDvi.Controls.Add(this.panelDviContainer);
            this.gbDvi.Location = new System.Drawing.Point(2, 208);
            this.gbDvi.Name = "gbDvi";
            this.gbDvi.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.gbDvi.Size = new System.Drawing.Size(176, 46);
            this.gbDvi.TabIndex = 2;
            this.gbDvi.TabStop = false;
            this.gbDvi.Text = "DVI序号";
            // 
            // panelDviContainer
            // 
            this.panelDviContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDviContainer.Location = new System.Drawing.Point(2, 17);
            this.panelDviContainer.Name = "panelDviContainer";
            this.panelDviContainer.Size = new System.Drawing.Size(172, 27);
            this.panelDviContainer.TabIndex = 0;
            // 
            // gbPort
            // 
            this.gbPort.Controls.Add(this.panelPortScroll);
            this.gbPort.Location = new System.Drawing.Point(2, 258);
            this.gbPort.Name = "gbPort";
            this.gbPort.Size = new System.Drawing.Size(176, 110);
            this.gbPort.TabIndex = 3;
            this.gbPort.TabStop = false;
            this.gbPort.Text = "输出口序号";
            // 
            // panelPortScroll
            // 
            this.panelPortScroll.AutoScroll = true;
            this.panelPortScroll.Controls.Add(this.panelPortContainer);
            this.panelPortScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPortScroll.Location = new System.Drawing.Point(3, 17);
            this.panelPortScroll.Name = "panelPortScroll";
            this.panelPortScroll.Size = new System.Drawing.Size(170, 90);
            this.panelPortScroll.TabIndex = 0;
            // 
            // panelPortContainer
            // 
            this.panelPortContainer.Location = new System.Drawing.Point(0, 0);
            this.panelPortContainer.Name = "panelPortContainer";
            this.panelPortContainer.Size = new System.Drawing.Size(150, 300);
            this.panelPortContainer.TabIndex = 0;
            // 
            // gbWire
            // 
            this.gbWire.Location = new System.Drawing.Point(2, 372);
            this.gbWire.Name = "gbWire";
            this.gbWire.Size = new System.Drawing.Size(176, 100);
            this.gbWire.TabIndex = 4;
            this.gbWire.TabStop = false;
            this.gbWire.Text = "快捷走线";
            // 
            // UC_ComplexLeftBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.gbScanSize);
            this.Controls.Add(this.gbSender);
            this.Controls.Add(this.gbDvi);
            this.Controls.Add(this.gbPort);
            this.Controls.Add(this.gbWire);
            this.Name = "UC_ComplexLeftBatch";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 2, 2);
            this.Size = new System.Drawing.Size(200, 480);
            this.gbScanSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCabHeight)).EndInit();
            this.gbSender.ResumeLayout(false);
            this.panelSenderScroll.ResumeLayout(false);
            this.gbDvi.ResumeLayout(false);
            this.gbPort.ResumeLayout(false);
            this.panelPortScroll.ResumeLayout(false);
            this.ResumeLayout(false);
            // 禁用水平滚动条
            this.HorizontalScroll.Enabled = false;
            this.HorizontalScroll.Visible = false;
            this.panelSenderScroll.HorizontalScroll.Enabled = false;
            this.panelSenderScroll.HorizontalScroll.Visible = false;
            this.panelPortScroll.HorizontalScroll.Enabled = false;
            this.panelPortScroll.HorizontalScroll.Visible = false;
        }

        #endregion
    }
}
