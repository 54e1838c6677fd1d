namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_FM7239Decode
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.label_LinePullDownVoltage = new System.Windows.Forms.Label();
            this.label_LineBlankPattern = new System.Windows.Forms.Label();
            this.label_LinePullUpVoltage = new System.Windows.Forms.Label();
            this.label_LinePullDownPattern = new System.Windows.Forms.Label();
            this.label_LineChannelOutputPattern = new System.Windows.Forms.Label();
            this.label_LineRisingEdgeSlower = new System.Windows.Forms.Label();
            this.checkBox_OpenOCP = new System.Windows.Forms.CheckBox();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.label_StartScan2 = new System.Windows.Forms.Label();
            this.label_StartScan3 = new System.Windows.Forms.Label();
            this.label_StartScan4 = new System.Windows.Forms.Label();
            this.label_BlankTime = new System.Windows.Forms.Label();
            this.numericUpDown_BlankTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LinePullDownPattern = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LinePullUpVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LinePullDownVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlankPattern = new System.Windows.Forms.NumericUpDown();
            this.comboBox_LineChannelOutputPattern = new System.Windows.Forms.ComboBox();
            this.numericUpDown_LineRisingEdgeSlower = new System.Windows.Forms.NumericUpDown();
            this.comboBox_StartScan1 = new System.Windows.Forms.ComboBox();
            this.comboBox_StartScan2 = new System.Windows.Forms.ComboBox();
            this.comboBox_StartScan3 = new System.Windows.Forms.ComboBox();
            this.comboBox_StartScan4 = new System.Windows.Forms.ComboBox();
            this.Bt_Send = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullDownPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullUpVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullDownVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineRisingEdgeSlower)).BeginInit();
            this.SuspendLayout();
            // 
            // label_LinePullDownVoltage
            // 
            this.label_LinePullDownVoltage.AutoSize = true;
            this.label_LinePullDownVoltage.Location = new System.Drawing.Point(37, 70);
            this.label_LinePullDownVoltage.Name = "label_LinePullDownVoltage";
            this.label_LinePullDownVoltage.Size = new System.Drawing.Size(77, 12);
            this.label_LinePullDownVoltage.TabIndex = 309;
            this.label_LinePullDownVoltage.Text = "行下拉电压：";
            // 
            // label_LineBlankPattern
            // 
            this.label_LineBlankPattern.AutoSize = true;
            this.label_LineBlankPattern.Location = new System.Drawing.Point(37, 42);
            this.label_LineBlankPattern.Name = "label_LineBlankPattern";
            this.label_LineBlankPattern.Size = new System.Drawing.Size(77, 12);
            this.label_LineBlankPattern.TabIndex = 310;
            this.label_LineBlankPattern.Text = "行消隐模式：";
            // 
            // label_LinePullUpVoltage
            // 
            this.label_LinePullUpVoltage.AutoSize = true;
            this.label_LinePullUpVoltage.Location = new System.Drawing.Point(37, 106);
            this.label_LinePullUpVoltage.Name = "label_LinePullUpVoltage";
            this.label_LinePullUpVoltage.Size = new System.Drawing.Size(77, 12);
            this.label_LinePullUpVoltage.TabIndex = 311;
            this.label_LinePullUpVoltage.Text = "行上拉电压：";
            // 
            // label_LinePullDownPattern
            // 
            this.label_LinePullDownPattern.AutoSize = true;
            this.label_LinePullDownPattern.Location = new System.Drawing.Point(37, 137);
            this.label_LinePullDownPattern.Name = "label_LinePullDownPattern";
            this.label_LinePullDownPattern.Size = new System.Drawing.Size(101, 12);
            this.label_LinePullDownPattern.TabIndex = 312;
            this.label_LinePullDownPattern.Text = "行下拉消隐电平：";
            // 
            // label_LineChannelOutputPattern
            // 
            this.label_LineChannelOutputPattern.AutoSize = true;
            this.label_LineChannelOutputPattern.Location = new System.Drawing.Point(37, 174);
            this.label_LineChannelOutputPattern.Name = "label_LineChannelOutputPattern";
            this.label_LineChannelOutputPattern.Size = new System.Drawing.Size(101, 12);
            this.label_LineChannelOutputPattern.TabIndex = 313;
            this.label_LineChannelOutputPattern.Text = "行通道输出模式：";
            // 
            // label_LineRisingEdgeSlower
            // 
            this.label_LineRisingEdgeSlower.AutoSize = true;
            this.label_LineRisingEdgeSlower.Location = new System.Drawing.Point(37, 201);
            this.label_LineRisingEdgeSlower.Name = "label_LineRisingEdgeSlower";
            this.label_LineRisingEdgeSlower.Size = new System.Drawing.Size(89, 12);
            this.label_LineRisingEdgeSlower.TabIndex = 314;
            this.label_LineRisingEdgeSlower.Text = "行上升沿减慢：";
            // 
            // checkBox_OpenOCP
            // 
            this.checkBox_OpenOCP.AutoSize = true;
            this.checkBox_OpenOCP.Location = new System.Drawing.Point(39, 235);
            this.checkBox_OpenOCP.Name = "checkBox_OpenOCP";
            this.checkBox_OpenOCP.Size = new System.Drawing.Size(54, 16);
            this.checkBox_OpenOCP.TabIndex = 315;
            this.checkBox_OpenOCP.Text = "开OCP";
            this.checkBox_OpenOCP.UseVisualStyleBackColor = true;
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoSize = true;
            this.label_StartScan1.Location = new System.Drawing.Point(256, 45);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(65, 12);
            this.label_StartScan1.TabIndex = 316;
            this.label_StartScan1.Text = "起始扫描1:";
            // 
            // label_StartScan2
            // 
            this.label_StartScan2.AutoSize = true;
            this.label_StartScan2.Location = new System.Drawing.Point(256, 77);
            this.label_StartScan2.Name = "label_StartScan2";
            this.label_StartScan2.Size = new System.Drawing.Size(65, 12);
            this.label_StartScan2.TabIndex = 317;
            this.label_StartScan2.Text = "起始扫描2:";
            // 
            // label_StartScan3
            // 
            this.label_StartScan3.AutoSize = true;
            this.label_StartScan3.Location = new System.Drawing.Point(256, 106);
            this.label_StartScan3.Name = "label_StartScan3";
            this.label_StartScan3.Size = new System.Drawing.Size(65, 12);
            this.label_StartScan3.TabIndex = 318;
            this.label_StartScan3.Text = "起始扫描3:";
            // 
            // label_StartScan4
            // 
            this.label_StartScan4.AutoSize = true;
            this.label_StartScan4.Location = new System.Drawing.Point(256, 137);
            this.label_StartScan4.Name = "label_StartScan4";
            this.label_StartScan4.Size = new System.Drawing.Size(65, 12);
            this.label_StartScan4.TabIndex = 319;
            this.label_StartScan4.Text = "起始扫描4:";
            // 
            // label_BlankTime
            // 
            this.label_BlankTime.AutoSize = true;
            this.label_BlankTime.Location = new System.Drawing.Point(256, 174);
            this.label_BlankTime.Name = "label_BlankTime";
            this.label_BlankTime.Size = new System.Drawing.Size(65, 12);
            this.label_BlankTime.TabIndex = 320;
            this.label_BlankTime.Text = "消隐时间：";
            // 
            // numericUpDown_BlankTime
            // 
            this.numericUpDown_BlankTime.Location = new System.Drawing.Point(324, 169);
            this.numericUpDown_BlankTime.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BlankTime.Name = "numericUpDown_BlankTime";
            this.numericUpDown_BlankTime.Size = new System.Drawing.Size(99, 21);
            this.numericUpDown_BlankTime.TabIndex = 321;
            // 
            // numericUpDown_LinePullDownPattern
            // 
            this.numericUpDown_LinePullDownPattern.Location = new System.Drawing.Point(143, 137);
            this.numericUpDown_LinePullDownPattern.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LinePullDownPattern.Name = "numericUpDown_LinePullDownPattern";
            this.numericUpDown_LinePullDownPattern.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LinePullDownPattern.TabIndex = 322;
            // 
            // numericUpDown_LinePullUpVoltage
            // 
            this.numericUpDown_LinePullUpVoltage.Location = new System.Drawing.Point(143, 104);
            this.numericUpDown_LinePullUpVoltage.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LinePullUpVoltage.Name = "numericUpDown_LinePullUpVoltage";
            this.numericUpDown_LinePullUpVoltage.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LinePullUpVoltage.TabIndex = 323;
            // 
            // numericUpDown_LinePullDownVoltage
            // 
            this.numericUpDown_LinePullDownVoltage.Location = new System.Drawing.Point(143, 70);
            this.numericUpDown_LinePullDownVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LinePullDownVoltage.Name = "numericUpDown_LinePullDownVoltage";
            this.numericUpDown_LinePullDownVoltage.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LinePullDownVoltage.TabIndex = 324;
            // 
            // numericUpDown_LineBlankPattern
            // 
            this.numericUpDown_LineBlankPattern.Location = new System.Drawing.Point(143, 40);
            this.numericUpDown_LineBlankPattern.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LineBlankPattern.Name = "numericUpDown_LineBlankPattern";
            this.numericUpDown_LineBlankPattern.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LineBlankPattern.TabIndex = 325;
            // 
            // comboBox_LineChannelOutputPattern
            // 
            this.comboBox_LineChannelOutputPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineChannelOutputPattern.FormattingEnabled = true;
            this.comboBox_LineChannelOutputPattern.Location = new System.Drawing.Point(143, 170);
            this.comboBox_LineChannelOutputPattern.Name = "comboBox_LineChannelOutputPattern";
            this.comboBox_LineChannelOutputPattern.Size = new System.Drawing.Size(94, 20);
            this.comboBox_LineChannelOutputPattern.TabIndex = 326;
            this.comboBox_LineChannelOutputPattern.SelectedIndexChanged += new System.EventHandler(this.comboBox_LineChannelOutputPattern_SelectedIndexChanged);
            // 
            // numericUpDown_LineRisingEdgeSlower
            // 
            this.numericUpDown_LineRisingEdgeSlower.Location = new System.Drawing.Point(143, 201);
            this.numericUpDown_LineRisingEdgeSlower.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LineRisingEdgeSlower.Name = "numericUpDown_LineRisingEdgeSlower";
            this.numericUpDown_LineRisingEdgeSlower.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_LineRisingEdgeSlower.TabIndex = 327;
            // 
            // comboBox_StartScan1
            // 
            this.comboBox_StartScan1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartScan1.Location = new System.Drawing.Point(324, 42);
            this.comboBox_StartScan1.Name = "comboBox_StartScan1";
            this.comboBox_StartScan1.Size = new System.Drawing.Size(99, 20);
            this.comboBox_StartScan1.TabIndex = 336;
            // 
            // comboBox_StartScan2
            // 
            this.comboBox_StartScan2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartScan2.Location = new System.Drawing.Point(324, 72);
            this.comboBox_StartScan2.Name = "comboBox_StartScan2";
            this.comboBox_StartScan2.Size = new System.Drawing.Size(99, 20);
            this.comboBox_StartScan2.TabIndex = 335;
            // 
            // comboBox_StartScan3
            // 
            this.comboBox_StartScan3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartScan3.Location = new System.Drawing.Point(324, 104);
            this.comboBox_StartScan3.Name = "comboBox_StartScan3";
            this.comboBox_StartScan3.Size = new System.Drawing.Size(99, 20);
            this.comboBox_StartScan3.TabIndex = 334;
            // 
            // comboBox_StartScan4
            // 
            this.comboBox_StartScan4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartScan4.Location = new System.Drawing.Point(324, 134);
            this.comboBox_StartScan4.Name = "comboBox_StartScan4";
            this.comboBox_StartScan4.Size = new System.Drawing.Size(99, 20);
            this.comboBox_StartScan4.TabIndex = 333;
            // 
            // Bt_Send
            // 
            this.Bt_Send.AutoEllipsis = true;
            this.Bt_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.Bt_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.Bt_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.Bt_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.Bt_Send.ButtonCornorRadius = 5;
            this.Bt_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.Bt_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.Bt_Send.ForeColor = System.Drawing.Color.Black;
            this.Bt_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Bt_Send.IsButtonFoucs = false;
            this.Bt_Send.Location = new System.Drawing.Point(409, 268);
            this.Bt_Send.Name = "Bt_Send";
            this.Bt_Send.Size = new System.Drawing.Size(83, 30);
            this.Bt_Send.TabIndex = 332;
            this.Bt_Send.Text = "发送";
            this.Bt_Send.Transparency = 50;
            this.Bt_Send.UseVisualStyleBackColor = false;
            this.Bt_Send.Click += new System.EventHandler(this.Bt_Send_Click);
            // 
            // UC_FM7239Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Bt_Send);
            this.Controls.Add(this.comboBox_StartScan4);
            this.Controls.Add(this.comboBox_StartScan3);
            this.Controls.Add(this.comboBox_StartScan2);
            this.Controls.Add(this.comboBox_StartScan1);
            this.Controls.Add(this.numericUpDown_LineRisingEdgeSlower);
            this.Controls.Add(this.comboBox_LineChannelOutputPattern);
            this.Controls.Add(this.numericUpDown_LineBlankPattern);
            this.Controls.Add(this.numericUpDown_LinePullDownVoltage);
            this.Controls.Add(this.numericUpDown_LinePullUpVoltage);
            this.Controls.Add(this.numericUpDown_LinePullDownPattern);
            this.Controls.Add(this.numericUpDown_BlankTime);
            this.Controls.Add(this.label_BlankTime);
            this.Controls.Add(this.label_StartScan4);
            this.Controls.Add(this.label_StartScan3);
            this.Controls.Add(this.label_StartScan2);
            this.Controls.Add(this.label_StartScan1);
            this.Controls.Add(this.checkBox_OpenOCP);
            this.Controls.Add(this.label_LineRisingEdgeSlower);
            this.Controls.Add(this.label_LineChannelOutputPattern);
            this.Controls.Add(this.label_LinePullDownPattern);
            this.Controls.Add(this.label_LinePullUpVoltage);
            this.Controls.Add(this.label_LineBlankPattern);
            this.Controls.Add(this.label_LinePullDownVoltage);
            this.Name = "UC_FM7239Decode";
            this.Size = new System.Drawing.Size(509, 311);
            this.Load += new System.EventHandler(this.UC_FM7239Decode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullDownPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullUpVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LinePullDownVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineRisingEdgeSlower)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_LinePullDownVoltage;
        private System.Windows.Forms.Label label_LineBlankPattern;
        private System.Windows.Forms.Label label_LinePullUpVoltage;
        private System.Windows.Forms.Label label_LinePullDownPattern;
        private System.Windows.Forms.Label label_LineChannelOutputPattern;
        private System.Windows.Forms.Label label_LineRisingEdgeSlower;
        private System.Windows.Forms.CheckBox checkBox_OpenOCP;
        private System.Windows.Forms.Label label_StartScan1;
        private System.Windows.Forms.Label label_StartScan2;
        private System.Windows.Forms.Label label_StartScan3;
        private System.Windows.Forms.Label label_StartScan4;
        private System.Windows.Forms.Label label_BlankTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LinePullDownPattern;
        private System.Windows.Forms.NumericUpDown numericUpDown_LinePullUpVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_LinePullDownVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankPattern;
        private System.Windows.Forms.ComboBox comboBox_LineChannelOutputPattern;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineRisingEdgeSlower;
        private System.Windows.Forms.ComboBox comboBox_StartScan2;
        private System.Windows.Forms.ComboBox comboBox_StartScan3;
        private System.Windows.Forms.ComboBox comboBox_StartScan4;
        private Nova.Control.CrystalButton Bt_Send;
        private System.Windows.Forms.ComboBox comboBox_StartScan1;
    }
}
