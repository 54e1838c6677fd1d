namespace SyveTra.GigabitSystem.UI
{
    partial class Form_CabinetInformation
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label_Weight = new System.Windows.Forms.Label();
            this.label_Width = new System.Windows.Forms.Label();
            this.label_Height = new System.Windows.Forms.Label();
            this.label_Power = new System.Windows.Forms.Label();
            this.label_PixelHeight = new System.Windows.Forms.Label();
            this.label_Voltage = new System.Windows.Forms.Label();
            this.label_PixelWidth = new System.Windows.Forms.Label();
            this.applyBtn = new Nova.Control.CrystalButton();
            this.closeBtn = new Nova.Control.CrystalButton();
            this.textBox_weight = new System.Windows.Forms.NumericUpDown();
            this.textBox_width = new System.Windows.Forms.NumericUpDown();
            this.textBox_power = new System.Windows.Forms.NumericUpDown();
            this.textBox_height = new System.Windows.Forms.NumericUpDown();
            this.textBox_voltage = new System.Windows.Forms.NumericUpDown();
            this.textBox_pixelWidth = new System.Windows.Forms.NumericUpDown();
            this.textBox_pixelHeight = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_weight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_voltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_pixelWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_pixelHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Weight
            // 
            this.label_Weight.AutoEllipsis = true;
            this.label_Weight.Location = new System.Drawing.Point(29, 37);
            this.label_Weight.Name = "label_Weight";
            this.label_Weight.Size = new System.Drawing.Size(86, 20);
            this.label_Weight.TabIndex = 2;
            this.label_Weight.Text = "Weight：";
            // 
            // label_Width
            // 
            this.label_Width.AutoEllipsis = true;
            this.label_Width.Location = new System.Drawing.Point(31, 73);
            this.label_Width.Name = "label_Width";
            this.label_Width.Size = new System.Drawing.Size(86, 20);
            this.label_Width.TabIndex = 4;
            this.label_Width.Text = "Width：";
            // 
            // label_Height
            // 
            this.label_Height.AutoEllipsis = true;
            this.label_Height.Location = new System.Drawing.Point(259, 71);
            this.label_Height.Name = "label_Height";
            this.label_Height.Size = new System.Drawing.Size(86, 20);
            this.label_Height.TabIndex = 8;
            this.label_Height.Text = "Height：";
            // 
            // label_Power
            // 
            this.label_Power.AutoEllipsis = true;
            this.label_Power.Location = new System.Drawing.Point(259, 35);
            this.label_Power.Name = "label_Power";
            this.label_Power.Size = new System.Drawing.Size(86, 20);
            this.label_Power.TabIndex = 6;
            this.label_Power.Text = "Power：";
            // 
            // label_PixelHeight
            // 
            this.label_PixelHeight.AutoEllipsis = true;
            this.label_PixelHeight.Location = new System.Drawing.Point(259, 105);
            this.label_PixelHeight.Name = "label_PixelHeight";
            this.label_PixelHeight.Size = new System.Drawing.Size(86, 20);
            this.label_PixelHeight.TabIndex = 14;
            this.label_PixelHeight.Text = "PixelHeight：";
            // 
            // label_Voltage
            // 
            this.label_Voltage.AutoEllipsis = true;
            this.label_Voltage.Location = new System.Drawing.Point(29, 143);
            this.label_Voltage.Name = "label_Voltage";
            this.label_Voltage.Size = new System.Drawing.Size(86, 20);
            this.label_Voltage.TabIndex = 12;
            this.label_Voltage.Text = "Voltage：";
            // 
            // label_PixelWidth
            // 
            this.label_PixelWidth.AutoEllipsis = true;
            this.label_PixelWidth.Location = new System.Drawing.Point(29, 107);
            this.label_PixelWidth.Name = "label_PixelWidth";
            this.label_PixelWidth.Size = new System.Drawing.Size(86, 20);
            this.label_PixelWidth.TabIndex = 10;
            this.label_PixelWidth.Text = "PixelWidth：";
            // 
            // applyBtn
            // 
            this.applyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyBtn.AutoEllipsis = true;
            this.applyBtn.BackColor = System.Drawing.Color.DodgerBlue;
            this.applyBtn.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.applyBtn.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.applyBtn.ButtonClickColor = System.Drawing.Color.Green;
            this.applyBtn.ButtonCornorRadius = 5;
            this.applyBtn.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.applyBtn.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.applyBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.applyBtn.ForeColor = System.Drawing.Color.Black;
            this.applyBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.applyBtn.IsButtonFoucs = false;
            this.applyBtn.Location = new System.Drawing.Point(238, 176);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(80, 30);
            this.applyBtn.TabIndex = 16;
            this.applyBtn.Text = "应用";
            this.applyBtn.Transparency = 50;
            this.applyBtn.UseVisualStyleBackColor = false;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.AutoEllipsis = true;
            this.closeBtn.BackColor = System.Drawing.Color.DodgerBlue;
            this.closeBtn.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.closeBtn.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.closeBtn.ButtonClickColor = System.Drawing.Color.Green;
            this.closeBtn.ButtonCornorRadius = 5;
            this.closeBtn.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.closeBtn.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.closeBtn.ForeColor = System.Drawing.Color.Black;
            this.closeBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeBtn.IsButtonFoucs = false;
            this.closeBtn.Location = new System.Drawing.Point(361, 176);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(80, 30);
            this.closeBtn.TabIndex = 17;
            this.closeBtn.Text = "关闭";
            this.closeBtn.Transparency = 50;
            this.closeBtn.UseVisualStyleBackColor = false;
            // 
            // textBox_weight
            // 
            this.textBox_weight.DecimalPlaces = 2;
            this.textBox_weight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.textBox_weight.Location = new System.Drawing.Point(121, 32);
            this.textBox_weight.Maximum = new decimal(new int[] {
            25599,
            0,
            0,
            131072});
            this.textBox_weight.Name = "textBox_weight";
            this.textBox_weight.Size = new System.Drawing.Size(75, 21);
            this.textBox_weight.TabIndex = 1;
            this.textBox_weight.Leave += new System.EventHandler(this.textBox_weight_Leave);
            // 
            // textBox_width
            // 
            this.textBox_width.DecimalPlaces = 2;
            this.textBox_width.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.textBox_width.Location = new System.Drawing.Point(121, 68);
            this.textBox_width.Maximum = new decimal(new int[] {
            25599,
            0,
            0,
            131072});
            this.textBox_width.Name = "textBox_width";
            this.textBox_width.Size = new System.Drawing.Size(75, 21);
            this.textBox_width.TabIndex = 3;
            this.textBox_width.Leave += new System.EventHandler(this.textBox_width_Leave);
            // 
            // textBox_power
            // 
            this.textBox_power.DecimalPlaces = 2;
            this.textBox_power.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.textBox_power.Location = new System.Drawing.Point(361, 32);
            this.textBox_power.Maximum = new decimal(new int[] {
            25599,
            0,
            0,
            131072});
            this.textBox_power.Name = "textBox_power";
            this.textBox_power.Size = new System.Drawing.Size(75, 21);
            this.textBox_power.TabIndex = 2;
            this.textBox_power.Leave += new System.EventHandler(this.textBox_power_Leave);
            // 
            // textBox_height
            // 
            this.textBox_height.DecimalPlaces = 2;
            this.textBox_height.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.textBox_height.Location = new System.Drawing.Point(361, 68);
            this.textBox_height.Maximum = new decimal(new int[] {
            25599,
            0,
            0,
            131072});
            this.textBox_height.Name = "textBox_height";
            this.textBox_height.Size = new System.Drawing.Size(75, 21);
            this.textBox_height.TabIndex = 4;
            this.textBox_height.Leave += new System.EventHandler(this.textBox_height_Leave);
            // 
            // textBox_voltage
            // 
            this.textBox_voltage.DecimalPlaces = 2;
            this.textBox_voltage.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.textBox_voltage.Location = new System.Drawing.Point(121, 141);
            this.textBox_voltage.Maximum = new decimal(new int[] {
            25599,
            0,
            0,
            131072});
            this.textBox_voltage.Name = "textBox_voltage";
            this.textBox_voltage.Size = new System.Drawing.Size(75, 21);
            this.textBox_voltage.TabIndex = 7;
            this.textBox_voltage.Leave += new System.EventHandler(this.textBox_voltage_Leave);
            // 
            // textBox_pixelWidth
            // 
            this.textBox_pixelWidth.Location = new System.Drawing.Point(121, 103);
            this.textBox_pixelWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.textBox_pixelWidth.Name = "textBox_pixelWidth";
            this.textBox_pixelWidth.Size = new System.Drawing.Size(75, 21);
            this.textBox_pixelWidth.TabIndex = 5;
            this.textBox_pixelWidth.Leave += new System.EventHandler(this.textBox_pixelWidth_Leave);
            // 
            // textBox_pixelHeight
            // 
            this.textBox_pixelHeight.Location = new System.Drawing.Point(361, 104);
            this.textBox_pixelHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.textBox_pixelHeight.Name = "textBox_pixelHeight";
            this.textBox_pixelHeight.Size = new System.Drawing.Size(75, 21);
            this.textBox_pixelHeight.TabIndex = 6;
            this.textBox_pixelHeight.Leave += new System.EventHandler(this.textBox_pixelHeight_Leave);
            // 
            // Form_CabinetInformation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(483, 218);
            this.Controls.Add(this.textBox_pixelHeight);
            this.Controls.Add(this.textBox_pixelWidth);
            this.Controls.Add(this.textBox_voltage);
            this.Controls.Add(this.textBox_height);
            this.Controls.Add(this.textBox_power);
            this.Controls.Add(this.textBox_width);
            this.Controls.Add(this.textBox_weight);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.applyBtn);
            this.Controls.Add(this.label_PixelHeight);
            this.Controls.Add(this.label_Voltage);
            this.Controls.Add(this.label_PixelWidth);
            this.Controls.Add(this.label_Height);
            this.Controls.Add(this.label_Power);
            this.Controls.Add(this.label_Width);
            this.Controls.Add(this.label_Weight);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_CabinetInformation";
            this.Text = "箱体信息";
            this.Load += new System.EventHandler(this.Form_CabinetInformation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_weight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_voltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_pixelWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_pixelHeight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Weight;
        private System.Windows.Forms.Label label_Width;
        private System.Windows.Forms.Label label_Height;
        private System.Windows.Forms.Label label_Power;
        private System.Windows.Forms.Label label_PixelHeight;
        private System.Windows.Forms.Label label_Voltage;
        private System.Windows.Forms.Label label_PixelWidth;
        private Nova.Control.CrystalButton applyBtn;
        private Nova.Control.CrystalButton closeBtn;
        private System.Windows.Forms.NumericUpDown textBox_weight;
        private System.Windows.Forms.NumericUpDown textBox_width;
        private System.Windows.Forms.NumericUpDown textBox_power;
        private System.Windows.Forms.NumericUpDown textBox_height;
        private System.Windows.Forms.NumericUpDown textBox_voltage;
        private System.Windows.Forms.NumericUpDown textBox_pixelWidth;
        private System.Windows.Forms.NumericUpDown textBox_pixelHeight;
    }
}
