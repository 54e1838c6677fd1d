namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ModulePixelSelect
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

        private void InitializeComponent()
        {
            this.crystalButton_exit = new Nova.Control.CrystalButton();
            this.panel_modeSelected = new System.Windows.Forms.Panel();
            this.label_moduleSize = new System.Windows.Forms.Label();
            this.radioButton_modePixels = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_modulesHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_modulesWidth = new System.Windows.Forms.NumericUpDown();
            this.radioButton_modeModules = new System.Windows.Forms.RadioButton();
            this.label_displayPixelMode = new System.Windows.Forms.Label();
            this.screenView_pixel = new Nova.Control.ScreenViewLib.ScreenView();
            this.panel_modeSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_modulesHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_modulesWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_exit
            // 
            this.crystalButton_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.crystalButton_exit.BottonActivatedColor = System.Drawing.Color.Red;
            this.crystalButton_exit.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_exit.ButtonClickColor = System.Drawing.Color.Red;
            this.crystalButton_exit.ButtonCornorRadius = 5;
            this.crystalButton_exit.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_exit.ButtonSelectedColor = System.Drawing.Color.Red;
            this.crystalButton_exit.ForeColor = System.Drawing.Color.White;
            this.crystalButton_exit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_exit.IsButtonFoucs = false;
            this.crystalButton_exit.Location = new System.Drawing.Point(428, 7);
            this.crystalButton_exit.Name = "crystalButton_exit";
            this.crystalButton_exit.Size = new System.Drawing.Size(26, 26);
            this.crystalButton_exit.TabIndex = 4;
            this.crystalButton_exit.Text = "X";
            this.crystalButton_exit.Transparency = 50;
            this.crystalButton_exit.UseVisualStyleBackColor = false;
            this.crystalButton_exit.Click += new System.EventHandler(this.crystalButton_exit_Click);
            // 
            // panel_modeSelected
            // 
            this.panel_modeSelected.Controls.Add(this.label_moduleSize);
            this.panel_modeSelected.Controls.Add(this.radioButton_modePixels);
            this.panel_modeSelected.Controls.Add(this.label1);
            this.panel_modeSelected.Controls.Add(this.numericUpDown_modulesHeight);
            this.panel_modeSelected.Controls.Add(this.numericUpDown_modulesWidth);
            this.panel_modeSelected.Controls.Add(this.radioButton_modeModules);
            this.panel_modeSelected.Controls.Add(this.label_displayPixelMode);
            this.panel_modeSelected.Controls.Add(this.crystalButton_exit);
            this.panel_modeSelected.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_modeSelected.Location = new System.Drawing.Point(0, 0);
            this.panel_modeSelected.Name = "panel_modeSelected";
            this.panel_modeSelected.Size = new System.Drawing.Size(457, 64);
            this.panel_modeSelected.TabIndex = 0;
            // 
            // label_moduleSize
            // 
            this.label_moduleSize.AutoEllipsis = true;
            this.label_moduleSize.Location = new System.Drawing.Point(3, 7);
            this.label_moduleSize.Name = "label_moduleSize";
            this.label_moduleSize.Size = new System.Drawing.Size(123, 20);
            this.label_moduleSize.TabIndex = 0;
            this.label_moduleSize.Text = "Module Size:";
            // 
            // radioButton_modePixels
            // 
            this.radioButton_modePixels.AutoEllipsis = true;
            this.radioButton_modePixels.Location = new System.Drawing.Point(238, 37);
            this.radioButton_modePixels.Name = "radioButton_modePixels";
            this.radioButton_modePixels.Size = new System.Drawing.Size(84, 20);
            this.radioButton_modePixels.TabIndex = 3;
            this.radioButton_modePixels.Text = "Pixels";
            this.radioButton_modePixels.UseVisualStyleBackColor = true;
            this.radioButton_modePixels.Click += new System.EventHandler(this.radioButton_displayMode_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(195, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "x";
            // 
            // numericUpDown_modulesHeight
            // 
            this.numericUpDown_modulesHeight.Location = new System.Drawing.Point(219, 5);
            this.numericUpDown_modulesHeight.Maximum = new decimal(new int[] { 512, 0, 0, 0 });
            this.numericUpDown_modulesHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_modulesHeight.Name = "numericUpDown_modulesHeight";
            this.numericUpDown_modulesHeight.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_modulesHeight.TabIndex = 1;
            this.numericUpDown_modulesHeight.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_modulesHeight.ValueChanged += new System.EventHandler(this.numericUpDown_modulesSize_ValueChanged);
            // 
            // numericUpDown_modulesWidth
            // 
            this.numericUpDown_modulesWidth.Location = new System.Drawing.Point(132, 5);
            this.numericUpDown_modulesWidth.Maximum = new decimal(new int[] { 512, 0, 0, 0 });
            this.numericUpDown_modulesWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_modulesWidth.Name = "numericUpDown_modulesWidth";
            this.numericUpDown_modulesWidth.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_modulesWidth.TabIndex = 0;
            this.numericUpDown_modulesWidth.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_modulesWidth.ValueChanged += new System.EventHandler(this.numericUpDown_modulesSize_ValueChanged);
            // 
            // radioButton_modeModules
            // 
            this.radioButton_modeModules.AutoEllipsis = true;
            this.radioButton_modeModules.Checked = true;
            this.radioButton_modeModules.Location = new System.Drawing.Point(132, 38);
            this.radioButton_modeModules.Name = "radioButton_modeModules";
            this.radioButton_modeModules.Size = new System.Drawing.Size(100, 20);
            this.radioButton_modeModules.TabIndex = 2;
            this.radioButton_modeModules.TabStop = true;
            this.radioButton_modeModules.Text = "Modules";
            this.radioButton_modeModules.UseVisualStyleBackColor = true;
            this.radioButton_modeModules.Click += new System.EventHandler(this.radioButton_displayMode_CheckedChanged);
            // 
            // label_displayPixelMode
            // 
            this.label_displayPixelMode.AutoEllipsis = true;
            this.label_displayPixelMode.Location = new System.Drawing.Point(3, 39);
            this.label_displayPixelMode.Name = "label_displayPixelMode";
            this.label_displayPixelMode.Size = new System.Drawing.Size(123, 20);
            this.label_displayPixelMode.TabIndex = 23;
            this.label_displayPixelMode.Text = "Display Mode:";
            // 
            // screenView_pixel
            // 
            this.screenView_pixel.BackColor = System.Drawing.SystemColors.Control;
            this.screenView_pixel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenView_pixel.DrawRegionBackColor = System.Drawing.Color.DarkGray;
            this.screenView_pixel.IsDrawModuleGroupLine = false;
            this.screenView_pixel.IsDrawNum = true;
            this.screenView_pixel.IsMultipleSelect = true;
            this.screenView_pixel.LineColor = System.Drawing.Color.Black;
            this.screenView_pixel.Location = new System.Drawing.Point(0, 64);
            this.screenView_pixel.Margin = new System.Windows.Forms.Padding(4);
            this.screenView_pixel.ModuleGroupColor = System.Drawing.Color.Red;
            this.screenView_pixel.ModuleGroupSize = new System.Drawing.Size(16, 16);
            this.screenView_pixel.ModuleSize = 20;
            this.screenView_pixel.Name = "screenView_pixel";
            this.screenView_pixel.NumColor = System.Drawing.Color.Blue;
            this.screenView_pixel.NumFont = new System.Drawing.Font("宋体", 8F);
            this.screenView_pixel.SelectRectColor = System.Drawing.Color.Yellow;
            this.screenView_pixel.Size = new System.Drawing.Size(457, 258);
            this.screenView_pixel.TabIndex = 1;
            this.screenView_pixel.SelectedRegionChanged += new Nova.Control.ScreenViewLib.SelectedRegionChangeHandle(this.screenView_pixel_SelectedRegionChanged);
            // 
            // UC_ModulePixelSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.screenView_pixel);
            this.Controls.Add(this.panel_modeSelected);
            this.Name = "UC_ModulePixelSelect";
            this.Size = new System.Drawing.Size(457, 322);
            this.Load += new System.EventHandler(this.UC_ModulePixelSelect_Load);
            this.panel_modeSelected.ResumeLayout(false);
            this.panel_modeSelected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_modulesHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_modulesWidth)).EndInit();
            this.ResumeLayout(false);
        }

        private Nova.Control.ScreenViewLib.ScreenView screenView_pixel;
        private Nova.Control.CrystalButton crystalButton_exit;
        private System.Windows.Forms.Panel panel_modeSelected;
        private System.Windows.Forms.RadioButton radioButton_modeModules;
        private System.Windows.Forms.Label label_displayPixelMode;
        private System.Windows.Forms.RadioButton radioButton_modePixels;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_modulesHeight;
        private System.Windows.Forms.NumericUpDown numericUpDown_modulesWidth;
        private System.Windows.Forms.Label label_moduleSize;
    }
}
