namespace SyveTra.GigabitSystem.UI
{
    partial class UC_OffLineCorrection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox_displayProperty;
        private System.Windows.Forms.GroupBox groupBox_displayArea;
        private System.Windows.Forms.NumericUpDown numericUpDown_startRowNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_displayWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_displayHeight;
        private System.Windows.Forms.NumericUpDown numericUpDown_startColNum;
        private System.Windows.Forms.Label label_displayHeight;
        private System.Windows.Forms.Label label_startRowNum;
        private System.Windows.Forms.Label label_displayWidth;
        private System.Windows.Forms.Label label_startColNum;
        private Nova.Control.CrystalButton crystalButton_hide;
        private Nova.Control.CrystalButton crystalButton_display;
        private System.Windows.Forms.Label label_Color;
        private Nova.Control.ComboBoxWithTooltip comboBox_displayMode;
        private System.Windows.Forms.Label label_displayMode;
        private System.Windows.Forms.Label label_brightness;
        private System.Windows.Forms.RadioButton radioButton_colorGreen;
        private System.Windows.Forms.RadioButton radioButton_colorBlue;
        private System.Windows.Forms.RadioButton radioButton_colorWhite;
        private System.Windows.Forms.RadioButton radioButton_colorRed;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_brightScale;
        private System.Windows.Forms.HScrollBar hScrollBar_brightScale;
        private System.Windows.Forms.RadioButton radioButton_colorBlack;
        private System.Windows.Forms.Label label_screenSize;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_colorZoneMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_hideColorZone;
        private System.Windows.Forms.Label label_averCoefsA12;
        private System.Windows.Forms.Label label_averCoefsA11;
        private System.Windows.Forms.Label label_averCoefs;
        private System.Windows.Forms.Label label_averCoefsA33;
        private System.Windows.Forms.Label label_averCoefsA32;
        private System.Windows.Forms.Label label_averCoefsA31;
        private System.Windows.Forms.Label label_averCoefsA23;
        private System.Windows.Forms.Label label_averCoefsA22;
        private System.Windows.Forms.Label label_averCoefsA21;
        private System.Windows.Forms.Label label_averCoefsA13;
        private Nova.Control.CrystalButton crystalButton_getAverCoefs;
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_displayProperty = new System.Windows.Forms.GroupBox();
            this.radioButton_colorBlack = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_brightScale = new System.Windows.Forms.NumericUpDown();
            this.hScrollBar_brightScale = new System.Windows.Forms.HScrollBar();
            this.label_brightness = new System.Windows.Forms.Label();
            this.radioButton_colorGreen = new System.Windows.Forms.RadioButton();
            this.radioButton_colorBlue = new System.Windows.Forms.RadioButton();
            this.radioButton_colorWhite = new System.Windows.Forms.RadioButton();
            this.radioButton_colorRed = new System.Windows.Forms.RadioButton();
            this.label_Color = new System.Windows.Forms.Label();
            this.comboBox_displayMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_displayMode = new System.Windows.Forms.Label();
            this.groupBox_displayArea = new System.Windows.Forms.GroupBox();
            this.crystalButton_getAverCoefs = new Nova.Control.CrystalButton();
            this.label_averCoefsA33 = new System.Windows.Forms.Label();
            this.label_averCoefsA32 = new System.Windows.Forms.Label();
            this.label_averCoefsA31 = new System.Windows.Forms.Label();
            this.label_averCoefsA23 = new System.Windows.Forms.Label();
            this.label_averCoefsA22 = new System.Windows.Forms.Label();
            this.label_averCoefsA21 = new System.Windows.Forms.Label();
            this.label_averCoefsA13 = new System.Windows.Forms.Label();
            this.label_averCoefsA12 = new System.Windows.Forms.Label();
            this.label_averCoefsA11 = new System.Windows.Forms.Label();
            this.label_averCoefs = new System.Windows.Forms.Label();
            this.label_screenSize = new System.Windows.Forms.Label();
            this.crystalButton_hide = new Nova.Control.CrystalButton();
            this.crystalButton_display = new Nova.Control.CrystalButton();
            this.numericUpDown_startRowNum = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_displayWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_displayHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_startColNum = new System.Windows.Forms.NumericUpDown();
            this.label_displayHeight = new System.Windows.Forms.Label();
            this.label_startRowNum = new System.Windows.Forms.Label();
            this.label_displayWidth = new System.Windows.Forms.Label();
            this.label_startColNum = new System.Windows.Forms.Label();
            this.contextMenuStrip_colorZoneMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.ToolStripMenuItem_hideColorZone = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_displayProperty.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_brightScale ) ).BeginInit();
            this.groupBox_displayArea.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_startRowNum ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_displayWidth ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_displayHeight ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_startColNum ) ).BeginInit();
            this.contextMenuStrip_colorZoneMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_displayProperty
            // 
            this.groupBox_displayProperty.Controls.Add( this.radioButton_colorBlack );
            this.groupBox_displayProperty.Controls.Add( this.label3 );
            this.groupBox_displayProperty.Controls.Add( this.numericUpDown_brightScale );
            this.groupBox_displayProperty.Controls.Add( this.hScrollBar_brightScale );
            this.groupBox_displayProperty.Controls.Add( this.label_brightness );
            this.groupBox_displayProperty.Controls.Add( this.radioButton_colorGreen );
            this.groupBox_displayProperty.Controls.Add( this.radioButton_colorBlue );
            this.groupBox_displayProperty.Controls.Add( this.radioButton_colorWhite );
            this.groupBox_displayProperty.Controls.Add( this.radioButton_colorRed );
            this.groupBox_displayProperty.Controls.Add( this.label_Color );
            this.groupBox_displayProperty.Controls.Add( this.comboBox_displayMode );
            this.groupBox_displayProperty.Controls.Add( this.label_displayMode );
            this.groupBox_displayProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_displayProperty.Location = new System.Drawing.Point( 0, 250 );
            this.groupBox_displayProperty.Name = "groupBox_displayProperty";
            this.groupBox_displayProperty.Size = new System.Drawing.Size( 686, 124 );
            this.groupBox_displayProperty.TabIndex = 1;
            this.groupBox_displayProperty.TabStop = false;
            this.groupBox_displayProperty.Text = "显示属性";
            // 
            // radioButton_colorBlack
            // 
            this.radioButton_colorBlack.AutoEllipsis = true;
            this.radioButton_colorBlack.BackColor = System.Drawing.Color.Black;
            this.radioButton_colorBlack.ForeColor = System.Drawing.Color.White;
            this.radioButton_colorBlack.Location = new System.Drawing.Point( 463, 57 );
            this.radioButton_colorBlack.Name = "radioButton_colorBlack";
            this.radioButton_colorBlack.Size = new System.Drawing.Size( 75, 20 );
            this.radioButton_colorBlack.TabIndex = 5;
            this.radioButton_colorBlack.TabStop = true;
            this.radioButton_colorBlack.Text = "黑色";
            this.radioButton_colorBlack.UseVisualStyleBackColor = false;
            this.radioButton_colorBlack.CheckedChanged += new System.EventHandler( this.OnDisplayInfoChange );
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 533, 90 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 11, 12 );
            this.label3.TabIndex = 24;
            this.label3.Text = "%";
            // 
            // numericUpDown_brightScale
            // 
            this.numericUpDown_brightScale.Location = new System.Drawing.Point( 475, 85 );
            this.numericUpDown_brightScale.Name = "numericUpDown_brightScale";
            this.numericUpDown_brightScale.Size = new System.Drawing.Size( 52, 21 );
            this.numericUpDown_brightScale.TabIndex = 7;
            this.numericUpDown_brightScale.Value = new decimal( new int[] {
            40,
            0,
            0,
            0} );
            this.numericUpDown_brightScale.ValueChanged += new System.EventHandler( this.OnDisplayInfoChange );
            // 
            // hScrollBar_brightScale
            // 
            this.hScrollBar_brightScale.LargeChange = 1;
            this.hScrollBar_brightScale.Location = new System.Drawing.Point( 93, 87 );
            this.hScrollBar_brightScale.Name = "hScrollBar_brightScale";
            this.hScrollBar_brightScale.Size = new System.Drawing.Size( 373, 17 );
            this.hScrollBar_brightScale.TabIndex = 6;
            this.hScrollBar_brightScale.TabStop = true;
            this.hScrollBar_brightScale.Value = 40;
            this.hScrollBar_brightScale.Scroll += new System.Windows.Forms.ScrollEventHandler( this.hScrollBar_brightScale_Scroll );
            // 
            // label_brightness
            // 
            this.label_brightness.AutoEllipsis = true;
            this.label_brightness.Location = new System.Drawing.Point( 19, 90 );
            this.label_brightness.Name = "label_brightness";
            this.label_brightness.Size = new System.Drawing.Size( 71, 20 );
            this.label_brightness.TabIndex = 7;
            this.label_brightness.Text = "亮度：";
            // 
            // radioButton_colorGreen
            // 
            this.radioButton_colorGreen.AutoEllipsis = true;
            this.radioButton_colorGreen.BackColor = System.Drawing.Color.Lime;
            this.radioButton_colorGreen.ForeColor = System.Drawing.Color.White;
            this.radioButton_colorGreen.Location = new System.Drawing.Point( 177, 57 );
            this.radioButton_colorGreen.Name = "radioButton_colorGreen";
            this.radioButton_colorGreen.Size = new System.Drawing.Size( 75, 20 );
            this.radioButton_colorGreen.TabIndex = 2;
            this.radioButton_colorGreen.TabStop = true;
            this.radioButton_colorGreen.Text = "绿色";
            this.radioButton_colorGreen.UseVisualStyleBackColor = false;
            this.radioButton_colorGreen.CheckedChanged += new System.EventHandler( this.OnDisplayInfoChange );
            // 
            // radioButton_colorBlue
            // 
            this.radioButton_colorBlue.AutoEllipsis = true;
            this.radioButton_colorBlue.BackColor = System.Drawing.Color.Blue;
            this.radioButton_colorBlue.ForeColor = System.Drawing.Color.White;
            this.radioButton_colorBlue.Location = new System.Drawing.Point( 271, 57 );
            this.radioButton_colorBlue.Name = "radioButton_colorBlue";
            this.radioButton_colorBlue.Size = new System.Drawing.Size( 75, 20 );
            this.radioButton_colorBlue.TabIndex = 3;
            this.radioButton_colorBlue.TabStop = true;
            this.radioButton_colorBlue.Text = "蓝色";
            this.radioButton_colorBlue.UseVisualStyleBackColor = false;
            this.radioButton_colorBlue.CheckedChanged += new System.EventHandler( this.OnDisplayInfoChange );
            // 
            // radioButton_colorWhite
            // 
            this.radioButton_colorWhite.AutoEllipsis = true;
            this.radioButton_colorWhite.BackColor = System.Drawing.Color.White;
            this.radioButton_colorWhite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton_colorWhite.Location = new System.Drawing.Point( 367, 57 );
            this.radioButton_colorWhite.Name = "radioButton_colorWhite";
            this.radioButton_colorWhite.Size = new System.Drawing.Size( 75, 20 );
            this.radioButton_colorWhite.TabIndex = 4;
            this.radioButton_colorWhite.TabStop = true;
            this.radioButton_colorWhite.Text = "白色";
            this.radioButton_colorWhite.UseVisualStyleBackColor = false;
            this.radioButton_colorWhite.CheckedChanged += new System.EventHandler( this.OnDisplayInfoChange );
            // 
            // radioButton_colorRed
            // 
            this.radioButton_colorRed.AutoEllipsis = true;
            this.radioButton_colorRed.BackColor = System.Drawing.Color.Red;
            this.radioButton_colorRed.ForeColor = System.Drawing.Color.White;
            this.radioButton_colorRed.Location = new System.Drawing.Point( 93, 57 );
            this.radioButton_colorRed.Name = "radioButton_colorRed";
            this.radioButton_colorRed.Size = new System.Drawing.Size( 75, 20 );
            this.radioButton_colorRed.TabIndex = 1;
            this.radioButton_colorRed.TabStop = true;
            this.radioButton_colorRed.Text = "红色";
            this.radioButton_colorRed.UseVisualStyleBackColor = false;
            this.radioButton_colorRed.CheckedChanged += new System.EventHandler( this.OnDisplayInfoChange );
            // 
            // label_Color
            // 
            this.label_Color.AutoEllipsis = true;
            this.label_Color.Location = new System.Drawing.Point( 19, 59 );
            this.label_Color.Name = "label_Color";
            this.label_Color.Size = new System.Drawing.Size( 71, 20 );
            this.label_Color.TabIndex = 2;
            this.label_Color.Text = "颜色：";
            // 
            // comboBox_displayMode
            // 
            this.comboBox_displayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_displayMode.FormattingEnabled = true;
            this.comboBox_displayMode.Location = new System.Drawing.Point( 93, 24 );
            this.comboBox_displayMode.Name = "comboBox_displayMode";
            this.comboBox_displayMode.Size = new System.Drawing.Size( 145, 20 );
            this.comboBox_displayMode.TabIndex = 0;
            this.comboBox_displayMode.SelectedIndexChanged += new System.EventHandler( this.OnDisplayInfoChange );
            // 
            // label_displayMode
            // 
            this.label_displayMode.AutoEllipsis = true;
            this.label_displayMode.Location = new System.Drawing.Point( 19, 28 );
            this.label_displayMode.Name = "label_displayMode";
            this.label_displayMode.Size = new System.Drawing.Size( 71, 20 );
            this.label_displayMode.TabIndex = 0;
            this.label_displayMode.Text = "模式：";
            // 
            // groupBox_displayArea
            // 
            this.groupBox_displayArea.Controls.Add( this.crystalButton_getAverCoefs );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefsA33 );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefsA32 );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefsA31 );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefsA23 );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefsA22 );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefsA21 );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefsA13 );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefsA12 );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefsA11 );
            this.groupBox_displayArea.Controls.Add( this.label_averCoefs );
            this.groupBox_displayArea.Controls.Add( this.label_screenSize );
            this.groupBox_displayArea.Controls.Add( this.crystalButton_hide );
            this.groupBox_displayArea.Controls.Add( this.crystalButton_display );
            this.groupBox_displayArea.Controls.Add( this.numericUpDown_startRowNum );
            this.groupBox_displayArea.Controls.Add( this.numericUpDown_displayWidth );
            this.groupBox_displayArea.Controls.Add( this.numericUpDown_displayHeight );
            this.groupBox_displayArea.Controls.Add( this.numericUpDown_startColNum );
            this.groupBox_displayArea.Controls.Add( this.label_displayHeight );
            this.groupBox_displayArea.Controls.Add( this.label_startRowNum );
            this.groupBox_displayArea.Controls.Add( this.label_displayWidth );
            this.groupBox_displayArea.Controls.Add( this.label_startColNum );
            this.groupBox_displayArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_displayArea.Location = new System.Drawing.Point( 0, 0 );
            this.groupBox_displayArea.Name = "groupBox_displayArea";
            this.groupBox_displayArea.Size = new System.Drawing.Size( 686, 250 );
            this.groupBox_displayArea.TabIndex = 0;
            this.groupBox_displayArea.TabStop = false;
            this.groupBox_displayArea.Text = "显示区域";
            // 
            // crystalButton_getAverCoefs
            // 
            this.crystalButton_getAverCoefs.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.crystalButton_getAverCoefs.AutoEllipsis = true;
            this.crystalButton_getAverCoefs.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_getAverCoefs.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_getAverCoefs.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_getAverCoefs.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_getAverCoefs.ButtonCornorRadius = 5;
            this.crystalButton_getAverCoefs.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_getAverCoefs.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_getAverCoefs.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_getAverCoefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_getAverCoefs.IsButtonFoucs = false;
            this.crystalButton_getAverCoefs.Location = new System.Drawing.Point( 593, 207 );
            this.crystalButton_getAverCoefs.Name = "crystalButton_getAverCoefs";
            this.crystalButton_getAverCoefs.Size = new System.Drawing.Size( 87, 28 );
            this.crystalButton_getAverCoefs.TabIndex = 34;
            this.crystalButton_getAverCoefs.Text = "获取平均系数";
            this.crystalButton_getAverCoefs.Transparency = 50;
            this.crystalButton_getAverCoefs.UseVisualStyleBackColor = false;
            this.crystalButton_getAverCoefs.Click += new System.EventHandler( this.crystalButton_getAverCoefs_Click );
            // 
            // label_averCoefsA33
            // 
            this.label_averCoefsA33.AutoSize = true;
            this.label_averCoefsA33.Location = new System.Drawing.Point( 346, 223 );
            this.label_averCoefsA33.Name = "label_averCoefsA33";
            this.label_averCoefsA33.Size = new System.Drawing.Size( 11, 12 );
            this.label_averCoefsA33.TabIndex = 33;
            this.label_averCoefsA33.Text = "0";
            // 
            // label_averCoefsA32
            // 
            this.label_averCoefsA32.AutoSize = true;
            this.label_averCoefsA32.Location = new System.Drawing.Point( 250, 225 );
            this.label_averCoefsA32.Name = "label_averCoefsA32";
            this.label_averCoefsA32.Size = new System.Drawing.Size( 11, 12 );
            this.label_averCoefsA32.TabIndex = 32;
            this.label_averCoefsA32.Text = "0";
            // 
            // label_averCoefsA31
            // 
            this.label_averCoefsA31.AutoSize = true;
            this.label_averCoefsA31.Location = new System.Drawing.Point( 148, 225 );
            this.label_averCoefsA31.Name = "label_averCoefsA31";
            this.label_averCoefsA31.Size = new System.Drawing.Size( 11, 12 );
            this.label_averCoefsA31.TabIndex = 31;
            this.label_averCoefsA31.Text = "0";
            // 
            // label_averCoefsA23
            // 
            this.label_averCoefsA23.AutoSize = true;
            this.label_averCoefsA23.Location = new System.Drawing.Point( 346, 191 );
            this.label_averCoefsA23.Name = "label_averCoefsA23";
            this.label_averCoefsA23.Size = new System.Drawing.Size( 11, 12 );
            this.label_averCoefsA23.TabIndex = 30;
            this.label_averCoefsA23.Text = "0";
            // 
            // label_averCoefsA22
            // 
            this.label_averCoefsA22.AutoSize = true;
            this.label_averCoefsA22.Location = new System.Drawing.Point( 250, 192 );
            this.label_averCoefsA22.Name = "label_averCoefsA22";
            this.label_averCoefsA22.Size = new System.Drawing.Size( 11, 12 );
            this.label_averCoefsA22.TabIndex = 29;
            this.label_averCoefsA22.Text = "0";
            // 
            // label_averCoefsA21
            // 
            this.label_averCoefsA21.AutoSize = true;
            this.label_averCoefsA21.Location = new System.Drawing.Point( 148, 192 );
            this.label_averCoefsA21.Name = "label_averCoefsA21";
            this.label_averCoefsA21.Size = new System.Drawing.Size( 11, 12 );
            this.label_averCoefsA21.TabIndex = 28;
            this.label_averCoefsA21.Text = "0";
            // 
            // label_averCoefsA13
            // 
            this.label_averCoefsA13.AutoSize = true;
            this.label_averCoefsA13.Location = new System.Drawing.Point( 346, 159 );
            this.label_averCoefsA13.Name = "label_averCoefsA13";
            this.label_averCoefsA13.Size = new System.Drawing.Size( 11, 12 );
            this.label_averCoefsA13.TabIndex = 27;
            this.label_averCoefsA13.Text = "0";
            // 
            // label_averCoefsA12
            // 
            this.label_averCoefsA12.AutoSize = true;
            this.label_averCoefsA12.Location = new System.Drawing.Point( 250, 159 );
            this.label_averCoefsA12.Name = "label_averCoefsA12";
            this.label_averCoefsA12.Size = new System.Drawing.Size( 11, 12 );
            this.label_averCoefsA12.TabIndex = 26;
            this.label_averCoefsA12.Text = "0";
            // 
            // label_averCoefsA11
            // 
            this.label_averCoefsA11.AutoSize = true;
            this.label_averCoefsA11.Location = new System.Drawing.Point( 148, 159 );
            this.label_averCoefsA11.Name = "label_averCoefsA11";
            this.label_averCoefsA11.Size = new System.Drawing.Size( 11, 12 );
            this.label_averCoefsA11.TabIndex = 25;
            this.label_averCoefsA11.Text = "0";
            // 
            // label_averCoefs
            // 
            this.label_averCoefs.AutoSize = true;
            this.label_averCoefs.Location = new System.Drawing.Point( 21, 140 );
            this.label_averCoefs.Name = "label_averCoefs";
            this.label_averCoefs.Size = new System.Drawing.Size( 89, 12 );
            this.label_averCoefs.TabIndex = 24;
            this.label_averCoefs.Text = "平均校正系数：";
            // 
            // label_screenSize
            // 
            this.label_screenSize.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label_screenSize.AutoEllipsis = true;
            this.label_screenSize.Font = new System.Drawing.Font( "宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ) );
            this.label_screenSize.Location = new System.Drawing.Point( 15, 30 );
            this.label_screenSize.Name = "label_screenSize";
            this.label_screenSize.Size = new System.Drawing.Size( 538, 24 );
            this.label_screenSize.TabIndex = 23;
            this.label_screenSize.Text = "显示屏的信息：无信息";
            // 
            // crystalButton_hide
            // 
            this.crystalButton_hide.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.crystalButton_hide.AutoEllipsis = true;
            this.crystalButton_hide.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_hide.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_hide.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_hide.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_hide.ButtonCornorRadius = 5;
            this.crystalButton_hide.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_hide.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_hide.Enabled = false;
            this.crystalButton_hide.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_hide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_hide.IsButtonFoucs = false;
            this.crystalButton_hide.Location = new System.Drawing.Point( 593, 102 );
            this.crystalButton_hide.Name = "crystalButton_hide";
            this.crystalButton_hide.Size = new System.Drawing.Size( 87, 28 );
            this.crystalButton_hide.TabIndex = 5;
            this.crystalButton_hide.Text = "隐藏";
            this.crystalButton_hide.Transparency = 50;
            this.crystalButton_hide.UseVisualStyleBackColor = false;
            this.crystalButton_hide.Click += new System.EventHandler( this.crystalButton_hide_Click );
            // 
            // crystalButton_display
            // 
            this.crystalButton_display.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.crystalButton_display.AutoEllipsis = true;
            this.crystalButton_display.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_display.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_display.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_display.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_display.ButtonCornorRadius = 5;
            this.crystalButton_display.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_display.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_display.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_display.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_display.IsButtonFoucs = false;
            this.crystalButton_display.Location = new System.Drawing.Point( 593, 68 );
            this.crystalButton_display.Name = "crystalButton_display";
            this.crystalButton_display.Size = new System.Drawing.Size( 87, 28 );
            this.crystalButton_display.TabIndex = 4;
            this.crystalButton_display.Text = "显示";
            this.crystalButton_display.Transparency = 50;
            this.crystalButton_display.UseVisualStyleBackColor = false;
            this.crystalButton_display.Click += new System.EventHandler( this.crystalButton_display_Click );
            // 
            // numericUpDown_startRowNum
            // 
            this.numericUpDown_startRowNum.Location = new System.Drawing.Point( 120, 102 );
            this.numericUpDown_startRowNum.Maximum = new decimal( new int[] {
            32767,
            0,
            0,
            0} );
            this.numericUpDown_startRowNum.Name = "numericUpDown_startRowNum";
            this.numericUpDown_startRowNum.Size = new System.Drawing.Size( 120, 21 );
            this.numericUpDown_startRowNum.TabIndex = 1;
            this.numericUpDown_startRowNum.ValueChanged += new System.EventHandler( this.OnDisplayInfoChange );
            // 
            // numericUpDown_displayWidth
            // 
            this.numericUpDown_displayWidth.Location = new System.Drawing.Point( 332, 70 );
            this.numericUpDown_displayWidth.Maximum = new decimal( new int[] {
            10000,
            0,
            0,
            0} );
            this.numericUpDown_displayWidth.Name = "numericUpDown_displayWidth";
            this.numericUpDown_displayWidth.Size = new System.Drawing.Size( 120, 21 );
            this.numericUpDown_displayWidth.TabIndex = 2;
            this.numericUpDown_displayWidth.Value = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            this.numericUpDown_displayWidth.ValueChanged += new System.EventHandler( this.OnDisplayInfoChange );
            this.numericUpDown_displayWidth.Validating += new System.ComponentModel.CancelEventHandler( this.numericUpDown_displayWidth_Validating );
            // 
            // numericUpDown_displayHeight
            // 
            this.numericUpDown_displayHeight.Location = new System.Drawing.Point( 332, 102 );
            this.numericUpDown_displayHeight.Maximum = new decimal( new int[] {
            10000,
            0,
            0,
            0} );
            this.numericUpDown_displayHeight.Name = "numericUpDown_displayHeight";
            this.numericUpDown_displayHeight.Size = new System.Drawing.Size( 120, 21 );
            this.numericUpDown_displayHeight.TabIndex = 3;
            this.numericUpDown_displayHeight.Value = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            this.numericUpDown_displayHeight.ValueChanged += new System.EventHandler( this.OnDisplayInfoChange );
            this.numericUpDown_displayHeight.Validating += new System.ComponentModel.CancelEventHandler( this.numericUpDown_displayHeight_Validating );
            // 
            // numericUpDown_startColNum
            // 
            this.numericUpDown_startColNum.Location = new System.Drawing.Point( 120, 70 );
            this.numericUpDown_startColNum.Maximum = new decimal( new int[] {
            32767,
            0,
            0,
            0} );
            this.numericUpDown_startColNum.Name = "numericUpDown_startColNum";
            this.numericUpDown_startColNum.Size = new System.Drawing.Size( 120, 21 );
            this.numericUpDown_startColNum.TabIndex = 0;
            this.numericUpDown_startColNum.ValueChanged += new System.EventHandler( this.OnDisplayInfoChange );
            // 
            // label_displayHeight
            // 
            this.label_displayHeight.AutoEllipsis = true;
            this.label_displayHeight.Location = new System.Drawing.Point( 256, 105 );
            this.label_displayHeight.Name = "label_displayHeight";
            this.label_displayHeight.Size = new System.Drawing.Size( 65, 20 );
            this.label_displayHeight.TabIndex = 3;
            this.label_displayHeight.Text = "显示高度：";
            // 
            // label_startRowNum
            // 
            this.label_startRowNum.AutoEllipsis = true;
            this.label_startRowNum.Location = new System.Drawing.Point( 21, 105 );
            this.label_startRowNum.Name = "label_startRowNum";
            this.label_startRowNum.Size = new System.Drawing.Size( 89, 20 );
            this.label_startRowNum.TabIndex = 2;
            this.label_startRowNum.Text = "起始像素行号：";
            // 
            // label_displayWidth
            // 
            this.label_displayWidth.AutoEllipsis = true;
            this.label_displayWidth.Location = new System.Drawing.Point( 256, 76 );
            this.label_displayWidth.Name = "label_displayWidth";
            this.label_displayWidth.Size = new System.Drawing.Size( 65, 20 );
            this.label_displayWidth.TabIndex = 1;
            this.label_displayWidth.Text = "显示宽度：";
            // 
            // label_startColNum
            // 
            this.label_startColNum.AutoEllipsis = true;
            this.label_startColNum.Location = new System.Drawing.Point( 21, 73 );
            this.label_startColNum.Name = "label_startColNum";
            this.label_startColNum.Size = new System.Drawing.Size( 89, 20 );
            this.label_startColNum.TabIndex = 0;
            this.label_startColNum.Text = "起始像素列号：";
            // 
            // contextMenuStrip_colorZoneMenu
            // 
            this.contextMenuStrip_colorZoneMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_hideColorZone} );
            this.contextMenuStrip_colorZoneMenu.Name = "contextMenuStrip_colorZoneMenu";
            this.contextMenuStrip_colorZoneMenu.Size = new System.Drawing.Size( 121, 26 );
            // 
            // ToolStripMenuItem_hideColorZone
            // 
            this.ToolStripMenuItem_hideColorZone.Name = "ToolStripMenuItem_hideColorZone";
            this.ToolStripMenuItem_hideColorZone.Size = new System.Drawing.Size( 120, 22 );
            this.ToolStripMenuItem_hideColorZone.Text = "Hide(&H)";
            this.ToolStripMenuItem_hideColorZone.Click += new System.EventHandler( this.ToolStripMenuItem_hideColorZone_Click );
            // 
            // UC_OffLineCorrection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add( this.groupBox_displayProperty );
            this.Controls.Add( this.groupBox_displayArea );
            this.Name = "UC_OffLineCorrection";
            this.Size = new System.Drawing.Size( 686, 510 );
            this.Load += new System.EventHandler( this.UC_OffLineCorrection_Load );
            this.groupBox_displayProperty.ResumeLayout( false );
            this.groupBox_displayProperty.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_brightScale ) ).EndInit();
            this.groupBox_displayArea.ResumeLayout( false );
            this.groupBox_displayArea.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_startRowNum ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_displayWidth ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_displayHeight ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown_startColNum ) ).EndInit();
            this.contextMenuStrip_colorZoneMenu.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion
    }
}
